/*
 * Loads chat-session history for public accounts from the report and messaging services, shapes it
 * for display, fetches the media inside sessions, and writes visitor details and saved filters.
 * GetViewByFilter posts a filter, decodes a paged table, rewrites each row into readable text and,
 * for the session view, labels rows using rules from GetSessionTypeConfit. GetSessionHtml and
 * GetSessionHtmlForClient return HTML at once and then call GetImg, which downloads pictures in
 * the background. GetImg, GetVoice and GetVideo report finished files through FileDownloadedEvent,
 * so the UI must subscribe before calling them. The static session methods read and fill a
 * per-company local database, with the remote services as fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using Utility = WeldeRio.Utility;
using ConvertEntity = WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 表示一个历史会话管理器
    /// </summary>
    public class HistoryManager
    {
        /// <summary>
        /// 创建HistoryManager类的实例
        /// </summary>
        /// <returns>返回一个新的HistoryManager实例</returns>
        public static HistoryManager CreateInstance()
        {
            // Returns one shared instance, created on first call. Its session-type cache and event
            // subscribers are shared by every caller that uses this method.
            if (_instance == null) { _instance = new HistoryManager(); }
            return _instance;
        }

        /// <summary>
        /// 创建一个新的HistoryManager类的实例
        /// </summary>
        /// <returns>返回一个新的HistoryManager实例</returns>
        public static HistoryManager CreateNewInstance()
        {
            // Each instance made here has its own empty session-type cache and its own
            // FileDownloadedEvent subscriber list, apart from the shared instance.
            return new HistoryManager();
        }

        private static HistoryManager _instance = null;
        /// <summary>
        /// Filled once by GetSessionTypeConfit and then reused for as long as this instance lives.
        /// </summary>
        private List<MineTec.CompanyModel.SessionModel.SessionTypeConfig> SessionTypeList;
        /// <summary>
        /// Supplies the account list, account names and domain codes used for lookups and
        /// downloads.
        /// </summary>
        private WeiXinInfoManager weixininfoManager = WeiXinInfoManager.CreateInstance();
        /// <summary>
        /// 初始化HistoryManager类的实例
        /// </summary>
        private HistoryManager()
        {
        }

        /// <summary>
        /// 获取或设置筛选字典对象
        /// </summary>
        public Dictionary<string, string> FilterDic = new Dictionary<string, string>();

        /// <summary>
        /// 以指定的筛选条件作为参数，执行筛选操作，并获取results页的表格
        /// </summary>
        /// <param name="filterm">指定的筛选条件</param>
        /// <param name="viewtype">指定的视图类型</param>
        /// <param name="pageNum">指示要显示的页码</param>
        /// <param name="pageTotal">获取页码总数</param>
        /// <param name="totalCount">获取记录总条数</param>
        /// <returns>返回符合筛选条件的结果表格</returns>
        public DataTable GetViewByFilter(MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam filterm, MineTec.ReportModel.FilterParam.WeiXinHistoryViewTypeOption viewtype, int pageNum, out int pageTotal, out int totalCount)
        {
            // Writes the page number into the caller's filter object, so the caller's copy also
            // carries the new PageIndex after the call.
            filterm.PageIndex = pageNum;
            // Both counts stay 0 and the table stays empty when the service call does not return
            // Ok; the row loop then does nothing.
            pageTotal = 0;
            totalCount = 0;
            DataTable dt = new DataTable();
            // Sends the whole filter as JSON to the report service's GetSession endpoint. The same
            // endpoint also serves GetHistoryByClientID.
            WeldeRio.Utility.Model.RequestResultParam resultParam = MineTec.ShellBLL.ReportServiceProxy.Instance.Post("/API/WeiXinReportDataAPI/GetSession", filterm.ToEncode(ConvertEntity.CodingTypeOption.Json));
            if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
            {
                WeldeRio.Utility.Model.PagingResult pagingResultParam = new Utility.Model.PagingResult();
                // The paged wrapper holds the totals and the serialized rows. Its Content is
                // turned into columns and rows of dt on the next lines.
                pagingResultParam.ToDecode(resultParam.Result);
                totalCount = pagingResultParam.TotalCount;
                pageTotal = pagingResultParam.PageTotal;
                dt.ToEntity(pagingResultParam.Content);
            }
            // AppName is added only when the server sent AppID without a name, so the lookup below
            // has a column to fill.
            if (dt.Columns.Contains("AppID") && !dt.Columns.Contains("AppName"))
            {
                dt.Columns.Add("AppName");
            }
            // Each row is converted inside its own try. If a step fails, the error is recorded and
            // the loop moves on, and that row keeps whatever fields were already converted.
            for (int Index = 0; (Index < dt.Rows.Count); Index = (Index + 1))
            {
                try
                {
                    if (dt.Columns.Contains("AppID"))
                    {
                        string AppID = dt.Rows[Index]["AppID"].ToString();
                        if (dt.Columns.Contains("AppName"))
                        {
                            // Searches the full account list returned by GetWeiXinMPInfoList once
                            // per row. An AppID that matches no account is shown as the fixed
                            // unknown-account label.
                            MineTec.CompanyModel.ParamModel.WeiXinMPConfigInFo app = weixininfoManager.GetWeiXinMPInfoList().Find(((n) => { return (n.AppID == AppID); }));
                            if (app != null) { dt.Rows[Index]["AppName"] = app.Name; }
                            else { dt.Rows[Index]["AppName"] = "未知公众号"; }
                        }
                    }
                    if (dt.Columns.Contains("StartTime"))
                    {
                        string startTimeStr = Convert.ToString(dt.Rows[Index]["StartTime"]);
                        // Only all-digit values are converted, so a value that is already a date
                        // string is left as it is.
                        if (WeldeRio.Utility.CheckUtil.IsOnlyNumber(startTimeStr))
                        {
                            long timestamp = 0;
                            // TryParse leaves 0 on failure, which can only happen here for a digit
                            // string too long for a long.
                            long.TryParse(startTimeStr, out timestamp);
                            dt.Rows[Index]["StartTime"] = timestamp.ToDataTime();
                        }
                    }
                    if (dt.Columns.Contains("EndTime"))
                    {
                        string endTimeStr = Convert.ToString(dt.Rows[Index]["EndTime"]);
                        if (WeldeRio.Utility.CheckUtil.IsOnlyNumber(endTimeStr))
                        {
                            long timestamp = 0;
                            long.TryParse(endTimeStr, out timestamp);
                            dt.Rows[Index]["EndTime"] = timestamp.ToDataTime();
                        }
                    }
                    // Duration arrives as whole seconds and is shown as whole minutes rounded
                    // down. For example, 150 gives 2.5 minutes and becomes "2分钟". A value that is
                    // empty or not a number parses to 0 and becomes "0分钟".
                    if (dt.Columns.Contains("Duration"))
                    {
                        string durationStr = Convert.ToString(dt.Rows[Index]["Duration"]);
                        int timestamp = 0;
                        int.TryParse(durationStr, out timestamp);
                        TimeSpan ts = new TimeSpan(0, 0, timestamp);
                        dt.Rows[Index]["Duration"] = ((int)ts.TotalMinutes) + "分钟";
                    }

                    if (dt.Columns.Contains("UserID") && dt.Columns.Contains("UserName"))
                    {
                        // Looks the user up in the global user list. When no user has that ID, the
                        // UserName value from the server is kept.
                        MineTec.CompanyModel.UserInFo user = MineTec.ShellBLL.ShellBllGlobal.AllUserList.Find(n => n.UserID == dt.Rows[Index]["UserID"].ToString());
                        if (user != null)
                        {
                            dt.Rows[Index]["UserName"] = user.UserName;
                        }
                    }
                    if (dt.Columns.Contains("UserIDList") && dt.Columns.Contains("UserNameList"))
                    {
                        // Splits the comma-separated IDs and rebuilds a comma-separated name list.
                        // For example, "u1,u2,zz" with only u1 and u2 known becomes "Name1,Name2",
                        // and unknown IDs are dropped with no placeholder.
                        string[] userIDS = dt.Rows[Index]["UserIDList"].ToString().Split(new char[] { ',' });
                        string uidname = string.Empty;
                        foreach (string item in userIDS)
                        {
                            MineTec.CompanyModel.UserInFo user = MineTec.ShellBLL.ShellBllGlobal.GetUserInfoByUserID(item);
                            if (user != null)
                            {
                                // Adds the separator only after the first found name, so the
                                // result has no leading comma.
                                if (!string.IsNullOrEmpty(uidname))
                                {
                                    uidname = uidname + "," + user.UserName;
                                }
                                else { uidname += user.UserName; }
                            }
                        }
                        dt.Rows[Index]["UserNameList"] = uidname;
                    }
                    if (dt.Columns.Contains("SessionSource"))
                    {
                        string sessionType = Convert.ToString(dt.Rows[Index]["SessionSource"]);
                        // Enum.Parse throws when the text is empty or is not a member name or
                        // number. The row's catch then records it and leaves the raw value. A
                        // number that matches no listed case falls through to the unknown label.
                        MineTec.CompanyModel.SessionModel.SessionSourceOption actiontype = (MineTec.CompanyModel.SessionModel.SessionSourceOption)Enum.Parse(typeof(MineTec.CompanyModel.SessionModel.SessionSourceOption), sessionType);
                        switch (actiontype)
                        {
                            case MineTec.CompanyModel.SessionModel.SessionSourceOption.CoerceInviteGuestSession: sessionType = "强制邀请"; break;
                            case MineTec.CompanyModel.SessionModel.SessionSourceOption.ClientOpenSession: sessionType = "访客发起"; break;
                            case MineTec.CompanyModel.SessionModel.SessionSourceOption.UserOpenSession: sessionType = "客服发起"; break;
                            case MineTec.CompanyModel.SessionModel.SessionSourceOption.SystemOpenSession: sessionType = "系统发起"; break;
                            case MineTec.CompanyModel.SessionModel.SessionSourceOption.AutoInviteGuestSession: sessionType = "预约邀请"; break;
                            default: sessionType = "未知"; break;
                        }
                        dt.Rows[Index]["SessionSource"] = sessionType;
                    }
                }
                catch (Exception ex) { WeldeRio.Utility.MyException.Record(ex); }
            }
            // Only the session view gets the extra classification step. Other view types return
            // the table after the row conversion above.
            if (viewtype == ReportModel.FilterParam.WeiXinHistoryViewTypeOption.SessionView)
            {
                // ReceiveCount and SendCount are integer helper columns with a default of 0. They
                // exist so the Select expressions below compare numbers instead of text. They are
                // removed again before the table is returned.
                if (!dt.Columns.Contains("ReceiveCount"))
                {
                    DataColumn dc = new DataColumn("ReceiveCount");
                    dc.DataType = typeof(int);
                    dc.DefaultValue = 0;
                    dt.Columns.Add(dc);
                }
                if (!dt.Columns.Contains("SendCount"))
                {
                    DataColumn dc = new DataColumn("SendCount");
                    dc.DataType = typeof(int);
                    dc.DefaultValue = 0;
                    dt.Columns.Add(dc);
                }
                // Every row starts with the catch-all label "其它对话". Each config rule below only
                // claims rows that still carry this label.
                if (!dt.Columns.Contains("SessionType"))
                {
                    DataColumn dc = new DataColumn("SessionType");
                    dc.DefaultValue = "其它对话";
                    dt.Columns.Add(dc);
                }
                // When the page has no rows, this block is skipped and the helper columns added
                // above stay in the returned table.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // These lines read ReceiveMessageCount and SendMessageCount by name and
                        // are outside the per-row try. So any session-view result with rows must
                        // contain both columns, or DataRow throws. An empty or DBNull value keeps
                        // the helper at 0.
                        if (dr["ReceiveMessageCount"] != null && !string.IsNullOrEmpty(dr["ReceiveMessageCount"].ToString()))
                        {
                            dr["ReceiveCount"] = Convert.ToInt32(dr["ReceiveMessageCount"]);
                        }
                        if (dr["SendMessageCount"] != null && !string.IsNullOrEmpty(dr["SendMessageCount"].ToString()))
                        {
                            dr["SendCount"] = Convert.ToInt32(dr["SendMessageCount"]);
                        }
                    }
                    // Rules are applied in list order. Because every expression also requires
                    // SessionType='其它对话', the first rule that matches a row wins, and later rules
                    // cannot relabel that row.
                    List<MineTec.CompanyModel.SessionModel.SessionTypeConfig> configLit = GetSessionTypeConfit();
                    StringBuilder sb = new StringBuilder();
                    foreach (MineTec.CompanyModel.SessionModel.SessionTypeConfig config in configLit)
                    {
                        string dot = string.Empty;
                        // A fresh builder for each config keeps one rule's conditions from
                        // carrying into the next.
                        sb = new StringBuilder();
                        sb.Append("SessionType='其它对话'");
                        dot = " AND ";
                        // -1 means no bound for that side. Minimums are inclusive and maximums are
                        // exclusive. For example, MinReceive 3, MaxReceive -1, MinSend 1 and
                        // MaxSend 5 give "SessionType='其它对话' AND ReceiveCount>=3 AND SendCount>=1
                        // AND SendCount<5".
                        if (config.MinReceiveMessageCount != -1)
                        {
                            sb.Append(dot);
                            sb.Append("ReceiveCount>=" + config.MinReceiveMessageCount);
                            dot = " AND ";
                        }
                        if (config.MaxReceiveMessageCount != -1)
                        {
                            sb.Append(dot);
                            sb.Append("ReceiveCount<" + config.MaxReceiveMessageCount);
                            dot = " AND ";
                        }
                        if (config.MinSendMessageCount != -1)
                        {
                            sb.Append(dot);
                            sb.Append("SendCount>=" + config.MinSendMessageCount);
                            dot = " AND ";
                        }
                        if (config.MaxSendMessageCount != -1)
                        {
                            sb.Append(dot);
                            sb.Append("SendCount<" + config.MaxSendMessageCount);
                            dot = " AND ";
                        }
                        // A phone rule adds a PhoneNumber<>'' condition, so the table must have a
                        // PhoneNumber column whenever such a rule is configured, or Select throws.
                        if (config.IsPhone)
                        {
                            sb.Append(dot);
                            sb.Append("PhoneNumber<>''");
                            dot = " AND ";
                        }
                        // DataTable.Select runs the built filter expression over the in-memory
                        // rows. No server call is made here.
                        DataRow[] drs = dt.Select(sb.ToString());
                        if ((drs != null) && (drs.Length > 0))
                        {
                            foreach (DataRow dr in drs)
                            {
                                // Writes the rule's title into the matched rows, which takes them
                                // out of the '其它对话' pool for the remaining rules.
                                dr["SessionType"] = config.Title;
                            }
                        }
                    }
                    // Drops the helper columns so callers see the server's count columns plus
                    // SessionType and AppName.
                    if (dt.Columns.Contains("ReceiveCount")) { dt.Columns.Remove("ReceiveCount"); }
                    if (dt.Columns.Contains("SendCount")) { dt.Columns.Remove("SendCount"); }
                }
            }
            return dt;
        }

        /// <summary>
        /// 通过指定的clientid获取访客的历史会话
        /// </summary>
        /// <param name="clientID">访客ID</param>
        /// <param name="appID">公众AppID</param>
        /// <param name="pageNum">页码</param>
        /// <param name="pageTotal">总页数</param>
        /// <param name="totalCount">总记录条数</param>
        /// <param name="keyword">筛选关键字</param>
        /// <returns>返回获取到的访客的历史会话列表</returns>
        public static List<WeiXinHistorySessionInFo> GetHistoryByClientID(string clientID, string appID, int pageNum, out int pageTotal, out int totalCount, string keyword = "")
        {
            // Builds a fresh session-view filter for one visitor on one account, with a fixed page
            // size of 5.
            MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam weiFilter = new ReportModel.FilterParam.WeiXinHistoryFilterParam();
            weiFilter.AppID = appID;
            weiFilter.ClientID = clientID;
            weiFilter.ViewType = ReportModel.FilterParam.WeiXinHistoryViewTypeOption.SessionView;
            weiFilter.PageIndex = pageNum;
            weiFilter.PageSize = 5;
            // The keyword is sent as the client-name criterion.
            weiFilter.ClientName = keyword;
            pageTotal = 0;
            totalCount = 0;
            List<WeiXinHistorySessionInFo> SessionList = new List<WeiXinHistorySessionInFo>();
            // Uses the same report endpoint as GetViewByFilter, but decodes the page content into
            // typed session objects instead of a DataTable.
            WeldeRio.Utility.Model.RequestResultParam resultParam = MineTec.ShellBLL.ReportServiceProxy.Instance.Post("/API/WeiXinReportDataAPI/GetSession", weiFilter.ToEncode(ConvertEntity.CodingTypeOption.Json));
            // On any result other than Ok, the method returns an empty list with both counts at 0.
            if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
            {
                WeldeRio.Utility.Model.PagingResult pagingResultParam = new Utility.Model.PagingResult();
                pagingResultParam.ToDecode(resultParam.Result);
                totalCount = pagingResultParam.TotalCount;
                pageTotal = pagingResultParam.PageTotal;
                SessionList.ToEntity(pagingResultParam.Content);
            }
            return SessionList;
        }

        /// <summary>
        /// 通过指定的筛选条件筛创建要在筛选器上显示的筛选条件
        /// </summary>
        /// <param name="filter">指定的筛选条件</param>
        /// <returns>返回创建的要在筛选器上显示的筛选条件</returns>
        public string CreatDisplaySearchStr(MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam filter)
        {
            return string.Empty;
        }

        #region 辅助函数
        /// <summary>
        /// Renames display columns to Chinese headers. DataColumnCollection's string indexer
        /// returns null for a missing name, so every listed column must exist or a
        /// NullReferenceException is thrown.
        /// </summary>
        private void ReNameClientTableColumns(DataTable table)
        {
            table.Columns["AppName"].ColumnName = "公众号名称";
            table.Columns["ClientName"].ColumnName = "访客名称";
            table.Columns["UserList"].ColumnName = "接待客服列表";
            table.Columns["StartTime"].ColumnName = "开始时间";
            table.Columns["EndTime"].ColumnName = "结束时间";
            table.Columns["Location"].ColumnName = "位置";
            table.Columns["ReceiveMessageCount"].ColumnName = "访客消息数";
            table.Columns["SendMessageCount"].ColumnName = "客服消息数";
            table.Columns["VisiteCount"].ColumnName = "来访次数";
            table.Columns["PhoneNumber"].ColumnName = "电话号码";
        }

        /// <summary>
        /// Same contract as the client rename: every listed session column must already be present
        /// in the table.
        /// </summary>
        private void ReNameSessionTableColumns(DataTable table)
        {
            table.Columns["AppName"].ColumnName = "公众号名称";
            table.Columns["ClientName"].ColumnName = "访客名称";
            table.Columns["UserName"].ColumnName = "接待客服";
            table.Columns["UserNameList"].ColumnName = "接待客服列表";
            table.Columns["Duration"].ColumnName = "持续时间";
            table.Columns["StartTime"].ColumnName = "开始时间";
            table.Columns["EndTime"].ColumnName = "结束时间";
            table.Columns["Location"].ColumnName = "位置";
            table.Columns["ReceiveMessageCount"].ColumnName = "访客消息数";
            table.Columns["SendMessageCount"].ColumnName = "客服消息数";
            table.Columns["PhoneNumber"].ColumnName = "电话号码";
            table.Columns["SessionSource"].ColumnName = "会话来源";
            table.Columns["SessionRemark"].ColumnName = "评语";
            table.Columns["SessionKeyWord"].ColumnName = "会话关键字";
        }

        /// <summary>
        /// Renames the per-account summary columns. All five must exist in the table.
        /// </summary>
        private void ReNameAppTableColumns(DataTable table)
        {
            table.Columns["AppName"].ColumnName = "公众号名称";
            table.Columns["StartTime"].ColumnName = "开始时间";
            table.Columns["EndTime"].ColumnName = "结束时间";
            table.Columns["SessionCount"].ColumnName = "会话数";
            table.Columns["ClientCount"].ColumnName = "访客数";
        }
        #endregion

        #region 事件定义
        /// <summary>
        /// 为HistoryManager类定义事件处理程序
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="e">事件参数</param>
        public delegate void FileDownloadedHandler(object sender, FileDownloadedEventArgs e);
        /// <summary>
        /// 事件：在HistoryManager对象中引发的文件下载事件
        /// </summary>
        public event FileDownloadedHandler FileDownloadedEvent;
        #endregion

        #region 历史会话转换成Html
        /// <summary>
        /// 获取或设置将WeiXinHistorySessionInFo对象转换成Html字符串的转换器
        /// </summary>
        public static ConvertWeiXinMessage WeiXinHtml = new ConvertWeiXinMessage();
        /// <summary>
        /// 通过指定的WeiXinHistorySessionInFo对象准备要显示的Html串
        /// </summary>
        /// <param name="SessionInfo">指定的WeiXinHistorySessionInFo对象</param>
        /// <param name="isHideMore">指示是否隐藏 “还有更多会话” 按钮</param>
        /// <returns>返回准备好的Html字符串</returns>
        public string GetSessionHtml(WeiXinHistorySessionInFo SessionInfo, bool isHideMore = false)
        {
            // A null session yields an empty string, and no image download is started.
            string html = string.Empty;
            if (SessionInfo != null)
            {
                string wxname = weixininfoManager.GetWeixinAppName(SessionInfo.AppID);
                string weixincode = weixininfoManager.GetWeixinAppName(SessionInfo.AppID);
                // The HTML is built from the stored messages before any media is fetched. Images
                // arrive later through FileDownloadedEvent and are matched by key.
                html = WeiXinHtml.ToSessionHtml(SessionInfo.MessageList, weixincode, wxname, SessionInfo, false, isHideMore);
                List<string> imgKeyList = new List<string>();
                foreach (WeiXinHistoryMessageInFo msg in SessionInfo.MessageList)
                {
                    // For image messages the Content itself is the download key.
                    if (msg.MsgType == MsgTypeOption.image)
                    {
                        imgKeyList.Add(msg.Content);
                    }
                    // Video thumbnails are queued with the ".videoImg" suffix. GetImg strips that
                    // suffix before raising the event, so the event key equals the bare thumbnail
                    // ID.
                    if (msg.MsgType == MsgTypeOption.video || msg.MsgType == MsgTypeOption.shortvideo)
                    {
                        // Received and sent videos store their JSON in different shapes, so the
                        // thumbnail ID is read from VideoThumbID for received messages and ThumbID
                        // for sent ones.
                        if (msg.ActionType == ActionTypeOption.ReceiveMessage)
                        {
                            MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel videoInfo = ConvertEntity.JsonExtend.ToEntity<MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel>(msg.Content);
                            imgKeyList.Add(videoInfo.VideoThumbID + ".videoImg");
                        }
                        else
                        {
                            MineTec.WeiXinModel.MessageModel.MessageTemplateModel.VideoMessageTemplateModel videoInfo = ConvertEntity.JsonExtend.ToEntity<MineTec.WeiXinModel.MessageModel.MessageTemplateModel.VideoMessageTemplateModel>(msg.Content);
                            imgKeyList.Add(videoInfo.ThumbID + ".videoImg");
                        }
                    }
                }
                // Starts the background download for every collected key, using the session's
                // ClientID as the visitor OpenID.
                this.GetImg(imgKeyList, SessionInfo.AppID, SessionInfo.ClientID);
            }
            return html;
        }

        /// <summary>
        /// 获取访客与客服之间的会话Html
        /// </summary>
        /// <param name="SessionInfo">WeiXinHistorySessionInFo对象，包含会话信息</param>
        /// <returns>返回准备好的Html字符串</returns>
        public string GetSessionHtmlForClient(MineTec.WeiXinModel.MessageModel.WeiXinHistorySessionInFo SessionInfo)
        {
            // The empty string is still prefixed below, so a null session returns just "head".
            string html = string.Empty;
            if (SessionInfo != null)
            {
                string weixincode = weixininfoManager.GetWeixinAppName(SessionInfo.AppID);
                // Differs from GetSessionHtml in the arguments passed to the converter: the AppID
                // goes where that method passes a name.
                html = WeiXinHtml.ToSessionHtml(SessionInfo.MessageList, SessionInfo.AppID, weixincode, SessionInfo, false, false);
                List<string> imgKeyList = new List<string>();
                foreach (WeiXinHistoryMessageInFo msg in SessionInfo.MessageList)
                {
                    if (msg.MsgType == MsgTypeOption.image)
                    {
                        imgKeyList.Add(msg.Content);
                    }
                    // Here every video message, received or sent, is read as a received-video
                    // record and its VideoThumbID is used.
                    if (msg.MsgType == MsgTypeOption.video || msg.MsgType == MsgTypeOption.shortvideo)
                    {
                        MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel videoInfo = ConvertEntity.JsonExtend.ToEntity<MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel>(msg.Content);
                        imgKeyList.Add(videoInfo.VideoThumbID + ".videoImg");
                    }
                }
                this.GetImg(imgKeyList, SessionInfo.AppID, SessionInfo.ClientID);
            }
            // The "head" prefix is added after the HTML is built and after the downloads are
            // queued.
            html = "head" + html;
            return html;
        }
        #endregion

        #region 获取multimedia
        /// <summary>
        /// Returns the fixed text "无" for any pair of counts.
        /// </summary>
        private string GetSessionType(int clientMgCount, int userMsgCount)
        {
            return "无";
        }

        /// <summary>
        /// 通过指定的所需图片对应的Key、公众号AppID和访客OpenID，获取对应的图片
        /// </summary>
        /// <param name="imgKeyList">所需图片对标的Key</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="openid">访客OpenID</param>
        public void GetImg(List<string> imgKeyList, string appid, string openid)
        {
            string domaincode = weixininfoManager.GetWeixinDomainCode(appid);
            // An empty key list starts no task and raises no event.
            if (imgKeyList.Count > 0)
            {
                // Downloads run inside a task from the shell layer with a loading message, so
                // GetImg returns before any file is ready.
                MineTec.ShellBLL.Task.DoAsyncTask(new ShellBLL.TaskInvoker(() =>
                {
                    foreach (string key in imgKeyList)
                    {
                        // Downloads each key one after another. The event fires once per key with
                        // whatever path GetImgByKey returned.
                        string filepath = DownloadManager.GetImgByKey(appid, openid, key);
                        FileDownloadedEventArgs te = new FileDownloadedEventArgs();
                        // Removes the video suffix so subscribers can match the event to the
                        // thumbnail ID in the HTML.
                        te.key = key.Replace(".videoImg", "");
                        te.path = filepath;
                        te.ExtandName = "jpg";
                        if (FileDownloadedEvent != null)
                        { FileDownloadedEvent(this, te); }
                    }
                }), null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// 通过指定的WeiXinHistorySessionInFo对象、消息ID和公众号AppID获取指定的会话消息中包含的语音文件
        /// </summary>
        /// <param name="currentSession">指定的WeiXinHistorySessionInFo对象</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="appid">公众号AppID</param>
        public void GetVoice(MineTec.WeiXinModel.MessageModel.WeiXinHistorySessionInFo currentSession, string msgid, string appid)
        {
            string domaincode = weixininfoManager.GetWeixinDomainCode(appid);
            // Finds the message by ID and parses its Content as a voice record. The ID must exist
            // in the session's MessageList, or Find returns null and reading Content throws, with
            // no catch in this method.
            MineTec.WeiXinModel.MessageModel.VoiceMessageRecord voice = ConvertEntity.JsonExtend.ToEntity<MineTec.WeiXinModel.MessageModel.VoiceMessageRecord>(currentSession.MessageList.Find((n) => { return (n.ID == msgid); }).Content);
            string key = voice.VoiceID;
            // The "#ActionMediaUrl#" marker is removed before the key is used for the local lookup
            // and the download URL.
            string localfile = MediaMsgManager.GetLocalFile(appid, currentSession.ClientID, key.Replace("#ActionMediaUrl#", ""));
            if (!string.IsNullOrEmpty(localfile))
            {
                FileDownloadedEventArgs le = new FileDownloadedEventArgs();
                le.key = msgid;
                // A local hit reports the .wav path beside the stored .amr file. This path matches
                // the name the conversion branch below writes.
                le.path = localfile.Replace(".amr", ".wav");
                le.ExtandName = "wav";
                if (FileDownloadedEvent != null)
                {
                    FileDownloadedEvent(this, le);
                }
            }
            else
            {
                // A local miss queues a background download. If no web API domain is found for the
                // account's domain code, nothing is downloaded and no event is raised.
                MineTec.ShellBLL.Task.DoAsyncTask(new ShellBLL.TaskInvoker(() =>
                {
                    //下载媒体文件
                    string webdomain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
                    if (!string.IsNullOrEmpty(webdomain))
                    {
                        // The raw key, marker included, is decoded into the media parameters.
                        // Their MediaID and MediaFormat set the local file name, for example an ID
                        // plus ".amr".
                        MineTec.WeiXinModel.ParamModel.GetMediaFileParam param = key.ToDecode<WeiXinModel.ParamModel.GetMediaFileParam>();
                        string url = WeldeRio.Utility.FileHelper.UrlCombine(webdomain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                        string localpath = ShellBLL.ShellBllGlobal.GetWeiXinClientDataPath(appid, currentSession.ClientID);
                        localpath = WeldeRio.Utility.FileHelper.PathCombine(localpath, @"\" + param.MediaID + param.MediaFormat);
                        Utility.Util.HttpDownloadUtil hdUtil = new Utility.Util.HttpDownloadUtil(url, localpath);
                        // The download is authorised with the account token for this AppID and
                        // domain code.
                        hdUtil.Token = ShellBLL.TokenManager.GetWeiXinToken(appid,domaincode);
                        hdUtil.Download();
                        //通知UI完成下载

                        FileDownloadedEventArgs ce = null;
                        // Only .amr and .mp3 downloads produce an event. An .amr file is converted
                        // to a .wav beside it with FFmpeg, and the event points at the .wav.
                        if (param.MediaFormat == ".amr")
                        {
                            string outputfile = localpath.Replace(".amr", ".wav");
                            string infile = localpath;
                            Utility.MediaEncoderUtil.FFmpegUtil tool = new Utility.MediaEncoderUtil.FFmpegUtil();
                            tool.SetMediaInFo(infile);
                            tool.ToEncode(Utility.MediaEncoderUtil.ToEncodeMediaTypeOpation.WAV, outputfile);
                            ce = new FileDownloadedEventArgs();
                            ce.key = msgid;
                            ce.path = outputfile;
                            ce.ExtandName = "wav";
                        }
                        else if (param.MediaFormat == ".mp3")
                        {
                            ce = new FileDownloadedEventArgs();
                            ce.key = msgid;
                            ce.path = localpath;
                            ce.ExtandName = "wav";
                        }
                        // ce stays null for any other format, so no event is raised for those.
                        if (FileDownloadedEvent != null && ce != null)
                        {
                            FileDownloadedEvent(this, ce);
                        }
                    }
                }), null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// 通过指定的WeiXinHistorySessionInFo对象、消息ID和公众号AppID获取指定的会话消息中包含的视频文件
        /// </summary>
        /// <param name="currentSession">指定的WeiXinHistorySessionInFo对象</param>
        /// <param name="msgid">消息ID</param>
        /// <param name="appid">公众号AppID</param>
        public void GetVideo(MineTec.WeiXinModel.MessageModel.WeiXinHistorySessionInFo currentSession, string msgid, string appid)
        {
            string domaincode = weixininfoManager.GetWeixinDomainCode(appid);
            // As in GetVoice, msgid must match a message in the session. Here the Content is
            // parsed as a received-video record to get VideoID.
            MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel video = ConvertEntity.JsonExtend.ToEntity<MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel>(currentSession.MessageList.Find((n) => { return (n.ID == msgid); }).Content);
            string key = video.VideoID;
            string localfile = MediaMsgManager.GetLocalFile(appid, currentSession.ClientID, key.Replace("#ActionMediaUrl#", ""));
            if (!string.IsNullOrEmpty(localfile))
            {
                FileDownloadedEventArgs le = new FileDownloadedEventArgs();
                // The video event key is the VideoID taken from the message content, not the
                // message ID that GetVoice uses.
                le.key = key;
                le.path = localfile;
                le.ExtandName = "mp4";
                if (FileDownloadedEvent != null)
                {
                    FileDownloadedEvent(this, le);
                }
            }
            else
            {
                // Same background flow as GetVoice, but with no conversion. Every finished
                // download is reported as mp4.
                MineTec.ShellBLL.Task.DoAsyncTask(new ShellBLL.TaskInvoker(() =>
                {
                    //下载媒体文件
                    string webdomain = TokenManager.GetWeiXinWebAPIDomain(domaincode);
                    if (!string.IsNullOrEmpty(webdomain))
                    {
                        MineTec.WeiXinModel.ParamModel.GetMediaFileParam param = key.ToDecode<WeiXinModel.ParamModel.GetMediaFileParam>();
                        string url = WeldeRio.Utility.FileHelper.UrlCombine(webdomain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace("#ActionMediaUrl#", ""));
                        string localpath = ShellBLL.ShellBllGlobal.GetWeiXinClientDataPath(appid, currentSession.ClientID);
                        localpath = WeldeRio.Utility.FileHelper.PathCombine(localpath, @"\" + param.MediaID + param.MediaFormat);
                        Utility.Util.HttpDownloadUtil hdUtil = new Utility.Util.HttpDownloadUtil(url, localpath);
                        hdUtil.Token = ShellBLL.TokenManager.GetWeiXinToken(appid,domaincode);
                        hdUtil.Download();
                        //通知UI完成下载
                        FileDownloadedEventArgs ce = new FileDownloadedEventArgs();
                        ce.key = key;
                        ce.path = localpath;
                        ce.ExtandName = "mp4";
                        if (FileDownloadedEvent != null)
                        {
                            FileDownloadedEvent(this, ce);
                        }
                    }
                }), null, "   加载中，请稍候...");
            }
        }
        #endregion

        #region 网络通讯log
        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID与消息内容发送到微信服务器
        /// </summary>
        /// <param name="ClientID">访客的OpenID</param>
        /// <param name="Msg">消息内容</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        public void InventClient(string ClientID, string Msg, string appid, string domaincode)
        {
            // Sends a text message from the signed-in user to the visitor through the account's
            // web API, authorised with the account token.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            MineTec.WeiXinModel.ParamModel.WeiXinSendMessageParam paramm = new MineTec.WeiXinModel.ParamModel.WeiXinSendMessageParam();
            paramm.AppID = appid;
            paramm.OpenID = ClientID;
            paramm.Content = Msg;
            paramm.MsgType = MineTec.WeiXinModel.MsgTypeOption.text;
            paramm.UserID = MineTec.ShellBLL.ShellBllGlobal.User.UserID;
            paramm.UserName = MineTec.ShellBLL.ShellBllGlobal.User.UserName;
            paramm.UserHeadUrl = MineTec.ShellBLL.ShellBllGlobal.User.HeadImgUrl;
            string paramstr = paramm.ToEncode(ConvertEntity.CodingTypeOption.Json);
            WeldeRio.Utility.Model.RequestParamModel sendparam = new WeldeRio.Utility.Model.RequestParamModel();
            // The request envelope carries the JSON message parameters as its Content, with the
            // token beside it.
            sendparam.Action = Utility.Model.ActionOption.Select;
            sendparam.Content = paramstr;
            sendparam.Token = token;
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/MessageAPI/SendMessage", sendparam.ToEncode(ConvertEntity.CodingTypeOption.Json));
            // An HTTP failure returns silently. Only a reply that arrives and is not Ok is logged.
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
                {
                    string ds = resultParam.Result;
                }
                else
                {
                    MyLog.Record("historymanager", resultParam.Msg);
                    // A token error restarts the shell with ReStart(null). Other failures are only
                    // logged.
                    if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.TokenError)
                    {
                        ShellBLL.ShellBllGlobal.ReStart(null);
                    }
                }
            }
        }

        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID对访客设置指定的手机号
        /// </summary>
        /// <param name="openid">访客的OpenID</param>
        /// <param name="phoneNum">指定的手机号</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        public void SetPhone(string openid, string phoneNum, string appid, string domaincode)
        {
            // Posts the phone number as form fields, together with the signed-in user's ID and
            // name. Both HTTP failure and a non-Ok reply are logged, and nothing is returned to
            // the caller.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            string url = TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientPhone";
            Dictionary<string, string> formdic = new Dictionary<string, string>();
            formdic.Add("Token", token);
            formdic.Add("OpenID", openid);
            formdic.Add("Phone", phoneNum);
            formdic.Add("UserID", ShellBLL.ShellBllGlobal.User.UserID);
            formdic.Add("UserName", ShellBLL.ShellBllGlobal.User.UserName);
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, formdic);
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer != WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
                {
                    MyLog.Record("修改访客电话号码失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("修改访客电话号码失败", httpResult.ResultString);
            }
        }

        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID对访客设置用户姓名
        /// </summary>
        /// <param name="openid">访客的OpenID</param>
        /// <param name="Comment">指定的用户姓名</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        public void SetComment(string openid, string Comment, string appid, string domaincode)
        {
            // Same form post as SetPhone, against the comment endpoint. Failures are only logged.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            string url = TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientComment";
            Dictionary<string, string> formdic = new Dictionary<string, string>();
            formdic.Add("Token", token);
            formdic.Add("OpenID", openid);
            formdic.Add("Comment", Comment);
            formdic.Add("UserID", ShellBLL.ShellBllGlobal.User.UserID);
            formdic.Add("UserName", ShellBLL.ShellBllGlobal.User.UserName);
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, formdic);
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer != WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
                {
                    MyLog.Record("修改访客备注失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("修改访客备注失败", httpResult.ResultString);
            }
        }

        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID对访客设置备注名
        /// </summary>
        /// <param name="openid">访客的OpenID</param>
        /// <param name="Remark">指定的备注名</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        /// <returns>返回指示操作是否成功的代码</returns>
        public bool SetRemark(string openid, string Remark, string appid, string domaincode)
        {
            // Returns true only when the reply arrives and its code is Ok. An HTTP failure or any
            // other code is logged and returns false.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            string url = TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientRemark";
            Dictionary<string, string> formdic = new Dictionary<string, string>();
            formdic.Add("Token", token);
            formdic.Add("OpenID", openid);
            formdic.Add("Remark", Remark);
            formdic.Add("UserID", ShellBLL.ShellBllGlobal.User.UserID);
            formdic.Add("UserName", ShellBLL.ShellBllGlobal.User.UserName);
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, formdic);
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                {
                    return true;
                }
                else
                {
                    MyLog.Record("修改访客备注失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("修改访客备注失败", httpResult.ResultString);
            }
            return false;
        }

        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID对访客设置微信号
        /// </summary>
        /// <param name="openid">访客的OpenID</param>
        /// <param name="WeixinID">指定的微信号</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        /// <returns>返回指示操作是否成功的代码</returns>
        public bool SetWeixinID(string openid, string WeixinID, string appid, string domaincode)
        {
            // Same contract as SetRemark, against the endpoint that stores the visitor's WeiXin
            // code.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            string url = TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientWeiXinCode";
            Dictionary<string, string> formdic = new Dictionary<string, string>();
            formdic.Add("Token", token);
            formdic.Add("OpenID", openid);
            formdic.Add("WeiXinCode", WeixinID);
            formdic.Add("UserID", ShellBLL.ShellBllGlobal.User.UserID);
            formdic.Add("UserName", ShellBLL.ShellBllGlobal.User.UserName);
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, formdic);
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                {
                    return true;
                }
                else
                {
                    MyLog.Record("修改访客备注失败", resultParam.Msg);
                }
            }
            else
            {
                MyLog.Record("修改访客备注失败", httpResult.ResultString);
            }
            return false;
        }

        /// <summary>
        /// 获取会话类型配置
        /// </summary>
        /// <returns>返回会话类型配置列表</returns>
        public List<MineTec.CompanyModel.SessionModel.SessionTypeConfig> GetSessionTypeConfit()
        {
            // The list is created before the request, so a failed fetch leaves an empty cache.
            // Later calls on this instance reuse that empty list and do not ask again.
            if (SessionTypeList == null)
            {
                SessionTypeList = new List<MineTec.CompanyModel.SessionModel.SessionTypeConfig>();
                string token = ShellBLL.ShellBllGlobal.GetAccessToken();
                string url = ShellBLL.ShellBllGlobal.WebDomin + "/API/SessionConfigDataAPI/GetSessionTypeConfig";
                WeldeRio.Utility.Model.RequestParamModel sendparam = new WeldeRio.Utility.Model.RequestParamModel();
                sendparam.Action = Utility.Model.ActionOption.Select;
                // The envelope content names the config set being requested, and the shell's
                // access token goes with it.
                sendparam.Content = "SessionTypeConfig";
                sendparam.Token = token;
                string paramstr = sendparam.ToEncode(ConvertEntity.CodingTypeOption.Json);
                WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, paramstr);
                if (httpResult.Status)
                {
                    WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                    resultParam.ToEntity(httpResult.ResultString.ToDecode());
                    if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                    {
                        string OtherConfigStr = resultParam.Result;
                        // Decodes the server's list into the cached list.
                        SessionTypeList.ToDecode<List<MineTec.CompanyModel.SessionModel.SessionTypeConfig>>(resultParam.Result);
                    }
                    else
                    {
                        MyLog.Record("historymanager", resultParam.Msg);
                        // A token error restarts the shell with ReStart(null), the same as in
                        // InventClient.
                        if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.TokenError)
                        {
                            ShellBLL.ShellBllGlobal.ReStart(null);
                        }
                    }

                }
            }
            // Callers get the result of MakeNewEntity on the cache, not the cached list object.
            return SessionTypeList.MakeNewEntity<List<MineTec.CompanyModel.SessionModel.SessionTypeConfig>>();
        }

        /// <summary>
        /// 通过指定的公众号AppID、公众号所在的API的Code、访客的OpenID对访客设置分组
        /// </summary>
        /// <param name="openid">访客的OpenID</param>
        /// <param name="appid">公众号AppID</param>
        /// <param name="domaincode">公众号所在的API的Code</param>
        /// <param name="groupID">指定的组ID</param>
        public void SetWeixinGroup(string openid, string appid, string domaincode, string groupID)
        {
            // Posts the group change as form fields. A reply that is not Ok and an HTTP failure
            // both return with no log and no result.
            string token = ShellBLL.TokenManager.GetWeiXinToken(appid, domaincode);
            string url = TokenManager.GetWeiXinWebAPIDomain(domaincode) + "/API/WeiXinClientDataAPI/SetClientGroup";
            Dictionary<string, string> formdic = new Dictionary<string, string>();
            formdic.Add("Token", token);
            formdic.Add("GroupID", groupID);
            formdic.Add("OpenID", openid);
            formdic.Add("UserID", ShellBLL.ShellBllGlobal.User.UserID);
            formdic.Add("UserName", ShellBLL.ShellBllGlobal.User.UserName);
            WeldeRio.Utility.HttpRequestResultParam httpResult = WeldeRio.Utility.HttpHelper.Post(url, formdic);
            if (httpResult.Status)
            {
                WeldeRio.Utility.Model.RequestResultParam resultParam = new WeldeRio.Utility.Model.RequestResultParam();
                resultParam.ToEntity(httpResult.ResultString.ToDecode());
                if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                {
                    string OtherConfigStr = resultParam.Result;
                }
            }
        }
        #endregion

        #region 筛选收藏
        /// <summary>
        /// 保存一个筛选列表
        /// </summary>
        /// <param name="list">要保存的筛选列表</param>
        public void SaveFavoriteList(List<Model.FavoriteItem> list)
        {
            // Favorites are stored per company and per user under the shell data path, as
            // CompanyID\UserID\Filter.udat.
            string path = ShellBLL.ShellBllGlobal.GetMinetecDataPath() + @"\" + ShellBLL.ShellBllGlobal.CompanyInfo.ID + @"\" + ShellBLL.ShellBllGlobal.User.UserID + @"\" + "Filter.udat";
            string content = Convert.ToString(list.ToEncode());
            // Deletes any existing file before SaveNewFile writes the encoded list.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            WeldeRio.Utility.FileHelper.SaveNewFile(path, content);
        }

        /// <summary>
        /// 保存一个查询方向的筛选列表
        /// </summary>
        /// <param name="list">要保存的筛选列表</param>
        public void SaveHisContactFavoriteList(List<Model.HisContactFavoriteItem> list)
        {
            // Uses the same per-company, per-user folder as SaveFavoriteList, but a separate
            // HisContactFilter.udat file.
            string path = ShellBLL.ShellBllGlobal.GetMinetecDataPath() + @"\" + ShellBLL.ShellBllGlobal.CompanyInfo.ID + @"\" + ShellBLL.ShellBllGlobal.User.UserID + @"\" + "HisContactFilter.udat";
            string content = Convert.ToString(list.ToEncode());
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            WeldeRio.Utility.FileHelper.SaveNewFile(path, content);
        }

        /// <summary>
        /// 加载一个现今保存的查询方向的筛选列表
        /// </summary>
        /// <returns>返回加载到的筛选列表</returns>
        public List<Model.HisContactFavoriteItem> LoadHisContactFavoriteList()
        {
            List<Model.HisContactFavoriteItem> list = new List<Model.HisContactFavoriteItem>();
            string path = ShellBLL.ShellBllGlobal.GetMinetecDataPath() + @"\" + ShellBLL.ShellBllGlobal.CompanyInfo.ID + @"\" + ShellBLL.ShellBllGlobal.User.UserID + @"\" + "HisContactFilter.udat";
            if (System.IO.File.Exists(path))
            {
                // A file that fails to decode is deleted, and loading continues with whatever
                // items the list holds.
                string filestr = WeldeRio.Utility.FileHelper.ReadFile(path, null);
                try
                {
                    list.ToDecode(filestr);
                }
                catch
                {
                    System.IO.File.Delete(path);
                }
            }
            if (list == null)
            {
                list = new List<Model.HisContactFavoriteItem>();
            }
            else
            {
                List<Model.HisContactFavoriteItem> templist = new List<Model.HisContactFavoriteItem>();
                foreach (MineTec.CommunicationBLL.Model.HisContactFavoriteItem item in list)
                {
                    // Drops entries whose names are empty, only spaces, or the placeholder text,
                    // so a placeholder saved earlier is not doubled.
                    if (!string.IsNullOrEmpty(item.Name) && item.Name.Trim() != string.Empty && item.Name != "选择查询条件")
                    {
                        templist.Add(item);
                    }
                }
                list = templist;
                // Always puts the placeholder first. For example, saved items [A, "", 选择查询条件] load
                // as [选择查询条件, A], and a missing file loads as just [选择查询条件].
                list.Insert(0, new Model.HisContactFavoriteItem() { Name = "选择查询条件" });
            }
            return list;
        }

        /// <summary>
        /// 加载一个现今保存的筛选列表
        /// </summary>
        /// <returns>返回加载到的筛选列表</returns>
        public List<Model.FavoriteItem> LoadFavoriteList()
        {
            // Same load rules as LoadHisContactFavoriteList, applied to Filter.udat and
            // FavoriteItem.
            List<Model.FavoriteItem> list = new List<Model.FavoriteItem>();
            string path = ShellBLL.ShellBllGlobal.GetMinetecDataPath() + @"\" + ShellBLL.ShellBllGlobal.CompanyInfo.ID + @"\" + ShellBLL.ShellBllGlobal.User.UserID + @"\" + "Filter.udat";
            if (System.IO.File.Exists(path))
            {
                string filestr = WeldeRio.Utility.FileHelper.ReadFile(path, null);
                try
                {
                    list.ToDecode(filestr);
                }
                catch
                {
                    System.IO.File.Delete(path);
                }
            }
            if (list == null)
            {
                list = new List<Model.FavoriteItem>();
            }
            else
            {
                List<Model.FavoriteItem> templist = new List<Model.FavoriteItem>();
                foreach (MineTec.CommunicationBLL.Model.FavoriteItem item in list)
                {
                    if (!string.IsNullOrEmpty(item.Name) && item.Name.Trim() != string.Empty && item.Name != "选择查询条件")
                    {
                        templist.Add(item);
                    }
                }
                list = templist;
                // The placeholder at index 0 is filtered out again on the next load, so saving and
                // reloading keeps exactly one.
                list.Insert(0, new Model.FavoriteItem() { Name = "选择查询条件" });
            }
            return list;
        }

        /// <summary>
        /// 将指定的筛选复制一份副本并返回
        /// </summary>
        /// <param name="entity">指定的筛选</param>
        /// <returns>返回指定副本</returns>
        public MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam CloneFilter(MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam entity)
        {
            // Copies the filter by encoding it to JSON and decoding it into a new object, so the
            // copy carries only what that encoding carries.
            string encodeEntity = entity.ToEncode(ConvertEntity.CodingTypeOption.Json);
            MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam newentity = new ReportModel.FilterParam.WeiXinHistoryFilterParam();
            newentity.ToDecode(encodeEntity, ConvertEntity.CodingTypeOption.Json);
            return newentity;
        }
        #endregion

        #region 历史会话管理
        /// <summary>
        /// 按指定的AppID、SessionID、OpenID获取指定的历史会话，返回此会话，不存在时返回null
        /// </summary>
        /// <param name="AppID">会话所在公众号的AppID</param>
        /// <param name="SessionID">会话ID</param>
        /// <param name="OpenID">访客OpenID</param>
        /// <param name="reRequest">指示是否跳过本地库查询直接向接口服务器重新请求数据</param>
        /// <returns>返回获取到的历史会话对象，不存在时返回null</returns>
        public static WeiXinHistorySessionInFo GetWeiXinSessionByID(string AppID, string SessionID, string OpenID, bool reRequest = false)
        {
            WeiXinHistorySessionInFo SessionInfo = null;
            try
            {
                // Opens the local database for the current company. When DbStatus is false, the
                // method returns null without any remote call.
                using (MineTec.CommunicationBLL.DbContext.WeiXinDbContext dbContext = DbContextManage.GetWeiXinDbContext(MineTec.ShellBLL.ShellBllGlobal.CompanyInfo.ID))
                {
                    if (dbContext.DbStatus)
                    {
                        // The stub sets only AppID and SessionID, the fields Find matches on. If
                        // an exception is thrown before Find returns, the catch below returns this
                        // stub instead of null.
                        SessionInfo = new WeiXinHistorySessionInFo();
                        SessionInfo.AppID = AppID;
                        SessionInfo.SessionID = SessionID;
                        SessionInfo = dbContext.WeiXinSessionInFoDbSet.Find(SessionInfo);
                        // reRequest removes the local session row and forces both remote lookups
                        // below.
                        if (reRequest) { dbContext.WeiXinSessionInFoDbSet.Remove(SessionInfo); SessionInfo = null; }
                        if (SessionInfo == null || reRequest)
                        {
                            string sessionid = SessionID;
                            // The messaging service is asked with "OpenID|SessionID" when an
                            // OpenID is given, and with the bare session ID otherwise.
                            if (!string.IsNullOrEmpty(OpenID)) { sessionid = OpenID + "|" + SessionID; }
                            WeldeRio.Utility.Model.RequestResultParam resultParam = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/GetSession", sessionid, AppID);
                            if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                            {
                                if (!string.IsNullOrEmpty(resultParam.Result))
                                {
                                    SessionInfo = new WeiXinHistorySessionInFo();
                                    SessionInfo.ToDecode(resultParam.Result);
                                    // A session with no messages counts as not found, so the
                                    // report service is tried next and nothing empty is cached.
                                    if (SessionInfo.MessageList.Count > 0)
                                    {
                                        // The session row and its messages are stored in separate
                                        // sets. A later local hit reloads the messages from the
                                        // message set.
                                        dbContext.WeiXinSessionInFoDbSet.Add(SessionInfo);
                                        dbContext.WeiXinMessageInFoDbSet.Add(SessionInfo.MessageList);
                                    }
                                    else
                                    {
                                        SessionInfo = null;
                                    }
                                }
                            }
                            if (SessionInfo == null)
                            {
                                // The fallback asks the report service with "AppID|SessionID" and
                                // applies the same rule that a session needs at least one message.
                                resultParam = MineTec.ShellBLL.ReportServiceProxy.Instance.Post("/API/WeiXinReportDataAPI/GetSessionMessage", AppID + "|" + SessionID);
                                if (resultParam.ResultCodeRefer == Utility.Model.RequestResultCodeRefer.Ok)
                                {
                                    if (!string.IsNullOrEmpty(resultParam.Result))
                                    {
                                        SessionInfo = new WeiXinHistorySessionInFo();
                                        SessionInfo.ToDecode(resultParam.Result);
                                        if (SessionInfo.MessageList.Count > 0)
                                        {
                                            dbContext.WeiXinSessionInFoDbSet.Add(SessionInfo);
                                            dbContext.WeiXinMessageInFoDbSet.Add(SessionInfo.MessageList);
                                        }
                                        else { SessionInfo = null; }
                                    }
                                }
                            }
                            // Both sets are saved even when nothing was found. In that case only a
                            // reRequest removal is written.
                            dbContext.WeiXinSessionInFoDbSet.SaveChanges();
                            dbContext.WeiXinMessageInFoDbSet.SaveChanges();
                        }
                        else
                        {
                            // On a local hit, the messages are loaded by AppID and SessionID with
                            // single quotes doubled inside the filter text and sorted oldest
                            // first. A null ID is treated as an empty string.
                            SessionInfo.MessageList = dbContext.WeiXinMessageInFoDbSet.Get("AppID='" + (AppID ?? string.Empty).Replace("'", "''") + "' AND SessionID='" + (SessionID ?? string.Empty).Replace("'", "''") + "' ORDER BY MessageTime ASC");
                        }
                    }
                }
            }
            catch (Exception ex) { WeldeRio.Utility.MyException.Record(ex); }
            // Returns null when nothing was found or the database was unavailable. Errors are
            // recorded rather than thrown.
            return SessionInfo;
        }

        /// <summary>
        /// 按指定的历史会话对象更新本地库中的历史会话信息
        /// </summary>
        /// <param name="hisSession">指定的历史会话对象</param>
        public static void UpdateWeiXinSessionByID(WeiXinHistorySessionInFo hisSession)
        {
            try
            {
                using (MineTec.CommunicationBLL.DbContext.WeiXinDbContext dbContext = DbContextManage.GetWeiXinDbContext(MineTec.ShellBLL.ShellBllGlobal.CompanyInfo.ID))
                {
                    if (dbContext.DbStatus)
                    {
                        // Updates only the session row. Its MessageList is not written to the
                        // message set here.
                        dbContext.WeiXinSessionInFoDbSet.Update(hisSession);
                        // Errors from opening, updating or saving are recorded and swallowed, so
                        // the caller is not told whether the update took effect.
                        dbContext.SaveChanges();
                    }
                }
            }
            catch (Exception ex) { WeldeRio.Utility.MyException.Record(ex); }
        }
        #endregion
    }
}
