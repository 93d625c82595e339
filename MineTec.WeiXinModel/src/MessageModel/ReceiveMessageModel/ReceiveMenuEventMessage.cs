using System.Xml.Serialization;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 菜单事件推送
    /// <summary>
    /// 菜单事件推送
    /// <para>通过微信公众平台的编辑模式菜单动作触发：目前支持5中事件，自定义菜单动作事件、扫码推送事件、扫码推送事件且弹出“消息接收中”提示框的事件、
    /// 弹出系统拍照发图的事件、弹出系统拍照或者相册发图的事件、弹出微信地理位置选择器</para>    
    /// </summary>
    public class ReceiveMenuEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveMenuEventMessage()
            : base()
        {
            Event = EventTypeOption.click;
            EventKey = string.Empty;
            ScanCodeInfo = new MenuEventScanCodeInfo();
            SendPicsInfo = new MenuEventSendPicsInfo();
            SendLocationInfo = new MenuEventSendLocationInfo();
        }

        /// <summary>
        /// 事件类型 
        /// <para>click:点击菜单拉取消息时的事件推送    </para>
        /// <para>view: 点击菜单跳转链接时的事件推送</para>
        /// <para>scancode_push 扫码推送事件的事件推送</para>
        /// <para>scancode_waitmsg 扫码推送事件且弹出“消息接收中”提示框的事件推送</para>
        /// <para>pic_sysphoto 弹出系统拍照发图的事件推送</para>
        /// <para>pic_photo_or_album 弹出拍照或者相册发图的事件推送</para>
        /// <para>pic_weixin 弹出微信相册发图器的事件推送</para>
        /// <para>location_select 弹出地理位置选择器的事件推送</para>
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 事件KEY值，与自定义菜单接口中KEY值对应
        /// </summary>
        [FieldAttribute(Name = "EventKey", Order = 5)]
        public string EventKey { get; set; }

        /// <summary>
        /// 扫描信息
        /// </summary>
        [FieldAttribute(Name = "扫描信息", Order = 6)]
        public MenuEventScanCodeInfo ScanCodeInfo { get; set; }

        /// <summary>
        /// 上传图片信息
        /// </summary>
        [FieldAttribute(Name = "上传图片信息", Order = 7)]
        public MenuEventSendPicsInfo SendPicsInfo { get; set; }

        /// <summary>
        /// 上报地理位置
        /// </summary>
        [FieldAttribute(Name = "上报地理位置信息", Order = 8)]
        public MenuEventSendLocationInfo SendLocationInfo { get; set; }
    }

    /// <summary>
    /// 上报地理位置事件
    /// </summary>
    public class MenuEventSendLocationInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuEventSendLocationInfo()
        {
            Location_X = string.Empty;
            Location_Y = string.Empty;
            Scale = string.Empty;
            Label = string.Empty;
            Poiname = string.Empty;
        }

        /// <summary>
        /// X坐标信息
        /// </summary>
        [FieldAttribute(Name = "X坐标信息", Order = 1)]
        public string Location_X { get; set; }

        /// <summary>
        /// Y坐标信息
        /// </summary>
        [FieldAttribute(Name = "Y坐标信息", Order = 2)]
        public string Location_Y { get; set; }

        /// <summary>
        /// 精度
        /// <para>精度可理解为精确度，该值越小越精确（即：摄像头垂直于地面时的拍照中心点为（x，y），
        /// 那么精度半径为（x，y）为圆心的圆，其实就是可视区域的地理直径）</para>
        /// </summary>
        [FieldAttribute(Name = "精度", Order = 3)]
        public string Scale { get; set; }

        /// <summary>
        /// 地理位置信息
        /// </summary>
        [FieldAttribute(Name = "地理位置信息", Order = 4)]
        public string Label { get; set; }

        /// <summary>
        /// 朋友圈POI的名字
        /// <para>可能为空</para>
        /// </summary>
        [FieldAttribute(Name = "朋友圈POI的名字", Order = 5)]
        public string Poiname { get; set; }
    }

    /// <summary>
    /// 扫描信息
    /// </summary>
    public class MenuEventScanCodeInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuEventScanCodeInfo()
        {
            ScanType = string.Empty;
            ScanResult = string.Empty;
        }

        /// <summary>
        /// 扫描类型，一般是qrcode
        /// </summary>
        [FieldAttribute(Name = "扫描类型", Order = 1)]
        public string ScanType { get; set; }

        /// <summary>
        /// 扫描结果，即二维码对应的字符串信息
        /// </summary>
        [FieldAttribute(Name = "扫描结果", Order = 2)]
        public string ScanResult { get; set; }
    }

    /// <summary>
    /// 上传图片信息
    /// </summary>
    public class MenuEventSendPicsInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuEventSendPicsInfo()
        {
            Count = 0;
            PicList = new List<MenuEventPicMd5Sum>();
        }

        /// <summary>
        /// 发送图片数量
        /// </summary>
        [FieldAttribute(Name = "发送图片数量", Order = 1)]
        public int Count { get; set; }

        /// <summary>
        /// 图片集合
        /// </summary>
        [FieldAttribute(Name = "图片集合", Order = 2)]
        public List<MenuEventPicMd5Sum> PicList { get; set; }
    }

    /// <summary>
    /// 图片组建
    /// </summary>
    public class MenuEventPicMd5Sum
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuEventPicMd5Sum()
        {
            PicMd5Sum = string.Empty;
        }

        /// <summary>
        /// 图片Md5值
        /// </summary>
        [FieldAttribute(Name = "图片Md5值", Order = 1)]
        public string PicMd5Sum { get; set; }
    }
    #endregion
}
