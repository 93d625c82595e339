/*
 * Keeps one window per user that lists that user's open conversations as small contact cards on
 * the left and shows the selected one in a single shared chat panel. A static registry holds the
 * open containers. OpenChatForm finds or creates the container for a conversation's user, then
 * adds or activates that conversation's card. Updates from ConversationCenter are moved onto the
 * UI thread before they touch a card. A static queue holds conversations that raised a
 * notification while no container had a card for them; OpenNotifyConversations opens them all, and
 * the shell notification stops once the queue is empty.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MineTec.CommunicationModule
{

    public class ChatFormContainer : Minetec.BaseUI.BaseForm.DZFormNew
    {
        /// <summary>
        /// Owner of this container. An empty ID passed to the constructor becomes the shell's
        /// current user, and IsExist matches against this value.
        /// </summary>
        public string UserID
        {
            get;
            private set;
        }

        /// <summary>
        /// ChatForm windows, looked up by conversation client ID in closeForm and closed together
        /// with this container in FormClosed.
        /// </summary>
        private List<ChatForm> _chatFormList;

        /// <summary>
        /// Card whose conversation is shown in _chatPanel. activeForm returns early when asked for
        /// this same card, and closeForm picks a replacement when it removes it.
        /// </summary>
        private ContactCardMini _activeCard;

        /// <summary>
        /// Holds only ContactCardMini children, stacked top-down; loops elsewhere cast every child
        /// to that type. New cards and newly notified cards are moved to index 0, so they appear
        /// first.
        /// </summary>
        private FlowLayoutPanel pan_Contacts;

        private string _userName;

        /// <summary>
        /// One panel reused for every card; switching cards calls SetConversation instead of
        /// creating a new view.
        /// </summary>
        private ChatPanel _chatPanel;
        /// <summary>
        /// card列表
        /// </summary>
        private List<ContactCardMini> _miniCards;

        /// <summary>
        /// Registry searched with IsExist before any container is created, so OpenChatForm yields
        /// at most one container per user ID. Entries are removed in FormClosed and when the last
        /// card is closed.
        /// </summary>
        private static List<ChatFormContainer> _chatFormContainers = new List<ChatFormContainer>();

        /// <summary>
        /// Conversations waiting to be opened in mini mode. TryAddNotify skips duplicates by
        /// ClientID.
        /// </summary>
        private static List<Conversation> _toNotifyConversations = new List<Conversation>();
        private IContainer components;
        private System.Windows.Forms.Panel Pan_List;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Content;
        private Minetec.BaseUI.BaseControl.DZScroller Scroll_List;
        private Minetec.BaseUI.BaseControl.DZLable Lab_UserName;


        /// <summary>
        /// 引用user32.dll中的窗口闪烁函数
        /// </summary>
        /// <param name="hWnd">要闪烁的窗口句柄</param>
        /// <param name="bInvert">是否切换闪烁状态</param>
        /// <returns>窗口闪烁前为活动状态返回true否则返回false</returns>
        [DllImport("user32.dll")]
        private static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Raised with null sender and null args only by closeForm when the last card closes, not
        /// when the window is closed by other means.
        /// </summary>
        public static event EventHandler ChatFormClosed;

        /// <summary>
        /// With an empty userID, both ID and name come from the shell's current user. Otherwise the
        /// name comes from the user lookup and falls back to the passed userName when the lookup
        /// returns null.
        /// </summary>
        public ChatFormContainer(string userID, string userName)
        {
            this._chatFormList = new List<ChatForm>();
            this.pan_Contacts = new FlowLayoutPanel();

            this._chatPanel = new ChatPanel();

            _miniCards = new List<ContactCardMini>();

            if (string.IsNullOrEmpty(userID))
            {
                this.UserID = ShellBllGlobal.User.UserID;
                this._userName = ShellBllGlobal.User.UserName;
            }
            else
            {
                this.UserID = userID;
                var u = ShellBllGlobal.GetUserInfoByUserID(UserID);
                if (u != null)
                {
                    this._userName = u.UserName;
                }
                else
                {
                    this._userName = userName;
                }
            }
            InitializeComponent();

            this.pan_Contacts.AutoSize = true;
            this.pan_Contacts.Width = 170;
            this.pan_Contacts.FlowDirection = FlowDirection.TopDown;
            this.pan_Contacts.Padding = new Padding(3, 3, 0, 0);

            // Scroll_List is created in InitializeComponent, so the contacts panel can only be
            // attached after that call.
            this.Scroll_List.Content = this.pan_Contacts;

            this.FormClosing += new FormClosingEventHandler(ChatFormContainer_FormClosing);

            this.FormClosed += new FormClosedEventHandler(ChatFormContainer_FormClosed);
            
            this.Tag = "MiniModeWindow";
            this.Lab_UserName.Text= this.DZTitle = $"{this._userName}的会话";
            // ConversationCenter.Instance outlives this form, so FormClosing removes this handler;
            // if it stayed, the center would keep calling into a closed form.
            ConversationCenter.Instance.ConversationAdded += Instance_ConversationAdded;

            this.Pan_Content.Controls.Add(_chatPanel);
            _chatPanel.Dock = DockStyle.Fill;
            _chatPanel.Initialize();
        }

        private void ChatFormContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConversationCenter.Instance.ConversationAdded -= Instance_ConversationAdded;
            _chatPanel.Kill();
            foreach (ContactCardMini card in pan_Contacts.Controls)
            {
                card.Kill();
            }
        }

        /// <summary>
        /// Only conversations that have a card in this container are handled, and each one is
        /// marshaled to the form's thread. updataConversation looks the card up again because it
        /// may be closed before the delegate runs.
        /// </summary>
        private void Instance_ConversationAdded(object sender, ConversationEventArg e)
        {
            foreach (var conversation in e.Conversations)
            {
                var card = _miniCards.Find(n => n.Conversation.ClientID == conversation.ClientID);
                if (card != null)
                {
                    Task.RunOnControlThread(this, delegate ()
                    {
                        updataConversation(conversation);
                    });
                }
            }
        }

        /// <summary>
        /// The card is always updated, but the chat panel is refreshed only when that card is the
        /// selected one.
        /// </summary>
        private void updataConversation(Conversation conversation)
        {
            var card = _miniCards.Find(n => n.Conversation.ClientID == conversation.ClientID);
            if (card != null)
            {
                card.UpdataConversation(conversation);
                if (card.IsSelected)
                {
                    _chatPanel.SetConversation(card.Conversation);
                }
            }
          
        }
        
        /// <summary>
        /// Drops this container from the registry and closes its ChatForms before disposing, so
        /// OpenChatForm cannot find a disposed container.
        /// </summary>
        private void ChatFormContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            _chatFormContainers.Remove(this);
            for (int i = 0; i < this._chatFormList.Count; i++)
            {
                this._chatFormList[i].Close();
            }
            Dispose();
        }

        /// <summary>
        /// Example: for UserID "u1" and ClientID "c9", the u1 container is reused or created and
        /// registered, then restored and brought forward. A c9 card is created, wired and put on
        /// top if it is missing; otherwise the existing card is activated. Finally c9 is dropped
        /// from the pending-notification queue.
        /// </summary>
        public static void OpenChatForm(Conversation conversation)
        {
            string userID = conversation.UserID;
            ChatFormContainer chatFormContainer;

            string userName = conversation.UserName;

            if (!_chatFormContainers.Exists(n => n.IsExist(userID)))
            {
                chatFormContainer = new ChatFormContainer(userID, userName);
                _chatFormContainers.Add(chatFormContainer);
            }
            else
            {
                chatFormContainer = _chatFormContainers.Find(n => n.IsExist(userID));
            }
            chatFormContainer.WindowState = FormWindowState.Normal;
            chatFormContainer.Show();
            // SetForegroundWindow is a user32 call, so it is used only on Windows NT; other
            // platforms fall back to Activate.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetForegroundWindow(chatFormContainer.Handle);
            else
                chatFormContainer.Activate();

            if (!chatFormContainer._miniCards.Exists(n => n.Conversation.ClientID == conversation.ClientID))
            {
                ContactCardMini card = new ContactCardMini(conversation);
                chatFormContainer._miniCards.Add(card);

                card.Click += chatFormContainer.Card_Click;
                card.Btn_Closed.Click += chatFormContainer.Btn_Closed_Click;
                card.Margin = new Padding(0, 1, 0, 0);
                // At this point the new card is not in pan_Contacts yet, so selectCard sets it
                // selected directly and clears the flag on every card already listed.
                chatFormContainer.selectCard(card);
                chatFormContainer.pan_Contacts.Controls.Add(card);
                // Index 0 puts the newest card at the top of the top-down flow, which is the card
                // closeForm later falls back to.
                chatFormContainer.pan_Contacts.Controls.SetChildIndex(card, 0);
                chatFormContainer.activeForm(card);
            }
            else
            {
                ContactCardMini card = chatFormContainer._miniCards.Find(n => n.Conversation.ClientID == conversation.ClientID);
                chatFormContainer.activeForm(card);
            }

            tryDealNotifyConversation(conversation);
        }


        /// <summary>
        /// The close request may come from another thread, so closeForm runs on this form's thread.
        /// </summary>
        private void Form_NeedClose(object sender, EventArgs e)
        {
            ChatForm form = sender as ChatForm;

            Task.RunOnControlThread(this, delegate ()
            {
                closeForm(form.Conversation.ClientID);
            });
        }

        private void Btn_Closed_Click(object sender, EventArgs e)
        {
            // The close button is a child of its card, so the card is reached through Parent.
            ContactCardMini parent = (sender as Control).Parent as ContactCardMini;
            closeForm(parent.ContactID);
        }

        private void Card_Click(object sender, EventArgs e)
        {
            ContactCardMini card = sender as ContactCardMini;
            activeForm(card);
        }

        private void selectCard(ContactCardMini card)
        {
            card.IsSelected = true;
            foreach (ContactCardMini temp in this.pan_Contacts.Controls)
            {
                if (temp != card)
                {
                    temp.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Overload that matches by ContactID rather than by reference. Every listed card whose ID
        /// differs is cleared.
        /// </summary>
        private void selectCard(string contactID)
        {
            foreach (ContactCardMini temp in this.pan_Contacts.Controls)
            {
                if (temp.ContactID != contactID)
                {
                    temp.IsSelected = false;
                }
                else
                {
                    temp.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// The title changes to "[user]client" and replaces the "...的会话" title set in the
        /// constructor.
        /// </summary>
        private void activeForm(ContactCardMini tempCard)
        {
            if (this._activeCard == tempCard)
            {
                return;
            }

            this.selectCard(tempCard);
            this._activeCard = tempCard;

            _chatPanel.SetConversation(tempCard.Conversation);

            this.DZTitle = $"[{this._userName}]{tempCard.Conversation.ClientName}";
        }

        /// <summary>
        /// If several cards share the ID, the last one found is removed. When the removed card was
        /// active and others remain, the top card becomes active. When none remain, the window
        /// closes, ChatFormClosed is raised and the container leaves the registry. Closing an
        /// inactive card leaves the active card unchanged.
        /// </summary>
        private void closeForm(string contactID)
        {
            ChatForm form = this._chatFormList.Find(n => n.Conversation.ClientID == contactID);
            this._chatFormList.Remove(form);

            ContactCardMini card = null;
            foreach (ContactCardMini temp in this.pan_Contacts.Controls)
            {
                if (temp.ContactID == contactID)
                {
                    card = temp;
                }
            }

            this.pan_Contacts.Controls.Remove(card);
            card?.Kill();
            card?.Dispose();

            this._miniCards.Remove(card);
            if (this._activeCard == card)
            {
                if (this._miniCards.Count > 0)
                {
                    // Controls[0] is the top card, because new and notified cards are moved to
                    // index 0.
                    this.activeForm(this.pan_Contacts.Controls[0] as ContactCardMini);
                }
                else
                {
                    this.Close();
                    if (ChatFormClosed != null)
                    {
                        ChatFormClosed(null, null);
                    }
                    _chatFormContainers.Remove(this);
                }
            }
        }

        /// <summary>
        /// 存在对应的窗口
        /// </summary>
        /// <returns></returns>
        public static bool TryNotify(string userID, string contactID)
        {
            if (_chatFormContainers.Count == 0)
            {
                return false;
            }

            if (_chatFormContainers.Exists(n => n.IsExist(userID)))
            {
                ChatFormContainer chatFormContainer = _chatFormContainers.Find(n => n.IsExist(userID));
                if (chatFormContainer._miniCards.Exists(n => n.Conversation.ClientID == contactID))
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT && (chatFormContainer.WindowState == FormWindowState.Minimized || GetActiveWindow() != chatFormContainer.Handle))
                    {
                        FlashWindow(chatFormContainer.Handle, true);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An empty userID matches the container owned by the shell's current user, which mirrors
        /// the default the constructor applies.
        /// </summary>
        public bool IsExist(string userID)
        {
            if (this.UserID == userID)
            {
                return true;
            }
            else if (string.IsNullOrEmpty(userID) && this.UserID == ShellBllGlobal.User.UserID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Ignored unless the conversation is Doing or is a team conversation. Outside mini mode
        /// this only starts the shell notification. In mini mode, every container with a matching
        /// card moves it to the top and flashes; if none has one, the conversation is queued once
        /// and the notification starts.
        /// </summary>
        public static void TryAddNotify(Conversation conversation)
        {
            if (conversation.ConversationState != ConversationState.Doing && !conversation.IsMyTeamConversation)
            {
                return;
            }

            if (!ShellBllGlobal.IsMiniMode)
            {
                ShellBllGlobal.StartNotify(true, false);
            }
            else
            {
                bool tag = false;
                foreach (ChatFormContainer chatForm in _chatFormContainers)
                {
                    if (chatForm != null)
                    {
                        if (chatForm._miniCards.Exists(n => n.Conversation.ClientID == conversation.ClientID))
                        {
                            tag = true;
                            ContactCardMini tempCard = null;
                            foreach (ContactCardMini card in chatForm.pan_Contacts.Controls)
                            {
                                if (card.ContactID == conversation.ClientID)
                                {
                                    tempCard = card;
                                }
                            }
                            if (tempCard != null)
                            {
                                // Reorders the list without changing _activeCard or the selection.
                                chatForm.pan_Contacts.Controls.SetChildIndex(tempCard, 0);
                            }

                            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                                FlashWindow(chatForm.Handle, true);
                        }
                    }
                }

                if (!tag && !_toNotifyConversations.Exists(n => n.ClientID == conversation.ClientID))
                {
                    _toNotifyConversations.Add(conversation);
                    ShellBllGlobal.StartNotify(true, false);
                }
            }
        }

        /// <summary>
        /// The queue is copied first because each OpenChatForm call removes its conversation from
        /// the queue through tryDealNotifyConversation, and changing a List while iterating it
        /// throws.
        /// </summary>
        public static void OpenNotifyConversations()
        {
            List<Conversation> tempConversations = new List<Conversation>(_toNotifyConversations);
            foreach (Conversation conversation in tempConversations)
            {
                OpenChatForm(conversation);
            }
            _toNotifyConversations.Clear();
            ShellBllGlobal.StopNotify();
         }

        /// <summary>
        /// Stops the shell notification whenever the queue is empty, even if this conversation was
        /// never queued.
        /// </summary>
        private static void tryDealNotifyConversation(Conversation conversation)
        {
            Conversation result = _toNotifyConversations.Find(n => n.ClientID == conversation.ClientID);
            if (result != null)
            {
                _toNotifyConversations.Remove(result);
            }
            if (_toNotifyConversations.Count == 0)
            {
                ShellBllGlobal.StopNotify();
            }
        }

        /// <summary>
        /// Empties the queue without calling StopNotify.
        /// </summary>
        public static void ClearToNotifyConversation()
        {
            _toNotifyConversations.Clear();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; cards and the chat panel are released
            // through Kill in FormClosing and closeForm.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatFormContainer));
            this.Pan_List = new System.Windows.Forms.Panel();
            this.Scroll_List = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Pan_Content = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_UserName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_List.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(820, 0);
            this.Btn_Close.Size = new System.Drawing.Size(38, 38);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(733, 0);
            this.Btn_Min.Size = new System.Drawing.Size(38, 38);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(777, 0);
            this.Btn_Max.Size = new System.Drawing.Size(38, 38);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Visible = false;
            // 
            // Pan_List
            // 
            this.Pan_List.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_List.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.Pan_List.Controls.Add(this.Scroll_List);
            this.Pan_List.Location = new System.Drawing.Point(0, 0);
            this.Pan_List.Name = "Pan_List";
            this.Pan_List.Size = new System.Drawing.Size(170, 700);
            this.Pan_List.TabIndex = 5;
            // 
            // Scroll_List
            // 
            this.Scroll_List.BackColor = System.Drawing.Color.Transparent;
            this.Scroll_List.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroll_List.BorderColor = System.Drawing.Color.Black;
            this.Scroll_List.Content = null;
            this.Scroll_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Scroll_List.Location = new System.Drawing.Point(0, 0);
            this.Scroll_List.Margin = new System.Windows.Forms.Padding(0);
            this.Scroll_List.Name = "Scroll_List";
            this.Scroll_List.Size = new System.Drawing.Size(170, 700);
            this.Scroll_List.TabIndex = 0;
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Content.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Content.BorderThicknessString = "1, 0, 0, 0";
            this.Pan_Content.Location = new System.Drawing.Point(170, 38);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.Pan_Content.Size = new System.Drawing.Size(686, 658);
            this.Pan_Content.TabIndex = 6;
            // 
            // Lab_UserName
            // 
            this.Lab_UserName.AutoSize = true;
            this.Lab_UserName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_UserName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_UserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_UserName.IsRight = false;
            this.Lab_UserName.Location = new System.Drawing.Point(178, 8);
            this.Lab_UserName.Name = "Lab_UserName";
            this.Lab_UserName.Size = new System.Drawing.Size(65, 20);
            this.Lab_UserName.TabIndex = 7;
            this.Lab_UserName.Text = "我的会话";
            // 
            // ChatFormContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(860, 700);
            this.Controls.Add(this.Lab_UserName);
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.Pan_List);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(860, 700);
            this.Name = "ChatFormContainer";
            this.Opacity = 1D;
            this.Text = "ChatFormContainer";
            this.Controls.SetChildIndex(this.Pan_List, 0);
            this.Controls.SetChildIndex(this.Pan_Content, 0);
            this.Controls.SetChildIndex(this.Lab_UserName, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Pan_List.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion //Windows 窗体设计器生成的代码
    }
}
