/*
 * Nine web source kinds valued 0 to 8, where Defalut is 0, so an unset field reads as Defalut.
 */
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    public enum WeiXinWebSourceTypeOption
    {
        Defalut,
        Home,
        Information,
        Article,
        Activity,
        Product,
        ChatDetection,
        ChatLink,
        ChatQrcode
    }
}
