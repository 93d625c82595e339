/*
 * Fetches, caches and edits quick replies and their groups by posting encoded requests to the web
 * API's ShortcutReplyDataAPI endpoints. Every call follows one pattern. The payload and the access
 * token are wrapped in a RequestParamModel, encoded and posted, and the reply is decoded into a
 * RequestResultParam. Only the OK result code counts as success; transport errors and server
 * errors both go to ServerError.RecordServerError instead. The group list lives in one static
 * field shared by all instances: GetReply fills it on first use, GetReplyWithCode reads it, and
 * each successful edit sets it back to null so the next GetReply fetches again.
 */
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    public class ShortCutReplyManager
    {
        /// <summary>
        /// Null means not loaded yet. A list, even an empty one, means GetReply has already run, so
        /// the list is not fetched again until something sets this field back to null.
        /// </summary>
        private static List<ShortcutReplyGroupInFo> cacheList = null;

        public static List<ShortcutReplyGroupInFo> GetReply()
        {
            if (cacheList == null)
            {
                // The list is created before the request is sent. If the request or the server
                // fails, the empty list stays cached, and later calls return nothing without a new
                // request until ClearReplys or a successful edit resets it.
                cacheList = new List<ShortcutReplyGroupInFo>();

                string token = ShellBllGlobal.GetAccessToken();

                // The content is the signed-in user's ID, so the request asks for that user's
                // groups.
                string content = new RequestParamModel {
                     Action = ActionOption.Select,
                      Content = ShellBllGlobal.User.UserID,
                       Token= token
                }.ToEncode();

                var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/Get", content);
                if (httpResult.Status)
                {
                    RequestResultParam resultParam = new RequestResultParam();
                    // The response string is decoded first and then mapped onto the result object.
                    // Success is decided by the result code checked below, not by the HTTP status
                    // alone.
                    resultParam.ToEntity(httpResult.ResultString.ToDecode());
                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        string resultStr = resultParam.Result;
                        // The cache list is passed as the target of the decode, so on success the
                        // groups carried in the result string end up in cacheList.
                        CodingExtend.ToDecode<List<ShortcutReplyGroupInFo>>(cacheList, resultStr);
                    }
                    else
                    {
                        //统一处理服务器端返回的错误码
                        ServerError.RecordServerError(resultParam);
                    }
                }
                else
                {
                    //统一显示发送请求时的错误信息
                    ServerError.RecordServerError(httpResult);
                }
            }

            // Callers get the MakeNewEntity result built from the cache, not the static field
            // itself. When loading failed, this is built from the empty list.
            return cacheList.MakeNewEntity<List<ShortcutReplyGroupInFo>>();
        }

        /// <summary>
        /// Searches all cached groups for a reply whose Hotkey equals the code and returns the
        /// first match in group order. It never loads the cache, so it returns null until GetReply
        /// has run. The reply it returns is the cached object itself.
        /// </summary>
        public static ShortcutReplyInFo GetReplyWithCode(string code)
        {
            if (cacheList == null)
            {
                return null;
            }

            foreach (var item in cacheList)
            {
                var reply = item.ShortcutReplyList.Find(n => n.Hotkey == code);
                if (reply != null)
                {
                    return reply;
                }
            }

            return null;
        }

        /// <summary>
        /// Makes the next GetReply fetch from the server again.
        /// </summary>
        public static void ClearReplys()
        {
            cacheList = null;
        }

        public static List<ShortcutReplyInFo> cacheListOfHotCode = new List<ShortcutReplyInFo>();

        /// <summary>
        /// Posts the new group and returns the server's decoded version of it. On any failure the
        /// method returns the empty ShortcutReplyGroupInFo created first, not null, so callers can
        /// only tell failure by its contents.
        /// </summary>
        public ShortcutReplyGroupInFo AddReplyGroup(ShortcutReplyGroupInFo group)
        {
            ShortcutReplyGroupInFo result = new ShortcutReplyGroupInFo();

            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = group.ToEncode(), Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/AddGroup", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // The cache is dropped on success so that the next GetReply includes the new
                    // group.
                    cacheList = null;

                    string resultStr = resultParam.Result;
                    CodingExtend.ToDecode<ShortcutReplyGroupInFo>(result, resultStr);
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }

            return result;
        }

        /// <summary>
        /// Sends one group's changes. It returns true only when the server answers OK, and the
        /// cache is dropped in that case.
        /// </summary>
        public bool UpdateReplyGroup(ShortcutReplyGroupInFo group)
        {
            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = group.ToEncode(), Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/UpdateGroup", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    string resultStr = resultParam.Result;
                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }
            return false;
        }

        /// <summary>
        /// Posts one new reply and returns the server's decoded copy, or null on any failure. The
        /// cache is dropped on success so that the next GetReply includes the new reply.
        /// </summary>
        public ShortcutReplyInFo AddReply(ShortcutReplyInFo reply)
        {
            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = reply.ToEncode(), Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/AddShortcutReply", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    ShortcutReplyInFo result = new ShortcutReplyInFo();

                    string resultStr = resultParam.Result;
                    CodingExtend.ToDecode<ShortcutReplyInFo>(result, resultStr);
                    return result;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }

            return null;
        }

        /// <summary>
        /// Overload that posts a whole list of groups to SetGroup in one request. It returns true
        /// and drops the cache only on an OK answer.
        /// </summary>
        public bool UpdateReplyGroup(List<ShortcutReplyGroupInFo> list)
        {
            string content = new RequestParamModel {
                 Action = ActionOption.Select,
                  Content = list.ToEncode(),
                   Token = ShellBllGlobal.GetAccessToken()
            }.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/SetGroup", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    string resultStr = resultParam.Result;
                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }
            return false;
        }

        /// <summary>
        /// Posts a whole list of replies to SetShortcutReply in one request. The cache is dropped
        /// only on an OK answer.
        /// </summary>
        public bool UpdateReply(List<ShortcutReplyInFo> list)
        {
            string content = new RequestParamModel {
                 Action = ActionOption.Select,
                  Content = list.ToEncode(),
                   Token = ShellBllGlobal.GetAccessToken()
            }.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/SetShortcutReply", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    string resultStr = resultParam.Result;
                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }
            return false;
        }

        /// <summary>
        /// Sends one reply's changes and returns true only on an OK answer, dropping the cache in
        /// that case.
        /// </summary>
        public bool UpdateReply(ShortcutReplyInFo reply)
        {
            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = reply.ToEncode(), Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/UpdateShortcutReply", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    string resultStr = resultParam.Result;
                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }
            return false;
        }

        /// <summary>
        /// Deletes by ID alone: the content is just group.ID, not the encoded group. It returns
        /// true and drops the cache only on an OK answer.
        /// </summary>
        public bool DelGroup(ShortcutReplyGroupInFo group)
        {
            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = group.ID, Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/DeleteGroup", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;
                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }

            return false;
        }

        /// <summary>
        /// Deletes by ID alone: only reply.ID is sent. It returns true and drops the cache only on
        /// an OK answer.
        /// </summary>
        public bool DelReply(ShortcutReplyInFo reply)
        {
            string token = ShellBllGlobal.GetAccessToken();

            RequestParamModel reqModel = new RequestParamModel { Action = ActionOption.Select, Content = reply.ID, Token = token };
            string content = reqModel.ToEncode();

            var httpResult = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/ShortcutReplyDataAPI/DeleteShortcutReply", content);
            if (httpResult.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    cacheList = null;

                    return true;
                }
                else
                {
                    //统一处理服务器端返回的错误码
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                //统一显示发送请求时的错误信息
                ServerError.RecordServerError(httpResult);
            }
            return false;
        }
    }
}
