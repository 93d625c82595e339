/*
 * Defines the stored records of customer-service chat: a session row, the message rows it holds, a
 * voice payload shape and a per-day visitor report. Sessions and messages both have AppID and
 * SessionID as key columns. A session's MessageList holds its messages in memory and feeds the
 * computed ReceiveNotResponseMessageCount, and unlike the stored columns it carries the
 * NotToDataBase option. Each constructor sets every string to empty and every time to the current
 * local time, so a new instance has no null strings.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.MessageModel
{
    /// <summary>
    /// One row per chat session, keyed on AppID and SessionID together, so the same SessionID may
    /// appear under different AppIDs. Besides identity and timing it keeps per-session counters:
    /// received messages, sent messages, received events and a total.
    /// </summary>
    [DbTableSet(DbTableSetType.Custom)]
    public class WeiXinHistorySessionInFo : TableTemplate
    {
        /// <summary>
        /// Sets every counter to 0, every flag to false and every time to now. A new session is
        /// therefore never first-visit and has no duration until a caller sets those values.
        /// </summary>
        public WeiXinHistorySessionInFo()
        {
            AppID = string.Empty;
            SessionID = string.Empty;
            SessionSource = 0;
            SessionType = 0;
            ClientID = string.Empty;
            ClientName = string.Empty;
            UserID = string.Empty;
            UserName = string.Empty;
            UserIDList = string.Empty;
            UserNameList = string.Empty;
            // StartTime and EndTime are read from the clock in two separate calls. They can differ
            // by a tick, and Duration is not derived from them but set to 0 separately below.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            Duration = 0;
            Location = string.Empty;
            ReceiveMessageCount = 0;
            SendMessageCount = 0;
            ReceiveEventCount = 0;
            MessageCount = 0;
            SessionRemark = string.Empty;
            SessionKeyWord = string.Empty;
            PhoneNumber = string.Empty;
            SessionMonth = 0;
            First = false;
            // The subscribe source starts at the enum's Default member. SubscribeKey and
            // SubscribeKeyRemark start empty to match.
            SubscribeSourceType = WeiXinSubscribeSourceOption.Default;
            SubscribeKeyRemark = string.Empty;
            SubscribeKey = string.Empty;
            SessionTagID = string.Empty;
            LastSessionID = string.Empty;
            SessionCloseType = 0;
            RelationID = string.Empty;
            FromUserID = string.Empty;
            FromUserName = string.Empty;
            // Starts as an empty list instead of null. Its Field attribute carries
            // NotToConvertOption.NotToDataBase, which no other property in this class has. The
            // count property below reads this list.
            MessageList = new List<WeiXinHistoryMessageInFo>();
        }

        /// <summary>
        /// AppID
        /// </summary>
        [Field(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        [Field(Name = "会话ID", Order = 2)]
        [PrimaryKey]
        public string SessionID { get; set; }

        /// <summary>
        /// 会话来源
        /// </summary>
        [Field(Name = "会话来源", Order = 3)]
        public int SessionSource { get; set; }

        /// <summary>
        /// 会话类型
        /// </summary>
        [Field(Name = "会话类型", Order = 4)]
        public int SessionType { get; set; }

        /// <summary>
        /// 客户ID(OpenID)
        /// </summary>
        [Field(Name = "客户ID", Order = 5)]
        public string ClientID { get; set; }

        /// <summary>
        /// 客户名称(NickName)
        /// </summary>
        [Field(Name = "客户名称", Order = 6)]
        public string ClientName { get; set; }

        /// <summary>
        /// 客服编号
        /// </summary>
        [Field(Name = "客服编号", Order = 7)]
        public string UserID { get; set; }

        /// <summary>
        /// 客服名称
        /// </summary>
        [Field(Name = "客服名称", Order = 8)]
        public string UserName { get; set; }

        /// <summary>
        /// 客服编号(备用字段)
        /// </summary>
        [Field(Name = "客服编号列表", Order = 9)]
        [FiledLength(200)]
        public string UserIDList { get; set; }

        /// <summary>
        /// 客服名称(备用字段)
        /// </summary>
        [Field(Name = "客服名称列表", Order = 10)]
        [FiledLength(200)]
        public string UserNameList { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 11)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 12)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 持续时间
        /// </summary>
        [Field(Name = "持续时间", Order = 13)]
        public double Duration { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        [Field(Name = "访客位置", Order = 14)]
        public string Location { get; set; }

        /// <summary>
        /// 接收消息数
        /// </summary>
        [Field(Name = "接收消息数", Order = 15)]
        public int ReceiveMessageCount { get; set; }

        /// <summary>
        /// 发送消息数
        /// </summary>
        [Field(Name = "发送消息数", Order = 16)]
        public int SendMessageCount { get; set; }

        /// <summary>
        /// 接收事件数
        /// </summary>
        [Field(Name = "接收事件数", Order = 17)]
        public int ReceiveEventCount { get; set; }

        /// <summary>
        /// 消息统计数
        /// </summary>
        [Field(Name = "消息总数", Order = 18)]
        public int MessageCount { get; set; }

        /// <summary>
        /// 会话备注
        /// </summary>
        [Field(Name = "会话备注", Order = 19)]
        [FiledLength(200)]
        public string SessionRemark { get; set; }

        /// <summary>
        /// 会话关键字
        /// </summary>
        [Field(Name = "会话关键字", Order = 20)]
        [FiledLength(200)]
        public string SessionKeyWord { get; set; }

        /// <summary>
        /// 电话号码
        /// </summary>
        [Field(Name = "电话号码", Order = 21)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 会话月份
        /// </summary>
        [Field(Name = "会话月份", Order = 22)]
        public int SessionMonth { get; set; }

        /// <summary>
        /// 首次来访
        /// </summary>
        [Field(Name = "首次来访", Order = 23)]
        public bool First { get; set; }

        /// <summary>
        /// 关注类型
        /// </summary>
        [Field(Name = "关注Key", Order = 24)]
        public WeiXinSubscribeSourceOption SubscribeSourceType { get; set; }

        /// <summary>
        /// 关注Key
        /// </summary>
        [Field(Name = "关注Key", Order = 25)]
        public string SubscribeKey { get; set; }

        /// <summary>
        /// 关注Key备注
        /// </summary>
        [Field(Name = "关注Key注释", Order = 26)]
        public string SubscribeKeyRemark { get; set; }

        /// <summary>
        /// 会话标签
        /// </summary>
        [Field(Name = "会话标签", Order = 27)]
        [FiledLength(200)]
        public string SessionTagID { get; set; }

        /// <summary>
        /// 最后一次会话ID
        /// </summary>
        [Field(Name = "最后会话ID", Order = 28)]
        public string LastSessionID { get; set; }

        /// <summary>
        /// 会话关闭类型
        /// </summary>
        [Field(Name = "会话关闭类型", Order = 29)]
        public int SessionCloseType { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 30)]
        public string RelationID { get; set; }

        /// <summary>
        /// 来至客服ID
        /// </summary>
        [Field(Name = "来至客服ID", Order = 31)]
        public string FromUserID { get; set; }

        /// <summary>
        /// 来至客服名称
        /// </summary>
        [Field(Name = "来至客服名称", Order = 32)]
        public string FromUserName { get; set; }

        /// <summary>
        /// 消息记录
        /// </summary>
        [Field(Name = "消息", Order = 33, NotToConvert = NotToConvertOption.NotToDataBase)]
        public List<WeiXinHistoryMessageInFo> MessageList { get; set; }

        /// <summary>
        /// 客户接收未处理消息
        /// </summary>
        public int ReceiveNotResponseMessageCount
        {
            // Counts the messages in MessageList that came in from the client, as ReceiveMessage
            // or ReceiveWebMessage, and whose MsgKey is not exactly "ResponseMessage". Example:
            // three ReceiveMessage entries, one of them with MsgKey "ResponseMessage", plus one
            // ReceiveWebMessage and one message of another action type gives 3. The value is
            // recomputed on every read and has no Field attribute.
            get
            {
                // Stays 0 when the list is null or empty. It also stays 0 when anything below
                // throws, because it is only assigned after FindAll finishes.
                int value = 0;

                try
                {
                    if (MessageList != null && MessageList.Count > 0)
                    {
                        // MsgKey.Equals is an ordinal, case-sensitive comparison, so
                        // "responsemessage" still counts as unanswered. A message whose MsgKey is
                        // null makes this line throw, which lands in the catch below.
                        var list = MessageList.FindAll(x => (x.ActionType == ActionTypeOption.ReceiveMessage || x.ActionType==ActionTypeOption.ReceiveWebMessage) && !x.MsgKey.Equals("ResponseMessage"));
                        if (list != null)
                            value = list.Count;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is recorded and swallowed, so callers receive 0 and never see
                    // the error.
                    MyException.Record(ex);
                }

                return value;
            }
        }
    }

    /// <summary>
    /// 聊天消息记录信息
    /// </summary>
    [DbTableSet(DbTableSetType.Month)]
    public class WeiXinHistoryMessageInFo : TableTemplate
    {
        /// <summary>
        /// Each message row is keyed on AppID, message ID and SessionID together, and the class
        /// uses the Month table-set type, unlike the Custom type on sessions. Content carries a
        /// FiledLength of 3000.
        /// </summary>
        public WeiXinHistoryMessageInFo()
        {
            AppID = string.Empty;
            ID = string.Empty;
            SessionID = string.Empty;
            // A new message defaults to an incoming text message. With MsgKey empty it is counted
            // by ReceiveNotResponseMessageCount as soon as it is added to a session's MessageList.
            ActionType = ActionTypeOption.ReceiveMessage;
            MsgType = MsgTypeOption.text;
            UserID = string.Empty;
            UserName = string.Empty;
            Content = string.Empty;
            // Local time when the object is created, not when the message was sent. Callers that
            // know the real time must overwrite it.
            MessageTime = DateTime.Now;
            Status = false;
            ResultCode = string.Empty;
            ResultContent = string.Empty;
            // Empty rather than null. This matters because ReceiveNotResponseMessageCount calls
            // Equals on this value and would throw on null.
            MsgKey = string.Empty;
            MsgSource = 0;
            Keyword = string.Empty;
        }

        /// <summary>
        /// AppID
        /// </summary>
        [Field(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "消息ID", Order = 2)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        [Field(Name = "会话ID", Order = 3)]
        [PrimaryKey]
        public string SessionID { get; set; }

        /// <summary>
        /// 动作类型
        /// </summary>
        [Field(Name = "动作类型", Order = 4)]
        public ActionTypeOption ActionType { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "消息类型", Order = 5)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 6)]
        public string UserID { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [Field(Name = "用户名称", Order = 7)]
        public string UserName { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "内容", Order = 8)]
        [FiledLength(3000)]
        public string Content { get; set; }

        /// <summary>
        /// 消息时间
        /// </summary>
        [Field(Name = "消息时间", Order = 9)]
        public DateTime MessageTime { get; set; }

        /// <summary>
        /// 消息状态
        /// </summary>
        [Field(Name = "消息状态", Order = 10)]
        public bool Status { get; set; }

        /// <summary>
        /// 消息编码
        /// </summary>
        [Field(Name = "消息编码", Order = 11)]
        public string ResultCode { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order = 12)]
        public string ResultContent { get; set; }

        /// <summary>
        /// 消息关键值
        /// </summary>
        [Field(Name = "消息关键值", Order = 13)]
        public string MsgKey { get; set; }

        /// <summary>
        /// 消息来源
        /// </summary>
        [Field(Name = "消息来源", Order = 14)]
        public int MsgSource { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        [Field(Name = "关键词", Order = 15)]
        public string Keyword { get; set; }
    }

    /// <summary>
    /// 聊天语音消息结构
    /// </summary>
    public class VoiceMessageRecord
    {
        /// <summary>
        /// A plain shape with no TableTemplate base and no table-set attribute. VoiceDuration is a
        /// long that starts at 0, and the ID and recognition text start empty.
        /// </summary>
        public VoiceMessageRecord()
        {
            VoiceID = string.Empty;
            VoiceDuration = 0;
            VoiceRecognition = string.Empty;
        }

        /// <summary>
        /// 音频的保存在服务器上的地址
        /// </summary>
        [Field(Name = "音频地址", Order = 1)]
        public string VoiceID { get; set; }

        /// <summary>
        /// 语音时间
        /// </summary>
        [Field(Name = "语音时间", Order = 2)]
        public long VoiceDuration { get; set; }

        /// <summary>
        /// 语音识别结果
        /// </summary>
        [Field(Name = "Recognition", Order = 3)]
        public string VoiceRecognition { get; set; }
    }

    /// <summary>
    /// 分析计算实体
    /// </summary>
    [DbTableSet(DbTableSetType.Month)]
    public class WeiXinMPDayGuestReportInFo : TableTemplate
    {
        /// <summary>
        /// A per-day visitor report keyed on AppID and the integer Day, stored with the Month
        /// table-set type. Every total starts at 0, so a fresh report reads as a day with no
        /// activity.
        /// </summary>
        public WeiXinMPDayGuestReportInFo()
        {
            AppID = string.Empty;
            Day = 0;
            // StartTime and EndTime both start at the creation time. They bound the counted period
            // only once a caller sets them.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            GuestTotal = 0;
            SessionTotal = 0;
            NewGuestTotal = 0;
            RunAwayGuestTotal = 0;
            UserOpenTotal = 0;
            GuestOpenTotal = 0;
            CoerceInviteTotal = 0;
            AutoInviteTotal = 0;
            InviteSuccessTotal = 0;
            GuestSuccessTotal = 0;
            // SaveTime and SaveStatus are the only properties in this class without a Field
            // attribute. SaveStatus starts false.
            SaveTime = DateTime.Now;
            SaveStatus = false;
        }

        /// <summary>
        ///  AppID
        /// </summary>
        [Field(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [Field(Name = "日期", Order = 2)]
        [PrimaryKey]
        public int Day { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 3)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 4)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 来访客数
        /// </summary>
        [Field(Name = "访客数量", Order = 5)]
        public int GuestTotal { get; set; }

        /// <summary>
        /// 会话数
        /// </summary>
        [Field(Name = "会话数量", Order = 6)]
        public int SessionTotal { get; set; }

        /// <summary>
        /// 新访客数
        /// </summary>
        [Field(Name = "新访客数量", Order = 7)]
        public int NewGuestTotal { get; set; }

        /// <summary>
        /// 流失访客数
        /// </summary>
        [Field(Name = "流失访客数量", Order = 8)]
        public int RunAwayGuestTotal { get; set; }

        /// <summary>
        /// 客服发起会话数
        /// </summary>
        [Field(Name = "客服发起会话数量", Order = 9)]
        public int UserOpenTotal { get; set; }

        /// <summary>
        /// 访客发起会话数
        /// </summary>
        [Field(Name = "访客发起会话数量", Order = 10)]
        public int GuestOpenTotal { get; set; }

        /// <summary>
        /// 强制邀请会话数
        /// </summary>
        [Field(Name = "强制邀请会话数量", Order = 11)]
        public int CoerceInviteTotal { get; set; }

        /// <summary>
        /// 自动邀请会话数
        /// </summary>
        [Field(Name = "自动邀请会话数量", Order = 12)]
        public int AutoInviteTotal { get; set; }

        /// <summary>
        /// 邀请成功数
        /// </summary>
        [Field(Name = "邀请成功会话数量", Order = 13)]
        public int InviteSuccessTotal { get; set; }

        /// <summary>
        /// 访客有效会话
        /// </summary>
        [Field(Name = "访客有效会话", Order = 14)]
        public int GuestSuccessTotal { get; set; }

        /// <summary>
        /// 统计时间
        /// </summary>
        public DateTime SaveTime { get; set; }

        /// <summary>
        /// 统计状态
        /// </summary>
        public bool SaveStatus { get; set; }
    }
}
