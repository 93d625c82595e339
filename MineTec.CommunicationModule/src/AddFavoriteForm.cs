/*
 * Modal prompt for a favourite's name of 1 to 20 characters. On a valid confirm the name goes back
 * through Tag with DialogResult OK; otherwise a notice is shown and the form stays open.
 */
using System;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule
{
    public partial class AddFavoriteForm : DZForm
    {
 
        public AddFavoriteForm()
        {
            InitializeComponent();
            Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // This cap matches the 20-character check in Btn_Ok_Click.
            Tbx_Name.MaxTextLength = 20;
            Tbx_Name.DisplayName = "名称";
        }


        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Tbx_Name.Text))
            {
                DZMessageBox.Show("请输入名称", "提示", MessageBoxButtons.OK, false);
                return;
            }
            if (Tbx_Name.Text.Length > 20)
            {
                DZMessageBox.Show("名称不允许超过20个字符", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // Callers read the name from Tag once ShowDialog returns OK.
            Tag = Tbx_Name.Text;

            DialogResult = DialogResult.OK;
        }
    }
}
