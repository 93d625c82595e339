/*
 * Mass send states with explicit values, so Sending, not Loser, is the default zero.
 */
namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    public enum SendMassStatusOption
    {
        Loser = -1,
        Sending = 0,
        Ok = 1,
        Wait = 2,
        Stop = 3

    }
}
