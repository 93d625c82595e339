using WeldeRio.Utility;
using System;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送的基类消息
    /// </summary>
    public class ResponseMessageBase
    {
        /// <summary>
        /// 收信人
        /// </summary>
        [Field(Name = "ToUserName", Order = 0)]
        public string ToUserName { get; set; }

        /// <summary>
        /// 发信人
        /// </summary>
        [Field(Name = "FromUserName", Order = 1)]
        public string FromUserName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 2)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "MsgType", Order = 3)]
        public MsgTypeOption MsgType { get; set; }
    }
}
