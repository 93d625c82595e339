/*
 * Keeps the client's in-memory view of live chat sessions, recent contacts and unanswered
 * leave-message contacts in step with company packs pushed through ShellBllGlobal, and wraps the
 * server calls for guest history and auto-invite tasks. Once Initialize subscribes, each pack goes
 * through dealConversation (which also refreshes matching recent contacts), then
 * dealRecentContact, then dealLeaveMessageContact. Each of these collects changes into event
 * arguments and raises its events once, after its loop. All three lists are keyed by ClientID, and
 * a new live conversation can take over the object already held in the leave-message list.
 * RecentContacts and LeaveMessageContacts stay null, and pack updates skip them, until
 * GetAllRecentContact and GetAllLeaveMessageContact first load them. The other methods post
 * filters to the report or company service, decode JSON replies, and return empty results or an
 * error message on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineTec.ShellBLL;
using MineTec.CompanyModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System.Text;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationBLL.Manage
{
    public class ConversationCenter
    {
        #region 单例
        /// <summary>
        /// Created lazily by the Instance getter on first access; there is no other constructor
        /// call in this class.
        /// </summary>
        private static ConversationCenter _instance;

        public static ConversationCenter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConversationCenter();
                }
                return _instance;
            }
        }
        #endregion

        #region 会话管理事件

        /// <summary>
        /// Each event below carries a batch: the handler gets every conversation collected during
        /// one pass, never one event per item.
        /// </summary>
        public event EventHandler<ConversationEventArg> ConversationAdded;

        public event EventHandler<ConversationEventArg> ConversationRemoved;

        public event EventHandler<ConversationEventArg> ConversationStateChanged;

        public event EventHandler<ConversationEventArg> RecentContactAdded; 

        public event EventHandler<ConversationEventArg> RecentContactRemoved;

        public event EventHandler<ConversationEventArg> RecentContactChanged; 

        public event EventHandler<ConversationEventArg> LeaveMessageContactAdded; 

        public event EventHandler<ConversationEventArg> LeaveMessageContactRemoved;

        public event EventHandler<ConversationEventArg> LeaveMessageContactChanged; 

        public event EventHandler<ConversationEventArg> GotNewTransferConversation;

        #endregion

        /// <summary>
        /// Active (non-History) conversations keyed by ClientID; entries are removed once an update
        /// turns them into History.
        /// </summary>
        private List<Conversation> _conversations = new List<Conversation>();

        /// <summary>
        /// Returns a copy, so callers can enumerate or change it without touching the internal
        /// list; the Conversation objects themselves are shared.
        /// </summary>
        public List<Conversation> Conversations 
        {
            get
            {
                return new List<Conversation>(_conversations);
            }
        }

        /// <summary>
        /// Null until GetAllRecentContact loads it; dealRecentContact and
        /// dealConversationForRecentContact do nothing while it is null.
        /// </summary>
        public List<Conversation> RecentContacts;
        /// <summary>
        /// Null until requestLeaveMessageContact succeeds; every leave-message handler returns
        /// early while it is null.
        /// </summary>
        public List<Conversation> LeaveMessageContacts;

        /// <summary>
        /// Set by requestLeaveMessageContact when the server returned at least
        /// MAX_LeaveMessageContactCount entries, and cleared before the one delayed reload is
        /// scheduled.
        /// </summary>
        private bool isNeedLoadLeaveMessageContactsAgain = false;

        /// <summary>
        /// Threshold for the reload flag: a reply with 5 entries sets it, a reply with 4 clears it.
        /// </summary>
        private const int MAX_LeaveMessageContactCount = 5;

        public void Initialize()
        {
            // Removing first makes repeated Initialize calls leave exactly one subscription,
            // because removing a handler that is not attached does nothing.
            ShellBllGlobal.GotCompanyPack -= new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);
            ShellBllGlobal.GotCompanyPack += new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);
            //这里初始化相关设置
            ConversationSettingManager.LoadAllSetting();
        }

        /// <summary>
        /// Handles each pushed company pack. Sessions are handled first so that _conversations is
        /// current when the recent-contact and leave-message passes call isInCache. Both of those
        /// passes read the same RecentContactList.
        /// </summary>
        private void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            //更新所有会话（所有用户），更新自己的会话
            dealConversation(e.CompanyPackeModel.SessionList);
            //更新自己的最近联系人列表
            dealRecentContact(e.CompanyPackeModel.RecentContactList);
            //更新未回复列表
            dealLeaveMessageContact(e.CompanyPackeModel.RecentContactList);

            //防止列表第一次是null的情况
            if (LeaveMessageContacts != null && LeaveMessageContacts.Count == 0 && isNeedLoadLeaveMessageContactsAgain)
            {
                // The flag is cleared before scheduling so that later packs, while the list is
                // still empty, do not queue more reloads.
                isNeedLoadLeaveMessageContactsAgain = false;
                // Example: the last request returned 7 entries, so the flag is true; if a later
                // pack leaves the list empty, one reload runs after the 120000 ms (two minute)
                // wait.
                Task.DoAsyncTask(() =>
                {
                    System.Threading.Thread.Sleep(120000);
                    // On success this replaces LeaveMessageContacts with a new empty list, which
                    // dealLeaveMessageContact then refills from the reply.
                    List<RecentContactInfo> recentContactList = requestLeaveMessageContact();
                    dealLeaveMessageContact(recentContactList);
                }, null, "   加载中，请稍候...");
            }
        }

        #region 处理会话列表
        /// <summary>
        /// Merges one batch of session updates into _conversations and collects four separate event
        /// batches: added, removed, state changed and transfer. The events are raised after the
        /// loop, in that order. It finishes by pushing the same sessions into the recent-contact
        /// list.
        /// </summary>
        private void dealConversation(List<CompanySessionParam> companySessionList)
        {
            ConversationEventArg conversationEventArg = new ConversationEventArg();
            ConversationEventArg removedEventArg = new ConversationEventArg();
            ConversationEventArg stateChangedEventArg = new ConversationEventArg();
            ConversationEventArg transferEventArg = new ConversationEventArg();

            foreach (CompanySessionParam companySession in companySessionList)
            {
                //会话队列，用于缓存
                Conversation conversation = _conversations.Find(n => n.ClientID == companySession.ClientID);
                if (conversation == null)
                {
                    conversation = new Conversation(companySession);
                    // A session that is unknown and already History is ignored entirely, so no
                    // event is raised for a client that was never tracked.
                    if (conversation.ConversationState != ConversationState.History)
                    {
                        // If the client sits in the leave-message list, that existing object is
                        // reused, so UI bound to it sees a single instance move from leave-message
                        // to live.
                        Conversation leaveMessageConversation = dealConversationForLeaveMessageContact(companySession);
                        if (leaveMessageConversation != null)
                        {
                            conversation = leaveMessageConversation;
                        }
                        _conversations.Add(conversation);
                        conversationEventArg.Conversations.Add(conversation);
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    // Update is expected to set OldState, IsNewTeamwork and
                    // IsNewRemoveFromTeamwork, which the checks below read.
                    conversation.Update(companySession);

                    if (conversation.IsNewTeamwork)
                    {
                        conversationEventArg.Conversations.Add(conversation);
                    }
                    if (conversation.IsNewRemoveFromTeamwork)
                    {
                        removedEventArg.Conversations.Add(conversation);
                    }
                    // A conversation that turns History is dropped from the cache. It can still be
                    // reported as state changed too, because the OldState check below runs
                    // independently.
                    if (conversation.ConversationState == ConversationState.History)
                    {
                        _conversations.Remove(conversation);
                        removedEventArg.Conversations.Add(conversation);
                    }
                    if (conversation.OldState != conversation.ConversationState)
                    {
                        stateChangedEventArg.Conversations.Add(conversation);
                        // Only transfers that involve the current user are raised as
                        // GotNewTransferConversation; the check is that the conversation's UserID
                        // contains the signed-in user's ID.
                        if (conversation.ConversationState == ConversationState.Transfer && conversation.UserID.Contains(ShellBllGlobal.User.UserID))
                        {
                            transferEventArg.Conversations.Add(conversation);
                        }
                    }
                }
            }

            if (this.ConversationAdded != null && conversationEventArg.Conversations.Count > 0)
            {
                this.ConversationAdded.Invoke(this, conversationEventArg);
            }
            if (this.ConversationRemoved != null && removedEventArg.Conversations.Count > 0)
            {
                // The WeChat info refresh sits inside this check, so it runs only when a
                // ConversationRemoved handler is attached.
                updateClientInfo(removedEventArg.Conversations);
                this.ConversationRemoved.Invoke(this, removedEventArg);
            }
            if (this.ConversationStateChanged != null && stateChangedEventArg.Conversations.Count > 0)
            {
                this.ConversationStateChanged.Invoke(this, stateChangedEventArg);
            }
            if (this.GotNewTransferConversation != null && transferEventArg.Conversations.Count > 0)
            {
                this.GotNewTransferConversation.Invoke(this, transferEventArg);
            }

            // Runs after the events, so recent-contact changes are reported after the conversation
            // events for the same batch.
            dealConversationForRecentContact(companySessionList);
        }

        /// <summary>
        /// Queues one deferred WeChat info lookup per removed conversation, passing true as the
        /// last argument. The lambda captures the foreach variable, and C# 5+ gives each iteration
        /// its own copy.
        /// </summary>
        private void updateClientInfo(List<Conversation> conversations)
        {
            foreach (Conversation conversation in conversations)
            {
                //获取会话信息(这一步是自动更新访客微信昵称)
                Task.DoAsyncTask(() =>
                {
                    WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(conversation.ClientID, conversation.AppID, true);
                }, null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// Counterpart to Initialize: after this, pushed packs no longer reach the lists. The lists
        /// and cached conversations are left as they are.
        /// </summary>
        public void StopWork()
        {
            ShellBllGlobal.GotCompanyPack -= new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);
        }
        #endregion

        #region 处理历史对话
        /// <summary>
        /// Looks up one guest on the report service by client ID and wraps it in a Conversation.
        /// Returns null when the request is not Ok.
        /// </summary>
        public MineTec.CommunicationBLL.Model.Conversation GetHistroyContact(string clientID)
        {
            GuestInFo guestModel = null;
            RequestResultParam requestResult = ReportServiceProxy.Instance.Post("API/GuestDataAPI/FindGuestByID", clientID);
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                guestModel = new GuestInFo();
                guestModel.ToDecode<GuestInFo>(requestResult.Result, CodingTypeOption.Json);
            }
            if (guestModel != null)
            {
                return new Conversation(guestModel);
            }

            return null;
        }

        /// <summary>
        /// 获取历史会话
        /// </summary>
        /// <param name="FilterParam">查询条件</param>
        /// <param name="pageNum">第几页</param>
        /// <returns></returns>
        public List<Conversation> GetHistoryContact(GuestFileterParam FilterParam, int pageNum, out int total)
        {
            // total stays 0 and the returned list stays empty when the request fails.
            total = 0;
            List<Conversation> conversations = new List<Conversation>();
            List<GuestInFo> guestlist = new List<GuestInFo>();

            // Fills the owner filter only when the caller gave no UserID, no shared-guest flag and
            // no team user. The caller's FilterParam object is changed in place.
            if (string.IsNullOrEmpty(FilterParam.UserID) && !FilterParam.ShareGuest && string.IsNullOrEmpty(FilterParam.TeamUserID))
            {
                if (AuthMange.CanViewAll(true))
                {
                    // "All" is sent when the user may view everything; otherwise the scope narrows
                    // to friends plus self, or self alone.
                    FilterParam.UserID = "All";
                }
                else
                {
                    if (AuthMange.CanChatFriends())
                    {
                        if (ShellBllGlobal.User.UserFirendlyType == UserFriendlyTypeOption.All)
                        {
                            // With UserFirendlyType All, an empty UserID is sent for
                            // friend-capable users.
                            FilterParam.UserID = "";
                        }
                        else
                        {
                            FilterParam.UserID = UserManager.Instance.GetFriendsIDStr() + ShellBllGlobal.User.UserID;
                        }
                    }
                    else
                    {
                        FilterParam.UserID = ShellBllGlobal.User.UserID;
                    }

                    // Whether shared (public) guests are included follows the public-chat
                    // permission for every non-view-all user.
                    FilterParam.ShareGuest = AuthMange.CanChatPublic();
                }
            }
            // The page size is fixed at 20 here, whatever the caller set; GetGuestInfo takes it as
            // a parameter instead.
            FilterParam.PageSize = 20;
            FilterParam.PageIndex = pageNum;

            RequestResultParam requestResult = ReportServiceProxy.Instance.Post("API/GuestDataAPI/Paging", FilterParam.ToEncode());
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                PagingResult pagingResult = new PagingResult();
                pagingResult.ToDecode<PagingResult>(requestResult.Result, CodingTypeOption.Json);
                guestlist.ToDecode<List<GuestInFo>>(pagingResult.Content, CodingTypeOption.Json);
                total = pagingResult.TotalCount;
            }
            foreach (GuestInFo item in guestlist)
            {
                conversations.Add(new Conversation(item));
            }
            return conversations;
        }
        #endregion

        //创建外呼任务
        public string CreatInventTask(AutoInviteGuestTaskInFo info)
        {
            // Returns an empty string on success and the server's Msg on failure, so callers test
            // for empty to detect success.
            string strMsg = string.Empty;
            string reqStr = info.ToEncode(CodingTypeOption.Json);
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Set", reqStr);
            if (requestResult.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                strMsg = requestResult.Msg;
            }
            return strMsg;
        }

        //修改外呼任务
        public string UpdateInventTask(AutoInviteGuestTaskInFo info)
        {
            string strMsg = string.Empty;
            string reqStr = info.ToEncode(CodingTypeOption.Json);
            // Creation and update post to the same Set endpoint; whether a task is inserted or
            // changed depends on the data in info.
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Set", reqStr);
            if (requestResult.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                strMsg = requestResult.Msg;
            }
            return strMsg;
        }

        //获取公司外呼任务列表
        public PagingResult GetInventTask(int pageNum,int pageSize,string searchStr, DateTime starttime,DateTime endtime,string state,bool isAlldate)
        {
            // Builds a text filter by joining clauses with strLink. strLink stays empty until the
            // first clause is written, so no clause starts with a stray AND.
            PagingResult pagingResult = new PagingResult();
            StringBuilder filterStr = new StringBuilder();
            string strLink = string.Empty;
            if (!isAlldate)
            {
                // The date range uses the format yyyy-MM-dd HH-mm-ss; the start is inclusive and
                // the end exclusive.
                filterStr.Append("(");
                filterStr.Append("CallTime >= '" + starttime.ToString("yyyy-MM-dd HH-mm-ss") + "'");
                strLink = " AND ";
                filterStr.Append(strLink);
                filterStr.Append("CallTime < '" + endtime.ToString("yyyy-MM-dd HH-mm-ss") + "'");
                filterStr.Append(")");
            }
            // Without view-all rights, only tasks the user owns or created are shown, widened to
            // friends when the user may chat with friends.
            if (!AuthMange.CanViewAll(true))
            {
                if (AuthMange.CanChatFriends())
                {
                    StringBuilder friendStr = new StringBuilder();
                    // The user's own ID goes first, so the IN list is never empty.
                    friendStr.Append("'" + ShellBllGlobal.User.UserID + "'");//自己的ID也要获取
                    foreach (UserInFo item in ShellBllGlobal.UserFriendList)
                    {
                        // An ID already present in the built text is not appended again. Because
                        // the text already holds the own ID, the comma check always passes after
                        // the first entry.
                        if (!friendStr.ToString().Contains(item.UserID))
                        {
                            if (!string.IsNullOrEmpty(friendStr.ToString()))
                            {
                                friendStr.Append(",");
                            }
                            friendStr.Append("'" + item.UserID + "'");
                        }
                    }
                    filterStr.Append(strLink);
                    // Example: own ID a and friend b give (UserID IN ('a','b') OR CreateUserID IN
                    // ('a','b')).
                    filterStr.Append("(UserID IN (" + friendStr.ToString() + ") OR CreateUserID IN ("+ friendStr.ToString()+"))");
                    strLink = " AND ";
                }
                else
                {
                    filterStr.Append(strLink);
                    filterStr.Append("(UserID='" + ShellBllGlobal.User.UserID + "' OR CreateUserID='" + ShellBllGlobal.User.UserID + "')"); 
                    strLink = " AND ";
                }

            }
            if (!string.IsNullOrEmpty(state))
            {
                filterStr.Append(strLink);
                // Single quotes in the state value are doubled before it is embedded in the quoted
                // literal.
                filterStr.Append("Status='" + state.Replace("'", "''") + "'");
                strLink = " AND ";
            }
            if (!string.IsNullOrEmpty(searchStr))
            {
                filterStr.Append(strLink);
                // The search text is matched anywhere in Remark, with its quotes doubled the same
                // way.
                filterStr.Append("Remark LIKE '%" + searchStr.Replace("'", "''") + "%'");
                strLink = " AND ";
            }
            // Always appended, so with isAlldate true, view-all rights and no state or search, the
            // filter is just the ORDER BY clause and every task is paged.
            filterStr.Append(" ORDER BY CallTime DESC");

            // Example with a date range, no friends, state s: (CallTime >= 'start' AND CallTime <
            // 'end') AND (UserID='u' OR CreateUserID='u') AND Status='s' ORDER BY CallTime DESC.
            string reqStr = new PagingParam { PageIndex = pageNum, PageSize = pageSize, Content = filterStr.ToString() }.ToEncode();
            
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Paging", reqStr);
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                // On failure an empty PagingResult is returned rather than null.
                pagingResult.ToDecode<PagingResult>(requestResult.Result, CodingTypeOption.Json);
            }
            return pagingResult;
        }

        /// <summary>
        /// 获取该访客的外呼记录
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public List<AutoInviteGuestTaskInFo> GetClientInventTasks(string clientID)
        {
            List<AutoInviteGuestTaskInFo> tasks = new List<AutoInviteGuestTaskInFo>();
            StringBuilder filterStr = new StringBuilder();
            string strLink = string.Empty;
            filterStr.Append(strLink);
            // A null clientID becomes an empty string, and quotes are doubled before the ID is
            // embedded.
            filterStr.Append("GuestID='" + (clientID ?? string.Empty).Replace("'", "''") + "'");
            strLink = " AND ";
            filterStr.Append(" ORDER BY CallTime DESC");
            // Requests PageIndex 0 with PageSize 1000, so one call returns up to 1000 tasks for
            // this guest, newest CallTime first.
            string reqStr = new PagingParam { PageIndex = 0, PageSize = 1000, Content = filterStr.ToString() }.ToEncode();
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Paging", reqStr);
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                PagingResult pagingResult = new PagingResult();
                pagingResult.ToDecode<PagingResult>(requestResult.Result, CodingTypeOption.Json);
                tasks.ToDecode<List<AutoInviteGuestTaskInFo>>(pagingResult.Content, CodingTypeOption.Json);
            }
            return tasks;
        }

        //删除外呼任务
        public string DelInventTask(AutoInviteGuestTaskInFo task)
        {
            string strMsg = string.Empty;
            // Only the task ID is sent as the request body; the rest of the task object is not
            // used.
            string reqStr = task.ID;
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Delete", reqStr);
            if (requestResult.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                strMsg = requestResult.Msg;
            }
            return strMsg;
        }

        #region 处理最近联系人

        /// <summary>
        /// Refreshes recent contacts that match incoming sessions and reports them all in one
        /// RecentContactChanged batch. Sessions for clients not in the list are ignored.
        /// </summary>
        private void dealConversationForRecentContact(List<CompanySessionParam> companysessions)
        {
            if (RecentContacts == null)
            {
                return;
            }

            ConversationEventArg conversationEventArg = new ConversationEventArg();
            foreach (CompanySessionParam companySession in companysessions)
            {
                int index = RecentContacts.FindIndex(n => n.ClientID == companySession.ClientID);
                if (index >= 0)
                {
                    RecentContacts[index].Update(companySession);
                    conversationEventArg.Conversations.Add(RecentContacts[index]);
                }
            }
            if (RecentContactChanged != null && conversationEventArg.Conversations.Count > 0)
            {
                RecentContactChanged.Invoke(this, conversationEventArg);
            }
        }
        /// <summary>
        /// Moves matching leave-message contacts into _conversations. The updated leave-message
        /// object replaces the cached conversation with the same ClientID, so only one object per
        /// client remains.
        /// </summary>
        private void dealConversationForLeaveMessageContact(List<CompanySessionParam> companySessions)
        {
            ConversationEventArg conversationEventArg = new ConversationEventArg();
            foreach (CompanySessionParam companySession in companySessions)
            {
                Conversation conversation = _conversations.Find(n => n.ClientID == companySession.ClientID);
                if (conversation != null && conversation.ConversationState != ConversationState.History)
                {
                    // LeaveMessageContacts is used without a null check here.
                    Conversation tempConversation = LeaveMessageContacts.Find(n => n.ClientID == conversation.ClientID);
                    if (tempConversation != null)
                    {
                        LeaveMessageContacts.Remove(tempConversation);
                        tempConversation.Update(companySession);
                        conversationEventArg.Conversations.Add(tempConversation);

                        Conversation oldConversation = _conversations.Find(n => n.ClientID == tempConversation.ClientID);
                        _conversations.Remove(oldConversation);
                        _conversations.Add(tempConversation);
                    }
                }

            }
            if (LeaveMessageContactRemoved != null && conversationEventArg.Conversations.Count > 0)
            {
                LeaveMessageContactRemoved.Invoke(this, conversationEventArg);
            }
        }

        /// <summary>
        /// Called for a new, non-History session. It removes the client from the leave-message list
        /// and raises LeaveMessageContactRemoved for it. It then returns the updated object so
        /// dealConversation caches that same instance, or null when the list is not loaded or holds
        /// no match.
        /// </summary>
        private Conversation dealConversationForLeaveMessageContact(CompanySessionParam companySession)
        {
            if (LeaveMessageContacts == null)
            {
                return null;
            }

            ConversationEventArg conversationEventArg = new ConversationEventArg();

            Conversation tempConversation = LeaveMessageContacts.Find(n => n.ClientID == companySession.ClientID);
            if (tempConversation != null)
            {
                LeaveMessageContacts.Remove(tempConversation);
                tempConversation.Update(companySession);
                conversationEventArg.Conversations.Add(tempConversation);
            }

            if (LeaveMessageContactRemoved != null && conversationEventArg.Conversations.Count > 0)
            {
                LeaveMessageContactRemoved.Invoke(this, conversationEventArg);
            }

            return tempConversation;
        }

        /// <summary>
        /// Applies pushed recent-contact records. Records for this user either add, update or (when
        /// TickTime is negative) remove an entry. Records not for this user remove any entry they
        /// match. Added, removed and changed batches are raised once each at the end.
        /// </summary>
        private void dealRecentContact(List<RecentContactInfo> recentContactList)
        {
            if (RecentContacts == null)
            {
                return;
            }

            ConversationEventArg conversationEventArg = new ConversationEventArg();
            ConversationEventArg removedEventArg = new ConversationEventArg();
            ConversationEventArg changedEventArg = new ConversationEventArg();

            foreach (RecentContactInfo recentContact in recentContactList)
            {
                //最近联系人会话
                if (isMyRecentContact(recentContact))
                {
                    // A negative TickTime marks the record as a removal of that guest from this
                    // user's recent contacts.
                    if (recentContact.TickTime < 0)
                    {
                        Conversation oldConversation = RecentContacts.Find(n => n.ClientID == recentContact.GuestID);
                        if (oldConversation != null)
                        {
                            oldConversation.IsRecentContact = false;
                            RecentContacts.Remove(oldConversation);
                            removedEventArg.Conversations.Add(oldConversation);
                        }
                    }
                    else
                    {
                        if (RecentContacts.Exists(n => n.ClientID == recentContact.GuestID))
                        {
                            Conversation oldConversation = RecentContacts.Find(n => n.ClientID == recentContact.GuestID);
                            // While the guest has an active conversation, changes are not applied
                            // here; dealConversationForRecentContact already updates it from the
                            // session.
                            if (!isInCache(recentContact))
                            {
                                oldConversation.Update(recentContact);
                                changedEventArg.Conversations.Add(oldConversation);
                            }
                        }
                        else
                        {
                            Conversation conversation = new Conversation(recentContact);
                            conversation.IsRecentContact = true;
                            // The contact is always stored, but the Added event is held back while
                            // the guest has an active conversation, so it appears silently.
                            RecentContacts.Add(conversation);
                            if (!isInCache(recentContact))
                            {
                                conversationEventArg.Conversations.Add(conversation);
                            }
                        }
                    }
                }
                else
                {
                    // A record no longer tied to this user drops the guest from the list, and
                    // IsRecentContact is cleared first.
                    Conversation tempConversation = RecentContacts.Find(n => n.ClientID == recentContact.GuestID);
                    if (tempConversation != null)
                    {
                        tempConversation.IsRecentContact = false;
                        RecentContacts.Remove(tempConversation);
                        removedEventArg.Conversations.Add(tempConversation);
                    }
                }
            }

            if (RecentContactAdded != null && conversationEventArg.Conversations.Count > 0)
            {
                RecentContactAdded.Invoke(this, conversationEventArg);
            }
            if (RecentContactRemoved != null && removedEventArg.Conversations.Count > 0)
            {
                RecentContactRemoved.Invoke(this, removedEventArg);
            }
            if (RecentContactChanged != null && changedEventArg.Conversations.Count > 0)
            {
                RecentContactChanged.Invoke(this, changedEventArg);
            }
        }

        /// <summary>
        /// Applies pushed records to the unanswered leave-message list. Only records that
        /// isLeaveMessage accepts are kept or added; any other record removes the guest if listed.
        /// New entries are inserted at the front, so the newest appear first.
        /// </summary>
        private void dealLeaveMessageContact(List<RecentContactInfo> recentContactList)
        {
            if (LeaveMessageContacts == null)
            {
                return;
            }

            ConversationEventArg conversationEventArg = new ConversationEventArg();
            ConversationEventArg removedEventArg = new ConversationEventArg();
            ConversationEventArg changedEventArg = new ConversationEventArg();

            foreach (RecentContactInfo recentContact in recentContactList)
            {
                if (isLeaveMessage(recentContact))
                {
                    if (recentContact.TickTime < 0)
                    {
                        if (LeaveMessageContacts.Exists(n => n.ClientID == recentContact.GuestID))
                        {
                            Conversation oldConversation = LeaveMessageContacts.Find(n => n.ClientID == recentContact.GuestID);
                            LeaveMessageContacts.Remove(oldConversation);

                            removedEventArg.Conversations.Add(oldConversation);
                        }
                    }
                    else
                    {
                        if (LeaveMessageContacts.Exists(n => n.ClientID == recentContact.GuestID))
                        {
                            Conversation oldConversation = LeaveMessageContacts.Find(n => n.ClientID == recentContact.GuestID);
                            // A listed guest is reported as changed only when the record names
                            // this user or has no owner. The stored object is reported as is, with
                            // no Update call.
                            if (recentContact.UserIDList.Contains(ShellBllGlobal.User.UserID) || recentContact.UserID == string.Empty)
                            {
                                changedEventArg.Conversations.Add(oldConversation);
                            }
                        }
                        else
                        {
                            // Guests with an active conversation are not added, since they are
                            // already handled as live chats.
                            if (!isInCache(recentContact))
                            {
                                Conversation conversation = new Conversation(recentContact);
                                conversation.isLeaveMessageContact = true;

                                // Visibility rule: an unowned message needs view-public rights, a
                                // friend's needs view-friends rights and friendship, and the
                                // user's own message is always added.
                                if (string.IsNullOrEmpty(recentContact.UserID))
                                {
                                    if (AuthMange.CanViewPublic())
                                    {
                                        LeaveMessageContacts.Insert(0, conversation);
                                        conversationEventArg.Conversations.Add(conversation);
                                    }
                                }
                                else if (AuthMange.CanViewFriends() && UserManager.Instance.IsMyFriend(conversation.UserID))
                                {
                                    LeaveMessageContacts.Insert(0, conversation);
                                    conversationEventArg.Conversations.Add(conversation);
                                }
                                else if (conversation.UserID == ShellBllGlobal.User.UserID)
                                {
                                    LeaveMessageContacts.Insert(0, conversation);
                                    conversationEventArg.Conversations.Add(conversation);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (LeaveMessageContacts.Exists(n => n.ClientID == recentContact.GuestID))
                    {
                        Conversation tempConversation = LeaveMessageContacts.Find(n => n.ClientID == recentContact.GuestID);
                        LeaveMessageContacts.Remove(tempConversation);
                        removedEventArg.Conversations.Add(tempConversation);
                    }
                }
            }

            if (LeaveMessageContactAdded != null && conversationEventArg.Conversations.Count > 0)
            {
                LeaveMessageContactAdded.Invoke(this, conversationEventArg);
            }
            if (LeaveMessageContactRemoved != null && removedEventArg.Conversations.Count > 0)
            {
                LeaveMessageContactRemoved.Invoke(this, removedEventArg);
            }
            if (LeaveMessageContactChanged != null && changedEventArg.Conversations.Count > 0)
            {
                LeaveMessageContactChanged.Invoke(this, changedEventArg);
            }
        }

        /// <summary>
        /// Returns the live RecentContacts list, not a copy, sorted newest LastTime first. The
        /// first call loads it from the company service.
        /// </summary>
        public List<Conversation> GetAllRecentContact()
        {
            if (RecentContacts != null)
            {
                // The comparator returns 1 when x is older, so later LastTime values sort ahead:
                // times 5, 9, 7 order as 9, 7, 5.
                RecentContacts.Sort((x, y) =>
                {
                    if (x.LastTime == y.LastTime)
                    {
                        return 0;
                    }
                    else if (x.LastTime < y.LastTime)
                    {
                        return 1;
                    }
                    return -1;
                });
                return RecentContacts;
            }

            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/GetUser", "");
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                // The list is created only on success; on failure it stays null and the next call
                // tries the request again.
                RecentContacts = new List<Conversation>();
                List<RecentContactInfo> tempRecentContactList = new List<RecentContactInfo>();
                tempRecentContactList.ToDecode<List<RecentContactInfo>>(requestResult.Result, CodingTypeOption.Json);
                foreach (RecentContactInfo item in tempRecentContactList)
                {
                    Conversation conversation = new Conversation(item);
                    conversation.IsRecentContact = true;
                    RecentContacts.Add(conversation);
                }
            }
            if (RecentContacts == null)
            {
                return new List<Conversation>();
            }
            RecentContacts.Sort((x, y) =>
            {
                if (x.LastTime == y.LastTime)
                {
                    return 0;
                }
                else if (x.LastTime < y.LastTime)
                {
                    return 1;
                }
                return -1;
            });
            // Example: 130 loaded contacts become the newest 100 through RemoveRange(100, 30). The
            // cap applies only on this initial load, not to later additions from packs.
            if (RecentContacts.Count > 100)//客户端这里做下保护，最近联系人最多保存100个
            {
                RecentContacts.RemoveRange(100, RecentContacts.Count - 100);
            }
            return RecentContacts;
        }
        /// <summary>
        /// Returns the cached leave-message list, or loads it on the first call. The method relies
        /// on requestLeaveMessageContact creating an empty list on success, and uses a null list to
        /// detect a failed request.
        /// </summary>
        public List<Conversation> GetAllLeaveMessageContact()
        {
            if (LeaveMessageContacts != null)
            {
                return LeaveMessageContacts;
            }

            List<RecentContactInfo> recentContactList = requestLeaveMessageContact();
            if (LeaveMessageContacts == null)
            {
                return new List<Conversation>();
            }

            // Uses the same visibility rule as dealLeaveMessageContact, so loaded and pushed
            // entries pass the same permission checks.
            foreach (RecentContactInfo item in recentContactList)
            {
                Conversation conversation = new Conversation(item);
                conversation.isLeaveMessageContact = true;

                if (string.IsNullOrEmpty(conversation.UserID))
                {
                    if (AuthMange.CanViewPublic())
                    {
                        LeaveMessageContacts.Add(conversation);
                    }
                }
                else if (AuthMange.CanViewFriends() && UserManager.Instance.IsMyFriend(conversation.UserID))
                {
                    LeaveMessageContacts.Add(conversation);
                }
                else if (conversation.UserID == ShellBllGlobal.User.UserID)
                {
                    LeaveMessageContacts.Add(conversation);
                }
            }

            // Newest LastTime first, using the same comparator as the recent-contact list.
            LeaveMessageContacts.Sort((x, y) =>
            {
                if (x.LastTime == y.LastTime)
                {
                    return 0;
                }
                else if (x.LastTime < y.LastTime)
                {
                    return 1;
                }
                return -1;
            });

            // FindAll keeps only LeaveSession entries and assigns a new list to the field, so
            // references obtained before this call point at the old list.
            LeaveMessageContacts = LeaveMessageContacts.FindAll(n => n.SessionStatus == SessionStatusOption.LeaveSession || n.SessionStatus == SessionStatusOption.LeaveSession);
            return LeaveMessageContacts;
        }
        /// <summary>
        /// Fetches leave-message records with a scope filter. On success it resets
        /// LeaveMessageContacts to an empty list and updates the reload flag; on failure both are
        /// left unchanged and an empty list is returned.
        /// </summary>
        private List<RecentContactInfo> requestLeaveMessageContact()
        {
            List<RecentContactInfo> recentContactList = new List<RecentContactInfo>();
            string filter = string.Empty;
            if (AuthMange.CanViewAll(false))
            {
                // The filter is "all" with view-all rights, friends plus own ID with view-friends
                // rights, and an empty string otherwise.
                filter = "all";
            }
            else if (AuthMange.CanViewFriends())
            {
                filter = UserManager.Instance.GetFriendsIDStr() + ShellBllGlobal.User.UserID;
            }
            RequestResultParam requestResult = CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/GetLeaveMessage", filter);
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                LeaveMessageContacts = new List<Conversation>();
                recentContactList.ToDecode<List<RecentContactInfo>>(requestResult.Result, CodingTypeOption.Json);

                if (recentContactList.Count >= MAX_LeaveMessageContactCount)
                {
                    isNeedLoadLeaveMessageContactsAgain = true;
                }
                else
                {
                    isNeedLoadLeaveMessageContactsAgain = false;
                }
            }

            return recentContactList;
        }

        /// <summary>
        /// True when _conversations holds a non-History conversation for the record's guest,
        /// meaning a live chat already represents that client.
        /// </summary>
        private bool isInCache(RecentContactInfo recentContactInfo)
        {
            if (_conversations.Exists(n => n.ClientID == recentContactInfo.GuestID && n.ConversationState != ConversationState.History))
            {
                return true;
            }

            return false;
        }

        private bool isMyRecentContact(Conversation conversation)
        {
            if (RecentContacts != null)
            {
                if (RecentContacts.Exists(n => n.ClientID == conversation.ClientID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A record belongs to this user when either UserIDList or UserID contains the user's ID as
        /// text; null or empty fields are skipped.
        /// </summary>
        private bool isMyRecentContact(RecentContactInfo recentContact)
        {
            if (!string.IsNullOrEmpty(recentContact.UserIDList))
            {
                if (recentContact.UserIDList.Contains(ShellBllGlobal.User.UserID))
                {
                    return true;
                }
            }
            if (!string.IsNullOrEmpty(recentContact.UserID))
            {
                if (recentContact.UserID.Contains(ShellBllGlobal.User.UserID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A leave message counts only while it has unanswered messages and the session is in the
        /// LeaveSession status; a count of 0 excludes it.
        /// </summary>
        private bool isLeaveMessage(RecentContactInfo recentContact)
        {
            if (recentContact.NotResponseMessageCount > 0 && recentContact.SessionStatus == SessionStatusOption.LeaveSession)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// RecentContacts must have been loaded through GetAllRecentContact before this is called,
        /// since the list is dereferenced without a null check.
        /// </summary>
        public bool IsInRecentContactList(string clientID)
        {
            return RecentContacts.Exists(n => n.ClientID == clientID);
        }


        #endregion

        #region 查询

        /// <summary>
        /// Uses the same report endpoint as GetHistroyContact but returns the raw GuestInFo.
        /// Returns null when the request is not Ok.
        /// </summary>
        public GuestInFo GetWeiXinClientInfo(string clientid)
        {
            GuestInFo model = null;
            RequestResultParam requestResult = ReportServiceProxy.Instance.Post("API/GuestDataAPI/FindGuestByID", clientid);
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                model = new GuestInFo();
                model.ToDecode<GuestInFo>(requestResult.Result, CodingTypeOption.Json);
            }
            return model;
        }
        /// <summary>
        /// Pages guest records with a caller-chosen page size, defaulting to 50, and returns the
        /// total and page counts through out parameters. Both stay 0 when the request fails.
        /// </summary>
        public List<GuestInFo> GetGuestInfo(GuestFileterParam FilterParam, int pageNum, out int total, out int pagetotal, int pageSize = 50)
        {
            List<GuestInFo> guestlist = new List<GuestInFo>();
            total = 0;
            pagetotal = 0;
            // Same owner defaulting as GetHistoryContact, but with view rights (CanViewAll(false),
            // CanViewFriends, CanViewPublic) instead of chat rights, and without the TeamUserID
            // condition.
            if (string.IsNullOrEmpty(FilterParam.UserID) && !FilterParam.ShareGuest)
            {
                if (AuthMange.CanViewAll(false))
                {
                    FilterParam.UserID = "All";
                }
                else
                {
                    if (AuthMange.CanViewFriends())
                    {
                        if (ShellBllGlobal.User.UserFirendlyType == UserFriendlyTypeOption.All)
                        {
                            FilterParam.UserID = "";
                        }
                        else
                        {
                            FilterParam.UserID = UserManager.Instance.GetFriendsIDStr() + ShellBllGlobal.User.UserID;
                        }
                    }
                    else
                    {
                        FilterParam.UserID = ShellBllGlobal.User.UserID;
                    }

                    FilterParam.ShareGuest = AuthMange.CanViewPublic();
                }
            }
            FilterParam.PageSize = pageSize;
            FilterParam.PageIndex = pageNum;

            RequestResultParam requestResult = ReportServiceProxy.Instance.Post("API/GuestDataAPI/Paging", FilterParam.ToEncode());
            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                PagingResult pagingResult = new PagingResult();
                pagingResult.ToDecode<PagingResult>(requestResult.Result, CodingTypeOption.Json);
                guestlist.ToDecode<List<GuestInFo>>(pagingResult.Content, CodingTypeOption.Json);
                total = pagingResult.TotalCount;
                pagetotal = pagingResult.PageTotal;
            }
            return guestlist;
        }
        #endregion

    }
}
