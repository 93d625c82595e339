/*
 * Declares the data shapes for session settings: keyword entries and their groups, per-type
 * session limits, table header entries, global session behaviour settings and auto-invite message
 * templates. Five of the six classes derive from TableTemplate and carry
 * DbTableSet(ConnectionType.EasyUrl). SessionConfig derives from ConfigFileModelBase instead and
 * has no DbTableSet attribute. Most properties carry a Field attribute with a display name and an
 * Order that numbers them from 1 in declaration order within their class. The classes have no
 * behaviour beyond constructors, which give every string they assign a non-null value so callers
 * can use string methods on a fresh instance without null checks.
 */
using System;
using WeldeRio.Utility.ConfigFileUtil;
using WeldeRio.Utility.DataBase;
using WeldeRio.Utility;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话关键字
    /// </summary>
    [DbTableSet(ConnectionType.EasyUrl)]
    public class SessionKeywordInFo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SessionKeywordInFo()
        {
            // Strings start empty rather than null, so a freshly built keyword can be compared or
            // concatenated before any value is loaded into it.
            this.Keyword = String.Empty;
            this.Title = String.Empty;
            this.Comment = String.Empty;
            this.GroupID = String.Empty;
            // A new keyword is not a system keyword, and both its sort index and its Quotient
            // start at 0 until the caller sets them.
            this.SystemKeyword = false;
            this.OrderIndex = 0;
            this.Quotient = 0;
        }

        /// <summary>
        /// 标识
        /// </summary>
        [Field(Name="关键字",Order=1)]
        [PrimaryKey]
        public String Keyword { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public String Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "说明", Order = 3)]
        public String Comment { get; set; }

        /// <summary>
        /// 分组
        /// </summary>
        [Field(Name = "系统关键字", Order = 4)]
        public String GroupID { get; set; }

        /// <summary>
        /// 系统关键字
        /// </summary>
        [Field(Name = "系统关键字", Order = 5)]
        public Boolean SystemKeyword { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [Field(Name="排序",Order=6)]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 系数
        /// </summary>
        [Field(Name = "系数", Order = 7)]
        public int Quotient { get; set; }
    }

    /// <summary>
    /// 会话关键字分组
    /// </summary>
    [DbTableSet(ConnectionType.EasyUrl)]
    public class SessionKeywordGroupInFo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SessionKeywordGroupInFo()
        {
            // Only ID and Title are assigned here, and OrderIndex keeps the int default of 0.
            // Unlike the ID of the other keyed classes in this file, this ID carries no PrimaryKey
            // attribute.
            this.ID = String.Empty;
            this.Title = String.Empty;
        }

        /// <summary>
        /// 标识
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        public String ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public String Title { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [Field(Name = "顺序", Order = 3)]
        public int OrderIndex { get; set; }
    }

    /// <summary>
    /// 会话配置
    /// </summary>
    [DbTableSet(ConnectionType.EasyUrl)]
    public class SessionTypeConfig : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SessionTypeConfig()
        {
            // ID is a long primary key starting at 0, so a new config carries no real key until
            // one is assigned.
            this.ID = 0;
            this.Title = String.Empty;
            // All four message-count bounds start at 0, and nothing in this class checks that a
            // minimum stays at or below its maximum.
            this.MinReceiveMessageCount = 0;
            this.MaxReceiveMessageCount = 0;
            this.MinSendMessageCount = 0;
            this.MaxSendMessageCount = 0;
            this.IsPhone = false;
            this.Quotient = 0;
            // Status starts as Share and OrderIndex as 0, so a new type has the same sort value as
            // any other entry that still has the default index.
            this.Status = SessionTypeStatusOption.Share;
            this.OrderIndex = 0;
            this.ColorValue = String.Empty;
            // CreateUserID gets a fixed non-empty default instead of an empty string, so code
            // reading it as a user ID sees that value until the creator is set.
            this.CreateUserID = "US-[0000]";
            // CreateTime is read from the local clock when the object is built. An instance later
            // filled from stored data keeps this construction time unless the stored value
            // overwrites it.
            this.CreateTime = DateTime.Now;
        }

        /// <summary>
        /// 标识
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public long ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Field(Name = "类型名称", Order = 2)]
        public String Title { get; set; }

        /// <summary>
        /// 最小接收消息数
        /// </summary>
        [Field(Name = "最小接收消息数", Order = 3)]
        public int MinReceiveMessageCount { get; set; }

        /// <summary>
        /// 最大接收消息数
        /// </summary>
        [Field(Name = "最大接收消息数", Order = 4)]
        public int MaxReceiveMessageCount { get; set; }

        /// <summary>
        /// 最小发送消息数
        /// </summary>
        [Field(Name = "最小发送消息数", Order = 5)]
        public int MinSendMessageCount { get; set; }

        /// <summary>
        /// 最大发送消息数
        /// </summary>
        [Field(Name = "最大发送消息数", Order = 6)]
        public int MaxSendMessageCount { get; set; }

        /// <summary>
        /// 是否留电话
        /// </summary>
        [Field(Name = "是否留电话", Order = 7)]
        public Boolean IsPhone { get; set; }

        /// <summary>
        /// 系数
        /// </summary>
        [Field(Name = "系数", Order = 8)]
        public int Quotient { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Field(Name = "状态", Order = 9)]
        public SessionTypeStatusOption Status { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [Field(Name = "顺序", Order = 10)]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [Field(Name = "颜色", Order = 11)]
        public String ColorValue { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人", Order = 12)]
        public String CreateUserID { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 13)]
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// 表头信息
    /// </summary>
    [DbTableSet(ConnectionType.EasyUrl)]
    public class SessionTitleInFo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SessionTitleInFo()
        {
            // ID, Title and Content start empty, TitleType starts as Share and OrderIndex as 0, so
            // no property of a new header is null.
            this.ID = String.Empty;
            this.TitleType = SessionTitleTypeOption.Share;
            this.Title = String.Empty;
			this.Content = String.Empty;
            this.OrderIndex = 0;
        }

        /// <summary>
        /// 编号
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public String ID { get; set; }

        /// <summary>
        /// 表头类型
        /// </summary>
        [Field(Name = "表头类型", Order = 2)]
        public SessionTitleTypeOption TitleType { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 3)]
        public String Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "内容", Order = 4)]
        public String Content { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [Field(Name = "显示顺序", Order = 5)]
        public int OrderIndex { get; set; }
    }

    /// <summary>
    /// 会话设置
    /// </summary>
    public class SessionConfig : ConfigFileModelBase
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SessionConfig()
        {
            // SessionExpiresTime defaults to 20 and PrologueIntervalTime below defaults to 60.
            // Both are plain ints whose unit is fixed by the code that reads them.
            this.SessionExpiresTime = 20;
            // AllotMode defaults to NotAutoAllot, while the AutoAllotGuestUser and
            // AutoAllotSessionUser preferences below start true, so those preferences are already
            // set if automatic allotment is switched on.
            this.AllotMode = SessionAllotModeOption.NotAutoAllot;
            // Both away thresholds default to 3, one for the client side and one for the user
            // side, and are stored independently.
            this.ClientAwayMinute = 3;
            this.UserAwayMinute = 3;
            this.AdvancedAllotMode = false;
            this.AutoAllotGuestUser = true;
            // NotResponseCount and NotResponseTime both default to 3 but are separate limits, one
            // counting messages and the other measuring time.
            this.NotResponseCount = 3;
            this.NotResponseTime = 3;
            // Among the behaviour switches, LeaveMessage defaults on, while GuestSpeak,
            // AdvancedAllotMode, AllotDepartmentUser, AllotPCUser and NotResponseLeaveMessage
            // default off.
            this.GuestSpeak = false;
            this.LeaveMessage = true;
            this.AutoAllotSessionUser = true;
            this.PrologueIntervalTime = 60;
            this.AllotDepartmentUser = false;
            this.AllotPCUser = false;
            // AllotType starts as Custom and is stored separately from AllotMode, so changing one
            // does not change the other.
            this.AllotType = SessionAllotModeType.Custom;
            // AutoInviteOff starts false and AutoInviteNotDay starts as an empty string, whose
            // format is left to the code that parses it.
            this.AutoInviteOff = false;
            this.AutoInviteNotDay = "";
            this.NotResponseLeaveMessage = false;
            // The auto-release settings start switched off, with a time of 0 and empty ID lists.
            // These four properties have no Field attribute, unlike every other property of
            // SessionConfig.
            this.AutoReleaseGuestStatus = false;
            this.AutoReleaseGuestTime = 0;
            this.AutoReleaseGuestUserIDList = String.Empty;
            this.AutoReleaseGuestNotTagIDList = string.Empty;
        }

        /// <summary>
        /// 会话失效时间
        /// </summary>
        [Field(Name="会话失效时间",Order=1)]
        public int SessionExpiresTime { get; set; }

        /// <summary>
        /// 分配模式
        /// </summary>
        [Field(Name = "分配模式", Order = 2)]
        public SessionAllotModeOption AllotMode { get; set; }

        /// <summary>
        /// 客户视为离开时间
        /// </summary>
        [Field(Name = "访客视为已离开的时间", Order = 3)]
        public int ClientAwayMinute { get; set; }

        /// <summary>
        /// 客服视为离开时间
        /// </summary>
        [Field(Name = "客服视为已离开的时间", Order = 4)]
        public int UserAwayMinute { get; set; }

        /// <summary>
        /// 是否为高级自动分配
        /// </summary>
        [Field(Name = "高级自动分配", Order = 5)]
        public bool AdvancedAllotMode { get; set; }

        /// <summary>
        /// 优先将会话分配给对应的客服
        /// </summary>
        [Field(Name = "优先分配给所属客服", Order = 6)]
        public bool AutoAllotGuestUser { get; set; }

        /// <summary>
        /// 客户未回复消息数
        /// </summary>
        [Field(Name = "最大接收消息未回复数", Order = 7)]
        public int NotResponseCount { get; set; }

        /// <summary>
        /// 客户未回复消息时间
        /// </summary>
        [Field(Name = "未回复时间", Order = 8)]
        public int NotResponseTime { get; set; }

        /// <summary>
        /// 只接待说话的访客
        /// </summary>
        [Field(Name = "只接待说话的访客", Order = 9)]
        public bool GuestSpeak { get; set; }

        /// <summary>
        /// 记录公共留言的访客
        /// </summary>
        [Field(Name = "记录公共留言访客", Order = 10)]
        public bool LeaveMessage { get; set; }

        /// <summary>
        /// 自动分配给上次接待的客服
        /// </summary>
        [Field(Name = "自动分配给上传接待的客服", Order = 11)]
        public bool AutoAllotSessionUser { get; set; }

        /// <summary>
        /// 会话开场白间隔时间
        /// </summary>
        [Field(Name = "开场白间隔时间", Order = 12)]
        public int PrologueIntervalTime { get; set; }

        /// <summary>
        /// 优先分配给访客同部门客服
        /// </summary>
        [Field(Name = "优先分配给同部门用户", Order = 13)]
        public bool AllotDepartmentUser { get; set; }

        /// <summary>
        /// 优先给PC客户端
        /// </summary>
        [Field(Name = "优先分配给PC客户端", Order = 14)]
        public bool AllotPCUser { get; set; }

        /// <summary>
        /// 分配方式
        /// </summary>
        [Field(Name = "分配方式", Order = 15)]
        public SessionAllotModeType AllotType { get; set; }

        /// <summary>
        /// 自动批量邀请开关
        /// </summary>
        [Field(Name = "自动批量邀请开关", Order = 16)]
        public bool AutoInviteOff { get; set; }

        /// <summary>
        /// 自动批量邀请不发送日期
        /// </summary>
        [Field(Name = "自动批量邀请不发送日期", Order = 17)]
        public string AutoInviteNotDay { get; set; }

        /// <summary>
        /// 记录客户未回复消息的留言
        /// </summary>
        [Field(Name = "记录未回复留言", Order = 18)]
        public bool NotResponseLeaveMessage { get; set; }

        /// <summary>
        /// 自动释放超时未响应的会话的开关
        /// </summary>
        public bool AutoReleaseGuestStatus { get; set; }

        /// <summary>
        /// 自动释放超时未响应的会话的时间
        /// </summary>
        public int AutoReleaseGuestTime { get; set; }

        /// <summary>
        /// 在此客服列表中的客服优先释放超时未响应的会话
        /// </summary>
        public string AutoReleaseGuestUserIDList { get; set; }

        /// <summary>
        /// 在此标签中的会话不被释放
        /// </summary>
        public string AutoReleaseGuestNotTagIDList { get; set; }
    }

    /// <summary>
    /// 消息推送模板
    /// </summary>
    [DbTableSet(ConnectionType.EasyUrl)]
    public class AutoInviteTemplateInfo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public AutoInviteTemplateInfo()
        {
            // TempIndex and InviteTime start at 0, and IsAbsoluteTime starts false, so InviteTime
            // is not marked as an absolute time until set.
            this.ID = String.Empty;
            this.TempIndex = 0;
            this.Title = String.Empty;
            this.IsAbsoluteTime = false;
            this.InviteTime = 0;
            // A new template is a Text message with empty content and an empty AppID.
            this.MsgType = CompanyMsgTypeOption.Text;
            this.Content = String.Empty;
            this.AppID = String.Empty;
        }

        /// <summary>
        /// 标识
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public String ID { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [Field(Name = "顺序", Order = 2)]
        public int TempIndex { get; set; }

        /// <summary>
        /// 模板主题
        /// </summary>
        [Field(Name = "模板主题", Order = 3)]
        public String Title { get; set; }

        /// <summary>
        /// 是否为绝对时间
        /// </summary>
        [Field(Name="是否为绝对时间",Order=4)]
        public Boolean IsAbsoluteTime { get; set; }

        /// <summary>
        /// 邀请时间
        /// </summary>
        [Field(Name = "邀请时间", Order = 5)]
        public int InviteTime { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "消息类型", Order = 6)]
        public CompanyMsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order = 7)]
        public String Content { get; set; }
        /// <summary>
        /// 公众号ID
        /// </summary>
        [Field(Name = "公众号ID", Order = 8)]
        public String AppID { get; set; }
    }
}
