/*
 * Shows one canned reply as a search result: a read-only rich text box with the title on the first
 * line and the content below it, where the search loop recolors the occurrences it finds.
 * setContet builds and colors the text from ReplyInfo, so it runs from both the constructor and
 * Update. Hovering tints the row and leaving restores white. Kill detaches the handlers and
 * disposes the children and then the control itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CompanyModel.SessionModel;


namespace MineTec.CommunicationModule.ReplyForms
{
    public partial class ReplySearchItem : UserControl
    {
        public ShortcutReplyInFo ReplyInfo { get; private set; }
        public ReplySearchItem(ShortcutReplyInFo replyInfo, string searchStr)
        {
            this.ReplyInfo = replyInfo;
            InitializeComponent();
            Pan_Border.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            Pan_Border.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 1);

            Txb_Content.MouseHover += ReplySearchItem_MouseHover;
            Txb_Content.MouseLeave += Txb_Content_MouseLeave;
            setContet(searchStr);
        }

        public void Update(ShortcutReplyInFo replyInfo, string searchStr)
        {
            this.ReplyInfo = replyInfo;
            setContet(searchStr);
        }

        private void setContet(string searchStr)
        {
            Txb_Content.Text = ReplyInfo.Title + "\r\n";
            Txb_Content.SelectAll();
            Txb_Content.Text += ReplyInfo.Content;
            Txb_Content.Select(ReplyInfo.Title.Length, ReplyInfo.Content.Length);

            Txb_Content.SelectionColor = ColorTranslator.FromHtml("#666");
            // Each pass colors one hit and restarts the search just past it, so hits never
            // overlap: searching "ab" in "xabab" finds 1, then 3, then -1 and stops. An empty
            // search string makes IndexOf return 0, so nothing is colored.
            var start = 0;
            var index = Txb_Content.Text.IndexOf(searchStr, start);

            while (index >= 0 && searchStr.Length > 0)
            {
                Txb_Content.Select(index, searchStr.Length);
                Txb_Content.SelectionColor = ColorTranslator.FromHtml("#00a8ff");
                start = index + searchStr.Length;
                index = Txb_Content.Text.IndexOf(searchStr, start);
            }
        }

        void Txb_Content_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            Txb_Content.BackColor = Color.White;
        }

        void ReplySearchItem_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#e6f4fd");
            Txb_Content.BackColor = ColorTranslator.FromHtml("#e6f4fd");
        }

        public void Kill()
        {
            Txb_Content.MouseHover -= ReplySearchItem_MouseHover;
            Txb_Content.MouseLeave -= Txb_Content_MouseLeave;
            Txb_Content.ContextMenuStrip = null;
            Txb_Content.Dispose();
            Btn_Send.Dispose();
            Pan_Border.Dispose();
            this.Dispose();
        }


    }
}
