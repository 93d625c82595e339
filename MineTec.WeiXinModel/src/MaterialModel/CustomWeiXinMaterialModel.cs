/*
 * Holds two stored records: one for a media item and one for the groups such items are filed
 * under. Both derive from TableTemplate and carry the same DbTableSetAttribute(1) marker.
 * WeiXinMaterialInFo is keyed by a string MediaID and refers to a group through an integer
 * GroupID. WeiXinMaterialGroupInFo is keyed by an integer ID, and both records share the
 * MaterialTypeOption field. Each constructor gives every property a non-null default, so a freshly
 * built record has no null strings to guard against.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;

namespace MineTec.WeiXinModel.MaterialModel
{
    #region WeiXinMaterialInFo
    [DbTableSetAttribute(1)]
    public class WeiXinMaterialInFo : TableTemplate
    {
        /// <summary>
        /// Strings start empty, numbers at zero and the type at other. CreateTime takes the local
        /// clock when the object is built, not when it is saved, so a record built now and saved
        /// later keeps the earlier time.
        /// </summary>
        public WeiXinMaterialInFo()
        {
            MediaID = string.Empty;
            Name = string.Empty;
            MaterialType = MaterialTypeOption.other;
            Content = string.Empty;
            MaterialLength = 0;
            MaterialFormat = string.Empty;
            // WeiXinUrl defaults to true, unlike the empty or zero defaults around it, so a caller
            // that never sets it gets true.
            WeiXinUrl = true;
            MaterialUrl = string.Empty;
            MD5 = string.Empty;
            // GroupID starts at 0, the same value WeiXinMaterialGroupInFo gives a new group's ID,
            // so an unset item and an unsaved group hold the same number.
            GroupID = 0;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
        }

        /// <summary>
        /// 素材ID
        /// </summary>
        [FieldAttribute(Name = "素材ID", Order = 1)]
        [PrimaryKeyAttribute]
        public string MediaID { get; set; }


        /// <summary>
        /// 素材名称
        /// </summary>
        [FieldAttribute(Name = "素材名称", Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// 素材类型
        /// </summary>
        [FieldAttribute(Name = "素材类型", Order = 3)]
        public MaterialTypeOption MaterialType { get; set; }


        /// <summary>
        /// 素材内容
        /// </summary>
        [FieldAttribute(Name = "素材内容", Order = 4)]
        public string Content { get; set; }

        /// <summary>
        /// 素材长度
        /// </summary>
        [FieldAttribute(Name = "素材长度", Order = 5)]
        public Int64 MaterialLength { get; set; }

        /// <summary>
        /// 素材格式
        /// </summary>
        [FieldAttribute(Name = "素材格式", Order = 6)]
        public string MaterialFormat { get; set; }


        /// <summary>
        /// 生成的Url
        /// </summary>
        [FieldAttribute(Name = "媒体URL", Order = 7)]
        public string MaterialUrl { get; set; }

        /// <summary>
        /// MD5
        /// </summary>
        [FieldAttribute(Name = "MD5", Order = 8)]
        public string MD5 { get; set; }

        /// <summary>
        /// 微信URL
        /// </summary>
        [FieldAttribute(Name = "微信URL", Order = 9)]
        public bool WeiXinUrl { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        [FieldAttribute(Name = "分组ID", Order = 10)]
        public int GroupID { get; set; }

        /// <summary>
        /// 建立人ID
        /// </summary>
        [FieldAttribute(Name = "建立人ID", Order = 11)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 创建素材时间
        /// </summary>
        [FieldAttribute(Name = "建立时间", Order = 12)]
        public DateTime CreateTime { get; set; }
    }
    #endregion

    #region WeiXinMaterialGroupInFo
    /// <summary>
    /// Count is a plain stored integer, and nothing in this class keeps it in step with how many
    /// WeiXinMaterialInFo rows carry this group's ID.
    /// </summary>
    [DbTableSetAttribute(1)]
    public class WeiXinMaterialGroupInFo : TableTemplate
    {
        /// <summary>
        /// ID starts at 0 and MaterialType at other, matching the defaults of the media record
        /// above.
        /// </summary>
        public WeiXinMaterialGroupInFo()
        {
            ID = 0;
            MaterialType = MaterialTypeOption.other;
            Name = string.Empty;
            Count = 0;
        }

        /// <summary>
        /// ID
        /// </summary>
        [FieldAttribute(Name = "ID", Order = 1)]
        [PrimaryKeyAttribute]
        public Int32 ID { get; set; }

        /// <summary>
        /// 素材类型
        /// </summary>
        [FieldAttribute(Name = "素材类型", Order = 2)]
        public MaterialTypeOption MaterialType { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [FieldAttribute(Name = "Name", Order = 3)]
        public string Name { get; set; }

        /// <summary>
        ///Count
        /// </summary>
        [FieldAttribute(Name = "Count", Order = 4)]
        public Int32 Count { get; set; }
    }
    #endregion
}
