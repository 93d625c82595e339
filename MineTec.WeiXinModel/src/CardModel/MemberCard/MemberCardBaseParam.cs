/*
 * Holds the request data for creating a WeChat member card as a tree of plain property bags.
 * MemberCardAddParam wraps a MemberCardExtendParam, which in turn wraps a MemberCardBaseParam
 * together with the custom field, custom cell and bonus rule objects. Each constructor builds its
 * own children, so constructing the outermost object yields the whole tree, and no property
 * declared here starts null. Callers fill the tree by assignment; nothing here checks or
 * transforms a value. Each property carries a FieldAttribute whose Order runs from 1 upward
 * without gaps within its class, alongside a Chinese Name label.
 */
using System.Collections.Generic;

namespace MineTec.WeiXinModel.CardModel.MemberCard
{
    /// <summary>
    /// 微信会员卡信息
    /// 参考：http://mp.weixin.qq.com/wiki/8/b7e310e7943f7763450eced91fa793b0.html#membershipcard_detail
    /// </summary>
    public class MemberCardBaseParam
    {
        /// <summary>
        /// Gives all twenty properties a non-null starting value: strings become empty, the date,
        /// stock and store-list members get fresh instances, get_limit is 0 and the three flags are
        /// false. Callers can therefore write into date_info, sku or location_id_list straight
        /// away.
        /// </summary>
        public MemberCardBaseParam()
        {
            this.logo_url = string.Empty;
            this.brand_name = string.Empty;
            // The code type starts as CODE_TYPE_TEXT until a caller assigns another
            // WeiXinCardCodeTypeOption.
            this.code_type = WeiXinCardCodeTypeOption.CODE_TYPE_TEXT;
            this.title = string.Empty;
            this.color = string.Empty;
            this.notice = string.Empty;
            this.service_phone = string.Empty;
            this.description = string.Empty;
            // date_info and sku get fresh instances, so each card owns its own date and stock
            // objects. Assigning another card's objects to these properties shares them instead,
            // and a change made through one card then shows in the other.
            this.date_info = new WeiXinCardDateParam();
            this.sku = new WeiXinCardSkuParam();
            // get_limit starts at 0. Nothing here enforces a range, so any int, including a
            // negative one, can be assigned.
            this.get_limit = 0;
            this.use_custom_code = false;
            this.can_give_friend = false;
            // A new empty list rather than null lets location IDs be appended with Add without
            // creating the list first. An empty list means no store ID has been set.
            this.location_id_list = new List<int>();
            this.custom_url_name = string.Empty;
            this.custom_url = string.Empty;
            this.custom_url_sub_title = string.Empty;
            this.promotion_url_name = string.Empty;
            this.promotion_url = string.Empty;
            this.need_push_on_view = false;
        }

