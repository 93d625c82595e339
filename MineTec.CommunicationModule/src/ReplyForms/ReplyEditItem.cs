/*
 * Shows one canned reply as a row with a checkbox, its hotkey, title and content, for selecting
 * and editing. The constructor fills the labels from a ShortcutReplyInFo. Clicks on the panel,
 * hotkey and title toggle the checkbox, and mouse-downs on the panel and all three labels are
 * re-raised as this control's own MouseDown. UpdataModel later swaps in a new reply and refreshes
 * the text and tooltips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL;
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplyEditItem : UserControl
    {
        /// <summary>
        /// One tooltip instance serves the title, content and edit button. Calling SetToolTip again
        /// on the same control replaces its earlier text, which UpdataModel relies on.
        /// </summary>
        private ToolTip _tooltip = new ToolTip();

        public bool IsCheck
        {
            get
            {
                return Chb_Check.IsCheck;
            }
            set
            {
                Chb_Check.IsCheck = value;
            }
        }

        public ShortcutReplyInFo ReplyInfo { get; private set; }

        public ReplyEditItem(ShortcutReplyInFo replyInfo)
        {
            this.ReplyInfo = replyInfo;
            InitializeComponent();
            Pan_Border.Click += Control_Click;
            Lab_Code.Click += Control_Click;
            Lab_Title.Click += Control_Click;
            // Replaces the designer's black four-sided border with a single light bottom line, so
            // stacked rows are separated by rules.
            Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            Pan_Border.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 1);
            Lab_Code.Text = this.ReplyInfo.Hotkey;
            Lab_Title.Text = replyInfo.Title;
            Lab_Content.Text = replyInfo.Content;
            Pan_Border.MouseDown += Control_MouseDown;
            Lab_Code.MouseDown += Control_MouseDown;
            Lab_Title.MouseDown += Control_MouseDown;
            Lab_Content.MouseDown += Control_MouseDown;

            _tooltip.SetToolTip(Lab_Title, replyInfo.Title);
            _tooltip.SetToolTip(Lab_Content, replyInfo.Content);
            _tooltip.SetToolTip(Btn_Edit, "修改");
            this.Disposed += (s, e) => _tooltip.Dispose();
        }

        public void UpdataModel(ShortcutReplyInFo replyInfo)
        {
            this.ReplyInfo = replyInfo;
            Lab_Title.Text = replyInfo.Title;
            Lab_Content.Text = replyInfo.Content;
            Lab_Code.Text = replyInfo.Hotkey;

            _tooltip.SetToolTip(Lab_Title, replyInfo.Title);
            _tooltip.SetToolTip(Lab_Content, replyInfo.Content);
        }

        void Control_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        void Control_Click(object sender, EventArgs e)
        {
            Chb_Check.IsCheck = !Chb_Check.IsCheck;
        }
    }
}
