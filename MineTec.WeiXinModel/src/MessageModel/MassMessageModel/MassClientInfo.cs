/*
 * Carries one mass-send recipient: an OpenID plus three display names (nickname, client name and
 * user name). All four start as empty strings, so none of them is null on a new instance.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    /// <summary>
    /// 群发用户信息
    /// </summary>
    public class MassClientInfo
    {
        public MassClientInfo()
        {
            OpenID = string.Empty;
            NickName = string.Empty;
            ClientName = string.Empty;
            UserName = string.Empty;
        }

        [FieldAttribute(Name = "OpenID", Order = 1)]
        public string OpenID { get; set; }

        [FieldAttribute(Name = "NickName", Order = 2)]
        public string NickName { get; set; }

        [FieldAttribute(Name = "ClientName", Order = 3)]
        public string ClientName { get; set; }

        [FieldAttribute(Name = "UserName", Order = 4)]
        public string UserName { get; set; }
    }
}
