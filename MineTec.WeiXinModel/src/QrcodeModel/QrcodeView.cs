/*
 * A display row for one QR code. It combines the scene, title, type, URL and times with subscribe
 * and unsubscribe totals, linked user, tag, department and fan-group names, a template ID, expiry
 * and a visitor's OpenID, nickname and avatar.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    public class QrcodeView
    {
        public QrcodeView()
        {
            SceneID = string.Empty;
            Title = string.Empty;
            // Defaults to QR_SCENE, the same type the temporary model uses. Rows for permanent or
            // card codes must set QrcodeType explicitly.
            QrcodeType = QrcodeTypeOption.QR_SCENE;
            QrcodeUrl = string.Empty;
            // CreateTime and UpdateTime are each read from the clock at construction, so they
            // start out roughly equal.
            CreateTime = DateTime.Now;
            RelationUserName = string.Empty;
            SubscribeTotal = 0;
            UnsubscribeTotal = 0;
            RelationTagTitle = string.Empty;
            TemplateID = string.Empty;
            RelationDepartmentName = string.Empty;
            RelationGroupTitle = string.Empty;
            UpdateTime = DateTime.Now;
            // Starts at 0, and the counters above also start at 0.
            ExpireSeconds = 0;
            OpenID = string.Empty;
            NickName = string.Empty;
            HeadImgUrl = string.Empty;
        }

        [Field(Name = "SceneID", Order = 1)]
        public string SceneID { get; set; }

        [Field(Name = "Title", Order = 2)]
        public string Title { get; set; }

        [Field(Name = "QrcodeType", Order = 3)]
        public QrcodeTypeOption QrcodeType { get; set; }

        [Field(Name = "QrcodeUrl", Order = 4)]
        public string QrcodeUrl { get; set; }

        [Field(Name = "CreateTime", Order = 5)]
        public DateTime CreateTime { get; set; }

        [Field(Name = "关联用户", Order = 6)]
        public string RelationUserName { get; set; }

        [Field(Name = "关注总数", Order = 7)]
        public int SubscribeTotal { get; set; }

        [Field(Name = "取消关注数", Order = 8)]
        public int UnsubscribeTotal { get; set; }

        [Field(Name = "关联标签名称", Order = 9)]
        public string RelationTagTitle { get; set; }

        [Field(Name = "模板编号", Order = 10)]
        public string TemplateID { get; set; }

        [Field(Name = "关联部门名称", Order = 11)]
        public string RelationDepartmentName { get; set; }

        [Field(Name = "关联粉丝分组", Order = 12)]
        public string RelationGroupTitle { get; set; }

        [Field(Name = "更新时间", Order = 14)]
        public DateTime UpdateTime { get; set; }

        [Field(Name = "ExpireSeconds", Order = 15)]
        public int ExpireSeconds { get; set; }

        [Field(Name = "OpenID", Order = 16)]
        public string OpenID { get; set; }

        [Field(Name = "昵称", Order = 17)]
        public string NickName { get; set; }

        [Field(Name = "头像", Order = 18)]
        public string HeadImgUrl { get; set; }
    }
}
