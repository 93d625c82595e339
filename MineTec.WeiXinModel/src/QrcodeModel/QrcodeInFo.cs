/*
 * Holds one QR code record: its scene ID as primary key, title, type, ticket, lifetime, URL,
 * keyword, the group, user, tag and department it is linked to, subscribe and unsubscribe
 * counters, and its creation, update and completed-activity times. It derives from TableTemplate
 * and is tagged DbTableSet(9). Each mapped property carries a Field attribute whose Order runs
 * from 1 to 30 without gaps. The constructor sets every string property to empty and every counter
 * to zero, so a new object can be read without null checks, except for ResponseMessage. ToString
 * shows the record by its Title.
 */
namespace MineTec.WeiXinModel.QrcodeModel
{
    using System;
    using MineTec.WeiXinModel.ConfigModel;

    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;

    /// <summary>
    /// 二维码信息
    /// </summary>
    [DbTableSet(9)]
    public class QrcodeInFo : TableTemplate
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public QrcodeInFo()
        {
            // SceneID is the primary key and starts empty, so a new record has no key until a
            // caller assigns one.
            SceneID = string.Empty;
            Title = string.Empty;
            Comment = string.Empty;
            // A new record starts as QrcodeTypeOption.QR_SCENE, so code creating any other kind
            // must set QrcodeType explicitly.
            QrcodeType = QrcodeTypeOption.QR_SCENE;
            Ticket = string.Empty;
            ExpireSeconds = 0;
            QrcodeUrl = string.Empty;
            Keyword = string.Empty;
            CreateUserID = string.Empty;
            // CreateTime, UpdateTime and CacheTime each call DateTime.Now, which gives local time,
            // so on a new object the three values may differ by a few ticks; do not expect them to
            // be equal.
            CreateTime = System.DateTime.Now;
            // GroupID is an int starting at 0, while RelationGroupID below is a string starting
            // empty, so the two cannot be compared directly.
            GroupID = 0;
            RelationGroupID = string.Empty;
            RelationUserID = string.Empty;
            RelationUserName = string.Empty;
            RelationID = string.Empty;
            RelationType = QrcodeRelationTypeOption.Default;
            // SubscribeTotal and UnsubscribeTotal are separate counters that both start at zero,
            // and nothing in this class keeps them in any relation to each other.
            SubscribeTotal = 0;
            UnsubscribeTotal = 0;
            RelationTagID = string.Empty;
            RelationTagTitle = string.Empty;
            TemplateID = string.Empty;
            RelationDepartmentID = string.Empty;
            RelationDepartmentName = string.Empty;
            // ResponseMessage is the only property left null, so readers must check it before use.
            // It carries NotToConvert = NotToDataBase, as do RelationGroupTitle and
            // CreateUserName.
            ResponseMessage = null;
            RelationGroupTitle = string.Empty;
            CreateUserName = string.Empty;
            UpdateTime = System.DateTime.Now;
            QrcodeKey = string.Empty;
            // CompleteActionInform starts false and ComplateActionTime starts at DateTime.MinValue
            // rather than the current time, so a new record holds no completion time that could be
            // mistaken for a real one.
            CompleteActionInform = false;
            ComplateActionTime = DateTime.MinValue;
            // CacheTime and UpdateStatus are set last and have no Field attribute, unlike every
            // property declared above them.
            CacheTime = System.DateTime.Now;
            UpdateStatus = false;
        }
        #endregion

        #region 属性  
        /// <summary>
        /// 场景ID
        /// </summary>
        [PrimaryKey]
        [Field(Name = "SceneID", Order = 1)]
        public string SceneID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "Title", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        [Field(Name = "Comment", Order = 3)]
        public string Comment { get; set; }

        /// <summary>
        /// 二维码类型
        /// </summary>
        [Field(Name = "QrcodeType", Order = 4)]
        public QrcodeTypeOption QrcodeType { get; set; }

