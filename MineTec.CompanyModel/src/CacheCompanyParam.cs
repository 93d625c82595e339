/*
 * Defines three per-company setting models. CacheCompanyParam is a per-company snapshot with an
 * online count, two timing settings, a guest-speak flag and a version, plus
 * CacheDataHandlerLastTime, which has no Field attribute. CompanyConfig derives from
 * ConfigFileModelBase and owns a list of OutLinkInfo entries, each with a name, link format, image
 * data and display index. Each constructor sets strings to empty text and lists to new empty
 * lists, so callers can read or append without null checks.
 */
using WeldeRio.Utility;
using System;
using System.Collections.Generic;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司缓存参数
    /// </summary>
    public class CacheCompanyParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CacheCompanyParam()
        {
            this.CompanyID = string.Empty;
            // Starts at zero. The class has no logic of its own, so the count changes only when a
            // caller sets it.
            this.UserOnlineCount = 0;
            this.SessionExpiresTime = 20;
            this.PrologueIntervalTime = 60;
            this.GuestSpeak = false;
            // DateTime.Now minus MinValue spans roughly two thousand years, so any elapsed-time
            // threshold compared against this value is exceeded. VersionNumber is not assigned in
            // this constructor and stays 0.
            this.CacheDataHandlerLastTime = DateTime.MinValue;
        }

        /// <summary>
        /// 公司ID(主键)
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        /// 在线用户数量
        /// </summary>
        [FieldAttribute(Name = "在线用户数量", Order = 2)]
        public int UserOnlineCount { get; set; }

        /// <summary>
        /// 会话释放时间(分钟)
        /// </summary>
        [FieldAttribute(Name = "会话释放时间", Order = 3)]
        public int SessionExpiresTime { get; set; }

        /// <summary>
        /// 开场白间隔时间(秒)
        /// </summary>
        [FieldAttribute(Name = "开场白间隔时间", Order = 4)]
        public int PrologueIntervalTime { get; set; }

        /// <summary>
        /// 访客有一次发言才显示
        /// </summary>
        [FieldAttribute(Name = "只显示说话访客", Order = 5)]
        public bool GuestSpeak { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [FieldAttribute(Name = "版本号", Order = 6)]
        public int VersionNumber { get; set; }

        #region 不需要入库的字段
        /// <summary>
        /// 缓存数据处理最后时间
        /// </summary>
        public DateTime CacheDataHandlerLastTime { get; set; }
        #endregion 
    }

    /// <summary>
    /// 公司配置
    /// </summary>
    public class CompanyConfig : WeldeRio.Utility.ConfigFileUtil.ConfigFileModelBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyConfig()
        {
            // OutExpiresTime defaults to 3, in whatever unit its consumer reads it. The setter
            // accepts any int.
            this.OutExpiresTime = 3;
            this.AuthorizeLoginType = AuthorizeLoginTypeOption.Default;
            // IPList is one string, not a collection, so several addresses have to share one text
            // value in whatever separated form its reader expects.
            this.IPList = string.Empty;
            // The list is created empty so entries can be added straight away. Its length is not
            // checked here.
            this.OutLinkInfos = new List<OutLinkInfo>();
        }

        /// <summary>
        /// 离线时间
        /// </summary>
        [Field(Name = "离线时间", Order = 1)]
        public int OutExpiresTime { get; set; }

        /// <summary>
        /// 授权验证类型
        /// </summary>
        [Field(Name = "授权验证类型", Order = 2)]
        public AuthorizeLoginTypeOption AuthorizeLoginType { get; set; }

        /// <summary>
        /// IP集合
        /// </summary>
        [Field(Name = "IP集合", Order = 3)]
        public string IPList { get; set; }

        /// <summary>
        /// 三个外链
        /// </summary>
        [Field(Name = "三个外链", Order = 4)]
        public List<OutLinkInfo> OutLinkInfos { get; set; }
    }

    /// <summary>
    /// 外链信息
    /// </summary>
    public class OutLinkInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OutLinkInfo()
        {
            // Empty text means a new link has no name, format or image until these are assigned,
            // and string operations on them do not throw on null.
            this.Name = string.Empty;
            this.LinkFormat = string.Empty;
            this.ImgData = string.Empty;
            // Every new entry starts with Index 0, so entries share the same display order until
            // each is given its own Index.
            this.Index = 0;
        }

        /// <summary>
        /// 名字
        /// </summary>
        [Field(Name = "名字", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// 链接格式
        /// </summary>
        [Field(Name = "链接格式", Order = 2)]
        public string LinkFormat { get; set; }

        /// <summary>
        /// 图片内容
        /// </summary>
        [Field(Name = "图片内容", Order = 3)]
        public string ImgData { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [FieldAttribute(Name = "显示顺序", Order = 4)]
        public int Index { get; set; }
    }
}
