/*
 * Modal prompt that takes a reason of 1 to 100 characters, titled with the text passed in. On a
 * valid confirm the reason goes back to the caller through Tag along with DialogResult OK;
 * otherwise a notice is shown and the form stays open.
 */
using System;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule
{
    public partial class SessionBackReasonForm : DZForm
    {
 
        public SessionBackReasonForm(string text)
        {
            InitializeComponent();
            this.Text = text;
            Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // This cap matches the 100-character check in Btn_Ok_Click.
            Tbx_Name.MaxTextLength = 100;
            Tbx_Name.DisplayName = "理由";
        }


        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Tbx_Name.Text))
            {
                DZMessageBox.Show("请输入理由", "提示", MessageBoxButtons.OK, false);
                return;
            }
            if (Tbx_Name.Text.Length > 100)
            {
                DZMessageBox.Show("理由不允许超过100个字符", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // Callers read the reason from Tag once the dialog returns OK; setting DialogResult
            // ends ShowDialog.
            Tag = Tbx_Name.Text;

            DialogResult = DialogResult.OK;
        }

        private void Tbx_Name_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same validation as the button, and Escape cancels.
            if (((e.KeyCode == Keys.Return)) | (e.KeyCode == Keys.Return))
            {
                Btn_Ok_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
