/*
 * Caches access tokens fetched from remote services. WeiXin tokens are cached per AppID in a list,
 * WeiXin API domains per code in a dictionary, and a single report-service token in static fields.
 * Each getter holds a LockManage lock on its cache object or lock name while it checks the cache
 * and, if needed, refreshes from the server. Requests are encoded and AES-encrypted, and results
 * are decrypted and decoded. Failures are logged and yield an empty string rather than an
 * exception. GetWeiXinToken calls GetWeiXinWebAPIDomain while it still holds the token list lock.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using Newtonsoft.Json;

namespace MineTec.ShellBLL
{
    /// <summary>
    /// One cached token per AppID. DomainCode is kept so a later refresh that passes no code can
    /// reuse it.
    /// </summary>
    public class CacheWeiXinToken
    {
        public string WeiXinToken { get; set; }
        public string AppID { get; set; }
        public string DomainCode { get; set; }
        public DateTime WeiXinTokenExpireTime { get; set; }

    }

    public static class TokenManager
    {
        /// <summary>
        /// 更换token
        /// </summary>
        /// <param name="appID"></param>
        public static void InvalidateToken(string appID)
        {
            // Dropping the entry forces the next GetWeiXinToken for this AppID to request a new
            // token.
            var model = CacheWeiXinTokenList.Find(x => x.AppID == appID);

            if (model != null)
            {
                CacheWeiXinTokenList.Remove(model);
            }
        }

        /// <summary>
        /// 获取微信服务的token
        /// </summary>
        /// <param name="AppID">微信服务平台生成提供服务的id</param>
        /// <returns>返回token字符串</returns>
        public static string GetWeiXinToken(string AppID, string DomainCode)
        {
            string weixintoken = string.Empty;

            try
            {
                //设置访问锁
                LockManage.LockFlagEnter(CacheWeiXinTokenList);

                // The cache is checked inside the lock so concurrent callers see one consistent
                // entry. GetWeiXinToken adds an entry only when none is found, so it keeps at most
                // one entry per AppID.
                CacheWeiXinToken cacheToken = CacheWeiXinTokenList.Find(x => x.AppID == AppID);
                //如果token不为空则查看是否过期
                if (cacheToken == null || DateTime.Now > cacheToken.WeiXinTokenExpireTime)
                {
                    // With no code supplied, the code stored in the expired entry is reused. With
                    // no entry at all, the code stays empty, the domain lookup returns empty, and
                    // only the "GetWeiXinDomain" log is written.
                    if (string.IsNullOrEmpty(DomainCode))
                    {
                        CacheWeiXinToken cachedToken = CacheWeiXinTokenList.Find(x => x.AppID == AppID);
                        if (cachedToken != null)
                        {
                            DomainCode = cachedToken.DomainCode;
                        }
                    }
                    //微信平台服务
                    var WechatWebAPIDomain = GetWeiXinWebAPIDomain(DomainCode);

                    if (!string.IsNullOrEmpty(WechatWebAPIDomain))
                    {
                        WechatWebAPIDomain = FileHelper.UrlCombine(WechatWebAPIDomain, "/API/AccessTokenAPI/GetAccessToken");
                        //请求获取TOKEN
                        int count = 0;
                        string err = string.Empty;
                        // Makes up to three attempts. Success leaves the loop through break, and
                        // err keeps the message from the last failed attempt.
                        while (string.IsNullOrEmpty(weixintoken) && count < 3)
                        {
                            count++;
                            // The request is rebuilt on each attempt, so the current shell access
                            // token is read again every time.
                            string request = new GetAccessTokenParam()
                            {
                                AppID = AppID,
                                Key = ShellBllGlobal.CompanyInfo.ID,
                                Token = ShellBllGlobal.GetAccessToken()
                            }.ToEncode();
                            request = SecretKeyCoding.AES.Encrypt(request);

                            var result = HttpHelper.Post(WechatWebAPIDomain, request);
                            if (result.Status)
                            {
                                if (result.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                                {
                                    AccessTokenModel accessToken = new AccessTokenModel();
                                    accessToken.ToDecode(SecretKeyCoding.AES.Decrypt(result.ResultParam.Result));
                                    if (cacheToken == null)
                                    {
                                        cacheToken = new CacheWeiXinToken();
                                        cacheToken.AppID = AppID;
                                        cacheToken.DomainCode = DomainCode;
                                        cacheToken.WeiXinToken = accessToken.Token;
                                        // The expiry is the current time plus Expires seconds,
                                        // with no margin. For example, Expires 7200 at 10:00:00
                                        // expires at 12:00:00, after which the next call fetches a
                                        // new token.
                                        cacheToken.WeiXinTokenExpireTime = DateTime.Now.AddSeconds(accessToken.Expires);
                                        CacheWeiXinTokenList.Add(cacheToken);
                                    }
                                    else
                                    {
                                        // An existing entry is updated in place, and its
                                        // DomainCode is left unchanged.
                                        cacheToken.WeiXinToken = accessToken.Token;
                                        cacheToken.WeiXinTokenExpireTime = DateTime.Now.AddSeconds(accessToken.Expires);
                                    }

                                    weixintoken = cacheToken.WeiXinToken;
                                    break;
                                }
                                else
                                {
                                    err = result.ResultParam.Msg;
                                }
                            }
                            else
                            {
                                err = result.StatusMessage;
                            }
                        }

                        if (string.IsNullOrEmpty(weixintoken))
                        {
                            MyLog.Record("GetWeiXinToken", "AppID:" + AppID + "Msg:" + err);
                        }
                    }
                    else
                    {
                        MyLog.Record("GetWeiXinDomain" + AppID, "DomainCode:" + DomainCode);
                    }
                }
                else
                {
                    // A cached token that has not expired is returned without making any request.
                    weixintoken = cacheToken.WeiXinToken;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                // The lock is released on every path, including after a recorded exception.
                LockManage.LockFlagExit(CacheWeiXinTokenList);
            }
            return weixintoken;
        }
        /// <summary>
        /// LockManage uses this list object itself as the lock key.
        /// </summary>
        private static List<CacheWeiXinToken> CacheWeiXinTokenList = new List<CacheWeiXinToken>();

        /// <summary>
        /// Maps a domain code to a WeiXin API domain. Entries are only ever added, and a failed
        /// lookup adds nothing, so it is tried again on the next call.
        /// </summary>
        private static Dictionary<string, string> CacheWeiXinDomainList = new Dictionary<string, string>();
        /// <summary>
        /// 获取微信平台域名
        /// </summary>
        /// <returns></returns>
        public static string GetWeiXinWebAPIDomain(string code)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(code))
            {
                try
                {
                    LockManage.LockFlagEnter(CacheWeiXinDomainList);

                    if (!CacheWeiXinDomainList.ContainsKey(code))
                    {
                        //获取微信平台域名
                        var request = new RequestParamModel()
                        {
                            Action = ActionOption.Add,
                            Content = code,
                            Token = ShellBllGlobal.GetAccessToken()
                        }.ToEncode();

                        var response = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/AccessTokenAPI/GetDomainByCode", request);
                        if (response.Status)
                        {
                            var requestResult = new RequestResultParam();
                            // The response body is decoded into a result object, and only its
                            // Result field is AES-decrypted.
                            requestResult.ToEntity(response.ResultString.ToDecode());

                            if (requestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                            {
                                DomainModel domain = new DomainModel();
                                domain.ToDecode(SecretKeyCoding.AES.Decrypt(requestResult.Result));
                                CacheWeiXinDomainList.Add(code, domain.DomainUrl);
                            }
                            else
                            {
                                MyLog.Record("GetWeixinWebDomain", requestResult.Msg);
                            }
                        }
                    }

                    // If the lookup failed, the key is still absent, so the indexer throws
                    // KeyNotFoundException. That exception is caught and recorded, leaving result
                    // empty.
                    result = CacheWeiXinDomainList[code];
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(CacheWeiXinDomainList);
                }
            }
            return result;
        }

        /// <summary>
        /// A single token is shared by every report-service caller. It is guarded by the named lock
        /// taken in GetReportServiceToken.
        /// </summary>
        private static string RSToken;
        private static DateTime RSTokenExpireTime;
        /// <summary>
        /// Fetches a new token when RSToken is empty or past its expiry. A non-Ok result code
        /// returns an empty string, and the finally block still releases the lock. A failed post
        /// changes nothing and returns the current RSToken, which is null before the first success.
        /// </summary>
        public static string GetReportServiceToken()
        {
            string lockName = "ResportAccessTokenLock";

            try
            {
                LockManage.LockFlagEnter(lockName);
                if (string.IsNullOrEmpty(RSToken) || DateTime.Now > RSTokenExpireTime)
                {
                    string url = ShellBllGlobal.GetWebDomain(ServiceTypeOption.RS) + "/API/AccessTokenAPI/GetAccessToken";
                    // The report service is asked with an empty AppID, and the company ID serves
                    // as the key.
                    string request = new GetAccessTokenParam() { AppID = string.Empty, Key = ShellBllGlobal.CompanyInfo.ID, Token = ShellBllGlobal.GetAccessToken() }.ToEncode();
                    request = SecretKeyCoding.AES.Encrypt(request);
                    var result = HttpHelper.Post(url, request);
                    if (result.Status)
                    {

                        if (result.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                        {
                            AccessTokenModel accessToken = new AccessTokenModel();
                            accessToken.ToDecode(SecretKeyCoding.AES.Decrypt(result.ResultParam.Result));
                            RSTokenExpireTime = DateTime.Now.AddSeconds(accessToken.Expires);
                            RSToken = accessToken.Token;
                        }
                        else
                        {
                            MyLog.Record("获取报表服务token失败", result.ResultString);
                            return string.Empty;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(lockName);
            }

            return RSToken;
        }

        /// <summary>
        /// Clearing the string makes the next GetReportServiceToken fetch a new token, whatever the
        /// stored expiry time.
        /// </summary>
        public static void InvalidateReportServiceToken()
        {
            RSToken = string.Empty;
        }
    }
}
