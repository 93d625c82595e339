/*
 * Four recipient-selection choices for a mass send, valued 0 to 3 in declaration order.
 */
namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    public enum SendMassFilterOption
    {
        Group,
        ClientList,
        Filter,
        All
    }
}
