/*
 * Holds one attachment record that ties a stored file, named by FileID, to another record through
 * RelationID. Deriving from TableTemplate and carrying the DbTableSet, Field and PrimaryKey
 * attributes from WeldeRio.Utility maps it to a table whose columns follow each Field's Order. The
 * constructor fills the string columns it sets with empty strings and stamps the creation time.
 * Nothing else runs in the class, so any reading or writing is done by code that works with
 * TableTemplate.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.ConfigModel
{
    /// <summary>
    /// 附件关联
    /// </summary>
    [DbTableSet(1)]
    public class AttachmentRelationInfo: TableTemplate
    {
        /// <summary>
        /// Gives a new attachment definite starting values, so it can be filled in and saved
        /// without first checking these columns for null.
        /// </summary>
        public AttachmentRelationInfo()
        {
            ID = string.Empty;
            // Guest is only the starting type. A caller linking the attachment to another kind of
            // record has to change it together with RelationID.
            AttachmentType = AttachmentTypeOption.Guest;
            RelationID = string.Empty;
            Title = string.Empty;
            FileID = string.Empty;
            Extension = string.Empty;
            // The d suffix makes this a double literal to match Size, so a new attachment reports
            // a size of 0.0 until the real file size is assigned.
            Size = 0d;
            Share = false;
            CreateUserID = string.Empty;
            // DateTime.Now is local time read when the object is constructed. An instance built
            // long before it is saved keeps that earlier moment unless CreateTime is assigned
            // again.
            CreateTime = DateTime.Now;
        }
        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// 附件类型
        /// </summary>
        [Field(Name = "附件类型", Order = 2)]
        public AttachmentTypeOption AttachmentType { get; set; }

        /// <summary>
        /// 关联ID(guestID,LinkManGuestID,ClientID,SessionID)
        /// </summary>
        [Field(Name = "关联ID", Order = 3, IsIndex=true)]
        public string RelationID { get; set; }

        /// <summary>
        /// 访客ID 
        /// </summary>
        [Field(Name = "访客ID ", Order = 4)]
        public string GuestID { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        [Field(Name = "附件名称", Order = 5)]
        public string Title { get; set; }

        /// <summary>
        /// 文件ID
        /// </summary>
        [Field(Name = "文件ID", Order = 6)]
        public string FileID { get; set; }

        /// <summary>
        /// 扩展名
        /// </summary>
        [Field(Name = "扩展名", Order = 7)]
        public string Extension { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [Field(Name = "文件大小", Order = 8)]
        public double Size { get; set; }

        /// <summary>
        /// 共享
        /// </summary>
        [Field(Name = "共享", Order = 9)]
        public bool Share { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人", Order = 10)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 11)]
        public DateTime CreateTime { get; set; }
        #endregion
    }
}
