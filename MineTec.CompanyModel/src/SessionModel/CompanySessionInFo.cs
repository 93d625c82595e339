/*
 * Models one company chat session between a client and a user, together with the message entries
 * it keeps and the two payloads pushed about messages and system events. CompanySessionParam holds
 * a MessageList of TickMessageParam entries plus a separate LastMessage entry. It derives three
 * read-only values on demand: the count of received messages not keyed as responses, a lock key
 * built from AppID and ClientID, and whether the status means closed. Its TickTime can only move
 * forward. PushMessageParam and PushSystemMessageParam repeat many session fields (company, app,
 * client, user, message key, domain code) as flat strings and enums. None of these classes derives
 * from a base class or carries DbTableSet.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 服务器会话信息
    /// </summary>
    public class CompanySessionParam
    {
        /// <summary>
        /// 初始化信息
        /// </summary>
        public CompanySessionParam()
        {
            // Most fields are set to empty strings, MinValue times or zero counts. CompanyID,
            // Keyword, SessionStatus and ResponseCount are not assigned here and keep their
            // language defaults: null for the strings, the enum's zero value and 0.
            this.ID = String.Empty;
            this.SessionType = SessionTypeOption.Default;
            this.AppID = String.Empty;
            this.AppName = String.Empty;
            this.ClientID = String.Empty;
            this.ClientName = String.Empty;
            this.ClientAddress = String.Empty;
            this.ClientHeadImgUrl = String.Empty;
            this.NewClient = false;
            this.UserID = String.Empty;
            this.UserName = String.Empty;
            this.FromUserID = String.Empty;
            this.FromUserName = String.Empty;
            this.SessionRemark = String.Empty;
            // StartTime and EndTime use DateTime.MinValue while unset, so any comparison against a
            // real time treats them as earlier.
            this.StartTime = DateTime.MinValue;
            this.EndTime = DateTime.MinValue;
            // MessageList starts as an empty list, so ReceiveNotResponseMessageCount returns 0 for
            // a new session. The getter still guards against null because the setter accepts any
            // list, including null.
            this.MessageList = new List<TickMessageParam>();
            this.DomainCode = String.Empty;
            this.SessionTotal = 0;
            // ExpiresTime also starts at MinValue, which is earlier than any real time.
            this.ExpiresTime = DateTime.MinValue;
            this.SessionTagID = String.Empty;
            this.SessionSource = SessionSourceOption.Unknown;
            this.LastSessionID = String.Empty;
            this.IsFirst = false;
            // ClientNumber and NotResponseCount start at 0 and have no bounds in this class. The
            // stored NotResponseCount is separate from the computed ReceiveNotResponseMessageCount
            // below, and nothing here keeps the two in step.
            this.ClientNumber = 0;
            this.NotResponseCount = 0;
			// The not-responded, receive and send times start at MinValue, but LastSysTime and
			// LastTime start at the construction time, so a new session already looks recently
			// active on those two fields.
			this.NotResponseTime = DateTime.MinValue;
			this.LastRecieveTime = DateTime.MinValue;
			this.LastSendTime = DateTime.MinValue;
			this.LastSysTime = DateTime.Now;
			this.LastTime = DateTime.Now;
            // ResponseTime and FirstResponseTime are Doubles starting at 0, kept alongside the
            // Int32 ResponseCount, which is not assigned here but also starts at 0.
            this.ResponseTime = 0;
            this.LastActionType = MsgActionTypeOption.Default;
            this.SubscribeBroadcast = false;
            this.ReceiveMessageCount = 0;
            // SendMsgState starts true, so a new session is marked as allowed to send messages
            // until something clears it.
            this.SendMsgState = true;
            this.SendMessageCount = 0;
            this.IsInputContent = String.Empty;
            this.FirstResponseTime = 0;
            // TeamUserIDList and ReadUserIDList are single strings, not collections. Any separator
            // between IDs is decided by the code that writes them.
            this.TeamUserIDList = String.Empty;
            this.SourceParam = String.Empty;
            this.SourceRemark = String.Empty;
            // TeamCreateTime starts at the construction time rather than at MinValue, unlike
            // StartTime and EndTime.
            this.TeamCreateTime = DateTime.Now;
            this.ReadUserIDList = String.Empty;
            // LastMessage starts as a fresh TickMessageParam, whose constructor gives it the
            // Default action type, an empty content and key, and the current time, so it is never
            // null on a new session.
            this.LastMessage = new TickMessageParam();
            this.ReplyContent = String.Empty;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 1)]
        public String CompanyID { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        [Field(Name = "会话编号", Order = 2)]
        public String ID { get; set; }

        /// <summary>
        /// 会话类型
        /// </summary>
        [Field(Name = "会话类型 ", Order = 3)]
        public SessionTypeOption SessionType { get; set; }

        /// <summary>
        /// 会话状态
        /// </summary>
        [Field(Name = "会话状态", Order = 4)]
        public SessionStatusOption SessionStatus { get; set; }

        /// <summary>
        /// 应用Code
        /// </summary>
        [Field(Name = "应用编号", Order = 5)]
        public String AppID { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        [Field(Name = "应用名称", Order = 6)]
        public String AppName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [Field(Name = "客户ID", Order = 7)]
        public String ClientID { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [Field(Name = "客户名称", Order = 8)]
        public String ClientName { get; set; }

        /// <summary>
        /// 客户头像
        /// </summary>
        [Field(Name = "客户头像", Order = 9)]
        public String ClientHeadImgUrl { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        [Field(Name = "客户位置", Order = 10)]
        public String ClientAddress { get; set; }

        /// <summary>
        /// 新客户
        /// </summary>
        [Field(Name = "新客户", Order = 11)]
        public Boolean NewClient { get; set; }

        /// <summary>
        /// 对话关键字
        /// </summary>
        [Field(Name = "关键字", Order = 12)]
        public String Keyword { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Field(Name = "用户ID", Order = 13)]
        public String UserID { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [Field(Name = "用户名称", Order = 14)]
        public String UserName { get; set; }

        /// <summary>
        /// 前一个客服Id
        /// </summary>
        [Field(Name = "来自用户ID", Order = 15)]
        public string FromUserID { get; set; }

        /// <summary>
        /// 前一个客服名字
        /// </summary>
        [Field(Name = "来自用户名称", Order = 16)]
        public string FromUserName { get; set; }

        /// <summary>
        /// 对话备注
        /// </summary>
        [Field(Name = "会话备注", Order = 17)]
        public String SessionRemark { get; set; }

        /// <summary>
        /// 消息记录
        /// </summary>
        [Field(Name = "消息内容", Order = 18)]
        public List<TickMessageParam> MessageList { get; set; }

        /// <summary>
        /// 系统时间毫秒数
        /// </summary>
        [Field(Name = "TickTime", Order = 19)]
        public long TickTime
        {
            // Returns the highest value accepted so far, or 0 before any positive value has been
            // set.
            get { return _TickTime; }
            // The setter keeps TickTime monotonic: a value is stored only if it is strictly
            // greater than the current one, and smaller or equal values are dropped without error.
            // For example, starting from 0, setting 1500 stores 1500, then 1200 leaves 1500, then
            // 1800 stores 1800. A zero or negative value is never stored, and this property offers
            // no way to lower or reset it.
            set
            {
                //保证最大值
                if (value > _TickTime)
                {
                    _TickTime = value;
                }
            }
        }
        /// <summary>
        /// The backing field is initialised here rather than in the constructor. Starting at 0
        /// means the first positive value assigned is accepted.
        /// </summary>
        private long _TickTime = 0;

        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 20)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 21)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 域名编码
        /// </summary>
        [Field(Name = "域名编码", Order = 22)]
        public String DomainCode { get; set; }

        /// <summary>
        /// 会话次数
        /// </summary>
        [Field(Name = "会话总数", Order = 23)]
        public int SessionTotal { get; set; }

        /// <summary>
        /// 释放时间
        /// </summary>
        [Field(Name = "释放时间", Order = 24)]
        public DateTime ExpiresTime { get; set; }

        /// <summary>
        /// 会话标签
        /// </summary>
        [Field(Name = "标签ID", Order = 25)]
        public String SessionTagID { get; set; }

        /// <summary>
        /// 会话来源
        /// </summary>
        [Field(Name = "会话来源", Order = 26)]
        public SessionSourceOption SessionSource { get; set; }

        /// <summary>
        /// 上一次会话
        /// </summary>
        [Field(Name = "最后一次会话ID", Order = 27)]
        public string LastSessionID { get; set; }

        /// <summary>
        /// 是否第一次访问
        /// </summary>
        [Field(Name = "首次访问", Order = 28)]
        public bool IsFirst { get; set; }

        /// <summary>
        /// 客户号
        /// </summary>
        [Field(Name = "客户号", Order = 29)]
        public int ClientNumber { get; set; }

        /// <summary>
        /// 未回复客户消息数
        /// </summary>
        [Field(Name = "未回复消息数", Order = 30)]
        public int NotResponseCount { get; set; }

        /// <summary>
        /// 上次未回复消息时间
        /// </summary>
        [Field(Name = "未回复消息时间", Order = 31)]
        public DateTime NotResponseTime { get; set; }

        /// <summary>
        /// 最后接收消息时间
        /// </summary>
        [Field(Name = "最后接收消息时间", Order = 32)]
        public DateTime LastRecieveTime { get; set; }

        /// <summary>
        /// 最后发送消息时间
        /// </summary>
        [Field(Name = "最后发送消息时间", Order = 33)]
        public DateTime LastSendTime { get; set; }

        /// <summary>
        /// 最后系统消息时间
        /// </summary>
        [Field(Name = "最后系统消息时间", Order = 34)]
        public DateTime LastSysTime { get; set; }

        /// <summary>
        /// 最后一次来访时间
        /// </summary>
        [Field(Name = "最后来访时间", Order = 35)]
        public DateTime LastTime { get; set; }

        /// <summary>
        /// 响应时间
        /// </summary>
        [Field(Name = "响应时间", Order = 36)]
        public Double ResponseTime { get; set; }

        /// <summary>
        /// 响应次数
        /// </summary>
        [Field(Name = "响应次数", Order = 37)]
        public Int32 ResponseCount { get; set; }

        /// <summary>
        /// 最后的消息动作类型
        /// </summary>
        [Field(Name = "最后消息类型", Order = 38)]
        public MsgActionTypeOption LastActionType { get; set; }

        /// <summary>
        /// 收听广播
        /// </summary>
        [Field(Name = "收听广播", Order = 39)]
        public Boolean SubscribeBroadcast { get; set; }

        /// <summary>
        /// 接收消息数量
        /// </summary>
        [Field(Name = "接收消息数量", Order = 40)]
        public int ReceiveMessageCount { get; set; }

        /// <summary>
        /// 是否可以发送消息
        /// </summary>
        [Field(Name = "可以发送消息", Order = 41)]
        public Boolean SendMsgState { get; set; }

        /// <summary>
        /// 发送消息数量
        /// </summary>
        [Field(Name = "发送消息数量", Order = 42)]
        public int SendMessageCount { get; set; }

        /// <summary>
        /// 正在输入内容
        /// </summary>
        [Field(Name = "正在输入内容", Order = 43)]
        public String IsInputContent { get; set; }

        /// <summary>
        /// 初次响应时长
        /// </summary>
        [Field(Name = "首次响应时长", Order = 44)]
        public Double FirstResponseTime { get; set; }

        /// <summary>
        /// 协作的用户ID
        /// </summary>
        [Field(Name = "协作用户列表", Order = 45)]
        public String TeamUserIDList { get; set; }

        /// <summary>
        /// 会话来源参数
        /// </summary>
        [Field(Name = "会话来源参数", Order = 46)]
        public String SourceParam { get; set; }

        /// <summary>
        /// 会话来源说明
        /// </summary>
        [Field(Name = "会话来源说明", Order = 47)]
        public String SourceRemark { get; set; }

        /// <summary>
        /// 协作发起时间
        /// </summary>
        [Field(Name = "协作发起时间", Order = 48)]
        public DateTime TeamCreateTime { get; set; }

        /// <summary>
        /// 已读用户ID列表
        /// </summary>
        [Field(Name = "未读", Order = 49)]
        public string ReadUserIDList { get; set; }

        /// <summary>
        /// 最后一次消息记录
        /// </summary>
        [Field(Name = "最后消息", Order = 50)]
        public TickMessageParam LastMessage { get; set; }

        /// <summary>
        /// 正在回复的内容
        /// </summary>
        [Field(Name = "正在回复", Order = 51)]
        public String ReplyContent { get; set; }


        /// <summary>
        /// 接收未回复消息数
        /// </summary>
        public int ReceiveNotResponseMessageCount
        {
            get
            {
                // result stays 0 unless the count is reached, and 0 is also what the getter
                // returns after an exception.
                int result = 0;
                try
                {
                    // A null or empty list skips the search and yields 0.
                    if(MessageList!= null && MessageList.Count>0)
                    {
                        // Counts entries whose action is ReceiveMessage and whose MsgKey is not
                        // exactly "ResponseMessage" (ordinal, case-sensitive). It scans the whole
                        // list, not only entries after the last reply. For example, two received
                        // entries, one keyed "ResponseMessage" and one with any other key, plus
                        // one sent entry, give 1. Because && short-circuits, MsgKey is read only
                        // for received entries; a received entry with a null MsgKey, or a null
                        // entry, throws here.
                        List<TickMessageParam> tempList = MessageList.FindAll(x=>x.MsgActionType == MsgActionTypeOption.ReceiveMessage && !x.MsgKey.Equals("ResponseMessage"));
                        if (tempList != null)
                        {
                            result = tempList.Count;
                        }
                    }
                }
                catch(Exception e)
                {
                    // Any exception from the search is passed to MyException.Record and swallowed,
                    // so the caller gets 0 instead of an error.
                    MyException.Record(e);
                }
                return result;
            }
        }

        /// <summary>
        /// 用于锁定
        /// </summary>
        public String LockSessionKey
        {
            get
            {
                // Built from the literal prefix followed by AppID and ClientID with no separator.
                // The session ID is not part of it, so every CompanySessionParam with the same app
                // and client yields the same key. A null AppID or ClientID adds nothing, since
                // string concatenation treats null as empty; AppID "A1" with ClientID "C9" gives
                // CacheCompanySessionA1C9.
                return "CacheCompanySession" + this.AppID + this.ClientID;
            }
        }

        /// <summary>
        /// 是否关闭会话
        /// </summary>
        public Boolean IsClose
        {
            get
            {
                Boolean result = false;
                // Only the automatic, user and client close statuses count as closed. Every other
                // SessionStatus value gives false.
                if (this.SessionStatus == SessionStatusOption.AutoCloseSession ||
                    this.SessionStatus == SessionStatusOption.UserCloseSession ||
                    this.SessionStatus == SessionStatusOption.ClientCloseSession)
                {
                    result = true;
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 消息索引
    /// </summary>
    public class TickMessageParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public TickMessageParam()
        {
            // TickTime starts at 0 and, unlike CompanySessionParam.TickTime, has a plain setter
            // that accepts any value, including lower ones.
            this.TickTime = 0;
            this.MsgActionType = MsgActionTypeOption.Default;
            this.MessageContent = String.Empty;
            // MsgKey starts empty rather than null, so the Equals call in
            // ReceiveNotResponseMessageCount does not throw for entries built with this
            // constructor and left unchanged.
            this.MsgKey = String.Empty;
            // MessageTime is stamped with the local construction time, so an entry that is never
            // given a time still carries when it was created.
            this.MessageTime = DateTime.Now;
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        [Field(Name = "时间戳", Order = 1)]
        public long TickTime { get; set; }

        /// <summary>
        /// 消息动作类型
        /// </summary>
        [Field(Name = "消息动作类型", Order = 2)]
        public MsgActionTypeOption MsgActionType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order = 3)]
        public String MessageContent { get; set; }

        /// <summary>
        /// 消息Key
        /// </summary>
        [Field(Name = "消息Key", Order = 4)]
        public string MsgKey { get; set; }

        /// <summary>
        /// 消息时间
        /// </summary>
        [Field(Name = "时间", Order = 5)]
        public DateTime MessageTime { get; set; }
    }

    /// <summary>
    /// 消息推送数据结构
    /// </summary>
    public class PushMessageParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public PushMessageParam()
        {
            // Every property except SessionType is assigned here, and SessionType keeps the enum's
            // zero value. Unlike in CompanySessionParam, CompanyID and Keyword start as empty
            // strings rather than null.
            this.MessageID = String.Empty;
            this.CompanyID = String.Empty;
            this.SessionID = String.Empty;
            this.AppID = String.Empty;
            this.AppName = String.Empty;
            this.ClientID = String.Empty;
            this.ClientName = String.Empty;
            this.ClientHeadImgUrl = String.Empty;
            this.ClientAddress = String.Empty;
            this.Keyword = String.Empty;
            this.SessionStatus = SessionStatusOption.Default;
            this.MsgActionType = MsgActionTypeOption.Default;
            this.UserID = String.Empty;
            this.UserName = String.Empty;
            // MessageTime starts at MinValue while LastTime starts at the construction time, the
            // same split the session uses for StartTime and LastTime.
            this.MessageTime = DateTime.MinValue;
            this.MessageContent = String.Empty;
            this.DomainCode = String.Empty;
            this.SessionTotal = 0;
            this.SessionTagID = String.Empty;
            this.SessionRemark = String.Empty;
            this.SessionSource = SessionSourceOption.Unknown;
            this.LastSessionID = String.Empty;
            this.MsgKey = String.Empty;
            this.NewClient = false;
            this.LastTime = DateTime.Now;
            // SendMsgState starts true, matching the session default.
            this.SendMsgState = true;
            // TickTime here is a plain property with no forward-only check; that rule belongs to
            // CompanySessionParam alone.
            this.TickTime = 0;
            this.FromUserID = String.Empty;
            this.DepartmentID = String.Empty;
            this.SourceParam = String.Empty;
            this.SourceRemark = String.Empty;
            // TeamUserID is a single string here, whereas the session keeps its collaborators in
            // TeamUserIDList.
            this.TeamUserID = String.Empty;
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "消息ID", Order = 1)]
        public String MessageID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 2)]
        public String CompanyID { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        [Field(Name = "会话编号", Order =3)]
        public String SessionID { get; set; }

        /// <summary>
        /// 会话类型
        /// </summary>
        [Field(Name = "会话类型 ", Order = 4)]
        public SessionTypeOption SessionType { get; set; }

        /// <summary>
        /// 会话状态
        /// </summary>
        [Field(Name = "会话状态", Order = 5)]
        public SessionStatusOption SessionStatus { get; set; }

        /// <summary>
        /// 消息动作类型
        /// </summary>
        [Field(Name = "消息动作类型", Order = 6)]
        public MsgActionTypeOption MsgActionType { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        [Field(Name = "应用编号", Order =7)]
        public String AppID { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        [Field(Name = "应用名称", Order =8)]
        public String AppName { get; set; }

        /// <summary>
        /// 访客ID
        /// </summary>
        [Field(Name = "客户ID", Order =9)]
        public String ClientID { get; set; }

        /// <summary>
        /// 访客名称
        /// </summary>
        [Field(Name = "客户名称", Order =10)]
        public String ClientName { get; set; }

        /// <summary>
        /// 客户头像
        /// </summary>
        [Field(Name = "客户头像", Order = 11)]
        public String ClientHeadImgUrl { get; set; }

        /// <summary>
        /// 客户地理位置
        /// </summary>
        [Field(Name = "客户位置", Order = 12)]
        public String ClientAddress { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        [Field(Name = "关键字", Order =13)]
        public String Keyword { get; set; }

        /// <summary>
        /// 客服ID
        /// </summary>
        [Field(Name = "用户ID", Order =14)]
        public String UserID { get; set; }

        /// <summary>
        /// 客服名称
        /// </summary>
        [Field(Name = "用户名称", Order =15)]
        public String UserName { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order =16)]
        public String MessageContent { get; set; }

        /// <summary>
        /// 消息时间
        /// </summary>
        [Field(Name = "开始时间", Order =17)]
        public DateTime MessageTime { get; set; }

        /// <summary>
        /// 域名编码
        /// </summary>
        [Field(Name = "域名编码", Order =18)]
        public String DomainCode { get; set; }

        /// <summary>
        /// 会话总数量
        /// </summary>
        [Field(Name = "会话总数", Order =19)]
        public int SessionTotal { get; set; }

        /// <summary>
        /// 会话标签
        /// </summary>
        [Field(Name = "会话标签ID", Order =20)]
        public String SessionTagID { get; set; }

        /// <summary>
        /// 会话备注
        /// </summary>
        [Field(Name = "会话备注", Order = 21)]
        public String SessionRemark { get; set; }

        /// <summary>
        /// 会话来源
        /// </summary>
        [Field(Name = "会话来源", Order = 22)]
        public SessionSourceOption SessionSource { get; set; }

        /// <summary>
        /// 最后一次会话Id
        /// </summary>
        [Field(Name = "最后一次会话ID", Order = 23)]
        public string LastSessionID { get; set; }

        /// <summary>
        /// 消息Key
        /// </summary>
        [Field(Name = "消息Key", Order = 24)]
        public string MsgKey { get; set; }

        /// <summary>
        /// 新的来访
        /// </summary>
        [Field(Name = "新访客", Order = 25)]
        public Boolean NewClient { get; set; }

        /// <summary>
        /// 客户最后来访时间
        /// </summary>
        [Field(Name = "最后一次来访时间", Order = 26)]
        public DateTime LastTime { get; set; }

        /// <summary>
        /// 发送消息状态
        /// </summary>
        [Field(Name = "发送消息状态", Order = 27)]
        public Boolean SendMsgState { get; set; }

        /// <summary>
        /// 系统时间毫秒数
        /// </summary>
        [Field(Name = "TickTime", Order = 28)]
        public long TickTime { get; set; }

        /// <summary>
        /// 来至客服Id
        /// </summary>
        [Field(Name = "来至客服ID", Order = 29)]
        public string FromUserID { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        [Field(Name = "部门ID", Order = 30)]
        public string DepartmentID { get; set; }

        /// <summary>
        /// 会话来源参数
        /// </summary>
        [Field(Name = "会话来源参数", Order = 31)]
        public String SourceParam { get; set; }

        /// <summary>
        /// 会话来源说明
        /// </summary>
        [Field(Name = "会话来源说明", Order = 32)]
        public String SourceRemark { get; set; }

        /// <summary>
        /// 会话协作ID
        /// </summary>
        [Field(Name = "协作ID", Order = 33)]
        public String TeamUserID { get; set; }
    }
    /// <summary>
    /// 系统通知消息推送数据结构
    /// </summary>
    public class PushSystemMessageParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public PushSystemMessageParam()
        {
            // All fourteen properties are assigned: strings start empty, Status and MsgActionType
            // start as Default, and MessageTime starts at MinValue.
            this.MessageID = String.Empty;
            this.SessionID = String.Empty;
            this.ClientID = String.Empty;
            this.CompanyID = String.Empty;
            this.AppID = String.Empty;
            this.Status = SessionStatusOption.Default;
            this.MsgActionType = MsgActionTypeOption.Default;
            this.UserID = String.Empty;
            this.UserName = String.Empty;
            this.MessageTime = DateTime.MinValue;
            this.MessageContent = String.Empty;
            this.MsgKey = String.Empty;
            // DomainCode is the only property in this file whose Field attribute sets
            // NotToConvert, here to NotToConvertOption.NotToDataBase; every other Field attribute
            // here gives only Name and Order.
            this.DomainCode = String.Empty;
            this.ExtendParam = String.Empty;
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "消息ID", Order = 1)]
        public String MessageID { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        [Field(Name = "会话编号", Order = 2)]
        public String SessionID { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [Field(Name = "客户ID", Order = 3)]
        public String ClientID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 4)]
        public String CompanyID { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        [Field(Name = "应用编号", Order = 5)]
        public String AppID { get; set; }

        /// <summary>
        /// 会话状态
        /// </summary>
        [Field(Name = "会话状态", Order = 6)]
        public SessionStatusOption Status { get; set; }

        /// <summary>
        /// 消息动作类型
        /// </summary>
        [Field(Name = "消息动作类型", Order = 7)]
        public MsgActionTypeOption MsgActionType { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 8)]
        public String UserID { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [Field(Name = "用户名称", Order = 9)]
        public String UserName { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order = 10)]
        public String MessageContent { get; set; }

        /// <summary>
        /// 消息时间
        /// </summary>
        [Field(Name = "开始时间", Order = 11)]
        public DateTime MessageTime { get; set; }
        /// <summary>
        /// 消息Key
        /// </summary>
        [Field(Name = "消息Key", Order = 12)]
        public string MsgKey { get; set; }

        /// <summary>
        /// 域名Code
        /// </summary>
        [Field(Name = "域名Code", Order = 13, NotToConvert = NotToConvertOption.NotToDataBase)]
        public String DomainCode { get; set; }

        /// <summary>
        /// 扩展参数
        /// </summary>
        [Field(Name = "扩展参数", Order = 14)]
        public string ExtendParam { get; set; }
    }
}
