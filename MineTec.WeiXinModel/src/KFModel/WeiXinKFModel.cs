/*
 * Holds plain data classes for customer service staff: WeiXinKFInfo is the local record keyed by
 * ID, while WeiXinKFList, WeiXinKFItem and WeiXinKFDetail carry a list of staff, one staff entry
 * and a detail view under snake_case property names such as kf_list, kf_account and kf_nick. Every
 * constructor sets each string to string.Empty and each list to a new empty list, so a freshly
 * built object has no null strings or lists until a caller assigns null. No class has behaviour
 * beyond its properties, and each property carries a Field attribute with a Name and an Order.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.KFModel
{
    #region 客户本地存储模型

    /// <summary>
    /// 微信客服表
    /// </summary>
    public class WeiXinKFInfo
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WeiXinKFInfo()
        {
            // Empty strings rather than null let callers use string members such as Length or Trim
            // on a new record without a null check; the same holds for the other strings set here.
            ID = string.Empty;
            Name = string.Empty;
            HeadUrl = string.Empty;
            Account = string.Empty;
            // Status starts false, so a new record is marked as not in use until a caller sets it.
            Status = false;
            // Both timestamps come from separate DateTime.Now calls on the local clock, so on a
            // fresh object CreateTime and LastTime are equal or a few ticks apart.
            CreateTime = DateTime.Now;
            LastTime = DateTime.Now;
        }

        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Field(Name = "名称", Order = 2)]
        public string Name { get; set; }
        /// <summary>
        /// 头像地址
        /// </summary>
        [Field(Name = "头像地址", Order = 3)]
        public string HeadUrl { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        [Field(Name = "账号", Order = 4)]
        public string Account { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Field(Name = "使用状态", Order = 5)]
        public bool Status { get; set; }
        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 6)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 最后时间
        /// </summary>
        [Field(Name = "最后使用时间", Order = 7)]
        public DateTime LastTime { get; set; }
    }

    #endregion

    #region 微信客服模型

    /// <summary>
    /// 客服列表
    /// </summary>
    public class WeiXinKFList
    { 
        /// <summary>
        /// 初始化
        /// </summary>
        public WeiXinKFList()
        {
            // An empty list means a reply with no staff gives kf_list a Count of 0 instead of
            // null, so callers can enumerate it directly.
            kf_list = new List<WeiXinKFItem>();
        }

        /// <summary>
        /// 客服列表
        /// </summary>
        [Field(Name = "客服列表", Order = 1)]
        public List<WeiXinKFItem> kf_list { get; set; }
    }

    /// <summary>
    /// 客服项
    /// </summary>
    public class WeiXinKFItem
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WeiXinKFItem()
        {
            // All five identifiers start empty, not null.
            kf_account = string.Empty;
            kf_nick = string.Empty;
            kf_id = string.Empty;
            kf_headimgurl = string.Empty;
            kf_wx = string.Empty;
        }

        /// <summary>
        /// 客服账号
        /// </summary>
        [Field(Name = "客服账号", Order = 1)]
        public string kf_account { get; set; }
        /// <summary>
        /// 客服昵称
        /// </summary>
        [Field(Name = "客服昵称", Order = 2)]
        public string kf_nick { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "客服工号", Order = 3)]
        public string kf_id { get; set; }
        /// <summary>
        /// 头像地址
        /// </summary>
        [Field(Name = "客服头像", Order = 4)]
        public string kf_headimgurl { get; set; }
        /// <summary>
        /// 微信绑定号 
        /// </summary>
        [Field(Name = "微信号", Order = 5)]
        public string kf_wx { get; set; }
    }

    /// <summary>
    /// 客服详情
    /// </summary>
    public class WeiXinKFDetail
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WeiXinKFDetail()
        {
            // Only the account and the nickname are carried here, and both start empty.
            kf_account = string.Empty;
            nickname = string.Empty;
        }

        /// <summary>
        /// 客服账号
        /// </summary>
        [Field(Name = "客服账号", Order = 1)]
        public string kf_account { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        [Field(Name = "昵称", Order = 2)]
        public string nickname { get; set; }
    }

    #endregion

}
