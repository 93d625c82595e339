/*
 * Models a card shelf page. WeiXinCardPageParam holds the page settings and a list of
 * WeiXinCardPageItemParam entries, each pairing a card_id with a thumbnail URL.
 * WeiXinCardPageResult adds a url and a page_id to the shared request result base. All three are
 * property bags whose constructors give every declared property a starting value.
 */
using System.Collections.Generic;

namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 卡券投放参数
    /// </summary>
    public class WeiXinCardPageParam
    {
        /// <summary>
        /// can_share starts true, the only flag in these models that does, and scene starts as
        /// SCENE_NEAR_BY. cardlist is a new empty list, so items can be appended directly; an empty
        /// list means the page lists no card.
        /// </summary>
        public WeiXinCardPageParam()
        {
            this.banner = string.Empty;
            this.page_title = string.Empty;
            this.can_share = true;
            this.scene = WeiXinCardPageSceneOption.SCENE_NEAR_BY;
            this.cardlist = new List<WeiXinCardPageItemParam>();
        }
        /// <summary>
        /// 页面的banner图片链接
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "页面的banner图片链接")]
        public string banner { get; set; }
        /// <summary>
        /// 页面的title
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "页面的title")]
        public string page_title { get; set; }
        /// <summary>
        /// 页面是否可以分享
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "页面是否可以分享")]
        public bool can_share { get; set; }
        /// <summary>
        /// 投放页面的场景值
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "投放页面的场景值")]
        public WeiXinCardPageSceneOption scene { get; set; }
        /// <summary>
        /// 卡券列表
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "卡券列表")]
        public List<WeiXinCardPageItemParam> cardlist { get; set; }
    }
    /// <summary>
    /// 卡券投放参数
    /// </summary>
    public class WeiXinCardPageItemParam
    {
        /// <summary>
        /// Both strings start empty, so an item added without setting card_id carries an empty ID
        /// rather than null.
        /// </summary>
        public WeiXinCardPageItemParam()
        {
            this.card_id = string.Empty;
            this.thumb_url = string.Empty;
        }

        /// <summary>
        /// 卡卷ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "卡卷ID")]
        public string card_id { get; set; }

        /// <summary>
        /// 缩略图url
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "缩略图url")]
        public string thumb_url { get; set; }
    }
    /// <summary>
    /// 获取货架的返回结果
    /// </summary>
    public class WeiXinCardPageResult : WeiXinRequestResultBase
    {
        /// <summary>
        /// url starts empty and page_id at 0 until assigned. A page_id of 0 therefore means the
        /// field was never set on this instance.
        /// </summary>
        public WeiXinCardPageResult()
        {
            this.url = string.Empty;
            this.page_id = 0;
        }

        /// <summary>
        /// 货架链接
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "货架链接")]
        public string url { get; set; }
        /// <summary>
        /// 货架ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "货架ID")]
        public int page_id { get; set; }
    }
}
