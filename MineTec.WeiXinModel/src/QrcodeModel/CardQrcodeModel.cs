/*
 * Builds request models for card-coupon QR codes. CardQrcodeParam supplies action_name. The
 * single-card variant nests action_info, then card, with one card's ID, code, openid, uniqueness
 * flag and scene value. The multi-card variant nests action_info, then multiple_card, then
 * card_list, with ID and code pairs. Base and derived constructors both run, so the derived
 * constructor's action_name is the one that stays.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    /// <summary>
    /// 卡券二维码
    /// </summary>
    public class CardQrcodeParam
    {
        /// <summary>
        /// Every card QR request starts as QR_CARD. Derived types may overwrite this after this
        /// constructor has run.
        /// </summary>
        public CardQrcodeParam()
        {
            action_name = QrcodeTypeOption.QR_CARD;
        }

        [Field(Name = "二维码类型", Order = 1)]
        public QrcodeTypeOption action_name { get; set; }
    }

    /// <summary>
    /// 单卡卷二维码
    /// </summary>
    public class CardQrcodeSingleParam : CardQrcodeParam
    {
        /// <summary>
        /// The base constructor has already set QR_CARD, so the first assignment here sets the same
        /// value again. expire_seconds starts at 0 and action_info is created so callers can fill
        /// card directly.
        /// </summary>
        public CardQrcodeSingleParam()
        {
            action_name = QrcodeTypeOption.QR_CARD;
            expire_seconds = 0;
            action_info = new CardQrcodeSingleActionParam();
        }

        [Field(Name = "expire_seconds", Order = 2)]
        public int expire_seconds { get; set; }

        [Field(Name = "卡卷二维码-单卡激活信息", Order = 1)]
        public CardQrcodeSingleActionParam action_info { get; set; }
    }
    /// <summary>
    /// 卡卷二维码-单卡激活信息
    /// </summary>
    public class CardQrcodeSingleActionParam
    {
        public CardQrcodeSingleActionParam()
        {
            card = new CardQrcodeSingleCardParam();
        }

        [Field(Name = "激活信息", Order = 1)]
        public CardQrcodeSingleCardParam card { get; set; }
    }

    /// <summary>
    /// 卡券二维码-单卡激活
    /// 单个卡券只能选择一种激活方式，要么Code发放扫码激活，要么Openid指定用户激活，如果同时指定则出错
    /// </summary>
    public class CardQrcodeSingleCardParam
    {
        /// <summary>
        /// Per the class note, a caller sets either code or openid and leaves the other empty. The
        /// constructor leaves both empty, and outer_id starts at 0 and is_unique_code at false.
        /// </summary>
        public CardQrcodeSingleCardParam()
        {
            card_id = string.Empty;
            code = string.Empty;
            openid = string.Empty;
            is_unique_code = false;
            outer_id = 0;
        }

        [Field(Name = "卡卷ID", Order = 1)]
        public string card_id { get; set; }

        [Field(Name = "Code", Order = 2)]
        public string code { get; set; }

        [Field(Name = "OpenID", Order = 3)]
        public string openid { get; set; }

        [Field(Name = "是否扫码", Order = 4)]
        public bool is_unique_code { get; set; }

        [Field(Name = "领取场景值", Order = 5)]
        public int outer_id { get; set; }
    }

    /// <summary>
    /// 卡卷二维码-多卡激活
    /// </summary>
    public class CardQrcodeListCardParam : CardQrcodeParam
    {
        public CardQrcodeListCardParam()
        {
            // Runs after the base constructor and replaces its QR_CARD with QR_MULTIPLE_CARD, so a
            // multi-card request never keeps the single-card type.
            action_name = QrcodeTypeOption.QR_MULTIPLE_CARD;
            action_info = new CardQrcodeListActionParam();
        }

        [Field(Name = "激活信息", Order = 2)]
        public CardQrcodeListActionParam action_info { get; set; }
    }

    /// <summary>
    /// 卡卷二维码-多卡激活信息
    /// </summary>
    public class CardQrcodeListActionParam
    {
        public CardQrcodeListActionParam()
        {
            multiple_card = new CardQrcodeListMultipleParam();
        }

        [Field(Name = "多卡卷列表", Order = 1)]
        public CardQrcodeListMultipleParam multiple_card { get; set; }
    }

    /// <summary>
    /// 卡卷二维码-多卡激活
    /// </summary>
    public class CardQrcodeListMultipleParam
    {
        public CardQrcodeListMultipleParam()
        {
            // Starts as an empty list, so cards can be added without a null check. An empty list
            // is still a valid object here.
            card_list = new List<CardQrcodeItemCardParam>();
        }

        [Field(Name = "多卡卷列表", Order = 1)]
        public List<CardQrcodeItemCardParam> card_list { get; set; }
    }

    /// <summary>
    /// 卡卷二维码—多卡激活的卡券List
    /// </summary>
    public class CardQrcodeItemCardParam
    {
        public CardQrcodeItemCardParam()
        {
            // The card ID and code start as empty strings.
            card_id = "";
            code = "";
        }

        [Field(Name = "卡卷ID", Order = 1)]
        public string card_id { get; set; }

        [Field(Name = "卡券Code码", Order = 2)]
        public string code { get; set; }
    }
}
