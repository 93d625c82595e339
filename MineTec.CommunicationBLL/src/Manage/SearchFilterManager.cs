/*
 * Reads, deletes and saves filter configurations through a server web API. Each method wraps its
 * content and a fresh access token in a request model, encodes it, posts it to the domain plus an
 * endpoint path, then decodes the reply and checks its result code. Failures are passed to
 * ServerError, and the method returns a fallback: an empty list, false or null. The typed overload
 * calls the parameterless one, so it makes one server request and filters the result locally.
 */
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;


namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 搜索检索管理
    /// （基于服务器）
    /// </summary>
    public class SearchFilterManager
    {
        /// <summary>
        /// 根据类型获取筛选URL
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<FilterConfigInFo> GetSearchFilters(FilterConfigTypeOption type)
        {
            // Every call fetches the full list from the server and then keeps only entries of the
            // requested type. A failed fetch gives an empty list, so this also returns an empty
            // list rather than throwing.
            List<FilterConfigInFo> FilterConfigs = GetSearchFilters().FindAll(delegate (FilterConfigInFo x)
            {
                return x.FilterConfigType == type;
            });
            if (FilterConfigs != null)
            {
                return FilterConfigs.MakeNewEntity();
            }
            return FilterConfigs;
        }
        /// <summary>
        /// 获取全部筛选URL
        /// </summary>
        /// <returns></returns>
        public List<FilterConfigInFo> GetSearchFilters()
        {
            List<FilterConfigInFo> FilterConfigs = new List<FilterConfigInFo>();

            string Token = ShellBllGlobal.GetAccessToken();

            RequestParamModel Param = new RequestParamModel();
            Param.Action = ActionOption.Select;
            // The content is the current user's ID, passed as is. Delete and Set encode their
            // content before assigning it.
            Param.Content = ShellBllGlobal.User.UserID;
            Param.Token = Token;

            string url = ShellBllGlobal.WebDomin + "/API/FilterConfigDataAPI/Get";
            // The whole request model is encoded into the post body. The reply is decoded with
            // ToDecode before its JSON is parsed, so both directions use the same encoding pair.
            string postString = Param.ToEncode();

            HttpRequestResultParam Result = HttpHelper.Post(url, postString, 0);

            // A false Status means the HTTP call itself failed, so the raw HTTP result is
            // recorded. A non-Ok code is a failure reported by the server and is recorded from the
            // parsed reply.
            if (Result.Status)
            {
                RequestResultParam RequestResult = new RequestResultParam();
                JsonExtend.ToEntity(RequestResult, Result.ResultString.ToDecode());
                if (RequestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    string resultdata = RequestResult.Result;
                    // The server's Result payload is decoded into the list created above. On every
                    // failure path that list stays empty.
                    CodingExtend.ToDecode(FilterConfigs, resultdata);
                }
                else
                {
                    ServerError.RecordServerError(RequestResult);
                }
            }
            else
            {
                ServerError.RecordServerError(Result);
            }
            return FilterConfigs;
        }
        /// <summary>
        /// 删除检索URL
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteSearchFilter(string id)
        {

            string Token = ShellBllGlobal.GetAccessToken();

            RequestParamModel Param = new RequestParamModel();
            Param.Action = ActionOption.Select;
            // The id is encoded before being wrapped, just as the model is in SetSearchFilter.
            Param.Content = id.ToEncode();
            Param.Token = Token;

            string url = ShellBllGlobal.WebDomin + "/API/FilterConfigDataAPI/Delete";
            string postString = Param.ToEncode();

            HttpRequestResultParam Result = HttpHelper.Post(url, postString, 0);

            if (Result.Status)
            {
                RequestResultParam RequestResult = new RequestResultParam();
                JsonExtend.ToEntity(RequestResult, Result.ResultString.ToDecode());
                if (RequestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    return true;
                }
                else
                {
                    ServerError.RecordServerError(RequestResult);
                }
            }
            else
            {
                ServerError.RecordServerError(Result);
            }
            // False covers both a transport failure and a non-Ok code. Callers can tell them apart
            // only through what ServerError recorded.
            return false;

        }

        /// <summary>
        /// 新增检索URL
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public FilterConfigInFo SetSearchFilter(FilterConfigInFo model)
        {

            string Token = ShellBllGlobal.GetAccessToken();

            RequestParamModel Param = new RequestParamModel();
            Param.Action = ActionOption.Select;
            Param.Content = model.ToEncode();
            Param.Token = Token;

            string url = ShellBllGlobal.WebDomin + "/API/FilterConfigDataAPI/Set";
            string postString = Param.ToEncode();

            HttpRequestResultParam Result = HttpHelper.Post(url, postString, 0);

            if (Result.Status)
            {
                RequestResultParam RequestResult = new RequestResultParam();
                JsonExtend.ToEntity(RequestResult, Result.ResultString.ToDecode());
                if (RequestResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // The returned object is built from the server's reply, not from the model
                    // passed in.
                    FilterConfigInFo rtn = new FilterConfigInFo();
                    CodingExtend.ToDecode(rtn, RequestResult.Result);
                    return rtn;
                }
                else
                {
                    ServerError.RecordServerError(RequestResult);
                }
            }
            else
            {
                ServerError.RecordServerError(Result);
            }
            // Null means either the request failed or the server reported a non-Ok code.
            return null;

        }
    }

}
