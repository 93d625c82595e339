/*
 * Describes a group of quick replies. The group's own columns (ID, title, order, owner, creator
 * and creation time) are mapped to a table through TableTemplate and Field attributes. Its member
 * replies are carried in ShortcutReplyList, which is marked NotToDataBase, so the group row and
 * its replies have to be saved and loaded separately.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     快捷回复分组
    /// </summary>
    [DbTableSet(1)]
    public class ShortcutReplyGroupInFo: TableTemplate
    {
        /// <summary>
        /// Sets starting values. The reply list is created here so that callers can add replies
        /// straight away without checking for null.
        /// </summary>
        public ShortcutReplyGroupInFo()
        {
            ID = string.Empty;
            // The list is filled only in memory. Because of its NotToDataBase marking, loading a
            // group from storage leaves this list empty unless other code fills it.
            ShortcutReplyList = new List<ShortcutReplyInFo>();
            Title = string.Empty;
            // ShowIndex 0 puts a new group at the first display position, tied with any other
            // group still at 0.
            ShowIndex = 0;
            BelongUserID = string.Empty;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
        }
        #region 属性

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        ///     显示顺序
        /// </summary>
        [Field(Name = "显示顺序", Order = 3)]
        public int ShowIndex { get; set; }

        /// <summary>
        ///     所属用户ID
        /// </summary>
        [Field(Name = "所属用户ID", Order = 4)]
        public string BelongUserID { get; set; }

        /// <summary>
        ///     建立人ID
        /// </summary>
        [Field(Name = "建立人ID", Order = 5)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 6)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     内容
        /// </summary>
        [Field(Name = "内容", Order = 7, NotToConvert = NotToConvertOption.NotToDataBase)]
        public List<ShortcutReplyInFo> ShortcutReplyList { get; set; }

        #endregion
    }
}