        /// <summary>
        /// 头像LogoUrl
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "头像LogoUrl")]
        public string logo_url { get; set; }

        /// <summary>
        /// 商户名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "商户名称")]
        public string brand_name { get; set; }

        /// <summary>
        /// 卡类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "卡类型")]
        public WeiXinCardCodeTypeOption code_type { get; set; }

        /// <summary>
        /// 会员卡标题
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "会员卡标题")]
        public string title { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "颜色")]
        public string color { get; set; }

        /// <summary>
        /// 卡券使用提醒
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "卡券使用提醒")]
        public string notice { get; set; }

        /// <summary>
        /// 服务电话
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "服务电话")]
        public string service_phone { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "简介")]
        public string description { get; set; }

        /// <summary>
        /// 有效日期
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "有效日期")]
        public WeiXinCardDateParam date_info { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 10, Name = "库存数量")]
        public WeiXinCardSkuParam sku { get; set; }

        /// <summary>
        /// 每人可领券的数量限制
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 11, Name = "每人可领券的数量限制")]
        public int get_limit { get; set; }

        /// <summary>
        /// 是否自定义Code码
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 12, Name = "是否自定义Code码")]
        public bool use_custom_code { get; set; }

        /// <summary>
        /// 卡券是否可转赠
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 13, Name = "卡券是否可转赠")]
        public bool can_give_friend { get; set; }

        /// <summary>
        /// 门店位置ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 14, Name = "门店位置ID")]
        public List<int> location_id_list { get; set; }

        /// <summary>
        /// 自定义跳转外链的入口名字
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 15, Name = "自定义跳转外链的入口名字")]
        public string custom_url_name { get; set; }

        /// <summary>
        /// 自定义跳转的URL
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 16, Name = "自定义跳转的URL")]
        public string custom_url { get; set; }

        /// <summary>
        /// 显示在入口右侧的提示语
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 17, Name = "显示在入口右侧的提示语")]
        public string custom_url_sub_title { get; set; }

        /// <summary>
        /// 营销场景的自定义入口名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 18, Name = "营销场景的自定义入口名称")]
        public string promotion_url_name { get; set; }

        /// <summary>
        /// 入口跳转外链的地址链接
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 19, Name = "入口跳转外链的地址链接")]
        public string promotion_url { get; set; }

        /// <summary>
        /// 显示在营销入口右侧的提示语
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 20, Name = "显示在营销入口右侧的提示语")]
        public bool need_push_on_view { get; set; }
    }
    /// <summary>
    /// 微信会员卡扩展信息
    /// </summary>
    public class MemberCardExtendParam
    {
        /// <summary>
        /// Builds base_info, custom_field1, custom_cell1 and bonus_rule eagerly, so a fresh
        /// instance is a complete tree down to the bonus rule and callers overwrite only the parts
        /// they need. supply_bonus, supply_balance and auto_activate start false, and discount
        /// starts at 0.
        /// </summary>
        public MemberCardExtendParam()
        {
            this.base_info = new MemberCardBaseParam();
            this.supply_bonus = false;
            this.supply_balance = false;
            // The empty literal equals string.Empty, so prerogative starts empty like the other
            // strings.
            this.prerogative="";
            this.auto_activate = false;
            this.custom_field1 = new MemberCardCustomFieldParam();
            this.activate_url = string.Empty;
            this.custom_cell1 = new MemberCardCustomCellParam();
            this.bonus_rule = new MemberCardBonusRuleParam();
            // discount is an int, so it cannot hold a fractional value; it starts at 0.
            this.discount = 0;
        }
        /// <summary>
        /// 会员卡基础信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "会员卡基础信息")]
        public MemberCardBaseParam base_info { get; set; }
        /// <summary>
        /// 显示积分
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "显示积分")]
        public bool supply_bonus { get; set; }
        /// <summary>
        /// 是否支持储值
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "是否支持储值")]
        public bool supply_balance { get; set; }
        /// <summary>
        /// 会员卡特权说明
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "会员卡特权说明")]
        public string prerogative { get; set; }
        /// <summary>
        /// 自动激活
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "自动激活")]
        public bool auto_activate { get; set; }
        /// <summary>
        /// 自定义会员信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "自定义会员信息")]
        public MemberCardCustomFieldParam custom_field1 { get; set; }
        /// <summary>
        /// 激活会员卡的url
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "激活会员卡的url")]
        public string activate_url { get; set; }
        /// <summary>
        /// 自定义会员信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "自定义会员信息")]
        public MemberCardCustomCellParam custom_cell1 { get; set; }
        /// <summary>
        /// 积分规则
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "积分规则")]
        public MemberCardBonusRuleParam bonus_rule { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 10, Name = "折扣")]
        public int discount { get; set; }
    }
    /// <summary>
    /// 微信会员卡扩展自定义分组参数
    /// </summary>
    public class MemberCardCustomFieldParam
    {
        /// <summary>
        /// name_type starts as FIELD_NAME_TYPE_LEVEL and url as empty, so even an untouched
        /// instance already carries a field name type.
        /// </summary>
        public MemberCardCustomFieldParam()
        {
            this.name_type = MemberCardCustomFieldNameTypeOption.FIELD_NAME_TYPE_LEVEL;
            this.url = string.Empty;
        }
        /// <summary>
        /// 名称类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "名称类型")]
        public MemberCardCustomFieldNameTypeOption name_type { get; set; }
        /// <summary>
        /// url
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "url")]
        public string url { get; set; }
    }
    /// <summary>
    /// 微信会员卡自定义部分
    /// </summary>
    public class MemberCardCustomCellParam
    {
        /// <summary>
        /// All three entry strings start empty, never null. An untouched cell therefore has empty
        /// name, tips and url rather than missing values.
        /// </summary>
        public MemberCardCustomCellParam()
        {
            this.name = string.Empty;
            this.tips = string.Empty;
            this.url = string.Empty;
        }
        /// <summary>
        /// 入口名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "入口名称")]
        public string name { get; set; }
        /// <summary>
        /// 入口右侧提示语
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "入口右侧提示语")]
        public string tips { get; set; }
        /// <summary>
        /// 入口跳转链接
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "入口跳转链接")]
        public string url { get; set; }
    }
    /// <summary>
    /// 微信会员卡扩展信息中的积分规则
    /// </summary>
    public class MemberCardBonusRuleParam
    {
        /// <summary>
        /// All eight rule values are ints that start at 0, so a rule filled only partly still holds
        /// 0 in every member left unset. No member is checked for range or for consistency with
        /// another.
        /// </summary>
        public MemberCardBonusRuleParam()
        {
            this.cost_money_unit = 0;
            this.increase_bonus = 0;
            this.max_increase_bonus = 0;
            this.init_increase_bonus = 0;
            this.cost_bonus_unit = 0;
            this.reduce_money = 0;
            this.least_money_to_use_bonus = 0;
            this.max_reduce_bonus = 0;
        }
        /// <summary>
        /// 消费金额
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "消费金额")]
        public int cost_money_unit { get; set; }
        /// <summary>
        /// 对应增加的积分
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "对应增加的积分")]
        public int increase_bonus { get; set; }
        /// <summary>
        /// 用户单次可获取的积分上限
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "用户单次可获取的积分上限")]
        public int max_increase_bonus { get; set; }
        /// <summary>
        /// 初始设置积分
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "初始设置积分")]
        public int init_increase_bonus { get; set; }
        /// <summary>
        /// 每使用5积分
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "每使用5积分")]
        public int cost_bonus_unit { get; set; }
        /// <summary>
        /// 抵扣xx元
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "抵扣xx元")]
        public int reduce_money { get; set; }
        /// <summary>
        /// 抵扣条件
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "抵扣条件")]
        public int least_money_to_use_bonus { get; set; }
        /// <summary>
        /// 抵扣条件
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "抵扣条件")]
        public int max_reduce_bonus { get; set; }
    }
    /// <summary>
    /// 添加会员卡参数
    /// </summary>
    public class MemberCardAddParam
    {
        /// <summary>
        /// card_type starts as MEMBER_CARD and member_card gets a full default tree, so a new
        /// instance is already a complete member card request that callers adjust field by field.
        /// card_type stays settable, so it can be changed independently of member_card.
        /// </summary>
        public MemberCardAddParam()
        {
            this.card_type = WeiXinCardTypeOption.MEMBER_CARD;
            this.member_card = new MemberCardExtendParam();
        }
        /// <summary>
        /// 卡卷类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "卡卷类型")]
        public WeiXinCardTypeOption card_type { get; set; }
        /// <summary>
        /// 会员卡信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "会员卡信息")]
        public MemberCardExtendParam member_card { get; set; }
    }
}
