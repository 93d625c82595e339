/*
 * Defines the action codes, tagged with the attribute label "ActionType", that classify a message
 * by its direction or channel: received, sent, responded, mass-sent, broadcast, invitation or web
 * exchange.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 操作类型
    /// </summary>
    [EnumTypeOptionAttribute("ActionType")]
    public enum ActionTypeOption
    {
        /// <summary>
        /// Zero is the enum default, so an unset ActionTypeOption reads as SystemMessage.
        /// </summary>
        SystemMessage = 0,
        ReceiveMessage = 1,
        SendMessage = 2,
        ResponseMessage = 3,
        MassMessage = 4,
        CustomMassMessage = 5,
        InformMessage = 6,
        CoerceInviteGuestMessage = 7,
        ReceiveEventMessage = 8,
        AutoInviteGuestMessage = 9,
        BroadcastMessage = 10,
        ReceiveWebMessage = 11,/* 接收网页消息 */
        ReceiveWebEventMessage = 12,
        SendWebMessage = 13,
        UserMessage = 14
    }
}
