/*
 * Models the location-report event on top of ReceiveMessageBase; the constructor presets Event to
 * location and leaves latitude, longitude and precision as empty strings.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 上报地理位置事件
    /// <summary>
    /// 上报地理位置事件
    /// 用户同意上报地理位置后，每次进入公众号会话时，都会在进入时上报地理位置，
    /// 或在进入会话后每5秒上报一次地理位置
    /// </summary>
    public class ReceiveLocationEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveLocationEventMessage()
            : base()
        {
            Event = EventTypeOption.location;
            // The coordinates and precision are strings, not numbers: a reading such as Latitude
            // "23.137466" must be parsed before use, ideally with CultureInfo.InvariantCulture,
            // and an unset field, being empty, makes double.Parse throw a FormatException.
            Latitude = string.Empty;
            Longitude = string.Empty;
            Precision = string.Empty;
        }

        /// <summary>
        /// 事件类型（LOCATION）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 地理位置纬度
        /// </summary>
        [FieldAttribute(Name = "Latitude", Order = 5)]
        public string Latitude { get; set; }

        /// <summary>
        /// 地理位置经度
        /// </summary>
        [FieldAttribute(Name = "Longitude", Order = 6)]
        public string Longitude { get; set; }

        /// <summary>
        /// 地理位置精度
        /// <para>doubel类型</para>
        /// </summary>
        [FieldAttribute(Name = "Precision", Order = 7)]
        public string Precision { get; set; }
    }
    #endregion
}
