/*
 * Posts requests to the report service with a token from TokenManager. It repeats a request only
 * when the service rejects the token.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility.Model;
using WeldeRio.Utility;
using MineTec.CompanyModel;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.ShellBLL
{
    public class ReportServiceProxy
    {
        private static ReportServiceProxy _instance;

        /// <summary>      
        /// 问题请求最大次数     
        /// </summary>     
        private static readonly int MaxRequestRetryTimes = 3;

        public static ReportServiceProxy Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ReportServiceProxy();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Example: with the limit of 3, the loop runs for retryTimes 3, 2 and 1. If every reply is
        /// AuthTokenError, the token is refreshed after each one and the third such result is
        /// returned. Any other error code, or a transport failure, is recorded and ends the loop at
        /// once.
        /// </summary>
        public RequestResultParam Post(string path, object postContent)
        {
            RequestResultParam result = new RequestResultParam();
            var token = TokenManager.GetReportServiceToken();

            var rpath = FileHelper.UrlCombine(ShellBllGlobal.GetWebDomain(ServiceTypeOption.RS), path);

            int retryTimes = MaxRequestRetryTimes;
            HttpRequestResultParam cresult = new HttpRequestResultParam();
            while (retryTimes-- > 0)
            {
                if (postContent is string)
                {
                    var cstr = new RequestParamModel() { Action = ActionOption.Add, Content = postContent as string, Token = token }.ToEncode();
                    cresult = HttpHelper.Post(rpath, cstr);
                }
                else if (postContent is Dictionary<string, string>)
                {
                    var content = postContent as Dictionary<string, string>;
                    // Unlike the company proxy, an existing Token entry is overwritten, so each
                    // new attempt sends the refreshed token. The caller's dictionary keeps it
                    // afterwards.
                    content["Token"] = token;
                    cresult = HttpHelper.Post(rpath, content);
                }

                if (cresult.Status)
                {
                    result = new RequestResultParam();
                    // The reply string is decoded and parsed into a new result instead of being
                    // read from ResultParam.
                    result.ToEntity(CodingExtend.ToDecode(cresult.ResultString));

                    if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        return result;
                    }
                    else if (result.ResultCodeRefer == RequestResultCodeRefer.TokenError)
                    {
                        // Invalidating first makes the next GetReportServiceToken call fetch a new
                        // token instead of returning the rejected one.
                        TokenManager.InvalidateReportServiceToken();
                        token = TokenManager.GetReportServiceToken();
                        continue;
                    }
                    else
                    {
                        ServerError.RecordServerError(result);
                        break;
                    }
                }
                else
                {
                    result.ResultCodeRefer = RequestResultCodeRefer.RequestFailed;
                    result.Msg = cresult.StatusMessage;
                    ServerError.RecordServerError(cresult);
                    break;
                }
            }
            return result;
        }
    }
}
