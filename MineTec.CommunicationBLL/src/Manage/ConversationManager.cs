/*
 * Keeps one shared in-memory model of the current user's WeChat customer conversations.
 * ShellBllGlobal pushes company packs to ShellBllGlobal_GotCompanyPack once StartWork has
 * subscribed it. Each pack is handled under lockflag in a fixed order: tag and reply notices,
 * auto-invite tasks, colleague online states, then every session. Each session is turned into a
 * ContactInfo by ConvertToContactInfo and reconciled by ContactID against ContactList, with
 * AddInfoToContact merging it into an existing entry. The resulting ContactEventInfo list and
 * message dictionaries are raised as events at the end. The remaining public methods wrap HTTP
 * calls for sending messages and media, claiming, refusing, transferring and closing sessions,
 * downloading media into per-client folders, paging guest history and managing invite tasks.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using WeldeRio.Utility.MediaEncoderUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.CommunicationBLL.Model;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using MineTec.WeiXinModel.ParamModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.ReportModel;
using MineTec.ReportModel.FilterParam;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// Only one instance is held, handed out by CreateInstance. The constructor is private, so
    /// every caller shares the same ContactList, GroupList and event subscribers.
    /// </summary>
    public class ConversationManager
    {
        #region 字段
        /// <summary>
        /// Set on the first CreateInstance call and returned unchanged after that.
        /// </summary>
        private static ConversationManager _instance = null;
        /// <summary>
        /// Gives WeChat domain codes and app names by AppID. It is also the sender used when
        /// IsNeedInvent decides a message cannot go through the open-session path.
        /// </summary>
        private WeiXinInfoManager WeiXininfoManager;
        /// <summary>
        /// Monitor lock held for the whole of each company pack. GetImg's background work takes it
        /// briefly to copy and trim UnLoadImgList, so that work waits while a pack is being
        /// processed.
        /// </summary>
        private object lockflag = new object();
        /// <summary>
        /// GetClient adds the contact being claimed here and GetClientFail removes it again.
        /// </summary>
        private List<ContactInfo> WatiingToDoingList = new List<ContactInfo>();
        private List<ContactInfo> TransferToDoingList = new List<ContactInfo>();
        /// <summary>
        /// Filled by GetHistoryContact, which only appends, so successive pages or queries pile up
        /// here.
        /// </summary>
        public List<ContactInfo> HistoryContactList = new List<ContactInfo>();
        /// <summary>
        /// Live contacts keyed in practice by ContactID; every lookup uses Find, which returns the
        /// first match. ContactState on each entry decides which UI group it belongs to and which
        /// transition branch a later session takes.
        /// </summary>
        public List<ContactInfo> ContactList = new List<ContactInfo>();
        /// <summary>
        /// One entry per colleague, seeded from ShellBllGlobal.UserFriendList with GroupState 3.
        /// Online notices set GroupState to 0 to 3. Colleagues first seen as a session owner are
        /// added with GroupState 4.
        /// </summary>
        public List<ContactGroupInfo> GroupList = new List<ContactGroupInfo>();
        /// <summary>
        /// Static list of other users currently not offline, shared by all code that reads it.
        /// Writes in the pack handler hold LockManage on the list object itself, and the current
        /// user is never added.
        /// </summary>
        public static List<CacheUserParam> OnlineUserList = new List<CacheUserParam>();

        /// <summary>
        /// Auto-invite tasks, one per ID. A task arriving in a pack replaces the stored one with
        /// the same ID, and the new copy moves to the end of the list.
        /// </summary>
        public List<AutoInviteGuestTaskInFo> InventTaskList = new List<AutoInviteGuestTaskInFo>();
        #endregion

        #region 构造器
        /// <summary>
        /// GroupList is seeded here, once. A colleague who joins UserFriendList later only reaches
        /// GroupList when a session owned by them arrives, and then gets GroupState 4.
        /// </summary>
        private ConversationManager()
        {
            GetUserList();
            WeiXininfoManager = WeiXinInfoManager.CreateInstance();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 静态创建对象
        /// </summary>
        /// 
        public static ConversationManager CreateInstance()
        {
            // The first call builds the instance, which also runs GetUserList. Later calls return
            // the same object without rebuilding anything.
            if (_instance == null)
            {
                _instance = new ConversationManager();
            }
            return _instance;
        }

        public delegate void ConversationEventHandler(object sender, ConversationEventArgs e);
        public delegate void NewMsgEventHandler(object sender, NewMsgEventArgs e);
        public delegate void UserStateChangedHandler(object sender, UserStateChangedArgs e);
        public delegate void FileDownloadedHandler(object sender, FileDownloadedEventArgs e);
        /// <summary>
        /// Raised at most once per pack, carrying that pack's ContactEventInfo list in the order it
        /// was built.
        /// </summary>
        public event ConversationEventHandler ConversationEvent;
        /// <summary>
        /// Carries, per ContactID, the HtmlToShow produced for the session in the current pack.
        /// </summary>
        public event NewMsgEventHandler NewMsgEvent;
        /// <summary>
        /// Carries, per ContactID, the content of the last 系统消息 in the session; sessions without
        /// one add nothing.
        /// </summary>
        public event NewMsgEventHandler NewSystemMsgEvent;
        /// <summary>
        /// Same as NewSystemMsgEvent, but for the last 通知消息 of each session.
        /// </summary>
        public event NewMsgEventHandler NewInfoMsgEvent;
        /// <summary>
        /// Raised once per pack, after GroupList has been re-sorted, and only when at least one
        /// known colleague's state was updated.
        /// </summary>
        public event UserStateChangedHandler UserStateChanged;
        /// <summary>
        /// Raised by GetImg, GetVoice, GetVideo and GetFailedVideo, mostly from inside the
        /// delegates passed to Task.DoAsyncTask. Handlers should not assume they run on the thread
        /// that started the download.
        /// </summary>
        public event FileDownloadedHandler FileDownloadedEvent;
        /// <summary>
        /// Raised only by ShowView, and only for ViewType.History.
        /// </summary>
        public event EventHandler<ShowViewEventArgs> ShowViewEvent;
        /// <summary>
        /// Raised with null EventArgs whenever a pack carries any auto-invite task.
        /// </summary>
        public event EventHandler InventTaskChanged;

        /// <summary>
        /// Both events are raised with null EventArgs as a plain "reload" signal from the pack
        /// handler.
        /// </summary>
        public event EventHandler UpdateTagData;
        public event EventHandler UpdateReplyData;


        /// <summary>
        /// When called from the pack handler, subscribers run synchronously while lockflag is still
        /// held.
        /// </summary>
        private void OnGetConversation(ConversationEventArgs e)
        {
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

        /// <summary>
        /// Merges a freshly converted session (info) into the contact already in ContactList
        /// (contactinfo). HTML is appended rather than replaced, the session and names are
        /// overwritten, message lists and counters are added together, and the last-message times
        /// are overwritten. Every transition branch of the pack handler calls this before changing
        /// ContactState, so the merged NewSession is what later permission checks such as
        /// CanAccepContact see.
        /// </summary>
        private void AddInfoToContact(ContactInfo contactinfo, ContactInfo info)
        {
            //是否需要添加消息气泡
            bool bo = false;
            // True when no ContactList entry carries this new session's ID, meaning the session is
            // new to the list. ToSessionHtml receives this flag, matching the bo computed in
            // ConvertToContactInfo.
            if (ContactList.Find(n => n.SessionID == info.NewSession.ID) == null)
            {
                bo = true;
            }
            // Looks at the last message of the session being replaced. When it was a visitor or
            // agent message, the rendering continues from the last decoded message's type, time
            // and sender; otherwise neutral defaults are passed.
            if (contactinfo.NewSession != null && contactinfo.NewSession.MessageList.Count > 0)
            {
                //获取最后一条消息
                int c = contactinfo.NewSession.MessageList.Count - 1;
                TickMessageParam tick = contactinfo.NewSession.MessageList[c];
                if (tick.MsgActionType == MsgActionTypeOption.访客消息 || tick.MsgActionType == MsgActionTypeOption.客服消息)
                {
                    // Assumes WeixinMsgList is not empty. ConvertToContactInfo adds one entry for
                    // every message that is not 系统消息 or 通知消息, so a contact it built always has one
                    // here.
                    int c1 = contactinfo.WeixinMsgList.Count - 1;
                    WeiXinHistoryMessageInFo info1 = contactinfo.WeixinMsgList[c1];
                    info.HtmlToShow = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(info.NewSession, bo, info1.ActionType, info1.MessageTime, info1.UserID);
                }
                else
                {
                    info.HtmlToShow = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(info.NewSession, bo, default(ActionTypeOption), DateTime.MinValue, "");
                }

            }
            else
            {
                info.HtmlToShow = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(info.NewSession, bo, default(ActionTypeOption), DateTime.MinValue, "");
            }
            // Appended, so the contact's HtmlToShow grows with every merged session instead of
            // showing only the latest one.
            contactinfo.HtmlToShow += info.HtmlToShow;
            contactinfo.ContactName = info.ContactName;
            contactinfo.NewSession = info.NewSession;
            contactinfo.WeixinMsgList.AddRange(info.WeixinMsgList);
            // An empty summary in the new batch keeps the previous preview text.
            if (!string.IsNullOrEmpty(info.ContactWords))
            {
                contactinfo.ContactWords = info.ContactWords;
            }
            contactinfo.UnReadMsgCount += info.UnReadMsgCount;
            // Reset rather than summed when the new batch holds a 文本 ActionType item. For example,
            // an existing count of 2 and a batch count of 1 gives 1 with a text item in the batch,
            // and 3 without one.
            if (info.WeixinMsgList.Exists(n => n.ActionType == ActionTypeOption.文本))
            {
                contactinfo.ClientNoReplyMsgCount = info.ClientNoReplyMsgCount;
            }
            else
            {
                contactinfo.ClientNoReplyMsgCount = contactinfo.ClientNoReplyMsgCount + info.ClientNoReplyMsgCount;
            }

            contactinfo.InMsgCount = contactinfo.InMsgCount + info.InMsgCount;
            contactinfo.OutMsgCount = contactinfo.OutMsgCount + info.OutMsgCount;
            contactinfo.LastOutMsgTime = info.LastOutMsgTime;
            contactinfo.LastInMsgTime = info.LastInMsgTime;
            // Only ever set to true here; clearing the unread flag is left to other code.
            if (info.IsUnRead)
            {
                contactinfo.IsUnRead = info.IsUnRead;
            }
            contactinfo.StartWaitReplyTime = info.StartWaitReplyTime;
            // Appended to the pending download queue, which GetImg later drains from the front.
            contactinfo.UnLoadImgList.AddRange(info.UnLoadImgList);
        }
        #region 消息处理
        /// <summary>
        /// Builds a ContactInfo from one server session. It sorts the session's messages, decodes
        /// the chat messages and counts them, derives a preview text and unread counts, renders
        /// HTML, and finally picks a ContactState from the session owner and SessionStatus. The
        /// pack handler relies on that state to choose its transition branch.
        /// </summary>
        private ContactInfo ConvertToContactInfo(CompanySessionParam session)
        {
            ContactInfo contactInfo = null;
            contactInfo = new ContactInfo()
            {
                SessionID = session.ID,
                AppID = session.AppID,
                ContactID = session.ClientID,
                ContactImg = session.ClientHeadImgUrl,
                ContactName = session.ClientName,
                UserID = session.UserID,
                UserName = session.UserName,
                NewSession = session,
                ClientVisitCount = session.SessionTotal
            };
            string contactwords = string.Empty;
            // 1990-01-01 serves as "no message yet", so any real message time compares as later.
            DateTime lastinmessagetime = new DateTime(1990, 1, 1);
            DateTime lastoutmessagetime = new DateTime(1990, 1, 1);
            int inmsgcount = 0;
            int outmsgcount = 0;
            int clientnoreplaymsgcount = 0;

            string sysMsg = string.Empty;
            string infoMsg = string.Empty;

            // Sorts ascending by TickTime: the comparer returns 1 when x is later, -1 when earlier
            // and 0 on a tie. List.Sort works in place, so the caller's session object is
            // reordered as well.
            session.MessageList.Sort((x, y) =>
            {
                if (x.TickTime != y.TickTime)
                {
                    return x.TickTime >= y.TickTime ? 1 : -1;
                }
                return 0;
            });

            foreach (var message in session.MessageList)
            {
                // System and notice messages are not decoded or counted. Because the list is
                // sorted, only the last one of each kind survives in sysMsg or infoMsg.
                if (message.MsgActionType == MsgActionTypeOption.系统消息)
                {
                    sysMsg = message.MessageContent;
                    continue;
                }
                if (message.MsgActionType == MsgActionTypeOption.通知消息)
                {
                    infoMsg = message.MessageContent;
                    continue;
                }
                WeiXinHistoryMessageInFo info = new WeiXinHistoryMessageInFo();
                info.ToDecode(message.MessageContent);
                contactInfo.WeixinMsgList.Add(info);
                if (message.MsgActionType == MsgActionTypeOption.访客消息)
                {
                    // An image is queued for download only when MediaMsgManager.GetLocalFile finds
                    // no local copy. Agent images get the same check further down.
                    if (info.MsgType == MsgTypeOption.图片)
                    {
                        if (string.IsNullOrEmpty(MediaMsgManager.GetLocalFile(session.AppID, session.ClientID, info.Content)))
                        {
                            contactInfo.UnLoadImgList.Add(info.Content);
                        }
                        // lastinmessagetime only moves forward on 文本 messages. Any later visitor
                        // message of another type therefore overrides the preview. For text at
                        // 10:00 then an image at 10:05, the preview ends as the image summary
                        // while lastinmessagetime stays 10:00.
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = "访客发来一张图片";
                        }
                    }
                    if (info.MsgType == MsgTypeOption.视频 || info.MsgType == MsgTypeOption.其他视频)
                    {
                        // Video thumbnails are queued under VideoThumbID plus the ".videoImg"
                        // suffix, without a local-file check. GetImg and UpdataHtmlofImg both look
                        // for that suffix.
                        var prcm = info.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                        contactInfo.UnLoadImgList.Add(prcm.VideoThumbID + ".videoImg");
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = "访客发来一段视频";
                        }
                    }
                    if (info.MsgType == MsgTypeOption.语音)
                    {
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = "访客发来一段语音";
                        }
                    }
                    if (info.MsgType == MsgTypeOption.地理位置)
                    {
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = "访客发来一个地理位置";
                        }
                    }
                    if (info.MsgType == MsgTypeOption.来访信息)
                    {
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = "访客来访";
                        }
                    }
                    if (info.MsgType == MsgTypeOption.文本)
                    {
                        if (info.MessageTime > lastinmessagetime)
                        {
                            contactwords = info.Content;
                            lastinmessagetime = info.MessageTime;
                        }
                    }
                    // Every visitor message counts, whatever its type.
                    inmsgcount++;
                    clientnoreplaymsgcount++;
                }
                else if (message.MsgActionType == MsgActionTypeOption.客服消息)
                {
                    // An agent reply resets the no-reply counter. For visitor, visitor, agent,
                    // visitor the final count is 1.
                    clientnoreplaymsgcount = 0;
                    outmsgcount++;
                    if (info.MsgType == MsgTypeOption.图片)
                    {
                        if (string.IsNullOrEmpty(MediaMsgManager.GetLocalFile(session.AppID, session.ClientID, info.Content)))
                        {
                            contactInfo.UnLoadImgList.Add(info.Content);
                        }
                    }
                    if (info.MessageTime > lastoutmessagetime)
                    {
                        lastoutmessagetime = info.MessageTime;
                    }
                }
            }
            // Only a visitor message that produced a preview marks the contact unread. If the
            // visitor sent only non-text messages, StartWaitReplyTime keeps the 1990 sentinel,
            // because lastinmessagetime never advanced.
            if (!string.IsNullOrEmpty(contactwords))
            {
                contactInfo.ContactWords = contactwords;
                contactInfo.LastInMsgTime = lastinmessagetime;
                contactInfo.StartWaitReplyTime = lastinmessagetime;
                contactInfo.IsUnRead = true;
            }
            // Unread and no-reply counts are the same number: visitor messages since the last
            // agent reply.
            contactInfo.UnReadMsgCount = clientnoreplaymsgcount;
            contactInfo.ClientNoReplyMsgCount = clientnoreplaymsgcount;
            contactInfo.InMsgCount = inmsgcount;
            contactInfo.OutMsgCount = outmsgcount;
            contactInfo.LastOutMsgTime = lastoutmessagetime;


            // Same "session new to ContactList" test as in AddInfoToContact, passed to
            // ToSessionHtml.
            bool bo;
            if (ContactList.Find(n => n.SessionID == contactInfo.NewSession.ID) == null)
            {
                bo = true;
            }
            else
            {
                bo = false;
            }
            // Renders the whole session with neutral defaults for the previous message.
            contactInfo.HtmlToShow = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(contactInfo.NewSession, bo, default(ActionTypeOption), DateTime.MinValue, "");
            contactInfo.SystemMsg = sysMsg;
            contactInfo.InformationMsg = infoMsg;
            // The server's session times replace the values derived from the messages above.
            contactInfo.LastInMsgTime = session.LastRecieveTime;
            contactInfo.LastOutMsgTime = session.LastSendTime;
            // An empty owner or a 退回 status counts as unassigned. 转接拒绝, 关闭 and 超时中断 become
            // History, 热情邀请 becomes Online with a fixed preview, and anything else becomes
            // Waiting.
            if (string.IsNullOrEmpty(contactInfo.UserID) || session.SessionStatus == SessionStatusOption.退回)
            {

                if (session.SessionStatus == SessionStatusOption.转接拒绝 || session.SessionStatus == SessionStatusOption.关闭 || session.SessionStatus == SessionStatusOption.超时中断)
                {
                    contactInfo.ContactState = ContactState.History;
                }
                else if (session.SessionStatus == SessionStatusOption.热情邀请)
                {

                    contactInfo.ContactState = ContactState.Online;
                    contactInfo.ContactWords = "访客访问";
                }
                else
                {
                    contactInfo.ContactState = ContactState.Waiting;
                }
            }
            else
            {
                // The session is treated as the current user's when UserID equals theirs or
                // contains it as a substring. Here 临时关闭 maps to Past, the three closed statuses to
                // History, 转接中 to Transfer with the last system message as TransferContent, 热情邀请
                // to Online, and the rest to Doing.
                if (contactInfo.UserID == ShellBllGlobal.User.UserID || contactInfo.UserID.Contains(ShellBllGlobal.User.UserID))
                {
                    //如果会话指定接受人是我
                    if (session.SessionStatus == SessionStatusOption.临时关闭)
                    {
                        contactInfo.ContactState = ContactState.Past;
                    }
                    else if (session.SessionStatus == SessionStatusOption.超时中断 || session.SessionStatus == SessionStatusOption.转接拒绝 || session.SessionStatus == SessionStatusOption.关闭)
                    {
                        contactInfo.ContactState = ContactState.History;
                    }
                    else if (session.SessionStatus == SessionStatusOption.转接中)
                    {
                        contactInfo.ContactState = ContactState.Transfer;
                        contactInfo.TransferContent = sysMsg;
                    }
                    else if (session.SessionStatus == SessionStatusOption.热情邀请)
                    {
                        contactInfo.ContactState = ContactState.Online;
                        contactInfo.ContactWords = "访客访问";
                    }
                    else
                    {
                        contactInfo.ContactState = ContactState.Doing;
                    }
                }
                else
                {

                    // Sessions owned by a colleague map to OthersHistory, Transfer, OthersPast or
                    // Others. 热情邀请 has no branch here, so it lands in Others.
                    if (session.SessionStatus == SessionStatusOption.关闭 || session.SessionStatus == SessionStatusOption.转接拒绝 || session.SessionStatus == SessionStatusOption.超时中断)
                    {
                        contactInfo.ContactState = ContactState.OthersHistory;
                    }
                    else if (session.SessionStatus == SessionStatusOption.转接中)
                    {
                        contactInfo.ContactState = ContactState.Transfer;
                    }
                    else if (session.SessionStatus == SessionStatusOption.临时关闭)
                    {
                        contactInfo.ContactState = ContactState.OthersPast;
                    }
                    else
                    {
                        contactInfo.ContactState = ContactState.Others;
                    }
                }
            }
            return contactInfo;
        }
        /// <summary>
        /// Applies one company pack to the in-memory model. Any exception is recorded by
        /// MyException.Record, which abandons the rest of the pack, including events not yet
        /// raised. Monitor.Exit in finally releases lockflag either way.
        /// </summary>
        void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            try
            {
                Monitor.Enter(lockflag);

                //在线用户
                List<CacheUserParam> cachelist = e.CompanyPackeModel.UserList;
                //会话消息
                List<CompanySessionParam> sessionlist = e.CompanyPackeModel.SessionList;


                // Events are kept in the order they are added. Within this method GroupIndex pairs
                // with states as 0 Waiting, 1 Doing, 2 Online, 3 Past or History, and 9 Others or
                // OthersPast; group 9 events also carry the owning colleague's UserID.
                List<ContactEventInfo> CEInfoList = new List<ContactEventInfo>();

                // One payload per kind, keyed by ContactID. The popup, system and notice payloads
                // are raised separately after all sessions are processed.
                NewMsgEventArgs msge = new NewMsgEventArgs();
                NewMsgEventArgs sysmsge = new NewMsgEventArgs();
                NewMsgEventArgs infomsge = new NewMsgEventArgs();
                UserStateChangedArgs state = new UserStateChangedArgs();



                // A single matching notice is enough to raise UpdateTagData once for the whole
                // pack.
                if (e.CompanyPackeModel.InformList.Exists(n => n.InformType == CompanyInformTypeOption.客户标签 || n.InformType == CompanyInformTypeOption.会话标签))
                {
                    if (UpdateTagData != null)
                    {
                        UpdateTagData(this, null);
                    }
                }

                // Reply-setting notices caused by the current user are ignored, so only changes
                // made by others trigger a reload.
                if (e.CompanyPackeModel.InformList.Exists(n => (n.InformType == CompanyInformTypeOption.接收回复接收 || n.InformType == CompanyInformTypeOption.接收回复发送) && n.UserID != ShellBllGlobal.User.UserID))
                {
                    if (UpdateReplyData != null)
                    {
                        UpdateReplyData(this, null);
                    }
                }
                // Both branches end with the pack's task appended, so flag is true whenever the
                // pack carries at least one task.
                bool flag = false;
                foreach (var item in e.CompanyPackeModel.AutoInviteGuestList)
                {
                    if (InventTaskList.Exists(n => n.ID == item.ID))
                    {
                        InventTaskList.RemoveAll(n => n.ID == item.ID);
                        InventTaskList.Add(item);
                        flag = true;
                    }
                    else
                    {
                        InventTaskList.Add(item);
                        flag = true;
                    }
                }
                if (InventTaskChanged != null && flag)
                {
                    InventTaskChanged(this, null);
                }
                #region 用户上线通知
                // The OnlineUserList lock is taken and released per user. Offline users are
                // removed. Any other status adds the user only if absent and not the current user,
                // so an existing entry is not refreshed with the new status object.
                foreach (var item in cachelist)
                {
                    try
                    {
                        LockManage.LockFlagEnter(OnlineUserList);
                        if (item.UserOnlineStatus == UserOnlineStatusOption.下线)
                        {
                            if (OnlineUserList.Exists(n => n.UserID == item.UserID))
                            {
                                OnlineUserList.RemoveAll(n => n.UserID == item.UserID);
                            }
                        }
                        else
                        {

                            if (!OnlineUserList.Exists(n => n.UserID == item.UserID) && item.UserID != ShellBllGlobal.User.UserID)
                            {
                                OnlineUserList.Add(item);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(OnlineUserList);
                    }
                    // A GroupList entry gets the new user object and a timestamp built from
                    // TickTime, since MinValue.AddTicks(t) is the DateTime with t ticks. Statuses
                    // 在线, 离开, 忙碌 and 下线 map to GroupState 0 to 3. Any other status updates User
                    // and time but leaves GroupState and adds nothing to the event.
                    if (GroupList.Exists(n => n.ID == item.UserID))
                    {
                        ContactGroupInfo user = GroupList.Find(n => n.ID == item.UserID);
                        user.User = item;
                        user.LastStateChangeTime = DateTime.MinValue.AddTicks(item.TickTime);

                        if (item.UserOnlineStatus == UserOnlineStatusOption.在线)
                        {
                            user.GroupState = 0;
                            state.GroupList.Add(user);
                        }
                        if (item.UserOnlineStatus == UserOnlineStatusOption.离开)
                        {
                            user.GroupState = 1;
                            state.GroupList.Add(user);
                        }
                        if (item.UserOnlineStatus == UserOnlineStatusOption.忙碌)
                        {
                            user.GroupState = 2;
                            state.GroupList.Add(user);
                        }
                        if (item.UserOnlineStatus == UserOnlineStatusOption.下线)
                        {
                            user.GroupState = 3;
                            state.GroupList.Add(user);
                        }

                    }
                }

                //排序

                if (state.GroupList.Count > 0)
                {
                    // Sorted by GroupState ascending, then by User.OnlineTime ascending, so online
                    // colleagues come first and GroupState 4 entries last. The sort only runs when
                    // some known colleague changed.
                    GroupList.Sort((x, y) =>
                    {
                        if (x.GroupState != y.GroupState)
                        {
                            return x.GroupState >= y.GroupState ? 1 : -1;
                        }
                        if (x.User.OnlineTime != y.User.OnlineTime)
                        {
                            return x.User.OnlineTime >= y.User.OnlineTime ? 1 : -1;
                        }
                        return 0;
                    });
                    OnUserStateChanged(state);
                }

                #endregion

                #region 消息处理

                // Every session in the pack is reconciled against ContactList by ContactID.
                // Exactly one state branch below matches, since a converted contact has a single
                // state.
                foreach (var session in sessionlist)
                {
                    ContactInfo contactInfo = ConvertToContactInfo(session);


                    // Triggered only when the first entry with this ContactID has no session.
                    // RemoveAll then drops every entry for the ContactID, so the branches below
                    // treat the contact as not present.
                    if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID && n.NewSession == null))
                    {
                        ContactInfo stateinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);
                        ContactList.RemoveAll(n => n.ContactID == contactInfo.ContactID);
                        CEInfoList.Add(new ContactEventInfo() { contactinfo = stateinfo, GroupIndex = 2, Type = ContactEventType.Remove });
                    }



                    if (!string.IsNullOrEmpty(contactInfo.SystemMsg))
                    {
                        sysmsge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.SystemMsg);
                    }
                    if (!string.IsNullOrEmpty(contactInfo.InformationMsg))
                    {
                        infomsge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.InformationMsg);
                    }
                    //如果联系人是历史联系人的情况
                    if (contactInfo.ContactState == ContactState.History)
                    {
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在等待列表中
                            if (tempinfo.ContactState == ContactState.Waiting)
                            {
                                //删除等待列表的
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.Remove });
                                AddInfoToContact(tempinfo, contactInfo);
                                ContactList.Remove(tempinfo);

                            }
                            //如果联系人在会话中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                //删除会话的列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Remove });
                                AddInfoToContact(tempinfo, contactInfo);
                                ContactList.Remove(tempinfo);
                            }
                            //如果联系人在沟通列表中
                            if (tempinfo.ContactState == ContactState.Doing)
                            {
                                //删除沟通列表
                                if (contactInfo.NewSession.SessionStatus == SessionStatusOption.超时中断)
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    tempinfo.ContactState = ContactState.History;
                                    tempinfo.ContactWords = "系统自动关闭对话";
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.NewAdd });
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });
                                }
                                else
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });
                                    ContactList.Remove(tempinfo);
                                }
                            }
                            //如果联系人在过去列表中
                            if (tempinfo.ContactState == ContactState.Past)
                            {
                                //删除
                                if (contactInfo.NewSession.SessionStatus == SessionStatusOption.超时中断)
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    tempinfo.ContactState = ContactState.History;
                                    tempinfo.ContactWords = "系统自动关闭对话";
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Update });
                                }
                                else
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });
                                    ContactList.Remove(tempinfo);
                                }
                            }
                            //如果联系人在他人等待列表中
                            if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                            {
                                //删除
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.Remove,
                                    UserID = tempinfo.UserID
                                });
                                ContactList.Remove(tempinfo);
                            }
                        }
                    }
                    //如果联系人是他人历史联系人的情况

                    if (contactInfo.ContactState == ContactState.OthersHistory)
                    {
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);
                            //如果联系人在他人对话列表中

                            //删除他人对话列表
                            CEInfoList.Add(new ContactEventInfo()
                            {
                                contactinfo = tempinfo,
                                GroupIndex = 9,
                                Type = ContactEventType.Remove,
                                UserID = tempinfo.UserID
                            });
                            ContactList.Remove(tempinfo);
                        }
                    }

                    //如果联系人是在线访客的情况
                    if (contactInfo.ContactState == ContactState.Online)
                    {
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在会话列表中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Online;
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Update });
                            }
                            //如果联系人在过去或历史列表中
                            if (tempinfo.ContactState == ContactState.Past || tempinfo.ContactState == ContactState.History)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Online;
                                if (AuthMange.CanInventOnlineContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.NewAdd });
                                }
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });
                            }
                            //如果联系人在他人沟通列表中
                            if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Online;
                                if (AuthMange.CanInventOnlineContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.NewAdd });
                                }
                                // The Remove event copies the old owner's UserID before the next
                                // lines clear it. The event's contactinfo still points at
                                // tempinfo, so handlers reading contactinfo.UserID will see the
                                // cleared value.
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.Remove,
                                    UserID = tempinfo.UserID
                                });
                                tempinfo.UserID = string.Empty;
                                tempinfo.UserName = string.Empty;
                            }
                        }
                        else//如果联系人在联系人列表中不存在
                        {
                            if (AuthMange.CanInventOnlineContact(contactInfo.NewSession.FromUserID))
                            {
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = 2, Type = ContactEventType.NewAdd });
                            }
                            ContactList.Add(contactInfo);
                        }
                        //添加会话弹出窗消息
                        if (contactInfo.NewSession.MessageList.Count > 0)
                        {
                            msge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.HtmlToShow);
                        }
                    }

                    //如果联系人是等待联系人的情况
                    if (contactInfo.ContactState == ContactState.Waiting)
                    {
                        //如果联系人在联系人列表中存在
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在会话列表中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Waiting;

                                //更新联系人
                                if (AuthMange.CanAccepContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.NewAdd });
                                }
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Remove });

                            }

                            //如果联系人在沟通列表中
                            else if (tempinfo.ContactState == ContactState.Doing)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Waiting;
                                if (AuthMange.CanAccepContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.NewAdd });
                                }
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });

                            }
                            //如果联系人在过去列表中
                            else if (tempinfo.ContactState == ContactState.Past || tempinfo.ContactState == ContactState.History)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Waiting;
                                //更新联系人
                                if (AuthMange.CanAccepContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.NewAdd });
                                }
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });

                            }
                            //如果联系人在他人沟通列表中
                            else if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Waiting;
                                // This extra event carries the new converted object, not the
                                // stored contact, with GroupIndex -1.
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = -1, Type = ContactEventType.NewAdd });
                                if (AuthMange.CanAccepContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.NewAdd });
                                }
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.Remove,
                                    UserID = tempinfo.UserID
                                });
                                tempinfo.UserID = string.Empty;
                                tempinfo.UserName = string.Empty;
                            }
                            //如果联系人在等待列表中
                            else if (tempinfo.ContactState == ContactState.Waiting)
                            {
                                //添加消息
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新等待联系人
                                if (AuthMange.CanAccepContact(tempinfo.NewSession.FromUserID))
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.Update });
                                }
                            }
                        }
                        else//如果联系人在联系人列表中不存在
                        {
                            // For an unseen waiting contact, the GroupIndex -1 NewAdd is queued
                            // even when the group 0 NewAdd is withheld by the permission check.
                            if (AuthMange.CanAccepContact(contactInfo.NewSession.FromUserID))
                            {
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = 0, Type = ContactEventType.NewAdd });
                            }
                            CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = -1, Type = ContactEventType.NewAdd });
                            ContactList.Add(contactInfo);
                        }
                        //添加会话弹出窗消息
                        if (contactInfo.NewSession.MessageList.Count > 0)
                        {
                            msge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.HtmlToShow);
                        }
                    }

                    //如果联系人是沟通联系人的情况
                    else if (contactInfo.ContactState == ContactState.Doing)
                    {
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在会话列表中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Doing;
                                // Taking over from Online or Waiting stamps the local clock as the
                                // last incoming time, replacing the server time AddInfoToContact
                                // just copied in.
                                tempinfo.LastInMsgTime = DateTime.Now;
                                //删除会话列表中的
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Remove });

                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;
                                //添加沟通列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                            }
                            //如果联系人在等待列表中
                            else if (tempinfo.ContactState == ContactState.Waiting)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Doing;
                                tempinfo.LastInMsgTime = DateTime.Now;

                                //删除等待联系人列表中
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.Remove });

                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;
                                //更新联系人
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                            }
                            //如果联系人在他人沟通列表中
                            else if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Doing;
                                // Here NewAdd to group 1 is queued before Remove from group 9. The
                                // Remove still captures the previous owner's UserID, because the
                                // overwrite comes after it.
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                                //删除他人对话列表
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.Remove,
                                    UserID = tempinfo.UserID
                                });
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;
                            }
                            //如果联系人在历史列表中
                            else if (tempinfo.ContactState == ContactState.Past || tempinfo.ContactState == ContactState.History)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                // A reopened Past or History contact only moves back to Doing if
                                // the merged session holds at least one visitor or agent message.
                                // Otherwise it stays put and only group 3 is updated.
                                if (tempinfo.NewSession.MessageList.Exists(n => n.MsgActionType == MsgActionTypeOption.客服消息 || n.MsgActionType == MsgActionTypeOption.访客消息))
                                {

                                    tempinfo.ContactState = ContactState.Doing;
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });
                                }
                                else
                                {
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Update });
                                }
                            }

                            else if (tempinfo.ContactState == ContactState.Doing)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                if (tempinfo.StartWaitReplyTime == DateTime.MinValue)
                                {
                                    tempinfo.StartWaitReplyTime = contactInfo.StartWaitReplyTime;
                                }
                                // Inserted at the front rather than appended, so handlers see
                                // updates to ongoing conversations before the other events of this
                                // pack.
                                CEInfoList.Insert(0, new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Update });
                            }
                            else if (tempinfo.ContactState == ContactState.Transfer)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //如果是自己转接的
                                tempinfo.ContactState = ContactState.Doing;
                                // Coming from Transfer, the contact becomes Doing with only a
                                // NewAdd; no Remove event is queued for a previous group.
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                            }
                        }
                        else//如果联系人在联系人列表中不存在
                        {
                            CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = 1, Type = ContactEventType.NewAdd });
                            CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = -1, Type = ContactEventType.NewAdd });
                            ContactList.Add(contactInfo);
                        }
                        //添加会话弹出窗消息
                        if (contactInfo.NewSession.MessageList.Count > 0)
                        {
                            msge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.HtmlToShow);
                        }
                    }
                    else if (contactInfo.ContactState == ContactState.Past)
                    {
                        #region 过去

                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在会话列表中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.History;
                                ContactList.Remove(tempinfo);
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Remove });

                            }
                            else if (tempinfo.ContactState == ContactState.Waiting)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.History;
                                ContactList.Remove(tempinfo);
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.Remove });

                            }
                            //如果联系人在沟通列表中
                            else if (tempinfo.ContactState == ContactState.Doing)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.Past;
                                tempinfo.StartPastTime = DateTime.Now;
                                //更新联系人
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.NewAdd });


                            }
                            //如果联系人在过去列表中
                            else if (tempinfo.ContactState == ContactState.Past)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Update });

                            }

                        }
                        else//如果联系人在联系人列表中不存在
                        {
                            contactInfo.StartPastTime = DateTime.Now;
                            CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = 3, Type = ContactEventType.NewAdd });

                            ContactList.Add(contactInfo);
                        }
                        //添加会话弹出窗消息
                        if (contactInfo.NewSession.MessageList.Count > 0)
                        {
                            msge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.HtmlToShow);
                        }

                        #endregion
                    }
                    else if (contactInfo.ContactState == ContactState.Others)
                    {
                        #region 他人

                        //如果联系人在联系人列表中存在
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);

                            //如果联系人在会话列表中
                            if (tempinfo.ContactState == ContactState.Online)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新联系人
                                tempinfo.ContactState = ContactState.Others;


                                //删除会话列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 2, Type = ContactEventType.Remove });
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;

                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });


                            }
                            //如果联系人在等待列表中
                            else if (tempinfo.ContactState == ContactState.Waiting)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新联系人
                                tempinfo.ContactState = ContactState.Others;

                                //删除会话列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 0, Type = ContactEventType.Remove });
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;

                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });


                            }

                            //如果联系人在沟通列表中
                            else if (tempinfo.ContactState == ContactState.Doing)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新联系人
                                tempinfo.ContactState = ContactState.Others;
                                //删除会话列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;

                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });


                            }
                            //如果联系人在过去列表中
                            else if (tempinfo.ContactState == ContactState.Past || tempinfo.ContactState == ContactState.History)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新联系人
                                tempinfo.ContactState = ContactState.Others;
                                //删除会话列表
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;

                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });

                            }
                            //如果联系人在转接中
                            else if (tempinfo.ContactState == ContactState.Transfer)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                //更新联系人
                                tempinfo.ContactState = ContactState.Others;
                                tempinfo.UserID = contactInfo.UserID;
                                tempinfo.UserName = contactInfo.UserName;

                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = tempinfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });
                            }

                            //如果联系人在他人等待列表中
                            else if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                            {
                                //如果联系人不在所选属组中
                                if (tempinfo.UserID != contactInfo.UserID)
                                {

                                    AddInfoToContact(tempinfo, contactInfo);
                                    //异动联系人
                                    tempinfo.ContactState = ContactState.Others;

                                    //删除原接受人列表
                                    CEInfoList.Add(new ContactEventInfo()
                                    {
                                        contactinfo = tempinfo,
                                        GroupIndex = 9,
                                        Type = ContactEventType.Remove,
                                        UserID = tempinfo.UserID
                                    });
                                    //添加新接受人列表
                                    tempinfo.UserID = contactInfo.UserID;
                                    tempinfo.UserName = contactInfo.UserName;
                                    CEInfoList.Add(new ContactEventInfo()
                                    {
                                        contactinfo = tempinfo,
                                        GroupIndex = 9,
                                        Type = ContactEventType.NewAdd,
                                        UserID = contactInfo.UserID
                                    });
                                }
                                else//如果联系人在所选属组中
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    //更新联系人
                                    tempinfo.ContactState = ContactState.Others;
                                    CEInfoList.Add(new ContactEventInfo()
                                    {
                                        contactinfo = tempinfo,
                                        GroupIndex = 9,
                                        Type = ContactEventType.Update,
                                        UserID = contactInfo.UserID
                                    });
                                }
                            }
                        }
                        else//联系人不在联系人列表中
                        {
                            // An unknown contact whose owner is not in GroupList is stored
                            // together with a placeholder colleague using GroupState 4, but no
                            // contact event is queued for it.
                            if (GroupList.Exists(n => n.ID == contactInfo.UserID))
                            {
                                ContactList.Add(contactInfo);
                                //添加接收人未重复客户
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = contactInfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });
                            }
                            else
                            {
                                //增加组联系人，因为系统不会发送
                                ContactGroupInfo cgiinfo = new ContactGroupInfo()
                                {
                                    ID = contactInfo.UserID,
                                    Name = contactInfo.UserName,
                                    GroupState = 4
                                };

                                ContactList.Add(contactInfo);
                                GroupList.Add(cgiinfo);
                            }
                        }
                        //添加会话弹出窗消息
                        if (contactInfo.NewSession.MessageList.Count > 0)
                        {
                            msge.NewMsgDic.Add(contactInfo.ContactID, contactInfo.HtmlToShow);
                        }
                        #endregion
                    }

                    else if (contactInfo.ContactState == ContactState.OthersPast)
                    {
                        #region 他人过去

                        //如果联系人在联系人列表中存在
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);
                            if (tempinfo.ContactState == ContactState.Others)
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                                tempinfo.ContactState = ContactState.OthersPast;
                                tempinfo.StartPastTime = DateTime.Now;
                            }
                        }
                        else//联系人不在联系人列表中
                        {
                            if (GroupList.Exists(n => n.ID == contactInfo.UserID))
                            {
                                ContactList.Add(contactInfo);
                                //添加接收人未重复客户
                                CEInfoList.Add(new ContactEventInfo()
                                {
                                    contactinfo = contactInfo,
                                    GroupIndex = 9,
                                    Type = ContactEventType.NewAdd,
                                    UserID = contactInfo.UserID
                                });
                            }
                            else
                            {
                                //增加组联系人，因为系统不会发送
                                ContactGroupInfo cgiinfo = new ContactGroupInfo()
                                {
                                    ID = contactInfo.UserID,
                                    Name = contactInfo.UserName,
                                    GroupState = 4
                                };

                                ContactList.Add(contactInfo);
                                GroupList.Add(cgiinfo);
                            }
                        }

                        #endregion
                    }


                    else if (contactInfo.ContactState == ContactState.Transfer)
                    {
                        #region 转接

                        //如果联系人在联系人列表中存在
                        if (ContactList.Exists(n => n.ContactID == contactInfo.ContactID))
                        {
                            ContactInfo tempinfo = ContactList.Find(n => n.ContactID == contactInfo.ContactID);
                            //如果转接给别人的
                            if (contactInfo.NewSession.FromUserID == ShellBllGlobal.User.UserID)
                            {
                                if (tempinfo.ContactState == ContactState.Doing)
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 1, Type = ContactEventType.Remove });
                                }
                                else if (tempinfo.ContactState == ContactState.Past)
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = 3, Type = ContactEventType.Remove });
                                }

                            }
                            else if (contactInfo.UserID == ShellBllGlobal.User.UserID || contactInfo.UserID.Contains(ShellBllGlobal.User.UserID))//如果转接给自己的
                            {
                                // A transfer to the current user of a contact held by a colleague
                                // queues a GroupIndex -1 Transfer event. Contacts in other states
                                // are left untouched, not even merged.
                                if (tempinfo.ContactState == ContactState.Others || tempinfo.ContactState == ContactState.OthersPast)
                                {
                                    AddInfoToContact(tempinfo, contactInfo);
                                    CEInfoList.Add(new ContactEventInfo() { contactinfo = tempinfo, GroupIndex = -1, Type = ContactEventType.Transfer });
                                }
                            }
                            else
                            {
                                AddInfoToContact(tempinfo, contactInfo);
                            }

                        }
                        else
                        {
                            // An unseen contact in transfer is stored only when the transfer
                            // targets the current user; transfers between colleagues are dropped.
                            if (contactInfo.UserID == ShellBllGlobal.User.UserID || contactInfo.UserID.Contains(ShellBllGlobal.User.UserID))//如果转接给自己的
                            {
                                CEInfoList.Add(new ContactEventInfo() { contactinfo = contactInfo, GroupIndex = -1, Type = ContactEventType.Transfer });
                                ContactList.Add(contactInfo);
                            }
                        }

                        #endregion
                    }
                }

                // The payloads are raised in a fixed order: popups, system messages, notices, then
                // the batched contact events. Each is raised only when it is non-empty, and all of
                // them while lockflag is still held.
                if (msge.NewMsgDic.Count > 0)
                {
                    OnGetNewMsg(msge);
                }
                if (sysmsge.NewMsgDic.Count > 0)
                {
                    OnGetNewSysMsg(sysmsge);
                }
                if (infomsge.NewMsgDic.Count > 0)
                {
                    OnGetNewInfoMsg(infomsge);
                }
                if (CEInfoList.Count > 0)
                {
                    ConversationEventArgs ceinfo = new ConversationEventArgs()
                    {
                        ContactEventInfoList = CEInfoList,
                    };
                    OnGetConversation(ceinfo);
                }
                #endregion
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                Monitor.Exit(lockflag);
            }
        }
        #endregion

        /// <summary>
        /// 时钟消息，通知模块更时
        /// </summary>
        void ShellBllGlobal_TimeInfoUpdateEvent(object sender, EventArgs e)
        {

        }


        #region 历史联系人
        /// <summary>
        /// Loads one page of 20 guests from the report service and appends them to
        /// HistoryContactList as History contacts. The caller's FilterParam is changed in place. On
        /// a failed request total stays 0 and nothing is appended.
        /// </summary>
        public void GetHistoryContact(GuestFileterParam FilterParam, int pageNum, out int total)
        {
            total = 0;
            //获取数据
            List<GuestInFo> guestlist = new List<GuestInFo>();
            // Admins see every guest, so the owner filter is cleared and sharing is off. Other
            // users are limited to their own guests, plus shared ones if
            // AuthMange.CanViewPubContact allows.
            if (ShellBllGlobal.IsAdmin())
            {
                //如果当前用户是管理
                FilterParam.UserID = string.Empty;
                FilterParam.ShareGuest = false;
            }
            else
            {
                //如果当前用户不是管理员
                FilterParam.UserID = ShellBllGlobal.User.UserID;
                FilterParam.ShareGuest = AuthMange.CanViewPubContact();
            }
            FilterParam.PageSize = 20;
            FilterParam.PageIndex = pageNum;

            string content = FilterParam.ToEncode();
            RequestResultParam resultParam = ReportServiceProxy.Instance.Post("API/GuestDataAPI/Paging", content);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.操作成功)
            {
                PagingResult newpage = new PagingResult();
                newpage.ToDecode(resultParam.Result);
                guestlist.ToDecode(newpage.Content);
                total = newpage.TotalCount;
            }
            //获取数据
            foreach (var item in guestlist)
            {
                ContactInfo ctinfo = new ContactInfo();
                ctinfo.AppID = item.AppID;
                ctinfo.ContactID = item.ID;
                ctinfo.ContactImg = item.HeadImgUrl;
                ctinfo.ContactName = item.Name;
                ctinfo.GuestInfo = item;
                ctinfo.ContactWords = item.Remark;
                ctinfo.ClientVisitCount = item.SessionTotal;
                ctinfo.ContactState = ContactState.History;
                HistoryContactList.Add(ctinfo);
            }
        }


        /// <summary>
        /// Same request as GetHistoryContact, but with 50 per page, no change to
        /// HistoryContactList, and the result returned. For admins the caller's UserID filter is
        /// kept rather than cleared. A failed request returns an empty list and total 0.
        /// </summary>
        public List<GuestInFo> GetGuestInfo(GuestFileterParam FilterParam, int pageNum, out int total)
        {
            List<GuestInFo> guestlist = new List<GuestInFo>();
            total = 0;
            if (ShellBllGlobal.IsAdmin())
            {
                //如果当前用户是管理
                FilterParam.ShareGuest = false;
            }
            else
            {
                //如果当前用户不是管理员
                FilterParam.UserID = ShellBllGlobal.User.UserID;
                FilterParam.ShareGuest = AuthMange.CanViewPubContact();
            }
            FilterParam.PageSize = 50;
            FilterParam.PageIndex = pageNum;

            string content = FilterParam.ToEncode();
            RequestResultParam resultParam = ReportServiceProxy.Instance.Post("API/GuestDataAPI/Paging", content);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.操作成功)
            {
                PagingResult newpage = new PagingResult();
                newpage.ToDecode(resultParam.Result);
                guestlist.ToDecode(newpage.Content);
                total = newpage.TotalCount;
            }

            return guestlist;
        }

        #endregion

        /// <summary>
        /// 开始工作
        /// </summary>
        public void StartWork()
        {
            // Removing before adding keeps a single subscription however often StartWork is
            // called. Settings and quick replies are loaded after the handlers are attached.
            ShellBllGlobal.GotCompanyPack -= new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);
            ShellBllGlobal.GotCompanyPack += new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);


            ShellBllGlobal.TimeInfoUpdateEvent -= new EventHandler(ShellBllGlobal_TimeInfoUpdateEvent);
            ShellBllGlobal.TimeInfoUpdateEvent += new EventHandler(ShellBllGlobal_TimeInfoUpdateEvent);

            ConversationSettingManager.LoadAllSetting();

            ShortCutReplyManager.GetReply();
        }
        #region 发送消息

        /// <summary>
        /// 停止工作
        /// </summary>
        public void StopWork()
        {
            // Only the company pack subscription is removed; the TimeInfoUpdateEvent handler stays
            // attached.
            ShellBllGlobal.GotCompanyPack -= new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);

        }

        /// <summary>
        /// Sends through the company message API as the current user. The domain code comes from
        /// the contact's session, or from the AppID when there is none. Returns an empty string on
        /// success and the server's message on failure.
        /// </summary>
        private string SendMsgToServer(string msg, ContactInfo contactinfo, MsgTypeOption type = MsgTypeOption.文本消息)
        {
            WeiXinSendMessageParam sendp = new WeiXinSendMessageParam()
            {
                AppID = contactinfo.AppID,
                ClientID = contactinfo.ContactID,
                Content = msg,
                MsgType = type,
                UserID = ShellBllGlobal.User.UserID,
                UserName = ShellBllGlobal.User.UserName
            };
            string param = sendp.ToEncode();
            string domaincode = string.Empty;
            if (contactinfo.NewSession != null)
            {
                domaincode = contactinfo.NewSession.DomainCode;

            }
            else
            {
                domaincode = WeiXininfoManager.GetWeixinDomainCode(contactinfo.AppID);
            }
            RequestResultParam result = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/SendMessage", param, contactinfo.AppID, domaincode);

            if (result.ResultCodeRefer != RequestResultCodeRefer.操作成功)
            {
                return result.Msg;
            }
            return string.Empty;
        }

        /// <summary>
        /// 发送客户消息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public string SendMsg(string msg, ContactInfo contactinfo)
        {
            // IsNeedInvent decides the route: contacts without an open session go through
            // WeiXininfoManager, the rest through SendMsgToServer as plain text.
            if (IsNeedInvent(contactinfo))
            {
                return WeiXininfoManager.SendMsg(msg, contactinfo.AppID, contactinfo.ContactID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            }
            else
            {
                return SendMsgToServer(msg, contactinfo, MsgTypeOption.文本消息);
            }
        }


        /// <summary>
        /// 发送客户媒体
        /// </summary>
        public string SendMedia(string mediaPath, ContactInfo contactinfo, MsgTypeOption type)
        {
            // For an open session, the file is uploaded first and the returned server path is sent
            // as message content. An empty path short-circuits with a fixed error text instead of
            // sending.
            if (IsNeedInvent(contactinfo))
            {
                return WeiXininfoManager.SendMedia(mediaPath, contactinfo.AppID, contactinfo.ContactID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, type);
            }
            else
            {

                UploadMediaReturn umReturn = UploadMedia(mediaPath, contactinfo.AppID);
                if (string.IsNullOrEmpty(umReturn.FilePath))
                {
                    return "媒体文件上传失败";
                }
                return SendMsgToServer(umReturn.FilePath, contactinfo, type);
            }
        }

        /// <summary>
        /// 发送客户图文
        /// </summary>
        public string SendArticle(string html, ContactInfo contactinfo)
        {
            // Same routing as SendMsg; the open-session path sends the HTML as a 图文 message.
            if (IsNeedInvent(contactinfo))
            {
                return WeiXininfoManager.SendArticle(html, contactinfo.AppID, contactinfo.ContactID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            }
            else
            {
                return SendMsgToServer(html, contactinfo, MsgTypeOption.图文);
            }
        }

        /// <summary>
        /// 发送客户图片链接
        /// </summary>
        public string SendLinkImg(string url, ContactInfo contactinfo)
        {
            // Same routing; the open-session path sends the URL as a 图片 message.
            if (IsNeedInvent(contactinfo))
            {
                return WeiXininfoManager.SendLinkImg(url, contactinfo.AppID, contactinfo.ContactID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            }
            else
            {
                return SendMsgToServer(url, contactinfo, MsgTypeOption.图片);
            }
        }

        /// <summary>
        /// 发送客户语音链接
        /// </summary>
        public string SendLinkVoice(string url, ContactInfo contactinfo)
        {
            // Same routing; the open-session path sends the URL as a 语音 message.
            if (IsNeedInvent(contactinfo))
            {
                return WeiXininfoManager.SendLinkVoice(url, contactinfo.AppID, contactinfo.ContactID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            }
            else
            {
                return SendMsgToServer(url, contactinfo, MsgTypeOption.语音);
            }
        }
        /// <summary>
        /// Returns false when either the given contact or the ContactList entry with the same
        /// ContactID has a session that is not History or OthersHistory. For example, a history
        /// contact with no session whose visitor is currently Doing returns false. SendMsgToServer
        /// is then called with the history contact, so its domain code comes from
        /// WeiXininfoManager.
        /// </summary>
        private bool IsNeedInvent(ContactInfo contactinfo)
        {
            //如果会话存在且不是历史联系人，需要通过公司接口进行消息发送
            if (contactinfo.NewSession != null
                    && contactinfo.ContactState != ContactState.History && contactinfo.ContactState != ContactState.OthersHistory)
            {
                return false;
            }
            ContactInfo tempContact = ContactList.Find(n => n.ContactID == contactinfo.ContactID);
            //如果会话列表中存在未关闭的会话，也通过公司接口发送
            if (tempContact != null && tempContact.NewSession != null
                && tempContact.ContactState != ContactState.History && tempContact.ContactState != ContactState.OthersHistory)
            {
                return false;
            }
            //否则需要进入微社区发送消息
            return true;
        }


        /// <summary>
        /// 上传媒体文件
        /// </summary>
        private UploadMediaReturn UploadMedia(string mediaPath, string appid)
        {
            // Uploads the file to the WeChat web API for the app's domain using that domain's
            // token, then decodes the upload result into the returned object.
            UploadMediaReturn umReturn = new UploadMediaReturn();
            string domaincode = WeiXininfoManager.GetWeixinDomainCode(appid);
            string token = TokenManager.GetWeiXinToken(appid, domaincode);
            HttpUploadUtil hUpload = new HttpUploadUtil(TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/FileDataAPI/UploadMediaMessage", mediaPath);
            hUpload.Token = token;
            hUpload.Upload();
            umReturn.ToDecode(hUpload.ResultParam.Result);
            return umReturn;
        }
        #endregion
        #region 会话相关

        /// <summary>
        /// 认领会话
        /// </summary>
        /// <param name="contactinfo">需认领会话</param>
        /// <returns>返回能否认领</returns>
        public ContactInfo GetClient(ContactInfo contactinfo)
        {
            // Asks the server to assign the session to the current user. The contact is recorded
            // in WatiingToDoingList before the request; GetClientFail undoes that. Returns the
            // contact only when the server answered with a failure code. Success and a failed HTTP
            // call both return null, the latter only recorded.
            ContactInfo errorInfo = null;
            //增加认领会话集合
            WatiingToDoingList.Add(contactinfo);

            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/ReceptionClient";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", ShellBllGlobal.User.UserID);
            postdata.Add("SessionID", contactinfo.SessionID);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    ServerError.RecordServerError(resultInfo);
                    errorInfo = contactinfo;
                    // 用户关系受限 restarts the shell via ShellBllGlobal.ReStart, in addition to
                    // recording the error. The other session calls below react to it in the same
                    // way.
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(httpResult);
            }
            return errorInfo;
        }

        /// <summary>
        /// 拒绝客户
        /// </summary>
        /// <param name="contactinfo">客户</param>
        public ContactInfo RefuseClient(ContactInfo contactinfo)
        {
            // Uses the same reception endpoint as GetClient but sends an empty UserID, which is
            // how the session is released. The return value follows GetClient's convention.
            ContactInfo contactInfo = null;

            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/ReceptionClient";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", "");
            postdata.Add("SessionID", contactinfo.SessionID);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    contactInfo = contactinfo;
                    ServerError.RecordServerError(resultInfo);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(httpResult);
            }
            return contactInfo;
        }

        /// <summary>
        /// 认领客户失败
        /// </summary>
        /// <param name="contactinfo"></param>
        public void GetClientFail(ContactInfo contactinfo)
        {
            WatiingToDoingList.Remove(contactinfo);
        }

        /// <summary>
        /// 接受转接
        /// </summary>
        /// <param name="contactinfo">客户</param>
        public string AcceptTransfer(ContactInfo contactinfo)
        {
            // Same reception call as GetClient, but it reports as text: empty on success, the
            // server's message, or the HTTP status message. It does not touch WatiingToDoingList.
            string result = string.Empty;
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/ReceptionClient";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", ShellBllGlobal.User.UserID);
            postdata.Add("SessionID", contactinfo.SessionID);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    result = resultInfo.Msg;
                    ServerError.RecordServerError(resultInfo);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                result = httpResult.StatusMessage;
                ServerError.RecordServerError(httpResult);
            }
            return result;
        }

        /// <summary>
        /// 转接会话
        /// </summary>
        /// <param name="targetID">被转接客服用户id</param>
        /// <param name="reason">转接原因</param>
        public void TransferConversation(ContactInfo contactinfo, string targetID, string reason)
        {
            // Posts the target user and reason. Returns nothing, so failures are visible only
            // through ServerError records.
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/TransferSession";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", ShellBllGlobal.User.UserID);
            postdata.Add("ToUserID", targetID);
            postdata.Add("SessionID", contactinfo.SessionID);
            postdata.Add("Message", reason);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.操作成功)
                {
                    return;
                }
                else
                {
                    ServerError.RecordServerError(resultInfo);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(httpResult);
            }
        }

        /// <summary>
        /// 关闭会话
        /// </summary>
        /// <param name="contactInfo">关闭的客户</param>
        /// <param name="reason">关闭会话原因</param>
        /// <returns></returns>
        public bool CloseClientSession(ContactInfo contactInfo, string reason)
        {
            // True only when the server returns 操作成功; HTTP failures and error codes both give
            // false.
            bool result = false;
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/CloseSession";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", ShellBllGlobal.User.UserID);
            postdata.Add("SessionID", contactInfo.SessionID);
            postdata.Add("Message", reason);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.操作成功)
                {
                    result = true;
                }
                else
                {
                    ServerError.RecordServerError(resultInfo);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(httpResult);
            }
            return result;
        }

        /// <summary>
        /// 后退会话
        /// </summary>
        /// <param name="contactinfo">需后退的客户</param>
        /// <param name="reason">后退原因</param>
        /// <returns></returns>
        public bool BackSession(ContactInfo contactinfo, string reason)
        {
            // Same contract as CloseClientSession, against the BackSession endpoint.
            bool result = false;
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/BackSession";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("UserID", ShellBllGlobal.User.UserID);
            postdata.Add("SessionID", contactinfo.SessionID);
            postdata.Add("Message", reason);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.操作成功)
                {
                    result = true;

                }
                else
                {
                    ServerError.RecordServerError(resultInfo);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(httpResult);
            }
            return result;
        }

        /// <summary>
        /// 从微社区获取图片
        /// </summary>
        /// <param name="contactinfo"></param>
        public void GetImg(ContactInfo contactinfo)
        {
            // Downloads the contact's queued images and video thumbnails in the background, then
            // rewrites their placeholders in HtmlToShow. LockManage on the contact is held for the
            // whole batch. The queue is copied under lockflag, so new keys appended meanwhile are
            // left for a later call.
            if (contactinfo.UnLoadImgList.Count > 0)
            {
                //实时载入控件
                Task.DoAsyncTask(() =>
                {
                    //保护线程继续工作
                    try
                    {
                        string domaincode = GetDomainCode(contactinfo);

                        LockManage.LockFlagEnter(contactinfo);
                        List<string> keys;
                        lock (lockflag)
                        {
                            keys = new List<string>(contactinfo.UnLoadImgList);
                        }
                        // Keys are taken in queue order. Once the loop finishes, the first
                        // keys.Count entries are the ones processed, which is why RemoveRange
                        // starts at 0.
                        for (int i = 0; i < keys.Count; i++)
                        {
                            string key = keys[i];
                            string domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
                            if (!string.IsNullOrEmpty(domain))
                            {
                                // The ".videoImg" suffix is stripped before decoding and before
                                // building the URL, and the "#ActionMediaUrl#" marker is stripped
                                // from the URL key. The local file is always MediaID plus ".jpg".
                                GetMediaFileParam gmfp = key.Replace(".videoImg", "").ToDecode<GetMediaFileParam>();
                                string httpurl = FileHelper.UrlCombine(domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace(".videoImg", "").Replace("#ActionMediaUrl#", ""));
                                string localfilename = ShellBllGlobal.GetWeiXinClientDataPath(contactinfo.AppID, contactinfo.ContactID);
                                localfilename = FileHelper.PathCombine(localfilename, @"\" + gmfp.MediaID + ".jpg");
                                HttpDownloadUtil hdl = new HttpDownloadUtil(httpurl, localfilename);
                                hdl.Token = TokenManager.GetWeiXinToken(contactinfo.AppID, domaincode);
                                hdl.Download();

                                // The re-encode and the event only happen when someone subscribes
                                // to FileDownloadedEvent.
                                if (FileDownloadedEvent != null)
                                {


                                    if (File.Exists(localfilename))
                                    {
                                        string temp = Path.ChangeExtension(localfilename, ".tempjpg");
                                        // The image is re-saved as JPEG to a temp file, then
                                        // swapped in. The Bitmap is disposed before File.Delete
                                        // because an image loaded with FromFile keeps its file
                                        // locked until disposed.
                                        using (Bitmap bt = (Bitmap)Bitmap.FromFile(localfilename))
                                        {
                                            bt.Save(temp, ImageFormat.Jpeg);
                                        }
                                        File.Delete(localfilename);
                                        File.Move(temp, localfilename);


                                        FileDownloadedEventArgs msgfde = new FileDownloadedEventArgs()
                                        {
                                            contactInfo = contactinfo,
                                            key = key.Replace(".videoImg", ""),
                                            path = localfilename,
                                            ExtandName = "jpg",
                                        };
                                        FileDownloadedEvent(this, msgfde);

                                    }
                                    else
                                    {
                                        MyLog.Record("DownLoadFile", "文件下载失败:" + localfilename + "-----------" + httpurl);

                                    }



                                }

                                // Runs for every key, whether or not the download produced a file.
                                UpdataHtmlofImg(contactinfo, key, localfilename);




                            }

                        }
                        lock (lockflag)
                        {
                            // Entries are removed only after a complete pass. If an exception
                            // escapes the loop, the whole snapshot stays queued.
                            contactinfo.UnLoadImgList.RemoveRange(0, keys.Count);
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        //允许继续影响会话数据
                        LockManage.LockFlagExit(contactinfo);
                    }
                }, null, "   加载中，请稍后...");
            }
        }

        /// <summary>
        /// 暂存图片到相应微信粉丝的文件夹
        /// 防止重复下载图片，
        /// </summary>
        /// <param name="contactinfo"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public string SaveMediaFile(ContactInfo contactinfo, string path)
        {
            //新图片的MD5
            string md5name = FileHelper.GetMD5Hash(path);
            string micrpath = ShellBllGlobal.GetWeiXinClientDataPath(contactinfo.AppID, contactinfo.ContactID);
            micrpath = FileHelper.PathCombine(micrpath, @"\" + md5name + ".jpg");
            FileHelper.CreateFolder(micrpath);
            if (!File.Exists(micrpath))//先查看本地是否有文件，如果没有就进行复制
            {
                File.Copy(path, micrpath);
            }
            File.Delete(path);
            return micrpath;
        }

        /// <summary>
        /// 根据会话消息的ID更改，会话的消息体内容和图片存放路径
        /// </summary>
        /// <param name="contactinfo"></param>
        /// <param name="key"></param>
        /// <param name="path"></param>
        public void UpdataHtmlofImg(ContactInfo contactinfo, string key, string path)
        {
            //查看文件是否是视频预览图
            if (key.EndsWith(".videoImg"))
            {
                // For a video thumbnail, the placeholder's id is the key without its suffix. The
                // replacement keeps the play overlay image and uses the local path as both id and
                // src.
                Uri u = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                string vp = AppDomain.CurrentDomain.BaseDirectory + "img\\videoplay.png";
                string oldstr = "<img style=\"margin:5px 0\" id=\"" + System.Net.WebUtility.HtmlEncode(key.Replace(".videoImg", "")) + "\" class=\"maxWidthImg\" src =\"" + u.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + vp + "\"/></a>";
                string newstr = "<img style=\"margin:5px 0\" id=\"" + path + "\" class=\"maxWidthImg\" src =\"" + path + "\";/><img style=\"position:absolute;top:30px;left:45px;\" src=\"" + vp + "\"/></a>";
                contactinfo.HtmlToShow = contactinfo.HtmlToShow.Replace(oldstr, newstr);
            }
            else//如果是实际文件
            {
                // GetImgSize is read as width at index 0 and height at index 1. Both go into the
                // new img tag, and the link's href becomes the local path.
                int[] imgsize = MediaMsgManager.GetImgSize(path);
                Uri u = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                string oldstr = "<a id=\"" + System.Net.WebUtility.HtmlEncode(key) + "Link\" href=\"" + System.Net.WebUtility.HtmlEncode(key) + "\"><img style=\"margin:5px 0\" id=\"" + System.Net.WebUtility.HtmlEncode(key) + "\" src =\"" + u.ToString() + "\"/></a>";
                string newstr = "<a href=\"" + path + "\"><img style=\"margin:5px 0\" id=\"" + path + "\" src =\"" + path + "\"" + " width=\"" + imgsize[0] + "\";height=\"" + imgsize[1] + "\"/></a>";
                contactinfo.HtmlToShow = contactinfo.HtmlToShow.Replace(oldstr, newstr);
            }
        }

        /// <summary>
        /// 从微社区获取语音
        /// </summary>
        /// <param name="contactinfo"></param>
        public void GetVoice(ContactInfo contactinfo, string msgid, Guid id)
        {
            // Finds the voice message by its ID in WeixinMsgList. If a local copy exists, the
            // event is raised straight away on the calling thread, with ".amr" in the path swapped
            // for ".wav". Otherwise the file is downloaded in the background.
            string domaincode = GetDomainCode(contactinfo);
            VoiceMessageRecord vmr = contactinfo.WeixinMsgList.Find(n => n.ID == msgid).Content.ToEntity<VoiceMessageRecord>();
            string key = vmr.VoiceID;
            string localfilename = MediaMsgManager.GetLocalFile(contactinfo.AppID, contactinfo.ContactID, key.Replace("#ActionMediaUrl#", ""));
            if (!string.IsNullOrEmpty(localfilename))
            {
                FileDownloadedEventArgs ArgsWAV = new FileDownloadedEventArgs()
                {
                    contactInfo = contactinfo,
                    key = msgid,
                    path = localfilename.Replace(".amr", ".wav"),
                    ExtandName = "wav",
                    ID = id,
                };
                if (FileDownloadedEvent != null)
                {
                    FileDownloadedEvent(this, ArgsWAV);
                }

            }
            else
            {
                //实时载入控件
                Task.DoAsyncTask(() =>
                {
                    string domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
                    if (!string.IsNullOrEmpty(domain))
                    {
                        GetMediaFileParam gmfp = key.ToDecode<GetMediaFileParam>();
                        string httpurl = FileHelper.UrlCombine(domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                        string localFile = ShellBllGlobal.GetWeiXinClientDataPath(contactinfo.AppID, contactinfo.ContactID);
                        localFile = FileHelper.PathCombine(localFile, @"\" + gmfp.MediaID + gmfp.MediaFormat);
                        HttpDownloadUtil hdl = new HttpDownloadUtil(httpurl, localFile);
                        hdl.Token = TokenManager.GetWeiXinToken(contactinfo.AppID, domaincode);
                        hdl.Download();
                        FileDownloadedEventArgs msgfde = null;
                        // AMR files are converted to WAV with FFmpeg and reported by the WAV path.
                        // MP3 is reported as downloaded, still labelled "wav". Any other format
                        // raises no event.
                        if (gmfp.MediaFormat == ".amr")
                        {
                            string wavFile = localFile.Replace(".amr", ".wav");
                            string amrFile = localFile;
                            //将amr格式文件转为wav格式
                            FFmpegUtil util = new FFmpegUtil();
                            util.SetMediaInFo(amrFile);
                            util.ToEncode(ToEncodeMediaTypeOpation.MediaToWAV, wavFile);
                            msgfde = new FileDownloadedEventArgs()
                            {
                                contactInfo = contactinfo,
                                key = msgid,
                                path = wavFile,
                                ExtandName = "wav",
                                ID = id,
                            };
                        }
                        else if (gmfp.MediaFormat == ".mp3")
                        {
                            msgfde = new FileDownloadedEventArgs()
                            {
                                contactInfo = contactinfo,
                                key = msgid,
                                path = localFile,
                                ExtandName = "wav",
                                ID = id,
                            };
                        }

                        if (FileDownloadedEvent != null && msgfde != null)
                        {
                            FileDownloadedEvent(this, msgfde);
                        }
                    }
                }, null, "   加载中，请稍后...");
            }
        }

        /// <summary>
        /// 获取视频
        /// </summary>
        /// <param name="contactinfo"></param>
        /// <param name="msgid"></param>
        /// <param name="id"></param>
        public void GetVideo(ContactInfo contactinfo, string msgid, Guid id)
        {
            // The video key comes from the message's VideoID. A local copy is reported at once,
            // preferring a sibling whose path has "mp4" replaced by "wmv" if that file exists.
            // Otherwise the download runs in the background.
            string domaincode = GetDomainCode(contactinfo);
            ReceiveVideoMessageRecordModel rrm = contactinfo.WeixinMsgList.Find(n => n.ID == msgid).Content.ToEntity<ReceiveVideoMessageRecordModel>();
            string key = rrm.VideoID;
            string localfilename = MediaMsgManager.GetLocalFile(contactinfo.AppID, contactinfo.ContactID, key.Replace("#ActionMediaUrl#", ""));
            if (!string.IsNullOrEmpty(localfilename))
            {
                if (File.Exists(localfilename.Replace("mp4", "wmv")))
                {
                    localfilename = localfilename.Replace("mp4", "wmv");
                }

                FileDownloadedEventArgs ArgsMP4 = new FileDownloadedEventArgs()
                {
                    contactInfo = contactinfo,
                    key = msgid,
                    path = localfilename,
                    ExtandName = "mp4",
                    ID = id
                };
                if (FileDownloadedEvent != null)
                {
                    FileDownloadedEvent(this, ArgsMP4);
                }
            }
            else
            {
                //实时载入控件
                Task.DoAsyncTask(() =>
                {
                    string domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
                    if (!string.IsNullOrEmpty(domain))
                    {
                        GetMediaFileParam gmfp = key.ToDecode<GetMediaFileParam>();
                        string httpurl = FileHelper.UrlCombine(domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                        string localFile = ShellBllGlobal.GetWeiXinClientDataPath(contactinfo.AppID, contactinfo.ContactID);
                        localFile = FileHelper.PathCombine(localFile, @"\" + gmfp.MediaID + gmfp.MediaFormat);
                        HttpDownloadUtil hdl = new HttpDownloadUtil(httpurl, localFile);
                        hdl.Token = TokenManager.GetWeiXinToken(contactinfo.AppID, domaincode);
                        hdl.Download();
                        // An MP4 is converted to WMV after download only when the OS major version
                        // is not 6. The event is raised afterwards with ExtandName "mp4", even if
                        // the file is missing.
                        if (File.Exists(localFile) && localFile.ToLower().EndsWith(".mp4") && Environment.OSVersion.Version.Major != 6)
                        {
                            //转换媒体格式
                            string wmvPath = localFile.Replace(".mp4", ".wmv");
                            string mp4Path = localFile;
                            //将mp4格式文件转为wmv格式
                            FFmpegUtil util = new FFmpegUtil();
                            util.SetMediaInFo(mp4Path);
                            util.ToEncode(ToEncodeMediaTypeOpation.MediaTowmv, wmvPath);
                            localFile = wmvPath;
                        }
                        FileDownloadedEventArgs msgfde = new FileDownloadedEventArgs()
                        {
                            contactInfo = contactinfo,
                            key = msgid,
                            path = localFile,
                            ExtandName = "mp4",
                            ID = id,
                        };
                        if (FileDownloadedEvent != null)
                        {
                            FileDownloadedEvent(this, msgfde);
                        }
                    }
                }, null, "   加载中，请稍后...");
            }
        }

        /// <summary>
        /// 转换失败的视频
        /// </summary>
        /// <param name="contactinfo"></param>
        /// <param name="msgid"></param>

        public void GetFailedVideo(ContactInfo contactinfo,
            string msgid)
        {
            // Converts an already local MP4 to WMV in the background. A successful conversion
            // reports the WMV path; a failed one reports ExtandName "Error" with an error message.
            // Neither event sets ID.
            Task.DoAsyncTask(() =>
            {
                string domaincode = GetDomainCode(contactinfo);
                string key = contactinfo.WeixinMsgList.Find(n => n.ID == msgid).Content.ToEntity<ReceiveVideoMessageRecordModel>().VideoID;
                string localFilemp4 = MediaMsgManager.GetLocalFile(contactinfo.AppID, contactinfo.ContactID, key.Replace("#ActionMediaUrl#", ""));
                string localFilewmv = localFilemp4.Replace("mp4", "wmv");

                string mp4Path = localFilemp4;
                //将mp4格式文件转为wmv格式
                FFmpegUtil util = new FFmpegUtil();
                util.SetMediaInFo(mp4Path);
                MediaHandlerCompleteEnentArgs mhce = util.ToEncode(ToEncodeMediaTypeOpation.MediaTowmv, localFilewmv);
                if (mhce.Success)
                {
                    FileDownloadedEventArgs msgfde = new FileDownloadedEventArgs()
                    {
                        contactInfo = contactinfo,
                        key = msgid,
                        path = localFilewmv,
                        ExtandName = "mp4",
                    };
                    if (FileDownloadedEvent != null)
                    {
                        FileDownloadedEvent(this, msgfde);
                    }
                }
                else
                {
                    FileDownloadedEventArgs msgfde = new FileDownloadedEventArgs()
                    {
                        contactInfo = contactinfo,
                        key = msgid,
                        path = localFilewmv,
                        ErrorMsg = "此视频无法播放",
                        ExtandName = "Error",
                    };
                    if (FileDownloadedEvent != null)
                    {
                        FileDownloadedEvent(this, msgfde);
                    }
                }
            }, null, "   加载中，请稍后...");
        }

        /// <summary>
        /// 根据key获得Img本地连接
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetImgByKey(string appid, string key)
        {
            // No openid means the material library rather than a client's folder.
            return GetImgByKey(appid, null, key);
        }
        /// <summary>
        /// 根据key获得Img本地连接
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetImgByKey(string appid, string openid, string key)
        {
            // Returns an existing local copy first. Both branches make the same GetLocalFile call.
            if (string.IsNullOrEmpty(openid))
            {
                //如果首先判断本地素材库是否已经存在这个文件
                string localpath = MediaMsgManager.GetLocalFile(appid, openid, key.Replace("#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(localpath))
                {
                    return localpath;
                }

            }
            else
            {
                //如果首先判断本地是否已经存在这个文件
                string localpath = MediaMsgManager.GetLocalFile(appid, openid, key.Replace("#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(localpath))
                {
                    return localpath;
                }
            }

            // On a download, files without openid go to the app's material folder and others to
            // the client's folder. Either way the name is MediaID plus ".jpg", and the image is
            // re-saved as JPEG before the path is returned. An empty domain or a failed download
            // returns an empty string.
            string domaincode = WeiXininfoManager.GetWeixinDomainCode(appid);
            string domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
            if (!string.IsNullOrEmpty(domain))
            {
                GetMediaFileParam gmfp = key.ToDecode<GetMediaFileParam>();
                string httpurl = FileHelper.UrlCombine(domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                string localfilename = string.Empty;
                if (string.IsNullOrEmpty(openid))
                {
                    localfilename = ShellBllGlobal.GetWeiXinMaterialPath(appid);
                }
                else
                {
                    localfilename = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                }
                localfilename = FileHelper.PathCombine(localfilename, @"\" + gmfp.MediaID + ".jpg");
                HttpDownloadUtil hdl = new HttpDownloadUtil(httpurl, localfilename);
                hdl.Token = TokenManager.GetWeiXinToken(appid, domaincode);
                hdl.Download();
                if (File.Exists(localfilename))
                {
                    // The bitmap is disposed before File.Delete, because FromFile keeps the file
                    // locked while the image is open.
                    Bitmap bt = (Bitmap)Bitmap.FromFile(localfilename);
                    string temp = localfilename.Replace(gmfp.MediaFormat, ".tempjpg");
                    bt.Save(temp, ImageFormat.Jpeg);
                    bt.Dispose();
                    File.Delete(localfilename);
                    File.Move(temp, localfilename);

                    return localfilename;
                }
                else
                {
                    MyLog.Record("DownLoadFile", "文件下载失败:" + localfilename + "-----------" + httpurl);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据key获得Voice本地链接
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetVoiceByKey(string appid, string key)
        {
            // No openid means the material library.
            return GetVoiceByKey(appid, null, key);
        }
        /// <summary>
        /// 根据key获得Voice本地链接
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetVoiceByKey(string appid, string openid, string key)
        {
            // Without openid the local lookup uses the two-argument GetLocalFile; with openid it
            // uses the client-specific one.
            if (string.IsNullOrEmpty(openid))
            {
                //如果首先判断本地素材库是否已经存在这个文件
                string localpath = MediaMsgManager.GetLocalFile(appid, key.Replace("#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(localpath))
                {
                    return localpath;
                }
            }
            else
            {
                //如果首先判断本地素材库是否已经存在这个文件
                string localpath = MediaMsgManager.GetLocalFile(appid, openid, key.Replace("#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(localpath))
                {
                    return localpath;
                }
            }


            string domaincode = WeiXininfoManager.GetWeixinDomainCode(appid);
            string domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
            if (!string.IsNullOrEmpty(domain))
            {
                GetMediaFileParam gmfp = key.ToDecode<GetMediaFileParam>();
                string httpurl = FileHelper.UrlCombine(domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                string localFile = string.IsNullOrEmpty(openid) ? ShellBllGlobal.GetWeiXinMaterialPath(appid) : ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                localFile = FileHelper.PathCombine(localFile, @"\" + gmfp.MediaID + gmfp.MediaFormat);
                HttpDownloadUtil hdl = new HttpDownloadUtil(httpurl, localFile);
                hdl.Token = TokenManager.GetWeiXinToken(appid, domaincode);
                hdl.Download();
                if (File.Exists(localFile))
                {
                    // AMR is converted to WAV and the WAV path returned. MP3 is returned as is.
                    // Other formats, and downloads that left no file, fall through to an empty
                    // string.
                    if (gmfp.MediaFormat == ".amr")
                    {
                        string wavFile = localFile.Replace(".amr", ".wav");
                        string amrFile = localFile;
                        //将amr格式文件转为wav格式
                        FFmpegUtil util = new FFmpegUtil();
                        util.SetMediaInFo(amrFile);
                        util.ToEncode(ToEncodeMediaTypeOpation.MediaToWAV, wavFile);
                        return wavFile;
                    }
                    else if (gmfp.MediaFormat == ".mp3")
                    {
                        return localFile;
                    }
                }
            }
            return string.Empty;
        }
        #endregion
        #region 访客信息
        /// <summary>
        /// Posts the encoded client info to the WeChat client-data API with the app's token,
        /// wrapped in a GETSERVICE request model. Failures are only recorded.
        /// </summary>
        public void UpdataSessionClientRemark(ContactInfo contactinfo, WeiXinClientInFo clientinfo)
        {
            string domaincode = GetDomainCode(contactinfo);
            string token = TokenManager.GetWeiXinToken(contactinfo.AppID, domaincode);
            string content = clientinfo.ToEncode();
            RequestParamModel rpmodel = new RequestParamModel() { Action = ActionOption.GETSERVICE, Content = content, Token = token };
            string param = rpmodel.ToEncode();

            HttpRequestResultParam httpresult = HttpHelper.Post(TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientInFo", param);
            if (httpresult.Status)
            {
                RequestResultParam result = new RequestResultParam();
                result.ToEntity(httpresult.ResultString.ToDecode());
                if (result.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    ServerError.RecordServerError(result);
                }
            }
            else
            {
                ServerError.RecordServerError(httpresult);
            }
        }

        /// <summary>
        /// 设置会话所属标签
        /// </summary>
        /// <param name="contactinfo"></param>
        public void SetSessoinTag(ContactInfo contactinfo, List<GuestTagInFo> taglist)
        {
            // Sends the whole tag list encoded as one form field. Server errors are logged and
            // 用户关系受限 restarts the shell; an HTTP-level failure has no else branch and is ignored.
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/SetSessionTag";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("SessionID", contactinfo.SessionID);
            postdata.Add("SessionTagList", taglist.ToEncode());
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    MyLog.Record("conversationmanager", resultInfo.Msg);
                    if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.用户关系受限)
                    {
                        ShellBllGlobal.ReStart(null);
                    }
                }
            }
        }

        /// <summary>
        /// 设置会话备注
        /// </summary>
        /// <param name="contactinfo"></param>
        public void SetSessionRemark(ContactInfo contactinfo, string remark)
        {
            // Failures are only logged, under a fixed category; the caller gets no result.
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/SetSessionRemark";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("SessionID", contactinfo.SessionID);
            postdata.Add("SessionRemark", remark);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    MyLog.Record("设置会话备注失败", resultInfo.Msg);
                    return;
                }
            }
            else
            {
                MyLog.Record("设置会话备注失败", httpResult.ResultString);
            }
        }

        /// <summary>
        /// 设置会话访客名称
        /// </summary>
        /// <param name="contactinfo"></param>
        public void SetSessionClientName(ContactInfo contactinfo, string newName)
        {
            // Same pattern as SetSessionRemark, for the guest's display name.
            string url = ShellBllGlobal.WebDomin + "/API/MessageAPI/SetSessionGuestName";
            Dictionary<string, string> postdata = new Dictionary<string, string>();
            postdata.Add("Token", ShellBllGlobal.GetAccessToken(false));
            postdata.Add("SessionID", contactinfo.SessionID);
            postdata.Add("GuestName", newName);
            HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, postdata);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer != RequestResultCodeRefer.操作成功)
                {
                    MyLog.Record("设置会话访客名称失败", resultInfo.Msg);
                    return;
                }
            }
            else
            {
                MyLog.Record("设置会话访客名称失败", httpResult.ResultString);
            }
        }

        #endregion

        /// <summary>
        /// 获取会话信息
        /// </summary>
        /// <param name="sessionid">会话ID</param>
        /// <returns></returns>
        public WeiXinHistorySessionInFo GetSessionInfo(string sessionid)
        {
            // Asks the report service for one session's messages. The first returned session is
            // used, or null when the call fails or returns nothing.
            List<WeiXinHistorySessionInFo> tempsilist = new List<WeiXinHistorySessionInFo>();
            RequestResultParam resultParam = ReportServiceProxy.Instance.Post("/API/WeiXinReportDataAPI/GetMessage", sessionid);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.操作成功)
            {
                tempsilist.ToDecode(resultParam.Result);
            }
            if (tempsilist.Count > 0)
            {
                return tempsilist[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A null session yields a fixed "no more records" HTML block. Otherwise the HTML is
        /// rendered with the contact's domain code and app name, and every message is appended to
        /// WeixinMsgList. All image keys and video thumbnail keys are queued without a local-file
        /// check, then GetImg starts downloading them.
        /// </summary>
        public string GetSessionHtml(WeiXinHistorySessionInFo SessionInfo, ContactInfo contactinfo)
        {
            string result = string.Empty;
            if (SessionInfo == null)
            {
                result = @"<div style =""margin-top:5px;text-align:center;zoom:1""><p class=""sysText"">没有更多记录</p></div>";
            }
            else
            {
                string domaincode = GetDomainCode(contactinfo);
                string appname = WeiXininfoManager.GetWeixinAppName(contactinfo.AppID);
                result = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(SessionInfo.MessageList, appname, domaincode, SessionInfo);
                List<string> imgkeylist = new List<string>();
                foreach (var item in SessionInfo.MessageList)
                {
                    if (item.MsgType == MsgTypeOption.图片)
                    {
                        imgkeylist.Add(item.Content);
                    }
                    if (item.MsgType == MsgTypeOption.视频 || item.MsgType == MsgTypeOption.其他视频)
                    {
                        var prcm = item.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                        imgkeylist.Add(prcm.VideoThumbID + ".videoImg");
                    }
                    contactinfo.WeixinMsgList.Add(item);
                }
                contactinfo.UnLoadImgList.AddRange(imgkeylist);
                GetImg(contactinfo);
            }
            return result;
        }

        /// <summary>
        /// 获取会话Html
        /// </summary>
        /// <param name="SessionInfo"></param>
        /// <param name="contactinfo"></param>
        public string GetSessionHtml(WeiXinHistorySessionInFo SessionInfo, ContactInfo contactinfo, string appid)
        {
            string result = string.Empty;

            if (SessionInfo != null)
            {
                string domaincode = WeiXininfoManager.GetWeixinDomainCode(appid);
                string appname = WeiXininfoManager.GetWeixinAppName(appid);
                result = MsgHtmlConverter.WeiXinHtml.ToSessionHtml(SessionInfo.MessageList, appname, domaincode, SessionInfo);
                List<string> imgkeylist = new List<string>();
                foreach (var item in SessionInfo.MessageList)
                {
                    if (item.MsgType == MsgTypeOption.图片)
                    {
                        imgkeylist.Add(item.Content);
                    }
                    if (item.MsgType == MsgTypeOption.视频 || item.MsgType == MsgTypeOption.其他视频)
                    {
                        var prcm = item.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                        imgkeylist.Add(prcm.VideoThumbID + ".videoImg");
                    }
                    contactinfo.WeixinMsgList.Add(item);
                }
                contactinfo.UnLoadImgList.AddRange(imgkeylist);
            }

            return result;
        }
        #region 邀访
        /// <summary>
        /// 创建邀访
        /// </summary>
        public string CreatInventTask(AutoInviteGuestTaskInFo info)
        {
            // Saves the task through the company service. Returns an empty string on success or
            // the server's message on failure.
            string result = string.Empty;
            //服务端保存
            string param = info.ToEncode();
            RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Set", param);
            if (resultParam.ResultCodeRefer != RequestResultCodeRefer.操作成功)
            {
                result = resultParam.Msg;
            }
            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="info"></param>
        public string UpdateInventTask(AutoInviteGuestTaskInFo info)
        {
            // Posts to the same Set endpoint as CreatInventTask, so creating and updating differ
            // only in the task data sent.
            string result = string.Empty;
            //服务端保存
            string param = info.ToEncode();
            RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Set", param);
            if (resultParam.ResultCodeRefer != RequestResultCodeRefer.操作成功)
            {
                result = resultParam.Msg;
            }
            return result;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="searchStr"></param>
        /// <returns></returns>
        public PagingResult GetInventTask(int pageNum, int pageSize, string searchStr, DateTime starttime, DateTime endtime, string state, bool isAlldate)
        {
            // Builds the filter text the paging API receives. AND stays empty until a clause is
            // added, so the first clause has no leading joiner. For example, all dates, an admin,
            // state "2" and no search give "Status=2 ORDER BY CallTime DESC".
            PagingResult pageResult = new PagingResult();
            StringBuilder sb = new StringBuilder();
            string AND = string.Empty;
            if (!isAlldate)
            {
                sb.Append(@"(");
                // Times are written as "yyyy-MM-dd HH-mm-ss", with hyphens between the time parts.
                // The range includes starttime and excludes endtime.
                sb.Append(@"CallTime >= '" + starttime.ToString("yyyy-MM-dd HH-mm-ss") + @"'");
                AND = @" AND ";
                sb.Append(AND);
                sb.Append(@"CallTime < '" + endtime.ToString("yyyy-MM-dd HH-mm-ss") + @"'");
                sb.Append(@")");
            }
            //判断是否是管理员判断权限，非管理员只能看自己创建的
            if (!ShellBllGlobal.IsAdmin())
            {
                sb.Append(AND);
                sb.Append(@"UserID='" + ShellBllGlobal.User.UserID + @"'");
                AND = @" AND ";
            }
            if (!string.IsNullOrEmpty(state))
            {
                int stateValue;
                // A state that is not an integer is ignored rather than reported.
                if (int.TryParse(state, out stateValue))
                {
                    sb.Append(AND);
                    sb.Append(@"Status=" + stateValue);
                    AND = @" AND ";
                }
            }
            if (!string.IsNullOrEmpty(searchStr))
            {
                sb.Append(AND);
                // Single quotes in the search text are doubled before it goes inside the quoted
                // LIKE pattern.
                sb.Append(@"Remark LIKE '%" + searchStr.Replace("'", "''") + @"%'");
                AND = @" AND ";
            }
            sb.Append(" ORDER BY CallTime DESC");
            PagingParam pp = new PagingParam() { PageIndex = pageNum, PageSize = pageSize, Content = sb.ToString() };
            string param = pp.ToEncode();
            RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Paging", param);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.操作成功)
            {
                pageResult.ToDecode(resultParam.Result);
            }
            // A failed request returns an empty PagingResult.
            return pageResult;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public string DelInventTask(AutoInviteGuestTaskInFo task)
        {
            string result = string.Empty;
            // Only the task ID is sent, as the raw request body.
            string param = task.ID;
            RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/AutoInviteGuestDataAPI/Delete", param);
            if (resultParam.ResultCodeRefer != RequestResultCodeRefer.操作成功)
            {
                result = resultParam.Msg;
            }
            return result;
        }

        #endregion
        /// <summary>
        /// Only ViewType.History raises ShowViewEvent; other view types do nothing.
        /// </summary>
        public void ShowView(ViewType type)
        {
            if (type == ViewType.History)
            {
                if (ShowViewEvent != null)
                {
                    ShowViewEvent(this, new ShowViewEventArgs() { ViewType = type });
                }
            }
        }
        #region 会话基本信息
        /// <summary>
        /// Requests the allocation modes for the current user. Any HTTP or server failure returns
        /// an empty list, not null.
        /// </summary>
        public List<SessionAllotModeInFo> GetSessionAllotList()
        {
            RequestParamModel requestParam = new RequestParamModel();
            requestParam.Action = ActionOption.GETSERVICE;
            requestParam.Content = ShellBllGlobal.User.UserID;
            requestParam.Token = ShellBllGlobal.GetAccessToken(false);
            string url = ShellBllGlobal.WebDomin + @"/API/SessionConfigDataAPI/GetSessionAllotMode";
            string param = requestParam.ToEncode();
            HttpRequestResultParam httpResult = HttpHelper.Post(url, param);
            if (httpResult.Status)
            {
                RequestResultParam resultInfo = new RequestResultParam();
                resultInfo.ToEntity(httpResult.ResultString.ToDecode());
                if (resultInfo.ResultCodeRefer == RequestResultCodeRefer.操作成功)
                {
                    List<SessionAllotModeInFo> asl = new List<SessionAllotModeInFo>();
                    asl.ToDecode(resultInfo.Result);
                    return asl;
                }
            }

            return new List<SessionAllotModeInFo>();
        }

        #endregion
        #endregion
        #region 辅助方法

        /// <summary>
        /// 获得用户通讯录
        /// </summary>
        private void GetUserList()
        {
            // Every colleague starts at GroupState 3, the same value online notices use for 下线,
            // until a pack reports their real status.
            if (ShellBllGlobal.UserFriendList != null)
            {
                for (int i = 0; i < ShellBllGlobal.UserFriendList.Count; i++)
                {
                    ContactGroupInfo groupInfo = new ContactGroupInfo()
                    {
                        ID = ShellBllGlobal.UserFriendList[i].UserID,
                        Name = ShellBllGlobal.UserFriendList[i].UserName,
                        GroupState = 3
                    };
                    GroupList.Add(groupInfo);
                }
            }
        }
        /// <summary>
        /// The session's own domain code wins when present and non-empty; otherwise it is looked up
        /// by the contact's AppID.
        /// </summary>
        private string GetDomainCode(ContactInfo contactinfo)
        {
            if (contactinfo.NewSession != null && !string.IsNullOrEmpty(contactinfo.NewSession.DomainCode))
            {
                return contactinfo.NewSession.DomainCode;
            }
            else
            {
                return WeiXininfoManager.GetWeixinDomainCode(contactinfo.AppID);
            }
        }
        #endregion
    }
}
