/*
 * Describes a QR code message: the code's id, title, type and URL, plus the user, group,
 * department or other id it is linked to and whether it is a subscribe code.
 */
using WeldeRio.Utility;
using MineTec.WeiXinModel.QrcodeModel;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 二维码消息
    /// </summary>
    public class QrcodeMessageTemplateModel
    {
        public QrcodeMessageTemplateModel()
        {
            // QrcodeUrl is the only string not assigned here, so it stays null while every other
            // string starts empty.
            QrcodeID = string.Empty;
            Title = string.Empty;
            // The type defaults to QR_LIMIT_SCENE and the link type to Default. IsSubscribe starts
            // false.
            QrcodeType = QrcodeTypeOption.QR_LIMIT_SCENE;
            RelationUserID = string.Empty;
            RelationGroupID = string.Empty;
            IsSubscribe = false;
            RelationDepartment = string.Empty;
            // RelationType's Field Order is 10, directly after RelationDepartment's 8, so there is
            // no property with Order 9.
            RelationType = QrcodeRelationTypeOption.Default;
            RelationID = string.Empty;
        }
        /// <summary>
        /// 二维码ID
        /// </summary>
        [Field(Name = "QrcodeID", Order = 1)]
        public string QrcodeID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 二维码类型
        /// </summary>
        [Field(Name = "QrcodeType", Order = 3)]
        public QrcodeTypeOption QrcodeType { get; set; }

        /// <summary>
        /// 二维码地址
        /// </summary>
        [Field(Name = "QrcodeUrl", Order = 4)]
        public string QrcodeUrl { get; set; }

        /// <summary>
        /// 关联用户
        /// </summary>
        [Field(Name = "关联用户", Order = 5)]
        public string RelationUserID { get; set; }

        /// <summary>
        /// 关联分组
        /// </summary>
        [Field(Name = "关联分组", Order = 6)]
        public string RelationGroupID { get; set; }

        /// <summary>
        /// 是否为关注二维码
        /// </summary>
        [Field(Name = "是否为关注二维码", Order = 7)]
        public bool IsSubscribe { get; set; }

        /// <summary>
        /// 关联部门
        /// </summary>
        [Field(Name = "关联部门", Order = 8)]
        public string RelationDepartment { get; set; }

        /// <summary>
        /// 关联类型
        /// </summary>
        [Field(Name = "关联类型", Order = 10)]
        public QrcodeRelationTypeOption RelationType { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 11)]
        public string RelationID { get; set; }
    }
}
