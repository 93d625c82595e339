/*
 * Stores the report row for one QR code scene of one account, with SceneID and AppID marked
 * [PrimaryKey]. Each row holds the title, keyword, linked group and user, subscribe and
 * unsubscribe totals, and the time the row was made. The class derives from TableTemplate and is
 * marked DbTableSetAttribute(1). The order in which [PrimaryKey] and FieldAttribute are written on
 * a property has no effect in C#.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 微信二维码统计报表
    /// </summary>
    [DbTableSetAttribute(1)]
    public class WeiXinQrcodeReportInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinQrcodeReportInFo()
        {
            // SceneID is held as a string and starts empty.
            SceneID = string.Empty;
            Title = string.Empty;
            Keyword = string.Empty;
            RelationGroupID = string.Empty;
            // RelationUserID and RelationUserName are separate strings, and nothing in this class
            // keeps the name in step with the ID.
            RelationUserID = string.Empty;
            RelationUserName = string.Empty;
            // Both totals are ints that start at 0, narrower than the long totals in
            // WeiXinGuestReportInFo.
            SubscribeTotal = 0;
            UnsubscribeTotal = 0;
            // MakeTime starts at DateTime.MinValue, so an unstamped row differs from one that
            // holds a real time.
            MakeTime = DateTime.MinValue;
        }

        /// <summary>
        /// SceneID
        /// </summary>
        [PrimaryKey]
        [FieldAttribute(Name = "SceneID", Order = 1)]
        public string SceneID { get; set; }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 2)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 二维码标题
        /// </summary>
        [FieldAttribute(Name = "Title", Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        [FieldAttribute(Name = "Keyword", Order = 6)]
        public string Keyword { get; set; }

        /// <summary>
        /// 关联分组ID
        /// </summary>
        [FieldAttribute(Name = "关联分组ID", Order = 9)]
        public string RelationGroupID { get; set; }

        /// <summary>
        /// 关联用户id
        /// </summary>
        [FieldAttribute(Name = "关联用户ID", Order = 10)]
        public string RelationUserID { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        [FieldAttribute(Name = "关联用户", Order = 11)]
        public string RelationUserName { get; set; }

        /// <summary>
        /// 访客总数
        /// </summary>
        [FieldAttribute(Name = "访客总数", Order = 12)]
        public int SubscribeTotal { get; set; }

        /// <summary>
        /// 取消关注数量
        /// </summary>
        [FieldAttribute(Name = "取消关注数", Order = 13)]
        public int UnsubscribeTotal { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        [FieldAttribute(Name = "生成时间", Order = 14)]
        public DateTime MakeTime { get; set; }
    }
}
