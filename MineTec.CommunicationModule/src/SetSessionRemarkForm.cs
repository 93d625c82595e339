/*
 * Edits a session remark in a dialog: the constructor keeps the incoming text, Load copies it into
 * the text box, and OK trims the input, then either rejects an empty remark or publishes it
 * through Remark and closes with OK.
 */
using Minetec.BaseUI.BaseForm;
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class SetSessionRemarkForm : DZForm
    {
        public SetSessionRemarkForm(string remark) {

            this.oldremark = remark;

            InitializeComponent();
            Load += SetSessionRemarkForm_Load;
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            // Ties the state label to the text box with a limit of 200.
            this.Slb_Remark.SetAssociateTextBox(this.Txb_Remark, 200, "备注");
        }

        public string Remark
        { get; set; }

        public string oldremark = string.Empty;

        private void SetSessionRemarkForm_Load(object sender, EventArgs e)
        {

            this.Txb_Remark.Text = oldremark;
        }

        void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Remark = this.Txb_Remark.Text.Trim();
            // Whitespace-only input trims to empty and is rejected, leaving the dialog open with
            // Remark set to empty.
            if (string.IsNullOrEmpty(this.Remark))
            {
                DZMessageBox.Show("请输入正确的备注内容", "", MessageBoxButtons.OK, false);
                return;
            }
            // When the form is shown modally, setting DialogResult closes it, so callers read
            // Remark afterwards.
            this.DialogResult = DialogResult.OK;

        }
    }
}
