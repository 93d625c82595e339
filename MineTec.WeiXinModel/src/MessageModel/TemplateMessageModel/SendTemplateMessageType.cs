/*
 * Three template message send kinds, valued 0 to 2 by declaration order.
 */
namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    public enum SendTemplateMessageType
    {
        Session,
        Auto,
        Mass
    }
}
