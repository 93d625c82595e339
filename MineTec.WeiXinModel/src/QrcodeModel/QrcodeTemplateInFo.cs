/*
 * Describes a QR code template: the stored template file (its size, format and key), the position
 * and size of the QR code, a reply message, the group, tag and department it links to, activity
 * settings with a notice template and a completion message, and running subscribe and unsubscribe
 * counters. It derives from TableTemplate, is tagged DbTableSet(6), and numbers its mapped fields
 * with Field Order 1 to 28, with ID as the primary key. The constructor leaves every string empty,
 * every count zero, both message types at MsgTypeOption.Default and both dates at the current
 * time.
 */
namespace MineTec.WeiXinModel.QrcodeModel
{
    using System;
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;

    /// <summary>
    /// 二维码模板信息
    /// </summary>
    [DbTableSet(6)]
    public class QrcodeTemplateInFo : TableTemplate
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public QrcodeTemplateInFo()
        {
            // ID is the primary key and starts empty, so a new template has no key until one is
            // assigned.
            ID = string.Empty;
            Name = string.Empty;
            // TempLength is a long, unlike the int fields, so values beyond the int range still
            // fit.
            TempLength = 0;
            TempFormat = string.Empty;
            TempKey = string.Empty;
            // The QR code position starts at the origin (0, 0).
            LocationX = 0;
            LocationY = 0;
            // Scale starts at 8, the only non-zero numeric default in this class, so a template
            // built without setting Scale gets this size.
            Scale = 8;
            GroupID = 0;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
            // MsgType and CompleteInformMsgType both start at MsgTypeOption.Default. Each pairs
            // with its own text field: MessageContent for MsgType and CompleteInformMsg for
            // CompleteInformMsgType.
            MsgType = MsgTypeOption.Default;
            MessageContent = string.Empty;
            RelationGroupID = string.Empty;
            RelationTagID = string.Empty;
            RelationTagTitle = string.Empty;
            RelationDepartmentID = string.Empty;
            RelationDepartmentName = string.Empty;
            Remark = string.Empty;
            // ActiveSubscribeCount is stored separately from the running SubscribeCount below, and
            // nothing in this class links or compares the two.
            ActiveSubscribeCount = 0;
            ActiveRemark = string.Empty;
            InformTemplateID = string.Empty;
            SubscribeInfrom = string.Empty;
            // SubscribeCount and UnsubscribeCount are separate counters that both start at zero.
            SubscribeCount = 0;
            UnsubscribeCount = 0;
            // CreateTime and UpdateTime each call DateTime.Now separately, so on a new object they
            // may differ slightly.
            UpdateTime = DateTime.Now;
            CompleteInformMsgType = MsgTypeOption.Default;
            CompleteInformMsg = string.Empty;
            // UpdateStatus starts false and, unlike the properties above it, has no Field
            // attribute.
            UpdateStatus = false;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 模板编号
        /// </summary>
        [Field(Name = "模板ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Field(Name = "素材名称", Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// 模板大小
        /// </summary>
        [Field(Name = "模板大小", Order = 3)]
        public long TempLength { get; set; }

        /// <summary>
        /// 模板格式
        /// </summary>
        [Field(Name = "模板格式", Order = 4)]
        public string TempFormat { get; set; }

        /// <summary>
        /// 模板Key
        /// </summary>
        [Field(Name = "模板Key", Order = 5)]
        public string TempKey { get; set; }

        /// <summary>
        /// 二维码位置X
        /// </summary>
        [Field(Name = "二维码坐标X", Order = 6)]
        public int LocationX { get; set; }

        /// <summary>
        /// 二维码位置Y
        /// </summary>
        [Field(Name = "二维码坐标Y", Order = 7)]
        public int LocationY { get; set; }

        /// <summary>
        /// 二维码大小
        /// </summary>
        [Field(Name = "二维码大小", Order = 8)]
        public int Scale { get; set; }

        /// <summary>
        /// 组织架构ID
        /// </summary>
        [Field(Name = "分组ID", Order = 9)]
        public int GroupID { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人ID", Order = 10)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 11)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 消息格式
        /// </summary>
        [Field(Name = "消息格式", Order = 12)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 回复内容
        /// </summary>
        [Field(Name = "回复内容", Order = 13)]
        public string MessageContent { get; set; }

        /// <summary>
        /// 关联分组
        /// </summary>
        [Field(Name = "关联分组ID", Order = 14)]
        public string RelationGroupID { get; set; }

        /// <summary>
        /// 关联标签ID
        /// </summary>
        [Field(Name = "关联标签ID", Order = 15)]
        public string RelationTagID { get; set; }

        /// <summary>
        /// 关联标签名称
        /// </summary>
        [Field(Name = "关联标签名称", Order = 16)]
        public string RelationTagTitle { get; set; }

        /// <summary>
        /// 关联部门ID
        /// </summary>
        [Field(Name = "关联部门ID", Order = 17)]
        public string RelationDepartmentID { get; set; }

        /// <summary>
        /// 关联部门名称
        /// </summary>
        [Field(Name = "关联部门名称", Order = 18)]
        public string RelationDepartmentName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 19)]
        public string Remark { get; set; }

        /// <summary>
        /// 活动关注数量
        /// </summary>
        [Field(Name = "活动关注数量", Order = 20)]
        public int ActiveSubscribeCount { get; set; }

        /// <summary>
        /// 活动说明
        /// </summary>
        [Field(Name = "活动说明", Order = 21)]
        public string ActiveRemark { get; set; }

        /// <summary>
        /// 通知模板消息ID
        /// </summary>
        [Field(Name = "通知模板消息ID", Order = 22)]
        public string InformTemplateID { get; set; }

        /// <summary>
        /// 关注通知
        /// </summary>
        [Field(Name = "关注通知", Order = 23)]
        public string SubscribeInfrom { get; set; }

        /// <summary>
        /// 关注数量
        /// </summary>
        [Field(Name = "关注数量", Order = 24)]
        public int SubscribeCount { get; set; }

        /// <summary>
        /// 取消关注数量
        /// </summary>
        [Field(Name = "取消关注数量", Order = 25)]
        public int UnsubscribeCount { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Field(Name = "更新时间", Order = 26)]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 完成通知消息类型
        /// </summary>
        [Field(Name = "完成通知消息类型", Order = 27)]
        public MsgTypeOption CompleteInformMsgType { get; set; }

        /// <summary>
        /// 完成通知消息
        /// </summary>
        [Field(Name = "完成通知消息", Order = 28)]
        public string CompleteInformMsg { get; set; }

        /// <summary>
        /// 更新状态
        /// </summary>
        public bool UpdateStatus { get; set; }
        #endregion
    }
}
