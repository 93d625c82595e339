/*
 * Keeps the process-wide session state of a signed-in desktop client and the loops that keep it
 * current. InitializeShellBllGlobal must run first with a login result: it sets User, CompanyInfo,
 * the token and the friend lists, and starts a one-second clock timer. ConnectToServer then polls
 * the company-pack endpoint every two seconds. Each poll raises connection, flow and pack events
 * and queues module commands that callers drain with GetCacheCommand. The polling and loading
 * requests take their token from GetAccessToken, which refreshes it under a named lock and can end
 * the session through ReStart. Company lists, settings, service domains and folder paths are
 * loaded lazily into static fields.
 */
using MineTec.CompanyModel;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using MineTec.ShellBLL.Manager;
using MineTec.ShellBLL.Model;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using static WeldeRio.Utility.SecretKeyCoding;
using Timer = System.Timers.Timer;

namespace MineTec.ShellBLL
{
    /// <summary>
    /// 全局静态类，为程序提供全局级别的数据和事件
    /// </summary>
    public static class ShellBllGlobal
    {
        /// <summary>
        /// Server消息传递消息头
        /// </summary>
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// 自定义协议头
        /// </summary>
        public const string CustomProtocolHeader = "dzz://";

        /// <summary>
        /// Friend list from the login result, kept as the same list instance and stripped of the
        /// current user. It is null until InitializeShellBllGlobal runs, and in that state
        /// UserFriendList hands out a fresh empty list.
        /// </summary>
        private static List<UserInFo> userFirendList;
        private static List<DepartmentInFo> _departmentList;
        private static List<DutyInFo> _positionList;
        /// <summary>
        /// Cached company user list. AllUserList reloads it under loadUserObj whenever it is null
        /// or empty, so a server that returns no users is asked again on every access.
        /// </summary>
        private static List<UserInFo> _allUserList;
        /// <summary>
        /// Set once the first poll has finished and a FirstDataLoaded handler has been called. It
        /// stays false while FirstDataLoaded has no subscriber. Until it is set, each poll may
        /// switch on notification combining.
        /// </summary>
        private static bool IsFirstDataLoaded = false;
        /// <summary>
        /// 用户设置发生改变事件
        /// </summary>
        public static EventHandler UserSettingChanged = null;
        private static int requestFailedCount;
        /// <summary>
        /// Local time at which AccessToken expires, computed as Now plus the server's Expires
        /// seconds. GetAccessToken refreshes once Now passes five seconds before it.
        /// </summary>
        private static DateTime ExprTime = DateTime.MinValue;
        /// <summary>
        /// Current access token. InitializeShellBllGlobal, AutoLogin and GetAccessToken replace it,
        /// and GetAccessToken also sends it as the body of its refresh request.
        /// </summary>
        private static string AccessToken = string.Empty;
        /// <summary>
        /// Cache for GetMainServiceDomain; an empty value makes the next call read and decrypt the
        /// configuration again.
        /// </summary>
        private static string MainServiceDomain = string.Empty;

        /// <summary>
        /// 公司已授权服务列表
        /// </summary>
        public static List<AuthServiceInFo> AuthServiceInfoList = new List<AuthServiceInFo>();

        /// <summary>
        /// Polling timer for the company pack. Its handler stops it on entry and restarts it at the
        /// end, so one request finishes before the next interval begins. ReStart disposes it and
        /// sets it to null, and that null is what stops a running handler from restarting it.
        /// </summary>
        private static Timer getCompanyPackTimer = new Timer();
        /// <summary>
        /// Last server tick the client has applied. It is sent as the Content of each poll so the
        /// server can compare, and it is replaced only when a pack carries a different
        /// ServerTickTime.
        /// </summary>
        private static long RequestTick = 0L;

        /// <summary>
        /// 当前用户
        /// </summary>
        public static UserInFo User { get; set; }

        /// <summary>
        /// 当前公司
        /// </summary>
        public static CompanyParam CompanyInfo { get; set; }

        

