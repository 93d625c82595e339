/*
 * Keeps a process-wide cache of conversation settings read from the web API, and sends edits back
 * to it. Each getter returns data from its static field when that field holds data. Otherwise it
 * posts a token-bearing request built from RequestParamModel, decodes the RequestResultParam
 * reply, and publishes the decoded entity into the field. Every setter and delete except the
 * allot-mode save clears, updates or replaces the matching field after an Ok reply, so later reads
 * see the saved state. An empty list counts the same as no list, so a failed or empty fetch is
 * retried on each later call. ClearAllSetting resets every cache, and LoadAllSetting refills them
 * by calling each caching getter once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineTec.WeiXinModel;
using MineTec.CompanyModel;
using MineTec.ReportModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// All members are static, so every caller in the process shares the same cached settings;
    /// there is no instance state.
    /// </summary>
    public class ConversationSettingManager
    {
        /// <summary>
        /// Starts as an empty list, and every assignment in this class gives it a new list, so it
        /// is never null. That is why SetGuestTagInFo and DeleteSessionTagInfo can call Clear on it
        /// without a check.
        /// </summary>
        private static List<GuestTagInFo> SessionTagList = new List<GuestTagInFo>();//会话访客标签
        /// <summary>
        /// Null until GetSessionTitle first runs. A null list and an empty list both make the
        /// getter fetch again, and SetSessionTitle empties it to force that.
        /// </summary>
        private static List<SessionTitleInFo> SessionTitleList = null;//会话标题
        /// <summary>
        /// Like SessionTagList, never null: it starts empty and is only replaced by new lists, so
        /// the group setter and group delete clear it directly.
        /// </summary>
        private static List<GuestTagGroupInFo> GuestTagGroupList = new List<GuestTagGroupInFo>();//会话标签分组
        /// <summary>
        /// Null until GetSessionTypeList runs. SetSessionType and DeleteSessionType empty it after
        /// a successful save so the next read reloads it from the server.
        /// </summary>
        private static List<SessionTypeConfig> SessionTypeList = null;//会话访客类型
        /// <summary>
        /// Null until GetOrderInventTemplate runs. SetOrderInventTemplate replaces it with the
        /// saved list instead of emptying it.
        /// </summary>
        private static List<AutoInviteTemplateInfo> OrderInventTemplateList = null;//预约邀请模板

        /// <summary>
        /// Cached general session configuration. Null means it has not been loaded yet or the last
        /// load failed, and GetSetting retries whenever it is null. SetSessionConfig compares
        /// against this object and updates it field by field.
        /// </summary>
        private static SessionConfig SessionConfig;//会话设置
        /// <summary>
        /// 清除已缓存的设置内容
        /// </summary>
        public static void ClearAllSetting()
        {
            // Caches that may be null go back to null. The two tag caches get fresh empty lists
            // instead, so code that calls Clear on them directly still finds a list.
            SessionConfig = null;
            SessionTitleList = null;
            SessionTagList = new List<GuestTagInFo>();
            GuestTagGroupList = new List<GuestTagGroupInFo>();
            SessionTypeList = null;
            OrderInventTemplateList = null;
        }
        /// <summary>
        /// 加载所有的会话设置
        /// </summary>
        public static void LoadAllSetting()
        {
            // Each getter fills its own field as a side effect, and the return values are dropped.
            // A getter that fails leaves its field null or empty, so the next call to it tries the
            // server again.
            GetSetting();
            GetSessionTitle();
            GetSessionTagGroupList();
            GetSessionTagList();
            GetSessionTypeList();
            GetOrderInventTemplate();
        }
        /// <summary>
        /// 清除标签数据
        /// </summary>
        public static void ClearTagData()
        {
            // Empties the two tag caches in place rather than replacing them. The next
            // GetSessionTagGroupList and GetSessionTagList calls then see Count 0 and reload,
            // while the other caches are left untouched.
            SessionTagList?.Clear();
            GuestTagGroupList?.Clear();
        }
        /// <summary>
        /// 获取会话设置
        /// </summary>
        public static SessionConfig GetSetting()
        {
            // Only a null cache triggers a request. Once loaded, the object is reused until
            // ClearAllSetting resets it or a failed load leaves it null, and callers receive the
            // result of MakeNewEntity on it.
            if (SessionConfig == null)
            {
                string authToken = ShellBllGlobal.GetAccessToken();

                // The request body is the encoded RequestParamModel, carrying the access token and
                // a fixed Content string. Every HttpHelper request in this class uses the same
                // envelope shape.
                string postString = new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = "SessionCofing",
                    Token = authToken
                }.ToEncode();

                HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetSessionConfig", postString);

                // Two checks are needed. Status reports whether the HTTP post itself worked, and
                // ResultCodeRefer reports whether the server accepted the request. Either failure
                // is logged and returns null, leaving the cache null so the next call retries.
                if (reValue.Status)
                {
                    RequestResultParam resultParam = new RequestResultParam();
                    resultParam.ToEntity(reValue.ResultString.ToDecode());
                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        // A new object is decoded from the reply's Result, and only that object
                        // becomes the cache.
                        SessionConfig = new SessionConfig();
                        SessionConfig.ToDecode(resultParam.Result);
                    }
                    else
                    {
                        MyLog.Record("获取会话设置失败", resultParam.Msg);
                        return null;
                    }
                }
                else
                {
                    MyLog.Record("获取会话设置失败", reValue.ResultString);
                    return null;
                }
            }
            return SessionConfig.MakeNewEntity();
        }
        /// <summary>
        /// 获取会话小标题设置
        /// </summary>
        public static List<SessionTitleInFo> GetSessionTitle()
        {
            // A list that exists but is empty is treated like no list, so if the server returns no
            // titles, the request is repeated on every call.
            if (SessionTitleList == null || SessionTitleList.Count == 0)
            {
                // Inside this block, this local hides the static field of the same name. It is
                // filled first and then assigned to the field through the class-qualified name
                // below, so the field never holds a half-decoded list.
                List<SessionTitleInFo> SessionTitleList = new List<SessionTitleInFo>();   // filled here, published below once whole

                string authToken = ShellBllGlobal.GetAccessToken();

                string postString = new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = "0",//查询所有小标题
                    Token = authToken
                }.ToEncode();

                HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetSessionTitle", postString);

                // Unlike GetSetting, a failed post or a non-Ok reply is not logged here; the local
                // list simply stays empty.
                if (reValue.Status)
                {
                    RequestResultParam resultParam = new RequestResultParam();
                    resultParam.ToEntity(reValue.ResultString.ToDecode());
                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        SessionTitleList.ToDecode(resultParam.Result);
                    }
                }
                // Published even when the fetch failed. The empty list stored in that case makes
                // the next call fetch again.
                ConversationSettingManager.SessionTitleList = SessionTitleList;
            }
            // Outside the block, the name refers to the static field again. The field is non-null
            // here, because the block above assigns it whenever it was null.
            return SessionTitleList.MakeNewEntity();
        }
        /// <summary>
        /// 获取会话标签分组设置
        /// </summary>
        public static List<GuestTagGroupInFo> GetSessionTagGroupList()
        {
            // Any exception from the token lookup, the post or the decoding is recorded and
            // swallowed. The method still returns whatever the cache holds, which is the empty
            // list when the first load failed.
            try
            {
                if (GuestTagGroupList == null || GuestTagGroupList.Count == 0)
                {
                    string authToken = ShellBllGlobal.GetAccessToken();

                    // Tag groups are requested per company, so the current company ID is sent as
                    // the content.
                    string postString = new RequestParamModel
                    {
                        Action = ActionOption.Default,
                        Content = ShellBllGlobal.CompanyInfo.ID,
                        Token = authToken
                    }.ToEncode();

                    HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetGuestTagGroup", postString);

                    if (reValue.Status)
                    {
                        RequestResultParam resultParam = new RequestResultParam();
                        resultParam.ToEntity(reValue.ResultString.ToDecode());
                        // On a non-Ok reply or a failed post the field is not touched, so it stays
                        // empty and the next call retries.
                        if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                        {
                            List<GuestTagGroupInFo> groupList = new List<GuestTagGroupInFo>();   // filled here, published once whole
                            groupList.ToDecode(resultParam.Result);
                            GuestTagGroupList = groupList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

            return GuestTagGroupList.MakeNewEntity();
        }

        /// <summary>
        /// 获取会话标签设置
        /// </summary>
        public static List<GuestTagInFo> GetSessionTagList()
        {
            try
            {
                // Same pattern as the tag groups: load only when the cache is empty, publish the
                // new list only after it is fully decoded, and record exceptions rather than throw
                // them.
                if (SessionTagList == null || SessionTagList.Count == 0)
                {
                    string authToken = ShellBllGlobal.GetAccessToken();

                    string postString = new RequestParamModel
                    {
                        Action = ActionOption.Default,
                        Content = ShellBllGlobal.CompanyInfo.ID,
                        Token = authToken
                    }.ToEncode();

                    HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetGuestTag", postString);

                    if (reValue.Status)
                    {
                        RequestResultParam resultParam = new RequestResultParam();
                        resultParam.ToEntity(reValue.ResultString.ToDecode());
                        if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                        {
                            List<GuestTagInFo> tagList = new List<GuestTagInFo>();   // filled here, published once whole
                            tagList.ToDecode(resultParam.Result);
                            SessionTagList = tagList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return SessionTagList.MakeNewEntity();
        }
        /// <summary>
        /// 获取会话分配方式列表
        /// </summary>
        public static List<SessionAllotModeInFo> GetSessionAllotList()
        {
            // Allot modes are never cached. Each call posts a fresh request keyed by the current
            // user's ID.
            string url = ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetSessionAllotMode";
            string json = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = ShellBllGlobal.User.UserID,
                Token = ShellBllGlobal.GetAccessToken()
            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(url, json);
            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    List<SessionAllotModeInFo> allotList = new List<SessionAllotModeInFo>();
                    allotList.ToDecode(resultParam.Result);
                    return allotList;
                }
            }
            // Any failure, whether in transport or on the server side, gives an empty list with
            // nothing logged. A failure and a user with no allot modes look the same to the
            // caller.
            return new List<SessionAllotModeInFo>();
        }
        /// <summary>
        /// 获取预约邀请模板
        /// </summary>
        /// <returns></returns>
        public static List<AutoInviteTemplateInfo> GetOrderInventTemplate()
        {
            // Same null-or-empty reload rule as the other list getters, but the request goes
            // through CompanyServiceProxy with an empty content string.
            if (OrderInventTemplateList == null || OrderInventTemplateList.Count == 0)
            {
                List<AutoInviteTemplateInfo> OrderInventTemplateList = new List<AutoInviteTemplateInfo>();   // filled here, published below once whole

                // The proxy takes only the API path and the content and returns a
                // RequestResultParam directly, so there is no separate Status check as in the
                // HttpHelper calls.
                RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/SessionConfigDataAPI/GetAutoInviteTemplate", "");
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    OrderInventTemplateList.ToDecode(resultParam.Result);
                }
                // Stored even when the reply was not Ok. The empty list left behind makes the next
                // call retry.
                ConversationSettingManager.OrderInventTemplateList = OrderInventTemplateList;
            }
            return OrderInventTemplateList.MakeNewEntity();
        }
        /// <summary>
        /// 修改会话小标题
        /// </summary>
        public static bool SetSessionTitle(List<SessionTitleInFo> sessionTitleList)
        {
            string authToken = ShellBllGlobal.GetAccessToken();
            // The whole list is encoded into Content, and then the envelope is encoded again, so
            // the list travels as a string nested inside the request.
            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = sessionTitleList.ToEncode(),
                Token = authToken
            }.ToEncode();
            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetSessionTitle", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // The title cache may still be null if GetSessionTitle never ran, hence the
                    // check. Clearing it makes the next GetSessionTitle call reload the saved
                    // titles from the server.
                    if (SessionTitleList != null)
                    {
                        SessionTitleList.Clear();
                    }
                    return true;
                }
                else
                {
                    MyLog.Record("设置分配规则失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置分配方式规则失败", reValue.ResultString);
            }
            // Reached after either kind of failure has been logged.
            return false;
        }
        /// <summary>
        /// 修改会话分配方式
        /// </summary>
        public static bool SetSessionAllotMode(List<SessionAllotModeInFo> allotList)
        {
            // No cache reflects this save, because GetSessionAllotList always reads from the
            // server.
            string url = ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetSessionAllotMode";
            string json = new RequestParamModel
                            {
                                Action = ActionOption.Default,
                                Content = allotList.ToEncode(),
                                Token = ShellBllGlobal.GetAccessToken()
                            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(url, json);
            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    return true;
                }
                else
                {
                    MyLog.Record("设置分配规则失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置分配方式规则失败", reValue.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 修改会话标签分组
        /// </summary>
        public static bool SetSessionTagGroupInfo(List<GuestTagGroupInFo> list)
        {
            // Sends the full group list in one request rather than one group at a time.
            string authToken = ShellBllGlobal.GetAccessToken();
            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = list.ToEncode(),
                Token = authToken
            }.ToEncode();
            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetGuestTagGroup", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // GuestTagGroupList is never null in this class, so it is cleared without a
                    // check. The next GetSessionTagGroupList call then reloads the groups.
                    GuestTagGroupList.Clear();
                    return true;
                }
                else
                {
                    MyLog.Record("设置会话标签分组失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置会话标签分组失败", reValue.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 修改会话标签
        /// </summary>
        public static bool SetGuestTagInFo(List<GuestTagInFo> tagList)
        {
            string authToken = ShellBllGlobal.GetAccessToken();

            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = tagList.ToEncode(),
                Token = authToken
            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetGuestTag", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // Clearing the tag cache makes the next GetSessionTagList call fetch the saved
                    // tags. The field is never null here.
                    SessionTagList.Clear();
                    return true;
                }
                else
                {
                    MyLog.Record("设置会话标签失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置会话标签失败", reValue.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 设置会话配置
        /// </summary>
        /// <param name="sessionConfig"></param>
        public static bool SetSessionConfig(SessionConfig sessionConfig)
        {
            //验证　设置　是否一致　如果意见则不去联网执行以节省时间及系统运行成本
            if (SessionConfig != null && sessionConfig.UserAwayMinute == SessionConfig.UserAwayMinute
                && sessionConfig.ClientAwayMinute == SessionConfig.ClientAwayMinute
                && sessionConfig.SessionExpiresTime == SessionConfig.SessionExpiresTime
                && sessionConfig.AllotMode == SessionConfig.AllotMode
                && sessionConfig.NotResponseCount == SessionConfig.NotResponseCount
                && sessionConfig.NotResponseTime == SessionConfig.NotResponseTime
                && sessionConfig.PrologueIntervalTime == SessionConfig.PrologueIntervalTime
                && sessionConfig.AutoAllotGuestUser == SessionConfig.AutoAllotGuestUser
                && sessionConfig.GuestSpeak == SessionConfig.GuestSpeak
                && sessionConfig.AdvancedAllotMode == SessionConfig.AdvancedAllotMode
                && sessionConfig.LeaveMessage == SessionConfig.LeaveMessage
                && sessionConfig.NotResponseLeaveMessage == SessionConfig.NotResponseLeaveMessage
                && sessionConfig.AutoAllotSessionUser == SessionConfig.AutoAllotSessionUser
                && sessionConfig.AllotDepartmentUser == SessionConfig.AllotDepartmentUser
                && sessionConfig.AllotPCUser == SessionConfig.AllotPCUser
                && sessionConfig.AllotType == SessionConfig.AllotType
                && sessionConfig.AutoInviteOff == SessionConfig.AutoInviteOff
                )
            {
                // When a cached config exists and all 17 compared fields match the new one,
                // nothing is posted and the call reports success. A change only in a field outside
                // that list is therefore not sent. To take part, a field must appear both in this
                // comparison and in the copy below. With nothing cached, the config is always
                // posted.
                return true;
            }
            // Reached when no config is cached or when at least one compared field differs.
            string authToken = ShellBllGlobal.GetAccessToken();

            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = sessionConfig.ToEncode(),
                Token = authToken
            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetSessionConfig", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    // With no cached config there is nothing to update; the next GetSetting call
                    // loads the saved values from the server.
                    if (SessionConfig == null)
                    {
                        return true;
                    }
                    // The cached object is updated in place with the same 17 fields used in the
                    // comparison above, rather than replaced. Any other fields it holds keep the
                    // values last loaded from the server.
                    SessionConfig.SessionExpiresTime = sessionConfig.SessionExpiresTime;
                    SessionConfig.ClientAwayMinute = sessionConfig.ClientAwayMinute;
                    SessionConfig.UserAwayMinute = sessionConfig.UserAwayMinute;
                    SessionConfig.AllotMode = sessionConfig.AllotMode;
                    SessionConfig.NotResponseCount = sessionConfig.NotResponseCount;
                    SessionConfig.NotResponseTime = sessionConfig.NotResponseTime;
                    SessionConfig.PrologueIntervalTime = sessionConfig.PrologueIntervalTime;
                    SessionConfig.AutoAllotGuestUser = sessionConfig.AutoAllotGuestUser;
                    SessionConfig.GuestSpeak = sessionConfig.GuestSpeak;
                    SessionConfig.AdvancedAllotMode = sessionConfig.AdvancedAllotMode;
                    SessionConfig.LeaveMessage = sessionConfig.LeaveMessage;
                    SessionConfig.NotResponseLeaveMessage = sessionConfig.NotResponseLeaveMessage;
                    SessionConfig.AutoAllotSessionUser = sessionConfig.AutoAllotSessionUser;
                    SessionConfig.AllotDepartmentUser = sessionConfig.AllotDepartmentUser;
                    SessionConfig.AllotPCUser = sessionConfig.AllotPCUser;
                    SessionConfig.AllotType = sessionConfig.AllotType;
                    SessionConfig.AutoInviteOff = sessionConfig.AutoInviteOff;
                    return true;
                }
                else
                {
                    MyLog.Record("设置会话配置失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置会话配置失败", reValue.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 设置预约邀请模板
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool SetOrderInventTemplate(List<AutoInviteTemplateInfo> list)
        {
            // The list is encoded once and handed to the proxy, which returns the decoded server
            // reply.
            RequestResultParam resultParam = CompanyServiceProxy.Instance.Post("/API/SessionConfigDataAPI/SetAutoInviteTemplate", list.ToEncode());
            if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
            {
                // The cache now refers to the same list object the caller passed in. If that list
                // is empty, the next GetOrderInventTemplate call fetches from the server again.
                OrderInventTemplateList = list;
                return true;
            }
            else
            {
                MyLog.Record("设置预约邀请模板失败", resultParam.Msg);
            }
            return false;
        }
        /// <summary>
        /// 验证预约邀请设置是否一致
        /// </summary>
        /// <param name="oldlist"></param>
        /// <param name="newlist"></param>
        /// <returns></returns>
        public static bool CheckOrderInventTemplateList(List<AutoInviteTemplateInfo> oldlist, List<AutoInviteTemplateInfo> newlist)
        {
            // Lists of different lengths can never match, so they are rejected before any sorting.
            if (oldlist.Count != newlist.Count)
            {
                return false;
            }
            // Both lists are sorted in place by TempIndex, so the caller's lists are reordered as
            // a side effect. List.Sort is not stable, so templates that share a TempIndex have no
            // fixed order after sorting. Example: old [TempIndex 2 'A', TempIndex 1 'B'] and new
            // [TempIndex 1 'B', TempIndex 2 'A'] both become [1 'B', 2 'A'] and compare equal.
            oldlist.Sort(delegate(AutoInviteTemplateInfo x, AutoInviteTemplateInfo y) { return x.TempIndex.CompareTo(y.TempIndex); });
            newlist.Sort(delegate(AutoInviteTemplateInfo x, AutoInviteTemplateInfo y) { return x.TempIndex.CompareTo(y.TempIndex); });
            for (int i = 0; i < oldlist.Count; i++)
            {
                // Items are compared pairwise by position on seven fields. TempIndex itself is
                // only used for ordering, and the first differing field ends the check with false.
                if (oldlist[i].Title != newlist[i].Title
                    || oldlist[i].IsAbsoluteTime != newlist[i].IsAbsoluteTime
                    || oldlist[i].MsgType != newlist[i].MsgType
                    || oldlist[i].InviteTime != newlist[i].InviteTime
                    || oldlist[i].Content != newlist[i].Content
                    || oldlist[i].AppID != newlist[i].AppID
                    || oldlist[i].ID != newlist[i].ID)
                {
                    return false;
                }
            }
            // True means every position matched, which also covers two empty lists.
            return true;
        }

        /// <summary>
        /// Deletes one guest tag on the server by its ID. On success it empties the tag cache so
        /// the next GetSessionTagList call reloads; any failure returns false.
        /// </summary>
        public static bool DeleteSessionTagInfo(string id)
        {
            string authToken = ShellBllGlobal.GetAccessToken();

            // The ID is encoded on its own before being placed in Content, the same nesting the
            // list setters use for their payloads.
            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = id.ToEncode(),
                Token = authToken
            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/DeleteGuestTag", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    SessionTagList.Clear();
                    return true;
                }
                else
                {
                    // Delete failures go through ServerError.RecordServerError instead of MyLog.
                    // This branch passes the server's decoded reply, and the branch below passes
                    // the raw HTTP result.
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                ServerError.RecordServerError(reValue);
            }
            return false;
        }

        /// <summary>
        /// Same steps as DeleteSessionTagInfo but against the tag-group endpoint. It clears
        /// GuestTagGroupList on success so the groups are reloaded on the next read.
        /// </summary>
        public static bool DeleteSessionTagGroupInfo(string id)
        {
            string authToken = ShellBllGlobal.GetAccessToken();

            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = id.ToEncode(),
                Token = authToken
            }.ToEncode();

            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/DeleteGuestTagGroup", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    GuestTagGroupList.Clear();
                    return true;
                }
                else
                {
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                ServerError.RecordServerError(reValue);
            }
            return false;
        }

        /// <summary>
        /// 获取会话访客类型设置　
        /// </summary>
        /// <returns></returns>
        public static List<SessionTypeConfig> GetSessionTypeList()
        {
            // Same pattern as GetSessionTitle: reload when the cache is null or empty, sending a
            // fixed content of "0".
            if (SessionTypeList == null || SessionTypeList.Count == 0)
            {
                // This local hides the static field inside this block. It is published whole below
                // even if the fetch failed; in that case it is empty and the next call retries.
                List<SessionTypeConfig> SessionTypeList = new List<SessionTypeConfig>();   // filled here, published below once whole

                string authToken = ShellBllGlobal.GetAccessToken();

                string postString = new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = "0",
                    Token = authToken
                }.ToEncode();

                HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetSessionTypeConfig", postString);

                if (reValue.Status)
                {
                    RequestResultParam resultParam = new RequestResultParam();
                    resultParam.ToEntity(reValue.ResultString.ToDecode());
                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        SessionTypeList.ToDecode(resultParam.Result);
                    }
                }
                ConversationSettingManager.SessionTypeList = SessionTypeList;
            }
            // The name refers to the static field again here, which the block above has set to a
            // list if it was null.
            return SessionTypeList.MakeNewEntity();
        }
        /// <summary>
        /// 设置会话访客类型设置
        /// </summary>
        /// <returns></returns>
        public static bool SetSessionType(SessionTypeConfig sessionType)
        {
            // Saves a single type config rather than a list. On success, the type cache, which may
            // still be null, is emptied so the next GetSessionTypeList call reloads it.
            string authToken = ShellBllGlobal.GetAccessToken();
            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = sessionType.ToEncode(),
                Token = authToken
            }.ToEncode();
            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/SetSessionTypeConfig", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    if (SessionTypeList != null)
                    {
                        SessionTypeList.Clear();
                    }
                    return true;
                }
                else
                {
                    MyLog.Record("设置会话标签分组失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("设置会话标签分组失败", reValue.ResultString);
            }
            return false;
        }
        /// <summary>
        /// 删除会话访客分组类型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteSessionType(string id)
        {
            // Deletes one type config by its encoded ID. Success clears the type cache with the
            // same null check as SetSessionType, and failures are passed to
            // ServerError.RecordServerError.
            string authToken = ShellBllGlobal.GetAccessToken();
            string postString = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = id.ToEncode(),
                Token = authToken
            }.ToEncode();
            HttpRequestResultParam reValue = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/DeleteSessionTypeConfig", postString);

            if (reValue.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                resultParam.ToEntity(reValue.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    if (SessionTypeList != null)
                    {
                        SessionTypeList.Clear();
                    }
                    return true;
                }
                else
                {
                    ServerError.RecordServerError(resultParam);
                }
            }
            else
            {
                ServerError.RecordServerError(reValue);
            }
            return false;
        }
    }
}
