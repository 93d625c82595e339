/*
 * Sends POST requests to a messaging-platform web API for the account identified by appID, through
 * the shared Instance. Every public Post overload goes to PostImpl. PostImpl calls ValidateParam
 * and GetDomainCode to resolve the account's domain code from the caller, a per-instance cache or
 * the WeiXinInfoManager account list. It then builds the URL and token through TokenManager and
 * posts up to MaxRequestRetryTimes times. Only a token-invalid reply leads to another attempt,
 * with a newly fetched token; any other outcome ends the loop.
 */
using System;
using System.Collections.Generic;
using MineTec.CommunicationBLL.Manage;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;
using MineTec.CompanyModel.ParamModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 微信Web API代理服务
    /// </summary>
    public class WeiXinServiceProxy
    {
        /// <summary>
        /// 请求重试次数
        /// </summary>
        private static readonly int MaxRequestRetryTimes = 3;

        #region 实例及构造函数

        private static WeiXinServiceProxy _instance;
        /// <summary>
        /// Created lazily on first access, so callers using Instance share one domain cache, while
        /// objects built with the public constructor keep their own.
        /// </summary>
        public static WeiXinServiceProxy Instance
        {
            get { if (_instance == null)_instance = new WeiXinServiceProxy(); return _instance; }
        }

        /// <summary>
        /// 域号对照表
        /// </summary>
        private IDictionary<string, string> _domainCodeCache;

        public WeiXinServiceProxy()
        {
            _domainCodeCache = new Dictionary<string, string>();
        }

        #endregion

        #region 数据处理

        /// <summary>
        /// 获取微信域名
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="domainCode"></param>
        /// <returns></returns>
        private string GetDomainCode(string appId, string domainCode)
        {
            if (string.IsNullOrEmpty(domainCode))
            {
                #region 无域名

                // A cached entry is used only when it is non-empty; an empty value falls through
                // to the account list lookup.
                if (_domainCodeCache.ContainsKey(appId) && !string.IsNullOrEmpty(_domainCodeCache[appId]))
                {
                    return _domainCodeCache[appId];
                }

                // If the account list lacks appId, GetAppInfo reloads it before searching again;
                // if appId is still absent, Find returns null and the method returns an empty
                // string.
                if (WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Exists(x => x.AppID == appId) == false)
                {
                    WeiXinInfoManager.CreateInstance().GetAppInfo();
                }

                WeiXinMPConfigInFo weixinInfo = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().Find(x => x.AppID == appId);

                if (weixinInfo != null)
                {
                    _domainCodeCache[appId] = weixinInfo.DomainCode;
                    return weixinInfo.DomainCode;
                }
                #endregion
            }
            else
            {
                #region 有域名

                // 记录appid与域名的对照
                if (!_domainCodeCache.ContainsKey(appId))
                {
                    // The first domain seen for an appId wins: a later call with a different
                    // domainCode returns it but leaves the cache unchanged, so calls without a
                    // domain keep getting the first one.
                    _domainCodeCache.Add(appId, domainCode);
                }

                return domainCode;

                #endregion
            }

            return string.Empty;
        }

        /// <summary>
        /// 参数验证
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="domainCode"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool ValidateParam(string appID, ref string domainCode, string path)
        {
            #region WebAPI域名

            // 默认域名
            if (string.IsNullOrEmpty(domainCode) && !string.IsNullOrEmpty(appID))
            {
                // The domain is resolved first, and the caller's ref variable then carries the
                // looked-up value on to URL and token lookup.
                domainCode = GetDomainCode(appID, domainCode);
            }

            if (string.IsNullOrEmpty(domainCode))
            {
                return false;
            }

            #endregion

            if (string.IsNullOrEmpty(appID))
            {
                return false;
            }

            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="dict">请求参数的字典信息</param>
        /// <param name="appID">微信公众号唯一标识</param>
        /// <returns>返回的是JSON字符串</returns>
        public RequestResultParam Post(string path, Dictionary<string, string> dict, string appID)
        {
            return PostImpl(path, dict, appID, string.Empty);
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="dict">请求参数的字典信息</param>
        /// <param name="appID">微信公众号唯一标识</param>
        /// <param name="domainCode">域名编码</param>
        /// <returns>返回的是JSON字符串</returns>
        public RequestResultParam Post(string path, Dictionary<string, string> dict, string appID, string domainCode)
        {
            return PostImpl(path, dict, appID, domainCode);
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="postContent">发送内容</param>
        /// <param name="appID">微信公众号唯一标识</param>
        /// <returns>返回的是JSON字符串</returns>
        public RequestResultParam Post(string path, string postContent, string appID)
        {
            return PostImpl(path, postContent, appID, string.Empty);
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="postContent">发送内容</param>
        /// <param name="appID">微信公众号唯一标识</param>
        /// <param name="domainCode">域名编码</param>
        /// <returns>返回的是JSON字符串</returns>
        public RequestResultParam Post(string path, string postContent, string appID, string domainCode)
        {
            return PostImpl(path, postContent, appID, domainCode);
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="postContent"></param>
        /// <param name="appID">微信公众号唯一标识</param>
        /// <param name="domainCode">域名编码</param>
        /// <returns></returns>
        private RequestResultParam PostImpl(string path, object postContent, string appID, string domainCode)
        {
            var result = new RequestResultParam();
            // Preset to ParamError so that a validation failure returns this code without any
            // request being made.
            result.ResultCodeRefer = RequestResultCodeRefer.Param_IsNull;

            if (!ValidateParam(appID, ref domainCode, path))
            {
                return result;
            }

            // Both the URL and the token depend on the resolved domain, which is why validation
            // must run first.
            string url = TokenManager.GetWeiXinWebAPIDomain(domainCode) + path;
            // 获取访问Token
            string token = TokenManager.GetWeiXinToken(appID, domainCode);

            // The while test compares before decrementing, so a start of 3 passes with counts 3, 2
            // and 1, giving at most three posts.
            int retryTimes = MaxRequestRetryTimes;

            //规定次数内访问接口，如果Token超时则实时刷新Token
            while (retryTimes-- > 0)
            {
                HttpRequestResultParam returnResult;
                if (postContent is Dictionary<string, string>)
                {
                    var dic = postContent as Dictionary<string, string>;
                    // The token travels inside the form fields, so a Token key is written into the
                    // caller's own dictionary and replaced on each attempt.
                    dic["Token"] = token;
                    returnResult = HttpHelper.Post(url, dic);
                }
                else
                {
                    // Other content becomes text through Convert.ToString and is wrapped with the
                    // token in a RequestParamModel, whose Base64 encoding is the post body.
                    var param = new RequestParamModel
                    {
                        Action = ActionOption.Default,
                        Content = Convert.ToString(postContent),
                        Token = token
                    };
                    string postContentValue = param.ToEncode(CodingTypeOption.Base64);

                    returnResult = HttpHelper.Post(url, postContentValue);


                }

                if (returnResult.Status)
                {
                    result = new RequestResultParam();
                    // A fresh result replaces the previous one, so its code reflects only this
                    // reply.
                    result.ToEntity(returnResult.ResultString.ToDecode());

                    // 请求成功
                    if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        return result;
                    }

                    // Token失效
                    if (result.ResultCodeRefer == RequestResultCodeRefer.TokenError)
                    {
                        // 重新获取Token
                        TokenManager.InvalidateToken(appID);
                        // The stored token for appID is invalidated and then requested again for
                        // the next attempt.
                        token = TokenManager.GetWeiXinToken(appID, domainCode);

                        // If all three attempts get a token-invalid reply, the loop ends and the
                        // last parsed result, still carrying TokenValid, is returned without being
                        // logged.
                        continue;
                    }

                    // 记录
                    ServerError.RecordServerError(result);

                    // Any other server code is logged and returned as parsed, with no retry.
                    break;
                }
                //访问出错
                result.ResultCodeRefer = RequestResultCodeRefer.RequestFailed;
                // On a transport failure the current result is overwritten with RequestFailed and
                // the HTTP status message, and no retry follows.
                result.Msg = returnResult.StatusMessage;

                // 记录
                ServerError.RecordServerError(returnResult);

                break;
            }

            return result;
        }

        #endregion
    }
}
