/*
 * Lists the material kinds, tagged "MaterialType", on a long underlying type; other = 0 is the
 * default value, and Unknown sits at 11 rather than 0.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 素材类型
    /// </summary>
    [EnumTypeOptionAttribute("MaterialType")]
    public enum MaterialTypeOption : long
    {
        other = 0,
        image = 1,
        voice = 2,
        video = 3,
        thumb = 4,
        news = 5,
        Qrcode = 6,
        ShopImg = 7,
        GuestQrcode = 8,
        QrcodeTempalte = 9,
        TemplateMessage = 10,
        Unknown = 11,
        File = 12,
        MiniprogramPage = 13,
        SmallAppButton = 14,
        Cards = 15 /* 卡券 */
    }
}
