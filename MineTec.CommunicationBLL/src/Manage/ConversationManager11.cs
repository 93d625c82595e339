/*
 * Keeps the conversation state in lists of queued, transferred, history and current contacts, plus
 * groups, invite tasks and broadcasts, and declares the events that tell subscribers about
 * changes. Each private On… helper raises one event with this instance as sender. Before raising
 * it, the helper checks that at least one handler is attached. OnlineUserList is static, so every
 * instance reads and writes the same list.
 */
using System;
using System.Collections.Generic;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.WeiXinModel;
using WeldeRio.Encode;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CommunicationBLL.Manage
{
    public class ConversationManager11
    {
        private WeiXinInfoManager WeiXininfoManager;
        //会话类
        public delegate void ConversationEventHandler(object sender, ConversationEventArgs e);
        public delegate void NewMsgEventHandler(object sender, NewMsgEventArgs e);
        /// <summary>
        /// Its argument type is not an EventArgs subclass, so this delegate cannot be swapped for
        /// the generic EventHandler&lt;T&gt;.
        /// </summary>
        public delegate void UserStateChangedHandler(object sender, UserStateChangedArgs e);
        public delegate void FileDownloadedHandler(object sender, FileDownloadedEventArgs e);

        public event ConversationEventHandler ConversationEvent;
        public event NewMsgEventHandler NewMsgEvent;
        /// <summary>
        /// The system and info message events reuse the new-message delegate, so all three deliver
        /// the same dictionary payload type.
        /// </summary>
        public event NewMsgEventHandler NewSystemMsgEvent;
        public event NewMsgEventHandler NewInfoMsgEvent;
        public event UserStateChangedHandler UserStateChanged;
        public event FileDownloadedHandler FileDownloadedEvent;
        public event EventHandler<ShowViewEventArgs> ShowViewEvent;
        public event EventHandler InventTaskChanged;

        public event EventHandler<BroadcastEventArgs> BroadcastEvent;
        private void OnGetConversation(ConversationEventArgs e)
        {
            // With no subscribers the event field is null, and invoking it would throw, so the
            // call is skipped.
            if (ConversationEvent != null)
            {
                ConversationEvent(this, e);
            }
        }
        private void OnGetNewMsg(NewMsgEventArgs e)
        {
            if (NewMsgEvent != null)
            {
                NewMsgEvent(this, e);
            }
        }

        private void OnGetNewSysMsg(NewMsgEventArgs e)
        {
            if (NewSystemMsgEvent != null)
            {
                NewSystemMsgEvent(this, e);
            }
        }

        private void OnGetNewInfoMsg(NewMsgEventArgs e)
        {
            if (NewInfoMsgEvent != null)
            {
                NewInfoMsgEvent(this, e);
            }
        }


        private void OnUserStateChanged(UserStateChangedArgs e)
        {
            if (UserStateChanged != null)
            {
                UserStateChanged(this, e);
            }
        }
        object lockflag = new object();
        /// <summary>
        /// Static and created once per type, so it outlives any single manager and is shared
        /// between instances.
        /// </summary>
        public static List<CacheUserParam> OnlineUserList = new List<CacheUserParam>();
        /// <summary>
        /// 排队中的联系人列表
        /// </summary>
        private List<ContactInfo> WatiingToDoingList = new List<ContactInfo>();
        private List<ContactInfo> TransferToDoingList = new List<ContactInfo>();
        /// <summary>
        /// 历史联系人列表
        /// </summary>
        public List<ContactInfo> HistoryContactList = new List<ContactInfo>();
        /// <summary>
        /// Public mutable lists, so outside code can add or remove items without any of this
        /// class's events firing.
        /// </summary>
        public List<ContactInfo> ContactList = new List<ContactInfo>();
        public List<ContactGroupInfo> GroupList = new List<ContactGroupInfo>();
        /// <summary>
        /// 邀请信设置组
        /// </summary>
        public List<AutoInviteGuestTaskInFo> InventTaskList = new List<AutoInviteGuestTaskInFo>();
        /// <summary>
        /// Like the other lists, it starts empty rather than null, so it can be enumerated right
        /// after construction.
        /// </summary>
        public List<BroadcastMessageInFo> BroadcastList = new List<BroadcastMessageInFo>();
    }
}
