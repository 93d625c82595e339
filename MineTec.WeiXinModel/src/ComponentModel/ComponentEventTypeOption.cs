/*
 * Enumerates the open-platform info types, tagged "InfoType", with none = 0 as the value an unset
 * field holds.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 开放平台事件类型
    /// </summary>
    [EnumTypeOptionAttribute("InfoType")]
    public enum ComponentEventTypeOption
    {
        none = 0,
        component_verify_ticket = 1,
        unauthorized = 2,
        authorized = 3,
        updateauthorized = 4
    }
}
