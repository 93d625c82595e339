/*
 * Models one guest tag with group, title, remark, colour, an int coefficient, a related ID, a
 * status and a sort order. It is a TableTemplate row paired with a class naming its eleven
 * Field-attributed properties, with ID as primary key. GroupID has a Field attribute but is not
 * set by the constructor, so it starts null. GroupTitle has neither a Field attribute nor a
 * constructor value and also starts null.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// Many tags can share one GroupID, and GuestTagGroupInFo.GuestTagList is a list of this type.
    /// </summary>
    [DbTableSet(1)]
    public class GuestTagInFo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public GuestTagInFo()
        {
            ID = string.Empty;
            Title = string.Empty;
            Remark = string.Empty;
            // TagColor is a plain string starting empty; its format is not defined here.
            TagColor = string.Empty;
            // Quotient starts at 0, so a new tag adds nothing to any sum of coefficients until it
            // is given a value.
            Quotient = 0;
            // RelationID starts empty and is not tied to any other property in this class.
            RelationID = string.Empty;
            // Status starts false, whereas SessionAllotModeInFo starts its Status at true.
            Status = false;
            // OrderIndex starts at 0, so new tags share one sort position until set.
            OrderIndex = 0;
            CreateUserID = string.Empty;
            // CreateTime is the local clock time at construction.
            CreateTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     会话ID
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     分组ID
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_GroupID, Order = 2)]
        public string GroupID { get; set; }

        /// <summary>
        ///     标签
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_Title, Order = 3)]
        public string Title { get; set; }

        /// <summary>
        ///     说明
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_Remark, Order = 4)]
        public string Remark { get; set; }

        /// <summary>
        ///     标签颜色
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_TagColor, Order = 5)]
        public string TagColor { get; set; }

        /// <summary>
        ///     系数
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_Quotient, Order = 6)]
        public int Quotient { get; set; }

        /// <summary>
        ///     关联ID
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_RelationID, Order = 7)]
        public string RelationID { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_Status, Order = 8)]
        public bool Status { get; set; }

        /// <summary>
        ///     排序码
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_OrderIndex, Order = 9)]
        public int OrderIndex { get; set; }

        /// <summary>
        ///     建立人
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_CreateUserID, Order = 10)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = GuestTagInFoConstant.VALUE_CreateTime, Order = 11)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     分组名称
        /// </summary>
        public string GroupTitle { get; set; }

        #endregion
    }

    /// <summary>
    /// Eleven consts for GuestTagInFo's mapped fields; GroupTitle has none. These are separate
    /// consts from GuestTagGroupInFoConstant, so renaming a field in one class leaves the other
    /// untouched.
    /// </summary>
    public class GuestTagInFoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     会话ID
        /// </summary>
        public const string VALUE_ID = "会话ID";

        /// <summary>
        ///     分组ID
        /// </summary>
        public const string VALUE_GroupID = "分组ID";

        /// <summary>
        ///     标签
        /// </summary>
        public const string VALUE_Title = "会话标签";

        /// <summary>
        ///     说明
        /// </summary>
        public const string VALUE_Remark = "标签说明";

        /// <summary>
        ///     标签颜色
        /// </summary>
        public const string VALUE_TagColor = "标签颜色";

        /// <summary>
        ///     系数
        /// </summary>
        public const string VALUE_Quotient = "系数";

        /// <summary>
        ///     关联ID
        /// </summary>
        public const string VALUE_RelationID = "关联ID";

        /// <summary>
        ///     状态
        /// </summary>
        public const string VALUE_Status = "状态";

        /// <summary>
        ///     排序码
        /// </summary>
        public const string VALUE_OrderIndex = "排序";

        /// <summary>
        ///     建立人
        /// </summary>
        public const string VALUE_CreateUserID = "建立人";

        /// <summary>
        ///     建立时间
        /// </summary>
        public const string VALUE_CreateTime = "建立时间";

        #endregion

        #endregion
    }
}
