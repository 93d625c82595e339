/*
 * Holds a stored mini-program button record. It derives from TableTemplate and is tagged
 * DbTableSet(1). It holds ID as primary key, a title, page path, group, click counters, keyword,
 * the linked tag, department and user, the creator, and the times of creation, last click and
 * update, in Field Order 1 to 18. SaveStatus and SaveTime follow without Field attributes. The
 * constructor leaves strings empty and counters at zero.
 */
using System;

using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.SmallAppModel
{
    /// <summary>
    /// 小程序按钮结构
    /// </summary>
    [DbTableSet(1)]
    public class SmallAppButtonInfo : TableTemplate
    {
        #region 构造函数
        public SmallAppButtonInfo()
        {
            // ID is the primary key and starts empty, so a new button has no key until one is
            // assigned.
            ID = string.Empty;
            Title = string.Empty;
            PagePath = string.Empty;
            // GroupID is an int starting at 0, while the relation IDs below are strings starting
            // empty.
            GroupID = 0;
            // ClickTotal and FirstClickTotal are separate counters that both start at zero, and
            // nothing here keeps one in step with the other.
            ClickTotal = 0;
            FirstClickTotal = 0;
            Keyword = string.Empty;
            RelationTagID = string.Empty;
            RelationTagTitle = string.Empty;
            RelationDepartmentID = string.Empty;
            RelationDepartmentName = string.Empty;
            RelationUserID = string.Empty;
            RelationUserName = string.Empty;
            CreateUserID = string.Empty;
            CreateUserName = string.Empty;
            // Only CreateTime takes DateTime.Now. LastClickTime, UpdataTime and SaveTime start at
            // DateTime.MinValue, so a new button shows no click, update or save time that could
            // pass for a real one.
            CreateTime = DateTime.Now;
            LastClickTime = DateTime.MinValue;
            UpdataTime = DateTime.MinValue;

            SaveStatus = false;
            SaveTime = DateTime.MinValue;
        }
        #endregion

        #region 属性
        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        [Field(Name = "Title", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 页面路径
        /// </summary>
        [Field(Name = "页面路径", Order = 3)]
        public string PagePath { get; set; }

        /// <summary>
        /// GroupID
        /// </summary>
        [Field(Name = "GroupID", Order = 4)]
        public int GroupID { get; set; }

        /// <summary>
        /// 点击次数
        /// </summary>
        [Field(Name = "点击次数", Order = 5)]
        public int ClickTotal { get; set; }

        /// <summary>
        /// 首次点击数
        /// </summary>
        [Field(Name = "首次点击数", Order = 6)]
        public int FirstClickTotal { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        [Field(Name = "关键字", Order = 7)]
        public string Keyword { get; set; }

        /// <summary>
        /// 关联标签ID
        /// </summary>
        [Field(Name = "关联标签ID", Order = 8)]
        public string RelationTagID { get; set; }

        /// <summary>
        /// 关联标签名称
        /// </summary>
        [Field(Name = "关联标签名称", Order = 9)]
        public string RelationTagTitle { get; set; }

        /// <summary>
        /// 关联部门ID
        /// </summary>
        [Field(Name = "关联部门ID", Order = 10)]
        public string RelationDepartmentID { get; set; }

        /// <summary>
        /// 关联部门名称
        /// </summary>
        [Field(Name = "关联部门名称", Order = 11)]
        public string RelationDepartmentName { get; set; }

        /// <summary>
        /// 关联用户ID
        /// </summary>
        [Field(Name = "关联用户ID", Order = 12)]
        public string RelationUserID { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        [Field(Name = "关联用户", Order = 13)]
        public string RelationUserName { get; set; }

        /// <summary>
        /// 建立人ID
        /// </summary>
        [Field(Name = "建立人ID", Order = 14)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人", Order = 15)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// CreateTime
        /// </summary>
        [Field(Name = "CreateTime", Order = 16)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 最后计数时间
        /// </summary>
        [Field(Name = "最后计数时间", Order = 17)]
        public DateTime LastClickTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Field(Name = "更新时间", Order = 18)]
        public DateTime UpdataTime { get; set; }

        /// <summary>
        /// 保存状态
        /// </summary>
        public bool SaveStatus { get; set; }

        /// <summary>
        /// 保存时间
        /// </summary>
        public DateTime SaveTime { get; set; }
        #endregion
    }
}
