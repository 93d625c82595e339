/*
 * Carries the criteria for a paged guest listing: paging and sort, user and account, subscription
 * and source, QR code, tags, time range, age, sex, address, contact and a group of minimum counts.
 * Each property carries a FieldAttribute with a display name and an order number. The constructor
 * gives every string property a non-null start value. Several fields hold numeric codes whose
 * meanings are listed in their own summaries, and several defaults are the 'all' entry of those
 * codes.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 该对象用于访客筛选的过滤条件
    /// </summary>
    public class GuestFileterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GuestFileterParam()
        {
            // PageIndex starts at 1 here, while WeiXinHistoryFilterParam starts its PageIndex at
            // 0. Both classes use a PageSize of 30.
            PageIndex = 1;
            PageSize = 30;
            // OrderByName holds raw sort text naming LastTime and DESC. This agrees with the
            // separate defaults set below, TimeField = LastTime and Desc = true.
            OrderByName = "LastTime DESC";
            UserID = string.Empty;
            // The default 5 is distinct from the 0, 1 and 2 codes listed on GuestSubscribe.
            GuestSubscribe = 5;
            // 0 is the 'all' entry of the GuestType codes.
            GuestType = 0;
            AppID = string.Empty;
            TagID = string.Empty;
            // Both time bounds start at DateTime.MinValue, so an unset bound differs from any real
            // time a caller supplies.
            StartTime  = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            // MinSessionTotal and the two age bounds start at 0, unlike the six count minimums
            // further down, which start at -1.
            MinSessionTotal = 0;
            SelectValue = string.Empty;
            Address = string.Empty;
            MinAge = 0;
            MaxAge = 0;
            Sex = string.Empty;
            // FilterTime starts at All, the zero member of FilterTimeOption.
            FilterTime = FilterTimeOption.All;
            // Contact starts at its 'all' code, 0.
            Contact = 0;
            ShareGuest = false;
            // QrcodeID starts as the literal text ALL rather than empty. WeiXinHistoryFilterParam
            // gives its QrcodeID the same start value.
            QrcodeID = "ALL";
            QrcodeTitle = string.Empty;
            // The six count minimums start at -1 rather than 0, so a minimum nobody touched can be
            // told apart from one a caller set to 0.
            MinSendMessageCount = -1;
            MinReceiveMessageCount = -1;
            MinComeCount = -1;
            MinSuccessReceptionCount = -1;
            MinInviteCount = -1;
            MinSuccessInviteCount = -1;
            // TimeField starts at LastTime, the zero member of FilterTimeFieldOption.
            TimeField = FilterTimeFieldOption.LastTime;
            TeamUserID = string.Empty;
            // ViewType starts at GuestView, the zero member of GuestViewTypeOption.
            ViewType = GuestViewTypeOption.GuestView;
            Desc = true;
            // SourceType starts at All (0), which matches the 0 entry of the source list in the
            // SourceType summary.
            SourceType = GuestSourceTypeOption.All;
            GuestContact = string.Empty;
            // TagSelectType starts at 0, which is neither of the 1 and 2 codes described in its
            // summary.
            TagSelectType = 0;
            GuestName = string.Empty;
        }

        /// <summary>
        /// 页码
        /// </summary>
        [FieldAttribute(Name = "页码", Order = 1)]
        public int PageIndex { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        [FieldAttribute(Name = "页大小", Order = 2)]
        public int PageSize { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        [FieldAttribute(Name = "排序字段", Order = 3)]
        public string OrderByName { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [FieldAttribute(Name = "用户ID", Order = 4)]
        public string UserID { get; set; }

        /// <summary>
        /// 是否关注，0取消关注，1关注用户,2曾经关注用户
        /// </summary>
        [FieldAttribute(Name = "关注类型", Order = 5)]
        public int GuestSubscribe { get; set; }

        /// <summary>
        /// 访客类型, 0全部，1来访，2接待，3邀请
        /// </summary>
        [FieldAttribute(Name = "访客类型", Order = 6)]
        public int GuestType { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        [FieldAttribute(Name = "应用ID", Order = 7)]
        public string AppID { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        [FieldAttribute(Name = "标签", Order = 8)]
        public string TagID { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 9)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 10)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 最小来访次数
        /// </summary>
        [FieldAttribute(Name = "最小来访次数", Order = 11)]
        public int MinSessionTotal { get; set; }

        /// <summary>
        /// 筛选条件
        /// </summary>
        [FieldAttribute(Name = "筛选条件", Order = 12)]
        public string SelectValue { get; set; }

        /// <summary>
        /// 访客地理位置
        /// </summary>
        [FieldAttribute(Name = "地理位置", Order = 13)]
        public string Address { get; set; }

        /// <summary>
        /// 访客最小年龄
        /// </summary>
        [FieldAttribute(Name = "最小年龄", Order = 14)]
        public int MinAge { get; set; }

        /// <summary>
        /// 访客最大年龄
        /// </summary>
        [FieldAttribute(Name = "最大年龄", Order = 15)]
        public int MaxAge { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [FieldAttribute(Name = "性别", Order = 16)]
        public string Sex { get; set; }

        /// <summary>
        /// 时间选项
        /// </summary>
        [FieldAttribute(Name = "时间选项", Order = 17)]
        public FilterTimeOption FilterTime { get; set; }

        /// <summary>
        /// 联系方式，0全部，1有联系方式，2没有联系方式
        /// </summary>
        [FieldAttribute(Name = "联系方式", Order = 18)]
        public int Contact { get; set; }

        /// <summary>
        /// 公共访客 
        /// </summary>
        [FieldAttribute(Name = "公共访客", Order = 19)]
        public bool ShareGuest { get; set; }

        /// <summary>
        /// 二维码ID
        /// </summary>
        [FieldAttribute(Name = "二维码ID", Order = 20)]
        public string QrcodeID { get; set; }

        /// <summary>
        /// 二维码名称
        /// </summary>
        [FieldAttribute(Name = "二维码名称", Order = 21)]
        public string QrcodeTitle { get; set; }

        /// <summary>
        /// 访客状态。0惊鸿一瞥，1普通访客，2有效接待，3重要接待，4永久沉寂，5暂时沉默，6永久黑名单，7暂时黑名单
        /// </summary>
        [FieldAttribute(Name = "访客状态", Order = 22)]
        public int GuestStatus { get; set; }

        /// <summary>
        /// 最小发送消息数量
        /// </summary>
        [FieldAttribute(Name = "最小发送消息数量", Order = 23)]
        public int MinSendMessageCount { get; set; }

        /// <summary>
        /// 最小发送消息数量
        /// </summary>
        [FieldAttribute(Name = "最小发送消息数量", Order = 24)]
        public int MinReceiveMessageCount { get; set; }

        /// <summary>
        /// 最小来访次数
        /// </summary>
        [FieldAttribute(Name = "最大发送消息数据量", Order = 26)]
        public int MinComeCount { get; set; }

        /// <summary>
        /// 最小有效接待次数
        /// </summary>
        [FieldAttribute(Name = "最小有效接待次数", Order = 27)]
        public int MinSuccessReceptionCount { get; set; }

        /// <summary>
        /// 最小邀请次数
        /// </summary>
        [FieldAttribute(Name = "最小邀请次数", Order = 28)]
        public int MinInviteCount { get; set; }

        /// <summary>
        /// 最小邀请成功次数
        /// </summary>
        [FieldAttribute(Name = "最小邀请成功次数", Order = 29)]
        public int MinSuccessInviteCount { get; set; }

        /// <summary>
        /// 日期筛选字段
        /// </summary>
        [FieldAttribute(Name = "时间选项", Order = 30)]
        public FilterTimeFieldOption TimeField { get; set; }

        /// <summary>
        /// 协助列表
        /// </summary>
        [FieldAttribute(Name = "协作列表", Order = 31)]
        public string TeamUserID { get; set; }

        /// <summary>
        /// 访客视图类型
        /// </summary>
        [FieldAttribute(Name = "访客视图", Order = 32)]
        public GuestViewTypeOption ViewType { get; set; }

        /// <summary>
        /// 降序
        /// </summary>
        [FieldAttribute(Name = "降序", Order = 33)]
        public bool Desc { get; set; }

        /// <summary>
        /// 访客来源类型 0全部 1默认关注 2默认二维码关注 3开发者调用的二维码 4微销售系统生成的二维码 5条件来源，6帐号迁移的 7名片创建的二维码 8图文链接 9推荐卡片 10付费广告 11其他
        /// </summary>
        [FieldAttribute(Name = "访客来源渠道类型", Order = 34)]
        public GuestSourceTypeOption SourceType { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        [FieldAttribute(Name = "联系方式", Order = 35)]
        public string GuestContact { get; set; }

        /// <summary>
        /// 1:动态客户2:静态客户
        /// </summary>
        [FieldAttribute(Name = "标签查询方式", Order = 36)]
        public int TagSelectType { get; set; }

        /// <summary>
        /// 访客名称
        /// </summary>
        [FieldAttribute(Name = "访客名称", Order = 37)]
        public string GuestName { get; set; }
    }
}
