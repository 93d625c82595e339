/*
 * Plain data shapes for the WeiXin card (卡卷) calls. There is a result type that adds card_id to
 * the shared request-result base, and parameter types for white lists, validity periods, stock and
 * member-card details. Each constructor fills its fields with non-null defaults, so a new object
 * can be serialized or filled field by field without null checks. The validity-period types form a
 * small hierarchy: WeiXinCardDateParam holds the type string, and its two subclasses add either
 * absolute begin/end times or relative terms. Member-card parameters nest three levels deep
 * (WeiXinCardFindParam, then WeiXinCardBaseParam, then WeiXinCardFindBaseParam), and each level
 * builds the next one in its constructor.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 卡卷返回值
    /// </summary>
    public class WeiXinCardResult : WeiXinRequestResultBase
    {
        /// <summary>
        /// 卡卷返回值
        /// </summary>
        public WeiXinCardResult()
        {
            // errcode starts at -1 rather than 0, so a result that is never filled does not carry
            // the zero code. errcode and errmsg themselves come from WeiXinRequestResultBase.
            errcode = -1;
            errmsg = string.Empty;
            card_id = string.Empty;
        }
        /// <summary>
        /// 卡卷ID
        /// </summary>
        [Field(
               Name = "卡卷ID",
               Order = 3
               )]
        public string card_id { get; set; }
    }
    /// <summary>
    /// 卡卷白名单
    /// </summary>
    public class WeiXinCardWhiteListParam
    {
        /// <summary>
        /// 卡卷白名单
        /// </summary>
        public WeiXinCardWhiteListParam()
        {
            // Both lists start empty, not null, so callers can Add openids or WeiXin account names
            // straight away.
            openid = new List<string>();
            username = new List<string>();
        }
        /// <summary>
        /// 微信openid
        /// </summary>
        [Field(
                Name = "openid",
                Order = 1)]
        public List<string> openid { get; set; }

        /// <summary>
        /// 微信号
        /// </summary>
        [Field(
                Name = "username",
                Order = 2)]
        public List<string> username { get; set; }
    }
    /// <summary>
    /// 卡券有效期
    /// </summary>
    public class WeiXinCardDateParam
    {
        /// <summary>
        /// 卡券有效期
        /// </summary>
        public WeiXinCardDateParam()
        {
            // Subclass constructors run after this one, and neither subclass here assigns type, so
            // both keep this value until a caller changes it.
            type = "DATE_TYPE_PERMANENT";
        }
        /// <summary>
        /// 试用日期
        /// </summary>
        [Field(
                Name = "试用日期",
                Order = 1
                )]
        public string type { get; set; }
    }
    /// <summary>
    /// 固定时间
    /// </summary>
    public class WeiXinCardDatePermanentParam : WeiXinCardDateParam
    {
        /// <summary>
        /// 固定时间
        /// </summary>
        public WeiXinCardDatePermanentParam()
        {
            // Both ends start at construction time from two separate local-clock reads, giving a
            // range of about zero length until they are set.
            begin_timestamp = DateTime.Now;
            end_timestamp = DateTime.Now;
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(
                Name = "开始时间",
                Order = 2
                )]
        public DateTime begin_timestamp { get; set; }
        /// <summary>
        /// 截至时间
        /// </summary>
        [Field(
                Name = "截至时间",
                Order = 3
                )]
        public DateTime end_timestamp
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 固定相对时间
    /// </summary>
    public class WeiXinCardDateFixTimeParam : WeiXinCardDateParam
    {
        /// <summary>
        /// 固定相对时间
        /// </summary>
        public WeiXinCardDateFixTimeParam()
        {
            // Both relative terms start at 0. The two properties below share the same Field name
            // and are told apart only by Order 2 and 3.
            fixed_term = 0;
            fixed_begin_term = 0;
        }
        [Field(
                Name = "DATE_TYPE_FIX_TERM",
                Order = 2
                )]
        public int fixed_term
        {
            get;
            set;
        }
        [Field(
                Name = "DATE_TYPE_FIX_TERM",
                Order = 3
                )]
        public int fixed_begin_term
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 卡卷库存
    /// </summary>
    public class WeiXinCardSkuParam
    {
        /// <summary>
        /// 卡卷库存
        /// </summary>
        public WeiXinCardSkuParam()
        {
            // Stock starts at 0 until a caller sets quantity.
            quantity = 0;
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        [Field(
                Name = "库存数量",
                Order = 1
                )]
        public int quantity { get; set; }
    }
    /// <summary>
    /// 会员卡具体信息
    /// </summary>
    public class WeiXinCardFindParam
    {
        /// <summary>
        /// 会员卡具体信息
        /// </summary>
        public WeiXinCardFindParam()
        {
            // Defaults to a member card and pre-builds member_card, so a new instance exposes
            // member_card.base_info without null checks.
            card_type = WeiXinCardTypeOption.MEMBER_CARD;
            member_card = new WeiXinCardBaseParam();
            deal_detail = string.Empty;
        }
        /// <summary>
        /// 卡卷类型
        /// </summary>
        [Field(
                Name = "卡卷类型",
                Order = 1
                )]
        public WeiXinCardTypeOption card_type { get; set; }
        /// <summary>
        /// 会员卡
        /// </summary>
        [Field(
                Name = "会员卡信息",
                Order = 2
                )]
        public WeiXinCardBaseParam member_card { get; set; }
        /// <summary>
        /// 产品介绍
        /// </summary>
        [Field(
                Name = "产品介绍",
                Order = 3
                )]
        public string deal_detail
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 会员卡
    /// </summary>
    public class WeiXinCardBaseParam
    {
        /// <summary>
        /// 会员卡
        /// </summary>
        public WeiXinCardBaseParam()
        {
            // Building base_info here completes the nesting, so WeiXinCardFindParam reaches
            // base_info fields in one chain.
            base_info = new WeiXinCardFindBaseParam();
        }
        /// <summary>
        /// 会员卡
        /// </summary>
        [Field(
                Name = "会员卡信息",
                Order = 1
                )]
        public WeiXinCardFindBaseParam base_info { get; set; }
    }
}
