/*
 * Collects an account's configuration: its session timeout, the business features and function
 * scopes it was granted, and three switches for location reporting, voice recognition and customer
 * service. It also holds the account's primary and secondary industries. The constructor gives
 * every member a non-null value, so a new instance can be read straight away.
 */
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ComponentModel;
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信公众平台配置参数
    /// </summary>
    public class WeiXinMPConfigParam
    {
        /// <summary>
        /// 微信公众平台配置参数
        /// </summary>
        public WeiXinMPConfigParam()
        {
            // SessionExpiresTime defaults to 20, the only non-zero number set here.
            SessionExpiresTime = 20;
            // BusinessInFo and FuncInFo start as a new object and an empty list rather than null,
            // so scopes can be added to FuncInFo directly.
            BusinessInFo = new AuthorizerBusinessInFo();
            FuncInFo = new List<AuthorizationFuncscopeCategory>();
            // All three switches start at 0; LocationReport also allows 2 while the other two
            // allow only 0 or 1, though no check enforces these ranges.
            LocationReport = 0;
            VoiceRecognize = 0;
            CustomerService = 0;
            PrimaryIndustry = string.Empty;
            SecondaryIndustry = string.Empty;
        }

        /// <summary>
        /// 会话失效时间
        /// </summary>
        [FieldAttribute(Name = "会话失效时间", Order = 1)]
        public int SessionExpiresTime { get; set; }

        /// <summary>
        /// 微信公众号功能开通情况
        /// </summary>
        [FieldAttribute(Name = "微信公众号功能开通情况", Order = 2)]
        public AuthorizerBusinessInFo BusinessInFo { get; set; }

        /// <summary>
        /// 功能列表
        /// </summary>
        [FieldAttribute(Name = "功能列表", Order = 3)]
        public List<AuthorizationFuncscopeCategory> FuncInFo { get; set; }

        /// <summary>
        /// 上报地理位置
        /// [0,1,2]
        /// </summary>
        [FieldAttribute(Name = "上报地理位置", Order = 4)]
        public int LocationReport { get; set; }

        /// <summary>
        /// 语音识别
        /// [0,1]
        /// </summary>
        [FieldAttribute(Name = "语音识别", Order = 5)]
        public int VoiceRecognize { get; set; }

        /// <summary>
        /// 客服开关选型
        /// [0,1]
        /// </summary>
        [FieldAttribute(Name = "客服开关选型", Order = 6)]
        public int CustomerService { get; set; }

        /// <summary>
        /// 首要行业
        /// </summary>
        [FieldAttribute(Name = "首要行业", Order = 7)]
        public string PrimaryIndustry { get; set; }

        /// <summary>
        /// 次要行业
        /// </summary>
        [FieldAttribute(Name = "次要行业", Order = 8)]
        public string SecondaryIndustry { get; set; }
    }
}
