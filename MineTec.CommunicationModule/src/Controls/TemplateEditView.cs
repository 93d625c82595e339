/*
 * Edits a template message that was already filled (TemplateMessageEditForm): each line of the
 * template's Format shows as text, or, where it holds a placeholder, as a TemplateItem filled with
 * the value and colour the message has for it; the link is edited below. GetEditResult gives a new
 * message with the same template and the edited values.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationModule.Controls
{
    public class TemplateEditView : UserControl
    {
        /// <summary>
        /// setTemplateView stores the source message here. creatRow reads its Data, and
        /// GetEditResult copies its fixed fields, so setTemplateView must run first.
        /// </summary>
        private TemplateMessageParam _model;
        private FlowLayoutPanel Fpan_Detail;
        private Label Lab_Title;
        private Label Lab_Link;
        private TextBox Txb_Link;

        public TemplateEditView()
        {
            this.Lab_Title = new Label();
            this.Fpan_Detail = new FlowLayoutPanel();
            this.Lab_Link = new Label();
            this.Txb_Link = new TextBox();
            this.Size = new Size(480, 500);

            this.Lab_Title.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            this.Lab_Title.Location = new Point(20, 10);
            this.Lab_Title.Size = new Size(440, 30);

            this.Fpan_Detail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Fpan_Detail.AutoScroll = true;
            this.Fpan_Detail.FlowDirection = FlowDirection.TopDown;
            this.Fpan_Detail.WrapContents = false;
            this.Fpan_Detail.Location = new Point(20, 45);
            this.Fpan_Detail.Size = new Size(460, 370);

            this.Lab_Link.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Lab_Link.Font = new Font("微软雅黑", 10F);
            this.Lab_Link.Location = new Point(20, 430);
            this.Lab_Link.Size = new Size(120, 30);
            this.Lab_Link.Text = "详情链接：";
            this.Lab_Link.TextAlign = ContentAlignment.MiddleRight;

            this.Txb_Link.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Txb_Link.Font = new Font("微软雅黑", 9F);
            this.Txb_Link.Location = new Point(164, 433);
            this.Txb_Link.Size = new Size(230, 23);

            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.Fpan_Detail);
            this.Controls.Add(this.Lab_Link);
            this.Controls.Add(this.Txb_Link);
        }

        /// <summary>
        /// 按模板格式逐行显示，占位行填上已有的值
        /// </summary>
        public void setTemplateView(TemplateMessageParam model)
        {
            _model = model;
            // Clearing first means a second call replaces the rows instead of appending to them.
            this.Fpan_Detail.Controls.Clear();
            this.Lab_Title.Text = model.Title;
            this.Txb_Link.Text = model.Url;
            // A null Format yields one empty line, which shows as an empty label. Splitting on
            // '\n' and trimming '\r' handles both LF and CRLF line ends.
            string[] rows = (model.Format ?? string.Empty).Split('\n');
            foreach (string row in rows)
            {
                this.Fpan_Detail.Controls.Add(creatRow(row.TrimEnd('\r')));
            }
        }

        /// <summary>
        /// 编辑后的模板消息
        /// </summary>
        public TemplateMessageParam GetEditResult()
        {
            // Template identity, title, format, app and page path are copied unchanged. Only the
            // link and the data values come from the editors.
            TemplateMessageParam result = new TemplateMessageParam();
            result.TemplateID = _model.TemplateID;
            result.Title = _model.Title;
            result.Format = _model.Format;
            result.AppID = _model.AppID;
            result.PagePath = _model.PagePath;
            result.Url = Txb_Link.Text;
            // Data is collected in display order from TemplateItem rows only. Plain text labels
            // contribute nothing.
            foreach (Control item in Fpan_Detail.Controls)
            {
                if (item is TemplateItem)
                {
                    result.Data.Add((item as TemplateItem).Result);
                }
            }
            return result;
        }

        private Control creatRow(string data)
        {
            // The lazy match takes the first {{...}} on the line. For example, "时间：{{time.DATA}}"
            // gives desc "时间：" and tag "time.DATA". Any text after the placeholder is not shown.
            Match match = Regex.Match(data, @"\{\{(.+?)\}\}");
            if (match.Success)
            {
                string desc = data.Substring(0, match.Index);
                string tag = match.Groups[1].Value;
                // An existing value matches when its Name equals the tag, or when Name plus
                // ".DATA" equals the tag ignoring case. For example, Name "time" matches tag
                // "time.DATA" or "TIME.data".
                TemplateMessageDataValue old = _model.Data.Find(n => n.Name == tag || string.Equals(n.Name + ".DATA", tag, System.StringComparison.OrdinalIgnoreCase));
                // A placeholder with no stored value starts with an empty value and colour.
                return old == null ? new TemplateItem(desc, tag, "", "") : new TemplateItem(desc, tag, old.Value, old.Color);
            }
            // Lines without a placeholder become fixed 440x30 white labels.
            return new Label() { Text = data, AutoSize = false, Height = 30, Width = 440, Font = new Font("微软雅黑", 10), TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.White };
        }
    }
}
