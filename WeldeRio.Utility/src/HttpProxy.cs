/*
 * Keeps a shared, cached list of per-domain failure records and uses it to decide whether requests
 * to a domain are rerouted through a configured proxy address. The failure handlers classify an
 * HttpUtil status or an exception. Only connection and name-resolution failures create a record or
 * bump its count and timestamp. AutoSetProxy and the HttpHelper download methods consult
 * GetRequestLoserParam and rewrite the URL host when the record has OpenProxy set. A named lock
 * guards fetching the list, and a lock on the list object guards reading or changing it.
 */
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace WeldeRio.Utility
{
    public static class HttpProxy
    {
        /// <summary>
        /// Call this after Http.Url is set. For a non-HTTPS URL whose domain record has OpenProxy,
        /// it swaps the host in the URL for ProxyIP and adds a header named ProxyTargetHost
        /// carrying the original host. HTTPS URLs, or missing proxy settings, leave the request
        /// untouched.
        /// </summary>
        public static void AutoSetProxy(HttpUtil Http)
        {
            try
            {
                if (string.IsNullOrEmpty(UtilityGlobal.Param.ProxyIP) == false && string.IsNullOrEmpty(UtilityGlobal.Param.ProxyTargetHost) == false)
                {
                    if (Http.Url.ToLower().Contains("https://") == false)
                    {
                        RequestLoserParam Loser = GetRequestLoserParam(Http.Url);
                        if (Loser != null && Loser.OpenProxy)
                        {
                            string DomainUrl = HttpHelper.GetDomain(Http.Url);
                            if (string.IsNullOrEmpty(DomainUrl) == false)
                            {
                                int DomainIndex = Http.Url.IndexOf(DomainUrl, StringComparison.Ordinal);
                                if (DomainIndex >= 0)
                                {
                                    Http.Url = Http.Url.Remove(DomainIndex, DomainUrl.Length).Insert(DomainIndex, UtilityGlobal.Param.ProxyIP);
                                }
                                Http.AddHeader(UtilityGlobal.Param.ProxyTargetHost, DomainUrl);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// Fetches the list from the cache under a named lock. On first use it creates an empty
        /// list and registers it through InitCache.
        /// </summary>
        private static List<RequestLoserParam> GetCacheRequestLoser()
        {
            List<RequestLoserParam> Result = new List<RequestLoserParam>();
            string CacheKey = "CacheRequestLoserParamList";
            try
            {
                LockManage.LockFlagEnter(CacheKey);
                Result = CacheContainerManage.GetCache<List<RequestLoserParam>>(CacheKey);
                if (Result == null)
                {
                    Result = new List<RequestLoserParam>();
                    Result = CacheContainerManage.InitCache(CacheKey, Result);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(CacheKey);
            }
            return Result;
        }

        /// <summary>
        /// 请求流失处理
        /// </summary>
        /// <param name="Http"></param>
        public static void RequestLoserHandler(HttpUtil Http)
        {
            if (Http != null && string.IsNullOrEmpty(Http.Url) == false)
            {
                List<RequestLoserParam> All = GetCacheRequestLoser();
                if (All != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(All);
                        HttpRequestCodeReferOption Action = Http.StatusCode;
                        // Only connection failures and domain errors count; any other status
                        // leaves the list unchanged.
                        if (Action == HttpRequestCodeReferOption.NotLink || Action == HttpRequestCodeReferOption.DomainError)
                        {
                            string DomainUrl = HttpHelper.GetDomain(Http.Url);
                            // Failures against the proxy address itself are not recorded, which
                            // matters once a URL has already been rewritten to ProxyIP.
                            if (string.IsNullOrEmpty(DomainUrl) == false && DomainUrl != UtilityGlobal.Param.ProxyIP)
                            {
                                var MyRequest = All.Find(x => x.DomainUrl == DomainUrl);
                                if (MyRequest == null)
                                {
                                    MyRequest = new RequestLoserParam();
                                    MyRequest.DomainUrl = DomainUrl;
                                    All.Add(MyRequest);
                                }
                                // Each qualifying failure adds one to the domain's count and
                                // stamps the time; three connection failures to one host give
                                // LoserCount 3.
                                MyRequest.LoserCount += 1;
                                MyRequest.LastLoserTime = DateTime.Now;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(All);
                    }
                }
            }
        }

        /// <summary>
        /// 请求流失处理
        /// </summary>
        /// <param name="ExMsg"></param>
        /// <param name="Url"></param>
        public static void RequestLoserHandler(Exception ExMsg, string Url)
        {
            if (ExMsg != null && string.IsNullOrEmpty(ExMsg.Message) == false && string.IsNullOrEmpty(Url) == false)
            {
                List<RequestLoserParam> All = GetCacheRequestLoser();
                if (All != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(All);
                        // Exceptions default to RequestError, which is not counted. A
                        // name-resolution match sets DomainError; a connect-failure match is
                        // checked second, sets NotLink, and wins if both match. Each test checks
                        // either a fixed message text or the WebException status.
                        HttpRequestCodeReferOption Action = HttpRequestCodeReferOption.RequestError;
                        if (ExMsg.Message.Contains("无法解析此远程名称") || (ExMsg is WebException && ((WebException)ExMsg).Status == WebExceptionStatus.NameResolutionFailure))
                        {
                            Action = HttpRequestCodeReferOption.DomainError;
                        }
                        if (ExMsg.Message.Contains("无法连接到远程服务器") || (ExMsg is WebException && ((WebException)ExMsg).Status == WebExceptionStatus.ConnectFailure))
                        {
                            Action = HttpRequestCodeReferOption.NotLink;
                        }
                        if (Action == HttpRequestCodeReferOption.NotLink || Action == HttpRequestCodeReferOption.DomainError)
                        {
                            string DomainUrl = HttpHelper.GetDomain(Url);
                            if (string.IsNullOrEmpty(DomainUrl) == false && DomainUrl != UtilityGlobal.Param.ProxyIP)
                            {
                                var MyRequest = All.Find(x => x.DomainUrl == DomainUrl);
                                if (MyRequest == null)
                                {
                                    MyRequest = new RequestLoserParam();
                                    MyRequest.DomainUrl = DomainUrl;
                                    All.Add(MyRequest);
                                }
                                MyRequest.LoserCount += 1;
                                MyRequest.LastLoserTime = DateTime.Now;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(All);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the record for Url's domain, or null when no record exists or the domain cannot
        /// be parsed; callers treat null as no proxying.
        /// </summary>
        public static RequestLoserParam GetRequestLoserParam(string Url)
        {
            RequestLoserParam MyRequest = null;
            List<RequestLoserParam> All = GetCacheRequestLoser();
            try
            {
                LockManage.LockFlagEnter(All);
                string DomainUrl = HttpHelper.GetDomain(Url);
                if (string.IsNullOrEmpty(DomainUrl) == false)
                {
                    MyRequest = All.Find(x => x.DomainUrl == DomainUrl);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(All);
            }
            return MyRequest;
        }
    }
}
