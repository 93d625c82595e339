/*
 * Models a named group of guest tags with a remark, sort order and an IsOnly flag, as a
 * TableTemplate row that also carries its tags in memory. Seven properties map to fields 1 to 7
 * with ID as primary key. GuestTagList is field 8 but marked NotToConvertOption.NotToDataBase, and
 * the constructor gives it an empty list. GuestTagInFo has a GroupID property alongside this
 * class's ID.
 */
#region

using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// The list of GuestTagInFo is the only property here whose Field attribute sets NotToConvert.
    /// </summary>
    [DbTableSet(1)]
    public class GuestTagGroupInFo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public GuestTagGroupInFo()
        {
            ID = string.Empty;
            Title = string.Empty;
            Remark = string.Empty;
            // OrderIndex starts at 0, so new groups share one sort position until each is given
            // its own.
            OrderIndex = 0;
            // IsOnly starts false. Nothing in this class checks it against the number of tags in
            // GuestTagList.
            IsOnly = false;
            CreateUserID = string.Empty;
            // CreateTime is the local clock time at construction.
            CreateTime = DateTime.Now;
            // The list is created empty so callers can add tags at once. Unlike the other fields,
            // its Field attribute sets NotToConvert to NotToDataBase.
            GuestTagList = new List<GuestTagInFo>();
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     分组名称
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_Title, Order = 2)]
        public string Title { get; set; }

        /// <summary>
        ///     分组说明
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_Remark, Order = 3)]
        public string Remark { get; set; }

        /// <summary>
        ///     排序
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_OrderIndex, Order = 4)]
        public int OrderIndex { get; set; }

        /// <summary>
        ///     是否互斥
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_IsOnly, Order = 5)]
        public bool IsOnly { get; set; }

        /// <summary>
        ///     建立人
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_CreateUserID, Order = 6)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_CreateTime, Order = 7)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     会话标签
        /// </summary>
        [Field(Name = GuestTagGroupInFoConstant.VALUE_GuestTagList, Order = 8, NotToConvert = NotToConvertOption.NotToDataBase)]
        public List<GuestTagInFo> GuestTagList { get; set; }

        #endregion
    }

    /// <summary>
    /// Eight consts naming the fields of GuestTagGroupInFo, including one for GuestTagList even
    /// though that field is marked NotToDataBase.
    /// </summary>
    public class GuestTagGroupInFoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "ID";

        /// <summary>
        ///     分组名称
        /// </summary>
        public const string VALUE_Title = "分组名称";

        /// <summary>
        ///     分组说明
        /// </summary>
        public const string VALUE_Remark = "分组说明";

        /// <summary>
        ///     排序
        /// </summary>
        public const string VALUE_OrderIndex = "排序ID";

        /// <summary>
        ///     是否互斥
        /// </summary>
        public const string VALUE_IsOnly = "是否互斥";

        /// <summary>
        ///     建立人
        /// </summary>
        public const string VALUE_CreateUserID = "建立人";

        /// <summary>
        ///     建立时间
        /// </summary>
        public const string VALUE_CreateTime = "建立时间";

        /// <summary>
        ///     会话标签
        /// </summary>
        public const string VALUE_GuestTagList = "访客标签列表";

        #endregion

        #endregion
    }
}