        /// <summary>
        /// 公司域名，备注:http(s)://*.*.*
        /// </summary>
        public static string ComponyDomin { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public static string Password { get; set; }

        /// <summary>
        /// 公司WEB域名，备注:http(s)://*.*.*(/)
        /// </summary>
        public static string WebDomin { get; set; }

        /// <summary>
        /// 当前用户在线好友列表
        /// </summary>
        public static List<UserInFo> UserFriendList
        {
            // Strips the current user on every read and returns the cached list itself, so callers
            // share and can change the same instance. User must already be set whenever the list
            // exists.
            get
            {
                if(userFirendList!=null)
                {
                    userFirendList.RemoveAll(n => n.UserID == User.UserID);
                    return userFirendList;
                }
                // Before initialization a new empty list is returned each time and nothing is
                // cached.
                return new List<UserInFo>();
            }
        }

        /// <summary>
        /// 今天上线的好友列表，包括在线好友
        /// </summary>
        public static List<UserInFo> UserList { get; set; }

        /// <summary>
        /// Lock object that serializes the lazy load in AllUserList, so two threads do not both
        /// post the user request.
        /// </summary>
        private static object loadUserObj=new object();

        /// <summary>
        /// 当前公司部门列表
        /// </summary>
        public static List<DepartmentInFo> DepartmentList
        {
            get
            {
                // Loaded on first read with no lock. LoadDepartments returns an empty list rather
                // than null on failure, so a failed load is cached and not retried while the field
                // stays non-null.
                if(_departmentList==null)
                {
                    _departmentList= LoadDepartments();
                }
                return _departmentList;
            }
        }

        /// <summary>
        /// 当前公司职务列表
        /// </summary>
        public static List<DutyInFo> PositionList
        {
            get
            {
                // Same lazy pattern as DepartmentList: a failed LoadPositions yields an empty,
                // non-null list that stays cached.
                if (_positionList == null)
                {
                    _positionList =LoadPositions();
                }
                return _positionList;
            }
        }

        /// <summary>
        /// 当前公司所有用户列表
        /// </summary>
        public static List<UserInFo> AllUserList
        {
            get
            {
                // The lock covers both the emptiness check and the load, so concurrent first
                // readers wait for one request and then share its result.
                lock (loadUserObj)
                {
                    if (_allUserList == null || _allUserList.Count == 0)
                    {
                        _allUserList = LoadAllUsers();
                    }
                    return _allUserList;
                }
            }
        }

        /// <summary>
        /// 弹出窗体事件
        /// </summary>
        public static event EventHandler<PopupClickedEventArgs> NeedPopup;

        /// <summary>
        /// 用户注销事件
        /// </summary>
        public static event EventHandler UserLogOff;

        /// <summary>
        /// 用户重登录
        /// </summary>
        public static event EventHandler NeedReLogin;

        /// <summary>
        /// 消息闪动事件
        /// </summary>
        public static event NotifyEventHandler NotifyEvent;

        /// <summary>
        /// 获取消息事件，用于区别普通提示音于接收消息
        /// </summary>
        public static event EventHandler GetNotifyEvent;

        /// <summary>
        /// 时间信息更新事件
        /// </summary>
        public static event EventHandler TimeInfoUpdateEvent;

        /// <summary>
        /// 首次数据已加载完成
        /// </summary>
        public static event EventHandler FirstDataLoaded = null;

        /// <summary>
        /// 用户发生变化事件
        /// </summary>
        public static event EventHandler<FlowChangedEventArgs> FlowChanged;

        /// <summary>
        /// 公司包到达事件
        /// </summary>
        public static event GotCompanyPackEventHandler GotCompanyPack = null;

        /// <summary>
        /// 获取命令事件
        /// </summary>
        public static event EventHandler<CommandEventArgs> GotCommand;

        /// <summary>
        /// 是否以迷你模式启动
        /// </summary>
        public static bool IsMiniMode
        {
            get
            {
                // Read from the cached user setting. On first use GetUserSetting loads it from
                // setting.dat in the current user's folder, so User and CompanyInfo must be set.
                return GetUserSetting().IsMiniMode;
            }
            set
            {
                // GetUserSetting guarantees that _userSetting is non-null for the save below. The
                // change is written to disk and UserSettingChanged fires, but nothing is sent to
                // the server.
                GetUserSetting().IsMiniMode = value;
                SaveUserSetting(_userSetting, false);
            }
        }



        /// <summary>
        /// 当前会话总数
        /// </summary>
        public static int TotalSessionCount { get; private set; }

        /// <summary>
        /// 当前会话限制数
        /// </summary>
        public static int LimitSessionCount { get; private set; }

        /// <summary>
        /// 是否会话数量已经超限
        /// </summary>
        public static bool IsLimited { get; private set; }

        /// <summary>
        /// 网络变化事件
        /// </summary>
        public static event EventHandler NetworkStateChanged;

        /// <summary>
        /// 当前视图文件路径
        /// </summary>
        public static string CurrentView { get; set; }


        #region 初始化相关

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="LoginResult">登录返回数据</param>
        /// <param name="isFree">是否为免费试用</param>
        public static void InitializeShellBllGlobal(UserLoginResult LoginResult, bool isFree)
        {
            // Everything runs inside one try. If a step throws, the exception is recorded and the
            // later steps are skipped: the timer start, environment collection and image cleanup.
            try
            {
                // User and CompanyInfo are set before loadServerSetting because it builds the
                // settings path from CompanyInfo.ID and User.UserID.
                User = LoginResult.User;
                CompanyInfo = LoginResult.Company;
                AccessToken = LoginResult.Token.Token;
                // An Expires of 7200 puts ExprTime two hours after this call, and GetAccessToken
                // starts refreshing five seconds before that. The new token is also logged through
                // ServerError.RecordGetNewToken.
                ExprTime = System.DateTime.Now.AddSeconds(LoginResult.Token.Expires);
                ServerError.RecordGetNewToken(User.UserName, CompanyInfo.CompanyName, LoginResult.Token.Token, LoginResult.Token.Expires, true);
                // Seeds setting.dat from the server copy, but only when no local file exists yet.
                loadServerSetting(LoginResult.UserSetting);
                userFirendList = LoginResult.UserFirendlyList;
                UserList = new List<UserInFo>();
                // UserList gets a separate list with the same entries, so removing the current
                // user from userFirendList below leaves UserList unchanged. UserList is then made
                // to include the current user.
                UserList.AddRange(LoginResult.UserFirendlyList);
                AuthServiceInfoList = LoginResult.AuthServiceList;

                if (!UserList.Exists(n => n.UserID == User.UserID))
                {
                    UserList.Add(User);
                }
                // 获取会话时需要去除自己的账号
                if (userFirendList.Exists(n => n.UserID == User.UserID))
                {
                    userFirendList.RemoveAll(n => n.UserID == User.UserID);
                }
                // Starts the online clock. LastFreeTime stays MinValue unless isFree, and
                // Timer_Elapsed counts free time only when it is not MinValue.
                OnlineTime = System.DateTime.Now;
                LastFreeTime = System.DateTime.MinValue;
                if (isFree)
                {
                    LastFreeTime = System.DateTime.Now;
                }
                // Detaching before attaching keeps a single handler if initialization runs again
                // after a re-login.
                timer.Elapsed -= Timer_Elapsed;
                timer.Elapsed += Timer_Elapsed;
                timer.Interval = 1000;
                // Ticks every second; Timer_Elapsed publishes the online and free time spans.
                timer.Start();

                CollectEnvironmentInfo();

                FileManager.Instance.ClearExpireImage();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private static void CollectEnvironmentInfo()
        {
            EnvironmentInfo info = new EnvironmentInfo();
            info.Collect();
        }

        public static bool IsBeta()
        {
            // True when the authorized service list holds an entry with exactly this domain code.
            // The list comes from the login result and may grow through GetWebDomain and
            // GetWebManagerSite.
            if(AuthServiceInfoList.Exists(n=>n.DomainCode== "CS-0001"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发起连接
        /// </summary>
        private static void GetCompanyPackTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so a slow request is not joined by the next tick. It is started again
            // near the end of this method unless the session has ended.
            getCompanyPackTimer.Stop();
            #region 向服务端发起请求
            // RequestTick is sent as the content so the server can answer relative to the last
            // tick the client applied. GetAccessToken may refresh the token here, or end the
            // session after three failures, before the post is made.
            RequestParamModel rq = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = RequestTick.ToString(),
                Token = GetAccessToken(),
            };
            var requestUrl = WebDomin + "/API/MessageAPI/GetCompanyPacke";
            var content = CodingExtend.ToEncode(rq);
            HttpRequestResultParam response =HttpHelper.Post(requestUrl, content);
            bool isExcepetion = false;
            // response.Status means the HTTP exchange worked; the server's own outcome is in
            // ResultCodeRefer. Result codes other than Ok and UserOffline fall through with no
            // action.
            if (response.Status)
            {
                switch (response.ResultParam.ResultCodeRefer)
                {
                    case RequestResultCodeRefer.Ok:
                        // NetworkStateChanged fires only on a change from disconnected to
                        // connected, not on every successful poll.
                        if(!IsConnected)
                        {
                            IsConnected = true;
                            if (NetworkStateChanged != null)
                            {
                                NetworkStateChanged(null, null);
                            }
                        }
                        CompanyPackeModel packeModel = new CompanyPackeModel();
                        // The pack arrives compressed in Result; it is decompressed and then
                        // decoded into packeModel.
                        string packe = ZipUtil.Decompress(response.ResultParam.Result);
                        CodingExtend.ToDecode(packeModel, packe);

                        // Runs on every successful poll, even when the tick has not moved, so the
                        // limits and the polling interval follow the latest session count.
                        checkConversationLimit(packeModel.TotalSessionCount);//检查限制

                        // Before the first load completes, a pack with more than ten sessions
                        // turns on combining of identical notifications and saves that setting
                        // locally. For example, 11 sessions switch it on and 10 do not.
                        if (!IsFirstDataLoaded && packeModel.SessionList.Count > 10)
                        {
                            UserSetting userSetting = GetUserSetting();
                            userSetting.IsCombineSameNotify = true;
                            SaveUserSetting(userSetting, false);
                        }
                        // An unchanged tick means nothing new, so notifications and GotCompanyPack
                        // are skipped. Connection state and limits above were still updated.
                        if (RequestTick != packeModel.ServerTickTime)
                        {
                            RequestTick = packeModel.ServerTickTime;

                            ServerNotifyManage.Add(packeModel.InformList);

                            if (GotCompanyPack != null)
                            {
                                // Each subscriber is started separately with BeginInvoke and gets
                                // its own MakeNewEntity result. Handlers therefore run on
                                // thread-pool threads in parallel with this poll, and UI handlers
                                // must marshal back to their own thread.
                                foreach (var item in GotCompanyPack.GetInvocationList())
                                {
                                    (item as GotCompanyPackEventHandler).BeginInvoke(null, new CompanyPackEventArgs
                                    {
                                        CompanyPackeModel = packeModel.MakeNewEntity()
                                    }, null, null);
                                }
                            }
                        }
                        break;
                    // A non-empty result carries an offline notice whose Msg is passed to ReStart,
                    // which ends polling; returning keeps the nulled timer from being touched. An
                    // empty result is treated as an identity error and goes to AutoLogin below.
                    case RequestResultCodeRefer.UserOffline:
                        if (!string.IsNullOrEmpty(response.ResultParam.Result))
                        {
                            UserOfflineInFo noticeInFo = new UserOfflineInFo();
                            CodingExtend.ToDecode(noticeInFo, response.ResultParam.Result);
                            ReStart(noticeInFo.Msg);
                            return;
                        }
                        else
                        {
                            ServerError.RecordServerError(response.ResultParam);
                            MyLog.Record("轮询公司包", response.ResultParam.Msg);
                            isExcepetion = true;
                        }
                        break;
                }
            }
            else if (response.StatusCode == HttpRequestCodeReferOption.NotLink)
            {
                // A NotLink failure flips IsConnected to false once and raises
                // NetworkStateChanged. Polling continues, so the connection state comes back on
                // the next successful poll.
                if(IsConnected)
                {
                    IsConnected = false;
                    if (NetworkStateChanged != null)
                    {
                        NetworkStateChanged(null, null);
                    }
                }
            }
            else
            {
                // Other transport failures are only recorded; connection state is left as it was.
                ServerError.RecordServerError(response);
            }
            if (isExcepetion)
            {
                // A failed silent re-login ends the session through ReStart with a security
                // message. On success the new token is already in AccessToken for the next poll.
                if (!AutoLogin())
                {
                    ReStart("安全提示：您当前身份登陆身份异常，请重新登陆。");
                    return;
                }
                else
                {
                    MyLog.Record("自动登陆", User.UserName + "|" + DateTime.Now.ToString());
                }
            }
            #endregion

            // Raised once, after the first poll, whatever that poll's outcome, unless the poll
            // ended the session. If no handler is attached yet, the flag stays false and a later
            // poll raises it.
            if (!IsFirstDataLoaded && FirstDataLoaded != null)
            {
                IsFirstDataLoaded = true;
                FirstDataLoaded(null, null);//将数据加载情况返回
            }
            // getCompanyPackTimer is null after ReStart, which can run inside GetAccessToken
            // during this poll, and the check keeps a finished session from polling again.
            // Commands from queued server notifications are dispatched before the timer restarts.
            if (getCompanyPackTimer != null)
            {
                try
                {
                    DealServerNotify(ServerNotifyManage.Get());
                    getCompanyPackTimer.Start();
                }
                catch
                {
                }
            }
        } 
        #endregion

        #region 连接服务器
        /// <summary>
        /// 发起连接
        /// </summary>
        private static void requestData()
        {
            #region 向服务端发起请求
            // Performs the same company-pack request as GetCompanyPackTimer_Elapsed. It is called
            // from the socket receive loop in connectSocketServer, and on first load it connects
            // the socket instead of only raising FirstDataLoaded.
            RequestParamModel rq = new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = RequestTick.ToString(),
                Token = GetAccessToken(),
            };
            var requestUrl = WebDomin + "/API/MessageAPI/GetCompanyPacke";
            var content = CodingExtend.ToEncode(rq);
            HttpRequestResultParam response = HttpHelper.Post(requestUrl, content);
            bool isExcepetion = false;
            if (response.Status)
            {
                switch (response.ResultParam.ResultCodeRefer)
                {
                    case RequestResultCodeRefer.Ok:
                        if (!IsConnected)
                        {
                            IsConnected = true;
                            if (NetworkStateChanged != null)
                            {
                                NetworkStateChanged(null, null);
                            }
                        }
                        CompanyPackeModel packeModel = new CompanyPackeModel();
                        string packe = ZipUtil.Decompress(response.ResultParam.Result);
                        CodingExtend.ToDecode(packeModel, packe);

                        checkConversationLimit(packeModel.TotalSessionCount);//检查限制

                        if (!IsFirstDataLoaded && packeModel.SessionList.Count > 10)
                        {
                            UserSetting userSetting = GetUserSetting();
                            userSetting.IsCombineSameNotify = true;
                            SaveUserSetting(userSetting, false);
                        }
                        if (RequestTick != packeModel.ServerTickTime)
                        {
                            RequestTick = packeModel.ServerTickTime;

                            ServerNotifyManage.Add(packeModel.InformList);

                            if (GotCompanyPack != null)
                            {
                                // Unlike the timer path, every subscriber here receives the same
                                // packeModel instance.
                                foreach (var item in GotCompanyPack.GetInvocationList())
                                {
                                    (item as GotCompanyPackEventHandler).BeginInvoke(null, new CompanyPackEventArgs
                                    {
                                        CompanyPackeModel = packeModel
                                    }, null, null);
                                }
                            }
                        }
                        break;
                    case RequestResultCodeRefer.UserOffline:
                        if (!string.IsNullOrEmpty(response.ResultParam.Result))
                        {
                            UserOfflineInFo noticeInFo = new UserOfflineInFo();
                            CodingExtend.ToDecode(noticeInFo, response.ResultParam.Result);
                            ReStart(noticeInFo.Msg);
                            return;
                        }
                        else
                        {
                            ServerError.RecordServerError(response.ResultParam);
                            MyLog.Record("轮询公司包", response.ResultParam.Msg);
                            isExcepetion = true;
                        }
                        break;
                }
            }
            else if (response.StatusCode == HttpRequestCodeReferOption.NotLink)
            {
                if (IsConnected)
                {
                    IsConnected = false;
                    if (NetworkStateChanged != null)
                    {
                        NetworkStateChanged(null, null);
                    }
                }
            }
            else
            {
                ServerError.RecordServerError(response);
            }
            if (isExcepetion)
            {
                if (!AutoLogin())
                {
                    ReStart("安全提示：您当前身份登陆身份异常，请重新登陆。");
                    return;
                }
                else
                {
                    MyLog.Record("自动登陆", User.UserName + "|" + DateTime.Now.ToString());
                }
            }
            #endregion

            #region 连接服务器
            // On first load the socket connection is tried up to six times: count reaches 6 after
            // the sixth failure and the loop breaks. FirstDataLoaded is raised whether or not the
            // connection succeeded.
            if (!IsFirstDataLoaded)
            {
                int count = 0;
                while (!connectSocketServer())
                {
                    count++;
                    if (count > 5)
                    {
                        break;
                    }
                }
                if (FirstDataLoaded != null)
                {
                    IsFirstDataLoaded = true;
                    FirstDataLoaded(null, null);//将数据加载情况返回
                }
            }
            #endregion
        }



        /// <summary>
        /// 连接Socket服务端
        /// </summary>
        /// <returns></returns>
        private static bool connectSocketServer()
        {
            try
            {
                var ipEntry = Dns.GetHostAddresses(WebDomin.Replace("http://", "").Replace("/", ""));
                if (ipEntry == null || ipEntry.Length == 0)
                {
                    return false;
                }
                //构造服务器IP地址和端口号   填Socket服务器端的IP地址和端口号
                IPEndPoint ipEndpoint = new IPEndPoint(ipEntry[0], 2018);    //构造完整的网络节点
                // Connects a TCP stream socket of the resolved address's family on the fixed port
                // 2018. The socket is kept in socketClient for the receive loop.
                socketClient = new System.Net.Sockets.Socket(ipEndpoint.AddressFamily, SocketType.Stream,ProtocolType.Tcp);
                //连接服务器
                socketClient.Connect(ipEndpoint);
                // The handshake is one line: a fixed client word, the current access token and an
                // empty third field, separated by spaces and ended with CRLF.
                string clientConnectStr = string.Format("{0} {1} {2}\r\n", "dzfilhpoodclient", GetAccessToken(),"");

                byte[] sendBuffer = Encoding.UTF8.GetBytes(clientConnectStr);
                //发送握手消息
                socketClient.Send(sendBuffer);
                // The receive loop runs on a separate task, so this method returns as soon as the
                // handshake has been sent.
                Task.DoAsyncTask(() =>
                {
                    //等待接受数据
                    while (true)
                    {
                        byte[] buffer = new byte[1024];
                        // Each read takes at most 1024 bytes; zero bytes means the server closed
                        // the connection and ends the loop.
                        int len = socketClient.Receive(buffer);
                        if (len == 0)
                        {
                            break;
                        }
                        string res = Encoding.UTF8.GetString(buffer, 0, len);
                        //获取最后的数字作为tick
                        MyLog.Record("tick :", res+res.Length);
                        // The tick is the last 20 characters received, parsed as a long. A tick
                        // newer than RequestTick triggers requestData, which fetches the pack and
                        // updates RequestTick.
                        res = res.Substring(res.Length - 20, 20);
                        if (long.Parse(res) > RequestTick)
                        {
                            requestData();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return false;
            }
            // True means the connect and the handshake send succeeded. A failed name lookup or any
            // exception returns false, so requestData can retry.
            return true;
        } 
        #endregion

        #region 自动登陆
        /// <summary>
        /// 自动登陆
        /// </summary>
        private static bool AutoLogin()
        {
            // Returns false unless the server accepted the login and a new token was stored; any
            // exception is recorded and also yields false.
            bool result = false;
            try
            {
                //构造POST方式提交的Value值
                var requestUrl1 = WebDomin + "API/UserCheckAPI/UserLogin";
                // Rebuilds a desktop login that asks for online status. It uses the stored
                // Password, the company code, the user code, and this machine's MAC address and
                // computer name.
                var content1 = CodingExtend.ToEncode(new UserLoginParam
                {
                    AppName = AppNameOption.Desktop,
                    CompanyCode = CompanyInfo.Code,
                    IP = "",
                    Mac = HelperUtil.GetPCInFo(PCInFoParamType.MacAddress),
                    ClientName = HelperUtil.GetPCInFo(PCInFoParamType.CumputerName),
                    Password = Password,
                    SecurityCode = "",
                    UserCode = User.UserCode,
                    UserOnlineStatus = UserOnlineStatusOption.OnLine,
                });
                // The encoded body is AES-encrypted, and an Ok result is AES-decrypted before it
                // is decoded into a UserLoginResult.
                content1 = AES.Encrypt(content1);
                var reqResultParam = HttpHelper.Post(requestUrl1, content1);
                if (reqResultParam.Status)
                {
                    RequestResultParam resultParam = new RequestResultParam();
                    JsonExtend.ToEntity(resultParam, CodingExtend.ToDecode(reqResultParam.ResultString));
                    if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        string requestResultData = AES.Decrypt(resultParam.Result);
                        UserLoginResult responseData = new UserLoginResult();
                        CodingExtend.ToDecode(responseData, requestResultData);
                        // Only the token and its expiry are taken from the new login result; User,
                        // CompanyInfo and the friend lists keep their earlier values.
                        ExprTime = DateTime.Now.AddSeconds((double)responseData.Token.Expires);
                        AccessToken = responseData.Token.Token;
                        // After the re-login, the server-side online status is set back to
                        // CurrentState, the status the user had before.
                        changeUserState();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }

        /// <summary>
        /// 当前用户状态
        /// </summary>
        public static UserOnlineStatusOption CurrentState { get; set; }

        /// <summary>
        /// 恢复用户状态
        /// </summary>
        private static void changeUserState()
        {
            //构造POST方式提交的Value值
            var requestUrl = WebDomin + "/API/UserCheckAPI/SetUserOnlineStatus";
            // Sent as form fields rather than as an encoded body. GetAccessToken here can itself
            // refresh the token.
            Dictionary<string, string> paramContents = new Dictionary<string, string>();
            paramContents.Add("Token", GetAccessToken());
            paramContents.Add("UserID", User.UserID);
            // CurrentState is sent by its enum name.
            paramContents.Add("UserOnlineStatus", CurrentState.ToString());
            paramContents.Add("StatusRemark", "自动重连后恢复上次状态");
            var reqResultParam = HttpHelper.Post(requestUrl, paramContents);
            if (reqResultParam.Status)
            {
                RequestResultParam resultParam = new RequestResultParam();
                JsonExtend.ToEntity(resultParam, CodingExtend.ToDecode(reqResultParam.ResultString));
                if (resultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    string requestResultData = resultParam.Result;
                }
            }
        } 
        #endregion

        /// <summary>
        /// 开始连接
        /// </summary>
        public static void ConnectToServer()
        {
            // The first poll runs synchronously on the caller's thread, so this call blocks until
            // that request finishes. Later polls run on timer threads every two seconds, or every
            // 2 to 9 seconds once checkConversationLimit finds the limit exceeded.
            GetCompanyPackTimer_Elapsed(null, null);
            getCompanyPackTimer.Interval = 2000;
            getCompanyPackTimer.Elapsed += GetCompanyPackTimer_Elapsed;
            getCompanyPackTimer.Start();
        }

        private static void checkConversationLimit(int totalSessionCount)
        {
            // TotalSessionCount only ever grows because it keeps the larger of the stored and
            // reported counts, and a higher report raises FlowChanged with Level 2. With 50
            // stored, a report of 40 keeps 50 and raises nothing; a report of 60 stores 60 and
            // raises Level 2.
            int lastSessionCount = TotalSessionCount;
            TotalSessionCount = totalSessionCount > TotalSessionCount ? totalSessionCount : TotalSessionCount;
            if (totalSessionCount > lastSessionCount)
            {
                FlowChanged?.Invoke(null, new FlowChangedEventArgs { Level = 2 });
            }
            // The limit is a base that depends on server type, plus 100 per licensed user, plus
            // AuthMange.GetSessionPlusCount(). Above the limit IsLimited is set and Level 2 is
            // raised; above 80 percent of it Level 1 is raised.
            switch (CompanyInfo.ServerType)
            {
                case ServerTypeOption.Base:
                    // With UserNumber 10 and no extra sessions the limit is 1000 + 1000 + 0 =
                    // 2000. A count of 1700 exceeds 1600 (80 percent) and raises Level 1, 2100
                    // sets IsLimited and raises Level 2, and 1500 raises nothing.
                    LimitSessionCount = 1000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount();
                    IsLimited = totalSessionCount > (1000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount());
                    if (IsLimited)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 2 });
                        }
                    }
                    else if (totalSessionCount > (1000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount()) * 0.8)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 1 });
                        }
                    }
                    break;
                case ServerTypeOption.MiddleRank:
                    LimitSessionCount = 2000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount();
                    IsLimited = totalSessionCount > (2000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount());
                    if (IsLimited)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 2 });
                        }
                    }
                    else if (totalSessionCount > (2000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount()) * 0.8)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 1 });
                        }
                    }
                    break;
                case ServerTypeOption.Advanced:
                    LimitSessionCount = 4000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount();
                    IsLimited = totalSessionCount > (4000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount());
                    if (IsLimited)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 2 });
                        }
                    }
                    else if (totalSessionCount > (4000 + CompanyInfo.UserNumber * 100 + AuthMange.GetSessionPlusCount()) * 0.8)
                    {
                        if (FlowChanged != null)
                        {
                            FlowChanged(null, new FlowChangedEventArgs { Level = 1 });
                        }
                    }
                    break;
                //添加对拆分部署类型的限制
                case CompanyModel.ServerTypeOption.Independent:
                    // Independent deployments are not limited, and LimitSessionCount keeps
                    // whatever value it had.
                    IsLimited = false;//暂不进行限制
                    break;
            }
            // While limited, polling slows to a random 2 to 9 seconds, because Random.Next
            // excludes the upper bound 10. A fresh interval is drawn on each limited poll.
            if (IsLimited)
            {
                Random r = new Random();
                int waitCount = r.Next(2, 10);
                getCompanyPackTimer.Interval = waitCount * 1000;
            }
        }

        #region 基础功能
        /// <summary>
        /// 是否管理员
        /// </summary>
        /// <returns></returns>
        public static bool IsAdmin()
        {
            // False before login, when User is null.
            return User != null && User.IsAdmin;
        }


        /// <summary>
        /// 是否为超级管理员
        /// </summary>
        /// <returns></returns>
        public static bool IsSuperAdmin()
        {
            // Compares the company's admin code with the current user's code; CompanyInfo and User
            // must both be set.
            return CompanyInfo.AdminCode == User.UserCode;
        }

        /// <summary>
        /// 手动重新打开
        /// </summary>
        public static void ReStart(object formObj)
        {
            // Both timers are stopped and disposed, and the poll timer field is set to null, so a
            // poll that is still running sees null and does not restart it.
            getCompanyPackTimer.Stop();
            getCompanyPackTimer.Dispose();
            getCompanyPackTimer = null;
            timer.Stop();
            timer.Dispose();

            // formObj is passed as the sender of NeedReLogin and carries whatever message string
            // the caller supplied, or null. UserLogOff follows so listeners can tear down the
            // session.
            if (NeedReLogin != null)
            {
                NeedReLogin(formObj, null);
            }

            if (UserLogOff != null)
            {
                UserLogOff(null, null);
            }
        }

        /// <summary>
        /// 手动退出
        /// </summary>
        public static void LogOff()
        {
            // Unlike ReStart, the poll timer is disposed but left non-null, the one-second clock
            // timer keeps running and NeedReLogin is not raised.
            if (getCompanyPackTimer != null)
            {
                getCompanyPackTimer.Stop();
                getCompanyPackTimer.Dispose();
            }

            if (UserLogOff != null)
            {
                UserLogOff(null, null);
            }
        }

        #endregion

        #region 加载公司数据
        /// <summary>
        /// 加载公司成员列表
        /// </summary>
        static List<UserInFo> LoadAllUsers()
        {
            // An empty list is returned on any failure, and AllUserList treats an empty list as
            // not loaded.
            List<UserInFo> results = new List<UserInFo>();
            try
            {
                var requestUrl = WebDomin + "/API/UserDataAPI/Get";
                var requestParam = CodingExtend.ToEncode(new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = "0",
                    Token = GetAccessToken(),
                });
                HttpRequestResultParam resultParam = HttpHelper.Post(requestUrl, requestParam);
                // Result is deserialized straight into the list according to ParamType; any type
                // other than Json or Xml leaves the list empty.
                if (resultParam.Status && resultParam.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    if (resultParam.ResultParam.ParamType == RequestParamType.Json)
                    {
                        JsonExtend.ToEntity(results, resultParam.ResultParam.Result);
                    }
                    else if (resultParam.ResultParam.ParamType == RequestParamType.Xml)
                    {
                        XmlExtend.ToEntity(results, resultParam.ResultParam.Result);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return results;
        }
        /// <summary>
        /// 加载部门数据
        /// </summary>
        static List<DepartmentInFo> LoadDepartments()
        {
            // Unlike LoadAllUsers, the raw ResultString is decoded and parsed as JSON into a
            // RequestResultParam, and its Result is then decoded into the list.
            var requestUrl = WebDomin + "/API/DepartmentDataAPI/Get";
            var requestParam = CodingExtend.ToEncode(new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = "0",
                Token = GetAccessToken(),
            });
            HttpRequestResultParam resultParam = HttpHelper.Post(requestUrl, requestParam);
            if (resultParam.Status)
            {
                RequestResultParam reqResultParam = new RequestResultParam();
                JsonExtend.ToEntity(reqResultParam, CodingExtend.ToDecode(resultParam.ResultString));
                List<DepartmentInFo> results = new List<DepartmentInFo>();
                CodingExtend.ToDecode(results, reqResultParam.Result);

                return results;
            }
            // A failed request returns an empty list, which DepartmentList caches.
            return new List<DepartmentInFo>();
        }

        /// <summary>
        /// 加载职务数据
        /// </summary>
        static List<DutyInFo> LoadPositions()
        {
            var requestUrl = WebDomin + "/API/DutyDataAPI/Get";
            var requestParam = CodingExtend.ToEncode(new RequestParamModel
            {
                Action = ActionOption.Default,
                Content = "0",
                Token = GetAccessToken(),
            });
            HttpRequestResultParam resultParam = HttpHelper.Post(requestUrl, requestParam);
            // Same decoding path as LoadDepartments; a transport failure gives an empty list that
            // PositionList caches.
            if (resultParam.Status)
            {
                RequestResultParam reqResultParam = new RequestResultParam();
                JsonExtend.ToEntity(reqResultParam, CodingExtend.ToDecode(resultParam.ResultString));
                List<DutyInFo> results = new List<DutyInFo>();
                CodingExtend.ToDecode(results, reqResultParam.Result);
                return results;
            }
            return new List<DutyInFo>();
        }
        #endregion

        #region 获取公司各服务器地址

        public static string GetMainServiceDomain()
        {
            // Read once from the MineTecMainDomain app setting and AES-decrypted; the decrypted
            // value is cached in MainServiceDomain.
            if (string.IsNullOrEmpty(MainServiceDomain))
            {
                MainServiceDomain = System.Configuration.ConfigurationManager.AppSettings["MineTecMainDomain"];
                MainServiceDomain = AES.Decrypt(MainServiceDomain);
            }
            return MainServiceDomain;
        }

        /// <summary>
        /// 获取各服务器地址
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetWebDomain(CompanyModel.ServiceTypeOption type)
        {
            // Only an unknown service type costs a request. The answer is appended to
            // AuthServiceInfoList, so later calls are served from the list.
            if (!AuthServiceInfoList.Exists(n => n.ServiceType == type))
            {
                AuthServiceInFo serviceInfo = new AuthServiceInFo();
                string token = GetAccessToken();
                var requestParam = CodingExtend.ToEncode(new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = type.ToString(),
                    Token = token,
                });
                HttpRequestResultParam resultParam = HttpHelper.Post(WebDomin + "/API/CompanyDataAPI/GetAuthService", requestParam);
                if (resultParam.Status)
                {
                    RequestResultParam reqResultParam = new RequestResultParam();
                    JsonExtend.ToEntity(reqResultParam, CodingExtend.ToDecode(resultParam.ResultString));
                    if (reqResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        string content = reqResultParam.Result;
                        CodingExtend.ToDecode(serviceInfo, reqResultParam.Result);
                        AuthServiceInfoList.Add(serviceInfo);
                    }
                    else
                    {
                        ServerError.RecordServerError(reqResultParam);
                        MyLog.Record("获取服务地址domain失败", reqResultParam.Msg);
                        // Returns null on a server or transport failure; GetWebManagerSite returns
                        // string.Empty for the same failures.
                        return null;
                    }
                }
                else
                {
                    ServerError.RecordServerError(resultParam);
                    MyLog.Record("获取服务地址domain失败", resultParam.ResultString);
                    return null;
                }
            }
            // Looks the service up again after any fetch and returns the URL of its domain.
            return AuthServiceInfoList.Find(n => n.ServiceType == type).Domain.DomainUrl;
        }

        public static string GetAccessToken()
        {
            // The named flag is held for the whole refresh, so concurrent callers wait and then
            // see the token the first caller stored.
            var flag = "CompanyAccessTokenLock";
            try
            {
                LockManage.LockFlagEnter(flag);

                //公司Token为空或者(当前时间>已经保存的时间+公司Token的过期时间)
                //就重新向服务器申请Token
                int ErrorCount = 0;
                // Refreshes when the token is empty or Now is within five seconds of ExprTime. For
                // ExprTime 10:00:00, a call at 9:59:56 refreshes and one at 9:59:54 does not. A
                // success breaks out of the loop, and the loop ends after three failures.
                while ((string.IsNullOrEmpty(AccessToken)
                    || DateTime.Now > ExprTime.AddSeconds(-5)) && ErrorCount < 3)
                {
                    if(!string.IsNullOrEmpty(WebDomin))
                    {
                        var requestUrl = WebDomin + "API/AccessTokenAPI/GetAccessToken";
                        // The request body is the current token, encoded and then AES-encrypted.
                        // The reply's Result is AES-decrypted before it is decoded into an
                        // AccessTokenModel.
                        var requestParam = CodingExtend.ToEncode(AccessToken);
                        requestParam = AES.Encrypt(requestParam);
                        HttpRequestResultParam rp = HttpHelper.Post(requestUrl, requestParam);
                        if (rp.Status)
                        {
                            if (rp.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                            {
                                AccessTokenModel tokenModel = new AccessTokenModel();
                                CodingExtend.ToDecode(tokenModel, AES.Decrypt(rp.ResultParam.Result));
                                ExprTime = DateTime.Now.AddSeconds((double)tokenModel.Expires);
                                AccessToken = tokenModel.Token;
                                ServerError.RecordGetNewToken(User.UserName, CompanyInfo.CompanyName, tokenModel.Token, tokenModel.Expires,false);
                                break;
                            }
                            else
                            {
                                ErrorCount++;
                                ServerError.RecordServerError(rp.ResultParam);
                            }
                        }
                        else
                        {
                            ErrorCount++;
                            ServerError.RecordServerError(rp);
                        }
                    }
                    else
                    {
                        // Without WebDomin no request can be built, so the loop ends and the
                        // existing AccessToken is returned, possibly empty.
                        ServerError.RecordServerError("webdomain为空");
                        break;
                    }
                }

                // Three failed attempts end the whole session through ReStart and return an empty
                // token to the caller.
                if (ErrorCount >= 3)
                {
                    MyLog.Record("获取公司令牌出错, 3次", string.Empty);
                    ReStart(null);
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(flag);
            }
            return AccessToken;
        }
        /// <summary>
        /// 获取服务跳转地址
        /// </summary>
        /// <param name="type"></param>
        /// <param name="clientapp"></param>
        /// <returns></returns>
        public static string GetWebManagerSite(CompanyModel.ServiceTypeOption type, CompanyModel.AppNameOption clientapp, string urlType = "")
        {
            // The service lookup matches GetWebDomain, but failures return string.Empty instead of
            // null.
            AuthServiceInFo serviceInfo = AuthServiceInfoList.Find(n => n.ServiceType == type);
            if (serviceInfo == null)
            {
                serviceInfo = new AuthServiceInFo();
                string token = GetAccessToken();
                var requestParam1 = CodingExtend.ToEncode(new RequestParamModel
                {
                    Action = ActionOption.Default,
                    Content = type.ToString(),
                    Token = token,
                });
                HttpRequestResultParam resultParam = HttpHelper.Post(WebDomin + "/API/CompanyDataAPI/GetAuthService", requestParam1);
                if (resultParam.Status)
                {
                    RequestResultParam reqResultParam = new RequestResultParam();
                    JsonExtend.ToEntity(reqResultParam, CodingExtend.ToDecode(resultParam.ResultString));
                    if (reqResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        CodingExtend.ToDecode(serviceInfo, reqResultParam.Result);
                        AuthServiceInfoList.Add(serviceInfo);
                    }
                    else
                    {
                        ServerError.RecordServerError(reqResultParam);
                        return string.Empty;
                    }
                }
                else
                {
                    ServerError.RecordServerError(resultParam);
                    return string.Empty;
                }
            }

            // The single-login parameter ties the page to this company, user, app and local IP
            // address, and carries a token from GetAccessToken.
            SingleLoginParam param = new SingleLoginParam();
            param.AppName = clientapp;
            param.CompanyID = CompanyInfo.ID;
            param.IP = HelperUtil.GetPCInFo(PCInFoParamType.IPAddress);
            param.Token = ShellBllGlobal.GetAccessToken();
            param.UserID = ShellBllGlobal.User.UserID;
            param.CompanyCode = CompanyInfo.Code;
            // The payload is encoded, AES-encrypted, and then encoded a second time before it
            // becomes the Token query value.
            string contentUTF = CodingExtend.ToEncode(param);
            string content = AES.Encrypt(contentUTF);
            content = CodingExtend.ToEncode(content);//因为NEWVIEWS中要Decode故如此处理


            String viewPath = string.Empty;
            // Each service type has its own page folder: CW uses /NewViews/Views, WCS uses
            // /NewViews and TelephoneStation uses /Views. Any other type gets no folder, so the
            // path is just /CheckLogin.aspx.
            switch (type)
            {
                case CompanyModel.ServiceTypeOption.CW:
                    viewPath = @"/NewViews/Views";
                    break;
                case CompanyModel.ServiceTypeOption.WCS:
                    viewPath = @"/NewViews";
                    break;
                case CompanyModel.ServiceTypeOption.TelephoneStation:
                    viewPath = @"/Views";
                    break;
                default:
                    break;
            }

            string url = FileHelper.UrlCombine(serviceInfo.Domain.DomainUrl, viewPath + "/CheckLogin.aspx?Token=" + content);
            // urlType is appended as an extra query parameter only when one is given; for example,
            // x adds &urlType=x after the token.
            if(!string.IsNullOrEmpty(urlType))
            {
                url = url + string.Format("&urlType={0}", urlType);
            }
            return url;
        }
        #endregion

        #region 上传日志

        /// <summary>
        /// 上传反馈日志
        /// </summary>
        /// <param name="feedback"></param>
        public static void UploadFeedBack(string feedback)
        {
            // The whole upload runs on a background task, so the method returns at once and
            // failures are only recorded.
            Task.DoAsyncTask(() =>
            {
                Dictionary<string, string> content = new Dictionary<string, string>();
                content.Add("CompanyID", CompanyInfo.ID);
                content.Add("UserID", User.UserID);
                content.Add("UserName", User.UserName);
                content.Add("Remark", CodingExtend.ToEncode(feedback));

                string myExceptions = string.Empty;
                // Reads today's exception logs named MyEx_<yyMMdd>_1.config through
                // MyEx_<yyMMdd>_9.config, since i runs from 1 to 9. Missing files are skipped and
                // the rest are concatenated in order; the MyLog loop below follows the same
                // pattern.
                for (int i = 1; i < 10; i++)
                {
                    string filePath = System.IO.Path.Combine(GetLocalExLogPath(), string.Format("MyEx_{0}_{1}.config", DateTime.Now.ToString("yyMMdd"), i.ToString()));
                    if (System.IO.File.Exists(filePath))
                    {
                        string logContent = FileHelper.ReadFile(filePath);
                        myExceptions += logContent;
                    }
                }
                string myLogs = string.Empty;
                for (int i = 1; i < 10; i++)
                {
                    string filePath = System.IO.Path.Combine(GetLocalLogPath(), string.Format("MyLog_{0}_{1}.config", DateTime.Now.ToString("yyMMdd"), i.ToString()));
                    if (System.IO.File.Exists(filePath))
                    {
                        string logContent = FileHelper.ReadFile(filePath);
                        myLogs += logContent;
                    }
                }
                // Exceptions and logs are joined with a MyLog separator line and then encoded as
                // one field.
                string exceptionContent = CodingExtend.ToEncode(myExceptions + "\r\n MyLog \r\n" + myLogs);
                content.Add("ExceptionContent", exceptionContent);
                //请求数据
                var requestUrl = "API/CompanyDataAPI/UploadException";
                // Posted to the main service domain from configuration, not to the company
                // WebDomin.
                HttpRequestResultParam response = HttpHelper.Post(GetMainServiceDomain() + requestUrl, content);
                if (response.Status)
                {
                    if (response.ResultParam.ResultCodeRefer != RequestResultCodeRefer.Ok)
                    {
                        ServerError.RecordServerError(response.ResultParam);
                    }
                }
                else
                {
                    ServerError.RecordServerError(response);
                }
            });
        }

        #endregion

        #region 处理图文链接发送的URL路劲问题

        public static string ConvertHeaderUrl(string url)
        {
            // Only URLs that start with the media tag are rewritten: the tag is replaced by
            // WebDomin's GetMediaFile endpoint, followed by the key. Other URLs, and any URL when
            // WebDomin is null, come back unchanged.
            if (url.StartsWith(CompanyModelGlobal.TagActionMediaUrl))
            {
                string loginUrl = ShellBllGlobal.WebDomin;
                if (loginUrl != null)
                {
                    string newUrl = FileHelper.UrlCombine(loginUrl,"/API/FileDataAPI/GetMediaFile?Key=");
                    url = url.Replace(CompanyModelGlobal.TagActionMediaUrl, newUrl);
                }
            }
            return url;
        }
        #endregion

        #region 获取头像
        /// <summary>
        /// 请求头像
        /// </summary>
        public static string LoadUserPhoto(string userid)
        {
            // A user whose photo was already converted in this session is answered from disk
            // without a new download.
            if(loadedUserPhotoIds.Exists(n=>n== userid))
            {
                return System.IO.Path.Combine(GetUserPhotoPath(), userid + ".png");
            }
            string result = string.Empty;
            // The user is looked up in UserList (today's users), not AllUserList; an unknown id
            // returns an empty string.
            UserInFo userInfo = UserList.Find(n => n.UserID == userid);
            if (userInfo != null)
            {
                // The converted URL is written back into the shared UserInfo, so later readers
                // also see the rewritten form.
                userInfo.HeadImgUrl = ConvertHeaderUrl(userInfo.HeadImgUrl);
                if (!string.IsNullOrEmpty(userInfo.HeadImgUrl) && CheckUtil.CheckUrl(userInfo.HeadImgUrl))
                {
                    // The download is saved to TempData as <userId>.jpg. Before the request,
                    // GetMediafile in the URL is replaced with DownMediaFile.
                    string serverFilePath = System.IO.Path.Combine(GetTempDataPath(), userInfo.UserID + ".jpg");
                    /// 文件存在且下载成功时将外部图片另存为PNG格式图片
                    if (HttpHelper.DownloadFile(userInfo.HeadImgUrl.Replace("GetMediafile","DownMediaFile"), serverFilePath))
                    {
                        String clientFilePath = System.IO.Path.Combine(GetUserPhotoPath(), userInfo.UserID + ".png");
                        // An existing PNG is deleted first. If it cannot be deleted, the old file
                        // is returned and the id is not marked as loaded, so the next call tries
                        // again.
                        if (System.IO.File.Exists(clientFilePath))
                        {
                            try
                            {
                                /// 若文件存在时先删除已存在的文件
                                System.IO.File.Delete(clientFilePath);
                            }
                            catch
                            {
                                ///直接返回存在的文件如果上述删除动作因为不知名原因失败。
                                return clientFilePath;
                            }
                        }
                        // The downloaded image is re-saved as PNG in the company's UserPhoto
                        // folder. Disposing the Bitmap releases its hold on the temp file.
                        using (Bitmap bitmap = new Bitmap(serverFilePath))
                        {
                            /// 保存外部文件
                            bitmap.Save(clientFilePath, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        loadedUserPhotoIds.Add(userid);
                        return clientFilePath;
                    }
                }
            }
            // Empty when the user is unknown, the URL is empty or fails CheckUrl, or the download
            // fails.
            return result;
        }
        #endregion

        #region 操作系统时判断
        /// <summary>
        /// 判断系统加载软件png
        /// </summary>
        /// <returns></returns>
        public static bool isWin7OrHigher()
        {
            // Version(6, 2) has no build number, and Version orders an undefined build below any
            // defined one. So 6.2.9200 counts as greater and returns true, while 6.1.7601 returns
            // false.
            return Environment.OSVersion.Version > new Version(6, 2);
        }
        #endregion

        #region 根据ID获取用户实体
        /// <summary>
        /// 根据ID获取用户实体
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static UserInFo GetUserInfoByUserID(string userID)
        {
            // May trigger the company user load through AllUserList; returns null when no user has
            // that id.
            return AllUserList.Find(n => n.UserID == userID);
        }
        #endregion

        #region 获取本地文件夹
        /// <summary>
        /// 获取WeiXin聊天记录的目录
        /// </summary>
        /// <returns></returns>
        public static string GetWeiXinDataPath(string AppID)
        {
            // Builds <data root>\<company id>\WeiXinData\<AppID>\ and creates it if needed, so
            // callers can write straight into it.
            string dataWeiXinPath = FileHelper.PathCombine(GetMinetecDataPath(), @"\" + CompanyInfo.ID + @"\WeiXinData\" + @AppID + @"\");
            FileHelper.CreateFolder(dataWeiXinPath);
            return dataWeiXinPath;
        }

        public static string GetWeiXinMaterialPath(string AppID)
        {
            // Material files sit in a MaterialData subfolder of the same per-app folder, also
            // created on demand.
            string dataWeiXinPath = FileHelper.PathCombine(GetMinetecDataPath(), @"\" + CompanyInfo.ID + @"\WeiXinData\" + @AppID + @"\MaterialData\");
            FileHelper.CreateFolder(dataWeiXinPath);
            return dataWeiXinPath;
        }

        /// <summary>
        /// 获取WeiXin客户聊天记录目录,Media存放路径，ImgPath存放路径
        /// </summary>
        public static string GetWeiXinClientDataPath(string AppID ,string ClientID)
        {
            string dataWeiXinPath = string.Empty ;
            // With a ClientID the media go to MediaData\<ClientID>\ under the app folder. With a
            // null or empty ClientID the shared MediaData folder is used.
            if (!String.IsNullOrEmpty(ClientID))
            {                
                dataWeiXinPath = FileHelper.PathCombine(GetWeiXinDataPath(AppID), @"\MediaData\" + ClientID + @"\");
            }
            else
            {               
                dataWeiXinPath = FileHelper.PathCombine(GetWeiXinDataPath(AppID), @"\MediaData\");
            }
            FileHelper.CreateFolder(dataWeiXinPath);
            return dataWeiXinPath;
        }

        /// <summary>
        /// 在线用户头像
        /// </summary>
        /// <returns></returns>
        public static string GetUserPhotoPath()
        {
            // Photos are kept per company id under the data root, so photos from different
            // companies on one machine stay apart.
            string result = FileHelper.PathCombine(GetMinetecDataPath(), @"\" + CompanyInfo.ID + @"\UserPhoto\");
            FileHelper.CreateFolder(result);
            return result;
        }

        /// <summary>
        /// 获取群发消息相关图片路径，群发图片在每个公司账号下均不相同
        /// </summary>
        /// <returns></returns>
        public static string GetBroadcastDataPath(string AppID)
        {
            // Keyed by AppID directly under the data root, with no company folder in between.
            string result = FileHelper.PathCombine(GetMinetecDataPath(), @"\" + AppID + @"\BroadcastData\");
            FileHelper.CreateFolder(result);
            return result;
        }
        /// <summary>
        /// 获取数据目录
        /// </summary>
        /// <returns></returns>
        public static string GetMinetecDataPath()
        {
            string datapath = string.Empty;
            try
            {
                // The Personal folder is joined to MineTecSoftware\MineTecData\ with exactly one
                // backslash between them, whether or not the folder path already ends with one.
                // The folder itself is not created here.
                if (System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\"))
                {
                    datapath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"MineTecSoftware\MineTecData\";
                }
                else
                {
                    datapath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MineTecSoftware\MineTecData\";
                }


                if (!datapath.EndsWith(@"\"))
                {
                    datapath = @datapath + @"\";
                }

                return datapath;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return datapath;
        }

        private static string TempDataPath = string.Empty;

        public static string GetTempDataPath()
        {
            if (string.IsNullOrEmpty(TempDataPath))
            {
                // Built once and cached; the directory is created again on any call that finds it
                // missing.
                TempDataPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MineTecSoftware", "TempData") + Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(TempDataPath))
            {
                Directory.CreateDirectory(TempDataPath);
            }
            return TempDataPath;
        }

        /// <summary>
        /// 设置数据目录
        /// </summary>
        /// <param name="newPath"></param>
        public static void SetMineTecDataPath(string newPath)
        {
            try
            {
                // Writes the MineTecDataPath app setting into the executable's configuration file.
                // If that key is absent, the indexer returns null, the assignment throws and the
                // exception is recorded.
                System.Configuration.Configuration configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                configuration.AppSettings.Settings["MineTecDataPath"].Value = newPath;
                configuration.Save();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 获取当前用户本地账号目录
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentUserDataPath()
        {
            // Per-user folder <data root><company id>\<user id>\, created on demand; setting.dat
            // lives here.
            string datapath = GetMinetecDataPath() + CompanyInfo.ID + "\\" + User.UserID + "\\";
            FileHelper.CreateFolder(datapath);
            return datapath;
        }

        public static string GetOperationCachePath()
        {
            string dataCachePath = GetMinetecDataPath() + "\\OperationCache\\";
            FileHelper.CreateFolder(dataCachePath);
            return dataCachePath;
        }

        /// <summary>
        /// 获取当前用户模版目录
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentUserTemplateDataPath()
        {
            // Template folder inside the per-user folder, created on demand.
            string datapath = GetMinetecDataPath() + CompanyInfo.ID + "\\" + User.UserID + "\\Template\\";
            FileHelper.CreateFolder(datapath);
            return datapath;
        }

        /// <summary>
        /// 获取本地异常日志存储目录
        /// </summary>
        /// <returns></returns>
        public static string GetLocalExLogPath()
        {
            // Log folders sit directly under the Personal folder, not under the data root, and do
            // not depend on the signed-in user.
            string datapath = FileHelper.PathCombine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "\\MineTecSoftware\\MyRecord\\MyExceptions");
            FileHelper.CreateFolder(datapath);
            return datapath;
        }
        /// <summary>
        /// 获取本地日志存储目录
        /// </summary>
        /// <returns></returns>
        public static string GetLocalLogPath()
        {
            string datapath = FileHelper.PathCombine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"\MineTecSoftware\MyRecord\MyLogs");
            FileHelper.CreateFolder(datapath);
            return datapath;
        }
        #endregion

        #region 弹出、闪动系统
        /// <summary>
        /// 弹出窗体
        /// </summary>
        public static void ShowPopup(string text)
        {
            if (NeedPopup != null)
            {
                // The text is passed as the event sender with null args, whereas the other
                // overload passes a PopupClickedEventArgs.
                NeedPopup(text, null);
            }
        }

        /// <summary>
        /// 弹出窗体
        /// </summary>
        public static void ShowPopup(string text, string parameter, bool isMiniMode = false)
        {
            // Popups are dropped unless the current start mode matches the caller's; for example,
            // a call with isMiniMode false shows nothing while the mini mode setting is on.
            if (IsMiniMode != isMiniMode)
            {
                return;
            }
            if (NeedPopup != null)
            {
                PopupClickedEventArgs e = new PopupClickedEventArgs(parameter);
                NeedPopup(text, e);
            }
        }



        /// <summary>
        /// 启动消息闪动提示
        /// </summary>
        /// <param name="isNeedIconNotify"></param>
        public static void StartNotify(bool isNeedIconNotify, bool isFormMiniMode = false)
        {
            if (NotifyEvent != null)
            {
                // IsNotify true asks subscribers to start flashing; isNeedIconNotify and
                // IsFromMiniMode are passed through as given.
                NotifyEventArgs e = new NotifyEventArgs()
                {
                    IsNotify = true,
                    isNeedIconNotify = isNeedIconNotify,
                    IsFromMiniMode = isFormMiniMode,
                };
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// 停止消息闪动提示
        /// </summary>
        public static void StopNotify()
        {
            if (NotifyEvent != null)
            {
                // Stop requests carry only IsNotify false, and the other flags keep their
                // defaults.
                NotifyEventArgs e = new NotifyEventArgs()
                {
                    IsNotify = false,
                };
                NotifyEvent(null, e);
            }
        }

        /// <summary>
        /// 获取消息通知，有新消息到达
        /// </summary>
        public static void GetNotify()
        {
            if (GetNotifyEvent != null)
            {
                GetNotifyEvent(null, null);
            }
        }

        #region 队列播放音频消息
        private static Queue<AudioType> AudioList = new Queue<AudioType>();


        /// <summary>
        /// The play queue is kept in CacheContainerManage under the CachePlayAudioList key. The
        /// named lock makes the get-or-create step atomic, so PlayAudio and PollingPlayAudio work
        /// on one shared queue.
        /// </summary>
        private static Queue<AudioType> GetCachePlayAudioList()
        {
            Queue<AudioType> results = new Queue<AudioType>();
            string lock_flag = "CachePlayAudioList";
            try
            {
                LockManage.LockFlagEnter(lock_flag);
                results = CacheContainerManage.GetCache<Queue<AudioType>>(lock_flag);
                if (results == null)
                {
                    results = new Queue<AudioType>();
                    results = CacheContainerManage.InitCache<Queue<AudioType>>(lock_flag, results);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(lock_flag);
            }
            return results;
        }

        /// <summary>
        /// 播放特定消息音
        /// </summary>
        /// <param name="audioType"></param>
        public static void PlayAudio(AudioType audioType, bool isMiniMode = false)
        {
            // The MuteFishPool setting silences every sound type.
            if (GetUserSetting().MuteFishPool)
            {
                return;
            }
            var AudioList = GetCachePlayAudioList();
            try
            {
                // The queue object itself is the lock flag. A type that is already waiting is not
                // queued again, so a burst of NewMsg calls plays the sound once.
                LockManage.LockFlagEnter(AudioList);
                if (!AudioList.Contains(audioType))
                {
                    AudioList.Enqueue(audioType);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(AudioList);
            }
            // A single background thread drains the queue, and PlayAudioStatus keeps a second one
            // from starting while it runs.
            if (!PlayAudioStatus)
            {
                PlayAudioStatus = true;
                Thread thread = new Thread(PollingPlayAudio);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// True while PollingPlayAudio is draining the queue; it is cleared at the end of that
        /// method, even after an exception.
        /// </summary>
        private static bool PlayAudioStatus = false;

        /// <summary>
        /// 轮询播放
        /// </summary>
        private static void PollingPlayAudio()
        {
            try
            {
                Queue<AudioType> queue = GetCachePlayAudioList();
                // Sounds play one after another because PlaySync blocks until each finishes.
                // Entries queued during playback are picked up before the loop ends.
                while (queue.Count > 0)
                {
                    AudioType audioType = queue.Dequeue();
                    string AudioPath = AppDomain.CurrentDomain.BaseDirectory + "Audio/";
                    // NewSysMsg reuses NewMsg.wav. An unlisted type leaves the path at the Audio
                    // folder itself, which File.Exists rejects, so nothing plays.
                    switch (audioType)
                    {
                        case AudioType.NewMsg:
                            AudioPath += "NewMsg.wav";
                            break;
                        case AudioType.NewContact:
                            AudioPath += "NewContact.wav";
                            break;
                        case AudioType.NewSysMsg:
                            AudioPath += "NewMsg.wav";
                            break;
                        case AudioType.Error:
                            AudioPath += "Error.wav";
                            break;
                        default:

                            break;

                    }
                    if (File.Exists(AudioPath))
                    {
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(AudioPath);
                        player.PlaySync();
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            PlayAudioStatus = false;
        }
        #endregion
        #endregion

        #region 时间统计
        /// <summary>
        /// 在线时间
        /// </summary>
        public static TimeSpan OnlineTimeSpan { get; set; }

        /// <summary>
        /// 百鱼池空闲时间
        /// </summary>
        public static TimeSpan FreeTimeSpan { get; set; }

        /// <summary>
        /// Start of the online period, set at initialization.
        /// </summary>
        private static DateTime OnlineTime { get; set; }
        /// <summary>
        /// Start of the free-trial clock; DateTime.MinValue means no free time is counted.
        /// </summary>
        public static DateTime LastFreeTime { get; set; }

        public static TimeSpan LastFreeTimeSpan { get; set; }
        /// <summary>
        /// One-second timer that drives Timer_Elapsed. It is started in InitializeShellBllGlobal
        /// and stopped in ReStart.
        /// </summary>
        private static Timer timer = new Timer();
        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {

            // OnlineTimeSpan is published only when it lags the real elapsed time by more than a
            // minute, so it advances in steps of just over a minute. At 61 seconds it becomes
            // 0:01:01 and TimeInfoUpdateEvent fires.
            TimeSpan currentOnlineTimeSpan = (DateTime.Now - OnlineTime);
            if ((currentOnlineTimeSpan - OnlineTimeSpan).TotalMinutes > 1)
            {
                OnlineTimeSpan = currentOnlineTimeSpan;
                if (TimeInfoUpdateEvent != null)
                {
                    TimeInfoUpdateEvent(null, null);
                }
            }
            // Free time is counted in whole minutes. Each time more than a minute has passed since
            // the last published span, FreeTimeSpan gains exactly one minute, however far past the
            // minute the check ran.
            if (LastFreeTime != DateTime.MinValue)
            {
                TimeSpan currentFreeTimeSpan = (DateTime.Now - LastFreeTime);
                if ((currentFreeTimeSpan - LastFreeTimeSpan).TotalMinutes > 1)
                {
                    LastFreeTimeSpan = currentFreeTimeSpan;
                    FreeTimeSpan += new TimeSpan(0, 1, 0);
                    if (TimeInfoUpdateEvent != null)
                    {
                        TimeInfoUpdateEvent(null, null);
                    }
                }
            }
        }
        #endregion

        #region 相应Server请求
        /// <summary>
        /// Ids whose photo was saved as PNG in this session; LoadUserPhoto skips the download for
        /// them.
        /// </summary>
        private static List<string> loadedUserPhotoIds = new List<string>();

        /// <summary>
        /// 处理服务端通知
        /// </summary>
        private static void DealServerNotify(List<UpdateInformParam> infoList)
        {
            // Turns server notifications into module commands. Tag, tag report and tag group
            // changes queue UpdateTagInfo for ClientManageModule, and shortcut reply changes queue
            // UpdateReply for CommunicationModule; other model names add nothing.
            foreach (var info in infoList)
            {
                Task.DoAsyncTask(() =>
                {
                    return;
                });
                if (info.ModelName == "GuestTagInFo" || info.ModelName == "GuestTagReportInFo" || info.ModelName == "GuestTagGroupInFo")
                {
                    AddCacheCommand("ClientManageModule", "UpdateTagInfo");
                }
                if (info.ModelName == "ShortcutReplyInFo" || info.ModelName == "ShortcutReplyGroupInFo")
                {
                    AddCacheCommand("CommunicationModule", "UpdateReply", null);
                }
            }
        }
        #endregion

        #region 缓存
        /// <summary>
        /// Pending commands for UI modules, guarded by a LockManage flag on the list itself.
        /// AddCacheCommand fills it and GetCacheCommand drains it per module.
        /// </summary>
        static List<CacheCommand> CacheCommands = new List<CacheCommand>();
        /// <summary>
        /// 增加缓存命令
        /// </summary>
        public static void AddCacheCommand(string modulename, string command, object param = null)
        {
            CacheCommand cmd = new CacheCommand
            {
                ModuleName = modulename,
                Command = command,
                Parameter = param,
            };
            try
            {
                LockManage.LockFlagEnter(CacheCommands);
                // A command already pending for the same module and command name is not added
                // again, even with a different parameter. GotCommand fires only for newly added
                // commands and runs while the lock is held.
                if (!CacheCommands.Exists(n => n.ModuleName == cmd.ModuleName && n.Command == cmd.Command))
                {
                    CacheCommands.Add(cmd);
                    if (GotCommand != null)
                    {
                        GotCommand(null, new CommandEventArgs { command = cmd });
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(CacheCommands);
            }
        }

        /// <summary>
        /// 获取Server发来的命令
        /// </summary>
        public static List<CacheCommand> GetCacheCommand(string modulename)
        {
            List<CacheCommand> results = new List<CacheCommand>();
            try
            {
                LockManage.LockFlagEnter(CacheCommands);
                // All of the module's commands are returned and removed, so each is delivered
                // once; the result is empty when none are pending.
                results = CacheCommands.FindAll(n => n.ModuleName == modulename);
                if (results != null)
                {
                    foreach (var item in results)
                    {
                        CacheCommands.Remove(item);
                    }
                }

            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(CacheCommands);
            }
            return results;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="modelName"></param>
        private static void UpdateLocalData(string modelName)
        {
            switch (modelName)
            {
                case "UserInFo":
                    _allUserList = null;
                    break;

                case "DutyInFo":
                    _positionList = null;
                    break;
                case "DepartmentInFo":
                    _departmentList = null;
                    break;
            }
        }
        #endregion

        #region 用户设置

        public static void loadServerSetting(UserSettingInfo userSettingInfo)
        {
            // The server copy only seeds a first-time install. Once setting.dat exists locally,
            // its values win and the server values are ignored.
            if (!File.Exists(GetCurrentUserDataPath() + "setting.dat"))
            {
                if (userSettingInfo != null)
                {
                    UserSetting us = new UserSetting();
                    us.DisplayUserName = userSettingInfo.DisplayUserName;
                    us.IsCombineSameNotify = userSettingInfo.IsCombineSameNotify;
                    us.IsMiniMode = userSettingInfo.IsMiniMode;
                    us.IsNewView = userSettingInfo.IsNewView;
                    us.IsShowOnlineNotify = userSettingInfo.IsShowOnlineNotify;
                    us.IsShowWaittingNotify = userSettingInfo.IsShowWaittingNotify;
                    us.OtherUserStateFilterStr = userSettingInfo.OtherUserStateFilterStr;
                    // Saved without sync, so the same values are not posted back to the server.
                    SaveUserSetting(us, false);
                }
            }
        }

        /// <summary>
        /// 获取用户设置
        /// </summary>
        /// <returns></returns>
        public static UserSetting GetUserSetting()
        {
            // Loaded once from setting.dat and cached, with default settings when the file is
            // missing. Later edits to the file are not read while the cache is set.
            if (_userSetting == null)
            {
                _userSetting = new UserSetting();
                string filePath = GetCurrentUserDataPath() + "setting.dat";
                if (File.Exists(filePath))
                {
                    string dataJson = FileHelper.ReadFile(filePath);
                    CodingExtend.ToDecode(_userSetting, dataJson);
                }
            }
            return _userSetting;
        }


        /// <summary>
        /// Cached settings shared by GetUserSetting, IsMiniMode and SaveUserSetting; null until the
        /// first read or save.
        /// </summary>
        private static UserSetting _userSetting = null;
        /// <summary>
        /// 设置用户设置
        /// </summary>
        /// <param name="userSetting"></param>
        public static void SaveUserSetting(UserSetting userSetting, bool isNeedSync = false)
        {
            // The given object becomes the cache, so later changes to it show through
            // GetUserSetting even before the next save.
            _userSetting = userSetting;
            var dataJson = CodingExtend.ToEncode(_userSetting);
            FileHelper.SaveNewFile(GetCurrentUserDataPath() + "setting.dat", dataJson);

            // UserSettingChanged fires after the file is written, so handlers that read settings
            // see the saved state.
            if (UserSettingChanged != null)
            {
                UserSettingChanged(null, null);
            }

            // Settings are pushed to the server only when the caller asks for sync.
            if (isNeedSync)
            {
                SyncUserSetting();
            }
        }


        public static void SyncUserSetting()
        {
            // Copies the same seven fields that loadServerSetting reads, plus UserID, and posts
            // them through CompanyServiceProxy. Nothing is sent before the settings have been
            // loaded or saved.
            if (_userSetting!=null)
            {
                UserSettingInfo settingInfo = new UserSettingInfo();
                settingInfo.DisplayUserName = _userSetting.DisplayUserName;
                settingInfo.IsCombineSameNotify = _userSetting.IsCombineSameNotify;
                settingInfo.IsMiniMode = _userSetting.IsMiniMode;
                settingInfo.IsNewView = _userSetting.IsNewView;
                settingInfo.IsShowOnlineNotify = _userSetting.IsShowOnlineNotify;
                settingInfo.IsShowWaittingNotify = _userSetting.IsShowWaittingNotify;
                settingInfo.OtherUserStateFilterStr = _userSetting.OtherUserStateFilterStr;
                settingInfo.UserID = User.UserID;
                CompanyServiceProxy.Instance.Post("/API/UserDataAPI/SetSetting", CodingExtend.ToEncode(settingInfo));
            }
        }
        #endregion

        /// <summary>
        /// 当前是否已连接服务器
        /// </summary>
        public static bool IsConnected = false;



        #region Socket客户端
        /// <summary>
        /// Socket opened by connectSocketServer and read by its receive loop; each successful
        /// connect replaces it.
        /// </summary>
        private static Socket socketClient = null;
        #endregion

        /// <summary>
        /// Layout of the data block carried by a WM_COPYDATA window message.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// The string is marshalled as a pointer to a null-terminated ANSI string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Signature of GotCompanyPack handlers; the poll calls each one through BeginInvoke.
        /// </summary>
        public delegate void GotCompanyPackEventHandler(object sender, CompanyPackEventArgs e);

        public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);
    }
}
