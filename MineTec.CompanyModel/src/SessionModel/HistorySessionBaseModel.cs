/*
 * Describes a finished session for an account: who took part, the agents it passed through, its
 * time span and duration, the visitor's location, message counts, a remark and keywords. It
 * derives from TableTemplate with Field attributes for each column, but it has no PrimaryKey or
 * DbTableSet here. The constructor sets every column to an empty or zero start.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     历史会话
    /// </summary>
    public class HistorySessionBaseModel: TableTemplate
    {
        /// <summary>
        /// Fills every column with an empty or zero value, so a new session can be populated field
        /// by field without null checks.
        /// </summary>
        public HistorySessionBaseModel()
        {
            AppID = string.Empty;
            SessionID = string.Empty;
            // ClientOpenSession and Default are the starting source and type. A caller recording
            // another kind of session has to set both.
            SessionSource = SessionSourceOption.ClientOpenSession;
            SessionType = SessionTypeOption.Default;
            ClientID = string.Empty;
            ClientName = string.Empty;
            UserID = string.Empty;
            // UserID holds one agent, while UserIDList and UserNameList hold the whole chain as
            // single strings. The two lists have to be extended together so that IDs and names
            // stay matched.
            UserIDList = string.Empty;
            UserNameList = string.Empty;
            // StartTime and EndTime are both read from the clock at construction, which is
            // consistent with the Duration of 0 set below until real times are recorded.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            SessionRemark = string.Empty;
            // Duration is a double with no unit fixed here. Whoever sets it must use the same unit
            // as the code that reads it.
            Duration = 0;
            Location = string.Empty;
            ReceiveMessageCount = 0;
            SendMessageCount = 0;
            // The setters do not keep MessageCount in step. For example, after setting
            // ReceiveMessageCount to 3 and SendMessageCount to 5, MessageCount stays 0 until it is
            // set to 8.
            MessageCount = 0;
            SessionRemark = string.Empty;
            // SessionKeyWord starts empty, so a session with no keywords saves an empty string
            // rather than null.
            SessionKeyWord = string.Empty;
        }
        #region 属性

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = "应用ID", Order = 1)]
        public string AppID { get; set; }

        /// <summary>
        ///     会话ID
        /// </summary>
        [Field(Name = "会话ID", Order = 2)]
        public string SessionID { get; set; }

        /// <summary>
        ///     会话来源
        /// </summary>
        [Field(Name = "会话来源", Order = 3)]
        public SessionSourceOption SessionSource { get; set; }

        /// <summary>
        ///     会话类型
        /// </summary>
        [Field(Name = "会话类型", Order = 4)]
        public SessionTypeOption SessionType { get; set; }

        /// <summary>
        ///     客户ID
        /// </summary>
        [Field(Name = "客户ID", Order = 5)]
        public string ClientID { get; set; }

        /// <summary>
        ///     客户名称
        /// </summary>
        [Field(Name = "客户名称", Order = 6)]
        public string ClientName { get; set; }

        /// <summary>
        ///     客服编号
        /// </summary>
        [Field(Name = "客服编号", Order = 7)]
        public string UserID { get; set; }

        /// <summary>
        ///     客服编号列表(当转接后，从客服1变成客服1 转发给 客服2 变成客服1 转发给 客服2)
        /// </summary>
        [Field(Name = "客服编号列表", Order = 8)]
        public string UserIDList { get; set; }

        /// <summary>
        ///     客服名称列表(当转接后，从客服1变成客服1 转发给 客服2 变成客服1 转发给 客服2)
        /// </summary>
        [Field(Name = "客服名称列表", Order = 9)]
        public string UserNameList { get; set; }

        /// <summary>
        ///     会话开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 10)]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     会话结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 11)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     会话持续时间
        /// </summary>
        [Field(Name = "持续时间", Order = 12)]
        public double Duration { get; set; }

        /// <summary>
        ///     访客位置
        /// </summary>
        [Field(Name = "访客位置", Order = 13)]
        public string Location { get; set; }

        /// <summary>
        ///     访客接收消息数
        /// </summary>
        [Field(Name = "接收消息数", Order = 14)]
        public int ReceiveMessageCount { get; set; }

        /// <summary>
        ///     访客发送消息数
        /// </summary>
        [Field(Name = "发送消息数", Order = 15)]
        public int SendMessageCount { get; set; }

        /// <summary>
        ///     消息总数=访客接收消息数+发送消息数
        /// </summary>
        [Field(Name = "消息总数", Order = 16)]
        public int MessageCount { get; set; }

        /// <summary>
        ///     会话备注
        /// </summary>
        [Field(Name = "会话备注", Order = 17)]
        public string SessionRemark { get; set; }

        /// <summary>
        ///     会话关键字
        /// </summary>
        [Field(Name = "会话关键字", Order = 18)]
        public string SessionKeyWord { get; set; }

        #endregion
    }
}
