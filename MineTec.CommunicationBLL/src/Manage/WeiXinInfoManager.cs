/*
 * Gives the client one shared access point for its WeChat official-account work: account
 * configuration, customer profile edits, groups and tags, material and QR-code queries, outgoing
 * messages and the forced-invite quota. Almost every method builds a dictionary, a JSON string or
 * a paging filter and posts it through a service proxy, with the current user from ShellBllGlobal
 * attached. Success always means the result code is RequestResultCodeRefer.Ok, and failures come
 * back as false, an empty model or an error string rather than as exceptions. Several results are
 * kept in instance lists and dictionaries on the single instance and are filled lazily on first
 * use. Tag and holder changes also patch the cached client entry and raise events, so other views
 * can refresh.
 */
using MineTec.ReportModel.ReportModels;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ConfigModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    using MineTec.CompanyModel.ParamModel;
    using WeldeRio.Utility;
    using WeldeRio.Utility.ConvertEntity;
    using System;
    using MineTec.CompanyModel.SessionModel;
    using MineTec.WeiXinModel.ClientModel;
    using System.Collections.Concurrent;
    using MineTec.WeiXinModel;
    using MineTec.WeiXinModel.ParamModel;
    using MineTec.CompanyModel;
    using System.Text;

    /// <summary>
    /// All caches below are instance fields, so they are shared through the one object that
    /// CreateInstance hands out.
    /// </summary>
    public class WeiXinInfoManager
    {
        /// <summary>
        /// Holds the single instance. It stays null until CreateInstance is first called.
        /// </summary>
        private static WeiXinInfoManager _instance = null;

        /// <summary>
        /// Creates the manager on the first call and returns that same object afterwards. The
        /// private constructor makes this the only way to get an instance.
        /// </summary>
        public static WeiXinInfoManager CreateInstance()
        {
            if (_instance == null)
            {
                _instance = new WeiXinInfoManager();
            }
            return _instance;
        }
        /// <summary>
        /// 微信客服的appId
        /// </summary>
        public List<WeiXinMPConfigInFo> WeiXinAppInfoList = new List<WeiXinMPConfigInFo>();
        /// <summary>
        /// 所有微信分组
        /// </summary>
        public Dictionary<string, List<WeiXinGroupInFo>> AppWeixinGroupDic = new Dictionary<string, List<WeiXinGroupInFo>>();
        /// <summary>
        /// Activity-report rows. GetWeixinGuestReportInfo fills this list and serves it again while
        /// it is non-empty.
        /// </summary>
        List<WeiXinGuestReportInFo> GuestReportInfoList = new List<WeiXinGuestReportInFo>();
        /// <summary>
        /// 所有标签
        /// </summary>
        List<GuestTagReportInFo> TagReportInfoList = new List<GuestTagReportInFo>();
        /// <summary>
        /// 所有微信App
        /// </summary>
        private Dictionary<string, WeiXinMPConfigInFo> _weixinMPDic = new Dictionary<string, WeiXinMPConfigInFo>();
        /// <summary>
        /// Forced-invite quota per appID. Only non-zero values from requestInviteLeft are stored
        /// here, and ReduceLeft counts them down.
        /// </summary>
        private Dictionary<string, int> AppInventLeftDic = new Dictionary<string, int>();
        /// <summary>
        /// Message IDs already charged against the invite quota. The list is shared by all apps and
        /// is never cleared.
        /// </summary>
        private List<string> MsgIDList = new List<string>();
        private WeiXinInfoManager()
        {
        }

        /// <summary>
        /// Raised after SetWeixinTagID succeeds. It carries the client openid, the appid and the
        /// new comma-joined tag IDs.
        /// </summary>
        public event EventHandler<ClientTagChangedEventArgs> ClientTagChangedEvent;

        /// <summary>
        /// Raised after SetWeixinLastUser succeeds. It carries the client, the app and the new
        /// holder's ID and name.
        /// </summary>
        public event EventHandler<ClientUserChangedEventArgs> ClientUserChangedEvent;

        /// <summary>
        /// Loads the account list from the server the first time it is found empty. Entries with an
        /// empty AppID are then removed from the shared list itself, and the caller gets whatever
        /// MakeNewEntity builds from the filtered list.
        /// </summary>
        public List<WeiXinMPConfigInFo> GetWeiXinMPInfoList()
        {
            if (WeiXinAppInfoList.Count == 0)
            {
                GetAppInfo();
            }
            // This filter changes WeiXinAppInfoList in place, so every later lookup in this class
            // also skips accounts that have no AppID.
            WeiXinAppInfoList.RemoveAll(n => string.IsNullOrEmpty(n.AppID));
            return WeiXinAppInfoList.MakeNewEntity();
        }

        /// <summary>
        /// Returns only service accounts, certified or not. When valid is true it first keeps only
        /// accounts whose status is Open. For example, an Open subscription account is dropped, and
        /// so is a Closed service account when valid is true.
        /// </summary>
        public List<WeiXinMPConfigInFo> GetAllServerApp(bool valid = false)
        {
            List<WeiXinMPConfigInFo> RetList = GetWeiXinMPInfoList();
            if (valid)
            {
                RetList = RetList.FindAll(n => n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open);
            }
            RetList = RetList.FindAll(n => n.WeiXinMPType == WeiXinMPConfigTypeOption.ServeCertified || n.WeiXinMPType == WeiXinMPConfigTypeOption.Serve);
            return RetList;
        }

        /// <summary>
        /// An empty appID returns null before anything is fetched. Otherwise the list is loaded on
        /// demand and searched, and an unknown ID also gives null.
        /// </summary>
        public WeiXinMPConfigInFo GetWeixinInfo(string appID)
        {
            if (string.IsNullOrEmpty(appID))
            {
                return null;
            }

            if (WeiXinAppInfoList.Count == 0)
            {
                GetAppInfo();
            }
            return WeiXinAppInfoList.Find(n => n.AppID == appID);
        }

        /// <summary>
        /// Builds _weixinMPDic from the account list once, the first time it is found empty, and it
        /// is not rebuilt afterwards. An ID that is not in the dictionary returns the fixed
        /// placeholder name. A null appId makes ContainsKey throw.
        /// </summary>
        public string GetAppNameById(string appId)
        {
            if (_weixinMPDic.Count == 0)
            {
                foreach (var wem in GetWeiXinMPInfoList())
                {
                    // Dictionary.Add throws on a repeated AppID. The exception is recorded and the
                    // loop goes on, so the first account with a given ID is the one kept.
                    try
                    {
                        _weixinMPDic.Add(wem.AppID, wem);
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                }
            }

            if (_weixinMPDic.ContainsKey(appId))
            {
                return _weixinMPDic[appId].Name;
            }
            return "未知公众号";
        }
        /// <summary>
        /// 获取所有应用信息
        /// </summary>
        public void GetAppInfo()
        {
            RequestParamModel Param = new RequestParamModel();
            Param.Action = ActionOption.Select;
            Param.Content = string.Empty;
            // The request is authorised with the shell's current access token, so it depends on
            // the session being set up first.
            Param.Token = ShellBllGlobal.GetAccessToken();

            string url = ShellBllGlobal.WebDomin + "/API/WeiXinMPConfigAPI/Get";
            string content = Param.ToEncode(CodingTypeOption.Json);

            HttpRequestResultParam resultParam = HttpHelper.Post(url, content);

            // There are two failure levels. Status false means the HTTP call itself failed, and a
            // non-Ok code means the server rejected the request. Each level is passed to a
            // different overload of RecordServerError.
            if (resultParam.Status)
            {
                if (resultParam.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    List<WeiXinMPConfigInFo> curTaglist = new List<WeiXinMPConfigInFo>();
                    WeiXinAppInfoList.Clear();
                    curTaglist.ToDecode(resultParam.ResultParam.Result, CodingTypeOption.Json);
                    // The field now points to a new list object. Anyone still holding the old
                    // reference keeps the cleared list.
                    WeiXinAppInfoList = curTaglist;
                }
                else
                {
                    ServerError.RecordServerError(resultParam.ResultParam);
                }
            }
            else
            {
                ServerError.RecordServerError(resultParam);
            }
        }
        /// <summary>
        /// Resolves the domain code that the upload methods need to choose a token and a host. If
        /// the appid is not known yet, the account list is reloaded once before a second lookup. If
        /// it is still missing, the result is an empty string.
        /// </summary>
        public string GetWeixinDomainCode(string appid)
        {
            string domaincode = string.Empty;
            // Each call to GetWeiXinMPInfoList filters the shared list again and builds a new
            // result. That is why the existence check and the Find below each work on a fresh
            // list.
            if (!GetWeiXinMPInfoList().Exists(n => n.AppID == appid))
            {
                GetAppInfo();
            }
            if (GetWeiXinMPInfoList().Exists(n => n.AppID == appid))
            {
                domaincode = GetWeiXinMPInfoList().Find(n => n.AppID == appid).DomainCode;
            }
            return domaincode;
        }

        /// <summary>
        /// 获取微信公众号名字  
        /// </summary>
        /// <param name="appid"></param>
        /// <returns></returns>
        public string GetWeixinAppName(string appid)
        {
            // Only forwards to GetAppNameById, so the same one-time dictionary and the same
            // fallback name apply.
            return GetAppNameById(appid);
        }
        /// <summary>
        /// 获取微信客户信息  用于微信侧栏中获取信息
        /// </summary>
        /// <param name="openID"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public WeiXinClientInFo GetClientWeiXinInfo(string openID, string appid, bool SyncStatus = false)
        {
            WeiXinClientInFo Model = new WeiXinClientInFo();
            // The same key is rebuilt in SetWeixinTagID and SetWeixinLastUser so they can patch
            // this cached object, so the three must stay in step.
            string singleId = "CacheWeiXinClientInFo" + openID;
            try
            {
                // The lock is per key, so concurrent calls for the same client wait here while
                // other clients go on. The finally block below always releases it, even when the
                // request or the decode throws.
                LockManage.LockFlagEnter(singleId);
                Model = CacheContainerManage.GetCache<WeiXinClientInFo>(singleId);
                if ((Model == null) || SyncStatus)
                {
                    RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/FindClient", openID, appid);

                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        if (Model == null)
                        {
                            Model = new WeiXinClientInFo();
                        }
                        // When SyncStatus is set and an entry already exists, the fresh data is
                        // decoded into the cached object itself before it is stored again.
                        Model.ToDecode(resultParam.Result, CodingTypeOption.Json);
                        // InitTempCache stores the model with a lifetime argument of 3 and returns
                        // the stored object. The method returns that object, so later edits reach
                        // the cache.
                        Model = CacheContainerManage.InitTempCache<WeiXinClientInFo>(singleId, Model, 3d);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(singleId);
            }
            return Model;
        }
        /// <summary>
        /// 发送客户信息给好友
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="openID"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SendWeixinMessage(string appid, string openID, string msg)
        {
            string param1 = new WeiXinSendMessageParam
            {
                AppID = appid,
                OpenID = openID,
                Content = msg,
                MsgType = MsgTypeOption.text,
                UserID = ShellBllGlobal.User.UserID,
                UserName = ShellBllGlobal.User.UserName,
                UserHeadUrl = ShellBllGlobal.User.HeadImgUrl
            }.ToEncode(CodingTypeOption.Json);

            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/SendMessage", param1, appid);

            return (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok);
        }
        /// <summary>
        /// 设置手机号
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="phoneNum"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public string SetPhone(string openid, string phoneNum, string appid)
        {
            string strError = string.Empty;

            Dictionary<string,string> param = new Dictionary<string,string>();
            param.Add("OpenID", openid);
            param.Add("Phone", phoneNum);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            // This is the only profile setter that calls the four-argument Post overload, with an
            // empty string as the last argument.
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientPhone", param, appid, string.Empty);
            if (resultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                strError = string.Format("修改访客电话号码失败&{0}", resultParam.Msg);
                MyLog.Record("修改访客电话号码失败", resultParam.Msg);
            }

            return strError;
        }
        /// <summary>
        /// 设置年龄
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="age"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public bool SetAge(string openid, int age, string appid)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openid);
            param.Add("Age", age.ToString());
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            return WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientAge", param, appid).ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 设置备注
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="Comment"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public bool SetComment(string openid, string Comment, string appid)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openid);
            param.Add("Comment", Comment);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            return WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientComment", param, appid).ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 设置备注(姓名)
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="Remark"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public bool SetRemark(string openid, string Remark, string appid)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openid);
            param.Add("Remark", Remark);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientRemark", param, appid);
            //设置最近联系人备注
            Dictionary<string, string> remarkParam = new Dictionary<string, string>();
            remarkParam.Add("GuestID", openid);
            remarkParam.Add("Name", Remark);
            CompanyServiceProxy.Instance.Post("/API/RecentContactDataAPI/SetRecentContactName", remarkParam);
            return resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 修改微信号(字母)
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="WeixinID"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public bool SetWeixinID(string openid, string WeixinID, string appid)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openid);
            param.Add("WeiXinCode", WeixinID);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            return WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientWeiXinCode", param, appid).ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 获取微信访客的所有分组
        /// </summary>
        /// <param name="appid"></param>
        /// <returns></returns>
        public List<WeiXinGroupInFo> GetWeixinGroup(string openID, string appid)
        {
            List<WeiXinGroupInFo> weixinGroupList = new List<WeiXinGroupInFo>();

            if (AppWeixinGroupDic.ContainsKey(appid))
            {
                // The cached list object itself is returned, so a caller that changes it also
                // changes the cache.
                weixinGroupList = AppWeixinGroupDic[appid];
            }
            else
            {
                RequestResultParam resultParam =  WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/GetGroup",openID, appid);
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    string result = resultParam.Result;
                    weixinGroupList.ToDecode(result, CodingTypeOption.Json);
                    // The list is stored only after an Ok response, so a failed fetch is tried
                    // again on the next call.
                    AppWeixinGroupDic.Add(appid, weixinGroupList);
                }
            }
            return weixinGroupList;
        }
        /// <summary>
        /// 设置分组
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="groupID"></param>
        public void SetWeixinGroup(string openid, string appid, string groupID)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("GroupID", groupID);
            param.Add("OpenID", openid);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientGroup", param, appid);
        }
        /// <summary>
        /// 修改是否关注值
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="isAttend"></param>
        public void SetWeixinSubscribe(string openid, string appid, bool isAttend)
        {
            GuestSubscribeTypeOption subscribeType;
            if (isAttend)
            {
                subscribeType = GuestSubscribeTypeOption.All;
            }
            else
            {
                subscribeType = GuestSubscribeTypeOption.NotSubscribe;
            }
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Subscribe", subscribeType.ToString());
            param.Add("OpenID", openid);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientSubscribe", param, appid);
        }
        /// <summary>
        /// 修改客户标签ID
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="tagList"></param>
        /// <returns></returns>
        public bool SetWeixinTagID(string openid, string appid, List<GuestTagInFo> tagList)
        {
            string tagID = string.Empty;
            string tagName = string.Empty;
            int tagQuotient = 0;
            foreach (GuestTagInFo gt in tagList)
            {
                // A comma goes in only before the second and later items, so the joined string
                // never starts or ends with one.
                if (!string.IsNullOrEmpty(tagID))
                {
                    tagID += ",";
                }
                tagID += gt.ID;

                if (!string.IsNullOrEmpty(tagName))
                {
                    tagName += ",";
                }
                tagName += gt.Title;

                tagQuotient += gt.Quotient;
            }
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openid);
            param.Add("TagID", tagID);
            param.Add("TagName", tagName);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            param.Add("QuotientTotal", tagQuotient.ToString());
            MyLog.Record("TagID:", tagID);
            MyLog.Record("TagName", tagName);
            var result = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTag", param, appid).ResultCodeRefer == RequestResultCodeRefer.Ok;
            // Only after a successful save is the tag set copied to the report service, the cached
            // profile updated and the event raised. The report call's result is not checked.
            if (result)
            {
                Dictionary<string, string> param2 = new Dictionary<string, string>();
                param2.Add("GuestID", openid);
                param2.Add("TagID", tagID);
                param2.Add("AppID", appid);
                ReportServiceProxy.Instance.Post("API/GuestDataAPI/SetGuestTag", param2);
                // Only an entry that already exists is patched. The cached object is changed in
                // place, so later GetClientWeiXinInfo calls see the new tags without a refetch.
                WeiXinClientInFo cached = CacheContainerManage.GetCache<WeiXinClientInFo>("CacheWeiXinClientInFo" + openid);
                if (cached != null)
                {
                    cached.ClientTagID = tagID;
                    cached.TagQuotientTotal = tagQuotient;
                }

                if (ClientTagChangedEvent != null)
                {
                    ClientTagChangedEventArgs e = new ClientTagChangedEventArgs();
                    e.ClientID = openid;
                    e.AppID = appid;
                    e.NewTagIDS = tagID;
                    ClientTagChangedEvent(this, e);
                }
            }
            return result;
        }
        /// <summary>
        ///  修改会话持有人
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="lastUserID"></param>
        /// <param name="lastUserName"></param>
        /// <returns></returns>
        public string SetWeixinLastUser(string openid, string appid, string lastUserID, string lastUserName)
        {
            string result = string.Empty;

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("LastUserID", lastUserID);
            param.Add("LastUserName", lastUserName);
            param.Add("OpenID", openid);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);

            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientUser", param, appid);
            if (resultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
            {
                result = resultParam.Msg;
            }

            // This repeats the Ok test above as a separate check, and it is where every
            // success-side step happens.
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                WeiXinClientInFo cached = CacheContainerManage.GetCache<WeiXinClientInFo>("CacheWeiXinClientInFo" + openid);
                if (cached != null)
                {
                    cached.LastUserID = lastUserID;
                    cached.LastUserName = lastUserName;
                }

                if (ClientUserChangedEvent != null)
                {
                    ClientUserChangedEventArgs e = new ClientUserChangedEventArgs();
                    e.ClientID = openid;
                    e.AppID = appid;
                    e.UserName = lastUserName;
                    e.UserID = lastUserID;
                    ClientUserChangedEvent(this, e);
                }

                setCount += 1;
            }
            return result;
        }
        /// <summary>
        /// A static field, so the count is shared by every instance. Only a successful
        /// SetWeixinLastUser adds to it.
        /// </summary>
        static int setCount;
        /// <summary>
        /// 获取活动报表相关信息
        /// </summary>
        /// <returns></returns>
        public List<WeiXinGuestReportInFo> GetWeixinGuestReportInfo()
        {
            if (GuestReportInfoList != null && GuestReportInfoList.Count > 0)
            {
                return GuestReportInfoList;
            }
            RequestResultParam resultParam = ReportServiceProxy.Instance.Post("/API/WeiXinReportDataAPI/GetWeiXinGuestReport", ShellBllGlobal.CompanyInfo.ID);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                GuestReportInfoList.ToDecode(resultParam.Result, CodingTypeOption.Json);
            }
            return GuestReportInfoList;
        }
        /// <summary>
        /// 根据手机号获取访客信息
        /// </summary>
        /// <returns></returns>
        public GuestInFo GetWeixinGuestInfoByPhone(string phone)
        {
            GuestInFo model = new GuestInFo();
            RequestResultParam resultparam = ReportServiceProxy.Instance.Post("API/GuestDataAPI/FindGuestByPhone", phone);
            if (resultparam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                model.ToDecode(resultparam.Result, CodingTypeOption.Json);
            }
            return model;
        }
        /// <summary>
        /// 获取标签相关信息
        /// </summary>
        /// <returns></returns>
        public List<GuestTagReportInFo> GetTagReportInfo()
        {
            RequestResultParam resultParam = ReportServiceProxy.Instance.Post("/API/GuestDataAPI/GetGuestTagReport", ShellBllGlobal.CompanyInfo.ID);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                TagReportInfoList = new List<GuestTagReportInFo>();
                TagReportInfoList.ToDecode(resultParam.Result, CodingTypeOption.Json);
            }
            return TagReportInfoList;
        }

        /// <summary>
        /// 获取二维码列表（根据条件获取）
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="mediaType"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchStr"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public PagingResult GetFansCode(string appid, MaterialTypeOption mediaType, int pageNum, int pageSize, string searchStr, string groupID)
        {
            PagingResult Model = new PagingResult();

            string strRequest = string.Empty;

            if (!string.IsNullOrEmpty(searchStr))
            {
                // Single quotes in the search text are doubled so that a quote stays part of the
                // literal and does not end the string.
                strRequest = " Name LIKE '%" + searchStr.Replace("'", "''") + "%'";
                if (!string.IsNullOrEmpty(groupID))
                {
                    strRequest += " AND";
                }
            }
            if (!string.IsNullOrEmpty(groupID))
            {
                strRequest += " GroupID='" + groupID.Replace("'", "''") + "'";
            }
            strRequest += " order by CreateTime desc";

            // A request that fails leaves Model as a new, empty PagingResult, so callers get an
            // empty page rather than null.
            string param1 = new PagingParam() { PageIndex = pageNum, PageSize = pageSize, Content = strRequest }.ToEncode(CodingTypeOption.Json);
            RequestResultParam QRTempResultparam = WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/GetQRTemp", param1, appid);
            if (QRTempResultparam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                Model.ToDecode(QRTempResultparam.Result, CodingTypeOption.Json);
            }
            return Model;
        }
        /// <summary>
        /// 获取二维码列表（根据条件获取）
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="mediaType"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchStr"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public PagingResult GetCode(string appid, MaterialTypeOption mediaType, int pageNum, int pageSize, string searchStr, string groupID)
        {
            PagingResult Model = new PagingResult();

            string strRequest = string.Empty;

            if (!string.IsNullOrEmpty(searchStr))
            {
                strRequest = " Title LIKE '%" + searchStr.Replace("'", "''") + "%'";
                // " AND" is added only when both conditions will be present. The group clause that
                // follows starts with its own space.
                if (!string.IsNullOrEmpty(groupID))
                {
                    strRequest += " AND";
                }
            }
            if (!string.IsNullOrEmpty(groupID))
            {
                strRequest += " GroupID='" + groupID.Replace("'", "''") + "'";
            }
            strRequest += " order by CreateTime desc";

            string param1 = new PagingParam() { PageIndex = pageNum, PageSize = pageSize, Content = strRequest }.ToEncode(CodingTypeOption.Json);
            RequestResultParam QRparam = WeiXinServiceProxy.Instance.Post("/API/QrcodeDataAPI/Get", param1, appid);
            if (QRparam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                Model.ToDecode(QRparam.Result, CodingTypeOption.Json);
            }
            return Model;
        }
        /// <summary>
        /// 获取素材的列表
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="mediaType"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchStr"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public PagingResult GetMedia(string appid, MaterialTypeOption mediaType, int pageNum, int pageSize, string searchStr, string groupID)
        {
            PagingResult Model = new PagingResult();
            StringBuilder sqlStr = new StringBuilder();
            string strRequest = string.Empty;
            // image and ShopImg share one clause that matches both stored type values. Every other
            // type is filtered by its own enum integer.
            if (mediaType == MaterialTypeOption.image || mediaType == MaterialTypeOption.ShopImg)
            {
                sqlStr.Append(strRequest);
                sqlStr.Append("(MaterialType=1 OR MaterialType=4)");
                strRequest = " AND ";
            }
            else
            {
                sqlStr.Append(strRequest);
                sqlStr.Append("MaterialType=" + (int)mediaType);
                strRequest = " AND ";
            }
            if (!string.IsNullOrEmpty(searchStr))
            {
                // The escaped text is used twice, so a match on either Content or Name returns the
                // row.
                string safeSearch = searchStr.Replace("'", "''");
                sqlStr.Append(strRequest);
                sqlStr.Append("(Content LIKE '%" + safeSearch + "%' OR Name LIKE '%" + safeSearch + "%')");
                strRequest = " AND ";
            }

            if (!string.IsNullOrEmpty(groupID))
            {
                sqlStr.Append(strRequest);
                sqlStr.Append("GroupID='" + groupID.Replace("'", "''") + "'");
                strRequest = " AND ";
            }

            sqlStr.Append(" Order By CreateTime DESC ");
            string param = new PagingParam() { PageIndex = pageNum, PageSize = pageSize, Content = sqlStr.ToString() }.ToEncode(CodingTypeOption.Json);
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MaterialDataAPI/Get", param, appid);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                Model.ToDecode(resultParam.Result, CodingTypeOption.Json);
            }
            return Model;
        }
        /// <summary>
        /// 获取素材组
        /// </summary>
        /// <param name="appid"></param>
        /// <returns></returns>
        public List<WeiXinMaterialGroupInFo> GetMediaGroup(string appid, MaterialTypeOption mediaType)
        {

            List<WeiXinMaterialGroupInFo> list = new List<WeiXinMaterialGroupInFo>();
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MaterialDataAPI/GetGroup", ((int)mediaType).ToString(), appid);

            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                list.ToDecode(resultParam.Result, CodingTypeOption.Json);
            }
            return list;
        }
        /// <summary>
        /// 上传素材
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="mediaType"></param>
        /// <param name="mediaPath"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public UploadMaterialReturn UploadWeiXinMaterial(string appid, MaterialTypeOption mediaType, string mediaPath, string groupID)
        {
            UploadMaterialReturn Model = new UploadMaterialReturn();
            string domaincode = this.GetWeixinDomainCode(appid);
            string token = TokenManager.GetWeiXinToken(appid, domaincode);

            HttpUploadUtil uploadUtil = new HttpUploadUtil(TokenManager.GetWeiXinWebAPIDomain(domaincode)+ "/API/FileDataAPI/UploadMaterialFile", mediaPath);
            uploadUtil.Token = token;
            uploadUtil.RequestParam.Add("UserID", ShellBllGlobal.User.UserID);
            uploadUtil.RequestParam.Add("GroupID", groupID);
            uploadUtil.Upload();
            if (uploadUtil.Status == HttpRequestStatusOption.Ok)
            {
                Model.ToDecode(uploadUtil.ResultParam.Result, CodingTypeOption.Json);
            }
            else
            {
                Model.errcode = -1;
                Model.errmsg = uploadUtil.Message;
                MyLog.Record("上传素材失败:", uploadUtil.Message);
            }
            return Model;
        }
        /// <summary>
        /// 删除微信素材
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="materialID"></param>
        /// <returns></returns>
        public bool DelWeiXinMaterial(string appid, string materialID)
        {
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MaterialDataAPI/Delete", materialID, appid);
            return resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 修改微信素材
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool UpdateWeiXinMaterial(string appid, WeiXinMaterialInFo Model)
        {
            // The whole material model is serialised, so every field it carries is sent to the
            // update endpoint.
            string param = Model.ToEncode(CodingTypeOption.Json);
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MaterialDataAPI/Update", param, appid);
            return resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 修改微信素材分组
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="oldgroupid"></param>
        /// <param name="newgroupid"></param>
        /// <param name="materialid"></param>
        /// <returns></returns>
        public bool UpdateWeiXinMaterialGroup(string appid, string oldgroupid, string newgroupid, string materialid)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("ToGroupID", newgroupid);
            param.Add("FromGroupID", oldgroupid);
            // The material ID is wrapped in single quotes before it is sent, for example "m1"
            // becomes "'m1'".
            param.Add("MaterialID", string.Format("'{0}'", materialid));
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MaterialDataAPI/SetMasterialGroup", param, appid);
            return resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok;
        }
        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="appid"></param>
        public List<TemplateMessageInFo> GetTemplateInfo(string appid)
        {
            List<TemplateMessageInFo> ModelList = new List<TemplateMessageInFo>();
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/TemplateMessageDataAPI/GetTemplateList", string.Empty, appid);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                ModelList.ToDecode(resultParam.Result, CodingTypeOption.Json);
            }
            return ModelList;
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="type"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendMsgToServer(string msg, string appid, string openid, bool isforce, string userid, string username, MsgTypeOption type, bool showNameAndPhoto)
        {
            string strError = string.Empty;
            CompanyMsgTypeOption msgType = CompanyMsgTypeOption.Text;
            switch (type)
            {
                case MsgTypeOption.text:
                    msgType = CompanyMsgTypeOption.Text;
                    break;
                case MsgTypeOption.image:
                    msgType = CompanyMsgTypeOption.Image;
                    break;
                case MsgTypeOption.voice:
                    msgType = CompanyMsgTypeOption.Voice;
                    break;
                case MsgTypeOption.video:
                    msgType = CompanyMsgTypeOption.Video;
                    break;
                case MsgTypeOption.news:
                    msgType = CompanyMsgTypeOption.News;
                    break;
                case MsgTypeOption.file:
                    msgType = CompanyMsgTypeOption.File;
                    break;
                case MsgTypeOption.TemplateMessage:
                    msgType = CompanyMsgTypeOption.Template;
                    break;
                case MsgTypeOption.miniprogrampage:
                    msgType = CompanyMsgTypeOption.Miniprogrampage;
                    break;
                // Any type that has no case here is sent as Text, the value set before the switch.
                default:
                    break;
            }

            // Each call gets a new GUID as its message ID. CoerceInvite carries isforce, and the
            // sender's display name comes from the current user's NickName.
            InviteGuestMessage inviteMessage = new InviteGuestMessage()
            {
                AppID = appid,
                GuestID = openid,
                MessageContent = msg,
                UserID = userid,
                UserName = ShellBllGlobal.User.NickName,
                CompanyID = ShellBllGlobal.CompanyInfo.ID,
                ID = Guid.NewGuid().ToString(),
                InviteContent = string.Empty,
                InviteType = SessionSourceOption.UserOpenSession,
                InviteUserID = ShellBllGlobal.User.UserID,
                InviteUserName = ShellBllGlobal.User.UserName,
                CoerceInvite = isforce,
                MsgType = msgType,
                ShowUserNickName = showNameAndPhoto
            };
            List<InviteGuestMessage> ModList = new List<InviteGuestMessage>() { inviteMessage };
            string param = ModList.ToEncode(CodingTypeOption.Json);

            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/InviteGuest", param, appid);

            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                List<InviteGuestResultMessage> list = new List<InviteGuestResultMessage>();
                list.ToDecode(resultParam.Result, CodingTypeOption.Json);
                // Only the first result is checked, because exactly one message was sent. An empty
                // result list is counted as success.
                if (list.Count > 0 && !list[0].Status)
                {
                    strError = list[0].Msg;
                }
            }
            else
            {
                strError = resultParam.Msg;
                MyLog.Record("weixininfomanager", resultParam.Msg);
            }
            return strError;
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendMsg(string msg, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(msg, appid, openid, isforce, userid, username, MsgTypeOption.text, showNameAndPhoto);
        }
        /// <summary>
        /// 发送媒体消息(图片、音频、视频)
        /// </summary>
        /// <param name="mediaPath"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="type"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendMedia(string mediaPath, string appid, string openid, bool isforce, string userid, string username, MsgTypeOption type, bool showNameAndPhoto)
        {
            UploadMediaReturn Model = this.UploadMedia(mediaPath, appid);
            string message = Model.FilePath;
            if (string.IsNullOrEmpty(message))
            {
                return "上传媒体文件失败";
            }
            return this.SendMsgToServer(message, appid, openid, isforce, userid, username, type, showNameAndPhoto);
        }
        /// <summary>
        /// 发送文件消息
        /// </summary>
        /// <param name="content"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="type"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendFile(string content, string appid, string openid, bool isforce, string userid, string username, MsgTypeOption type, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(content, appid, openid, isforce, userid, username, MsgTypeOption.file, showNameAndPhoto);
        }
        /// <summary>
        /// 发送图文消息
        /// </summary>
        /// <param name="html"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendArticle(string html, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(html, appid, openid, isforce, userid, username, MsgTypeOption.news, showNameAndPhoto);
        }
        /// <summary>
        /// 发送小程序
        /// </summary>
        /// <param name="content"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendMinApp(string content, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(content, appid, openid, isforce, userid, username, MsgTypeOption.miniprogrampage, showNameAndPhoto);
        }
        /// <summary>
        /// 发送文件链接
        /// </summary>
        /// <param name="html"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendLinkFile(string html, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(html, appid, openid, isforce, userid, username, MsgTypeOption.file, showNameAndPhoto);
        }
        /// <summary>
        /// 发送图文链接
        /// </summary>
        /// <param name="url"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendLinkImg(string url, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(url, appid, openid, isforce, userid, username, MsgTypeOption.image, showNameAndPhoto);
        }
        /// <summary>
        /// 发送音频消息
        /// </summary>
        /// <param name="url"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendLinkVoice(string url, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(url, appid, openid, isforce, userid, username, MsgTypeOption.voice, showNameAndPhoto);
        }
        /// <summary>
        /// 发送视频链接
        /// </summary>
        /// <param name="url"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendLinkVideo(string url, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(url, appid, openid, isforce, userid, username, MsgTypeOption.video, showNameAndPhoto);
        }
        /// <summary>
        /// 发送模板消息
        /// </summary>
        /// <param name="url"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="isforce"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="showNameAndPhoto"></param>
        /// <returns></returns>
        public string SendTemplateMsg(string url, string appid, string openid, bool isforce, string userid, string username, bool showNameAndPhoto)
        {
            return this.SendMsgToServer(url, appid, openid, isforce, userid, username, MsgTypeOption.TemplateMessage,showNameAndPhoto);
        }
        /// <summary>
        /// 上传媒体文件
        /// </summary>
        /// <param name="mediaPath"></param>
        /// <param name="appid"></param>
        /// <returns></returns>
        public UploadMediaReturn UploadMedia(string mediaPath, string appid)
        {
            UploadMediaReturn Model = new UploadMediaReturn();
            string domaincode = this.GetWeixinDomainCode(appid);
            string token = TokenManager.GetWeiXinToken(appid, domaincode);

            HttpUploadUtil uploadUtil = new HttpUploadUtil(TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/FileDataAPI/UploadMediaMessage", mediaPath);
            uploadUtil.Token = token;
            uploadUtil.Upload();
            if (uploadUtil.Status == HttpRequestStatusOption.Ok && uploadUtil.ResultParam != null)
            {
                Model.ToDecode(uploadUtil.ResultParam.Result, CodingTypeOption.Json);
            }
            else
            {
                MyLog.Record("上传媒体文件失败:", uploadUtil.Message);
            }
            return Model;
        }
        /// <summary>
        ///  获取强制邀请剩余次数
        /// </summary>
        /// <param name="appID"></param>
        /// <returns></returns>
        public int GetInventLeft(string appID)
        {
            if (!AppInventLeftDic.ContainsKey(appID))
            {
                int inviteLeft = requestInviteLeft(appID);
                if (inviteLeft == 0)
                {
                    return inviteLeft;
                }
                AppInventLeftDic.Add(appID, inviteLeft);
            }
            return AppInventLeftDic[appID];
        }
        /// <summary>
        /// 减少强制邀请数
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="msgID"></param>
        public void ReduceLeft(string appID, string msgID)
        {
            if (AppInventLeftDic.ContainsKey(appID))
            {
                if (MsgIDList.Contains(msgID))
                {
                    return;
                }
                // The ID is recorded before the decrement, so a second report of the same message
                // never counts twice.
                MsgIDList.Add(msgID);
                int inviteLeft = AppInventLeftDic[appID] - 1;
                AppInventLeftDic[appID] = inviteLeft;
            }
        }
        /// <summary>
        /// 请求剩余邀请数
        /// </summary>
        /// <param name="appID"></param>
        /// <returns></returns>
        private int requestInviteLeft(string appID)
        {
            string result = string.Empty;
            RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/GetInviteRecord", "Record", appID);
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                SendMassPreviewRecordInFo model = new SendMassPreviewRecordInFo();
                model.ToDecode(resultParam.Result, CodingTypeOption.Json);
                result = ((ShellBllGlobal.CompanyInfo.UserNumber * 10 > 100 ? 100 : ShellBllGlobal.CompanyInfo.UserNumber * 10) - model.SendCount).ToString();
            }
            else
            {
                // On failure the server's message is put in the same string, so that the parse
                // below reports it as an error.
                result = resultParam.Msg;
                MyLog.Record("weixininfomanager", resultParam.Msg);
            }

            int inviteLeft = 0;
            // When the text is not a number, for example an error message, TryParse leaves
            // inviteLeft at 0 and the text is logged. GetInventLeft then does not cache that 0.
            if (!int.TryParse(result, out inviteLeft))
            {
                MyLog.Record("获取强制邀请失败", result);
            }
            return inviteLeft;
        }
    }
}
