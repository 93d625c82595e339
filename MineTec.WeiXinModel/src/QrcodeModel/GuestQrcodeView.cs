/*
 * A display row for one visitor in QR code statistics: OpenID, nickname, avatar URL and counts of
 * subscribes, unsubscribes and QR codes. Strings start empty and counts start at 0.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    public class GuestQrcodeView
    {
        public GuestQrcodeView()
        {
            OpenID = string.Empty;
            NickName = string.Empty;
            HeadImgUrl = string.Empty;
            SubscribeCount = 0;
            UnsubscribeCount = 0;
            QrcodeCount = 0;
        }

        [Field(Name = "OpenID", Order = 1)]
        public string OpenID { get; set; }

        [Field(Name = "昵称", Order = 2)]
        public string NickName { get; set; }

        [Field(Name = "头像", Order = 3)]
        public string HeadImgUrl { get; set; }

        [Field(Name = "关注数量", Order = 4)]
        public int SubscribeCount { get; set; }

        [Field(Name = "取关数量", Order = 5)]
        public int UnsubscribeCount { get; set; }

        [Field(Name = "二维码个数", Order = 6)]
        public int QrcodeCount { get; set; }
    }
}