        /// <summary>
        /// 二维码Ticket
        /// </summary>
        [Field(Name = "Ticket", Order = 5)]
        public string Ticket { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        [Field(Name = "ExpireSeconds", Order = 6)]
        public int ExpireSeconds { get; set; }

        /// <summary>
        /// 二维码URL
        /// </summary>
        [Field(Name = "QrcodeUrl", Order = 7)]
        public string QrcodeUrl { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        [Field(Name = "Keyword", Order = 8)]
        public string Keyword { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "CreateUserID", Order = 9)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 10)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 组织架构ID
        /// </summary>
        [Field(Name = "GroupID", Order = 11)]
        public int GroupID { get; set; }

        /// <summary>
        /// 关联分组
        /// </summary>
        [Field(Name = "关联分组ID", Order = 12)]
        public string RelationGroupID { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        [Field(Name = "关联用户ID", Order = 13)]
        public string RelationUserID { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        [Field(Name = "关联用户", Order = 14)]
        public string RelationUserName { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 15)]
        public string RelationID { get; set; }

        /// <summary>
        /// 关联类型
        /// </summary>
        [Field(Name = "关联类型", Order = 16)]
        public QrcodeRelationTypeOption RelationType { get; set; }

        /// <summary>
        /// 关注总数
        /// </summary>
        [Field(Name = "关注总数", Order = 17)]
        public int SubscribeTotal { get; set; }

        /// <summary>
        /// 取消关注数
        /// </summary>
        [Field(Name = "取消关注数", Order = 18)]
        public int UnsubscribeTotal { get; set; }

        /// <summary>
        /// 关联标签ID
        /// </summary>
        [Field(Name = "关联标签ID", Order = 19)]
        public string RelationTagID { get; set; }

        /// <summary>
        /// 关联标签名称
        /// </summary>
        [Field(Name = "关联标签名称", Order = 20)]
        public string RelationTagTitle { get; set; }

        /// <summary>
        /// 模板编号
        /// </summary>
        [Field(Name = "模板编号", Order = 21)]
        public string TemplateID { get; set; }

        /// <summary>
        /// 关联部门ID
        /// </summary>
        [Field(Name = "关联部门ID", Order = 22)]
        public string RelationDepartmentID { get; set; }

        /// <summary>
        /// 关联部门名称
        /// </summary>
        [Field(Name = "关联部门名称", Order = 23)]
        public string RelationDepartmentName { get; set; }

        /// <summary>
        /// 自动回复
        /// </summary>
        [Field(Name = "自动回复", Order = 24, NotToConvert = NotToConvertOption.NotToDataBase)]
        public ResponseMessageConfig ResponseMessage { get; set; }

        /// <summary>
        /// 关联标签名称
        /// </summary>
        [Field(Name = "关联标签名称", Order = 25, NotToConvert = NotToConvertOption.NotToDataBase)]
        public string RelationGroupTitle { get; set; }

        /// <summary>
        /// 建立人名称
        /// </summary>
        [Field(Name = "建立人名称", Order = 26, NotToConvert = NotToConvertOption.NotToDataBase)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Field(Name = "更新时间", Order = 27)]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 二维码文件地址
        /// </summary>
        [Field(Name = "二维码文件地址", Order = 28)]
        public string QrcodeKey { get; set; }

        /// <summary>
        ///完成活动通知 
        ///</summary>
        [Field(Name = "完成活动通知", Order = 29)]
        public bool CompleteActionInform { get; set; }

        /// <summary>
        ///完成活动时间 
        ///</summary>
        [Field(Name = "完成活动时间", Order = 30)]
        public DateTime ComplateActionTime { get; set; }

        /// <summary>
        /// CacheTime
        /// </summary>
        public DateTime CacheTime { get; set; }

        /// <summary>
        /// 更新状态
        /// </summary>
        public bool UpdateStatus { get; set; }
        #endregion

        #region 方法

        /// <summary>
        /// 转为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Title as stored, so a record with no title prints as an empty string, and
            // one whose Title was set to null returns null.
            return Title;
        }

        #endregion
    }
}
