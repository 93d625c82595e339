/*
 * Editor dialog that loads a TemplateMessageParam into a TemplateEditView. OK stores the edited
 * result in TemplateMsg and sets DialogResult.OK; Cancel only closes, so callers should read
 * TemplateMsg only after OK.
 */
using System;
using System.Windows.Forms;
using MineTec.CommunicationModule.Controls;
using Minetec.BaseUI.BaseForm;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule
{
    public partial class TemplateMessageEditForm : DZFormNew
    {

        public TemplateMessageParam TemplateMsg { get; set; }

        public TemplateMessageEditForm(TemplateMessageParam model)
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, because the buttons exist only
            // after it runs.
            Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            templateEditView1.setTemplateView(model);
        }


        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.TemplateMsg = templateEditView1.GetEditResult();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
