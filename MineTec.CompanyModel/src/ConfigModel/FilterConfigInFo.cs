/*
 * Stores a saved filter configuration as a table row keyed by ID, with the filter settings carried
 * as text in Content and ownership in BelongUserID. The Field attributes give each column's name
 * and Order, and TableTemplate with DbTableSet ties the class to the shared storage layer. The
 * constructor is the only logic here and fixes the starting value of each column.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.ConfigModel
{
    /// <summary>
    ///     筛选配置
    /// </summary>
    [DbTableSet(1)]
    public class FilterConfigInFo: TableTemplate
    {
        /// <summary>
        /// Starts every column at a known value, so a new filter can be bound to a form or saved
        /// without first checking these columns for null.
        /// </summary>
        public FilterConfigInFo()
        {
            ID = string.Empty;
            // FilterConfigType and IsShare are separate columns, each set on its own here.
            // Changing one does not update the other.
            FilterConfigType = FilterConfigTypeOption.Share;
            Title = string.Empty;
            Remark = string.Empty;
            IsShare = false;
            // Content starts empty, so a new filter holds no settings until a caller writes its
            // configuration text.
            Content = string.Empty;
            BelongUserID = string.Empty;
            CreateUserID = string.Empty;
            // Local time at construction. Code that rebuilds a filter from stored data has to
            // overwrite this value, or the stored creation time is lost.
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
        ///     对话筛选配置类型
        /// </summary>
        [Field(Name = "筛选配置类型", Order = 2)]
        public FilterConfigTypeOption FilterConfigType { get; set; }

        /// <summary>
        ///     标题
        /// </summary>
        [Field(Name = "标题", Order = 3)]
        public string Title { get; set; }

        /// <summary>
        ///     备注
        /// </summary>
        [Field(Name = "备注", Order = 4)]
        public string Remark { get; set; }

        /// <summary>
        ///     是否共享
        /// </summary>
        [Field(Name = "是否共享", Order = 5)]
        public bool IsShare { get; set; }

        /// <summary>
        ///     配置信息
        /// </summary>
        [Field(Name = "配置信息", Order = 6)]
        public string Content { get; set; }

        /// <summary>
        ///     所属用户ID
        /// </summary>
        [Field(Name = "所属用户ID", Order = 7)]
        public string BelongUserID { get; set; }

        /// <summary>
        ///     建立人ID
        /// </summary>
        [Field(Name = "建立人ID", Order = 8)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 9)]
        public DateTime CreateTime { get; set; }

        #endregion
    }
}
