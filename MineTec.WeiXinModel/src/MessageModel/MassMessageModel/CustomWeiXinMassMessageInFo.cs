/*
 * Tracks one mass-send job. MassID and AppID both carry PrimaryKeyAttribute. The job keeps
 * planned, filtered, sent and failed counts, a SendMassStatusOption state with a status message,
 * start and end times, the message type and content, a filter text and a list of recipient ids.
 * Unlike the material and menu records, it neither derives from TableTemplate nor carries
 * DbTableSetAttribute.
 */
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    #region WeiXinMassMessageInFo
    /// <summary>
    /// 微信群发消息基本信息
    /// </summary>
    public class CustomWeiXinMassMessageInFo
    {
        /// <summary>
        /// Status starts at Wait, MsgType at text, and EndTime at DateTime.MinValue. AppID and
        /// StatusMessage are not set here and start null, StartTime defaults to MinValue, and
        /// TotalCount to 0.
        /// </summary>
        public CustomWeiXinMassMessageInFo()
        {
            MassID = string.Empty;
            FilterCount = 0;
            SentCount = 0;
            ErrorCount = 0;
            Status = SendMassStatusOption.Wait;
            EndTime = DateTime.MinValue;
            MsgType = MsgTypeOption.text;
            MessageContent = string.Empty;
            FilterValue = string.Empty;
            ClientIDList = new List<string>();
        }

        /// <summary>
        /// 群发信息唯一标识
        /// </summary>
        [FieldAttribute(Name = "群发消息ID", Order = 1)]
        [PrimaryKeyAttribute]
        public string MassID { get; set; }

        /// <summary>
        /// AppID also carries PrimaryKeyAttribute, so a job is marked by both MassID and AppID
        /// rather than by MassID alone.
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 2)]
        [PrimaryKeyAttribute]
        public string AppID { get; set; }

        /// <summary>
        /// 需推送数量
        /// </summary>
        [FieldAttribute(Name = "预计发送数量", Order = 3)]
        public int TotalCount { get; set; }

        /// <summary>
        /// 需推送数量
        /// </summary>
        [FieldAttribute(Name = "FilterCount", Order = 4)]
        public int FilterCount { get; set; }

        /// <summary>
        /// 完成推送数量
        /// </summary>
        [FieldAttribute(Name = "SentCount", Order = 5)]
        public int SentCount { get; set; }

        /// <summary>
        /// 错误数量
        /// </summary>
        [FieldAttribute(Name = "ErrorCount", Order = 6)]
        public int ErrorCount { get; set; }

        /// <summary>
        /// 推送状态
        /// </summary>
        [FieldAttribute(Name = "发送状态", Order = 7)]
        public SendMassStatusOption Status { get; set; }

        /// <summary>
        /// 推送反回信息
        /// </summary>
        [FieldAttribute(Name = "状态消息", Order = 8)]
        public string StatusMessage { get; set; }

        /// <summary>
        /// 开始推送时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 9)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 推送完成时间
        /// </summary>
        [FieldAttribute(Name = "发送完成时间", Order = 10)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "消息类型", Order = 11)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [FieldAttribute(Name = "消息", Order = 12)]
        public string MessageContent { get; set; }

        /// <summary>
        /// 筛选
        /// </summary>
        [FieldAttribute(Name = "筛选条件", Order = 13, NotToConvert = NotToConvertOption.NotToJson)]
        public string FilterValue { get; set; }


        /// <summary>
        /// ClientIDList is the only property without a FieldAttribute. It starts as an empty list.
        /// </summary>
        public List<string> ClientIDList { get; set; }
    }
    #endregion
}
