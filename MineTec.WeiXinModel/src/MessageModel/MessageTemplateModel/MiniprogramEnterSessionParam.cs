/*
 * Holds the data kept when a user re-enters a mini program: a nickname, avatar link, remark, a Key
 * and a submitted form id. All five are strings and start empty.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 用户重新进入小程序的会话参数
    /// </summary>
    public class MiniprogramEnterSessionParam
    {
        public MiniprogramEnterSessionParam()
        {
            NickName = string.Empty;
            AvatarUrl = string.Empty;
            // AvatarUrl's Field attribute names it "Url". Anything that works from Field names
            // sees "Url", not the property name.
            Remark = string.Empty;
            Key = string.Empty;
            // FormID starts empty, so a reader must check for an empty value before using it as a
            // submitted form id.
            FormID = string.Empty;
        }

        /// <summary>
        /// 微信昵称
        /// </summary>
        [Field(Name = "NickName", Order = 1)]
        public string NickName { get; set; }

        /// <summary>
        /// 头像链接
        /// </summary>
        [Field(Name = "Url", Order = 2)]
        public string AvatarUrl { get; set; }

        /// <summary>
        /// 个签
        /// </summary>
        [Field(Name = "Remark", Order = 3)]
        public string Remark { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        [Field(Name = "Key", Order = 4)]
        public string Key { get; set; }

        /// <summary>
        /// 提交的 form_id
        /// </summary>
        [Field(Name = "FormID", Order = 5)]
        public string FormID { get; set; }
    }
}
