namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 授权给公众号第三方平台的功能
    /// </summary>
    public enum WeiXinMPFuncOption
    {
        /// <summary>
        /// 消息管理权限
        /// </summary>
        Func1 = 1, 

        /// <summary>
        /// 用户管理权限
        /// </summary>
        Func2 = 2,

        /// <summary>
        /// 帐号服务权限
        /// </summary>
        Func3 = 3,

        /// <summary>
        /// 网页服务权限(摇一摇周边、微信小店、微信支付、微信卡券)
        /// </summary>
        Func4 = 4,

        /// <summary>
        /// 微信小店权限
        /// </summary>
        Func5 = 5,

        /// <summary>
        /// 微信多客服权限
        /// </summary>
        Func6 = 6,

        /// <summary>
        /// 群发与通知权限
        /// </summary>
        Func7 = 7,

        /// <summary>
        /// 微信卡券
        /// </summary>
        Func8 = 8,

        /// <summary>
        /// 微信扫一扫
        /// </summary>
        Func9 = 9,

        /// <summary>
        /// 微信连WIFI
        /// </summary>
        Func10 = 10,

        /// <summary>
        /// 微信素材管理
        /// </summary>
        Func11 = 11,

        /// <summary>
        /// 微信摇一摇权限
        /// </summary>
        Func12 = 12,

        /// <summary>
        /// 微信门店权限
        /// </summary>
        Func13 = 13,
        
        /// <summary>
        /// 自定义菜单权限
        /// </summary>
        Func14 = 14,

        /// <summary>
        /// 获取认证状态及信息
        /// </summary>
        Func15 = 15 
    }
}
