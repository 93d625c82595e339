/*
 * Shows a docked mini form that stacks three collapsible contact-card lists vertically: waiting
 * conversations, the current user's recent contacts, and leave-message visitors. On Load it fills
 * the lists from ConversationCenter.Instance, expands the waiting and recent lists, and collapses
 * the leave-message list to a 30-pixel strip at the bottom. The recent and leave-message lists act
 * as an accordion, and whichever is open gets the form height minus the waiting list height minus
 * 60. One card is tracked as selected across all lists, and a left double-click opens its
 * conversation through ChatFormContainer. While scrolling is enabled, the form also acts as an
 * application message filter that sends mouse-wheel input to the list under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.ShellBLL;
using System.Runtime.InteropServices;

namespace MineTec.CommunicationModule
{
    public class ToDoContactMini : Minetec.BaseUI.BaseForm.DockerForm, IMessageFilter
    {
        #region private members

        /// <summary>
        /// Card currently marked selected, shared across all three lists; null until the first card
        /// click.
        /// </summary>
        ContactCard SelectContactCard = null;
        private ContactCardList WaittingGroup = new ContactCardList();
        private ContactCardList MyContactGroup = new ContactCardList();
        private ContactCardList LeaveMessageGroup = new ContactCardList();
        List<ContactCard> NotifyCardList= new List<ContactCard>();
         


        #endregion private members


        #region windows_api
        /// <summary>
        /// Sends a wheel message synchronously to a list's scroll window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        #endregion
         /// <summary>
         /// Ties the application message filter to the scroll state, so wheel routing in
         /// PreFilterMessage runs only while scrolling is enabled.
         /// </summary>
         public override void SetScrollEnable(bool isEnable)
        {
            base.SetScrollEnable(isEnable); 

            if (isEnable)
            {
                // Removing before adding keeps repeated enable calls from registering this filter
                // more than once.
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
            }
            else
            {
                Application.RemoveMessageFilter(this);
   
            }
        }
        public bool PreFilterMessage(ref Message msg)
        {
            // 0x20A is WM_MOUSEWHEEL; all other messages pass through untouched.
            if (msg.Msg == 0x20A)
            {
                try
                {
                    // The low word is cast to short so negative screen x values stay negative, and
                    // the arithmetic shift keeps the high word signed. For example, LParam
                    // 0x00C8FFF6 gives x = -10 and y = 200.
                    Point pt = new Point(unchecked((short)(msg.LParam.ToInt32() & 0xffff)), msg.LParam.ToInt32() >> 16);
 
                    // Lists are tested in order and the first hit wins. Returning true consumes
                    // the message, so the window that would have received it does not scroll as
                    // well.
                    if (WaittingGroup.IsInScrollZone(pt))
                    {
                        SendMessage(WaittingGroup.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                    if (MyContactGroup.IsInScrollZone(pt))
                    {
                        SendMessage(MyContactGroup.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                    if (LeaveMessageGroup.IsInScrollZone(pt))
                    {
                        SendMessage(LeaveMessageGroup.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                }
                catch { }

            }
            // False lets the message continue to its normal target.
            return false;
        }
        /// <summary>
        /// Main Constructor
        /// </summary>
        public ToDoContactMini()
        {
            // Runs first, so the Width and Height read below already hold the designer size.
            InitializeComponent();
            WaittingGroup.SetCount(0);
            LeaveMessageGroup.SetCount(0);
            // Subscribed before the size assignments below, so setting Height can already trigger
            // the restacking handler.
            WaittingGroup.SizeChanged+=new EventHandler(WaittingGroup_SizeChanged);
            WaittingGroup.Left = 0;
            WaittingGroup.Width = this.Width;
            WaittingGroup.Height = this.Height - 30;
            WaittingGroup.Btn_TitleClick += new EventHandler<EventArgs>(WaittingGroup_Btn_TitleClick);
            WaittingGroup.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);
            WaittingGroup.Btn_ContactTitle.Text = "等待接待";
            // Caps the waiting list at 192 pixels, which bounds how much height it can take from
            // the lists beneath it.
            this.WaittingGroup.MaximumSize = new System.Drawing.Size(280, 192);
            this.WaittingGroup.GroupType =  ConversationState.Waitting;
            this.WaittingGroup.GroupUserID = string.Empty;
 
            MyContactGroup.Left = 0;
            MyContactGroup.Width = this.Width;
            MyContactGroup.Btn_TitleClick += new EventHandler<EventArgs>(MyContactGroup_Btn_TitleClick);
            MyContactGroup.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);
            MyContactGroup.Btn_ContactTitle.Text = "最近联系";
            MyContactGroup.GroupType = ConversationState.Doing;
            // Only the recent list is bound to the logged-in user; the other two lists get an
            // empty GroupUserID.
            MyContactGroup.GroupUserID = ShellBllGlobal.User.UserID;
            MyContactGroup.IsShowRecentContact = true;
            MyContactGroup.IsFromMiniMode = true;

            LeaveMessageGroup.Width = this.Width;
            LeaveMessageGroup.Height = 30;
            LeaveMessageGroup.Top =1;
            LeaveMessageGroup.Left = 0;
            LeaveMessageGroup.Btn_TitleClick += new EventHandler<EventArgs>(LeaveMessageGroup_Btn_TitleClick);
            LeaveMessageGroup.Btn_ContactTitle.Text = "留言访客";
            LeaveMessageGroup.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);
            LeaveMessageGroup.GroupUserID = string.Empty;
            LeaveMessageGroup.IsIsLeaveMessage = true;


            this.Controls.Add(WaittingGroup);
            this.Controls.Add(MyContactGroup);
            this.Controls.Add(LeaveMessageGroup);
            this.Load += new EventHandler(ToDoContactMini_Load);
            // Clears pending notify conversations before subscribing, so only notifications raised
            // after this point open conversations.
            ChatFormContainer.ClearToNotifyConversation();
            ShellBllGlobal.GetNotifyEvent += new EventHandler(ShellBllGlobal_GetNotifyEvent);
        }

        void ShellBllGlobal_GetNotifyEvent(object sender, EventArgs e)
        {
            ChatFormContainer.OpenNotifyConversations(); 
        }


        /// <summary>
        /// Restacks the lists when the waiting list changes height. For example, with a form height
        /// of 515 and a waiting height of 192, an expanded lower list gets 515 - 192 - 60 = 263,
        /// MyContactGroup.Top becomes 192, and the leave-message list sits right below it.
        /// </summary>
        void WaittingGroup_SizeChanged(object sender, EventArgs e)
        {
            if (MyContactGroup.IsExpand)
            {
                MyContactGroup.ShowContent(this.Height - WaittingGroup.Height-60,false);
            }
            if (LeaveMessageGroup.IsExpand)
            {
                LeaveMessageGroup.ShowContent(this.Height - WaittingGroup.Height-60,false);
            }
            MyContactGroup.Top = WaittingGroup.Height;
            LeaveMessageGroup.Top = WaittingGroup.Height + MyContactGroup.Height;
        }

        /// <summary>
        /// Main form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ToDoContactMini_Load(object sender, EventArgs e)
        {
            // Conversations are loaded before ShowContent, so the lists size themselves to real
            // content.
            LoadConversations();
            // The anchors set the resize behaviour: the waiting list stays at the top, the recent
            // list stretches with the form, and the leave-message strip stays at the bottom.
            WaittingGroup.Anchor = AnchorStyles.Top;
            WaittingGroup.ShowContent();
            MyContactGroup.Top = WaittingGroup.Height;
            MyContactGroup.Anchor = AnchorStyles.Top |AnchorStyles.Bottom;
            MyContactGroup.ShowContent(this.Height-WaittingGroup.Height-60,false);
            LeaveMessageGroup.Anchor = AnchorStyles.Bottom;
            LeaveMessageGroup.UnShowContent();
            // Places the collapsed 30-pixel strip, whose height was set in the constructor, flush
            // with the bottom edge.
            LeaveMessageGroup.Top = this.Height - 30;

        }

        /// <summary>
        /// Wainting group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WaittingGroup_Btn_TitleClick(object sender, EventArgs e)
        {

            // Toggles the waiting list, then applies the same resize and restack steps as
            // WaittingGroup_SizeChanged.
            WaittingGroup.Anchor = AnchorStyles.Top;
            if (!WaittingGroup.IsExpand)
            {
                WaittingGroup.ShowContent();
            }
            else
            {
                WaittingGroup.UnShowContent();
            }


            if (MyContactGroup.IsExpand)
            {
                MyContactGroup.ShowContent(this.Height - WaittingGroup.Height-60,false);
            }
            if (LeaveMessageGroup.IsExpand)
            {
                LeaveMessageGroup.ShowContent(this.Height - WaittingGroup.Height-60,false);
            }
            MyContactGroup.Top = WaittingGroup.Height;
            LeaveMessageGroup.Top = WaittingGroup.Height + MyContactGroup.Height;
        }
        /// <summary>
        /// My contact group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void MyContactGroup_Btn_TitleClick(object sender, EventArgs e)
        {

            // A click on an already expanded recent list does nothing; it only collapses when the
            // leave-message list is opened.
            if (!MyContactGroup.IsExpand)
            {
                MyContactGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                MyContactGroup.ShowContent(this.Height - WaittingGroup.Height-60,false);
                LeaveMessageGroup.Anchor = AnchorStyles.Bottom;
                LeaveMessageGroup.UnShowContent();
                LeaveMessageGroup.Top = this.Height - 30;

            }
        }
        /// <summary>
        /// Leave message group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LeaveMessageGroup_Btn_TitleClick(object sender, EventArgs e)
        {

            // Mirror of MyContactGroup_Btn_TitleClick: collapses the recent list to its title and
            // gives the leave-message list the remaining height.
            if (!LeaveMessageGroup.IsExpand)
            {
                MyContactGroup.UnShowContent();
                MyContactGroup.Anchor = AnchorStyles.Top ;
                LeaveMessageGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                LeaveMessageGroup.ShowContent(this.Height -WaittingGroup.Height-60,false);
                // Set after ShowContent, so the list sits directly under the now-collapsed recent
                // list.
                LeaveMessageGroup.Top = WaittingGroup.Height  + MyContactGroup.Height;

            }
        }
        /// <summary>
        /// load Conversations as contact cards
        /// </summary>
        private void LoadConversations()
        {
            // Recent contacts are loaded first, so Doing conversations can replace matching cards
            // instead of duplicating them.
            MyContactGroup.GetAllRecentContact();
            List<Conversation> conversations =  ConversationCenter.Instance.Conversations; 
            // Iterates an array copy, so changes to the shared conversation list during the loop
            // do not invalidate the enumeration.
            Conversation[] conversationArr = conversations.ToArray();
            foreach (Conversation item in conversationArr)
            {
                // Only Waitting and Doing conversations are placed here; leave-message contacts
                // come from a separate query after the loop.
                if (item.ConversationState == ConversationState.Waitting)
                {
                    WaittingGroup.AddContact(item); 
                }
                if (item.ConversationState == ConversationState.Doing)
                {
                    // Matching is by ClientID; the old card is removed and the conversation
                    // re-added, so each client appears once with current data.
                    if (MyContactGroup.FindContactCardByID(item.ClientID) != null)
                    {
                        MyContactGroup.RemoveContact(item);
                    }
                    MyContactGroup.AddContact(item); 
                }

            }
           LeaveMessageGroup.AddContacts(ConversationCenter.Instance.GetAllLeaveMessageContact());


        }

        #region contact list events
        /// <summary>
        /// Click and open chat form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Cclist_Card_Click(object sender, MouseEventArgs e)
        {
            // Any click moves the selection highlight to this card and clears it from the previous
            // one, even across lists.
            ContactCard cc = sender as ContactCard;
             
            if (SelectContactCard != cc)
            {
                if (SelectContactCard != null)
                {
                    SelectContactCard.IsSelected = false;
                }
                cc.IsSelected = true;
                this.SelectContactCard = cc;
            }
            // A single click only selects; a left double-click also opens the chat.
            if ((e.Button == MouseButtons.Left) && e.Clicks >= 2)
            {
                //为了解决目前客户端因为轮询的数据集合被共享，而造成的主界面列表和聊天窗体列表不同步的问题，需要按照客户端聊天窗体管理
                OpenChatForm(cc.Tag as Conversation);

            }
        }


        #endregion contact list events
        /// <summary>
        /// 打开聊天窗口
        /// </summary>
        /// <param name="conversation"></param>
        void OpenChatForm(Conversation conversation)
        {
            // Chat windows are managed centrally by ChatFormContainer rather than by this form.
            ChatFormContainer.OpenChatForm(conversation);

        }

        #region Windows Form generated Codes

        /// <summary>
        /// Releases designer components, if any, before the base form disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: fixes the client area at 250 by 515, which the constructor and Load
        /// sizing build on.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(250, 515);
            Name = "ToDoContactMini";
            Text = "ToDoContactMini";
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;

        #endregion Windows Form generated Codes
    }
}
