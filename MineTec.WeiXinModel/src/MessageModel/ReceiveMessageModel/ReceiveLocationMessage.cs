/*
 * Holds a received location message and a record model of the same data. ReceiveLocationMessage
 * keeps the incoming Location_X, Location_Y, Scale and Label as strings under the shared receive
 * base. ReceiveLocationMessageRecordModel stands alone, renames the two coordinates to Latitude
 * and Longitude, and labels all four fields in Chinese.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收地理位置消息
    /// </summary>
    public class ReceiveLocationMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveLocationMessage()
        {
            // Replaces the Default type set by the base constructor, which runs first.
            MsgType = MsgTypeOption.location;
        }

        /// <summary>
        /// 地理位置纬度
        /// </summary>
        [Field(Name = "Location_X", Order = 4)]
        public string Location_X { get; set; }

        /// <summary>
        /// 地理位置经度
        /// </summary>
        [Field(Name = "Location_Y", Order = 5)]
        public string Location_Y { get; set; }

        /// <summary>
        /// 地图缩放大小
        /// </summary>
        [Field(Name = "Scale", Order = 6)]
        public string Scale { get; set; }

        /// <summary>
        /// 地理位置信息
        /// </summary>
        [Field(Name = "Label", Order = 7)]
        public string Label { get; set; }
    }

    /// <summary>
    /// 接收获取地理位置信息
    /// </summary>
    public class ReceiveLocationMessageRecordModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveLocationMessageRecordModel()
        {
            // Coordinates stay strings in both classes, so no numeric parsing happens here. Each
            // record field starts empty instead of null.
            Latitude = string.Empty;
            Longitude = string.Empty;
            Scale = string.Empty;
            Label = string.Empty;
        }

        /// <summary>
        /// 地理位置纬度
        /// </summary>
        [Field(Name = "纬度", Order = 1)]
        public string Latitude { get; set; }

        /// <summary>
        /// 地理位置经度
        /// </summary>
        [Field(Name = "经度", Order = 2)]
        public string Longitude { get; set; }

        /// <summary>
        /// 地图缩放大小
        /// </summary>
        [Field(Name = "地图缩放大小", Order = 3)]
        public string Scale { get; set; }

        /// <summary>
        /// 地理位置信息
        /// </summary>
        [Field(Name = "位置信息", Order = 4)]
        public string Label { get; set; }
    }
}
