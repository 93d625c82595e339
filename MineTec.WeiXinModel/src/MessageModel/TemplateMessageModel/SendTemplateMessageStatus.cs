/*
 * Template message send states valued 0 to 4, where Loser is 0 and the default.
 */
namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    public enum SendTemplateMessageStatus
    {
        Loser,
        Sending,
        Ok,
        UserBlock,
        SystemFailed
    }
}
