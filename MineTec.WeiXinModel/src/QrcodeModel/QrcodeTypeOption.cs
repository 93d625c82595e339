/*
 * QR code kinds, with the enum carrying an EnumTypeOption attribute given the text action_name.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    [EnumTypeOption("action_name")]
    public enum QrcodeTypeOption
    {
        QR_SCENE,
        QR_LIMIT_SCENE,
        /// <summary>
        /// Pinned to 3, so no member has value 2, and the members after it take 4, 5 and 6.
        /// </summary>
        QR_CARD = 3,
        QR_MULTIPLE_CARD,
        QR_LIMIT_STR_SCENE,
        /// <summary>
        /// 临时的字符串参数二维码
        /// </summary>
        QR_STR_SCENE
    }
}
