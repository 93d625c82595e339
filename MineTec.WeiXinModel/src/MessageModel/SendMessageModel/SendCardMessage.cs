using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送卡卷消息
    /// </summary>
    public class SendCardMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendCardMessage()
        {
            MsgType = MsgTypeOption.wxcard;
            wxcard = new SendCard();
        }

        /// <summary>
        /// 卡卷
        /// </summary>
        [Field(Name = "卡卷", Order = 3)]
        public SendCard wxcard { get; set; }
    }

    /// <summary>
    /// 卡卷
    /// </summary>
    public class SendCard
    {
        /// <summary>
        /// 卡卷ID
        /// </summary>
        [Field(Name = "卡卷ID", Order = 1)]
        public string card_id { get; set; }

        /// <summary>
        /// 卡卷签名
        /// </summary>
        [Field(Name = "卡卷签名", Order = 2)]
        public string crad_ext { get; set; }

        /// <summary>
        /// 卡卷签名
        /// </summary>
        public string card_ext
        {
            get { return crad_ext; }
            set { crad_ext = value; }
        }
    }
}
