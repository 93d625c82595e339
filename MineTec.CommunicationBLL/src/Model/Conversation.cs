/*
 * Models one visitor conversation for the signed-in agent. It can be built from a live session
 * snapshot, a guest record, a WeiXin client record or a recent-contact entry. Its state (Online,
 * Waitting, Doing, Others, Transfer, History, None) is derived on each read from SessionStatus and
 * from how UserID compares with ShellBllGlobal.User. The permission checks, labels and sort keys
 * all build on that state. Update merges session ticks into the properties, appends rendered HTML
 * to _content and MessageList, and raises events. The send methods use isNeedInvent to choose
 * between the invitation path in WeiXinInfoManager and a direct post through SendMsgToServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineTec.CompanyModel.SessionModel;
using System.Windows.Forms;
using MineTec.WeiXinModel;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ParamModel;
using WeldeRio.Utility.ConvertEntity;
using System.IO;
using WeldeRio.Utility.Model;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.Util;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CompanyModel;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 会话
    /// </summary>
    public class Conversation
    {
        /// <summary>
        /// History sessions loaded on demand, in load order. GetPreviousConversationContent takes
        /// the LastSessionID of the last entry to step further back. GetMessageByID and
        /// GetUnLoadImageMessage also search these sessions.
        /// </summary>
        private List<WeiXinHistorySessionInFo> _hisConversations = new List<WeiXinHistorySessionInFo>();
        /// <summary>
        /// Preview text copied from a recent-contact record. LastWord returns it for History recent
        /// or leave-message contacts; set(CompanySessionParam) clears it.
        /// </summary>
        private string _lastWord;
        /// <summary>
        /// Accumulated conversation HTML. Older history is prepended by
        /// GetPreviousConversationContent and new session ticks are appended by
        /// setConversationContent. UpdateContent swaps loading placeholders in it for real media
        /// paths.
        /// </summary>
        private string _content;
        /// <summary>
        /// Taken around the read-modify-write updates of _content: the prepend, the append and the
        /// placeholder replacements.
        /// </summary>
        private readonly object _contentLock = new object();
        /// <summary>
        /// Becomes true once set(CompanySessionParam) has run. VisitorType then uses the
        /// live-session rules even after the session closes into History.
        /// </summary>
        private bool isSessionConversation = false;
        /// <summary>
        /// Team user list as it was before the latest Update. IsNewTeamwork and
        /// IsNewRemoveFromTeamwork compare it with UserIDList to detect joining or leaving a team.
        /// </summary>
        private string _oldUserList;
        /// <summary>
        /// Holds the private copy built by the Draft setter. tryGetDraftString reads it to build
        /// the draft preview.
        /// </summary>
        private MessageEditResult draft;

        /// <summary>
        /// setConversationContent runs before set, so MessageList is still null and the HTML is
        /// built with the ReceiveEventMessage/MinValue defaults. It is marked as a new conversation
        /// that is not in cache. _oldUserList starts equal to UserIDList, so neither
        /// teamwork-change flag is raised for a fresh object.
        /// </summary>
        public Conversation(CompanySessionParam companySession)
        {
            setConversationContent(companySession, true, false);
            set(companySession);
            _oldUserList = companySession.TeamUserIDList;
        }

        /// <summary>
        /// Builds a guest-list entry with no live session: ConversationID is empty and
        /// SessionStatus is UserCloseSession. isClosed therefore reports it closed, and
        /// ConversationState is History.
        /// </summary>
        public Conversation( GuestInFo guestInfo)
        {
            AppID = guestInfo.AppID;
            ClientHeadImgUrl = guestInfo.HeadImgUrl;
            ClientID = guestInfo.ID;
            ClientName = guestInfo.Name;
            ConversationID = string.Empty;
            // The guest counts as First only when its Subscribe value is NoSubscribe.
            First = guestInfo.Subscribe == GuestSubscribeTypeOption.NoSubscribe;
            LastRecieveTime = guestInfo.LastReceiveTime;
            LastTime = guestInfo.LastTime;
            LastSessionID = guestInfo.LastSessionID;
            SendMsgState = true;
            Remark = guestInfo.Remark;
            SessionSource = SessionSourceOption.ClientOpenSession;
            SessionStatus = SessionStatusOption.UserCloseSession;
            SessionTotal = guestInfo.ComeTotal;
            // convertGuestType maps the guest type one to one and falls back to Web for unlisted
            // values.
            SessionType = convertGuestType(guestInfo.GuestType);
            UserID = guestInfo.UserID;
            UserName = guestInfo.UserName;
            Status = guestInfo.Status;
            GuestSubscribeType = guestInfo.Subscribe;
            UserIDList = guestInfo.TeamUserIDList;
            GuestState = guestInfo.GuestStatus.ToString();
        }

        /// <summary>
        /// Builds an entry from a WeiXin client record for the given appID. It is closed
        /// (UserCloseSession), so it reads as History until a session Update arrives.
        /// </summary>
        public Conversation(WeiXinClientInFo weixinClientInfo, string appID)
        {
            AppID = appID;
            ClientID = weixinClientInfo.OpenID;
            // A non-empty Remark takes precedence over the nickname for display.
            ClientName = string.IsNullOrEmpty(weixinClientInfo.Remark) ? weixinClientInfo.NickName : weixinClientInfo.Remark;
            ClientHeadImgUrl = weixinClientInfo.HeadImgUrl;
            ConversationID = string.Empty;
            // A client with zero or one recorded session counts as First.
            First = weixinClientInfo.SessionTotal <= 1;
            LastRecieveTime = weixinClientInfo.LastReceiveTime;
            LastTime = weixinClientInfo.LastCallTime;
            SendMsgState = true;
            Remark = weixinClientInfo.Comment;
            LastSessionID = weixinClientInfo.LastSessionID;

            SessionSource = SessionSourceOption.ClientOpenSession;
            SessionStatus = SessionStatusOption.UserCloseSession;
            SessionTotal = weixinClientInfo.SessionTotal;
            // Looks up the account configuration for appID on each construction. A missing
            // configuration makes the type Web.
            SessionType = convertWeiXinType(CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinInfo(appID), weixinClientInfo);
            // Integer cast of SubscribeGuest onto the enum, so the numeric values must line up
            // with GuestSubscribeTypeOption.
            GuestSubscribeType = (GuestSubscribeTypeOption)weixinClientInfo.SubscribeGuest;

            UserID = weixinClientInfo.LastUserID;
            UserName = weixinClientInfo.LastUserName;
            Status = weixinClientInfo.SubscribeStatus;
        }

        /// <summary>
        /// Derives the session type. A null config gives Web, and a SmallApp account gives SmallApp
        /// whatever the client flags are. A client that is neither subscribed nor blocked gives
        /// Interact. Every other case gives WeiXin; for example, SubscribeStatus false with Block
        /// true still yields WeiXin.
        /// </summary>
        private SessionTypeOption convertWeiXinType(WeiXinMPConfigInFo weixinInfo, WeiXinClientInFo clientInfo)
        {
            if (weixinInfo == null)
            {
                return SessionTypeOption.Web;
            }

            WeiXinMPConfigTypeOption type = weixinInfo.WeiXinMPType;

            if (type == WeiXinMPConfigTypeOption.SmallApp)
            {
                return SessionTypeOption.SmallApp;
            }

            if (!clientInfo.SubscribeStatus && !clientInfo.Block)
            {
                return SessionTypeOption.Interact;
            }

            return SessionTypeOption.WeiXin;
        }

        /// <summary>
        /// Recent-contact constructor. MessageList stays null and isSessionConversation stays
        /// false, so VisitorType uses the recent-contact rules while the object is History.
        /// </summary>
        public Conversation( RecentContactInfo recentContact)
        {
            set(recentContact);
        }

        #region properties
        public string AppID { get; private set; }

        /// <summary>
        /// Set only by set(CompanySessionParam). Objects built any other way keep it null until a
        /// session Update arrives, and DisplayAppName returns it outside History.
        /// </summary>
        public string AppName { get; private set; }

        public string ClientID { get; private set; }

        public string ClientName { get; private set; }

        public string ClientHeadImgUrl { get; private set; }

        /// <summary>
        /// Reset to 0 by each session set; no other code here assigns it.
        /// </summary>
        public double Duration { get; private set; }

        public DateTime EndTime { get; private set; }

        public bool First { get; private set; }

        public string LastSessionID { get; private set; }

        /// <summary>
        /// Null until the first session set creates it. Later session Updates only append converted
        /// ticks, so it grows with each Update and is never trimmed here.
        /// </summary>
        public List<WeiXinHistoryMessageInFo> MessageList { get; private set; }

        public string SessionSourceParam { get; private set; }

        public int ReceiveMessageCount { get; private set; }

        public int SendMessageCount { get; private set; }

        public string ConversationID { get; private set; }

        public string SessionRemark { get; private set; }

        public string Remark { get; private set; }

        public SessionSourceOption SessionSource { get; private set; }

        public string SessionTagID { get; private set; }

        public DateTime StartTime { get; private set; }

        public string UserID { get; private set; }

        public string UserName { get; private set; }

        public string UserIDList { get; private set; }

        public string DomainCode { get; private set; }

        public string FromUserID { get; private set; }

        public string FromUserName { get; private set; }

        /// <summary>
        /// Text the visitor is currently typing, as reported by the session. CanSendMessage turns a
        /// non-empty value into a typing notice in its info output.
        /// </summary>
        public string IsInputContent { get; private set; }

        public DateTime LastRecieveTime { get; private set; }

        public DateTime LastSendTime { get; private set; }

        public DateTime LastTime { get; private set; }

        public int NotResponseCount { get; private set; }

        public DateTime NotResponseTime { get; private set; }

        public double ResponseTime { get; private set; }

        public int ResponseCount { get; private set; }

        /// <summary>
        /// 微信后台48小时可对话状态
        /// </summary>
        public bool SendMsgState { get; private set; }

        public SessionStatusOption SessionStatus { get; private set; }

        public int SessionTotal { get; private set; }

        /// <summary>
        /// Publicly settable, unlike most properties here. Changing it affects the SmallApp and
        /// Interact branches of CanSendMessage, CanOrderInvent and isNeedInvent.
        /// </summary>
        public SessionTypeOption SessionType { get; set; }

        public bool SubscribeBroadcast { get; set; }

        public long TickTime { get; set; }

        public bool Status { get; set; }

        public GuestSubscribeTypeOption GuestSubscribeType { get; private set; }

        /// <summary>
        /// Comma-joined IDs of users who have read the session. IsUnRead tests it with substring
        /// Contains, and Read appends the current user locally.
        /// </summary>
        public string ReadUserIDs { get; private set; }

        public string GuestState { get; set; }

        /// <summary>
        /// Assigning replaces the whole accumulated HTML without taking _contentLock.
        /// GetConversationContent reloads history only while this is null or empty.
        /// </summary>
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }

        /// <summary>
        /// The ConversationState captured at the start of the session Update, before the new values
        /// were applied. StateChanged handlers can compare it with the recomputed
        /// ConversationState.
        /// </summary>
        public ConversationState OldState { get; private set; }

        /// <summary>
        /// StateChanged is raised by both Update overloads; the message events and
        /// GotNewClientPhoto are raised only by the session overload.
        /// </summary>
        public event EventHandler StateChanged;
        public event EventHandler<NewMessageEventArgs> GotNewClientMessage;
        public event EventHandler<NewMessageEventArgs> GotNewUserMessage;
        public event EventHandler<NewMessageEventArgs> GotNewMessage;
        public event EventHandler<NewMessageEventArgs> GotNewInfoMessage;
        public event EventHandler GotNewClientPhoto;

        public bool IsRecentContact { get; set; }

        public bool isLeaveMessageContact { get; set; }

        /// <summary>
        /// True only in the Others state, when the current user is now in UserIDList but was not in
        /// _oldUserList. The test is a substring match, so user "12" is found in "123,45" as well
        /// as in "12,45".
        /// </summary>
        public bool IsNewTeamwork
        {
            get
            {
                if (ConversationState != ConversationState.Others)
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(UserIDList) && UserIDList.Contains(ShellBllGlobal.User.UserID))
                {
                    if (string.IsNullOrEmpty(_oldUserList) || !_oldUserList.Contains(ShellBllGlobal.User.UserID))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The reverse of IsNewTeamwork. The state must be Others, the current user must appear in
        /// the previous team list, and the user must be absent from (or the list empty in) the
        /// current one.
        /// </summary>
        public bool IsNewRemoveFromTeamwork
        {
            get
            {
                if (ConversationState != ConversationState.Others)
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(_oldUserList) && _oldUserList.Contains(ShellBllGlobal.User.UserID))
                {
                    if (string.IsNullOrEmpty(UserIDList) || !UserIDList.Contains(ShellBllGlobal.User.UserID))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The getter returns the stored copy. The setter builds a new MessageEditResult with fresh
        /// lists, so later changes to the caller's Paths or MediaInfos do not reach the draft.
        /// value, value.Paths and value.MediaInfos must be non-null, because new
        /// List&lt;T&gt;(null) throws ArgumentNullException.
        /// </summary>
        public MessageEditResult Draft
        {
            get
            {
                return draft;
            }
            set
            {
                draft = new MessageEditResult();
                draft.Path = value.Path;
                draft.Paths = new List<string>(value.Paths);
                draft.TemplateInfo = value.TemplateInfo;
                draft.MediaInfo = value.MediaInfo;
                draft.MediaInfos = new List<WeiXinMaterialInFo>(value.MediaInfos);
                draft.Text = value.Text;
                draft.Type = value.Type;
            }
        }

        /// <summary>
        /// Preview line for the conversation list. In History, recent and leave-message contacts
        /// show the stored preview; otherwise the current user's own visitor shows Remark and
        /// anyone else's shows an owner label. Outside History, a non-empty draft preview replaces
        /// the last message.
        /// </summary>
        public string LastWord
        {
            get
            {
                if (ConversationState == ConversationState.History)
                {
                    if (IsRecentContact || this.isLeaveMessageContact)
                    {
                        return _lastWord;
                    }

                    if (UserID == ShellBllGlobal.User.UserID)
                    {
                        return Remark;
                    }
                    else
                    {
                        return string.Format("所属客服 : {0}", this.UserName);
                    }
                }

                string draftString = tryGetDraftString();

                if (string.IsNullOrEmpty(draftString))
                {
                    return getLastWord();
                }
                else
                {
                    return draftString;
                }
            }
        }

        /// <summary>
        /// Classification shown for the visitor. History objects that never held a live session use
        /// the recent-contact or GuestSubscribeType rules. Every other object, including closed
        /// session conversations, falls through to the live rules below.
        /// </summary>
        public VisitorType VisitorType
        {
            get
            {
                if (ConversationState == ConversationState.History && !isSessionConversation)
                {
                    // Checks run in priority order. For example, Status true, NotResponseCount 2
                    // and AutoCloseSession give LeaveMessage even when First is also true.
                    if ( IsRecentContact || this.isLeaveMessageContact)
                    {
                        if (!Status)
                        {
                            return VisitorType.Invalid;
                        }

                        if ((NotResponseCount > 0) && (SessionStatus == SessionStatusOption.AutoCloseSession))
                        {
                            return VisitorType.LeaveMessage;
                        }

                        if ((SendMessageCount > 0) && (ReceiveMessageCount == 0))
                        {
                            return VisitorType.Invent;
                        }

                        if (First)
                        {
                            return VisitorType.First;
                        }

                        return VisitorType.Valid;
                    }
                    else
                    {
                        // Maps GuestSubscribeType for guest-list and client entries. NotSubscribe
                        // depends on Status, and unlisted values give None.
                        switch (GuestSubscribeType)
                        {
                            case GuestSubscribeTypeOption.NotSubscribe:
                                if (Status)
                                {
                                    return VisitorType.None;
                                }
                                else
                                {
                                    return VisitorType.Invalid;
                                }
                            case GuestSubscribeTypeOption.All:
                                return VisitorType.None;
                            case GuestSubscribeTypeOption.NoSubscribe:
                                return VisitorType.NoContact;
                            case GuestSubscribeTypeOption.GuestSubscribe:
                                return VisitorType.OnlyVisit;
                            case GuestSubscribeTypeOption.GuestMessage:
                                return VisitorType.LeaveMessage;
                            case GuestSubscribeTypeOption.UserSubscribe:
                                return VisitorType.NoRespond;
                            default:
                                return VisitorType.None;
                        }
                    }
                }

                // Live rules in order: a returned session with no owner is Back, then First. Next,
                // a recent contact owned by or sent from another user is Replace. System-opened or
                // auto-invited sessions are Invent, and anything else is Visit.
                if (SessionStatus == SessionStatusOption.BackSession && string.IsNullOrEmpty(UserID))
                {
                    return VisitorType.Back;
                }

                if (First)
                {
                    return VisitorType.First;
                }

                if (UserID != ShellBllGlobal.User.UserID && !string.IsNullOrEmpty(UserID) && IsRecentContact)
                {
                    return VisitorType.Replace;
                }

                if (FromUserID != ShellBllGlobal.User.UserID && !string.IsNullOrEmpty(FromUserID) && IsRecentContact)
                {
                    return VisitorType.Replace;
                }

                if (SessionSource == SessionSourceOption.SystemOpenSession || SessionSource == SessionSourceOption.AutoInviteGuestSession || SessionSource == SessionSourceOption.SystemOpenSession)
                {
                    return VisitorType.Invent;
                }

                return VisitorType.Visit;
            }
        }

        /// <summary>
        /// Recomputed on every read from SessionStatus, UserID and the signed-in user, with no
        /// caching. A closed status gives History. Open sessions give Transfer first. With no
        /// owner, NewSession gives Online and anything else Waitting. With the current user as
        /// owner, NewSession gives Online and anything else Doing. Any other owner gives Others.
        /// </summary>
        public ConversationState ConversationState
        {
            get
            {
                if (!isClosed())
                {
                    if (SessionStatus == SessionStatusOption.TransferSession)
                        return ConversationState.Transfer;

                    if (string.IsNullOrEmpty(UserID))
                    {
                        if (SessionStatus == SessionStatusOption.NewSession)
                        {
                            return ConversationState.Online;
                        }

                        return ConversationState.Waitting;
                    }

                    // Ownership also matches when UserID merely contains the current user's ID,
                    // for example "a1,b2" for user "b2".
                    if (UserID == ShellBllGlobal.User.UserID||UserID.Contains(ShellBllGlobal.User.UserID))
                    {
                        if (SessionStatus == SessionStatusOption.NewSession)
                        {
                            return ConversationState.Online;
                        }

                        return ConversationState.Doing;
                    }

                    // Transfer has already returned above, so None is reached only for a
                    // NewSession owned by someone else. For example, UserID "u2" with the current
                    // user "u1" and NewSession gives None.
                    if (SessionStatus != SessionStatusOption.TransferSession && SessionStatus != SessionStatusOption.NewSession)
                    {
                        return ConversationState.Others;
                    }
                    else
                    {
                        return ConversationState.None;
                    }
                }

                return ConversationState.History;
            }
        }

        /// <summary>
        /// History entries sort by LastTime. Open ones use the later of LastSendTime and
        /// LastRecieveTime, or StartTime when both are MinValue. For example, a send at 10:05 and a
        /// receive at 10:02 give 10:05.
        /// </summary>
        public DateTime LastTimeForSort
        {
            get
            {
                if (ConversationState == ConversationState.History)
                    return LastTime;

                DateTime realLastTime;

                if (LastRecieveTime == DateTime.MinValue && LastSendTime == DateTime.MinValue)
                {
                    realLastTime = StartTime;
                }
                else
                {
                    if (LastSendTime > LastRecieveTime)
                    {
                        realLastTime = LastSendTime;
                    }
                    else
                    {
                        realLastTime = LastRecieveTime;
                    }
                }

                return realLastTime;
            }
        }

        /// <summary>
        /// Only Doing and Others can be unread, and a null ReadUserIDs always means read. With no
        /// team, the test is whether the owner's ID is in ReadUserIDs. For a team member or the
        /// owner, it is whether the current user's ID is there. For anyone else, it is unread only
        /// when ReadUserIDs is the empty string.
        /// </summary>
        public bool IsUnRead
        {
            get
            {
                if (ConversationState == ConversationState.Doing || ConversationState == ConversationState.Others)
                {
                    if (string.IsNullOrEmpty(UserIDList))
                    {
                        if (ReadUserIDs == null)
                        {
                            return false;
                        }

                        return !ReadUserIDs.Contains(UserID);
                    }

                    if (UserIDList.Contains(ShellBllGlobal.User.UserID) || UserID == ShellBllGlobal.User.UserID)
                    {
                        if (ReadUserIDs == null)
                        {
                            return false;
                        }

                        return !ReadUserIDs.Contains(ShellBllGlobal.User.UserID);
                    }

                    if (ReadUserIDs == null)
                    {
                        return false;
                    }

                    return string.IsNullOrEmpty(ReadUserIDs);
                }

                return false;
            }
        }

        /// <summary>
        /// History labels depend on how far back LastTime is. A different year gives yy/MM/dd and
        /// the same day-of-year gives HH:mm. One or two days earlier in the same year gives a
        /// yesterday or day-before label, and anything else gives MM-dd. For example, now on day 69
        /// and LastTime on day 68 gives the yesterday label. Open sessions show HH:mm of the same
        /// time LastTimeForSort picks.
        /// </summary>
        public string DisplayLastTime
        {
            get
            {
                if (ConversationState == ConversationState.History)
                {
                    if (DateTime.Now.Year != LastTime.Year)
                    {
                        return LastTime.ToString("yy/MM/dd");
                    }

                    if (DateTime.Now.DayOfYear == LastTime.DayOfYear)
                    {
                        return LastTime.ToString("HH:mm");
                    }

                    if (DateTime.Now.DayOfYear - 1 == LastTime.DayOfYear)
                    {
                        return "昨天";
                    }

                    if (DateTime.Now.DayOfYear - 2 == LastTime.DayOfYear)
                    {
                        return "前天";
                    }

                    return LastTime.ToString("MM-dd");
                }

                DateTime realLastTime;

                if (LastRecieveTime == DateTime.MinValue && LastSendTime == DateTime.MinValue)
                {
                    realLastTime = StartTime;
                }
                else
                {
                    if (LastSendTime > LastRecieveTime)
                    {
                        realLastTime = LastSendTime;
                    }
                    else
                    {
                        realLastTime = LastRecieveTime;
                    }
                }

                return realLastTime.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Owner label for the list. In History, this getter also refreshes UserName from the user
        /// directory as a side effect. Waitting and Online show FromUserName when it is set, with a
        /// source label for returned sessions. Doing and Others show UserName, and every other case
        /// gives an empty string.
        /// </summary>
        public string DisplayUserName
        {
            get
            {
                if (ConversationState == ConversationState.History)
                {
                    UserInFo userInfo = ShellBllGlobal.GetUserInfoByUserID(UserID);

                    if (userInfo != null)
                    {
                        UserName = userInfo.UserName;
                    }

                    if (IsRecentContact || this.isLeaveMessageContact)
                    {
                        return string.Format("上次接待客服 : {0}", this.UserName);
                    }
                    else
                    {
                        return string.Format("所属客服 : {0}", this.UserName);
                    }
                }
                else if (ConversationState == ConversationState.Waitting)
                {
                    if (!string.IsNullOrEmpty(FromUserName))
                    {
                        if(SessionStatus == SessionStatusOption.BackSession)
                        {
                            return string.Format("来源客服 : {0}", this.FromUserName);
                        }
                        return string.Format("所属客服 : {0}", this.FromUserName);
                    }
                }
                else if (ConversationState == ConversationState.Online)
                {
                    if (!string.IsNullOrEmpty(FromUserName))
                    {
                        return string.Format("所属客服 : {0}", this.FromUserName);
                    }
                }
                else if (ConversationState == ConversationState.Doing || ConversationState == ConversationState.Others)
                {
                    return string.Format("接待客服 : {0}", this.UserName);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// In History, the account name is looked up by AppID on every read, with a fixed
        /// unknown-source text when there is no configuration. Otherwise it returns the session's
        /// AppName.
        /// </summary>
        public string DisplayAppName
        {
            get
            {
                if (ConversationState == ConversationState.History)
                {
                    WeiXinMPConfigInFo weixinInfo = WeiXinInfoManager.CreateInstance().GetWeixinInfo(AppID);

                    if (weixinInfo != null)
                    {
                        return string.Format(weixinInfo.Name);
                    }
                    else
                    {
                        return "未知来源";
                    }
                }
                else
                {
                    return AppName;
                }
            }
        }

        /// <summary>
        /// Gate used by SetRemark and SetTag. The current user's own active conversation qualifies,
        /// and another agent's conversation defers to CanOperateOtherConversation.
        /// </summary>
        public bool CanSetConversationInfo
        {
            get
            {
                if (ConversationState == ConversationState.Doing)
                {
                    return true;
                }

                if (ConversationState == ConversationState.Others)
                {
                    return CanOperateOtherConversation();
                }

                return false;
            }
        }

        /// <summary>
        /// A non-empty team list blocks the send-back before any state check. reason is assigned
        /// before the permission call, so it applies only when false is returned.
        /// </summary>
        public bool CanSendBack(out string reason)
        {
            reason = string.Empty;

            if (!string.IsNullOrEmpty(UserIDList))
            {
                reason = "协作中的访客会话不能退回";
                return false;
            }

            if (ConversationState == ConversationState.Doing)
            {
                reason = "当前账号没有退回会话的权限";

                return AuthMange.CanSendBack();
            }

            if (ConversationState == ConversationState.Others)
            {
                reason = "您没有权限退回其他客服的会话";

                return CanOperateOtherConversation();
            }

            reason = "您无法退回此会话";

            return false;
        }

        /// <summary>
        /// Substring test of the current user's ID against UserIDList; an empty list gives false.
        /// </summary>
        public bool IsMyTeamConversation
        {
            get
            {
                if (!string.IsNullOrEmpty(UserIDList) && UserIDList.Contains(ShellBllGlobal.User.UserID))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A waiting session, or an online one that nobody owns yet, can be accepted.
        /// </summary>
        public bool CanAccept
        {
            get
            {
                if (ConversationState == ConversationState.Waitting)
                {
                    return true;
                }

                if (ConversationState == ConversationState.Online && string.IsNullOrEmpty(UserID))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A team conversation cannot be closed. In Doing, the close-permission check wins.
        /// Otherwise the visitor must have been silent longer than ClientAwayMinute on a
        /// client-opened session. For example, with a setting of 10 and the last message 12 minutes
        /// ago, the result is true.
        /// </summary>
        public bool CanClose(out string reason)
        {
            reason = string.Empty;

            if (!string.IsNullOrEmpty(UserIDList))
            {
                reason = "协作中的访客会话不能关闭";
                return false;
            }

            switch (ConversationState)
            {
                case ConversationState.Doing:
                    if (AuthMange.CanClose())
                        return true;

                    if ((DateTime.Now - LastRecieveTime).TotalMinutes > ConversationSettingManager.GetSetting().ClientAwayMinute
                        && SessionSource == SessionSourceOption.ClientOpenSession)
                        return true;

                    reason = string.Format("访客超过{0}分钟没说话，客服才可以主动关闭会话", ConversationSettingManager.GetSetting().ClientAwayMinute);
                    return false;
                case ConversationState.Online:
                    reason = "无法关闭在线访客的会话";
                    // In the Online state, a non-empty UserID means the current user owns it, so
                    // closing is allowed.
                    return !string.IsNullOrEmpty(UserID);
                case ConversationState.Others:
                    reason = "您没有权限关闭其他客服的会话";

                    return CanOperateOtherConversation();
            }

            reason = "您无法关闭此会话";
            return false;
        }

        /// <summary>
        /// Same gating as CanSendBack, with the transfer permission used for Doing.
        /// </summary>
        public bool CanTransfer(out string reason)
        {
            reason = string.Empty;

            if (!string.IsNullOrEmpty(UserIDList))
            {
                reason = "协作中的访客会话不能转接";
                return false;
            }

            if (ConversationState == ConversationState.Doing)
            {
                reason = "您没有转接会话的权限";

                return AuthMange.CanTransfer();
            }

            if (ConversationState == ConversationState.Others)
            {
                reason = "您没有权限转接其他客服的会话";

                return CanOperateOtherConversation();
            }

            reason = "您无法转接此会话";
            return false;
        }

        /// <summary>
        /// userID names the visitor's owner and stays empty for public visitors. In Others, team
        /// membership decides, otherwise the friend-chat permission. In History, admins and team
        /// members pass. With no userID, the public-chat permission decides; with one, ownership or
        /// friendship does. Every other state returns true.
        /// </summary>
        public bool CanOperateOtherConversation(string userID = "")
        {
            if (ConversationState == ConversationState.Others)
            {
                if (!string.IsNullOrEmpty(UserIDList))
                {
                    return UserIDList.Contains(ShellBllGlobal.User.UserID);
                }

                return AuthMange.CanChatFriends();
            }

            if (ConversationState == ConversationState.History)
            {
                if (ShellBllGlobal.IsAdmin())
                    return true;

                if (!string.IsNullOrEmpty(UserIDList) && UserIDList.Contains(ShellBllGlobal.User.UserID))
                {
                    return true;
                }

                if (string.IsNullOrEmpty(userID))
                {
                    return AuthMange.CanChatPublic();
                }
                else
                {
                    if (ShellBllGlobal.User.UserID == userID || UserID.Contains(ShellBllGlobal.User.UserID))
                    {
                        return true;
                    }

                    if (AuthMange.CanChatFriends())
                    {
                        if (UserManager.Instance.IsMyFriend(userID))
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Decides whether the agent may send now. It also returns a refusal reason, an info line
        /// (starting as the typing notice), whether that info should be highlighted, and whether a
        /// forced invitation is needed. userName is replaced by the directory name when userID
        /// resolves. Falling out of the switch (History within limits) returns true.
        /// </summary>
        public bool CanSendMessage(out bool isNeedForceInvent, out string reason, out string info, out bool isRedInfo, DateTime exactLastReceiveTime, int smallAppSendCount = -1, string userID = "", string userName = "", bool status = true)
        {
            reason = string.Empty;
            info = string.IsNullOrEmpty(IsInputContent) ? IsInputContent : string.Format("访客正在输入 : {0}", IsInputContent);
            isRedInfo = false;
            isNeedForceInvent = false;

            UserInFo user = ShellBllGlobal.GetUserInfoByUserID(userID);

            if (user != null)
            {
                userName = user.UserName;
            }


            switch (ConversationState)
            {
                case ConversationState.History:
                    if (!CanOperateOtherConversation(userID))
                    {
                        if (string.IsNullOrEmpty(userName))
                        {
                            reason = "您无权操作公共访客";
                        }
                        else
                        {
                            reason = "此访客所属于客服[" + userName + "],您无权操作";
                        }

                        return false;
                    }

                    // status false means the visitor can no longer be contacted normally. A
                    // SmallApp visitor with stored form IDs can still receive template messages;
                    // every other type is refused.
                    if (!status)
                    {
                        if (SessionType == SessionTypeOption.WeiXin)
                        {
                            reason = "访客已经取消关注，无法邀请";
                        }

                        if (SessionType == SessionTypeOption.Interact)
                        {
                            reason = "互动平台访客无法邀请";
                        }
                        else if (SessionType == SessionTypeOption.SmallApp)
                        {

                            WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                            
                            if (string.IsNullOrEmpty(clientInfo.FormIDList))
                            {
                                reason = "小程序插件访客无法邀请";
                                return false;
                            }


                            int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;

                            info = string.Format("在访客回复之前，您只能发送模板消息", formIDCount);
                            return true;
                        }

                        return false;
                    }

                    // 2880 minutes is 48 hours, the same window SendMsgState describes.
                    TimeSpan timeSpan = DateTime.Now - exactLastReceiveTime;
                    if (timeSpan.TotalMinutes > 2880)
                    {
                        // Agents allowed to force invitations get true with isNeedForceInvent set,
                        // except for SmallApp visitors. Those visitors may only receive template
                        // messages, and only if form IDs are stored.
                        if (AuthMange.CanForceInvent() && SessionType != SessionTypeOption.SmallApp)
                        {
                            string inventLeft = Manage.WeiXinInfoManager.CreateInstance().GetInventLeft(AppID).ToString();
                            info = string.Format(" 提示 : 访客超过48小时未沟通，无法正常邀请");
                            isRedInfo = true;
                            isNeedForceInvent = true;
                            return true;
                        }
                        else
                        {
                            if (SessionType == SessionTypeOption.SmallApp)
                            {
                                WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);

                                if (string.IsNullOrEmpty(clientInfo.FormIDList))
                                {
                                    reason = "小程序插件访客无法邀请";
                                    return false;
                                }

                                int formIDCount = clientInfo.FormIDList.Split(',').Length +1;

                                info = string.Format("在访客回复之前，您只能发送模板消息", formIDCount);
                                return true;
                            }

                            reason = "此访客超过48小时未通信,无法邀请访客";
                            return false;
                        }
                    }

                    // Within the window, a SmallApp visitor accepts at most five agent messages.
                    // smallAppSendCount overrides SendMessageCount when it is zero or more. For
                    // example, a count of 3 gives a highlighted note that 2 more may be sent. At
                    // five or more, only templates are allowed, and only with stored form IDs.
                    if (SessionType == SessionTypeOption.SmallApp)
                    {
                        int sendCount = smallAppSendCount >= 0 ? smallAppSendCount : SendMessageCount;

                        if (sendCount >= 5)
                        {
                            WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                            if (!string.IsNullOrEmpty(clientInfo.FormIDList))
                            {
                                int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;

                                info = string.Format("在访客回复之前，您只能发送模板消息", formIDCount);
                                return true;
                            }

                            reason = "微信小程序访客不能主动发送超过5条消息";
                            return false;
                        }
                        else
                        {
                            isRedInfo = true;
                            info = string.Format("在访客回复之前，您还可以发送{0}条消息", 5 - sendCount);
                            return true;
                        }
                    }

                    break;
                case ConversationState.Doing:
                    // Inside the 48-hour window any type may send; SmallApp also reports the
                    // remaining count from getSmallAppLeftSendMsgCount.
                    if (SendMsgState)
                    {
                        if (SessionType == SessionTypeOption.SmallApp)
                        {
                            info = string.Format("在小程序访客回复之前，您还可以发送{0}条消息", getSmallAppLeftSendMsgCount());
                        }

                        return true;
                    }
                    else
                    {
                        // Outside the window, the client record is fetched fresh. SmallApp depends
                        // on stored form IDs, and Interact returns the client's current
                        // SubscribeStatus with a wait reason. For other types, a SmallApp account
                        // follows the form-ID rule. Otherwise a prior send means waiting, and with
                        // nothing sent only the owner may invite.
                        if (SessionType == SessionTypeOption.SmallApp)
                        {
                            WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                            if (!string.IsNullOrEmpty(clientInfo.FormIDList))
                            {
                                int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;
                                info = string.Format("在访客回复之前，您只能发送模板消息", formIDCount);
                                return true;
                            }
                            else
                            {
                                reason = "您发送的消息已达上限，请等待访客说话";
                            }
                        }
                        else if (SessionType == SessionTypeOption.Interact)
                        {
                            WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                            reason = "访客已离开,请等待访客再次访问";
                            return clientInfo.SubscribeStatus;
                        }
                        else
                        {
                            WeiXinMPConfigInFo weixinConfig = Manage.WeiXinInfoManager.CreateInstance().GetWeixinInfo(AppID);
                            if (weixinConfig != null&&weixinConfig.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                            {
                                if(weixinConfig.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                                {
                                    WeiXinClientInFo clientInfo = CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                                    if (!string.IsNullOrEmpty(clientInfo.FormIDList))
                                    {
                                        int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;
                                        info = string.Format("在访客回复之前，您能发送模板消息", formIDCount);
                                        return true;
                                    }
                                    else
                                    {
                                        reason = "访客已离开，请等待访客再次进入小程序";
                                    }
                                }
                            }
                            else
                            {
                                if (SendMessageCount > 0)
                                {
                                    reason = "您已邀请此访客,请等待回复";
                                }
                                else
                                {
                                    if (this.UserID == ShellBllGlobal.User.UserID)
                                    {
                                        return true;
                                    }
                                    reason = "此访客超过48小时未沟通, 只能由客服[" + this.UserName + "]邀请此访客。";
                                }
                            }
                        }
                    }

                    return false;
                // Waiting, unowned online and transferred sessions refuse sending with a reason;
                // an owned Online session may send.
                case ConversationState.Waitting:
                    reason = "接待访客可以进入对话";
                    return false;
                case ConversationState.Online:
                    if (string.IsNullOrEmpty(UserID))
                    {
                        reason = "邀请访客可以进入对话";
                        return false;
                    }
                    return true;
                   
                case ConversationState.Transfer:
                    reason = "此对话已转接";
                    return false;
                // Team members may always send. Agents with friend-chat permission follow the
                // Doing rules, with reasons that name the owner. Everyone else is refused.
                case ConversationState.Others:
                    if (!string.IsNullOrEmpty(UserIDList) && UserIDList.Contains(ShellBllGlobal.User.UserID))
                    {
                        return true;
                    }

                    if (AuthMange.CanChatFriends())
                    {
                        if (SendMsgState)
                        {
                            if (SessionType == SessionTypeOption.SmallApp)
                            {
                                info = string.Format("在小程序访客回复之前，您还可以发送{0}条消息", getSmallAppLeftSendMsgCount());
                            }

                            return true;
                        }
                        else
                        {
                            if (SessionType == SessionTypeOption.SmallApp)
                            {
                                WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                                if (!string.IsNullOrEmpty(clientInfo.FormIDList))
                                {
                                    int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;
                                    info = string.Format("在访客回复之前，您只能发送模板消息", formIDCount);
                                    return true;
                                }
                                else
                                {
                                    reason = "您发送的消息已达上限，请等待访客说话";
                                }
                            }
                            else if (SessionType == SessionTypeOption.Interact)
                            {
                                reason = "请等待互动平台访客回到会话,才能继续对话";
                            }
                            else
                            {
                                WeiXinMPConfigInFo weixinConfig = Manage.WeiXinInfoManager.CreateInstance().GetWeixinInfo(AppID);
                                if (weixinConfig != null && weixinConfig.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                                {
                                    if (weixinConfig.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
                                    {
                                        WeiXinClientInFo clientInfo = CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);
                                        if (!string.IsNullOrEmpty(clientInfo.FormIDList))
                                        {
                                            int formIDCount = clientInfo.FormIDList.Split(',').Length + 1;
                                            info = string.Format("在访客回复之前，您能发送模板消息", formIDCount);
                                            return true;
                                        }
                                        else
                                        {
                                            reason = "访客已离开，请等待访客再次进入小程序";
                                        }
                                    }
                                }
                                else
                                {
                                    if (SendMessageCount > 0)
                                    {
                                        reason = "客服[" + UserName + "]已邀请此访客,请等待回复。";
                                        return false;
                                    }
                                    else
                                    {
                                        reason = "此访客超过48小时未沟通, 只能由客服[" + UserName + "]邀请此访客。";
                                        return false;
                                    }
                                }
                            }

                            return false;
                        }
                    }

                    reason = "当前对话在客服[" + UserName + "]下,您无权操作";
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Requires an active visitor that is not SmallApp and not in transfer, and that the
        /// current user may operate using UserID as the owner.
        /// </summary>
        public bool CanOrderInvent
        {
            get
            {
                return Status && SessionType != SessionTypeOption.SmallApp && ConversationState != ConversationState.Transfer && CanOperateOtherConversation(UserID);
            }
        }

        /// <summary>
        /// An existing team blocks a new one. The client record is fetched before the state check,
        /// so every call queries the manager. Only a Doing conversation whose client has no last
        /// agent, or whose last agent is the current user, may start teamwork.
        /// </summary>
        public bool CanTeamWork(out string reason)
        {
            reason = string.Empty;

            if (!string.IsNullOrEmpty(UserIDList))
            {
                reason = "此访客已在协作组中，无法再次发起";
                return false;
            }

            WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, this.AppID, false);

            if (ConversationState == ConversationState.Doing)
            {
                if (string.IsNullOrEmpty(clientInfo.LastUserID) || clientInfo.LastUserID == ShellBllGlobal.User.UserID)
                {
                    return true;
                }
                else
                {
                    reason = "只有此访客的所属客服才能发起协作";
                }
            }
            else
            {
                reason = "只能对正在接待的访客发起协作";
            }

            if (string.IsNullOrEmpty(reason))
            {
                reason = "您无法对此访客发起协作";
            }
            return false;
        }

        #endregion

        #region set message

        /// <summary>
        /// Order matters. The photo check must compare the old URL before set overwrites it. The
        /// old state and team list are captured first. setConversationContent runs before set so it
        /// sees the previous last message. The HTML counts as new when the old state was History,
        /// and as cached when content was already loaded.
        /// </summary>
        public void Update(CompanySessionParam companySession)
        {
            if (ClientHeadImgUrl != companySession.ClientHeadImgUrl && !string.IsNullOrEmpty(companySession.ClientHeadImgUrl))
            {
                if (GotNewClientPhoto != null)
                {
                    GotNewClientPhoto(this, null);
                }
            }

            ConversationState oldState = ConversationState;
            _oldUserList = UserIDList;

            setConversationContent(companySession, oldState == ConversationState.History, !string.IsNullOrEmpty(Content));
            set(companySession);
            OldState = oldState;

            if (StateChanged != null)
            {
                StateChanged(this, new EventArgs());
            }

            // GotNewMessage gets every tick. The filtered events that follow get only received,
            // agent-sent or inform ticks, so a handler subscribed to several events sees the same
            // tick more than once.
            if (companySession.MessageList.Count > 0 && GotNewMessage != null)
            {
                GotNewMessage(this, new NewMessageEventArgs() { NewMessages = companySession.MessageList });
            }

            if (companySession.MessageList.Exists(n => n.MsgActionType == MsgActionTypeOption.ReceiveMessage))
            {
                notifyNewMessage();

                if (GotNewClientMessage != null)
                {
                    GotNewClientMessage(this, new NewMessageEventArgs() { NewMessages = companySession.MessageList.FindAll(n => n.MsgActionType == MsgActionTypeOption.ReceiveMessage) });
                }
            }

            // Decodes each internal-message tick and plays the sound at most once, for the first
            // one written by another agent. A batch holding both a visitor message and such a team
            // message calls notifyNewMessage twice.
            if (companySession.MessageList.Exists(n => n.MsgActionType == MsgActionTypeOption.UserMessage))
            {
                foreach (TickMessageParam message in companySession.MessageList)
                {
                    if (message.MsgActionType == MsgActionTypeOption.UserMessage)
                    {
                        WeiXinHistoryMessageInFo teamMessage = message.MessageContent.ToDecode<WeiXinHistoryMessageInFo>();

                        if (teamMessage.ActionType == ActionTypeOption.UserMessage && teamMessage.UserID != ShellBllGlobal.User.UserID)
                        {
                            notifyNewMessage();
                            break;
                        }
                    }
                }
            }

            if (companySession.MessageList.Exists(n => n.MsgActionType == MsgActionTypeOption.SendMessage) && GotNewUserMessage != null)
            {
                GotNewUserMessage(this, new NewMessageEventArgs() { NewMessages = companySession.MessageList.FindAll(n => n.MsgActionType == MsgActionTypeOption.SendMessage) });
            }

            if (companySession.MessageList.Exists(n => n.MsgActionType == MsgActionTypeOption.InformMessage) && GotNewInfoMessage != null)
            {
                GotNewInfoMessage(this, new NewMessageEventArgs() { NewMessages = companySession.MessageList.FindAll(n => n.MsgActionType == MsgActionTypeOption.InformMessage) });
            }
        }

        /// <summary>
        /// Refreshes from a recent-contact record and raises StateChanged only; OldState and the
        /// message events are left as they were.
        /// </summary>
        public void Update(RecentContactInfo recentContact)
        {
            set(recentContact);

            if (StateChanged != null)
            {
                StateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Overwrites every field from the session snapshot and appends its messages. LastTime is
        /// set to the local clock, not a server value. Status is false only for BlockSession.
        /// Remark and SessionRemark both come from SessionRemark, and clearing _lastWord makes
        /// LastWord depend on messages or the draft.
        /// </summary>
        private void set(CompanySessionParam companySession)
        {
            isSessionConversation = true;
            AppID = companySession.AppID;
            AppName = companySession.AppName;
            ClientHeadImgUrl = companySession.ClientHeadImgUrl;
            ClientID = companySession.ClientID;
            ClientName = companySession.ClientName;
            ConversationID = companySession.ID;
            DomainCode = companySession.DomainCode;
            Duration = 0;
            EndTime = companySession.EndTime;
            First = companySession.IsFirst;
            FromUserID = companySession.FromUserID;
            FromUserName = companySession.FromUserName;
            IsInputContent = companySession.IsInputContent;
            LastRecieveTime = companySession.LastRecieveTime;
            LastSendTime = companySession.LastSendTime;
            LastSessionID = companySession.LastSessionID;
            NotResponseCount = companySession.NotResponseCount;
            NotResponseTime = companySession.NotResponseTime;
            ReceiveMessageCount = companySession.ReceiveMessageCount;
            ResponseCount = companySession.ResponseCount;
            ResponseTime = companySession.ResponseTime;
            Remark = companySession.SessionRemark;
            SendMessageCount = companySession.SendMessageCount;
            SendMsgState = companySession.SendMsgState;
            SessionRemark = companySession.SessionRemark;
            SessionSource = companySession.SessionSource;
            SessionSourceParam = companySession.SourceParam;
            SessionStatus = companySession.SessionStatus;
            SessionTagID = companySession.SessionTagID;
            SessionTotal = companySession.SessionTotal;
            SessionType = companySession.SessionType;
            StartTime = companySession.StartTime;
            SubscribeBroadcast = companySession.SubscribeBroadcast;
            LastTime = DateTime.Now;
            TickTime = companySession.TickTime;
            UserID = companySession.UserID;
            UserIDList = companySession.TeamUserIDList;
            UserName = companySession.UserName;
            Status = companySession.SessionStatus != SessionStatusOption.BlockSession;

            _lastWord = string.Empty;
            ReadUserIDs = companySession.ReadUserIDList;

            setMessageList(companySession.MessageList);
        }

        /// <summary>
        /// Creates MessageList on first use, then appends the converted batch and never clears it.
        /// System and inform ticks are wrapped into history records. Every other tick's
        /// MessageContent is decoded as a WeiXinHistoryMessageInFo.
        /// </summary>
        private void setMessageList(List<TickMessageParam> tickMessageList)
        {
            if (MessageList == null)
            {
                MessageList = new List<WeiXinHistoryMessageInFo>();
            }

            List<WeiXinHistoryMessageInFo> messageList = new List<WeiXinHistoryMessageInFo>();
            foreach (TickMessageParam message in tickMessageList)
            {
                switch (message.MsgActionType)
                {
                    case MsgActionTypeOption.SystemMessage:
                        messageList.Add(convertSystemMessage(message));
                        break;
                    case MsgActionTypeOption.InformMessage:
                        messageList.Add(convertInfoMessage(message));
                        break;
                    default:
                        WeiXinHistoryMessageInFo hisMesage = message.MessageContent.ToDecode<WeiXinHistoryMessageInFo>();
                        messageList.Add(hisMesage);

                        break;
                }
            }

            MessageList.AddRange(messageList);
        }

        /// <summary>
        /// The new-message sound plays only for the current user's own active conversation or a
        /// team they belong to, and never for recent-contact entries.
        /// </summary>
        private void notifyNewMessage()
        {
            if (this.ConversationState == ConversationState.Doing || IsMyTeamConversation)
            {
                if (!IsRecentContact)
                {
                    ShellBllGlobal.PlayAudio(AudioType.NewMsg);
                }
            }
        }


        /// <summary>
        /// Each conversion gets a fresh GUID, so the ID differs every time the same tick is
        /// converted. The action type is ReceiveEventMessage, which getLastWord counts as
        /// previewable.
        /// </summary>
        private WeiXinHistoryMessageInFo convertSystemMessage(TickMessageParam tickMessage)
        {
            return new WeiXinHistoryMessageInFo()
            {
                AppID = AppID,
                ActionType = ActionTypeOption.ReceiveEventMessage,
                ID = Guid.NewGuid().ToString(),
                MessageTime = tickMessage.MessageTime,
                MsgKey = tickMessage.MsgKey,
                Content = tickMessage.MessageContent
            };
        }

        /// <summary>
        /// Like convertSystemMessage but marked InformMessage, which getLastWord skips unless its
        /// MsgType is one of the listed event types.
        /// </summary>
        private WeiXinHistoryMessageInFo convertInfoMessage(TickMessageParam tickMessage)
        {
            return new WeiXinHistoryMessageInFo()
            {
                AppID = AppID,
                ActionType = ActionTypeOption.InformMessage,
                ID = Guid.NewGuid().ToString(),
                MessageTime = tickMessage.MessageTime,
                MsgKey = tickMessage.MsgKey,
                Content = tickMessage.MessageContent
            };
        }

        /// <summary>
        /// Unlisted guest types fall back to Web.
        /// </summary>
        private SessionTypeOption convertGuestType(GuestTypeOption guestType)
        {
            switch (guestType)
            {
                case GuestTypeOption.Web:
                    return SessionTypeOption.Web;
                case GuestTypeOption.WeiXin:
                    return SessionTypeOption.WeiXin;
                case GuestTypeOption.Interact:
                    return SessionTypeOption.Interact;
                case GuestTypeOption.Email:
                    return SessionTypeOption.Email;
                case GuestTypeOption.PublicTelephone:
                    return SessionTypeOption.PublicTelephone;
                case GuestTypeOption.Short:
                    return SessionTypeOption.Short;
                case GuestTypeOption.SmallApp:
                    return SessionTypeOption.SmallApp;
            }

            return SessionTypeOption.Web;
        }

        #endregion

        #region 最近联系方法

        /// <summary>
        /// Copies the recent-contact fields. LastRecieveTime and LastTime both take the record's
        /// last time, and First means zero sessions. UserName changes only when the owner is found
        /// in AllUserList. Otherwise the previous value, or null, stays.
        /// </summary>
        private void set(RecentContactInfo recentContact)
        {
            AppID = recentContact.AppID;
            ClientHeadImgUrl = recentContact.HeadImgUrl;
            ClientID = recentContact.GuestID;
            ClientName = recentContact.Name;
            ConversationID = string.Empty;
            First = recentContact.SessionTotal == 0;
            LastRecieveTime = recentContact.LastTime;
            LastTime = recentContact.LastTime;
            LastSessionID = recentContact.SessionID;
            ReceiveMessageCount = recentContact.ReceiveMessageCount;
            Remark = recentContact.Remark;
            SendMessageCount = recentContact.SendMessageCount;
            NotResponseCount = recentContact.NotResponseMessageCount;
            SessionStatus = recentContact.SessionStatus;
            SendMsgState = true;
            Status = recentContact.Status;
            UserID = recentContact.UserID;
            UserIDList = recentContact.TeamUserIDList;
            SessionType = convertGuestType(recentContact.GuestType);

            UserInFo userinfo = ShellBllGlobal.AllUserList.Find(n => n.UserID == this.UserID);
            if (userinfo != null)
            {
                UserName = userinfo.UserName;
            }

            _lastWord = recentContact.LastMessage;
            SessionTotal = recentContact.SessionTotal;

            // Derives GuestSubscribeType for VisitorType. Unanswered messages give GuestMessage
            // when the visitor is unowned or owned by the current user; if another agent owns it,
            // the previous value is kept. With nothing unanswered, agent messages with no replies
            // give UserSubscribe and anything else gives All. For example, 3 sent and 0 received
            // gives UserSubscribe.
            if (NotResponseCount > 0)
            {
                if (string.IsNullOrEmpty(UserID))
                {
                    GuestSubscribeType = GuestSubscribeTypeOption.GuestMessage;
                }
                else
                {
                    if (UserID == ShellBllGlobal.User.UserID)
                    {
                        GuestSubscribeType = GuestSubscribeTypeOption.GuestMessage;
                    }
                }
            }
            else
            {
                if (SendMessageCount > 0 && ReceiveMessageCount == 0)
                {
                    GuestSubscribeType = GuestSubscribeTypeOption.UserSubscribe;
                }
                else
                {
                    GuestSubscribeType = GuestSubscribeTypeOption.All;
                }
            }
        }

        /// <summary>
        /// Auto-closed, blocked, agent-closed, client-closed, left and Default statuses count as
        /// closed. Any other status, such as NewSession, TransferSession or BackSession, is open.
        /// </summary>
        private bool isClosed()
        {
            if (SessionStatus == SessionStatusOption.AutoCloseSession)
            {
                return true;
            }

            if (SessionStatus == SessionStatusOption.BlockSession)
            {
                return true;
            }

            if (SessionStatus == SessionStatusOption.UserCloseSession || SessionStatus == SessionStatusOption.ClientCloseSession || SessionStatus == SessionStatusOption.LeaveSession)
            {
                return true;
            }

            if (SessionStatus == SessionStatusOption.Default)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the one-line preview from the newest chat message or listed event. Typed messages
        /// become bracket tags. Event types are matched on their integer values, and unmatched
        /// types leave the text empty. Another agent's messages get a name prefix, and internal
        /// ones also get the internal tag. Exceptions, including a null MessageList, are recorded,
        /// and the text built so far is returned with newlines turned into spaces.
        /// </summary>
        private string getLastWord()
        {
            string lastWord = string.Empty;

            try
            {

                WeiXinHistoryMessageInFo lastMessage = MessageList.FindLast(
                    n =>
                        n.ActionType == ActionTypeOption.ReceiveMessage ||
                        n.ActionType == ActionTypeOption.SendMessage ||
                        n.ActionType == ActionTypeOption.UserMessage ||
                        n.ActionType == ActionTypeOption.ReceiveWebMessage ||
                        n.ActionType == ActionTypeOption.ReceiveEventMessage ||
                        n.MsgType == MsgTypeOption.location ||
                        n.MsgType == MsgTypeOption.LocationEvent ||
                        n.MsgType == MsgTypeOption.ScanEvent ||
                        n.MsgType == MsgTypeOption.SubscribeEvent ||
                        n.MsgType == MsgTypeOption.Menu_ViewEvent);

                if (lastMessage == null)
                {
                    return string.Empty;
                }

                switch (lastMessage.MsgType)
                {
                    case MsgTypeOption.text:
                        lastWord = lastMessage.Content;
                        break;
                    case MsgTypeOption.image:
                        lastWord = "[图片]";
                        break;
                    case MsgTypeOption.voice:
                    case MsgTypeOption.music:
                        lastWord = "[语音]";
                        break;
                    case MsgTypeOption.video:
                    case MsgTypeOption.shortvideo:
                        lastWord = "[视频]";
                        break;
                    case MsgTypeOption.location:
                        ReceiveLocationMessageRecordModel locationModel = lastMessage.Content.ToEntity<ReceiveLocationMessageRecordModel>();
                        lastWord = "[位置]" + locationModel.Label;
                        break;
                    case MsgTypeOption.EnterSession:
                        lastWord = "[来访]";
                        break;
                    case MsgTypeOption.news:
                        lastWord = "[图文]";
                        break;
                    case MsgTypeOption.file:
                        lastWord = "[文件]";
                        break;
                    case MsgTypeOption.miniprogrampage:
                        lastWord = "[小程序]";
                        break;
                    default:
                        int msgType = (int)lastMessage.MsgType;

                        switch (msgType)
                        {
                            case (int)MsgTypeOption.SubscribeEvent:
                                lastWord = "[关注]";
                                if (!string.IsNullOrEmpty(lastMessage.Content))
                                {
                                    QrcodeMessageTemplateModel model = new QrcodeMessageTemplateModel();
                                    // The instance ToEntity call fills model from the JSON
                                    // content; if it cannot, the title part stays at its default.
                                    model.ToEntity<QrcodeMessageTemplateModel>(lastMessage.Content);
                                    lastWord = "[关注]" + model.Title;
                                }
                                break;
                            case (int)MsgTypeOption.UnSubscribeEvent:
                                lastWord = "[取关]";
                                break;
                            case (int)MsgTypeOption.ScanEvent:
                                QrcodeMessageTemplateModel qrcodeModel = new QrcodeMessageTemplateModel();
                                qrcodeModel.ToEntity<QrcodeMessageTemplateModel>(lastMessage.Content);
                                lastWord = "[扫码]" + qrcodeModel.Title;
                                break;
                            case (int)MsgTypeOption.LocationEvent:
                                ReceiveLocationMessageRecordModel menuLocationModel = lastMessage.Content.ToEntity<ReceiveLocationMessageRecordModel>();
                                lastWord = "[位置]" + menuLocationModel.Label;
                                break;
                            case (int)MsgTypeOption.Menu_ClickEvent:
                            case (int)MsgTypeOption.Menu_ViewEvent:
                            case (int)MsgTypeOption.Menu_ScanCode_Push:
                            case (int)MsgTypeOption.Menu_ScanCode_WaitMsg:
                            case (int)MsgTypeOption.Menu_Pic_WeiXin:
                            case (int)MsgTypeOption.Menu_Pic_Photo_OR_Album:
                            case (int)MsgTypeOption.Menu_Pic_SysPhoto:
                            case (int)MsgTypeOption.Menu_Location_Select:
                                lastWord = "[点击]" + lastMessage.Content;
                                break;
                            case (int)MsgTypeOption.TemplateMessage:
                                lastWord = "[模板消息]";
                                break;
                        }

                        break;
                }

                if (lastMessage.ActionType == ActionTypeOption.SendMessage)
                {
                    if (lastMessage.UserID != ShellBllGlobal.User.UserID)
                    {
                        lastWord = string.Format("{0}:{1}", lastMessage.UserName, lastWord);
                    }
                }
                else if (lastMessage.ActionType == ActionTypeOption.UserMessage)
                {
                    if (lastMessage.UserID != ShellBllGlobal.User.UserID)
                    {
                        lastWord = string.Format("[内]{0}:{1}", lastMessage.UserName, lastWord);
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }

            return lastWord.Replace("\n", " ");
        }

        /// <summary>
        /// A null draft, or a text draft with empty text, yields an empty string, so LastWord falls
        /// back to the last message. A material draft uses MediaInfo when set, otherwise the first
        /// MediaInfos entry, which must then exist.
        /// </summary>
        private string tryGetDraftString()
        {
            string lastWord = string.Empty;

            if (draft == null)
            {
                return string.Empty;
            }

            switch (draft.Type)
            {
                case MessageEditResultType.Text:
                    if (!string.IsNullOrEmpty(draft.Text))
                    {
                        lastWord = string.Format("[草稿]{0}", draft.Text);
                    }

                    break;
                case MessageEditResultType.Image:
                    lastWord = "[草稿] [图片]";
                    break;
                case MessageEditResultType.Voice:
                    lastWord = "[草稿] [语音]";
                    break;
                case MessageEditResultType.Video:
                    lastWord = "[草稿] [视频]";
                    break;
                case MessageEditResultType.Material:
                    WeiXinMaterialInFo material = null;

                    if (draft.MediaInfo != null)
                    {
                        material = draft.MediaInfo;
                    }
                    else
                    {
                        material = draft.MediaInfos[0];
                    }

                    switch (material.MaterialType)
                    {
                        case MaterialTypeOption.other:
                            lastWord = "[草稿] [其他素材]";
                            break;
                        case MaterialTypeOption.image:
                            lastWord = "[草稿] [图片素材]";
                            break;
                        case MaterialTypeOption.voice:
                            lastWord = "[草稿] [语音素材]";
                            break;
                        case MaterialTypeOption.video:
                            lastWord = "[草稿] [视频素材]";
                            break;
                        case MaterialTypeOption.news:
                            lastWord = "[草稿] [图文素材]";
                            break;
                        case MaterialTypeOption.Qrcode:
                            lastWord = "[草稿] [二维码素材]";
                            break;
                        case MaterialTypeOption.TemplateMessage:
                            lastWord = "[草稿] [模板消息素材]";
                            break;
                        case MaterialTypeOption.File:
                            lastWord = "[草稿] [文件素材]";
                            break;
                    }
                    break;
                case MessageEditResultType.Template:
                    lastWord = "[草稿] [模板]";
                    break;
                case MessageEditResultType.File:
                    lastWord = "[草稿] [文件]";
                    break;
            }

            return lastWord;
        }

        /// <summary>
        /// Remaining SmallApp sends since the visitor last spoke. It copies MessageList and counts
        /// SendMessage entries from the last ReceiveMessage onward, then subtracts from five. For
        /// example, a receive at index 7 in 12 messages with 2 sends after it gives 3. Results of
        /// zero or below, no received message, and any exception all give 1.
        /// </summary>
        private int getSmallAppLeftSendMsgCount()
        {
            if (SessionType != SessionTypeOption.SmallApp)
            {
                return 0;
            }

            if (ConversationState != ConversationState.Doing && ConversationState != ConversationState.Others)
            {
                return 0;
            }

            try
            {
                List<WeiXinHistoryMessageInFo> list = new List<WeiXinHistoryMessageInFo>(MessageList);

                int startIndex = list.FindLastIndex(n => n.ActionType == ActionTypeOption.ReceiveMessage);

                if (startIndex > -1)
                {
                    List<WeiXinHistoryMessageInFo> realMessageList = list.GetRange(startIndex, list.Count - startIndex);

                    int left = 5 - realMessageList.FindAll(n => n.ActionType == ActionTypeOption.SendMessage).Count;

                    if (left <= 0)
                    {
                        return 1;
                    }

                    return left;
                }
            }
            catch
            {
            }

            return 1;
        }
        #endregion

        #region 会话接口

        /// <summary>
        /// Loads one older session per call. It starts from the LastSessionID of the most recently
        /// loaded history, or from this conversation's own. An empty ID returns the no-more-records
        /// HTML without touching _content. A session that is not found prepends that same HTML. The
        /// return value is only the newly added chunk.
        /// </summary>
        public string GetPreviousConversationContent()
        {
            string htmlContent = "<div style =\"margin-top:5px;text-align:center;zoom:1\"><p class=\"sysText\">没有更多记录</p></div>";

            string lastSessionID = string.Empty;

            if (_hisConversations.Count > 0)
            {
                lastSessionID = _hisConversations[_hisConversations.Count - 1].LastSessionID;
            }
            else
            {
                lastSessionID = LastSessionID;
            }

            if (string.IsNullOrEmpty(lastSessionID))
            {
                return htmlContent;
            }

            WeiXinHistorySessionInFo sessionInfo = CommunicationBLL.Manage.HistoryManager.GetWeiXinSessionByID(AppID, lastSessionID, ClientID, false);
            if (sessionInfo != null)
            {
                string domainCode = Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(sessionInfo.AppID);
                string appName = Manage.WeiXinInfoManager.CreateInstance().GetWeixinAppName(sessionInfo.AppID);
                htmlContent = Manage.MsgHtmlConverter.WeiXinHtml.ToSessionHtml(sessionInfo.MessageList, appName, domainCode, sessionInfo, ShellBLL.ShellBllGlobal.GetUserSetting().IsNewView, false);
                _hisConversations.Add(sessionInfo);
            }

            lock (_contentLock) _content = htmlContent + _content;
            return htmlContent;
        }

        /// <summary>
        /// Lazy first load, run only while _content is empty. It runs for History entries and for
        /// recent contacts with no live conversation in ConversationCenter. setLastSessionID runs
        /// first so loading starts from the newest known session. FromUserName then takes the agent
        /// of the first loaded history session.
        /// </summary>
        public string GetConversationContent()
        {
            if (string.IsNullOrEmpty(_content))
            {
                if (ConversationState == ConversationState.History || (IsRecentContact && !ConversationCenter.Instance.Conversations.Exists(n => n.ClientID == ClientID)))
                {
                    setLastSessionID();
                    _content = GetPreviousConversationContent();
                    if (_hisConversations.Count > 0)
                    {
                        this.FromUserName = _hisConversations[0].UserName;
                    }
                }
            }

            return _content;
        }

        /// <summary>
        /// Reloads LastSessionID with the last argument true and replaces _content with it. The
        /// session is still appended to _hisConversations, so the next
        /// GetPreviousConversationContent steps back from it.
        /// </summary>
        public void RefreshLastHistory()
        {
            string htmlContent = "<div style =\"margin-top:5px;text-align:center;zoom:1\"><p class=\"sysText\">没有更多记录</p></div>";

            WeiXinHistorySessionInFo sessionInfo = CommunicationBLL.Manage.HistoryManager.GetWeiXinSessionByID(AppID, LastSessionID, ClientID, true);
            if (sessionInfo != null)
            {
                string domainCode = Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(sessionInfo.AppID);
                string appName = Manage.WeiXinInfoManager.CreateInstance().GetWeixinAppName(sessionInfo.AppID);
                htmlContent = Manage.MsgHtmlConverter.WeiXinHtml.ToSessionHtml(sessionInfo.MessageList, appName, domainCode, sessionInfo, ShellBLL.ShellBllGlobal.GetUserSetting().IsNewView, false);
                _hisConversations.Add(sessionInfo);
            }

            _content = htmlContent;
        }

        /// <summary>
        /// Adopts the client's LastSessionID when its numeric part, after removing "WXS", is
        /// larger. For example, a client ID with 1050 replaces one with 1042. Parse failures and a
        /// null LastSessionID throw inside the try and are only recorded.
        /// </summary>
        private void setLastSessionID()
        {
            try
            {
                WeiXinClientInFo clientInfo = Manage.WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(ClientID, AppID, true);

                if (clientInfo == null || string.IsNullOrEmpty(clientInfo.LastSessionID))
                {
                    return;
                }

                long info = long.Parse(clientInfo.LastSessionID.Replace("WXS", ""));
                long thisSession = long.Parse(LastSessionID.Replace("WXS", ""));

                if (info > thisSession)
                {
                    this.LastSessionID = clientInfo.LastSessionID;
                }
            }
            catch (Exception err)
            {
                WeldeRio.Utility.MyException.Record(err);
            }
        }


        /// <summary>
        /// An empty tick list appends nothing. The previous last message is read before set appends
        /// the new batch. Its action type, time and user go to the converter only if it was a
        /// received or sent message; otherwise the converter gets ReceiveEventMessage, MinValue and
        /// an empty user. The HTML is appended under the lock.
        /// </summary>
        private string setConversationContent(CompanySessionParam companySession, bool isNewConversation, bool isInCache)
        {
            if (companySession.MessageList.Count == 0)
            {
                return string.Empty;
            }

            string htmlContent = string.Empty;
            if (MessageList != null && MessageList.Count > 0)
            {
                int index = MessageList.Count - 1;
                WeiXinHistoryMessageInFo chatclient = MessageList[index];
                if (chatclient.ActionType == ActionTypeOption.ReceiveMessage || chatclient.ActionType == ActionTypeOption.SendMessage)
                {
                    htmlContent = Manage.MsgHtmlConverter.WeiXinHtml.ToSessionHtml(ShellBllGlobal.GetUserSetting().IsNewView, 
                                                                                   companySession,
                                                                                   isNewConversation, 
                                                                                   chatclient.ActionType, 
                                                                                   chatclient.MessageTime,
                                                                                   chatclient.UserID,
                                                                                   isInCache);
                }
                else
                {
                    htmlContent = Manage.MsgHtmlConverter.WeiXinHtml.ToSessionHtml(ShellBllGlobal.GetUserSetting().IsNewView, 
                                                                                   companySession, 
                                                                                   isNewConversation,
                                                                                   ActionTypeOption.ReceiveEventMessage,
                                                                                   DateTime.MinValue,
                                                                                   string.Empty,
                                                                                   isInCache);
                }
            }
            else
            {
                htmlContent = Manage.MsgHtmlConverter.WeiXinHtml.ToSessionHtml(ShellBllGlobal.GetUserSetting().IsNewView,
                                                                               companySession, 
                                                                               isNewConversation,
                                                                               ActionTypeOption.ReceiveEventMessage,
                                                                               DateTime.MinValue, 
                                                                               string.Empty,
                                                                               isInCache);
            }

            lock (_contentLock) _content += htmlContent;

            return htmlContent;
        }

        /// <summary>
        /// Collects media keys that still need loading. For current messages, that is images,
        /// mini-program thumbnails and video thumbnails whose file is not downloaded or whose
        /// encoded key still appears in _content as a placeholder. For loaded history, images are
        /// checked only against downloads. Exceptions are recorded and the keys gathered so far are
        /// returned.
        /// </summary>
        public List<string> GetUnLoadImageMessage()
        {
            List<string> unloadKeys = new List<string>();

            try
            {
                if (MessageList != null)
                {
                    foreach (WeiXinHistoryMessageInFo msgSession in MessageList)
                    {
                        if (msgSession.MsgType == MsgTypeOption.image)
                        {
                            if (!DownloadManager.CheckExist(AppID, ClientID, msgSession.Content) || _content.Contains(System.Net.WebUtility.HtmlEncode(msgSession.Content)))
                            {
                                unloadKeys.Add(msgSession.Content);
                            }

                        }

                        if (msgSession.MsgType == MsgTypeOption.miniprogrampage)
                        {
                            
                            MiniprogramPageTemplateModel mp = new MiniprogramPageTemplateModel();
                            mp.ToEntity<MiniprogramPageTemplateModel>(msgSession.Content);
                            if (!DownloadManager.CheckExist(AppID, ClientID, mp.ThumbUrl) || _content.Contains(mp.ThumbUrl))
                                {
                                    unloadKeys.Add(mp.ThumbUrl);
                                }
                            
                           
                        }
                        if (msgSession.MsgType==MsgTypeOption.video || msgSession.MsgType == MsgTypeOption.shortvideo)
                        {
                            // Received videos carry VideoThumbID; every other action type is read
                            // as a video template carrying ThumbID. Empty IDs are never added.
                            if (msgSession.ActionType == ActionTypeOption.ReceiveMessage||msgSession.ActionType==ActionTypeOption.ReceiveMessage)
                            {
                                ReceiveVideoMessageRecordModel model = msgSession.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                                if (!DownloadManager.CheckExist(AppID, ClientID, model.VideoThumbID) || _content.Contains(System.Net.WebUtility.HtmlEncode(model.VideoThumbID)))
                                {
                                    if (!string.IsNullOrEmpty(model.VideoThumbID))
                                    {
                                        unloadKeys.Add(model.VideoThumbID);
                                    }
                                }
                            }
                            else
                            {
                                VideoMessageTemplateModel model = msgSession.Content.ToEntity<VideoMessageTemplateModel>();
                                if (!DownloadManager.CheckExist(AppID, ClientID, model.ThumbID) || _content.Contains(System.Net.WebUtility.HtmlEncode(model.ThumbID)))
                                {
                                    if (!string.IsNullOrEmpty(model.ThumbID))
                                    {
                                        unloadKeys.Add(model.ThumbID);
                                    }
                                }
                            }
                        }
                    }
                }

                if (_hisConversations != null)
                {
                    foreach (WeiXinHistorySessionInFo histSession in _hisConversations)
                    {
                        foreach (WeiXinHistoryMessageInFo msgSession in histSession.MessageList)
                        {
                            if (msgSession != null)
                            {
                                if (msgSession.MsgType == MsgTypeOption.image)
                                {
                                    if (!DownloadManager.CheckExist(AppID, ClientID, msgSession.Content))
                                    {
                                        unloadKeys.Add(msgSession.Content);
                                    }

                                }

                                if (msgSession.MsgType == MsgTypeOption.video || msgSession.MsgType == MsgTypeOption.shortvideo)
                                {
                                    if (msgSession.ActionType == ActionTypeOption.ReceiveMessage)
                                    {
                                        ReceiveVideoMessageRecordModel model = msgSession.Content.ToEntity<ReceiveVideoMessageRecordModel>();
                                        if (!DownloadManager.CheckExist(AppID, ClientID, model.VideoThumbID) || _content.Contains(System.Net.WebUtility.HtmlEncode(model.VideoThumbID)))
                                        {
                                            if (!string.IsNullOrEmpty(model.VideoThumbID))
                                            {
                                                unloadKeys.Add(model.VideoThumbID);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        VideoMessageTemplateModel model = msgSession.Content.ToEntity<VideoMessageTemplateModel>();
                                        if (!DownloadManager.CheckExist(AppID, ClientID, model.ThumbID) || _content.Contains(System.Net.WebUtility.HtmlEncode(model.ThumbID)))
                                        {
                                            if (!string.IsNullOrEmpty(model.ThumbID))
                                            {
                                                unloadKeys.Add(model.ThumbID);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }

            return unloadKeys;
        }

        /// <summary>
        /// Swaps a loading placeholder in _content for the loaded media at path. The placeholder
        /// text must match the converter's markup exactly, since string.Replace silently leaves
        /// _content unchanged when nothing matches. Keys ending in ".videoImg" are video thumbnails
        /// whose element id is the key without that suffix.
        /// </summary>
        public void UpdateContent(string key, string path)
        {
            if (key.EndsWith(".videoImg"))
            {
                Uri uri = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");
                string videoPlayPath = AppDomain.CurrentDomain.BaseDirectory + "img\\videoplay.png";

                string pargpraphText = "<img style=\"margin:5px 0\" id=\"" + System.Net.WebUtility.HtmlEncode(key.Replace(".videoImg", "")) +
                                   "\" class=\"maxWidthImg\" src =\"" + uri.ToString() + "\";/><img style=\"position:absolute;top:30px;left:45px\" src=\"" + videoPlayPath +
                                   "\"/></a>";

                string renewText = "<img style=\"margin:5px 0\" id=\"" + path +
                                "\" class=\"maxWidthImg\" src =\"" + path + "\";/><img style=\"position:absolute;top:30px;left:45px;\" src=\"" + videoPlayPath +
                                   "\"/></a>";

                lock (_contentLock) _content = _content.Replace(pargpraphText, renewText);
            }
            else
            {
                // GetImgSize supplies width at index 0 and height at index 1 for the replacement
                // tag.
                int[] imgSize = Manage.MediaMsgManager.GetImgSize(path);

                Uri uri = new Uri(AppDomain.CurrentDomain.BaseDirectory + "\\img\\imgLoading.gif");

                string pargpraphText = "<a id=\"" + System.Net.WebUtility.HtmlEncode(key) + "Link\" href=\"" + System.Net.WebUtility.HtmlEncode(key) + "\"><img style=\"margin:5px 0\" id=\"" + System.Net.WebUtility.HtmlEncode(key) + "\" src =\"" + uri.ToString() + "\"/></a>";

                string renewText = "<a href=\"" + path + "\"><img style=\"margin:5px 0\" id=\"" + path + "\" src =\"" + path + "\" width=\"" + imgSize[0] + "\";height=\"" + imgSize[1] + "\"/></a>";

                lock (_contentLock) _content = _content.Replace(pargpraphText, renewText);
            }
        }

        /// <summary>
        /// Searches current messages first, then history sessions in load order, and returns the
        /// first match or null.
        /// </summary>
        public WeiXinHistoryMessageInFo GetMessageByID(string msgID)
        {
            WeiXinHistoryMessageInFo msgSearch = null;

            if (MessageList != null && MessageList.Count > 0)
            {
                msgSearch = MessageList.Find(n => n.ID == msgID);

                if (msgSearch != null)
                {
                    return msgSearch;
                }
            }

            foreach (WeiXinHistorySessionInFo histSession in _hisConversations)
            {
                msgSearch = histSession.MessageList.Find(n => n.ID == msgID);

                if (msgSearch != null)
                {
                    return msgSearch;
                }
            }

            return null;
        }

        /// <summary>
        /// Does nothing when CanSetConversationInfo is false. Otherwise it posts the remark for
        /// ConversationID and does not check the result.
        /// </summary>
        public void SetRemark(string remark)
        {
            if (!CanSetConversationInfo)
            {
                return;
            }

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("SessionID", ConversationID);
            param.Add("SessionRemark", remark);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/SetSessionRemark", param);
        }

        /// <summary>
        /// Same gate as SetRemark; the tag list is encoded into one form field.
        /// </summary>
        public void SetTag(List<GuestTagInFo> taglist)
        {
            if (!CanSetConversationInfo)
            {
                return;
            }

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("SessionID", ConversationID);
            param.Add("SessionTagList", taglist.ToEncode());

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/SetSessionTag", param);
        }

        /// <summary>
        /// Claims the session for the current user; true only when the service answers Ok.
        /// </summary>
        public bool Accept()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("SessionID", ConversationID);

            RequestResultParam requestResult = ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/ReceptionClient", param);

            return requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok;
        }

        /// <summary>
        /// Posts the transfer of this session to targetID with the reason as the message; the
        /// result is not checked.
        /// </summary>
        public void Transfer(string targetID, string reason)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("ToUserID", targetID);
            param.Add("SessionID", ConversationID);
            param.Add("Message", reason);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/TransferSession", param);
        }

        /// <summary>
        /// Posts a send-back of this session with reason; the result is not checked.
        /// </summary>
        public void SendBack(string reason)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("SessionID", ConversationID);
            param.Add("Message", reason);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/BackSession", param);
        }

        /// <summary>
        /// Posts a close with reason and the visitor's ID; Delete also calls this for active recent
        /// contacts.
        /// </summary>
        public void Close(string reason)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("SessionID", ConversationID);
            param.Add("Message", reason);
            param.Add("GuestID", ClientID);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/CloseSession", param);
        }

        /// <summary>
        /// Uses the same reception endpoint as Accept, with an empty UserID instead of the current
        /// user.
        /// </summary>
        public void Refuse()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("UserID", string.Empty);
            param.Add("SessionID", ConversationID);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/ReceptionClient", param);
        }

        /// <summary>
        /// isAll deletes every recent contact. A recent contact that the current user is serving is
        /// closed first, then deleted by ClientID. Any other entry goes through the leave-message
        /// delete.
        /// </summary>
        public void Delete(bool isAll = false)
        {
            if (isAll)
            {
                ShellBLL.CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/Delete", "all");
                return;
            }

            if (IsRecentContact)
            {
                if (ConversationState == ConversationState.Doing)
                {
                    Close("删除最近联系人");
                }

                ShellBLL.CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/Delete", ClientID);
            }
            else
            {
                ShellBLL.CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/DeleteLeaveMessage", ClientID);
            }
        }

        /// <summary>
        /// Appends the current user locally before posting, so IsUnRead changes right away. A null
        /// ReadUserIDs becomes "," followed by the ID, because concatenating null gives an empty
        /// string.
        /// </summary>
        public void Read()
        {
            ReadUserIDs = ReadUserIDs + "," + ShellBllGlobal.User.UserID;

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Token", ShellBllGlobal.GetAccessToken());
            param.Add("SessionID", ConversationID);

            ShellBLL.CompanyServiceProxy.Instance.Post("/API/MessageAPI/SetReadUserID", param);
        }

        #endregion

        #region 发送消息

        /// <summary>
        /// 发送聊天消息
        /// </summary>
        /// <param name="msg">消息</param>
        /// <returns>错误消息</returns>
        public string SendMsg(string msg, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendMsg(msg, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(msg,MsgTypeOption.text,isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Refuses internal team messages while an invitation is still needed. It encodes the
        /// message with the current user's identity and uses the session's DomainCode or one looked
        /// up by AppID. It posts to the team or visitor endpoint and returns the service message on
        /// failure, or an empty string on success.
        /// </summary>
        private string SendMsgToServer(string msg, MsgTypeOption type = MsgTypeOption.text, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && isTeamwork)
            {
                return "请先邀请访客,再发送内部消息";
            }

            string sendingMessage = new WeiXinSendMessageParam()
                                    {
                                        AppID = this.AppID,
                                        OpenID = this.ClientID,
                                        Content = msg,
                                        MsgType = type,
                                        UserID = ShellBllGlobal.User.UserID,
                                        UserName = ShellBllGlobal.User.NickName,
                                        UserHeadUrl = ShellBllGlobal.User.HeadImgUrl,
                                        ShowUserNickName = showNameAndPhoto
                                    }.ToEncode();

            string domainCode = string.Empty;

            if (!string.IsNullOrEmpty(this.DomainCode))
            {
                domainCode = this.DomainCode;
            }
            else
            {
                domainCode = CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(AppID);
            }

            string sendAPI = isTeamwork ? "/API/MessageAPI/SendUserMessage" : "/API/MessageAPI/SendMessage";


            RequestResultParam sendResult = CommunicationBLL.Manage.WeiXinServiceProxy.Instance.Post(sendAPI, sendingMessage, AppID, domainCode);

            if (sendResult.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                return sendResult.Msg;
            }

            return string.Empty;
        }

        /// <summary>
        /// The direct path uploads first and fails only when both FilePath and Content come back
        /// empty. Video sends the upload Content; every other type sends FilePath.
        /// </summary>
        public string SendMedia(string mediaPath, MsgTypeOption type, bool isTeamwork = false,bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendMedia(mediaPath, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, type, showNameAndPhoto);
            }
            else
            {
                UploadMediaReturn uploadResult = this.UploadMedia(mediaPath, this.AppID);
                if (string.IsNullOrEmpty(uploadResult.FilePath) && string.IsNullOrEmpty(uploadResult.Content))
                {
                    return "上传媒体文件失败";
                }
                if (type == MsgTypeOption.video)
                {
                    return SendMsgToServer(uploadResult.Content, type, isTeamwork, showNameAndPhoto);
                }

                return SendMsgToServer(uploadResult.FilePath, type, isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Uploads the file and needs a Key back. It builds a download URL from the account's web
        /// API domain, removing a placeholder token, then wraps name, extension, size and URL as
        /// file-message JSON. The path choice ignores teamwork, unlike the other send methods.
        /// </summary>
        public string SendFile(string filePath, bool showNameAndPhoto = false)
        {
            UploadMediaReturn uploadResult = this.UploadMedia(filePath, this.AppID);
            if (string.IsNullOrEmpty(uploadResult.Key))
            {
                return "上传媒体文件失败";
            }
            
            string downloadURL = FileHelper.UrlCombine(TokenManager.GetWeiXinWebAPIDomain(CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(AppID)),"/API/FileDataAPI/GetMediaFile?Key="+ uploadResult.Key).Replace("#ActionMediaUrl#", "");

            string fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            string ext = System.IO.Path.GetExtension(filePath);
            string description = fileName;
            long fileLength = FileHelper.GetFileLength(filePath);

            string content = getSendFileContent(fileName, description, ext, fileLength, downloadURL);
            if (isNeedInvent())
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendFile(content, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, MsgTypeOption.file, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(content, MsgTypeOption.file, false, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Picks the thumbnail by lower-cased extension (presentation, spreadsheet, word-processing
        /// or other). Format keeps the extension as given, and description becomes the card text.
        /// </summary>
        private string getSendFileContent(string fileName, string description, string format, long fileLength, string url)
        {
            FileMessageTemplateModel model = new FileMessageTemplateModel();

            string ext = format;

            switch (ext.ToLower())
            {
                case ".pps":
                case ".pot":
                case ".ppt":
                case ".pptx":
                    model.ThumbUrl = "http://files.example/FileLogo/ppt.png";
                    break;
                case ".xlw":
                case ".xlt":
                case ".xls":
                case ".xlm":
                case ".xlc":
                case ".xla":
                case ".xlsx":
                    model.ThumbUrl = "http://files.example/FileLogo/excel.png";
                    break;
                case ".dot":
                case ".doc":
                case ".docx":
                    model.ThumbUrl = "http://files.example/FileLogo/word.png";
                    break;
                default:
                    model.ThumbUrl = "http://files.example/FileLogo/other.png";
                    break;
            }

            model.Description = description;
            model.FileLen = fileLength;
            model.Format = ext;
            model.Title = fileName;
            model.Url = url;

            return model.ToJson();
        }

        /// <summary>
        /// Rich-text article; follows the same invitation-or-direct routing as SendMsg, with type
        /// news on the direct path.
        /// </summary>
        public string SendArticle(string html, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendArticle(html, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(html, MsgTypeOption.news, isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Mini-program page content; same routing, sent as miniprogrampage on the direct path.
        /// </summary>
        public string SendMinApp(string content, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendMinApp(content, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(content, MsgTypeOption.miniprogrampage, isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Builds a file card from a material record, using the name as description when Content is
        /// empty, then routes like the others.
        /// </summary>
        public string SendLinkFile(WeiXinMaterialInFo info, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            string content = string.IsNullOrEmpty(info.Content) ? info.Name : info.Content;
            string param = getSendFileContent(info.Name, content, info.MaterialFormat, info.MaterialLength, info.MaterialUrl);

            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendLinkFile(param, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(param, MsgTypeOption.file, isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// The link sends for image, voice and video pass the URL unchanged and differ only in the
        /// manager method and message type used.
        /// </summary>
        public string SendLinkImg(string url, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendLinkImg(url, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(url, MsgTypeOption.image, isTeamwork, showNameAndPhoto);
            }
        }

        public string SendLinkVoice(string url, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendLinkVoice(url, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(url, MsgTypeOption.voice, isTeamwork, showNameAndPhoto);
            }
        }

        public string SendLinkVideo(string url, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendLinkVideo(url, this.AppID, this.ClientID, true, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(url, MsgTypeOption.video, isTeamwork, showNameAndPhoto);
            }
        }

        /// <summary>
        /// Serializes the template to JSON. Unlike the other sends, the invitation path passes
        /// false for the flag the other methods set to true.
        /// </summary>
        public string SendTemplateMsg(TemplateMessageParam model, bool isTeamwork = false, bool showNameAndPhoto = false)
        {
            if (isNeedInvent() && !isTeamwork)
            {
                return CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().SendTemplateMsg(model.ToJson(), this.AppID, this.ClientID, false, ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName, showNameAndPhoto);
            }
            else
            {
                return SendMsgToServer(model.ToJson(), MsgTypeOption.TemplateMessage, isTeamwork, showNameAndPhoto);
            }

        }

        /// <summary>
        /// Any History conversation needs an invitation. Outside History, so does one whose 48-hour
        /// window has closed, unless it is a SmallApp or SmallAppPlugin session.
        /// </summary>
        private bool isNeedInvent()
        {
            if (ConversationState == ConversationState.History)
            {
                return true;
            }

            if (!SendMsgState && SessionType != SessionTypeOption.SmallApp && SessionType != SessionTypeOption.SmallAppPlugin)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uploads the file to the account's web API with its WeiXin token. The upload result
        /// string is then decoded into a new UploadMediaReturn, whose fields the callers check for
        /// emptiness.
        /// </summary>
        private UploadMediaReturn UploadMedia(string mediaPath, string appid)
        {
            UploadMediaReturn uploadMediaReturn = new UploadMediaReturn();
            string domainCode = CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(appid);
            string token = TokenManager.GetWeiXinToken(appid, domainCode);

            HttpUploadUtil uploadUtil = new HttpUploadUtil(TokenManager.GetWeiXinWebAPIDomain(domainCode) + "/API/FileDataAPI/UploadMediaMessage", mediaPath);

            uploadUtil.Token = token;
            uploadUtil.Upload();

            uploadMediaReturn.ToDecode<UploadMediaReturn>(uploadUtil.ResultParam.Result);

            return uploadMediaReturn;
        }
        #endregion
    }

}
