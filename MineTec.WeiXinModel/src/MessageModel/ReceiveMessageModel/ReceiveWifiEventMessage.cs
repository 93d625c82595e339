/*
 * Models the Wi-Fi connected event on ReceiveMessageBase: the constructor presets Event to
 * WifiConnected, ConnectTime to 0 and the four strings to empty.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 门店WiFi连接成功事件推送

    /// <summary>
    /// 门店WiFi连接成功事件推送
    /// </summary>
    public class ReceiveWifiEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveWifiEventMessage()
            : base()
        {
            Event = EventTypeOption.WifiConnected;
            // ConnectTime is an int, not a DateTime, so any conversion to a date is left to the
            // caller; 0 is the value of an object that was never filled.
            ConnectTime = 0;
            // ExpireTime and VendorId are reserved fields whose summaries call them fixed values;
            // they are kept as strings and default to empty.
            ExpireTime = string.Empty;
            VendorId = string.Empty;
            // ShopId and DeviceNo stay empty until assigned; per its summary, ShopId is what
            // front-end code checks to decide whether to ignore this push.
            ShopId = string.Empty;
            DeviceNo = string.Empty;
        }

        /// <summary>
        /// 事件类型，Wi-Fi连网成功事件类型为：WifiConnected
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 用户开始使用门店Wi-Fi的时间
        /// </summary>
        [FieldAttribute(Name = "连网时间", Order = 5)]
        public int ConnectTime { get; set; }

        /// <summary>
        /// 系统保留字段，固定值
        /// </summary>
        [FieldAttribute(Name = "系统保留字段，固定值", Order = 6)]
        public string ExpireTime { get; set; }

        /// <summary>
        /// 系统保留字段，固定值
        /// </summary>
        [FieldAttribute(Name = "系统保留字段，固定值", Order = 7)]
        public string VendorId { get; set; }

        /// <summary>
        /// 门店ID，请开发者在前端页面对该字段进行判断，忽略此公众号推送消息，以防对用户造成骚扰。
        /// </summary>
        [FieldAttribute(Name = "门店ID", Order = 8)]
        public string ShopId { get; set; }

        /// <summary>
        /// 连网的设备无线mac地址
        /// </summary>
        [FieldAttribute(Name = "连网的设备无线mac地址", Order = 9)]
        public string DeviceNo { get; set; }
    }

    #endregion
}
