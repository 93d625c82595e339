/*
 * Shapes for the WeiXin third-party platform (component) flow: mini-program category pairs, events
 * the platform pushes to the component, and the request and reply for the component access token.
 * ReceiveComponentEventBase carries the AppId, time and InfoType shared by pushed events. Its two
 * subclasses add either the verify ticket or the authorization details. The ticket from
 * ComponentVerifyTicketEventParam goes into ComponentAccessTokenParam.component_verify_ticket,
 * together with the component appid and secret, to request a token. The reply fills
 * ComponentAccessTokenReturn.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 类目
    /// </summary>
    public class MiniprogramCategories
    {
        /// <summary>
        /// 类目
        /// </summary>
        public MiniprogramCategories()
        {
            // Both category levels start empty rather than null.
            first = string.Empty;
            second = string.Empty;
        }

        /// <summary>
        /// 类目
        /// </summary>
        [Field(
               Name = "first",
               Order = 1
               )]
        public string first
        {
            get;
            set;
        }
        /// <summary>
        /// 类目
        /// </summary>
        [Field(
               Name = "second",
               Order = 2
               )]
        public string second
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 收到的授权事件解释基类
    /// </summary>
    public class ReceiveComponentEventBase
    {
        /// <summary>
        /// 收到的授权事件解释基类
        /// </summary>
        public ReceiveComponentEventBase()
        {
            // Events start with an empty AppId, the construction time as CreateTime and InfoType
            // none. Until InfoType is set, it reads none.
            AppId = string.Empty;
            CreateTime = DateTime.Now;
            InfoType = ComponentEventTypeOption.none;
        }

        /// <summary>
        /// AppID
        /// </summary>
        [Field(
               Name = "AppID",
               Order = 1
               )]
        public string AppId { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        [Field(
               Name = "时间戳",
               Order = 2
               )]
        public DateTime CreateTime { get; set; }

        [Field(
               Name = "unauthorized",
               Order = 3
               )]
        public ComponentEventTypeOption InfoType { get; set; }
    }
    /// <summary>
    /// 接收的每10分钟定期推送component_verify_ticket请求协议参数
    /// </summary>
    public class ComponentVerifyTicketEventParam : ReceiveComponentEventBase
    {
        /// <summary>
        /// 接收的每10分钟定期推送component_verify_ticket请求协议参数
        /// </summary>
        public ComponentVerifyTicketEventParam()
            : base()
        {
            // base() runs first, so the ticket event also carries the AppId, CreateTime and
            // InfoType defaults. The ticket text itself starts empty.
            ComponentVerifyTicket = string.Empty;
        }

        [Field(
               Name = "Ticket内容",
               Order = 4
               )]
        public string ComponentVerifyTicket { get; set; }
    }
    /// <summary>
    /// 授权变更通知请求协议参数
    /// </summary>
    public class AuthorizedEventParam : ReceiveComponentEventBase
    {
        /// <summary>
        /// 授权变更通知请求协议参数
        /// </summary>
        public AuthorizedEventParam()
            : base()
        {
            // The authorizer appid and code start empty and the expiry at construction time, so
            // any later comparison against the current time sees it as already past.
            AuthorizerAppid = string.Empty;
            AuthorizationCode = string.Empty;
            AuthorizationCodeExpiredTime = DateTime.Now;
        }

        /// <summary>
        /// 授权方appid
        /// </summary>
        [Field(
               Name = "授权公众号APPID",
               Order = 4
               )]
        public string AuthorizerAppid { get; set; }
        /// <summary>
        /// 授权码（auth_code）示例值：auth_code
        /// </summary>
        [Field(
               Name = "授权码",
               Order = 5
               )]
        public string AuthorizationCode { get; set; }
        /// <summary>
        /// 授权码（auth_code）过期时间
        /// </summary>
        [Field(
               Name = "过期时间",
               Order = 6
               )]
        public DateTime AuthorizationCodeExpiredTime { get; set; }
    }
    /// <summary>
    /// 获取第三方平台access_token请求协议参数
    /// </summary>
    public class ComponentAccessTokenParam
    {
        /// <summary>
        /// 获取第三方平台access_token请求协议参数
        /// </summary>
        public ComponentAccessTokenParam()
        {
            // All three fields start empty. A token request needs the appid, the secret and the
            // latest verify ticket filled in.
            component_appid = string.Empty;
            component_appsecret = string.Empty;
            component_verify_ticket = string.Empty;
        }

        /// <summary>
        /// 第三方平台appid
        /// </summary>
        [Field(
               Name = "component_appid",
               Order = 1
               )]
        public string component_appid
        {
            get;
            set;
        }
        /// <summary>
        /// 第三方平台appsecret
        /// </summary>
        [Field(
               Name = "component_appsecret",
               Order = 2
               )]
        public string component_appsecret
        {
            get;
            set;
        }
        /// <summary>
        /// 微信后台推送的ticket，此ticket会定时推送，具体请见本页的推送说明
        /// </summary>
        [Field(
               Name = "component_verify_ticket",
               Order = 3
               )]
        public string component_verify_ticket
        {
            get;
            set;
        }

    }

    /// <summary>
    /// 获取第三方平台access_token请求协议返回参数
    /// </summary>
    public class ComponentAccessTokenReturn
    {
        /// <summary>
        /// 获取第三方平台access_token请求协议返回参数
        /// </summary>
        public ComponentAccessTokenReturn()
        {
            // errcode defaults to 0 here, whereas WeiXinCardResult starts at -1. An unfilled token
            // reply therefore cannot be told from a reply with code 0 by errcode alone, and
            // component_access_token or expires_in shows whether a token arrived.
            component_access_token = string.Empty;
            expires_in = 0;
            errcode = 0;
            errmsg = string.Empty;
        }
        [Field(
               Name = "component_access_token",
               Order = 1
               )]
        public string component_access_token
        {
            get;
            set;
        }
        /// <summary>
        /// expires_in starts at 0, so an unfilled reply reports no remaining lifetime.
        /// </summary>
        [Field(
               Name = "expires_in",
               Order = 2
               )]
        public int expires_in
        {
            get;
            set;
        }
        [Field(
               Name = "Errcode",
               Order = 3
               )]
        public int errcode
        {
            get;
            set;
        }
        [Field(
               Name = "Errmsg",
               Order = 4
               )]
        public string errmsg
        {
            get;
            set;
        }
    }
}
