using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    [EnumTypeOption("action_name")]
    public enum QrcodeTypeOption
    {
        QR_SCENE,
        QR_LIMIT_SCENE,
        QR_CARD = 3,
        QR_MULTIPLE_CARD,
        QR_LIMIT_STR_SCENE
    }
}
