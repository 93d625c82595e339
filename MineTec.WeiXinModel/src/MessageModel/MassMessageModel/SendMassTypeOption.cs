/*
 * Two mass send kinds, where SendMass is 0 and the default value.
 */
namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    public enum SendMassTypeOption {
        SendMass,
        TimeMass
    }
}
