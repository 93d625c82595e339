/*
 * Shows one customer conversation by hosting a ChatPanel. The panel is initialized and given the
 * conversation only when the form loads; later conversations reach it through UpdateConversation.
 * A close request from the panel is not acted on here. It is re-raised as NeedClose, so the owner
 * decides whether to close the window. Closing the form calls Kill on the panel and then forces a
 * garbage collection.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationBLL.Model;

namespace MineTec.CommunicationModule
{
    public partial class ChatForm : DZForm
    {
        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);//使窗口闪烁，任务栏则不停的进行闪烁。
        public Conversation Conversation;
        private ChatPanel ChatPanel;
        /// <summary>
        /// Raised with this form as the sender and null event args, so handlers must not read e.
        /// </summary>
        public event EventHandler NeedClose;
        public ChatForm(Conversation conversation)
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.ChatForm_Load);
            this.Conversation = conversation;
            this.DZTitle = conversation.ClientName;
            this.Text = conversation.ClientName;
            this.FormClosing += ChatForm_FormClosing;
            // This must come after InitializeComponent, which creates ChatPanel; subscribing
            // earlier would hit a null field.
            this.ChatPanel.NeedClose += ChatPanel_NeedClose;
        }

        public void UpdateConversation(Conversation conversation)
        {
            this.Conversation = conversation;
            this.ChatPanel.SetConversation(Conversation);
        }

        private void ChatPanel_NeedClose(object sender, EventArgs e)
        {
            this.OnNeedClose();
        }

        private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ChatPanel.Kill();
            GC.Collect();
        }

        private void ChatForm_Load(object sender, EventArgs e)
        {
            // Initialize runs before SetConversation, so the panel is ready before it gets data.
            this.ChatPanel.Initialize();
            this.ChatPanel.SetConversation(this.Conversation);
        }

        private void OnNeedClose()
        {
            // The null check avoids an exception when no owner has subscribed.
            if (this.NeedClose != null)
            {
                this.NeedClose(this, null);
            }
        }
    }
}
