/*
 * The remark page of RemarkAndTag and HistoryRemarkForm: a multi-line box for the session remark,
 * at most 200 characters, with a TextBoxStateLabel counting what is left. SetRemark fills it;
 * Remark gives the text, or the remark that was set as long as the box still shows it unchanged,
 * so that callers comparing the two see no edit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class RemarkFillView : UserControl
    {
        private const int MAX_REMARK_LENGTH = 200;

        private string _remark;
        private Label Lab_Remark;
        private TextBox Txb_Remark;
        private TextBoxStateLabel Slb_Remark;

        public RemarkFillView()
        {
            this.Lab_Remark = new Label();
            this.Txb_Remark = new TextBox();
            this.Slb_Remark = new TextBoxStateLabel();
            this.Size = new Size(398, 238);

            this.Lab_Remark.AutoSize = true;
            this.Lab_Remark.Font = new Font("微软雅黑", 9F);
            this.Lab_Remark.Location = new Point(11, 8);
            this.Lab_Remark.Text = "备注内容:";

            this.Txb_Remark.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Txb_Remark.BorderStyle = BorderStyle.FixedSingle;
            this.Txb_Remark.Font = new Font("微软雅黑", 9F);
            this.Txb_Remark.Location = new Point(11, 32);
            this.Txb_Remark.Multiline = true;
            this.Txb_Remark.ScrollBars = ScrollBars.Vertical;
            this.Txb_Remark.Size = new Size(376, 166);

            this.Slb_Remark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Slb_Remark.AutoSize = true;
            this.Slb_Remark.Font = new Font("微软雅黑", 9F);
            this.Slb_Remark.ForeColor = Color.DimGray;
            this.Slb_Remark.Location = new Point(11, 206);

            this.Controls.Add(this.Lab_Remark);
            this.Controls.Add(this.Txb_Remark);
            this.Controls.Add(this.Slb_Remark);

            this.Slb_Remark.SetAssociateTextBox(this.Txb_Remark, MAX_REMARK_LENGTH, "备注");
        }

        /// <summary>
        /// 填写的备注
        /// </summary>
        public string Remark
        {
            get
            {
                string text = this.Txb_Remark.Text.Trim();
                return text == (_remark ?? string.Empty).Trim() ? _remark : text;
            }
        }

        public void SetRemark(string remark)
        {
            _remark = remark;
            this.Txb_Remark.Text = remark ?? string.Empty;
        }
    }
}
