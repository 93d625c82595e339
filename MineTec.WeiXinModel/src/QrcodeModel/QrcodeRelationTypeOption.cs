/*
 * Two QR code relation kinds, where Default is 0 and Guest is 1.
 */
namespace MineTec.WeiXinModel.QrcodeModel
{
    public enum QrcodeRelationTypeOption
    {
        Default,
        Guest
    }
}
