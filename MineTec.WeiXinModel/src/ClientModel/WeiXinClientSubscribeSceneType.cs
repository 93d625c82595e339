namespace MineTec.WeiXinModel.ClientModel
{
    /// <summary>
    /// 微信客户关注场景类型
    /// </summary>
    public enum WeiXinClientSubscribeSceneType
    {
         /// <summary>
        ///  公众号搜索
        /// </summary>
        ADD_SCENE_SEARCH =0 ,
        
        /// <summary>
        /// 公众号迁移
        /// </summary>
        ADD_SCENE_ACCOUNT_MIGRATION = 1 ,

        /// <summary>
        /// 名片分享
        /// </summary>
        ADD_SCENE_PROFILE_CARD = 2,

        /// <summary>
        /// 扫描二维码
        /// </summary>
        ADD_SCENE_QR_CODE = 3,

        /// <summary>
        /// 图文页内名称点击
        /// </summary>
        ADD_SCENEPROFILE_LINK = 4,

        /// <summary>
        /// 图文页右上角菜单
        /// </summary>
        ADD_SCENE_PROFILE_ITEM = 5,

        /// <summary>
        /// 支付后关注
        /// </summary>
        ADD_SCENE_PAID = 6,

        /// <summary>
        /// 其他
        /// </summary>
        ADD_SCENE_OTHERS = 7
    }
}
