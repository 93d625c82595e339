/*
 * Holds the base fields of a card. These are the display fields also found in MemberCardBaseParam
 * plus status, id, appid, sub_title, use_limit, can_share and source, and they lack
 * use_custom_code, can_give_friend and need_push_on_view. It is a plain property bag with no
 * behavior. The constructor gives the shared display fields starting values and leaves the
 * remaining members at their type defaults.
 */
using System.Collections.Generic;

namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 卡卷基础模型
    /// </summary>
    public class WeiXinCardFindBaseParam
    {
        /// <summary>
        /// Sets the shared strings to empty and creates fresh date_info, sku and location_id_list
        /// objects. status, id, appid, sub_title, color, use_limit, can_share and source are not
        /// assigned. A new instance therefore has null for id, appid, sub_title, color and source,
        /// 0 for status and use_limit, and false for can_share, and code reading those members must
        /// allow for that.
        /// </summary>
        public WeiXinCardFindBaseParam()
        {
            this.logo_url = string.Empty;
            this.brand_name = string.Empty;
            // Starts as CODE_TYPE_TEXT, the same default the member card base model uses.
            this.code_type = WeiXinCardCodeTypeOption.CODE_TYPE_TEXT;
            this.title = string.Empty;
            this.notice = string.Empty;
            this.service_phone = string.Empty;
            this.description = string.Empty;
            // date_info and sku are new per instance, so two cards built here never share these
            // objects unless a caller assigns one to both.
            this.date_info = new WeiXinCardDateParam();
            this.sku = new WeiXinCardSkuParam();
            // get_limit starts at 0, and no range is enforced on it.
            this.get_limit = 0;
            // An empty list rather than null, so store IDs can be appended directly; an empty list
            // means none are set.
            this.location_id_list = new List<int>();
            this.custom_url_name = string.Empty;
            this.custom_url = string.Empty;
            this.custom_url_sub_title = string.Empty;
            this.promotion_url_name = string.Empty;
            this.promotion_url = string.Empty;
        }

        /// <summary>
        /// 卡卷状态
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "状态")]
        public int status { get; set; }

        /// <summary>
        /// 卡卷ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "编号")]
        public string id { get; set; }

        /// <summary>
        /// 卡卷应用ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "AppID")]
        public string appid { get; set; }

        /// <summary>
        /// 头像LogoUrl
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "头像LogoUrl")]
        public string logo_url { get; set; }

        /// <summary>
        /// 商户名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "商户名称")]
        public string brand_name { get; set; }

        /// <summary>
        /// 卡类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "卡类型")]
        public WeiXinCardCodeTypeOption code_type { get; set; }

        /// <summary>
        /// 会员卡标题
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "会员卡标题")]
        public string title { get; set; }

        /// <summary>
        /// 副标题
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "副标题")]
        public string sub_title { get; set; }

        /// <summary>
        /// 有效日期
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "有效日期")]
        public WeiXinCardDateParam date_info { get; set; }

        /// <summary>
        /// 卡券的背景颜色
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "卡券的背景颜色")]
        public string color { get; set; }

        /// <summary>
        /// 卡券使用提醒
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "卡券使用提醒")]
        public string notice { get; set; }

        /// <summary>
        /// 服务电话
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "服务电话")]
        public string service_phone { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "简介")]
        public string description { get; set; }

        /// <summary>
        /// 用户卡卷数量
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "用户卡卷数量")]
        public int use_limit { get; set; }

        /// <summary>
        /// 每人可领券的数量限制
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 10, Name = "每人可领券的数量限制")]
        public int get_limit { get; set; }

        /// <summary>
        /// 卡券是否可转赠
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "卡券是否可转赠")]
        public bool can_share { get; set; }

        /// <summary>
        /// 门店位置ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 13, Name = "门店位置ID")]
        public List<int> location_id_list { get; set; }

        /// <summary>
        /// 自定义跳转外链的入口名字
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 14, Name = "自定义跳转外链的入口名字")]
        public string custom_url_name { get; set; }

        /// <summary>
        /// 自定义跳转的URL
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 15, Name = "自定义跳转的URL")]
        public string custom_url { get; set; }

        /// <summary>
        /// 显示在入口右侧的提示语
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 16, Name = "显示在入口右侧的提示语")]
        public string custom_url_sub_title { get; set; }

        /// <summary>
        /// 营销场景的自定义入口名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 17, Name = "营销场景的自定义入口名称")]
        public string promotion_url_name { get; set; }

        /// <summary>
        /// 入口跳转外链的地址链接
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 18, Name = "入口跳转外链的地址链接")]
        public string promotion_url { get; set; }

        /// <summary>
        /// 第三方来源名
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "第三方来源名")]
        public string source { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "库存数量")]
        public WeiXinCardSkuParam sku { get; set; }
    }
}
