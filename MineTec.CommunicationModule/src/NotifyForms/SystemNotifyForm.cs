/*
 * Shows a notice with a caller-supplied message and plays the system sound on creation. Its one
 * button sends OpenContactCard to CommunicationModule with the conversation's ClientID, then
 * closes the form.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.NotifyForms
{
    public partial class SystemNotifyForm : BaseNotifyForm
    {
        private Conversation _conversation;

        public SystemNotifyForm(string sysMsg, Conversation conversation)
        {
            InitializeComponent();
            // Kept only for the button handler, so a null conversation fails only when the button
            // is clicked.
            _conversation = conversation;
            this.Lab_NotifyTitle.Text = "转接失败";
            this.Btn_OK.Click += Btn_OK_Click;
            this.Lab_Content.Text = sysMsg;
            ShellBllGlobal.PlayAudio(AudioType.NewSysMsg, false);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            ShellBLL.ModuleManager.Instance.SendCommand("CommunicationModule", "OpenContactCard", _conversation.ClientID, true);
            this.Close();
        }
    }
}
