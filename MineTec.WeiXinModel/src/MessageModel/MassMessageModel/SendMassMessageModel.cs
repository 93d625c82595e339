/*
 * Holds the data shapes for mass messaging. SendWeiXinMassMessageInFo is the stored record of one
 * send job: its target, content, sender, timing, filter settings and the counts and status
 * reported afterwards. The request classes each combine a recipient target (a group filter, a tag
 * filter, an OpenID list, or a single preview recipient) with a content payload and a msgtype
 * value. They are built from shared parts: SendMassMessageByGroupFilter and
 * SendMassMessageByTagFilter for targets, and SendMassMediaMessage for the media_id of news, voice
 * and image content. ReceiveMassMessageEventModel, MassMessageStatusModel and
 * SendMassMessageResultModel hold what comes back, and no class here sends, checks or converts
 * anything itself.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using System.Xml.Serialization;
using WeldeRio.Utility.DataBase;
namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    /// <summary>
    /// 群发消息相关
    /// </summary>
    [DbTableSet(4)]
    public class SendWeiXinMassMessageInFo : TableTemplate
    {
        /// <summary>
        /// Sets up a new job in the Wait state with zero counts, text content and group filtering.
        /// StatusMessage and SendType are never assigned here, so StatusMessage stays null and
        /// SendType holds its enum's zero value until a caller sets them.
        /// </summary>
        public SendWeiXinMassMessageInFo()
        {
            // MassID carries the PrimaryKey attribute but starts empty, so the caller must supply
            // a unique id before two records can be told apart.
            MassID = string.Empty;
            GroupID = string.Empty;
            // ClientList and MessageContent are plain strings holding JSON, according to their
            // property comments. Nothing here parses or checks that JSON, so a malformed value is
            // only caught by whatever code reads it later.
            ClientList = string.Empty;
            MsgType = MsgTypeOption.text;
            MessageContent = string.Empty ;
            UserID = string.Empty;
            UserName = string.Empty;
            // SendTime and CreateTime both read DateTime.Now, which is local time, in separate
            // calls. The two values can therefore differ by a few ticks and are not guaranteed to
            // be equal.
            SendTime = DateTime.Now;
            // All four counters start at zero. The FilterCount property comment says it is at most
            // TotalCount, but no code here enforces that or any link between SentCount, ErrorCount
            // and the other counts.
            TotalCount = 0;
            FilterCount = 0;
            SentCount = 0;
            ErrorCount = 0;
            // Wait is the starting status, so a record that has never been updated still reads as
            // waiting rather than as sent or failed.
            Status = SendMassStatusOption.Wait;
            // DateTime.MinValue stands for "not finished yet". Code that reads EndTime must treat
            // MinValue as no value, not as a real completion date.
            EndTime = DateTime.MinValue;
            NewsDataID = string.Empty;
            Sex = string.Empty;
            Address = string.Empty;
            TagID = string.Empty;
            // Group is the default selection mode, matching the empty GroupID above. If this is
            // switched to tag-based sending, TagID or WeiXinTagID has to be filled as well.
            SendFilter = SendMassFilterOption.Group;
            CreateTime = DateTime.Now;
            WeiXinTagID = string.Empty;
            Remark = string.Empty;
            TagName = string.Empty;
            WeiXinTagName = string.Empty;
            FilterRemark = string.Empty;
            // TagSelectType is a plain int whose meanings 0 to 4 are given only in its property
            // comment, with 0 meaning all. Because it is not an enum, any int is accepted,
            // including values outside that range.
            TagSelectType = 0;
            // Both subscription bounds start at DateTime.MinValue, which marks "no bound set". A
            // reader has to check for MinValue before applying either bound as a date filter.
            SubscribeStartTime =DateTime.MinValue;
            SubscribeEndTime = DateTime.MinValue;
            SubscribeKey = string.Empty;
        }


        /// <summary>
        /// 群发消息ID
        /// </summary>
        [Field(Name = "群发消息ID", Order = 1)]
        [PrimaryKey]
        public string MassID { get; set; }

        /// <summary>
        /// 群发发送类型
        /// </summary>
        [Field(Name = "自定义群消息", Order = 2)]
        public SendMassTypeOption SendType { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        [Field(Name = "分组ID", Order = 3)]
        public string GroupID { get; set; }

        /// <summary>
        /// 用户列表JSON
        /// </summary>
        [Field(Name = "用户列表", Order = 4)]
        public string ClientList { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "消息类型", Order = 5)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 消息JSON
        /// </summary>
        [Field(Name = "消息", Order = 6)]
        public string MessageContent { get; set; }

        /// <summary>
        /// 发送消息的用户ID
        /// </summary>
        [Field(Name = "发送用户", Order = 7)]
        public string UserID { get; set; }

        /// <summary>
        /// 发送消息的用户
        /// </summary>
        [Field(Name = "发送用户", Order = 8)]
        public string UserName { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        [Field(Name = "发送时间", Order = 9)]
        public DateTime SendTime { get; set; }

        /// <summary>
        /// 群发总数量
        /// </summary>
        [Field(Name = "TotalCount", Order = 10)]
        public int TotalCount { get; set; }

        /// <summary>
        /// 过滤（过滤是指特定地区、性别的过滤、用户设置拒收的过滤，用户接收已超4条的过滤）后，准备发送的数量，此字段的值仅保证群发时效，小于等于totalcount
        /// </summary>
        [Field(Name = "FilterCount", Order = 11)]
        public int FilterCount { get; set; }

        /// <summary>
        /// 发送成功的数量
        /// </summary>
        [Field(Name = "SentCount", Order = 12)]
        public int SentCount { get; set; }

        /// <summary>
        /// 发送失败的数量
        /// </summary>
        [Field(Name = "ErrorCount", Order = 13)]
        public int ErrorCount { get; set; }

        /// <summary>
        /// 群发后的状态
        /// </summary>
        [Field(Name = "发送状态", Order = 14)]
        public SendMassStatusOption Status { get; set; }

        /// <summary>
        /// 状态信息
        /// </summary>
        [Field(Name = "状态消息", Order = 15)]
        public string StatusMessage { get; set; }

        /// <summary>
        /// 发送完成时间
        /// </summary>
        [Field(Name = "发送完成时间", Order = 16)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 图文消息数据ID
        /// </summary>
        [Field(Name = "图文数据ID", Order = 17)]
        public string NewsDataID { get; set; }

        /// <summary>
        /// 筛选条件-性别
        /// </summary>
        [Field(Name = "性别", Order = 18)]
        public string Sex { get; set; }

        /// <summary>
        /// 筛选条件-地址
        /// </summary>
        [Field(Name = "地址", Order = 19)]
        public string Address { get; set; }

        /// <summary>
        /// 本地标签ID
        /// </summary>
        [Field(Name = "标签ID", Order = 20)]
        public string TagID { get; set; }

        /// <summary>
        /// 群发筛选条件
        /// </summary>
        [Field(Name = "发送条件", Order = 21)]
        public SendMassFilterOption SendFilter { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 22)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 微信标签ID
        /// </summary>
        [Field(Name = "微信标签ID", Order = 23)]
        public string WeiXinTagID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "群发备注", Order = 24)]
        public string Remark { get; set; }

        /// <summary>
        /// 本地标签名称
        /// </summary>
        [Field(Name = "标签名称", Order = 25)]
        public string TagName { get; set; }

        /// <summary>
        /// 微信标签名称
        /// </summary>
        [Field(Name = "微信标签", Order = 26)]
        public string WeiXinTagName { get; set; }

        /// <summary>
        /// 筛选条件备注
        /// </summary>
        [Field(Name = "筛选条件备注", Order = 27)]
        public string FilterRemark { get; set; }

        /// <summary>
        /// 筛选条件查询方式
        /// 0 全部
        /// 1 本地标签
        /// 2 和
        /// 3 或
        /// 4 微信标签
        /// </summary>
        [Field(Name = "标签查询方式", Order = 28)]
        public int TagSelectType { get; set; }

        /// <summary>
        /// 筛选条件关注开始时间
        /// </summary>
        [Field(Name = "关注开始时间", Order = 29)]
        public DateTime SubscribeStartTime { get; set; }

        /// <summary>
        /// 筛选条件关注截至时间
        /// </summary>
        [Field(Name = "关注结束时间", Order = 30)]
        public DateTime SubscribeEndTime { get; set; }

        /// <summary>
        /// 关注渠道
        /// </summary>
        [Field(Name = "关注渠道", Order = 31)]
        public string SubscribeKey { get; set; }
    }

    /// <summary>
    /// 群发消息-Filter-根据分组
    /// </summary>
    public class SendMassMessageByGroupFilter
    {
        /// <summary>
        /// is_to_all starts false and group_id empty, so a fresh filter names no recipients. The
        /// caller must either set group_id or set is_to_all to true.
        /// </summary>
        public SendMassMessageByGroupFilter()
        {
            is_to_all = false;
            group_id = string.Empty;
        }

        /// <summary>
        /// 是否向粉丝发送
        /// 用于设置图文消息的接收者
        /// true是向全部粉丝发送
        /// false是向指定Groupid的用户发送
        /// </summary>
        [Field(Name = "is_to_all", Order = 1)]
        public bool is_to_all { get; set; }

        /// <summary>
        /// 群发到的分组的group_id
        /// </summary>
        [Field(Name = "group_id", Order = 2)]
        public string group_id { get; set; }

    }

    /// <summary>
    /// 群发消息-Filter-根据标签
    /// </summary>
    public class SendMassMessageByTagFilter
    {
        /// <summary>
        /// tag_id is an int that starts at 0, while the record's TagID and WeiXinTagID are strings.
        /// Building this filter from a stored record therefore needs a string-to-int conversion,
        /// which can fail on non-numeric text.
        /// </summary>
        public SendMassMessageByTagFilter()
        {
            is_to_all = false;
            tag_id = 0;
        }

        /// <summary>
        /// 是否向粉丝发送
        /// 用于设置图文消息的接收者
        /// true是向全部粉丝发送
        /// false是向指定Groupid的用户发送
        /// </summary>
        [Field(Name = "is_to_all", Order = 1)]
        public bool is_to_all { get; set; }

        /// <summary>
        /// 群发到的标签的tag_id
        /// </summary>
        [Field(Name = "tag_id", Order = 2)]
        public int tag_id { get; set; }
    }

    /// <summary>
    /// 群发消息 MediaID
    /// </summary>
    public class SendMassMediaMessage
    {
        /// <summary>
        /// This single media_id wrapper is reused as the mpnews, voice and image payload of the
        /// request classes below. Changing it changes all of those payloads together.
        /// </summary>
        public SendMassMediaMessage()
        {
            media_id = string.Empty;
        }

        /// <summary>
        /// 用于群发的消息的media_id
        /// </summary>
         [Field(Name = "media_id", Order = 1)]
        public string media_id { get; set; }
    }

    /// <summary>
    /// 接收的群发消息事件
    /// </summary>
    public class ReceiveMassMessageEventModel
    {
        /// <summary>
        /// Event defaults to MASSSENDJOBFINISH and MsgType to Default, so an instance that was
        /// never filled still reads as a finish event. Status here is a free string rather than
        /// SendMassStatusOption, so storing it in the record's Status needs a mapping step.
        /// </summary>
        public ReceiveMassMessageEventModel()
        {
            ToUserName = string.Empty;
            FromUserName = string.Empty;
            // CreateTime starts as the local time at construction. It only holds the event's own
            // time once the caller overwrites it.
            CreateTime = DateTime.Now;
            MsgType = MsgTypeOption.Default;
            Event = EventTypeOption.MASSSENDJOBFINISH;
            MsgID = string.Empty;
            Status = string.Empty;
            TotalCount = 0;
            FilterCount = 0;
            SentCount = 0;
            ErrorCount = 0;
        }

        /// <summary>
        /// ToUserName
        /// </summary>
        [Field(Name = "ToUserName", Order = 1)]
        public string ToUserName { get; set; }

        /// <summary>
        /// FromUserName
        /// </summary>
        [Field(Name = "FromUserName", Order = 2)]
        public string FromUserName { get; set; }

        /// <summary>
        /// CreateTime
        /// </summary>
        [Field(Name = "CreateTime", Order = 3)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// MsgType
        /// </summary>
        [Field(Name = "MsgType", Order = 4)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// Event
        /// 事件类型
        /// </summary>
        [Field(Name = "事件类型", Order = 5)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 群发消息ID
        /// </summary>
        [Field(Name = "群发ID", Order = 6)]
        public string MsgID { get; set; }

        /// <summary>
        /// 群发完成状态
        /// </summary>
        [Field(Name = "Status", Order = 7)]
        public string Status { get; set; }

        /// <summary>
        /// 群发总数量
        /// </summary>
        [Field(Name = "TotalCount", Order = 8)]
        public int TotalCount { get; set; }

        /// <summary>
        /// 过滤后的数量
        /// </summary>
        [Field(Name = "FilterCount", Order = 9)]
        public int FilterCount { get; set; }

        /// <summary>
        /// 成功的数量
        /// </summary>
        [Field(Name = "SentCount", Order = 10)]
        public int SentCount { get; set; }

        /// <summary>
        /// 错误的数量
        /// </summary>
        [Field(Name = "ErrorCount", Order = 11)]
        public int ErrorCount { get; set; }
    }

    /// <summary>
    /// 群发消息状态
    /// </summary>
    public class MassMessageStatusModel
    {
        /// <summary>
        /// msg_id is a long here, while SendMassMessageResultModel.msg_id and
        /// ReceiveMassMessageEventModel.MsgID are strings. Moving an id between these types needs a
        /// conversion, and parsing a non-numeric string into this field fails.
        /// </summary>
        public MassMessageStatusModel()
        {
            msg_id = 0;
            msg_status = "";
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "msg_id", Order = 1)]
        public long msg_id { get; set; }

        /// <summary>
        /// 群发状态
        /// </summary>
        [Field(Name = "msg_status", Order = 2)]
        public string msg_status { get; set; }
    }

    /// <summary>
    /// 群发消息结果Model
    /// </summary>
    public class SendMassMessageResultModel
    {
        /// <summary>
        /// errcode starts at 0, so a freshly built instance cannot be told apart from a result that
        /// reports code 0 by that field alone.
        /// </summary>
        public SendMassMessageResultModel()
        {
            errcode = 0;
            errmsg = string.Empty;
            msg_id = string.Empty;
            msg_data_id = string.Empty;
        }
        /// <summary>
        /// 出错代码
        /// </summary>
        [Field(Name = "错误码", Order = 1)]
        public int errcode { get; set; }

        /// <summary>
        /// 出错信息
        /// </summary>
        [Field(Name = "错误信息", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "群消息ID", Order = 3)]
        public string msg_id { get; set; }

        /// <summary>
        /// 消息素材ID
        /// </summary>
        [Field(Name = "消息数据ID", Order = 4)]
        public string msg_data_id { get; set; }
    }

    #region 图文消息

    /// <summary>
    /// 上传群发的图文消息
    /// </summary>
    public class UploadMassNewsMessage
    {
        /// <summary>
        /// articles starts as an empty list so callers can Add to it directly. Nothing here limits
        /// how many articles it holds.
        /// </summary>
        public UploadMassNewsMessage()
        {
            articles = new List<MassNewsArticles>();
        }

        /// <summary>
        /// 图文消息
        /// </summary>
        [Field(Name = "articles", Order = 1)]
        public List<MassNewsArticles> articles { get; set; }
    }

    /// <summary>
    /// Article
    /// </summary>
    public class MassNewsArticles
    {
        /// <summary>
        /// Only show_cover_pic is set, to 1, which the property comment defines as showing the
        /// cover. Every string property stays null until assigned, unlike most other constructors
        /// in this file, which use empty strings.
        /// </summary>
        public MassNewsArticles()
        {
            show_cover_pic = 1;
        }

        /// <summary>
        /// 图文消息的封面图片素材id（必须是永久MediaID）
        /// </summary>
        [Field(Name = "thumb_media_id", Order = 1)]
        public string thumb_media_id { get; set; }

        /// <summary>
        /// 图文消息的作者
        /// </summary>
        [Field(Name = "author", Order = 2)]
        public string author { get; set; }

        /// <summary>
        /// 图文消息的标题
        /// </summary>
        [Field(Name = "title", Order = 3)]
        public string title { get; set; }

        /// <summary>
        /// 图文消息的原文地址，即点击“阅读原文”后的URL
        /// </summary>
        [Field(Name = "content_source_url", Order = 4)]
        public string content_source_url { get; set; }

        /// <summary>
        /// 图文消息的具体内容，支持HTML标签，必须少于2万字符，小于1M，且此处会去除JS
        /// </summary>
        [Field(Name = "content", Order = 5)]
        public string content { get; set; }

        /// <summary>
        /// 图文消息的描述
        /// </summary>
        [Field(Name = "digest", Order = 6)]
        public string digest { get; set; }

        /// <summary>
        /// 是否显示封面，0为false，即不显示，1为true，即显示
        /// </summary>
        [Field(Name = "show_cover_pic", Order = 7)]
        public int show_cover_pic { get; set; }
    }

    /// <summary>
    /// 根据分组进行群发消息
    /// </summary>
    public class SendMassNewsMessageByGroup
    {
        /// <summary>
        /// Starts as an mpnews send to a group, with is_to_all false and an empty group_id. Unless
        /// group_id is set or is_to_all is turned on, the request names no recipients.
        /// </summary>
        public SendMassNewsMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            mpnews = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpnews;
            // send_ignore_reprint starts at 1 in the group, tag and OpenID news requests alike.
            // SendMassPreviewNewsMessage has no such property.
            send_ignore_reprint = 1;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        /// <summary>
        /// 媒体文件
        /// </summary>
        [Field(Name = "mpnews", Order = 2)]
        public SendMassMediaMessage mpnews { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }

        /// <summary>
        /// 是否为原创文章
        /// 当设置转载时
        /// 指定某篇文章为原创后，如果再有其他帐号转载时
        /// 该帐号第一次群发时转载不成功
        /// </summary>
        [Field(Name = "原创标识", Order = 4)]
        public int send_ignore_reprint { get; set; }

    }

    /// <summary>
    /// 根据标签进行群发消息
    /// </summary>
    public class SendMassNewsMessageByTag
    {
        /// <summary>
        /// Same shape as the group news request, but with a tag filter whose tag_id starts at 0.
        /// That tag id must be replaced, or is_to_all set, before the request targets anyone.
        /// </summary>
        public SendMassNewsMessageByTag()
        {
            filter = new SendMassMessageByTagFilter();
            mpnews = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpnews;
            send_ignore_reprint = 1;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        /// <summary>
        /// 媒体文件
        /// </summary>
        [Field(Name = "mpnews", Order = 2)]
        public SendMassMediaMessage mpnews { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }

        /// <summary>
        /// 是否为原创文章
        /// 当设置转载时
        /// 指定某篇文章为原创后，如果再有其他帐号转载时
        /// 该帐号第一次群发时转载不成功
        /// </summary>
        [Field(Name = "原创标识", Order = 4)]
        public int send_ignore_reprint { get; set; }
    }

    /// <summary>
    /// 根据OpenID提交的图文消息群发请求
    /// </summary>
    public class SendMassNewsMessageByOpenID
    {
        /// <summary>
        /// The OpenID list takes the place of a filter object, so targeting comes only from the ids
        /// the caller adds to touser. If touser stays empty, no recipients are named.
        /// </summary>
        public SendMassNewsMessageByOpenID()
        {
            touser = new List<string>();
            mpnews = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpnews;
            send_ignore_reprint = 1;
        }

        /// <summary>
        /// 用户OpenID列表
        /// </summary>
        [Field(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        /// <summary>
        /// 媒体文件
        /// </summary>
        [Field(Name = "mpnews", Order = 2)]
        public SendMassMediaMessage mpnews { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }

        /// <summary>
        /// 是否为原创文章
        /// 当设置转载时
        /// 指定某篇文章为原创后，如果再有其他帐号转载时
        /// 该帐号第一次群发时转载不成功
        /// </summary>
        [Field(Name = "原创标识", Order = 4)]
        public int send_ignore_reprint { get; set; }
    }

    /// <summary>
    /// 根据WeiXinName预览图文消息请求
    /// 预览群发消息
    /// </summary>
    public class SendMassPreviewNewsMessage
    {
        /// <summary>
        /// Preview requests take a single recipient as strings, touser and towxname, instead of a
        /// list or filter. Both start empty, and no code here picks between them.
        /// </summary>
        public SendMassPreviewNewsMessage()
        {
            touser = string.Empty;
            towxname = string.Empty;
            mpnews = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpnews;
        }

        /// <summary>
        /// 用户OpenID
        /// </summary>
         [Field(Name = "touser", Order = 1)]
        public string touser { get; set; }

        /// <summary>
        /// 用户WeiXinName
        /// </summary>
         [Field(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        /// <summary>
        /// 媒体文件
        /// </summary>
         [Field(Name = "mpnews", Order = 3)]
        public SendMassMediaMessage mpnews { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
         [Field(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }

    #endregion

    #region 文本消息

    /// <summary>
    /// 群发的文本消息
    /// </summary>
    public class SendMassTextMessage
    {
        /// <summary>
        /// Content uses a capitalised name, both as a property and in its Field attribute, unlike
        /// the lowercase names of the request classes around it.
        /// </summary>
        public SendMassTextMessage()
        {
            Content = string.Empty;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "Content", Order = 1)]
        public string Content { get; set; }
    }

    /// <summary>
    /// 根据分组进行群发文本消息
    /// </summary>
    public class SendMassTextMessageByGroup
    {
        /// <summary>
        /// The text payload starts with an empty Content, so a request sent without filling
        /// text.Content carries no message body.
        /// </summary>
        public SendMassTextMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            text = new SendMassTextMessage();
            msgtype = MsgTypeOption.text;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        /// <summary>
        /// 文本消息
        /// </summary>
        [Field(Name = "text", Order = 2)]
        public SendMassTextMessage text { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据标签进行群发文本消息
    /// </summary>
    public class SendMassTextMessageByTag
    {
        /// <summary>
        /// Text send by tag. tag_id starts at 0 and the text Content starts empty.
        /// </summary>
        public SendMassTextMessageByTag()
        {
            filter = new SendMassMessageByTagFilter();
            text = new SendMassTextMessage();
            msgtype = MsgTypeOption.text;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        /// <summary>
        /// 文本消息
        /// </summary>
        [Field(Name = "text", Order = 2)]
        public SendMassTextMessage text { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据OpenID提交的文本消息群发请求
    /// </summary>
    public class SendMassTextMessageByOpenID
    {
        /// <summary>
        /// The Field Order values here place msgtype at 2 and text at 3. This differs from the
        /// group and tag text requests, where the payload is 2 and msgtype is 3.
        /// </summary>
        public SendMassTextMessageByOpenID()
        {
            touser = new List<string>();
            text = new SendMassTextMessage();
            msgtype = MsgTypeOption.text;
        }

        /// <summary>
        /// 用户OpenID列表
        /// </summary>
        [Field(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 2)]
        public MsgTypeOption msgtype { get; set; }

        /// <summary>
        /// 文本消息
        /// </summary>
        [Field(Name = "text", Order = 3)]
        public SendMassTextMessage text { get; set; }
    }

    /// <summary>
    /// 根据WeiXinName预览文本消息请求
    /// </summary>
    public class SendMassPreviewTextMessage
    {
        /// <summary>
        /// Text preview for one recipient. Both touser and towxname start empty.
        /// </summary>
        public SendMassPreviewTextMessage()
        {
            touser = string.Empty;
            towxname = string.Empty;
            text = new SendMassTextMessage();
            msgtype = MsgTypeOption.text;
        }

        /// <summary>
        /// 用户OpenID
        /// </summary>
         [Field(Name = "touser", Order = 1)]
        public string touser { get; set; }

        /// <summary>
        /// 用户WeiXinName
        /// </summary>
         [Field(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        /// <summary>
        /// 文本消息
        /// </summary>
         [Field(Name = "text", Order = 3)]
        public SendMassTextMessage text { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
         [Field(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }

    #endregion

    #region 语音消息

    /// <summary>
    /// 根据分组进行群发语音消息
    /// </summary>
    public class SendMassVoiceMessageByGroup
    {
        /// <summary>
        /// Voice send by group, with msgtype voice to match the voice property. The voice media_id
        /// starts empty and must be set.
        /// </summary>
        public SendMassVoiceMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            voice = new SendMassMediaMessage();
            msgtype = MsgTypeOption.voice;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        /// <summary>
        /// 语音消息
        /// </summary>
        [Field(Name = "voice", Order = 2)]
        public SendMassMediaMessage voice { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据标签进行群发语音消息
    /// </summary>
    public class SendMassVoiceMessageByTag
    {
        /// <summary>
        /// Voice send by tag. tag_id starts at 0 and media_id starts empty.
        /// </summary>
        public SendMassVoiceMessageByTag()
        {
            filter = new SendMassMessageByTagFilter();
            voice = new SendMassMediaMessage();
            msgtype = MsgTypeOption.voice;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        /// <summary>
        /// 语音消息
        /// </summary>
        [Field(Name = "voice", Order = 2)]
        public SendMassMediaMessage voice { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据OpenID提交的语音消息群发请求
    /// </summary>
    public class SendMassVoiceMessageByOpenID
    {
        /// <summary>
        /// Voice send to an explicit OpenID list, which starts empty.
        /// </summary>
        public SendMassVoiceMessageByOpenID()
        {
            touser = new List<string>();
            voice = new SendMassMediaMessage();
            msgtype = MsgTypeOption.voice;
        }

        /// <summary>
        /// 用户OpenID列表
        /// </summary>
        [Field(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        /// <summary>
        /// 语音消息
        /// </summary>
        [Field(Name = "voice", Order = 2)]
        public SendMassMediaMessage voice { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据WeiXinName预览语音消息请求
    /// </summary>
    public class SendMassPreviewVoiceMessage
    {
        /// <summary>
        /// Voice preview for one recipient named by touser or towxname.
        /// </summary>
        public SendMassPreviewVoiceMessage()
        {
            touser = string.Empty;
            towxname = string.Empty;
            voice = new SendMassMediaMessage();
            msgtype = MsgTypeOption.voice;
        }

        /// <summary>
        /// 用户OpenID
        /// </summary>
        [Field(Name = "touser", Order = 1)]
        public string touser { get; set; }

        /// <summary>
        /// 用户WeiXinName
        /// </summary>
        [Field(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        /// <summary>
        /// 语音消息
        /// </summary>
        [Field(Name = "voice", Order = 3)]
        public SendMassMediaMessage voice { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }

    #endregion

    #region 图片消息

    /// <summary>
    /// 根据分组进行群发图片消息
    /// </summary>
    public class SendMassImageMessageByGroup
    {
        /// <summary>
        /// Image send by group, with msgtype image to match the image property. The image media_id
        /// starts empty.
        /// </summary>
        public SendMassImageMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            image = new SendMassMediaMessage();
            msgtype = MsgTypeOption.image;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        /// <summary>
        /// 图片消息
        /// </summary>
        [Field(Name = "image", Order = 2)]
        public SendMassMediaMessage image { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据标签进行群发图片消息
    /// </summary>
    public class SendMassImageMessageByTag
    {
        /// <summary>
        /// Image send by tag. tag_id starts at 0 and media_id starts empty.
        /// </summary>
        public SendMassImageMessageByTag()
        {
            filter = new SendMassMessageByTagFilter();
            image = new SendMassMediaMessage();
            msgtype = MsgTypeOption.image;
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [Field(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        /// <summary>
        /// 图片消息
        /// </summary>
        [Field(Name = "image", Order = 2)]
        public SendMassMediaMessage image { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    /// <summary>
    /// 根据OpenID提交的图片消息群发请求
    /// </summary>
    public class SendMassImageMessageByOpenID
    {
        /// <summary>
        /// Image send to an explicit OpenID list, which starts empty.
        /// </summary>
        public SendMassImageMessageByOpenID()
        {
            touser = new List<string>();
            image = new SendMassMediaMessage();
            msgtype = MsgTypeOption.image;
        }

        /// <summary>
        /// 用户OpenID列表
        /// </summary>
        [Field(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        /// <summary>
        /// 图片消息
        /// </summary>
        [Field(Name = "image", Order = 2)]
        public SendMassMediaMessage image { get; set; }

        /// <summary>
        /// 群发消息类型
        /// </summary>
        [Field(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }

    #endregion
}
