/*
 * Collects a link name and an address in a dialog and returns them through the Name and Url
 * properties once both pass the checks. Pressing Enter or clicking OK runs the same validation. On
 * success the dialog closes with DialogResult.OK, so callers should read Name and Url only after
 * getting that result.
 */
using Minetec.BaseUI.BaseForm;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class AddLinkForm : DZForm
    {
        #region Property
        public string Name { get; set; }
        public string Url { get; set; }
        #endregion

        public AddLinkForm()
        {
            InitializeComponent();
            this.Btn_OK.Click += Btn_OK_Click;
            this.KeyDown += AddLinkForm_KeyDown;
            this.Txb_Name.MaxTextLength = 20;
            this.Txb_Name.DisplayName = "名称";
            this.Txb_Url.MaxLength = 500;
            this.Txb_Url.DisplayName = "地址";
        }

        private void AddLinkForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passing null is harmless because Btn_OK_Click reads neither argument.
                Btn_OK_Click(null, null);
            }
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only input count as empty.
            if (string.IsNullOrEmpty(this.Txb_Name.Text.Trim()) || string.IsNullOrEmpty(this.Txb_Url.Text.Trim()))
            {
                DZMessageBox.Show("请输入正确的链接和名称", "", MessageBoxButtons.OK, false);
                return;
            }
            string temp = this.Txb_Url.Text.Trim();
            if (!temp.StartsWith("http://") && !temp.StartsWith("https://"))
            {
                temp = "http://" + temp;
            }
            try
            {
                // The Uri is built only to test that the address parses; on an exception the
                // dialog stays open.
                Uri myUri = new Uri(temp);
            }
            catch (Exception)
            {
                DZMessageBox.Show("请输入正确格式的链接", "", MessageBoxButtons.OK, false);
                return;
            }
            // The properties are set only after every check has passed.
            this.Name = this.Txb_Name.Text.Trim();
            this.Url = temp;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
