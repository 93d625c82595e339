/*
 * Shows one collapsible group of conversation cards and keeps it in step with the shared
 * ConversationCenter singleton. Every instance subscribes to the same conversation, recent-contact
 * and leave-message events. The flags IsShowRecentContact and IsIsLeaveMessage, together with
 * GroupType and GroupUserID, decide which events this instance acts on, and isInGroup decides
 * membership. Card changes are queued through Task.RunOnControlThread and end in AddContact,
 * UpdateContact or RemoveContact, which insert into CList and Pan_ContactCards at matching indices
 * with pinned cards first. AddContact also raises pop-up and shell alerts, while SetUI, a 5-second
 * timer and the size handlers drive the header text, the state icon and the custom scrollbar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.NotifyForms;
using MineTec.CommunicationModule.Properties;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class ContactCardList : UserControl
    {
        /// <summary>
        /// Cards currently shown, in panel order. Every card's Tag holds its Conversation, and
        /// isExist, findConversation and RemoveContact cast Tag on that assumption.
        /// </summary>
        public List<ContactCard> CList = new List<ContactCard>();
        private readonly Image img_Clist_Show = Resources.CList_Show;
        private readonly Image img_Clist_UnShow = Resources.CList_Unshow;
        /// <summary>
        /// Conversations refused by AddContact because the list was already full. They count toward
        /// the header number, and RemoveContact drops them again by ClientID.
        /// </summary>
        private readonly List<Conversation> _cacheConversations = new List<Conversation>();
        private bool isExpand;
        private bool _isRecentContactLoaded;
        /// <summary>
        /// Last measured width of Lab_Time, used to keep the label's right edge fixed when its text
        /// changes. It starts at 63 to match the label's designer width.
        /// </summary>
        private int labTimeWidth = 63;
        /// <summary>
        /// Created only while a customer group is in GroupState 0 to 2, and disposed and set to
        /// null otherwise, so StartOtherUserTimer can build a fresh one later.
        /// </summary>
        private Timer OtherUserTimer;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Set only by SetUI. RemoveContact also reads it to decide whether a customer-group list
        /// shrinks when a card leaves.
        /// </summary>
        public ContactGroupInfo group; //联系人分组，未分组时，为空

        /// <summary>
        /// Compared against each conversation's ConversationState or OldState in isInGroup. isReady
        /// ignores conversation events while it is ConversationState.History.
        /// </summary>
        public ConversationState GroupType;
        public string GroupUserID;
        /// <summary>
        /// When false, notifyNewContact returns at once, so AddContact raises no pop-up. The shell
        /// command in notifyForShell is not gated by this flag.
        /// </summary>
        public bool IsDealNotify = false;

        /// <summary>
        /// All instances subscribe to the same singleton events here and filter them later, so a
        /// list that shows recent contacts, leave messages or one state group hears every event and
        /// discards what does not belong to it.
        /// </summary>
        public ContactCardList()
        {
            InitializeComponent();

            Btn_ContactTitle.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            Lab_Time.BackColor = ColorTranslator.FromHtml("#ebebeb");
            Lab_ContactCount.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            Lab_ContactCount.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            Btn_ContactTitle.ForeColor = ColorTranslator.FromHtml("#333");
            Lab_Time.ForeColor = ColorTranslator.FromHtml("#333");
            Pan_Head.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 1);
            Pan_Head.BorderColor = ColorTranslator.FromHtml("#f1f1f1");
            Btn_ContactTitle.Click += Btn_ContactTitle_Click;
            Lab_Time.TextChanged += Lab_Time_TextChanged;
            Pan_ContactCards.SizeChanged += Pan_ContactCards_SizeChanged;
            Pan_PContactCard.SizeChanged += Pan_PContactCard_SizeChanged;
            Pan_PContactCard.MouseWheel += Pan_PContactCard_MouseWheel;
            IsExpand = false;
            // Shows "0" at first. After this the count label is rewritten by every add or remove
            // while _staticCount is still -1.
            Lab_ContactCount.Text = CList.Count.ToString();
            CScrollBar.BackColor = Color.Transparent;
            CScrollBar.ChannelColor = Color.Transparent;
            // Stays hidden until one of the size handlers finds the card panel taller than its
            // viewport.
            CScrollBar.Visible = false;
            CScrollBar.Scroll += CScrollBar_Scroll;
            Pan_PContactCard.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 0);
            ConversationCenter.Instance.ConversationAdded += Instance_ConversationAdded;
            ConversationCenter.Instance.ConversationRemoved += Instance_ConversationRemoved;
            ConversationCenter.Instance.ConversationStateChanged += Instance_ConversationStateChanged;
            ConversationCenter.Instance.RecentContactAdded += Instance_RecentContactAdded;
            ConversationCenter.Instance.RecentContactRemoved += Instance_RecentContactRemoved;
            ConversationCenter.Instance.RecentContactChanged += Instance_RecentContactChanged;
            ConversationCenter.Instance.LeaveMessageContactAdded += Instance_LeaveMessageContactAdded;
            ConversationCenter.Instance.LeaveMessageContactRemoved += Instance_LeaveMessageContactRemoved;
            ConversationCenter.Instance.LeaveMessageContactChanged += Instance_LeaveMessageContactChanged;
        }

        /// <summary>
        /// 当前ContactList是否为展开状态
        /// </summary>
        public bool IsExpand
        {
            // Only a flag. Setting it does not resize anything; ShowContent and UnShowContent set
            // it, and AddContact and RemoveContact read it to decide whether Height follows the
            // card count.
            get { return isExpand; }
            set { isExpand = value; }
        }

        /// <summary>
        /// 静态数量
        /// </summary>
        public int StaticCount
        {
            get { return _staticCount; }
            set
            {
                // Any value other than -1 freezes the header number, because every add and remove
                // only rewrites Lab_ContactCount while _staticCount is -1. Setting -1 turns the
                // automatic count back on, but the label reads "-1" until the next change.
                _staticCount = value;
                Lab_ContactCount.Text = _staticCount.ToString();
            }
        }

        /// <summary>
        /// 卡片点击事件
        /// </summary>
        public event EventHandler<MouseEventArgs> Card_Click;

        /// <summary>
        /// 标题点击事件
        /// </summary>
        public event EventHandler<EventArgs> Btn_TitleClick;

        /// <summary>
        /// 卡片改变
        /// </summary>
        public event EventHandler<CardChangeEventArgs> CardChanged;

        public bool IsShowRecentContact { get; set; }

        public bool IsIsLeaveMessage { get; set; }

        public bool IsFromMiniMode { get; set; }

        /// <summary>
        /// 卡片数量
        /// </summary>
        public int CardCount
        {
            // Counts only visible cards. Conversations held back in _cacheConversations are not
            // included.
            get { return CList.Count; }
        }

        /// <summary>
        /// 留言改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_LeaveMessageContactChanged(object sender, ConversationEventArg e)
        {
            // Leave-message events are handled only by a list flagged for them. Updates go to the
            // matching card by ClientID, and no card is created.
            if (!IsIsLeaveMessage)
            {
                return;
            }
            foreach (var con in e.Conversations)
            {
                // Copying the loop variable gives each queued lambda its own conversation.
                var conversation = con;
                Task.RunOnControlThread(this, () => { UpdateContact(conversation); });
            }
        }

        /// <summary>
        /// 留言移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_LeaveMessageContactRemoved(object sender, ConversationEventArg e)
        {
            if (!IsIsLeaveMessage)
            {
                return;
            }
            foreach (var con in e.Conversations)
            {
                var conversation = con;
                Task.RunOnControlThread(this, () => { RemoveContact(conversation); });
            }
        }

        /// <summary>
        /// 留言新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_LeaveMessageContactAdded(object sender, ConversationEventArg e)
        {
            if (!IsIsLeaveMessage)
            {
                return;
            }
            foreach (var con in e.Conversations)
            {
                var conversation = con;

                // The existence check runs on the calling thread before the add is queued.
                // AddContact checks ClientID again when it runs, so a second event for the same
                // conversation still yields one card.
                if (!isExist(conversation))
                {
                    Task.RunOnControlThread(this, () => { AddContact(conversation); });
                }
            }
        }

        /// <summary>
        /// 最近联系人变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_RecentContactChanged(object sender, ConversationEventArg e)
        {
            // Unlike the conversation handlers, the recent-contact handlers skip isReady, so they
            // act even before GetAllRecentContact has loaded the list.
            if (!IsShowRecentContact)
                return;
            foreach (var con in e.Conversations)
            {
                var conversation = con;
                {
                    // If the card exists, it is refreshed from the event's recent contact (a card
                    // made while the conversation was served holds the live one, which is no
                    // recent contact once closed). Only unknown ClientIDs create a card.
                    var toAdd = findConversation(conversation.ClientID);
                    if (toAdd != null)
                    {
                        Task.RunOnControlThread(this, () => { UpdateContact(conversation); });
                    }
                    else
                    {
                        Task.RunOnControlThread(this, () => { AddContact(conversation); });
                    }
                }
            }
        }

        /// <summary>
        ///最近联系人移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_RecentContactRemoved(object sender, ConversationEventArg e)
        {
            if (!IsShowRecentContact)
                return;
            foreach (var item in e.Conversations)
            {
                var toRemove = findConversation(item.ClientID);
                // A card whose conversation is in ConversationState.Doing stays in the list, so
                // removing a recent contact never hides a conversation that is currently being
                // served.
                if (toRemove != null && toRemove.ConversationState != ConversationState.Doing)
                {
                    Task.RunOnControlThread(this, () => { RemoveContact(toRemove); });
                }
            }
        }

        /// <summary>
        /// 最近联系人添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_RecentContactAdded(object sender, ConversationEventArg e)
        {
            if (!IsShowRecentContact)
                return;
            foreach (var con in e.Conversations)
            {
                var conversation = con;
                {
                    // An existing card is removed and rebuilt from the event's conversation. That
                    // places it at the first unpinned position and runs AddContact's alerts again.
                    var toAdd = findConversation(conversation.ClientID);
                    if (toAdd != null)
                    {
                        Task.RunOnControlThread(this, () =>
                        {
                            RemoveContact(toAdd);
                            AddContact(conversation);
                        });
                    }
                    else
                    {
                        Task.RunOnControlThread(this, () => { AddContact(conversation); });
                    }
                }
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_ConversationAdded(object sender, ConversationEventArg e)
        {
            // Ignored until the group type is set and, for a recent-contact list, until
            // GetAllRecentContact has filled the list.
            if (!isReady())
            {
                return;
            }

            // Leave-message lists are filled only by the LeaveMessageContact events and
            // GetAllLeaveMessageContact.
            if (IsIsLeaveMessage)
            {
                // 该处已经特殊处理
                return;
            }

            if (IsShowRecentContact)
            {
                dealRecentContactCards(e.Conversations);
                return;
            }


            // FindAll returns an empty list rather than null when nothing matches, so the Count
            // check alone decides whether anything is added.
            var toAddList = e.Conversations.FindAll(n => isInGroup(n));
            if (toAddList != null && toAddList.Count > 0)
            {
                // Sorts oldest first. Each AddContact inserts at the first unpinned position, so
                // the last one added ends on top. For example, times 10 then 20 are inserted in
                // that order, leaving 20 above 10 beneath any pinned cards.
                toAddList.Sort((x, y) => { return x.LastTimeForSort >= y.LastTimeForSort ? 1 : -1; });
                foreach (var item in toAddList)
                {
                    Task.RunOnControlThread(this, () => { AddContact(item); });
                }
            }
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_ConversationRemoved(object sender, ConversationEventArg e)
        {
            if (!isReady())
            {
                return;
            }


            if (IsShowRecentContact)
            {
                dealRecentContactCards(e.Conversations);
                return;
            }

            // isRemove makes isInGroup also match conversations that have just left the group,
            // such as a customer-group conversation whose OldState was the group and whose state
            // is now ConversationState.History.
            var toRemoveList = e.Conversations.FindAll(n => isInGroup(n, false, true));

            if (toRemoveList != null && toRemoveList.Count > 0)
            {
                foreach (var item in toRemoveList)
                {
                    Task.RunOnControlThread(this, () => { RemoveContact(item); });
                }
            }
        }

        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_ConversationStateChanged(object sender, ConversationEventArg e)
        {
            if (!isReady())
            {
                return;
            }

            if (IsIsLeaveMessage)
            {
                // 该处已经特殊处理
                return;
            }

            if (IsShowRecentContact)
            {
                dealRecentContactCards(e.Conversations);
                return;
            }

            foreach (var conversation in e.Conversations)
            {
                // A conversation whose old and new state both equal GroupType passes both checks.
                // Its card is then removed and added again, which moves it to the first unpinned
                // position and repeats the alerts.
                if (isInGroup(conversation, true))
                {
                    Task.RunOnControlThread(this, () => { RemoveContact(conversation); });
                }
                // The add is queued after the remove, and AddContact skips a ClientID that still
                // has a card, so the order of these two queued calls matters.
                if (isInGroup(conversation))
                {
                    Task.RunOnControlThread(this, () => { AddContact(conversation); });
                }
            }
        }

        /// <summary>
        /// 处理最近联系人卡片
        /// </summary>
        /// <param name="conversations"></param>
        private void dealRecentContactCards(List<Conversation> conversations)
        {
            // Shared by the added, removed and state-changed events for recent-contact lists. It
            // decides per conversation whether a card should exist and then adds, refreshes or
            // removes it.
            if (!IsShowRecentContact)
                return;
            // Sorts the caller's list in place, oldest LastRecieveTime first, so cards added later
            // land above earlier ones.
            conversations.Sort((x, y) => { return x.LastRecieveTime >= y.LastRecieveTime ? 1 : -1; });
            foreach (var conversation in conversations)
            {
                // A card is kept when the conversation is a recent contact, is in
                // ConversationState.Doing, or lists the signed-in user in UserIDList.
                if (ConversationCenter.Instance.IsInRecentContactList(conversation.ClientID) ||
                    conversation.ConversationState == ConversationState.Doing || isMyTeamwork(conversation))
                {
                    // isExist is evaluated now, but the add or update runs later from the queue.
                    // An existing card is refreshed and moved to panel index 0.
                    if (!isExist(conversation))
                    {
                        Task.RunOnControlThread(this, () => { AddContact(conversation); });
                    }
                    else
                    {
                        Task.RunOnControlThread(this, () => { UpdateContact(conversation, true); });
                    }
                }
                else
                {
                    // A conversation that no longer qualifies loses its card. Conversations that
                    // never had a card are ignored.
                    if (isExist(conversation))
                    {
                        Task.RunOnControlThread(this, () => { RemoveContact(conversation); });
                    }
                }
            }
        }

        /// <summary>
        /// 我的工作室,值班
        /// </summary>
        /// <param name="conversation"></param>
        /// <returns></returns>
        private bool isMyTeamwork(Conversation conversation)
        {
            // Searches the text of UserIDList for the signed-in user's ID. An empty or null list
            // never matches.
            if (!string.IsNullOrEmpty(conversation.UserIDList) &&
                conversation.UserIDList.Contains(ShellBllGlobal.User.UserID))
                return true;
            return false;
        }
        /// <summary>
        /// 是否在当前组内
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="isOldState"></param>
        /// <param name="isRemove"></param>
        /// <returns></returns>
        private bool isInGroup(Conversation conversation, bool isOldState = false, bool isRemove = false)
        {
            // With isOldState the test uses the state the conversation had before the change.
            // Instance_ConversationStateChanged uses this to decide whether to remove the card.
            if (isOldState)
            {
                return conversation.OldState == GroupType;
            }
            // For a customer group during removal, a conversation belongs only if it came from
            // this group and is now ConversationState.History.
            if (GroupType == ConversationState.Others & isRemove)
            {
                return conversation.OldState == GroupType && conversation.ConversationState == ConversationState.History;
            }

            // With no GroupUserID, the group takes any friend's conversation in the group state.
            // Otherwise it takes only conversations whose UserID equals GroupUserID.
            if (GroupType == ConversationState.Others)
            {
                return (string.IsNullOrEmpty(GroupUserID) && UserManager.Instance.IsMyFriend(conversation.UserID) &&
                        conversation.ConversationState == GroupType) ||
                       (conversation.UserID == GroupUserID && conversation.ConversationState == GroupType);
            }

            // The ConversationState.Doing list also shows conversations in ConversationState.Others that
            // list the signed-in user in UserIDList. During removal, it also matches a
            // conversation flagged IsNewRemoveFromTeamwork.
            if (GroupType == ConversationState.Doing)
            {
                if (conversation.ConversationState == ConversationState.Others)
                {
                    return (!string.IsNullOrEmpty(conversation.UserIDList) &&
                            conversation.UserIDList.Contains(ShellBllGlobal.User.UserID)) ||
                           (conversation.IsNewRemoveFromTeamwork && isRemove);
                }
                // On removal, an idle conversation matches only if it still lists the signed-in
                // user, so that card is taken out of the 接待 list.
                if (conversation.ConversationState == ConversationState.History & isRemove)
                {
                    return (!string.IsNullOrEmpty(conversation.UserIDList) &&
                            conversation.UserIDList.Contains(ShellBllGlobal.User.UserID));
                }
                return (GroupType == conversation.ConversationState);
            }

            return GroupType == conversation.ConversationState;
        }

        /// <summary>
        /// 和当前组联系人是否存在
        /// </summary>
        /// <param name="conversation"></param>
        /// <returns></returns>
        private bool isExist(Conversation conversation)
        {
            // Matches on ClientID through each card's Tag, so two Conversation objects for the
            // same client count as one.
            return CList.Exists(n => ((Conversation) (n.Tag)).ClientID == conversation.ClientID);
        }

        /// <summary>
        /// 看当前组里是否有clientid为此的
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        private Conversation findConversation(string clientID)
        {
            // Returns the Conversation stored on the card, not the caller's object, or null if no
            // card has that ClientID.
            var result = CList.Find(n => ((Conversation) (n.Tag)).ClientID == clientID);
            if (result != null)
            {
                return (Conversation) (result.Tag);
            }
            return null;
        }

        public void GetAllRecentContact()
        {
            // Builds the initial recent-contact list. It must run before this list reacts to
            // conversation events, because isReady stays false until _isRecentContactLoaded is set
            // below.
            List<Conversation> cons = ConversationCenter.Instance.GetAllRecentContact();
            var ordered = new List<Conversation>();
            foreach (var con in cons)
            {
                var recentCon = con;
                // When the conversation cache already holds the same ClientID, the live object is
                // shown instead of the recent-contact copy.
                var cacheFirst = ConversationCenter.Instance.Conversations.Find(n => n.ClientID == recentCon.ClientID);
                if (cacheFirst == null)
                {
                    ordered.Add(recentCon);
                }
                else
                {
                    ordered.Insert(0, cacheFirst);
                }
            }
            // Newest LastTime first; equal times compare as 0. AddContacts then appends in this
            // order, so the newest ends on top.
            ordered.Sort((x, y) =>
            {
                if (x.LastTime > y.LastTime)
                    return -1;

                return x.LastTime < y.LastTime ? 1 : 0;
            });
            // Cards built here get no pin handler and raise no alerts. Only AddContact does both.
            AddContacts(ordered);
            _isRecentContactLoaded = true;
        }

        /// <summary>
        /// 获取所有留言客户
        /// </summary>
        public void GetAllLeaveMessageContact()
        {
            // Appends every leave-message conversation in the order returned, with no duplicate
            // check.
            var ordered = ConversationCenter.Instance.GetAllLeaveMessageContact();
            AddContacts(ordered);
        }

        /// <summary>
        /// 数据是否已经全部加载完毕
        /// </summary>
        /// <returns></returns>
        private bool isReady()
        {
            // False while GroupType is ConversationState.History, or while a recent-contact list has
            // not loaded yet. The three ConversationCenter conversation handlers drop their events
            // in that case.
            if (GroupType == ConversationState.History || (IsShowRecentContact && !_isRecentContactLoaded))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取最大显示卡片数量
        /// </summary>
        public const int MaxDisplayCard = 100;

        /// <summary>
        /// 新卡片通知
        /// </summary>
        /// <param name="conversation"></param>
        private void notifyNewContact(Conversation conversation)
        {
            // Chooses which pop-up to show for a new card. Nothing is shown unless IsDealNotify is
            // set.
            if (!IsDealNotify)
            {
                return;
            }
            // ConversationState.Online conversations pop up only when the user setting
            // IsShowOnlineNotify is on.
            if (conversation.ConversationState == ConversationState.Online)
            {
                if (ShellBllGlobal.GetUserSetting().IsShowOnlineNotify)
                    NotifyFormManager.CreatNotify(conversation);
            }
            else if (conversation.ConversationState == ConversationState.Doing)
            {
                // 由接待变为正在接待,发送一个接待点通知
                var transferSysMsg =
                    conversation.MessageList.FindLast(n => n.ActionType == ActionTypeOption.InformMessage);
                // Uses the most recent 接待通知 action message. If its MsgKey equals "backsession"
                // ignoring case, the pop-up carries that message's Content; otherwise the standard
                // conversation pop-up is used.
                if (transferSysMsg != null && transferSysMsg.MsgKey.ToLower() == "backsession")
                {
                    Task.RunOnControlThread(this,
                        () => NotifyFormManager.CreatNotify(transferSysMsg.Content, conversation));
                }
                else
                {
                    NotifyFormManager.CreatNotify(conversation);
                }
            }
            else
            {
                NotifyFormManager.CreatNotify(conversation);
            }
        }

        /// <summary>
        /// 通知shell新消息
        /// </summary>
        /// <param name="conversation"></param>
        private void notifyForShell(Conversation conversation)
        {
            // Only ConversationState.Waitting and ConversationState.Doing cards queue the shell's module
            // alert; other states raise none.
            if (conversation.ConversationState == ConversationState.Waitting ||
                conversation.ConversationState == ConversationState.Doing)
            {
                ShellBllGlobal.AddCacheCommand("Shell", "showModuleNotify", "CommunicationModule");
            }
        }

        /// <summary>
        /// -1 means the header shows the live card count plus cached conversations. Any other value
        /// is a fixed number set through StaticCount.
        /// </summary>
        private int _staticCount = -1;

        /// <summary>
        /// 监控对话发送消息,为了解决双屏下,对话窗口显示不能置顶
        /// </summary>
        /// <param name="conversation"></param>
        private void monitorConversationMessage(Conversation conversation)
        {
            // For a conversation in ConversationState.Doing, the collapsed-group badge is shown once
            // now and again on every later client message.
            if (conversation.ConversationState == ConversationState.Doing)
            {
                ShowNotify();
                conversation.GotNewClientMessage -= Conversation_GotNewClientMessage;
                conversation.GotNewClientMessage += Conversation_GotNewClientMessage;
            }
        }

        private void Conversation_GotNewClientMessage(object sender, EventArgs e)
        {
            // The message event is passed to ShowNotify through Task.RunOnControlThread with this
            // control.
            Task.RunOnControlThread(this, () => { ShowNotify(); });
        }

        /// <summary>
        /// 模拟点击
        /// </summary>
        /// <param name="contactID"></param>
        /// <returns></returns>
        public bool InvokeContactCardClick(string contactID)
        {
            // Searches the panel, not CList, and raises Card_Click with a synthetic left-button,
            // two-click MouseEventArgs. It returns false when no card matches or nobody subscribes
            // to Card_Click.
            foreach (Control item in Pan_ContactCards.Controls)
            {
                if (item is ContactCard && (item.Tag is Conversation) &&
                    ((Conversation) item.Tag).ClientID == contactID && Card_Click != null)
                {
                    Card_Click(item, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据联系人ID查联系人卡片，找不到为空
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public ContactCard FindContactCardByID(string clientID)
        {
            foreach (var card in CList)
            {
                // Uses an as-cast, so a card whose Tag is not a Conversation is skipped rather
                // than throwing.
                var conversation = card.Tag as Conversation;
                if (conversation != null && conversation.ClientID == clientID)
                {
                    return card;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取未置顶项的开始位置
        /// </summary>
        /// <returns></returns>
        private int getUnTopOffset()
        {
            // Pinned cards sit together at the top of the panel, so the first unpinned index is
            // where new or refreshed cards go. For example, [pinned, pinned, normal] gives 2; if
            // every card is pinned it returns the count, the end of the panel. Every child must be
            // a ContactCard for the cast.
            for (int i = 0; i < Pan_ContactCards.Controls.Count; i++)
            {
                if (!((ContactCard) Pan_ContactCards.Controls[i]).IsTop)
                {
                    return i;
                }
            }
            return Pan_ContactCards.Controls.Count;
        }

        /// <summary>
        /// 把联系人卡片置于未置顶的联系人之上
        /// </summary>
        /// <param name="card"></param>
        public void MoveToCurrentTop(ContactCard card)
        {
            // Places the card directly below the pinned block, above all other unpinned cards.
            var offset = getUnTopOffset();
            Pan_ContactCards.Controls.SetChildIndex(card, offset);
            if (CList.Remove(card))
                CList.Insert(offset, card);
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="conversation"></param>
        public ContactCard AddContact(Conversation conversation)
        {
            // Returns the existing card for a known ClientID, so callers may call this repeatedly
            // for the same conversation.
            var exist = CList.Find(n => n.Conversation.ClientID == conversation.ClientID);
            if (exist != null)
            {
                return exist;
            }
            // In the ConversationState.Waitting list, a conversation the user may not accept is still
            // shown when it comes from a friend and the user may view friends. Otherwise null is
            // returned and no card is made.
            if (GroupType == ConversationState.Waitting)
            {
                if (!AuthMange.CanAccepContact(conversation.FromUserID))
                {
                    if (string.IsNullOrEmpty(conversation.FromUserID) || !AuthMange.CanViewFriends() ||
                        !UserManager.Instance.IsMyFriend(conversation.FromUserID))
                        return null;
                }
            }
            // ConversationState.Online cards need the invite permission for FromUserID, unless the
            // conversation's UserID is the signed-in user.
            if (GroupType == ConversationState.Online)
            {
                if (!AuthMange.CanInventOnlineContact(conversation.FromUserID) &&
                    conversation.UserID != ShellBllGlobal.User.UserID)
                    return null;
            }
            // The check is strictly greater than 100, so up to 101 cards are shown. For example,
            // with 101 cards and 3 cached conversations, the next 待接待 or 通知 conversation is cached
            // and the header reads 105. Other group types have no limit.
            if (CList.Count > MaxDisplayCard)
            {
                if (GroupType == ConversationState.Waitting || GroupType == ConversationState.Online)
                {
                    if (
                        !_cacheConversations.Exists(
                            n => (n.ClientID == conversation.ClientID)))
                        _cacheConversations.Add(conversation);
                    return null;
                }
            }

            // Each card is as wide as the list and 54 pixels high. The height changes here must
            // match the 54 used in the height adjustments below and in RemoveContact.
            var item = new ContactCard(conversation);
            item.Margin = new Padding(0, 0, 0, 0);
            item.Width = Width;
            item.Height = 54;
            item.Left = 0;
            // Single and double clicks both go to Card_MouseClick. A double-click therefore raises
            // Card_Click again, with Clicks set to 2.
            item.MouseClick += Card_MouseClick;
            item.MouseDoubleClick += Card_MouseClick;
            item.TopStateChanged += Card_TopStateChanged;

            // Every lookup in this class reads the conversation back from Tag, so it must be set
            // before the card is inserted.
            item.Tag = conversation;

            // The same offset is used for CList and the panel so both stay in the same order, with
            // the new card directly below the pinned cards.
            var offset = getUnTopOffset();
            CList.Insert(offset, item);
            // Shows visible cards plus cached overflow, unless StaticCount has fixed the number.
            if (_staticCount == -1)
                Lab_ContactCount.Text = (CList.Count + _cacheConversations.Count).ToString();
            Pan_ContactCards.Controls.Add(item);
            Pan_ContactCards.Controls.SetChildIndex(item, offset);
            item.SetMenu();
            // Only 待接待 and customer-group lists grow with their cards while expanded. Other lists
            // keep their height and rely on the scrollbar.
            if (GroupType == ConversationState.Waitting || GroupType == ConversationState.Others)
            {
                if (IsExpand)
                {
                    Height += 54;
                }
            }
            // Alerts run after the card is in place: a pop-up if IsDealNotify is set, the shell
            // command for waiting or active conversations, and the message watcher for
            // ConversationState.Doing.
            notifyNewContact(conversation);
            notifyForShell(conversation);
            monitorConversationMessage(conversation);
            // Subscribers get the new card in Card with IsAdd set to true.
            var eventArgs = new CardChangeEventArgs {IsAdd = true, Card = item};
            if (CardChanged != null)
            {
                CardChanged(this, eventArgs);
            }
            return item;
        }

        /// <summary>
        /// 处理卡片置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Card_TopStateChanged(object sender, EventArgs e)
        {
            // Raised by the card itself after its IsTop flag changes. The flag's new value decides
            // whether the card is pinned or unpinned.
            var card = sender as ContactCard;
            if (card.IsTop)
            {
                setTop(card);
            }
            else
            {
                cancelTop(card);
            }
        }

        /// <summary>
        /// 卡片置顶
        /// </summary>
        /// <param name="card"></param>
        private void setTop(ContactCard card)
        {
            // Pinning moves the card to index 0 in both CList and the panel, above any cards
            // pinned earlier.
            CList.Remove(card);
            CList.Insert(0, card);
            Pan_ContactCards.Controls.SetChildIndex(card, 0);
        }

        /// <summary>
        /// 取消置顶
        /// </summary>
        /// <param name="card"></param>
        private void cancelTop(ContactCard card)
        {
            // The new position is the index of the first card, pinned or not, whose
            // LastRecieveTime is older than this card's. The card itself never matches, because
            // its time is not greater than its own.
            var position = Pan_ContactCards.Controls.Count - 1;
            for (int i = 0; i < Pan_ContactCards.Controls.Count; i++)
            {
                var target = Pan_ContactCards.Controls[i] as ContactCard;
                if (card.Conversation.LastRecieveTime > target.Conversation.LastRecieveTime)
                {
                    position = i;
                    break;
                }
            }
            CList.Remove(card);
            CList.Insert(position, card);
            Pan_ContactCards.Controls.SetChildIndex(card, position);
        }

        /// <summary>
        /// 批量添加联系人
        /// </summary>
        /// <param name="conversations"></param>
        public void AddContacts(List<Conversation> conversations)
        {
            // Bulk load: cards are appended to the end of CList in the given order, with no
            // duplicate check, permission check, limit, pin handler or alert.
            var addItems = new List<ContactCard>();
            for (int i = 0; i < conversations.Count; i++)
            {
                var conversation = conversations[i];
                var item = new ContactCard(conversation);
                item.Margin = new Padding(0, 0, 0, 0);
                item.Width = Width;
                item.Height = 54;
                item.Left = 0;
                item.MouseClick += Card_MouseClick;
                item.MouseDoubleClick += Card_MouseClick;
                item.Tag = conversation;
                addItems.Add(item);
                item.Show();
                CList.Add(item);
            }
            // The label is set once for the whole batch instead of once per card.
            if (_staticCount == -1)
                Lab_ContactCount.Text = (CList.Count + _cacheConversations.Count).ToString();
            // AddRange adds all cards in one call, in the same order they were appended to CList.
            Pan_ContactCards.Controls.AddRange(addItems.ToArray());

            // SetMenu runs on every card in CList, including those that were already there, not
            // just the new ones.
            for (int i = 0; i < CList.Count; i++)
            {
                CList[i].SetMenu();
            }
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="conversation"></param>
        public ContactCard AddContactToEnd(Conversation conversation)
        {
            // Appends below every existing card and skips the duplicate, permission and limit
            // checks done by AddContact. No pin handler is attached.
            ContactCard item = null;
            if (conversation != null)
            {
                item = new ContactCard(conversation);
                item.Margin = new Padding(0, 0, 0, 0);
                item.Width = Width;
                item.Height = 54;
                item.Left = 0;
                item.MouseClick += Card_MouseClick;
                item.MouseDoubleClick += Card_MouseClick;
                item.Tag = conversation;
                CList.Add(item);
                if (_staticCount == -1)
                    Lab_ContactCount.Text = (CList.Count + _cacheConversations.Count).ToString();
                Pan_ContactCards.Controls.Add(item);
                item.SetMenu();
                // Grows only when the conversation itself is in ConversationState.Waitting and the list
                // is expanded.
                if (conversation.ConversationState == ConversationState.Waitting && IsExpand)
                {
                    Height += 54;
                }
                notifyNewContact(conversation);
            }
            return item;
        }

        /// <summary>
        /// 移除联系人
        /// </summary>
        /// <param name="conversation"></param>
        public void RemoveContact(Conversation conversation)
        {
            // A held-back conversation is forgotten too, so it no longer counts toward the header
            // number.
            if (_cacheConversations.Exists(n => (n.ClientID == conversation.ClientID)))
                _cacheConversations.RemoveAll(n => (n.ClientID == conversation.ClientID));
            // Cards whose Tag is null are skipped. A ClientID with no card changes nothing but the
            // cache.
            var index = CList.FindIndex(
                n => n.Tag != null && (((Conversation)(n.Tag)).ClientID == conversation.ClientID));
            if (index >= 0)
            {
                // The card leaves the panel first and is then killed and dropped from CList, so
                // the panel never holds a card that is missing from CList.
                Pan_ContactCards.Controls.Remove(CList[index]);
                ((Conversation)(CList[index].Tag)).GotNewClientMessage -= Conversation_GotNewClientMessage;
                CList[index].Kill();
                CList.RemoveAt(index);
                if (_staticCount == -1)
                    Lab_ContactCount.Text = (CList.Count + _cacheConversations.Count).ToString();
                // Height shrinks by one card height for the 等待接待 list when fewer than three cards
                // remain, and for a customer-group list whenever it is expanded.
                if (CList.Count < 3 && Btn_ContactTitle.Text == "等待接待" && IsExpand)
                {
                    Height -= 54;
                }
                if (group != null && IsExpand)
                {
                    Height -= 54;
                }
            }
            // Raised with IsAdd false and Card null even when no card was found.
            var eventArgs = new CardChangeEventArgs { IsAdd = false, Card = null };
            if (CardChanged != null)
                CardChanged(this, eventArgs);
        }

        /// <summary>
        /// 移除所有联系人
        /// </summary>
        public void RemoveAll()
        {
            // Clears cards only. The count label, _cacheConversations, Height and any pin order
            // are left as they were.
            foreach (var item in CList)
            {
                Pan_ContactCards.Controls.Remove(item);
                item.Kill();
            }
            CList.Clear();
        }

        /// <summary>
        /// 移除最下面一个联系人
        /// </summary>
        public void RemoveLastOne()
        {
            Pan_ContactCards.Controls.RemoveAt(CList.Count - 1);
            CList[CList.Count - 1].Kill();
            CList.RemoveAt(CList.Count - 1);
            if (_staticCount == -1)
                Lab_ContactCount.Text = (CList.Count + _cacheConversations.Count).ToString();
        }

        /// <summary>
        /// 更新联系人状态
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="isNeedMoveToTop"></param>
        public void UpdateContact(Conversation conversation, bool isNeedMoveToTop = false)
        {
            // Refreshes the card in place from the new conversation through SetUI. Nothing happens
            // to the layout unless isNeedMoveToTop is set.
            var index = CList.FindIndex(
                             n => n.Tag != null && (((Conversation)(n.Tag)).ClientID == conversation.ClientID));
            if (index>=0)
            {
                CList[index].SetUI(conversation);
            }
            // Moves the card to panel index 0, above any pinned cards. CList is reordered to match.
            if (isNeedMoveToTop)
            {
                ContactCard card = FindContactCardByID(conversation.ClientID);
                Pan_ContactCards.Controls.SetChildIndex(card, 0);
                CList.Remove(card);
                CList.Insert(0, card);
            }
        }

        /// <summary>
        /// 得到最下面一个卡片的联系人
        /// </summary>
        /// <returns></returns>
        public string GetLastContactID()
        {
            if (CList.Count > 0)
                return (CList[CList.Count - 1].Tag as ContactInfo).ContactID;
            return string.Empty;
        }

        /// <summary>
        /// 设置未读留言人数(多余50人不显示准确数量)
        /// </summary>
        /// <param name="count"></param>
        public void SetCount(int count)
        {
            // Counts above 50 show "50+", and the full number goes into the tooltip. For example,
            // 73 shows "50+" with a tooltip built from 73.
            if (count>50)
            {
                Lab_ContactCount.Text="50+";
                tooltip.SetToolTip(Lab_ContactCount,String.Format("共{0}个留言访客", count));
            }
            else
            {
                Lab_ContactCount.Text = count.ToString();
                tooltip.SetToolTip(Lab_ContactCount, null);
            }
        }

        /// <summary>
        /// 处理卡片单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Card_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks never reach Card_Click.
            if (e.Button == MouseButtons.Left && Card_Click != null)
            {
                Card_Click(sender, e);
            }
        }

        /// <summary>
        /// 获取最顶上的联系人
        /// </summary>
        /// <returns></returns>
        public ContactCard GetTopCard()
        {
            // Returns the first control in the panel, which may be a pinned card, or null when the
            // panel is empty.
            if (Pan_ContactCards.Controls.Count > 0)
            {
                return Pan_ContactCards.Controls[0] as ContactCard;
            }
            return null;
        }

        /// <summary>
        /// 设置分组
        /// </summary>
        /// <param name="group"></param>
        public void SetUI(ContactGroupInfo group)
        {
            // Turns this list into a customer group for one team member: GroupUserID restricts
            // isInGroup to that UserID, and Tag is what ShowContent and UnShowContent cast to read
            // GroupState.
            this.group = group;
            GroupUserID = group.ID;
            GroupType = ConversationState.Others;
            Btn_ContactTitle.Text = group.Name;
            Tag = group;

            // GroupState 0, 1 and 2 keep the 5-second timer running. Any other value stops and
            // disposes it.
            if (group.GroupState > -1 && group.GroupState < 3)
            {
                StartOtherUserTimer();
            }
            else
            {
                StopOtherUserTimer();
            }

            // State 0 picks an online icon by DeviceName ("apple", "android" or "weixin", anything
            // else falls back to a default) and hides the elapsed-time label.
            if (group.GroupState == 0)
            {
                switch (group.DeviceName)
                {
                    case "apple":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.appleOnline;
                        break;
                    case "android":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.androidOnline;
                        break;
                    case "weixin":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.weixinOnline;
                        break;
                    default:
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.pconline;
                        break;
                }
                Btn_ContactTitle.ForeColor = ColorTranslator.FromHtml("#666");
                Lab_Time.Visible = false;
            }
            if (group.GroupState == 1)
            {
                switch (group.DeviceName)
                {
                    case "apple":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.appleAway;
                        break;
                    case "android":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.androidAway;
                        break;
                    case "weixin":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.weixinAway;
                        break;
                    default:
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.pcaway;
                        break;
                }
                Btn_ContactTitle.ForeColor = ColorTranslator.FromHtml("#666");
                // States 1 and 2 show the elapsed-time label. Its text comes from
                // group.LastStateChangeTime in OtherUserTimer_Tick, not from this field.
                userStateStartTime = DateTime.Now;
                Lab_Time.Visible = true;
            }
            if (group.GroupState == 2)
            {
                switch (group.DeviceName)
                {
                    case "apple":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.appleBusy;
                        break;
                    case "android":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.androidBusy;
                        break;
                    case "weixin":
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.weixinBusy;
                        break;
                    default:
                        Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.pcbusy;
                        break;
                }
                Btn_ContactTitle.ForeColor = ColorTranslator.FromHtml("#666");
                userStateStartTime = DateTime.Now;
                Lab_Time.Visible = true;
            }
            // State 3 uses a single icon for every device. Values outside 0 to 3 leave the
            // previous icon and label as they were.
            if (group.GroupState == 3)
            {
                Btn_ContactTitle.Image = global::MineTec.CommunicationModule.Properties.Resources.ico_Exit;
                Btn_ContactTitle.ForeColor = ColorTranslator.FromHtml("#999");
                Lab_Time.Visible = false;
            }
        }

        private void Lab_Time_TextChanged(object sender, EventArgs e)
        {
            // Keeps the label's right edge fixed: it shifts Left by the old width minus the new
            // one. For example, going from 63 to 45 pixels wide moves it 18 pixels right, and 45
            // is stored for the next change.
            Lab_Time.Left += labTimeWidth - Lab_Time.Width;
            labTimeWidth = Lab_Time.Width;
        }

        /// <summary>
        /// 隐藏头部
        /// </summary>
        public void HideHeader()
        {
            // The card area is moved up to the top and given the full control height, so the list
            // shows only cards.
            Pan_Head.Visible = false;
            Pan_SContactCard.Top = 0;
            Pan_SContactCard.Height = Height;
        }

        /// <summary>
        /// 显示通知
        /// </summary>
        private void ShowNotify()
        {
            // The badge appears only on the 接待 list while it is collapsed to its 30-pixel header
            // height, the height UnShowContent sets. ShowContent hides it again.
            if (GroupType == ConversationState.Doing && Height == 30)
            {
                Pan_Notify.Visible = true;
                Pan_Notify.BringToFront();
            }
        }

        /// <summary>
        /// 不显示通知
        /// </summary>
        private void UnShowNotify()
        {
            Pan_Notify.Visible = false;
        }

        /// <summary>
        /// 开始状态时长计时器
        /// </summary>
        private void StartOtherUserTimer()
        {
            // Calling this again while a timer exists does nothing, so there is never more than
            // one Tick subscription.
            if (OtherUserTimer == null)
            {
                OtherUserTimer = new Timer();
                OtherUserTimer.Interval = 5000;
                OtherUserTimer.Tick += OtherUserTimer_Tick;
                OtherUserTimer.Start();
            }
        }

        /// <summary>
        /// 结束状态时长计时器
        /// </summary>
        private void StopOtherUserTimer()
        {
            // Unsubscribes before disposing and sets the field to null, so StartOtherUserTimer
            // builds a new timer next time.
            if (OtherUserTimer != null)
            {
                OtherUserTimer.Stop();
                OtherUserTimer.Tick -= OtherUserTimer_Tick;
                OtherUserTimer.Dispose();
                OtherUserTimer = null;
            }
        }

        /// <summary>
        /// 状态时常定时器回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OtherUserTimer_Tick(object sender, EventArgs e)
        {
            // Only away and busy states show elapsed time. Other states leave the last text in
            // place.
            if (group.GroupState == 1 || group.GroupState == 2)
            {
                // The elapsed time is measured from the group's own LastStateChangeTime, so it
                // keeps counting correctly across repeated SetUI calls for the same state.
                TimeSpan timespan = DateTime.Now - group.LastStateChangeTime;
                Task.RunOnControlThread(this, () =>
                {
                    // Shows hours and minutes once at least an hour has passed, minutes alone from
                    // one minute, otherwise a fixed text. For example, 1 hour 25 minutes builds
                    // "1小时25分". Each branch then keeps the right edge fixed as in
                    // Lab_Time_TextChanged.
                    if (timespan.TotalHours >= 1)
                    {
                        Lab_Time.Text = (int)timespan.TotalHours + "小时" + timespan.Minutes + "分";
                        Lab_Time.Left += labTimeWidth - Lab_Time.Width;
                        labTimeWidth = Lab_Time.Width;
                        return;
                    }
                    if (timespan.Minutes > 0)
                    {
                        Lab_Time.Text = timespan.Minutes + "分";
                        Lab_Time.Left += labTimeWidth - Lab_Time.Width;
                        labTimeWidth = Lab_Time.Width;

                        return;
                    }
                    Lab_Time.Text = "小于1分钟";
                    Lab_Time.Left += labTimeWidth - Lab_Time.Width;
                    labTimeWidth = Lab_Time.Width;
                });
            }
        }

        /// <summary>
        /// 展开
        /// </summary>
        /// <param name="listHeight"></param>
        /// <param name="isRealListHeight"></param>
        public void ShowContent(int listHeight, bool isRealListHeight = false)
        {
            // listHeight is the card area alone. The title height is added when the header is
            // visible, or when the caller marks the value as a real list height.
            if (Btn_ContactTitle.Visible || isRealListHeight)
            {
                Height = Btn_ContactTitle.Height + listHeight;
            }
            else
            {
                Height = listHeight;
            }
            // Bringing the list to the front and selecting it lets it draw over sibling groups.
            // Expanding also hides the collapsed-group badge.
            BringToFront();
            Select();
            IsExpand = true;
            UnShowNotify();

            // The arrow icon changes only for customer groups (Tag holds a group with GroupState
            // above -1) or the 等待接待 list. Other lists keep their icon.
            if (Tag != null && ((ContactGroupInfo) Tag).GroupState > -1)
            {
                Pic_State.BackgroundImage = img_Clist_UnShow;
            }
            else
            {
                if (Btn_ContactTitle.Text == "等待接待")
                {
                    Pic_State.BackgroundImage = img_Clist_UnShow;
                }
            }
        }

        /// <summary>
        /// 展开当前组
        /// </summary>
        public void ShowContent()
        {
            // The panel height assumes 43 pixels per card; the control adds the 30-pixel header.
            // For example, 3 cards give 129 and a total of 159.
            Pan_ContactCards.Height = CList.Count*43;
            Height = 30 + Pan_ContactCards.Height;
            IsExpand = true;

            if (Tag != null && ((ContactGroupInfo) Tag).GroupState > -1)
            {
                Pic_State.BackgroundImage = img_Clist_UnShow;
            }
            else
            {
                if (Btn_ContactTitle.Text == "等待接待")
                {
                    Pic_State.BackgroundImage = img_Clist_UnShow;
                }
            }
        }

        /// <summary>
        /// 不展开
        /// </summary>
        public void UnShowContent()
        {
            // Collapsing to exactly 30 pixels is what ShowNotify checks for before showing the
            // badge.
            Pan_ContactCards.Height = 0;
            Height = 30;
            IsExpand = false;

            if (Tag != null && ((ContactGroupInfo) Tag).GroupState > -1)
            {
                Pic_State.BackgroundImage = img_Clist_Show;
            }
            else
            {
                if (Btn_ContactTitle.Text == "等待接待")
                {
                    Pic_State.BackgroundImage = img_Clist_Show;
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ContactTitle_Click(object sender, EventArgs e)
        {
            // Subscribers receive this list as the sender, not the button.
            if (Btn_TitleClick != null)
            {
                Btn_TitleClick(this, e);
            }
        }

        private DateTime userStateStartTime;

        private void Pan_PContactCard_SizeChanged(object sender, EventArgs e)
        {
            // Pan_PContactCard is the auto-scrolling viewport and Pan_ContactCards the self-sizing
            // card column inside it. The custom bar appears only while the column is taller than
            // the viewport. This handler and Pan_ContactCards_SizeChanged do the same work, so
            // either size change rebuilds the bar.
            if (Pan_PContactCard.Height < Pan_ContactCards.Height)
            {
                CScrollBar.Height = Pan_PContactCard.Height;
                if (Pan_PContactCard.Height > 0)
                {
                    CScrollBar.Minimum = 0;
                    CScrollBar.Maximum = Pan_ContactCards.Height;
                    // The height check above prevents division by zero. For example, a 253-pixel
                    // viewport over 540 pixels of cards gives 540/253 = 2 in integer division, so
                    // LargeChange is 255.
                    CScrollBar.LargeChange = (CScrollBar.Maximum/Pan_PContactCard.Height) + Pan_PContactCard.Height;
                    CScrollBar.SmallChange = 15;
                    // AutoScrollPosition.Y is zero or negative while the panel is scrolled, so its
                    // absolute value is the current offset on the bar.
                    CScrollBar.Value = System.Math.Abs((Pan_PContactCard.AutoScrollPosition.Y));
                    CScrollBar.Visible = true;
                    CScrollBar.BringToFront();
                }
            }
            else
            {
                CScrollBar.Visible = false;
            }
        }

        private void Pan_ContactCards_SizeChanged(object sender, EventArgs e)
        {
            if (Pan_PContactCard.Height < Pan_ContactCards.Height)
            {
                CScrollBar.Height = Pan_PContactCard.Height;

                if (Pan_PContactCard.Height > 0)
                {
                    //重绘滚动条
                    CScrollBar.Minimum = 0;
                    CScrollBar.Maximum = Pan_ContactCards.Height;
                    CScrollBar.LargeChange = (CScrollBar.Maximum/Pan_PContactCard.Height) + Pan_PContactCard.Height;
                    CScrollBar.SmallChange = 15;
                    CScrollBar.Value = System.Math.Abs((Pan_PContactCard.AutoScrollPosition.Y));
                    CScrollBar.Visible = true;
                    CScrollBar.BringToFront();
                }
            }
            else
            {
                CScrollBar.Visible = false;
            }
        }

        private void Pan_PContactCard_MouseWheel(object sender, MouseEventArgs e)
        {
            // The panel scrolls itself on the wheel. This copies the new offset to the custom bar,
            // and Application.DoEvents processes pending window messages before the handler
            // returns.
            CScrollBar.Value = System.Math.Abs((Pan_PContactCard.AutoScrollPosition.Y));
            Application.DoEvents();
        }

        public IntPtr GetScrollHandel()
        {
            return Pan_PContactCard.Handle;
        }

        /// <summary>
        /// 判断给定的屏幕坐标是否在联系人列表的滚动区域

        /// </summary>
        /// <param name="screenPoint"></param>
        /// <returns></returns>
        public bool IsInScrollZone(Point screenPoint)
        {
            // The point counts as inside only within the viewport's client area, minus a 10-pixel
            // strip on the right. For example, a 270-pixel-wide viewport accepts X values from 0
            // to 260.
            Point relativePoint = Pan_PContactCard.PointToClient(screenPoint);
            if ((relativePoint.X >= 0) && (relativePoint.Y >= 0) &&
                relativePoint.X <= Pan_PContactCard.Width - 10 && relativePoint.Y <= Pan_PContactCard.Height)
                return true;
            return false;
        }

        private void CScrollBar_Scroll(object sender, EventArgs e)
        {
            // WinForms takes a positive offset when setting AutoScrollPosition, so the bar's value
            // is used as it is; repainting the bar afterwards shows the new thumb position.
            Pan_PContactCard.AutoScrollPosition = new Point(0, CScrollBar.Value);
            CScrollBar.Invalidate();
        }
    }
}
