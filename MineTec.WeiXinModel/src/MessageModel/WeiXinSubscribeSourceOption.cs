using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel
{
    public enum WeiXinSubscribeSourceOption
    {
        // 默认
        Default,
        // 直接扫码
        DefaultQrcode,
        // 带参数二维码扫码
        Qrcode,
        // 通过分享文章
        GuestShareArticle,
        // 通过文章
        Article,
        // 通过小程序
        SmallApp,
        // 公众号迁移，暂没遇到过 
        ACCOUNT_MIGRATION,
        // 名片分享 ，暂没遇到过
        PROFILE_CARD,
        // 手机号搜索 ，暂没遇到过
        PROFILE_LINK,
        // 公众号资料，商品搜索，暂没遇到过
        PROFILE_ITEM,
        // 支付后关注，暂没遇到过
        PAID,
        // 其他，暂没遇到过
        OTHERS
    }
}
