/*
 * Sends POST requests to the company web service at WebDomin plus a relative path, with the
 * current access token attached. Both public Post overloads go through PostImpl. PostImpl turns a
 * transport failure into an InnerServerError result, and it records any non-success reply before
 * returning it.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.ShellBLL
{
    public class CompanyServiceProxy
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards.
        /// </summary>
        private static CompanyServiceProxy _instance;

        public static CompanyServiceProxy Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CompanyServiceProxy();
                }
                return _instance;
            }
        }

        private RequestResultParam PostImpl(string path, object postContent)
        {
            RequestResultParam result = new RequestResultParam();
            var token = ShellBllGlobal.GetAccessToken();
            var rpath = ShellBllGlobal.WebDomin + path;
            HttpRequestResultParam cresult= null;
            // A dictionary gets a Token entry only when it lacks one, and that entry stays in the
            // caller's dictionary after the call.
            if (postContent is Dictionary<string, string>)
            {
                var content = postContent as Dictionary<string, string>;
                if (!content.ContainsKey("Token"))
                {
                    content.Add("Token", token);
                }
                cresult = HttpHelper.Post(rpath, content);
            }
            else
            {
                // Any other content is turned into text and wrapped with the Insert action and the
                // token, then encoded.
                var cstr = new RequestParamModel() { Action = ActionOption.Add, Content = Convert.ToString(postContent), Token = token }.ToEncode();
                cresult = HttpHelper.Post(rpath, cstr);
            }
            if (cresult.Status)
            {
                // A reply with a non-success code is recorded but still returned unchanged to the
                // caller.
                if (cresult.ResultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
                {
                    ServerError.RecordServerError(cresult.ResultParam);
                }
                return cresult.ResultParam;
            }
            else
            {
                // A transport failure becomes a fresh result carrying InnerServerError and the
                // HTTP status message.
                result.ResultCodeRefer = RequestResultCodeRefer.RequestFailed;
                result.Msg = cresult.StatusMessage;
                ServerError.RecordServerError(cresult);
                return result;
            }
        }

        public RequestResultParam Post(string path, Dictionary<string, string> postContent)
        {
            return this.PostImpl(path, postContent);
        }

        public RequestResultParam Post(string path, string postContent)
        {
            return PostImpl(path, postContent);
        }
    }
}
