/*
 * Numbers the triggers that can start an automatic response, tagged "TriggerResponseType".
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 触发响应类型
    /// </summary>
    [EnumTypeOptionAttribute("TriggerResponseType")]
    public enum TriggerResponseTypeOption
    {
        /// <summary>
        /// Text = 0 is the value an unset trigger reads as.
        /// </summary>
        Text = 0,
        SubscribeEvent = 1,
        ScanEvent = 2,
        AutoLocationEvent = 3,
        Location = 4,
        Chat = 5,
        Prologue = 6,
        NotUserOnline = 7,
        GuestCall = 8,
        SubscribeBroadcast = 9,
        AutoSendMessage = 10,
        WifiConnected = 11,
        MakeQrcode = 12,
        InformMessage = 13,
        /// <summary>
        /// Menu triggers occupy 100 to 108, while InviteMustSendMsg (14) and InviteShiQianTiXing
        /// (15), listed after them, continue the low band after InformMessage (13).
        /// </summary>
        Menu_TextKey = 100,
        Menu_ClickEvent = 101,
        Menu_ViewEvent = 102,
        Menu_ScanCode_Push = 103,
        Menu_ScanCode_WaitMsg = 104,
        Menu_Pic_SysPhoto = 105,
        Menu_Pic_Photo_OR_Album = 106,
        Menu_Pic_WeiXin = 107,
        Menu_Location_Select = 108,
        InviteMustSendMsg = 14, /* 邀请必达消息 */
        InviteShiQianTiXing = 15 /* 邀请事前提醒 */
    }
}
