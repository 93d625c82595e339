/*
 * Encodes message types, tagged "MsgType", on a long base in three bands. Values 0 to 17 use the
 * platform's own message type spellings, 100 to 108 cover web session and page events, and 1000 to
 * 1028 cover internal triggers such as menus, customer-service sessions, template messages and
 * order events. Stored rows hold these numbers, so existing values keep their meaning only if they
 * are never renumbered.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 消息类型
    /// </summary>
    [EnumTypeOptionAttribute("MsgType")]
    public enum MsgTypeOption : long
    {
        /// <summary>
        /// Default = 0 is the value an unset MsgType holds, as in WeiXinSendWebMessageParam's
        /// constructor.
        /// </summary>
        Default = 0,
        text = 1,
        image = 2,
        voice = 3,
        video = 4,
        location = 5,
        link = 6,
        news = 7,
        music = 8,
        Event = 9,
        thumb = 10,
        shortvideo = 11,
        mpnews = 12,
        mpvideo = 13,
        wxcard = 14,
        transfer_customer_service = 15,
        file = 16,
        miniprogrampage = 17,
        /// <summary>
        /// The web band starts at 100, leaving 18 to 99 unused between it and the wire types.
        /// </summary>
        ReadNews = 100,
        EnterSession = 101,
        LeaveSession = 102,
        CloseNews = 103,
        WebSessionSource = 104,
        UpdataGuestInfo = 105,
        IsInput = 106,
        WebSetPhone = 107,
        WebSubmitForm = 108,
        /// <summary>
        /// From 1000 on, the members use descriptive PascalCase names rather than wire spellings.
        /// </summary>
        CustomMass = 1000,      /* 自定义消息 */
        AutoAnswer = 1001,      /* 自动回复 */
        RedPacket = 1002,  /* 微信红包*/
        SubscribeEvent = 1003,   /* 关注公众号事件 */
        UnSubscribeEvent = 1004,   /* 取关公众号事件 */
        ScanEvent = 1005,   /* 扫描二维码事件 */
        LocationEvent = 1006,   /* 上报地理位置事件 */
        Menu_TextKey = 1007,   /* 菜单响应消息 */
        Menu_ClickEvent = 1008,   /* 菜单-点击拉消息事件 */
        Menu_ViewEvent = 1009,   /* 菜单--跳转URL事件 */
        Menu_ScanCode_Push = 1010,   /* 菜单-扫码事件-推事件 */
        Menu_ScanCode_WaitMsg = 1011,   /* 菜单-扫码事件-扫码带提示 */
        Menu_Pic_SysPhoto = 1012,   /* 菜单-打开系统相机事件 */
        Menu_Pic_Photo_OR_Album = 1013,   /* 菜单-打开相册事件 */
        Menu_Pic_WeiXin = 1014,   /* 菜单-打开微信相册发图器事件 */
        Menu_Location_Select = 1015,   /* 菜单-弹出坐标事件 */
        WifiConnectedEvent = 1016,   /* Wifi已连网事件 */
        WXRedPack = 1017,   /*微信红包 */
        KFCreateSession = 1018,   /* 多客服接入会话 */
        TemplateMessage = 1019,    /* 模板消息 */
        EnterTempSession = 1020,   /* 进入临时会话 */
        KFCloseSession = 1021,    /* 关闭多客服会话 */
        KFSwitchSession = 1022,   /* 多客服转接会话 */
        OrderCreated = 1023, /* 订单创建 */
        OrderPayed = 1024, /* 订单支付 */
        OrderReceived = 1025, /* 订单签收 */
        OrderExpressed = 1026, /* 订单发货 */
        OrderCommented = 1027, /* 订单评价 */
        OrderCanceled = 1028, /* 订单取消 */
    }
}
