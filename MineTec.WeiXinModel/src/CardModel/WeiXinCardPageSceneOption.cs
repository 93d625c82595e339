namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 微信卡券页面场景
    /// </summary>
    public enum WeiXinCardPageSceneOption
    {
        /// <summary>
        /// 附近自动显示
        /// </summary>
        SCENE_NEAR_BY = 0,

        /// <summary>
        /// 自定义菜单
        /// </summary>
        SCENE_MENU = 1,

        /// <summary>
        /// 自定义二维码
        /// </summary>
        SCENE_QRCODE = 2,

        /// <summary>
        /// 公众号文章
        /// </summary>
        SCENE_ARTICLE = 3,

        /// <summary>
        /// h5页面
        /// </summary>
        SCENE_H5 = 4,

        /// <summary>
        /// 自动回复
        /// </summary>
        SCENE_IVR = 5,

        /// <summary>
        /// 卡券自定义cell
        /// </summary>
        SCENE_CARD_CUSTOM_CELL = 6
    }
}
