/*
 * Caches the company configuration, the MAC address mappings and the status session titles fetched
 * from the web API, and sends edits back to it. Each fetch or save builds a RequestParamModel
 * holding the access token, RC4-encodes it and posts it to a path under ShellBllGlobal.WebDomin.
 * It then decodes the reply into a RequestResultParam and acts only when the result code is Ok.
 * The static fields are shared caches: the getters fill them once and return MakeNewEntity
 * results, and the setters update them after a successful save. The partial config setters need
 * GetBasicSetting to have filled CompanyConfig before SetBasicConfig reads it.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using MineTec.CompanyModel;
using MineTec.ShellBLL.Model;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.ShellBLL.Manager
{
    /// <summary>
    /// 系统设置管理
    /// </summary>
    public class BasicSettingManager
    {
        #region 获取

        /// <summary>
        /// Cached config shared by all members; it is null until GetBasicSetting succeeds, and
        /// SetBasicConfig overwrites four of its fields after each save the server accepts.
        /// </summary>
        static CompanyConfig CompanyConfig = null;   //会话设置

        /// <summary>
        /// Cached MAC mappings; null until GetMacMappingList succeeds, then replaced by the
        /// caller's list after a successful SetMacConfig.
        /// </summary>
        static List<MacMapping> MacList = null;//MAC地址

        /// <summary>
        /// 推广链接占位符字段
        /// </summary>
        public static List<OutLinkInfoFiled> OutLinkFileds
        {
            get
            {
                // A new list is built on every read, so callers may change it freely; each entry
                // pairs a display name with the placeholder key it stands for.
                return new List<OutLinkInfoFiled>()
                {
                     new OutLinkInfoFiled(){ Name="手机号码", Filed = "phone"},
                     new OutLinkInfoFiled(){ Name="AppID", Filed = "appID"},
                     new OutLinkInfoFiled(){ Name="OpenID", Filed = "openID"},
                     new OutLinkInfoFiled(){ Name="微信号", Filed = "weixinID"},
                };
            }
        }
        /// <summary>
        /// 加载系统所有配置
        /// </summary>
        public static void LoadAllSetting()
        {
            // Both calls only warm the caches and their return values are dropped, so a failed
            // load is only logged and the field stays null for the next getter call to retry.
            GetBasicSetting();
            GetMacMappingList();
        }

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        public static CompanyConfig GetBasicSetting()
        {
            // Only the first successful call reaches the server; a failure leaves the field null
            // so a later call tries again.
            if (CompanyConfig == null)
            {
                string token = ShellBllGlobal.GetAccessToken();
                // The request carries an empty Content and only the token, and the whole model is
                // RC4-encoded.
                string content = new RequestParamModel()
                {
                    Action = ActionOption.Default,
                    Content = "",
                    Token = token,
                }.ToEncode(CodingTypeOption.Rc4);

                HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/CompanyDataAPI/GetCompanyConfig", content);
                // Status covers the HTTP round trip; the business result code is checked
                // separately after the reply is decoded.
                if (result.Status)
                {
                    RequestResultParam returnResult = new RequestResultParam();
                    returnResult.ToEntity(result.ResultString.ToDecode(CodingTypeOption.Rc4));
                    if (returnResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        //获取成功
                        CompanyConfig = new CompanyConfig();
                        // The Result string is RC4-decoded into the fresh instance, which becomes
                        // the cache.
                        returnResult.Result.ToDecode(CompanyConfig, CodingTypeOption.Rc4);
                    }
                    else
                    {
                        MyLog.Record("获取会话设置失败", returnResult.Msg);
                        return null;
                    }
                }
                else
                {
                    MyLog.Record("获取会话设置失败", result.ResultString);
                    return null;
                }
            }
            // Callers get the result of MakeNewEntity rather than the cached field itself, and the
            // setters compare edits against that field.
            return CompanyConfig.MakeNewEntity();
        }
        /// <summary>
        /// 获取MAC地址信息
        /// </summary>
        /// <returns></returns>
        public static List<MacMapping> GetMacMappingList()
        {
            // Uses the same lazy pattern as GetBasicSetting: a failed fetch returns null and
            // leaves MacList null, so a later call retries.
            if (MacList == null)
            {
                string token = ShellBllGlobal.GetAccessToken();
                string content = new RequestParamModel()
                {
                    Action = ActionOption.Default,
                    Content = "",
                    Token = token
                }.ToEncode(CodingTypeOption.Rc4);
                HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/CompanyDataAPI/GetMac", content);
                if (result.Status)
                {
                    RequestResultParam returnResult = new RequestResultParam();
                    returnResult.ToEntity(result.ResultString.ToDecode(CodingTypeOption.Rc4));
                    if (returnResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        //获取成功
                        MacList = new List<MacMapping>();
                        // ToDecode fills the new list that then serves as the cache.
                        returnResult.Result.ToDecode(MacList, CodingTypeOption.Rc4);
                    }
                    else
                    {
                        MyLog.Record("获取会话设置失败", returnResult.Msg);
                        return null;
                    }
                }
                else
                {
                    MyLog.Record("获取会话设置失败", result.ResultString);
                    return null;
                }
            }
            return MacList.MakeNewEntity();
        }

        #endregion


        //专门为了聊天状态标题定制
        static List<MineTec.CompanyModel.SessionModel.SessionTitleInFo> _stateSessionTitleList;
        /// <summary>
        /// 获取用户状态标题
        /// </summary>
        /// <returns></returns>
        public static List<MineTec.CompanyModel.SessionModel.SessionTitleInFo> GetStateSessionTitle()
        {
            // Only a non-empty cached list is returned, so an empty or failed result makes the
            // next call ask the server again.
            if (_stateSessionTitleList != null && _stateSessionTitleList.Count > 0)
            {
                return _stateSessionTitleList;
            }
            // The list is created before the request, so a failed call returns an empty list
            // rather than null.
            _stateSessionTitleList = new List<CompanyModel.SessionModel.SessionTitleInFo>();
            // Unlike the other fetches, this one goes through CompanyServiceProxy with the content
            // "0" and gets a decoded RequestResultParam back directly.
            RequestResultParam result = CompanyServiceProxy.Instance.Post("/API/SessionConfigDataAPI/GetSessionTitle", "0");
            if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                result.Result.ToDecode(_stateSessionTitleList);
                // Keeps only titles of type UserStatusRemark or Share; for example, from three
                // titles typed UserStatusRemark, Share and some other type, the cache keeps the
                // first two.
                _stateSessionTitleList = _stateSessionTitleList.FindAll(n => n.TitleType == SessionTitleTypeOption.UserStatusRemark || n.TitleType == SessionTitleTypeOption.Share);
            }
            return _stateSessionTitleList;
        }
        /// <summary>
        /// 设置会话标题
        /// </summary>
        /// <param name="sessionTitleList"></param>
        /// <returns></returns>
        public static bool SetSessionTitle(List<MineTec.CompanyModel.SessionModel.SessionTitleInFo> sessionTitleList)
        {
            string token = ShellBllGlobal.GetAccessToken();
            // The title list is encoded into Content before the whole request is RC4-encoded.
            string content = new RequestParamModel()
            {
                Action = ActionOption.Default,
                Content = sessionTitleList.ToEncode(),
                Token = token
            }.ToEncode(CodingTypeOption.Rc4);

            HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetSessionTitle", content);
            // Success clears the title cache so that GetStateSessionTitle fetches the saved titles
            // on its next call; any failure is logged and yields false.
            if (result.Status)
            {
                RequestResultParam returnResult = new RequestResultParam();
                returnResult.ToEntity(result.ResultString.ToDecode(CodingTypeOption.Rc4));
                if (returnResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    //重置
                    _stateSessionTitleList = null;
                    return true;
                }
                else
                {
                    MyLog.Record("设置分配规则失败", returnResult.Msg);
                }
            }
            else
            {
                MyLog.Record("设置分配方式规则失败", result.ResultString);
            }
            return false;
        }

        /// <summary>
        /// 设置系统配置-基本配置-时间
        /// </summary>
        /// <param name="companyConfig"></param>
        /// <returns></returns>
        public static bool SetBasicConfigForTime(CompanyConfig companyConfig)
        {
            // Loads the cache if needed, because the copies below read it; a failed load ends with
            // false and nothing is sent.
            if (GetBasicSetting() == null)
            {
                return false;
            }
            // The caller's login type, IP list and out links are replaced with the cached ones, so
            // of the four fields SetBasicConfig compares, only OutExpiresTime can differ.
            companyConfig.AuthorizeLoginType = CompanyConfig.AuthorizeLoginType;
            companyConfig.IPList = CompanyConfig.IPList;
            companyConfig.OutLinkInfos = CompanyConfig.OutLinkInfos;
            return SetBasicConfig(companyConfig);
        }
        /// <summary>
        /// 设置系统配置-基本配置-安全
        /// </summary>
        /// <param name="companyConfig"></param>
        /// <returns></returns>
        public static bool SetBasicConfigForSafe(CompanyConfig companyConfig)
        {
            if (GetBasicSetting() == null)
            {
                return false;
            }
            // Keeps the cached expiry time and out links, so among the compared fields only
            // AuthorizeLoginType and IPList come from the caller.
            companyConfig.OutExpiresTime = CompanyConfig.OutExpiresTime;
            companyConfig.OutLinkInfos = CompanyConfig.OutLinkInfos;
            return SetBasicConfig(companyConfig);
        }
        /// <summary>
        /// 设置系统配置-基本配置-推广链接
        /// </summary>
        /// <param name="companyConfig"></param>
        /// <returns></returns>
        public static bool SetBasicConfigForOutLink(CompanyConfig companyConfig)
        {
            if (GetBasicSetting() == null)
            {
                return false;
            }

            // Keeps the cached expiry time, login type and IP list, so among the compared fields
            // only OutLinkInfos can differ.
            companyConfig.OutExpiresTime = CompanyConfig.OutExpiresTime;
            companyConfig.AuthorizeLoginType = CompanyConfig.AuthorizeLoginType;
            companyConfig.IPList = CompanyConfig.IPList;

            return SetBasicConfig(companyConfig);
        }

        /// <summary>
        /// 设置系统配置-基本配置
        /// </summary>
        /// <param name="companyConfig"></param>
        /// <returns></returns>
        static bool SetBasicConfig(CompanyConfig companyConfig)
        {
            // If the four compared fields already match the cache, the save is skipped and counts
            // as success. CompanyConfig must be loaded here, which the public wrappers ensure, and
            // CheckOutLinkList sorts both link lists by Index as a side effect.
            if (companyConfig.OutExpiresTime == CompanyConfig.OutExpiresTime
                 && companyConfig.IPList == CompanyConfig.IPList
                && companyConfig.AuthorizeLoginType == CompanyConfig.AuthorizeLoginType
                && CheckOutLinkList(CompanyConfig.OutLinkInfos, companyConfig.OutLinkInfos))
            {
                return true;
            }
            string token = ShellBllGlobal.GetAccessToken();
            // Content holds the whole caller object, so fields outside the four compared ones are
            // sent as the caller set them.
            string content = new RequestParamModel()
            {
                Action = ActionOption.Default,
                Content = companyConfig.ToEncode(),
                Token = token
            }.ToEncode(CodingTypeOption.Rc4);

            HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/CompanyDataAPI/SetCompanyConfig", content);
            if (result.Status)
            {
                RequestResultParam returnResult = new RequestResultParam();
                returnResult.ToEntity(result.ResultString.ToDecode(CodingTypeOption.Rc4));
                if (returnResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // Only these four fields are written back into the cache after the server
                    // accepts the save; the other fields of the cached config stay as fetched.
                    CompanyConfig.OutExpiresTime = companyConfig.OutExpiresTime;
                    CompanyConfig.IPList = companyConfig.IPList;
                    CompanyConfig.AuthorizeLoginType = companyConfig.AuthorizeLoginType;
                    CompanyConfig.OutLinkInfos = companyConfig.OutLinkInfos;
                    return true;
                }
                else
                {
                    MyLog.Record("设置公司配置失败", returnResult.Msg);
                }
            }
            else
            {
                MyLog.Record("设置公司配置失败", result.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 设置MAC地址配置
        /// </summary>
        /// <param name="maclist"></param>
        /// <returns></returns>
        public static bool SetMacConfig(List<MacMapping> maclist)
        {
            // With no cache loaded, the comparison is skipped and the list is always posted; with
            // a cache, an equal list returns true without a request. CheckMacList sorts both lists
            // in place, including the cache.
            if (MacList != null && CheckMacList(maclist, MacList))
            {
                return true;
            }
            string token = ShellBllGlobal.GetAccessToken();
            string content = new RequestParamModel()
            {
                Action = ActionOption.Default,
                Content = maclist.ToEncode(),
                Token = token
            }.ToEncode(CodingTypeOption.Rc4);

            HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/CompanyDataAPI/SetMac", content);
            if (result.Status)
            {
                RequestResultParam returnResult = new RequestResultParam();
                returnResult.ToEntity(result.ResultString.ToDecode(CodingTypeOption.Rc4));
                if (returnResult.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // The cache now holds the caller's own list object; no copy is made here.
                    MacList = maclist;
                    return true;
                }
                else
                {
                    MyLog.Record("设置公司配置失败", returnResult.Msg);
                }
            }
            else
            {
                MyLog.Record("设置公司配置失败", result.ResultString);
            }
            return false;
        }

        /// <summary>
        /// 对比mac列表是否一致
        /// </summary>
        /// <param name="oldlist"></param>
        /// <param name="newlist"></param>
        /// <returns></returns>
        public static bool CheckMacList(List<MacMapping> oldlist, List<MacMapping> newlist)
        {
            // Lists of different length differ at once; both lists must be non-null because Count
            // is read directly.
            if (oldlist.Count != newlist.Count)
            {
                return false;
            }
            // Both lists are sorted in place by Mac so that equal sets in different orders line
            // up; for example, [B, A] and [A, B] both become [A, B] and then match entry by entry.
            // The caller's lists stay reordered afterwards.
            oldlist.Sort(delegate(MacMapping x, MacMapping y)
            {
                return x.Mac.CompareTo(y.Mac);
            });
            newlist.Sort(delegate(MacMapping x, MacMapping y)
            {
                return x.Mac.CompareTo(y.Mac);
            });
            for (int i = 0; i < oldlist.Count; i++)
            {
                // Mac, Name and Status must all match at each position; no other fields are
                // compared.
                if (oldlist[i].Mac != newlist[i].Mac || oldlist[i].Name != newlist[i].Name
                    || oldlist[i].Status != newlist[i].Status)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 对比推广链接是否一致
        /// </summary>
        /// <param name="oldlist"></param>
        /// <param name="newlist"></param>
        /// <returns></returns>
        public static bool CheckOutLinkList(List<OutLinkInfo> oldlist, List<OutLinkInfo> newlist)
        {
            // Follows the same steps as CheckMacList, with the length checked first and both lists
            // required to be non-null.
            if (oldlist.Count != newlist.Count)
            {
                return false;
            }
            // Sorting in place by Index pairs the links by their Index, so both the caller's list
            // and the cached OutLinkInfos stay reordered.
            oldlist.Sort(delegate(OutLinkInfo x, OutLinkInfo y)
            {
                return x.Index.CompareTo(y.Index);
            });
            newlist.Sort(delegate(OutLinkInfo x, OutLinkInfo y)
            {
                return x.Index.CompareTo(y.Index);
            });
            for (int i = 0; i < oldlist.Count; i++)
            {
                // Name, LinkFormat and ImgData decide equality; Index is used only for ordering,
                // so two lists whose Index values differ but whose sorted content matches still
                // count as equal.
                if (oldlist[i].Name != newlist[i].Name || oldlist[i].LinkFormat != newlist[i].LinkFormat || oldlist[i].ImgData != newlist[i].ImgData)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
