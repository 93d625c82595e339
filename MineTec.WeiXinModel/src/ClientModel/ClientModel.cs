/*
 * Data shapes for WeiXin followers. They cover request and reply bodies for listing followers,
 * fetching their details in batch, setting remarks, reading daily follower statistics and managing
 * groups. WeiXinClientInFo is the table follower record (DbTableSet(13), keyed by OpenID). Reply
 * and request types build their nested lists and objects in their constructors, so an unfilled
 * instance holds empty collections rather than nulls. WeiXinClientInFo keeps profile fields next
 * to counters for sessions, visits, invites and messages, and a few read-only properties derive
 * display text and differences from them. Its FormIDList column is a comma-joined queue: SetFormID
 * appends to it and GetFormID takes from the front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using MineTec.WeiXinModel.MessageModel;

namespace MineTec.WeiXinModel.ClientModel
{
    /// <summary>
    /// 微信的客户列表
    /// </summary>
    public class WeiXinClientInFoStruc
    {
        /// <summary>
        /// 微信的客户列表
        /// </summary>
        public WeiXinClientInFoStruc()
        {
            // Every string starts empty, every number at 0 and tagid_list empty, so a profile
            // missing from a reply still reads without nulls. subscribe_time is a long holding the
            // raw timestamp, not a DateTime.
            openid = string.Empty;
            subscribe = 0;
            nickname = string.Empty;
            sex = 0;
            city = string.Empty;
            country = string.Empty;
            province = string.Empty;
            language = string.Empty;
            headimgurl = string.Empty;
            subscribe_time = 0;
            unionid = string.Empty;
            remark = string.Empty;
            groupid = string.Empty;
            tagid_list = new List<string>();
            subscribe_scene = string.Empty;
            qr_scene = string.Empty;
            qr_scene_str = string.Empty;
        }
        /// <summary>
        /// 用户标识
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 关注状态
        /// </summary>
        public int subscribe { get; set; }
        /// <summary>
        /// 用户的昵称
        /// </summary>
        public string nickname { get; set; }
        /// <summary>
        /// 用户的性别，值为1时是男性，值为2时是女性，值为0时是未知
        /// </summary>
        public int sex { get; set; }
        /// <summary>
        /// 用户所在城市
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 用户所在国家
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 用户所在省份
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 用户的语言，简体中文为zh_CN
        /// </summary>
        public string language { get; set; }
        /// <summary>
        /// 用户头像，最后一个数值代表正方形头像大小（有0、46、64、96、132数值可选，0代表640*640正方形头像），用户没有头像时该项为空
        /// </summary>
        public string headimgurl { get; set; }
        /// <summary>
        /// 用户关注时间，为时间戳。如果用户曾多次关注，则取最后关注时间
        /// </summary>
        public long subscribe_time { get; set; }
        /// <summary>
        /// 只有在用户将公众号绑定到微信开放平台帐号后，才会出现该字段。
        /// </summary>
        public string unionid { get; set; }
        /// <summary>
        /// 公众号运营者对粉丝的备注，公众号运营者可在微信公众平台用户管理界面对粉丝添加备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 用户所在的分组ID
        /// </summary>
        public string groupid { get; set; }
        /// <summary>
        /// Tag IDs the follower carries, held as strings. Like the other fields here it has no
        /// Field attribute.
        /// </summary>
        public List<string> tagid_list { get; set; }
        /// <summary>
        /// 返回用户关注的渠道来源，ADD_SCENE_SEARCH 公众号搜索，ADD_SCENE_ACCOUNT_MIGRATION 公众号迁移，ADD_SCENE_PROFILE_CARD 名片分享，
        /// ADD_SCENE_QR_CODE 扫描二维码，ADD_SCENEPROFILE LINK 图文页内名称点击，ADD_SCENE_PROFILE_ITEM 图文页右上角菜单，ADD_SCENE_PAID  支付后关注，
        /// ADD_SCENE_WECHAT_ADVERTISEMENT 微信广告，ADD_SCENE_REPRINT 他人转载 ,ADD_SCENE_LIVESTREAM 视频号直播，ADD_SCENE_CHANNELS 视频号 , ADD_SCENE_OTHERS 其他
        /// </summary>
        public string subscribe_scene { get; set; }
        /// <summary>
        /// 二维码扫码场景（开发者自定义）
        /// </summary>
        public string qr_scene { get; set; }
        /// <summary>
        /// 二维码扫码场景描述（开发者自定义）
        /// </summary>
        public string qr_scene_str { get; set; }

    }
    /// <summary>
    /// 列出关注用户列表协议返回值结构
    /// </summary>
    public class WeiXinSubscribeClientListStruc
    {
        /// <summary>
        /// 列出关注用户列表协议返回值结构
        /// </summary>
        public WeiXinSubscribeClientListStruc()
        {
            // Counts start at 0, data holds an empty openid array and next_openid starts empty.
            total = 0;
            count = 0;
            data = new WeiXinClientOpenIDList();
            next_openid = string.Empty;
        }

        /// <summary>
        /// 关注该公众账号的总用户数
        /// </summary>
        [Field(
               Name = "total",
               Order = 1
               )]
        public int total { get; set; }
        /// <summary>
        /// 关注该公众账号的总用户数
        /// </summary>
        [Field(
               Name = "count",
               Order = 2
               )]
        public int count { get; set; }
        /// <summary>
        /// 公众号的全部出席用户openid列表,单次最多拉取10000个
        /// </summary>
        [Field(
               Name = "data",
               Order = 3
               )]
        public WeiXinClientOpenIDList data { get; set; }
        /// <summary>
        /// 拉取列表的后一个用户的openid
        /// </summary>
        [Field(
               Name = "next_openid",
               Order = 4
               )]
        public string next_openid { get; set; }
    }
    /// <summary>
    /// 微信公众账户openid列表
    /// </summary>
    public class WeiXinClientOpenIDList
    {
        /// <summary>
        /// 微信公众账户openid列表
        /// </summary>
        public WeiXinClientOpenIDList()
        {
            // An empty array rather than null, so openid.Length is 0 on an unfilled reply.
            openid = new string[] { };
        }
        /// <summary>
        /// 微信公众账户openid
        /// </summary>
        [Field(
               Name = "openid",
               Order = 1
               )]
        public string[] openid { get; set; }
    }
    /// <summary>
    /// 微信客户备注名
    /// </summary>
    public class WeiXinClientRemark
    {
        /// <summary>
        /// 微信客户备注名
        /// </summary>
        public WeiXinClientRemark() { }
        /// <summary>
        /// 用户标识
        /// </summary>
        [Field(
               Name = "openid",
               Order = 1
               )]
        public string openid { get; set; }
        /// <summary>
        /// 备注名
        /// </summary>
        [Field(
               Name = "remark",
               Order = 2
               )]
        public string remark { get; set; }
    }
    /// <summary>
    /// 获取多个取得用户标识的协议
    /// </summary>
    public class WeiXinCLientListRequestParam
    {
        /// <summary>
        /// 获取多个取得用户标识的协议
        /// </summary>
        public WeiXinCLientListRequestParam()
        {
            // Starts empty. Add one WeiXinClientOpenIDItemStruc per follower whose details are
            // wanted.
            user_list = new List<WeiXinClientOpenIDItemStruc>();
        }

        /// <summary>
        /// 用户标识列表
        /// </summary>
        [Field(
               Name = "user_list",
               Order = 1
               )]
        public List<WeiXinClientOpenIDItemStruc> user_list { get; set; }
    }
    /// <summary>
    /// 单个取得用户标识的协议
    /// </summary>
    public class WeiXinClientOpenIDItemStruc
    {
        /// <summary>
        /// 单个取得用户标识的协议
        /// </summary>
        public WeiXinClientOpenIDItemStruc()
        {
            // lang defaults to zh_CN, one of the three values its summary lists. openid starts
            // empty and must be filled per item.
            openid = string.Empty;
            lang = "zh_CN";
        }

        /// <summary>
        /// 用户标识
        /// </summary>
        [Field(
               Name = "openid",
               Order = 1
               )]
        public string openid { get; set; }
        /// <summary>
        /// 返回国家地区语言版本，zh_CN 简体，zh_TW 繁体，en 英语
        /// </summary>
        [Field(
               Name = "lang",
               Order = 2
               )]
        public string lang { get; set; }
    }
    /// <summary>
    /// 列出关注用户列表协议返回值结构
    /// </summary>
    public class WeiXinClientResultStruc
    {
        /// <summary>
        /// 列出关注用户列表协议返回值结构
        /// </summary>
        public WeiXinClientResultStruc()
        {
            // Empty list, so an unfilled batch reply yields no profiles.
            user_info_list = new List<WeiXinClientInFoStruc>();
        }

        /// <summary>
        /// 用户信息列表
        /// </summary>
        [Field(
               Name = "user_info_list",
               Order = 1
               )]
        public List<WeiXinClientInFoStruc> user_info_list { get; set; }
    }
    /// <summary>
    /// Wrapper for daily new and cancelled follower figures, one WeiXinClientSummary per entry.
    /// </summary>
    public class WeiXinClientSummaryList
    {
        public WeiXinClientSummaryList()
        {
            // Built empty, so an unfilled reply iterates no rows.
            list = new List<WeiXinClientSummary>();
        }

        [Field(
               Name = "List",
               Order = 1
               )]
        public List<WeiXinClientSummary> list { get; set; }
    }
    /// <summary>
    /// 客户关注数量
    /// </summary>
    public class WeiXinClientSummary
    {
        /// <summary>
        /// 客户关注数量
        /// </summary>
        public WeiXinClientSummary()
        {
            // All figures start at zero and the date empty. A row's net gain is new_user minus
            // cancel_user: for example, 12 new and 5 cancelled give 7.
            ref_date = string.Empty;
            user_source = 0;
            new_user = 0;
            cancel_user = 0;
        }

        /// <summary>
        /// ref_date is held as a string, not a DateTime, so no date parsing happens in this type.
        /// </summary>
        [Field(
               Name = "日期",
               Order = 1
               )]
        public string ref_date { get; set; }
        /// <summary>
        /// 用户的渠道，数值代表的含义如下：
        ///0代表其他合计
        ///30代表扫二维码
        ///17代表名片分享
        ///35代表搜号码
        ///39代表查询微信公众帐号
        ///43代表图文页右上角菜单
        ///51代表支付后关注（在支付完成页）
        ///57代表图文页内公众号名称
        ///75代表公众号文章广告
        ///78代表朋友圈广告
        /// </summary>
        [Field(
               Name = "关注来源",
               Order = 2
               )]
        public int user_source { get; set; }
        /// <summary>
        /// 新增的用户数量
        /// </summary>
        [Field(
               Name = "关注",
               Order = 3
               )]
        public int new_user { get; set; }
        /// <summary>
        /// 取消关注的用户数量，new_user减去cancel_user即为净增用户数量
        /// </summary>
        [Field(
               Name = "取关",
               Order = 4
               )]
        public int cancel_user { get; set; }
    }
    /// <summary>
    /// 客户累计关注量数据集合
    /// </summary>
    public class WeiXinClientCumulateList
    {
        /// <summary>
        /// 客户累计关注量数据集合
        /// </summary>
        public WeiXinClientCumulateList()
        {
            // Starts empty, one WeiXinClientCumulate per date.
            list = new List<WeiXinClientCumulate>();
        }

        [Field(
               Name = "List",
               Order = 1
               )]
        public List<WeiXinClientCumulate> list { get; set; }
    }
    /// <summary>
    /// 客户累计关注数据
    /// </summary>
    public class WeiXinClientCumulate
    {
        /// <summary>
        /// 客户累计关注数据
        /// </summary>
        public WeiXinClientCumulate()
        {
            // The date starts empty and the running follower total at 0.
            ref_date = string.Empty;
            cumulate_user = 0;
        }

        [Field(
               Name = "日期",
               Order = 1
               )]
        public string ref_date { get; set; }
        /// <summary>
        /// 总粉丝数量
        /// </summary>
        [Field(
               Name = "总粉丝数量",
               Order = 2
               )]
        public int cumulate_user { get; set; }
    }
    /// <summary>
    /// 关注粉丝基础信息
    /// </summary>
    [DbTableSet(13)]
    public class WeiXinClientInFo : TableTemplate
    {
        /// <summary>
        /// 关注粉丝基础信息
        /// </summary>
        public WeiXinClientInFo()
        {
            // Text fields start as empty strings, counters at 0 and flags at false. OpenID, Sex,
            // City, Country, Province, Language, HeadImgUrl, GroupID, UnionID, ClientID,
            // WeiXinCode, Phone, LastUserID, LastUserName, SubscribeKeyRemark and ClientTagID are
            // left null. Integral, Age, TagQuotientTotal and SubscribeGuest are left at the int
            // default of 0.
            NickName = string.Empty;
            Remark = string.Empty;
            Comment = string.Empty;
            SubscribeKey = "";
            SubscribeSourceType = WeiXinSubscribeSourceOption.Default;
            SessionTotal = 0;
            LastSessionID = "";
            Location = "";
            Comment = string.Empty;
            GuestStatus = 0;
            Block = false;
            SubscribeBroadcast = false;
            InitStatus = false;
            RelationOpenID = string.Empty;
            ComeTotal = 0;
            SuccessReceptionTotal = 0;
            InviteTotal = 0;
            SuccessInviteTotal = 0;
            ReceiveMessageTotal = 0;
            SendMessageTotal = 0;
            TeamUserIDList = string.Empty;
            // FormIDList starts as an empty string so SetFormID can call FormIDList.Contains on a
            // new record. With null, that call would throw and the catch would drop the value.
            FormIDList = string.Empty;
            // LastSendTime starts at construction time, while SubscribeTime, LastCallTime and
            // LastReceiveTime stay at DateTime.MinValue until set.
            LastSendTime = DateTime.Now;
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        [Field(
               Name = "客户ID",
               Order = 1
               )]
        [PrimaryKey]
        public string OpenID
        {
            // OpenID is the primary key and the constructor leaves it null, so a new record has no
            // key until one is assigned.
            get;
            set;
        }

        /// <summary>
        /// 昵称
        /// </summary>
        [Field(
               Name = "昵称",
               Order = 2
               )]
        public string NickName
        {
            get;
            set;
        }
        /// <summary>
        /// 别名
        /// </summary>
        [Field(
               Name = "别名",
               Order = 3
               )]
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 性别
        /// </summary>
        [Field(
               Name = "性别",
               Order = 4
               )]
        public string Sex
        {
            // Sex is stored here as a string, whereas WeiXinClientInFoStruc.sex is an int (1, 2 or
            // 0 per its summary).
            get;
            set;
        }
        /// <summary>
        /// 市
        /// </summary>
        [Field(
               Name = "市",
               Order = 5
               )]
        public string City
        {
            get;
            set;
        }
        /// <summary>
        /// 国家
        /// </summary>
        [Field(
               Name = "国家",
               Order = 6
               )]
        public string Country
        {
            get;
            set;
        }
        /// <summary>
        /// 省
        /// </summary>
        [Field(
               Name = "省",
               Order = 7
               )]
        public string Province
        {
            get;
            set;
        }
        /// <summary>
        /// 语言
        /// </summary>
        [Field(
               Name = "语言",
               Order = 8
               )]
        public string Language
        {
            get;
            set;
        }
        /// <summary>
        /// 头像
        /// </summary>
        [Field(
               Name = "头像",
               Order = 9
               )]
        [FiledLength(200)]
        public string HeadImgUrl
        {
             get;
            set;
        }
        /// <summary>
        /// 关注时间
        /// </summary>
        [Field(
               Name = "关注时间",
               Order = 10
               )]

        public DateTime SubscribeTime { get; set; }

        /// <summary>
        /// 关注状态
        /// </summary>
        [Field(
               Name = "关注状态",
               Order = 11
               )]
        public bool SubscribeStatus
        {
            // Stored as a bool, whereas WeiXinClientInFoStruc.subscribe is an int.
            get;
            set;
        }
        /// <summary>
        /// 分组ID
        /// </summary>
        [Field(
               Name = "分组ID",
               Order = 12
               )]
        public string GroupID
        {
            get;
            set;
        }
        /// <summary>
        /// 联合ID
        /// </summary>
        [Field(
               Name = "联合ID",
               Order = 13
               )]
        public string UnionID
        {
            get;
            set;
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        [Field(
               Name = "客户ID",
               Order = 14
               )]
        public string ClientID
        {
            get;
            set;
        }
        /// <summary>
        /// 关注Key
        /// </summary>
        [Field(
               Name = "关注Key",
               Order = 15
               )]
        public string SubscribeKey
        {
            get;
            set;
        }
        /// <summary>
        /// 关注来源类型
        /// </summary>
        [Field(
               Name = "关注来源类型",
               Order = 16
               )]
        public WeiXinSubscribeSourceOption SubscribeSourceType
        {
            get;
            set;
        }

        /// <summary>
        /// 微信号
        /// </summary>
        [Field(
               Name = "微信号",
               Order = 17
               )]
        public string WeiXinCode { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [Field(
               Name = "电话",
               Order = 18
               )]
        public string Phone { get; set; }
        /// <summary>
        /// 客户上报地理位置
        /// </summary>
        [Field(
               Name = "客户上报地理位置",
               Order = 19
               )]
        public string Location
        {
            get;
            set;
        }
        /// <summary>
        /// 是否取消过关注
        /// </summary>
        [Field(
               Name = "是否取消过关注",
               Order = 20
               )]
        public bool Block { get; set; }
        /// <summary>
        /// Integral
        /// </summary>
        [Field(
               Name = "Integral",
               Order = 21
               )]
        public int Integral { get; set; }
        /// <summary>
        /// 最后通信时间
        /// </summary>
        [Field(
               Name = "最后通信时间",
               Order = 22
               )]
        public DateTime LastCallTime { get; set; }
        /// <summary>
        /// 最后接收时间
        /// </summary>
        [Field(
               Name = "最后接收时间",
               Order = 23
               )]
        public DateTime LastReceiveTime { get; set; }
        /// <summary>
        /// 最后用户ID
        /// </summary>
        [Field(
               Name = "最后用户ID",
               Order = 24
               )]
        public string LastUserID { get; set; }
        /// <summary>
        /// 最后用户名称
        /// </summary>
        [Field(
               Name = "最后用户名称",
               Order = 25
               )]
        public string LastUserName { get; set; }
        /// <summary>
        /// 会话总数
        /// </summary>
        [Field(
               Name = "会话总数",
               Order = 26
               )]
        public int SessionTotal { get; set; }
        /// <summary>
        /// 最后会话编号
        /// </summary>
        [Field(
               Name = "最后会话编号",
               Order = 27
               )]
        public string LastSessionID
        {
            get;
            set;
        }
        /// <summary>
        /// 关注Key说明
        /// </summary>
        [Field(
               Name = "关注Key说明",
               Order = 28
               )]
        public string SubscribeKeyRemark { get; set; }

        /// <summary>
        /// 客户标签
        /// </summary>
        [Field(
               Name = "客户标签",
               Order = 29
               )]
        public string ClientTagID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Field(
               Name = "备注",
               Order = 30
               )]
        [FiledLength(200)]
        public string Comment
        {
            get;
            set;
        }
        /// <summary>
        /// 关注访客
        /// </summary>
        [Field(
               Name = "关注访客",
               Order = 31
               )]
        public int SubscribeGuest { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [Field(
               Name = "年龄",
               Order = 32
               )]
        public int Age
        {
            get;
            set;
        }
        /// <summary>
        /// 标签系数总合
        /// </summary>
        [Field(
               Name = "标签系数总合",
               Order = 33
               )]
        public int TagQuotientTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 访客状态
        /// </summary>
        [Field(
               Name = "访客状态",
               Order = 34
               )]
        public int GuestStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 订阅广播
        /// </summary>
        [Field(
               Name = "订阅广播",
               Order = 35
               )]
        public bool SubscribeBroadcast { get; set; }

        /// <summary>
        /// 关联粉丝
        /// </summary>
        [Field(
               Name = "关联粉丝",
               Order = 36
               )]
        public string RelationOpenID { get; set; }

        /// <summary>
        /// 来访次数
        /// </summary>
        [Field(
               Name = "来访次数",
               Order = 37
               )]
        public int ComeTotal { get; set; }
        /// <summary>
        /// 有效接待
        /// </summary>
        [Field(
               Name = "有效接待",
               Order = 38
               )]
        public int SuccessReceptionTotal { get; set; }
        /// <summary>
        /// 邀请次数
        /// </summary>
        [Field(
               Name = "邀请次数",
               Order = 39
               )]
        public int InviteTotal { get; set; }
        /// <summary>
        /// 有效邀请
        /// </summary>
        [Field(
               Name = "有效邀请",
               Order = 40
               )]
        public int SuccessInviteTotal { get; set; }

        /// <summary>
        /// 接收消息数量
        /// </summary>
        [Field(
               Name = "接收消息数量",
               Order = 41
               )]
        public int ReceiveMessageTotal { get; set; }
        /// <summary>
        /// 发送消息数量
        /// </summary>
        [Field(
               Name = "发送消息数量",
               Order = 42
               )]
        public int SendMessageTotal { get; set; }
        /// <summary>
        /// 协作列表
        /// </summary>
        [Field(
               Name = "协作列表",
               Order = 43
               )]
        public string TeamUserIDList { get; set; }
        /// <summary>
        /// 表单ID
        /// </summary>
        [Field(
               Name = "表单ID",
               Order = 44
               )]
        public string FormIDList { get; set; }
        /// <summary>
        /// 最后发送消息时间
        /// </summary>
        [Field(
               Name = "最后发送消息时间",
               Order = 45
               )]
        public DateTime LastSendTime { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get
            {
                // A non-empty Location wins. Otherwise country, province and city are joined with
                // no separator, and null parts count as empty in the concatenation. For example,
                // 中国, 广东 and 深圳 give 中国广东深圳, and all three null give an empty string.
                if (!string.IsNullOrEmpty(Location))
                    return Location;
                else
                    return Country + Province + City;
            }
        }

        /// <summary>
        /// 客户信息是否已更新
        /// </summary>
        public bool InitStatus
        {
            // A plain flag with no Field attribute, unlike the numbered properties above. The
            // constructor starts it at false.
            get;
            set;
        }
        /// <summary>
        /// 用来显示的用户名称
        /// </summary>
        public string ShowNickName
        {
            get
            {
                // Starts empty, so an exception inside the try makes the property return an empty
                // name.
                string ShowName = string.Empty;
                try
                {
                    // With a remark, the nickname is appended in brackets only when it is
                    // non-blank, differs from the trimmed remark and does not start with one of
                    // the three listed prefixes. For example, Remark 老王 and NickName Wang give
                    // 老王[Wang], while NickName 微信访客01 gives just 老王. Without a remark, NickName is
                    // returned untrimmed and may be null.
                    if (!string.IsNullOrEmpty(Remark))
                    {
                        // Remark.Trim().Equals(NickName.Trim()) is evaluated first, so a null
                        // NickName with a non-empty Remark throws here. The catch records it and
                        // the property returns an empty string. The prefix checks use the
                        // untrimmed NickName.
                        if (!Remark.Trim().Equals(NickName.Trim()) && !string.IsNullOrEmpty(NickName.Trim())&& !NickName.StartsWith("微信访客") && !NickName.StartsWith("[小程序]") && !NickName.StartsWith("[互动]"))
                        {
                            ShowName = Remark.Trim() + "[" + NickName.Trim() + "]";
                        }
                        else
                            ShowName = Remark.Trim();
                    }
                    else
                        ShowName = NickName;
                }
                catch (Exception Error)
                {
                    MyException.Record(Error);
                }
                return ShowName;
            }
        }

        /// <summary>
        /// 通话总数
        /// </summary>
        public int CallTotal
        {
            get
            {
                // Sessions minus invites: 10 sessions with 3 invites give 7. Nothing clamps the
                // result, so more invites than sessions gives a negative count.
                return SessionTotal - InviteTotal;
            }
        }
        /// <summary>
        /// 未接通数量
        /// </summary>
        public int MissTotal
        {
            get
            {
                // Visits minus successful receptions: 5 visits with 4 receptions give 1 missed.
                // This is likewise unclamped.
                return ComeTotal - SuccessReceptionTotal;
            }
        }
        /// <summary>
        /// 获取FormID
        /// </summary>
        /// <returns>返回值</returns>
        public string GetFormID()
        {
            // Stays empty unless an ID is taken, so an empty queue or an exception before the take
            // returns an empty string.
            string FormID = string.Empty;
            try
            {
                // FormIDList works as a first-in, first-out queue: the first ID is removed and
                // returned and the rest are written back. For example, a,b,c returns a and leaves
                // b,c, so each call consumes one ID from this instance.
                List<string> IDList = new List<string>(FormIDList.ToSplit(','));
                if (IDList.Count > 0)
                {
                    FormID = IDList[0];
                    IDList.RemoveAt(0);
                    FormIDList = string.Join(",", IDList.ToArray());
                }
            }
            catch(Exception Error)
            {
                MyException.Record(Error);
            }
            return FormID;
        }
        /// <summary>
        /// 设置FormID
        /// </summary>
        /// <param name="Value">参数值</param>
        public void SetFormID(string Value)
        {
            try
            {
                // Null or empty values are ignored. Contains tests the whole joined string, so a
                // value that occurs anywhere inside it, not only as a full ID, is also skipped.
                if (!string.IsNullOrEmpty(Value) && !FormIDList.Contains(Value))
                {
                    List<string> IDList = new List<string>(FormIDList.ToSplit(','));
                    // At ten or more IDs, the oldest one at the front is dropped before the new
                    // one is appended, so a list of 10 stays at 10. Below ten the value is simply
                    // appended: a,b plus c gives a,b,c.
                    if (IDList.Count >= 10)
                    {
                        IDList.RemoveAt(0);
                        IDList.Add(Value);
                    }
                    else
                        IDList.Add(Value);
                    // Rejoins with commas, the same separator GetFormID splits on, so both methods
                    // read the same queue layout.
                    FormIDList = string.Join(",", IDList.ToArray());
                }
            }
            catch (Exception Error)
            {
                MyException.Record(Error);
            }
        }
    }

    /// <summary>
    /// 添加分组
    /// </summary>
    public class WeiXinAddGroup
    {
        /// <summary>
        /// 添加分组
        /// </summary>
        public WeiXinAddGroup()
        {
            // The request body nests the new group's name under a group object, built here so
            // group.name can be set directly.
            group = new WeiXinAddGroupStruc();
        }

        [Field(
               Name = "group",
               Order = 1
               )]
        public WeiXinAddGroupStruc group { get; set; }
    }
    /// <summary>
    /// 添加分组
    /// </summary>
    public class WeiXinAddGroupStruc
    {
        /// <summary>
        /// 分组名
        /// </summary>
        [Field(
               Name = "name",
               Order = 1
               )]
        public string name { get; set; }
    }
    /// <summary>
    /// 添加分组返回值
    /// </summary>
    public class WeiXinAddGroupResult
    {
        /// <summary>
        /// 添加分组返回值
        /// </summary>
        public WeiXinAddGroupResult()
        {
            // Pre-built, so group.id reads 0 and group.name null on a reply that carries no group.
            group = new WeiXinAddGroupResultStruc();
        }
        [Field(
               Name = "group",
               Order = 1
               )]
        public WeiXinAddGroupResultStruc group
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 添加分组返回值
    /// </summary>
    public class WeiXinAddGroupResultStruc
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        [Field(
               Name = "id",
               Order = 1
               )]
        public int id
        {
            get;
            set;
        }
        /// <summary>
        /// 分组名
        /// </summary>
        [Field(
               Name = "name",
               Order = 2
               )]
        public string name
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 获取分组返回值
    /// </summary>
    public class WeiXinGetGroups
    {
        /// <summary>
        /// 获取分组返回值
        /// </summary>
        public WeiXinGetGroups()
        {
            // groups and errmsg both start empty, so an unfilled reply lists no groups and has no
            // message.
            groups = new List<WeiXinGetGroupsStruc>();
            errmsg = string.Empty;
        }
        /// <summary>
        /// 分组集合
        /// </summary>
        [Field(
               Name = "groups",
               Order = 1
               )]
        public List<WeiXinGetGroupsStruc> groups
        {
            get;
            set;
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        [Field(
               Name = "错误信息",
               Order = 2
               )]
        public string errmsg
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 获取分组返回值
    /// </summary>
    public class WeiXinGetGroupsStruc
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        [Field(
               Name = "id",
               Order = 1
               )]
        public int id
        {
            get;
            set;
        }
        /// <summary>
        /// 分组名
        /// </summary>
        [Field(
               Name = "name",
               Order = 2
               )]
        public string name
        {
            get;
            set;
        }
        /// <summary>
        /// 该分组下
        /// </summary>
        [Field(
               Name = "count",
               Order = 3
               )]
        public int count
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 获取用户信息
    /// </summary>
    public class WeiXinGetClientGroupID
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(
               Name = "groupid",
               Order = 1
               )]
        public string openid { get; set; }
    }
    /// <summary>
    /// 获取用户信息的返回信息
    /// </summary>
    public class WeiXinGetClientGroupIDResult
    {
        /// <summary>
        /// 用户标签
        /// </summary>
        [Field(
               Name = "groupid",
               Order = 1
               )]
        public int groupid { get; set; }
    }
    /// <summary>
    /// 修改分组
    /// </summary>
    public class WeiXinUpdateGroup
    {
        /// <summary>
        /// 修改分组
        /// </summary>
        public WeiXinUpdateGroup()
        {
            // As with adding, the update body nests id and name under group, and the constructor
            // builds that object.
            group = new WeiXinUpdateGroupStruc();
        }

        [Field(
               Name = "group",
               Order = 1
               )]
        public WeiXinUpdateGroupStruc group { get; set; }
    }
    /// <summary>
    /// 修改分组
    /// </summary>
    public class WeiXinUpdateGroupStruc
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        [Field(
               Name = "id",
               Order = 1
               )]
        public int id { get; set; }
        /// <summary>
        /// 分组名
        /// </summary>
        [Field(
               Name = "name",
               Order = 2
               )]
        public string name { get; set; }
    }
  
}
