/*
 * Stores one auto-reply rule: how it is triggered, a keyword, the reply type and content, an
 * enabled flag, the editing user, a hit count, a tag, and a media update flag. The row key
 * combines TriggerResponseType, ParentKey and Key, so two rules may share a Key when their trigger
 * type or parent differs. The constructor fills every string with empty text and both times with
 * the current local time.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ConfigModel
{
    /// <summary>
    /// 自动回复匹配内容
    /// </summary>
    [DbTableSet(1)]
    public class ResponseMessageConfig : TableTemplate
    {
        public ResponseMessageConfig()
        {
            // A new rule defaults to a text trigger with a text reply, is disabled, and has a
            // count of zero.
            TriggerResponseType = TriggerResponseTypeOption.Text;
            ParentKey = string.Empty;
            Key = string.Empty;
            Keyword = string.Empty;
            MsgType = MsgTypeOption.text;
            MessageContent = string.Empty;
            Status = false;
            UserID = string.Empty;
            UserName = string.Empty;
            // DateTime.Now is read separately for EditTime and UpdateTime, so the two values on
            // one new object may differ slightly.
            EditTime = DateTime.Now;
            Count = 0;
            TagID = string.Empty;
            TagName = string.Empty;
            UpdateStatus = false;
            UpdateTime = DateTime.Now;
        }
        /// <summary>
        /// TriggerResponseType
        /// </summary>
        [Field(Name = "TriggerResponseType", Order = 1)][PrimaryKey]
        public TriggerResponseTypeOption TriggerResponseType { get; set; }
        /// <summary>
        /// ParentKey
        /// </summary>
        [Field(Name = "ParentKey", Order = 2)][PrimaryKey]
        public string ParentKey { get; set; }
        /// <summary>
        /// Key
        /// </summary>
        [Field(Name = "Key", Order = 3)][PrimaryKey]
        public string Key { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        [Field(Name = "关键词", Order = 4)]
        public string Keyword { get; set; }
        /// <summary>
        /// MsgType
        /// </summary>
        [Field(Name = "MsgType", Order = 5)]
        public MsgTypeOption MsgType { get; set; }
        /// <summary>
        /// MessageContent
        /// </summary>
        [Field(Name = "MessageContent", Order = 6)]
        public string MessageContent { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        [Field(Name = "Status", Order = 7)]
        public bool Status { get; set; }
        /// <summary>
        /// UserID
        /// </summary>
        [Field(Name = "UserID", Order = 8)]
        public string UserID { get; set; }
        /// <summary>
        /// UserName
        /// </summary>
        [Field(Name = "UserName", Order = 9)]
        public string UserName { get; set; }
        /// <summary>
        /// EditTime
        /// </summary>
        [Field(Name = "EditTime", Order = 10)]
        public DateTime EditTime { get; set; }
        /// <summary>
        /// 计数
        /// </summary>
        [Field(Name = "计数", Order = 11)]
        public long Count { get; set; }

        /// <summary>
        /// TagID and TagName are independent strings; nothing here keeps them consistent with each
        /// other.
        /// </summary>
        [Field(Name = "标签ID", Order = 12)]
        public string TagID { get; set; }

        [Field(Name = "标签名称", Order = 13)]
        public string TagName{ get; set; }
        /// <summary>
        /// 更新媒体库状态
        /// <remarks>用于图文媒体素材更新时的不正确问题调整</remarks>
        /// </summary>
        public bool UpdateStatus { get; set; }
        /// <summary>
        /// UpdateStatus and UpdateTime carry no Field attribute, unlike every other property here,
        /// so any code that picks properties by that attribute leaves these two out.
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
