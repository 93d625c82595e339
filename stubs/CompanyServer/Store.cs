/*
 * Part of the CompanyServer stand-in: the in-memory state (seeded from seed.json), tokens, the
 * global tick, the session state machine and the company pack that the client polls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.ConfigModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ParamModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ReportModel.ReportModels;
using WeldeRio.Utility.Model;

namespace CompanyServer
{
    public class TokenInfo
    {
        public string Token = "";
        public string Kind = "";      // C company (user), R report, W platform web API (account)
        public string UserID = "";
        public string AppID = "";
        public DateTime Expires;
    }

    /// <summary>The seed file's shape: the project's own model classes, enums by name.</summary>
    public class Seed
    {
        public CompanyParam Company { get; set; }
        public List<UserInFo> Users { get; set; }
        public List<DepartmentInFo> Departments { get; set; }
        public List<DutyInFo> Duties { get; set; }
        public List<WeiXinMPConfigInFo> Accounts { get; set; }
        public Dictionary<string, List<WeiXinClientInFo>> Followers { get; set; }
        public List<GuestTagGroupInFo> TagGroups { get; set; }
        public List<GuestTagInFo> Tags { get; set; }
        public List<ShortcutReplyGroupInFo> ReplyGroups { get; set; }
        public List<SessionTitleInFo> SessionTitles { get; set; }
        public List<SessionTypeConfig> SessionTypes { get; set; }
        public SessionConfig SessionConfig { get; set; }
        public List<SessionAllotModeInFo> AllotModes { get; set; }
        public List<AutoInviteTemplateInfo> InviteTemplates { get; set; }
        public List<UserSettingInfo> UserSettings { get; set; }
        public List<FilterConfigInFo> Filters { get; set; }
        public List<WeiXinMaterialInFo> Materials { get; set; }
        public List<WeiXinMaterialGroupInFo> MaterialGroups { get; set; }
        public List<QrcodeInFo> Qrcodes { get; set; }
        public List<TemplateMessageInFo> Templates { get; set; }
        /// <summary>Seeded media bytes (base64) by file name; GetMediaFile serves each under its name without extension.</summary>
        public Dictionary<string, string> MediaFiles { get; set; }
        public List<WeiXinGroupInFo> WeiXinGroups { get; set; }
        public CompanyConfig CompanyConfig { get; set; }
        public List<MacMapping> MacMappings { get; set; }
        public string Version { get; set; }
    }

    public class Follower
    {
        public string AppID = "";
        public WeiXinClientInFo Info = new WeiXinClientInFo();
        public string OpenID { get { return Info.OpenID; } }
    }

    public class Media
    {
        public byte[] Bytes;
        public string Name = "";
        public string Format = "";
    }

    public static class Store
    {
        public static readonly object Lock = new object();
        public static Seed Data;
        public static CompanyParam Company { get { return Data.Company; } }
        public static List<Follower> Followers = new List<Follower>();
        public static List<CompanySessionParam> Sessions = new List<CompanySessionParam>();
        public static Dictionary<string, TokenInfo> Tokens = new Dictionary<string, TokenInfo>();
        public static Dictionary<string, CacheUserParam> Presence = new Dictionary<string, CacheUserParam>();
        public static Dictionary<string, Media> MediaFiles = new Dictionary<string, Media>();
        public static Dictionary<string, HashSet<string>> DeletedContacts = new Dictionary<string, HashSet<string>>();
        // contacts a user removed, sent once in the pack with a negative TickTime (the client's sign for "remove")
        public static List<KeyValuePair<string, RecentContactInfo>> Removals = new List<KeyValuePair<string, RecentContactInfo>>();
        // the agents whose leave messages each user asked for at sign-in (null = all); that user's pack lists the same
        public static Dictionary<string, List<string>> LeaveUsers = new Dictionary<string, List<string>>();
        public static List<UpdateInformParam> Informs = new List<UpdateInformParam>();
        public static List<BroadcastMessageInFo> Broadcasts = new List<BroadcastMessageInFo>();
        public static List<AutoInviteGuestTaskInFo> InviteTasks = new List<AutoInviteGuestTaskInFo>();
        public static List<CustomMassTaskInFo> MassTasks = new List<CustomMassTaskInFo>();
        public static List<CustomWeiXinMassMessageInFo> WeiXinMass = new List<CustomWeiXinMassMessageInFo>();
        public static List<AutoMassTaskInfo> AutoMass = new List<AutoMassTaskInfo>();
        public static Dictionary<string, long> Stamps = new Dictionary<string, long>();
        static long tick;
        static int nextId = 1000;

        // Message and state names used on the wire, in the declared enums' members.
        public const MsgActionTypeOption VisitorAction = MsgActionTypeOption.ReceiveMessage;
        public const MsgActionTypeOption AgentAction = MsgActionTypeOption.SendMessage;
        public const MsgActionTypeOption TeamAction = MsgActionTypeOption.UserMessage;
        public const MsgActionTypeOption InfoAction = MsgActionTypeOption.InformMessage;
        public const MsgActionTypeOption EventAction = MsgActionTypeOption.SystemMessage;
        public const ActionTypeOption VisitorSend = ActionTypeOption.ReceiveMessage;
        public const ActionTypeOption AgentSend = ActionTypeOption.SendMessage;
        public const ActionTypeOption TeamSend = ActionTypeOption.UserMessage;
        public const SessionStatusOption Waiting = SessionStatusOption.NewClient;
        public const SessionStatusOption Accepted = SessionStatusOption.UserReception;
        public const SessionStatusOption Transferred = SessionStatusOption.TransferSession;
        public const SessionStatusOption SentBack = SessionStatusOption.BackSession;
        public const SessionStatusOption Closed = SessionStatusOption.UserCloseSession;
        public const SessionStatusOption VisitorClosed = SessionStatusOption.ClientCloseSession;
        public const SessionStatusOption TimedOut = SessionStatusOption.AutoCloseSession;
        public const SessionStatusOption LeftMessage = SessionStatusOption.LeaveSession;

        public static void Load(string json)
        {
            Data = Wire.Dec<Seed>(json.Replace("#BaseUrl#", Program.BaseUrl)); // seeded media links point at this server
            Followers.Clear(); Sessions.Clear(); Tokens.Clear(); Presence.Clear(); MediaFiles.Clear(); DeletedContacts.Clear(); Removals.Clear();
            Informs.Clear(); Broadcasts.Clear(); InviteTasks.Clear(); Stamps.Clear();
            MassTasks.Clear(); WeiXinMass.Clear(); AutoMass.Clear();
            foreach (var kv in Data.MediaFiles ?? new Dictionary<string, string>())
                MediaFiles[System.IO.Path.GetFileNameWithoutExtension(kv.Key)] = new Media { Bytes = Convert.FromBase64String(kv.Value), Name = kv.Key, Format = System.IO.Path.GetExtension(kv.Key) };
            foreach (var kv in Data.Followers ?? new Dictionary<string, List<WeiXinClientInFo>>())
                foreach (var f in kv.Value) Followers.Add(new Follower { AppID = kv.Key, Info = Unset(f) });
            foreach (var u in Data.Users)
                Presence[u.UserID] = new CacheUserParam { UserID = u.UserID, UserName = u.UserName, UserCode = u.UserCode, UserOnlineStatus = UserOnlineStatusOption.OffLine, TickTime = NextTick() };
        }

        /// <summary>A follower's unset text fields as the client reads them: empty, not null (an owner is checked with IsNullOrEmpty, then looked up).</summary>
        static WeiXinClientInFo Unset(WeiXinClientInFo info)
        {
            foreach (var p in typeof(WeiXinClientInFo).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetValue(info, null) == null))
                p.SetValue(info, "", null);
            return info;
        }

        public static long NextTick()
        {
            lock (Lock)
            {
                tick = Math.Max(DateTime.Now.Ticks, tick + 1);
                return tick;
            }
        }

        public static long CurrentTick { get { return tick; } }

        public static string NewID(string prefix = "")
        {
            lock (Lock) return prefix + (++nextId);
        }

        /// <summary>Marks a list as changed, so that clients drop their cache of it (pack InformList).</summary>
        public static void Touch(string modelName)
        {
            lock (Lock)
            {
                Informs.RemoveAll(i => i.ModelName == modelName);
                Informs.Add(new UpdateInformParam { ModelName = modelName, ServiceType = ServiceTypeOption.CS, TickTime = NextTick() });
            }
        }

        public static TokenInfo Issue(string kind, string userId, string appId = "")
        {
            var t = new TokenInfo { Token = Guid.NewGuid().ToString("N"), Kind = kind, UserID = userId, AppID = appId, Expires = DateTime.Now.AddDays(1) };
            lock (Lock) Tokens[t.Token] = t;
            return t;
        }

        public static TokenInfo Check(string token, string kind)
        {
            TokenInfo t;
            lock (Lock)
                if (!string.IsNullOrEmpty(token) && Tokens.TryGetValue(token, out t) && t.Kind == kind && t.Expires > DateTime.Now) return t;
            return null;
        }

        public static AccessTokenModel TokenModel(TokenInfo t)
        {
            return new AccessTokenModel { Token = t.Token, Expires = 86400 };
        }

        public static UserInFo User(string id)
        {
            return Data.Users.Find(u => u.UserID == id);
        }

        public static WeiXinMPConfigInFo Account(string appId)
        {
            return Data.Accounts.Find(a => a.AppID == appId);
        }

        public static Follower FindFollower(string appId, string openId)
        {
            lock (Lock) return Followers.Find(f => (appId == "" || f.AppID == appId) && f.OpenID == openId);
        }

        public static bool IsOpen(CompanySessionParam s)
        {
            return s.SessionStatus != Closed && s.SessionStatus != VisitorClosed && s.SessionStatus != TimedOut && s.SessionStatus != SessionStatusOption.BlockSession && s.SessionStatus != SessionStatusOption.Default;
        }

        public static CompanySessionParam Session(string id)
        {
            lock (Lock) return Sessions.Find(s => s.ID == id);
        }

        public static CompanySessionParam OpenSession(string appId, string openId)
        {
            lock (Lock) return Sessions.FindLast(s => s.AppID == appId && s.ClientID == openId && IsOpen(s));
        }

        // ---------------------------------------------------------------- messages

        public static WeiXinHistoryMessageInFo AddMessage(CompanySessionParam s, MsgActionTypeOption action, ActionTypeOption type, MsgTypeOption msgType, string content, string userId, string userName)
        {
            lock (Lock)
            {
                var m = new WeiXinHistoryMessageInFo
                {
                    ID = Guid.NewGuid().ToString("N"), AppID = s.AppID, SessionID = s.ID, ActionType = type, MsgType = msgType,
                    UserID = userId ?? "", UserName = userName ?? "", Content = content ?? "", MessageTime = DateTime.Now, Status = true
                };
                long t = NextTick();
                var tm = new TickMessageParam { TickTime = t, MsgActionType = action, MessageContent = Wire.Enc(m), MsgKey = m.MsgKey, MessageTime = m.MessageTime };
                s.MessageList.Add(tm);
                s.LastMessage = tm;
                s.LastActionType = action;
                s.LastTime = DateTime.Now;
                s.TickTime = t;
                return m;
            }
        }

        public static void AddInfo(CompanySessionParam s, string text)
        {
            lock (Lock)
            {
                long t = NextTick();
                s.MessageList.Add(new TickMessageParam { TickTime = t, MsgActionType = InfoAction, MessageContent = text, MsgKey = Guid.NewGuid().ToString("N"), MessageTime = DateTime.Now });
                s.TickTime = t;
            }
        }

        public static List<WeiXinHistoryMessageInFo> Messages(CompanySessionParam s)
        {
            lock (Lock)
                return s.MessageList.Where(m => m.MsgActionType != InfoAction && m.MsgActionType != EventAction).Select(m => Wire.Dec<WeiXinHistoryMessageInFo>(m.MessageContent)).ToList();
        }

        // ---------------------------------------------------------------- the session machine

        /// <summary>A follower's message, as the platform would pass it on: creates the follower and a waiting session when needed.</summary>
        public static CompanySessionParam VisitorMessage(string appId, string openId, string nickName, string headImg, MsgTypeOption type, string content)
        {
            lock (Lock)
            {
                var account = Account(appId);
                if (account == null) throw new ArgumentException("no account " + appId);
                var f = FindFollower(appId, openId);
                if (f == null)
                {
                    f = new Follower { AppID = appId, Info = Unset(new WeiXinClientInFo { OpenID = openId, ClientID = openId, NickName = nickName ?? openId, HeadImgUrl = headImg ?? "", SubscribeTime = DateTime.Now, SubscribeStatus = true }) };
                    Followers.Add(f);
                }
                if (!string.IsNullOrEmpty(nickName)) f.Info.NickName = nickName;
                var s = OpenSession(appId, openId);
                if (s == null)
                {
                    s = new CompanySessionParam
                    {
                        CompanyID = Company.ID, ID = NewID("WXS"), AppID = appId, AppName = account.Name, DomainCode = account.DomainCode,
                        ClientID = openId, ClientName = f.Info.NickName, ClientHeadImgUrl = f.Info.HeadImgUrl, ClientAddress = f.Info.Province + f.Info.City, SessionStatus = Waiting,
                        StartTime = DateTime.Now, LastSessionID = f.Info.LastSessionID ?? "", IsFirst = string.IsNullOrEmpty(f.Info.LastSessionID),
                        NewClient = f.Info.SessionTotal == 0, ClientNumber = f.Info.SessionTotal + 1, SessionSource = SessionSourceOption.ClientOpenSession, SendMsgState = true,
                        SessionTagID = f.Info.ClientTagID ?? "", TeamUserIDList = f.Info.TeamUserIDList ?? ""
                    };
                    f.Info.SessionTotal++;
                    f.Info.ComeTotal++;
                    f.Info.LastCallTime = s.StartTime;
                    s.SessionTotal = f.Info.SessionTotal;
                    f.Info.LastSessionID = s.ID;
                    Sessions.Add(s);
                }
                AddMessage(s, VisitorAction, VisitorSend, type, content, "", "");
                s.ReceiveMessageCount++;
                s.NotResponseCount++;
                if (s.NotResponseTime == DateTime.MinValue) s.NotResponseTime = DateTime.Now;
                s.LastRecieveTime = DateTime.Now;
                f.Info.LastReceiveTime = DateTime.Now;
                f.Info.ReceiveMessageTotal++;
                foreach (var d in DeletedContacts.Values) d.Remove(openId);
                return s;
            }
        }

        static string Name(string userId)
        {
            var u = User(userId);
            return u == null ? "" : u.UserName;
        }

        /// <summary>ReceptionClient: accept a waiting, sent-back or transferred-to-me session; with no user, refuse a transfer.</summary>
        public static string Reception(string caller, string userId, string sessionId)
        {
            lock (Lock)
            {
                var s = Session(sessionId);
                if (s == null) return "会话不存在";
                if (!IsOpen(s)) return "会话已关闭";
                if (string.IsNullOrEmpty(userId))
                {
                    if (s.SessionStatus != Transferred || s.UserID != caller) return "没有待接收的转接会话";
                    s.UserID = s.FromUserID; s.UserName = s.FromUserName;
                    s.SessionStatus = Accepted;
                    AddInfo(s, Name(caller) + " 拒绝了转接，会话退回给 " + s.UserName);
                    return null;
                }
                if (User(userId) == null) return "用户不存在";
                if (s.SessionStatus == Transferred && s.UserID != userId) return "会话已转接给其他客服";
                if (s.SessionStatus != Transferred && !string.IsNullOrEmpty(s.UserID) && s.UserID != userId) return "会话已被其他客服接待";
                if (s.UserID == userId && s.SessionStatus == Accepted) return null;
                s.UserID = userId; s.UserName = Name(userId);
                s.SessionStatus = Accepted;
                var f = FindFollower(s.AppID, s.ClientID);
                if (f != null) { f.Info.LastUserID = userId; f.Info.LastUserName = s.UserName; f.Info.SuccessReceptionTotal++; }
                AddInfo(s, s.UserName + " 接入了会话");
                return null;
            }
        }

        public static string Transfer(string caller, string toUserId, string sessionId, string message)
        {
            lock (Lock)
            {
                var s = Session(sessionId);
                if (s == null) return "会话不存在";
                if (!IsOpen(s)) return "会话已关闭";
                if (s.UserID != caller || s.SessionStatus == Transferred) return "只能转接自己正在接待的会话";
                if (User(toUserId) == null || toUserId == caller) return "转接对象无效";
                s.FromUserID = caller; s.FromUserName = Name(caller);
                s.UserID = toUserId; s.UserName = Name(toUserId);
                s.SessionStatus = Transferred;
                // the reason as the event message that the colleague's notice reads (the info line below takes the later tick)
                if (!string.IsNullOrEmpty(message)) s.MessageList.Add(new TickMessageParam { TickTime = NextTick(), MsgActionType = EventAction, MessageContent = message, MsgKey = Transferred.ToString(), MessageTime = DateTime.Now });
                AddInfo(s, s.FromUserName + " 将会话转接给 " + s.UserName + (string.IsNullOrEmpty(message) ? "" : "：" + message));
                return null;
            }
        }

        public static string Back(string caller, string sessionId, string message)
        {
            lock (Lock)
            {
                var s = Session(sessionId);
                if (s == null) return "会话不存在";
                if (!IsOpen(s)) return "会话已关闭";
                if (s.UserID != caller || s.SessionStatus == Transferred) return "只能退回自己正在接待的会话";
                s.FromUserID = caller; s.FromUserName = Name(caller);
                s.UserID = ""; s.UserName = "";
                s.SessionStatus = SentBack;
                AddInfo(s, s.FromUserName + " 退回了会话" + (string.IsNullOrEmpty(message) ? "" : "：" + message));
                return null;
            }
        }

        public static string Close(string caller, string sessionId, string message, SessionStatusOption how)
        {
            lock (Lock)
            {
                var s = Session(sessionId);
                if (s == null) return "会话不存在";
                if (!IsOpen(s)) return "会话已关闭";
                var u = User(caller);
                if (how == Closed && s.UserID != caller && (u == null || !u.IsAdmin)) return "只能关闭自己正在接待的会话";
                s.SessionStatus = how;
                s.EndTime = DateTime.Now;
                AddInfo(s, (how == Closed ? Name(caller) + " 关闭了会话" : "会话已结束") + (string.IsNullOrEmpty(message) ? "" : "：" + message));
                return null;
            }
        }

        /// <summary>An agent's message into the follower's open session (team messages stay inside the company).</summary>
        public static string AgentMessage(string appId, WeiXinSendMessageParam p, bool team)
        {
            lock (Lock)
            {
                var s = OpenSession(appId, p.OpenID);
                if (s == null) return "会话已结束，请先邀请访客";
                if (!team && string.IsNullOrEmpty(s.UserID)) return "请先接入会话";
                if (!team && !s.SendMsgState) return "已超过可回复时间，请邀请访客";
                string name = string.IsNullOrEmpty(p.UserName) ? Name(p.UserID) : p.UserName;
                AddMessage(s, team ? TeamAction : AgentAction, team ? TeamSend : AgentSend, p.MsgType, p.Content, p.UserID, name);
                if (!team)
                {
                    if (s.SendMessageCount == 0 && s.NotResponseTime != DateTime.MinValue) s.FirstResponseTime = (DateTime.Now - s.NotResponseTime).TotalSeconds;
                    if (s.NotResponseTime != DateTime.MinValue) { s.ResponseTime += (DateTime.Now - s.NotResponseTime).TotalSeconds; s.ResponseCount++; }
                    s.SendMessageCount++;
                    s.NotResponseCount = 0;
                    s.NotResponseTime = DateTime.MinValue;
                    s.LastSendTime = DateTime.Now;
                    var f = FindFollower(appId, p.OpenID);
                    if (f != null) f.Info.SendMessageTotal++;
                }
                return null;
            }
        }

        /// <summary>An invitation: the follower's open session, or a new one opened by the inviter.</summary>
        public static CompanySessionParam Invite(string appId, InviteGuestMessage m)
        {
            lock (Lock)
            {
                var f = FindFollower(appId, m.GuestID);
                var account = Account(appId);
                if (f == null || account == null) return null;
                var s = OpenSession(appId, m.GuestID);
                string userId = string.IsNullOrEmpty(m.UserID) ? m.InviteUserID : m.UserID;
                if (s == null)
                {
                    s = new CompanySessionParam
                    {
                        CompanyID = Company.ID, ID = NewID("WXS"), AppID = appId, AppName = account.Name, DomainCode = account.DomainCode,
                        ClientID = f.OpenID, ClientName = f.Info.NickName, ClientHeadImgUrl = f.Info.HeadImgUrl, ClientAddress = f.Info.Province + f.Info.City, SessionStatus = Accepted,
                        StartTime = DateTime.Now, LastSessionID = f.Info.LastSessionID ?? "", SessionSource = m.InviteType == SessionSourceOption.Unknown ? SessionSourceOption.UserOpenSession : m.InviteType,
                        UserID = userId, UserName = Name(userId), SendMsgState = true, SessionTagID = f.Info.ClientTagID ?? "", ClientNumber = f.Info.SessionTotal + 1
                    };
                    f.Info.SessionTotal++;
                    f.Info.LastSessionID = s.ID;
                    s.SessionTotal = f.Info.SessionTotal;
                    Sessions.Add(s);
                    AddInfo(s, s.UserName + " 邀请了访客");
                }
                MsgTypeOption type;
                if (m.MsgType == CompanyMsgTypeOption.Template) type = MsgTypeOption.TemplateMessage;
                else if (!Enum.TryParse(m.MsgType.ToString(), true, out type) || type == MsgTypeOption.Default) type = MsgTypeOption.text;
                AddMessage(s, AgentAction, AgentSend, type, m.MessageContent, userId, Name(userId));
                s.SendMessageCount++;
                s.LastSendTime = DateTime.Now;
                f.Info.InviteTotal++;
                f.Info.SendMessageTotal++;
                return s;
            }
        }

        // ---------------------------------------------------------------- projections

        public static CompanySessionParam Copy(CompanySessionParam s, long since)
        {
            var c = Wire.Dec<CompanySessionParam>(Wire.Enc(s));
            c.MessageList = s.MessageList.Where(m => m.TickTime > since).ToList();
            return c;
        }

        public static bool Involves(CompanySessionParam s, string userId)
        {
            return Agents(s).Split(',').Contains(userId);
        }

        /// <summary>The agents who took part in a session, as a comma-separated list.</summary>
        static string Agents(CompanySessionParam s)
        {
            var ids = new List<string> { s.UserID, s.FromUserID };
            ids.AddRange((s.TeamUserIDList ?? "").Split(','));
            ids.AddRange(Messages(s).Where(m => m.ActionType == AgentSend).Select(m => m.UserID));
            return string.Join(",", ids.Where(i => !string.IsNullOrEmpty(i)).Distinct());
        }

        public static RecentContactInfo Contact(CompanySessionParam s)
        {
            var f = FindFollower(s.AppID, s.ClientID);
            var last = s.MessageList.LastOrDefault(m => m.MsgActionType != InfoAction && m.MsgActionType != EventAction);
            var lastMsg = last == null ? null : Wire.Dec<WeiXinHistoryMessageInFo>(last.MessageContent);
            // a message of another kind than text in the words that the client's own conversation list gives it
            string lastText = lastMsg == null ? "" : lastMsg.MsgType switch
            {
                MsgTypeOption.image => "[图片]",
                MsgTypeOption.voice or MsgTypeOption.music => "[语音]",
                MsgTypeOption.video or MsgTypeOption.shortvideo => "[视频]",
                MsgTypeOption.location => "[位置]" + Wire.Dec<MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveLocationMessageRecordModel>(lastMsg.Content).Label,
                MsgTypeOption.news => "[图文]",
                MsgTypeOption.file => "[文件]",
                MsgTypeOption.miniprogrampage => "[小程序]",
                MsgTypeOption.TemplateMessage => "[模板消息]",
                _ => lastMsg.Content
            };
            return new RecentContactInfo
            {
                GuestID = s.ClientID, AppID = s.AppID, UserID = s.UserID, UserIDList = Agents(s), Name = f != null && !string.IsNullOrEmpty(f.Info.Remark) ? f.Info.Remark : s.ClientName,
                Remark = f == null ? "" : f.Info.Remark ?? "", TagID = s.SessionTagID, HeadImgUrl = s.ClientHeadImgUrl, SessionID = s.ID, LastMessage = lastText,
                ReceiveMessageCount = s.ReceiveMessageCount, SendMessageCount = s.SendMessageCount, SessionTotal = s.SessionTotal, Status = true,
                LastTime = s.LastTime, SessionStatus = s.SessionStatus, NotResponseMessageCount = s.NotResponseCount, TeamUserIDList = s.TeamUserIDList ?? "",
                TickTime = s.TickTime
            };
        }

        static bool Hidden(string key, string clientId)
        {
            HashSet<string> set;
            return DeletedContacts.TryGetValue(key, out set) && set.Contains(clientId);
        }

        /// <summary>A user's recent contacts: the latest session with each follower the user took part in.</summary>
        public static List<RecentContactInfo> RecentContacts(string userId, long since = 0)
        {
            lock (Lock)
            {
                return Sessions.Where(s => Involves(s, userId)).GroupBy(s => s.AppID + "|" + s.ClientID).Select(g => g.Last())
                    .Where(s => s.TickTime > since && !Hidden(userId, s.ClientID))
                    .OrderByDescending(s => s.LastTime).Take(100).Select(Contact).ToList();
            }
        }

        /// <summary>
        /// Followers who wrote and were never answered, in a session now closed with no later one open: the leave-message
        /// list, of the given agents (null = all) and the unassigned ones.
        /// </summary>
        public static List<RecentContactInfo> LeaveMessages(string viewer, List<string> users, long since)
        {
            lock (Lock)
            {
                return Sessions.GroupBy(s => s.AppID + "|" + s.ClientID).Select(g => g.Last())
                    .Where(s => !IsOpen(s) && s.ReceiveMessageCount > 0 && s.SendMessageCount == 0 && s.TickTime > since)
                    .Where(s => users == null || s.UserID == "" || users.Contains(s.UserID))
                    .Where(s => !Hidden(viewer + "#leave", s.ClientID))
                    .Select(s => { var c = Contact(s); c.SessionStatus = LeftMessage; c.NotResponseMessageCount = Math.Max(1, s.NotResponseCount); return c; }).ToList();
            }
        }

        /// <summary>Hides a contact from a user's recent and leave-message lists (or the latter alone) until the follower writes again.</summary>
        public static void Forget(string userId, RecentContactInfo c, bool leave)
        {
            lock (Lock)
            {
                foreach (string key in leave ? new[] { userId + "#leave" } : new[] { userId, userId + "#leave" })
                {
                    HashSet<string> set;
                    if (!DeletedContacts.TryGetValue(key, out set)) DeletedContacts[key] = set = new HashSet<string>();
                    set.Add(c.GuestID);
                }
                c.TickTime = -NextTick();
                Removals.Add(new KeyValuePair<string, RecentContactInfo>(userId, c));
            }
        }

        public static CompanyPackeModel Pack(string userId, long since)
        {
            lock (Lock)
            {
                Sweep();
                RunInviteTasks();
                var pack = new CompanyPackeModel { CompanyID = Company.ID, ServerTickTime = tick };
                foreach (var s in Sessions.Where(s => since == 0 ? IsOpen(s) : s.TickTime > since))
                    pack.SessionList.Add(Copy(s, since));
                pack.UserList = Presence.Values.Where(p => p.TickTime > since).ToList();
                if (since > 0)
                {
                    pack.RecentContactList = RecentContacts(userId, since);
                    List<string> users;
                    pack.RecentContactList.AddRange(LeaveMessages(userId, LeaveUsers.TryGetValue(userId, out users) ? users : new List<string> { userId }, since));
                    pack.RecentContactList.AddRange(Removals.Where(x => x.Key == userId && -x.Value.TickTime > since).Select(x => x.Value));
                }
                pack.InformList = Informs.Where(i => i.TickTime > since).ToList();
                pack.BroadcastMessageList = Broadcasts.Where(b => b.CreateTime.Ticks > since).ToList();
                pack.AutoInviteGuestList = InviteTasks.Where(t => Stamp("task" + t.ID) > since).ToList();
                pack.TotalSessionCount = Sessions.Count(s => s.StartTime >= DateTime.Today);
                pack.TotalFirstCount = Sessions.Count(s => IsOpen(s) && s.IsFirst);
                pack.GuestTotal = Followers.Count;
                pack.UserSessionStatistics = Statistics(DateTime.Today, DateTime.Today.AddDays(1));
                pack.AppSessionStatisticsList = Sessions.Where(s => s.StartTime >= DateTime.Today).GroupBy(s => s.AppID + "|" + s.StartTime.Hour).Select(g => new AppSessionStatisticsRecord
                {
                    TickTime = tick, AppID = g.First().AppID, Hour = g.First().StartTime.Hour, Day = int.Parse(DateTime.Today.ToString("yyyyMMdd")), SourceKey = "", SourceRemark = "",
                    StartTime = DateTime.Today.AddHours(g.First().StartTime.Hour), EndTime = DateTime.Today.AddHours(g.First().StartTime.Hour + 1),
                    TotalGuestCount = Returning(g), TotalFirstCount = g.Count(s => s.IsFirst),
                    MissGuestCount = g.Count(s => !IsOpen(s) && s.SendMessageCount == 0), EfficaciousGuestCount = g.Count(s => s.SendMessageCount > 0 && s.ReceiveMessageCount > 0)
                }).ToList();
                return pack;
            }
        }

        /// <summary>Closes sessions idle longer than SessionConfig.SessionExpiresTime minutes, as the platform would.</summary>
        static void Sweep()
        {
            int minutes = Data.SessionConfig == null ? 0 : Data.SessionConfig.SessionExpiresTime;
            if (minutes <= 0) return;
            foreach (var s in Sessions.Where(s => IsOpen(s) && s.LastTime < DateTime.Now.AddMinutes(-minutes)).ToList())
                Close("", s.ID, "会话超时", TimedOut);
        }

        /// <summary>Sends the invitation tasks whose time has come.</summary>
        static void RunInviteTasks()
        {
            foreach (var t in InviteTasks.Where(t => t.Status == AutoInviteGuestStatusOption.Wait && t.CallTime <= DateTime.Now).ToList())
            {
                var s = Invite(t.AppID, new InviteGuestMessage
                {
                    ID = t.ID, AppID = t.AppID, GuestID = t.GuestID, MsgType = t.MsgType, MessageContent = t.Content, UserID = t.UserID,
                    InviteUserID = t.UserID, InviteType = SessionSourceOption.AutoInviteGuestSession, CoerceInvite = t.CoerceInvite
                });
                t.Status = s == null ? AutoInviteGuestStatusOption.Lose : AutoInviteGuestStatusOption.Ok;
                t.SessionID = s == null ? "" : s.ID;
                t.Result = s == null ? "访客不存在" : "";
                Stamps["task" + t.ID] = NextTick();
            }
        }

        public static long Stamp(string key)
        {
            long v;
            return Stamps.TryGetValue(key, out v) ? v : 0;
        }

        /// <summary>Visitors who came back: the client adds TotalFirstCount (first visits) to this for the visitors it counts.</summary>
        static int Returning(IEnumerable<CompanySessionParam> sessions)
        {
            var first = sessions.Where(s => s.IsFirst).Select(s => s.AppID + "|" + s.ClientID);
            return sessions.Select(s => s.AppID + "|" + s.ClientID).Distinct().Except(first).Count();
        }

        /// <summary>Counts per user over the sessions started in [from, to).</summary>
        public static List<UserSessionStatisticsRecord> Statistics(DateTime from, DateTime to)
        {
            var list = new List<UserSessionStatisticsRecord>();
            foreach (var u in Data.Users)
            {
                var mine = Sessions.Where(s => s.StartTime >= from && s.StartTime < to && Involves(s, u.UserID)).ToList();
                var r = new UserSessionStatisticsRecord
                {
                    UserID = u.UserID, Day = int.Parse(from.ToString("yyyyMMdd")), StartTime = from, EndTime = to,
                    ReceptionCount = mine.Count(s => s.UserID == u.UserID || s.FromUserID == u.UserID),
                    EndReceptionCount = mine.Count(s => !IsOpen(s) && s.UserID == u.UserID),
                    EfficaciousCount = mine.Count(s => s.SendMessageCount > 0 && s.ReceiveMessageCount > 0),
                    NoAnswerCount = mine.Count(s => s.SendMessageCount == 0),
                    MissCount = mine.Count(s => !IsOpen(s) && s.SendMessageCount == 0 && s.ReceiveMessageCount > 0),
                    PhoneCount = mine.Count(s => { var f = FindFollower(s.AppID, s.ClientID); return f != null && !string.IsNullOrEmpty(f.Info.Phone); }),
                    TransferCount = mine.Count(s => s.FromUserID == u.UserID && s.SessionStatus == Transferred),
                    BackCount = mine.Count(s => s.FromUserID == u.UserID && s.SessionStatus == SentBack),
                    UserCloseCount = mine.Count(s => s.SessionStatus == Closed && s.UserID == u.UserID),
                    GuestCloseCount = mine.Count(s => s.SessionStatus == VisitorClosed),
                    TotalFirstCount = mine.Count(s => s.IsFirst),
                    TotalGuestCount = Returning(mine),
                    SendMessageCount = mine.Sum(s => s.SendMessageCount),
                    ReceiveMessageCount = mine.Sum(s => s.ReceiveMessageCount),
                    TotalResponseTime = mine.Sum(s => s.ResponseTime),
                    TotalResponseCount = mine.Sum(s => s.ResponseCount),
                    FirstResponseTime = mine.Sum(s => s.FirstResponseTime),
                    FirstResponseCount = mine.Count(s => s.FirstResponseTime > 0),
                    InviteCount = mine.Count(s => s.SessionSource != SessionSourceOption.ClientOpenSession && s.UserID == u.UserID)
                };
                list.Add(r);
            }
            return list;
        }

        public static void SetPresence(string userId, UserOnlineStatusOption status, string remark)
        {
            lock (Lock)
            {
                CacheUserParam p;
                if (!Presence.TryGetValue(userId, out p)) return;
                p.UserOnlineStatus = status;
                p.StatusRemark = remark ?? "";
                p.LastTime = DateTime.Now;
                p.TickTime = NextTick();
            }
        }
    }
}
