/*
 * Nine kinds of data that can be synced, valued 0 to 8 in declaration order.
 */
namespace MineTec.WeiXinModel.ParamModel
{
    public enum SyncWeiXinDataTypeOption
    {
        /// <summary>
        /// Client is 0, so an unset value reads as Client.
        /// </summary>
        Client,
        ImageMasterial,
        VoiceMasterial,
        VideoMasterial,
        NewsMasterial,
        ClientGroup,
        TemplateMessage,
        QrcodeData,
        QrcodeTemplateData,
    }
}
