/*
 * Stores one message push configuration row: an ID key, name, target URL, message type, message
 * key, and who created and last edited it and when. The constructor only sets PushMsgType; the
 * strings stay null and both DateTime fields stay at DateTime.MinValue until assigned. Unlike the
 * other table models here, it does not derive from TableTemplate.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ConfigModel
{
    /// <summary>
    /// 消息推送配置信息
    /// </summary>
    [DbTableSet(1)]
    public class MessagePushConfigInFo
    {
        public MessagePushConfigInFo()
        {
            // Default is assigned explicitly, so an unset push type does not depend on which enum
            // member has the numeric value zero.
            PushMsgType = MsgTypeOption.Default;
        }
        /// <summary>
        /// 配置编号
        /// </summary>
        [PrimaryKey]
        [Field(Name = "ID", Order = 1)]
        public string ID { get; set; }
        /// <summary>
        /// 配置名称
        /// </summary>
        [Field(Name = "Name", Order = 2)]
        public string Name { get; set; }
        /// <summary>
        /// 推送Url
        /// </summary>
        [Field(Name = "Url", Order = 3)]
        public string Url { get; set; }
        /// <summary>
        /// 推送消息类型
        /// </summary>
        [Field(Name = "PushMsgType", Order = 4)]
        public MsgTypeOption PushMsgType { get; set; }
        /// <summary>
        /// 消息密钥
        /// </summary>
        [Field(Name = "MsgKey", Order = 5)]
        public string MsgKey { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        [Field(Name = "CreateUserID", Order = 6)]
        public string CreateUserID { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 7)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 编辑人
        /// </summary>
        [Field(Name = "EditUserID", Order = 8)]
        public string EditUserID { get; set; }
        /// <summary>
        /// 编辑时间
        /// </summary>
        [Field(Name = "EditTime", Order = 9)]
        public DateTime EditTime { get; set; }
    }
}
