/*
 * Handles desktop sign-in against a remote service and keeps encrypted company and user records in
 * a local data directory. Each company has a subdirectory with a .cdat company record and one
 * .udat record per user. The loaders list those subdirectories, AES-decrypt and decode each
 * record, and order saved users by file write time, newest first. Login finds the company's web
 * domain from a cached .cdat or from the main service, posts an encrypted login request, and on
 * success sets global state, fills the module list and rewrites both records. Other members move
 * the data directory, change online status and compare local and server version files.
 */
using MineTec.CompanyModel;
using MineTec.ShellBLL.Model;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MineTec.ShellBLL.Manager
{
    /// <summary>
    /// An instance keeps state between calls. LocalLoginDataList grows on every LoadUserLoginInfo
    /// call and moduleList grows on every successful Login, because neither is cleared. loginModel
    /// is filled by Login and later rewritten by CancelAutoLogin. UserPerfile holds the lock stream
    /// that Login opens and UnLockUserPerfile closes.
    /// </summary>
    public class LoginManager
    {
        #region 属性

        /// <summary>
        /// 登录模型
        /// </summary>
        public LoginModel loginModel = new LoginModel();
        /// <summary>
        /// 公司信息模型
        /// </summary>
        public CompanyParam companyInfoModel = new CompanyParam();
        /// <summary>
        /// 本地公司登录信息集合
        /// </summary>
        public List<LoginModel> LocalLoginDataList = new List<LoginModel>();

        /// <summary>
        /// 模块集合
        /// </summary>
        public List<ModuleInfoModel> moduleList = new List<ModuleInfoModel>();

        /// <summary>
        /// 用户配置文件流
        /// </summary>
        private FileStream UserPerfile = null;
        #endregion

        #region 方法

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        /// <returns></returns>
        public List<string> LoadCompanyInfo()
        {
            // Returns the ID stored inside each company's .cdat record, not the folder name. On
            // any top-level failure it returns whatever IDs were collected so far, which may be
            // none.
            List<string> ret = new List<string>();
            try
            {
                //读取本地数据目录
                string sPath = ShellBllGlobal.GetMinetecDataPath();

                #region [判断本地文件是否存在]
                // Creating the directory on first run means GetDirectories below finds an empty
                // folder instead of throwing, so the result is an empty list.
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                #endregion

                #region [读取本地公司文件夹]



                //读取本地公司用户列表
                string[] cdataList = Directory.GetDirectories(sPath);

                #region [加载公司列表]

                LocalCompanyInfo module = new LocalCompanyInfo();
                // Each subdirectory is handled on its own. A file that fails to read, decrypt or
                // decode is recorded and skipped, so one broken company does not hide the others.
                foreach (string cDir in cdataList)
                {

                    try
                    {
                        string strPath = "*.cdat";
                        // Only the first *.cdat match in a folder is read; any further .cdat files
                        // in the same folder are ignored.
                        string[] array = System.IO.Directory.GetFiles(cDir, strPath);
                        if (array.Length > 0)
                        {
                            string stext = FileHelper.ReadFile(array[0]);
                            stext = SecretKeyCoding.AES.Decrypt(stext);
                            module = new LocalCompanyInfo();
                            module.ToDecode<LocalCompanyInfo>(stext);
                            // LoadAllUserLoginInfo passes this ID back as a folder name. That
                            // works because Login saves each record as <ID>\<ID>.cdat.
                            ret.Add(module.ID);

                        }
                        continue;

                    }
                    catch (Exception err)
                    {
                        MyException.Record(err);
                        continue;

                    }

                }

                #endregion

                #endregion
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return ret;
        }

        /// <summary>
        /// 读取某个公司下所有用户登录信息，并把时间绑定
        /// </summary>
        /// <param name="CID"></param>
        /// <returns></returns>
        private Dictionary<LoginModel, DateTime> LoadUserLoginInfo(string CID)
        {
            // Pairs each decoded user record with the write time of its .udat file, which
            // LoadAllUserLoginInfo then sorts on.
            Dictionary<LoginModel, DateTime> userlist = new Dictionary<LoginModel, DateTime>();
            // One try block covers the whole loop. The first unreadable file ends the scan and
            // returns only the users read before it; a missing company folder gives an empty
            // result.
            try
            {
                string[] array = System.IO.Directory.GetFiles(ShellBllGlobal.GetMinetecDataPath() + "\\" + CID, "*.udat");
                foreach (string fileFullName in array)
                {
                    FileInfo finfo = new FileInfo(fileFullName);
                    LoginModel model = new LoginModel();
                    string stext = FileHelper.ReadFile(fileFullName);
                    stext = SecretKeyCoding.AES.Decrypt(stext);
                    model.ToDecode<LoginModel>(stext);
                    userlist.Add(model, finfo.LastWriteTime);
                    // The record is also appended to LocalLoginDataList, which GetUserLoginInfo
                    // searches. Nothing clears that list, so calling this again for the same
                    // company appends the same users again.
                    LocalLoginDataList.Add(model);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return userlist;
        }

        /// <summary>
        /// 加载所有公司本地登录用户信息
        /// </summary>
        /// <returns></returns>
        public List<LoginModel> LoadAllUserLoginInfo()
        {
            List<LoginModel> modlist = new List<LoginModel>();
            List<KeyValuePair<DateTime, LoginModel>> kvplist = new List<KeyValuePair<DateTime, LoginModel>>();
            try
            {
                // Company IDs come from LoadCompanyInfo, which also creates the data directory if
                // it is missing.
                List<string> clist = LoadCompanyInfo();
                foreach (string cid in clist)
                {
                    Dictionary<LoginModel, DateTime> userlist = LoadUserLoginInfo(cid);
                    foreach (KeyValuePair<LoginModel, DateTime> v in userlist)
                    {
                        // Key and value are swapped so the list can be sorted by the file time.
                        kvplist.Add(new KeyValuePair<DateTime, LoginModel>(v.Value, v.Key));
                    }
                }

                // s2 is compared with s1, so the order is descending. A user whose file was
                // written at 10:00 comes before one written at 09:00, and the most recently saved
                // login is first.
                kvplist.Sort(delegate (KeyValuePair<DateTime, LoginModel> s1, KeyValuePair<DateTime, LoginModel> s2)
                {

                    return s2.Key.CompareTo(s1.Key);
                });
                foreach (KeyValuePair<DateTime, LoginModel> v in kvplist)
                {
                    modlist.Add(v.Value);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return modlist;
        }


        /// <summary>
        /// 获取上次登录用户模型信息，为null则获取失败
        /// </summary>
        public LoginModel GetLastLoginModel()
        {
            LoginModel model = null;

            try
            {
                string path = GetLastSignInUserDataPath();
                // GetLastSignInUserDataPath returns an empty string when no .udat file exists.
                // File.Exists then returns false and the method returns null.
                if (File.Exists(path))
                {
                    // The model is created before reading. If decryption or decoding throws, the
                    // catch returns this empty instance rather than null.
                    model = new LoginModel();
                    string stext = FileHelper.ReadFile(path);
                    stext = SecretKeyCoding.AES.Decrypt(stext);
                    model.ToDecode<LoginModel>(stext);
                }
                else
                {
                    return model;
                }

            }
            catch (Exception err)
            {
                MyException.Record(err);

            }
            return model;
        }

        #region [获取域名]
        /// <summary>
        /// 获取域名
        /// </summary>
        /// <returns></returns>
        private string GetDomain(string CompanyID)
        {
            // The result is the domain URL on success, a string starting with "0," on a reported
            // failure, or an empty string if an exception was caught. Login only checks for the
            // "0" prefix.
            string ret = string.Empty;
            try
            {
                // The company code is AES-encrypted and then passed through ToEncode before it
                // goes into the query string.
                string getCDAIUrl = ShellBllGlobal.GetMainServiceDomain() + "/API/CompanyDataAPI/GetDomainByCompanyCode?Code=" + SecretKeyCoding.AES.Encrypt(CompanyID).ToEncode();

                // Status reports whether the request itself succeeded. ResultCodeRefer below holds
                // the service's own verdict.
                HttpRequestResultParam res = HttpHelper.Get(getCDAIUrl);
                if (res.Status)
                {
                    if (res.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        DomainModel md = new DomainModel();
                        // The Result payload is AES-encrypted, so it is decrypted before being
                        // decoded into DomainModel.
                        md.ToDecode<DomainModel>(SecretKeyCoding.AES.Decrypt(res.ResultParam.Result));
                        ret = md.DomainUrl;
                    }
                    else
                    {
                        // A non-Ok code whose message is just "ok" is replaced by a fixed "company
                        // information not found" message, so the caller still gets readable text.
                        if (res.ResultParam.Msg.ToLower() == "ok")
                        {
                            ret = "0,公司信息不存在或者无法获取公司信息";
                        }
                        else
                        {
                            ret = "0," + res.ResultParam.Msg;
                        }
                        // Only service-level failures are passed to ServerError. Transport
                        // failures below return the raw response text instead.
                        ServerError.RecordServerError(res.ResultParam);
                    }
                }
                else
                {
                    ret = "0," + res.ResultString;
                }

            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return ret;
        }
        #endregion

        #region [获取用户登录信息]
        /// <summary>
        /// 获取用户登录信息
        /// </summary>
        /// <param name="curl"></param>
        /// <param name="uurl"></param>
        /// <returns></returns>
        private LoginModel GetUserLoginInfo(string curl, string uurl)
        {
            LoginModel lmodule = null;
            try
            {
                // The loop has no break, so when several saved records match both URLs the last
                // one wins. If none match, the method returns null.
                foreach (var v in LocalLoginDataList)
                {
                    if (v.CompanyUrl == curl && v.UserUrl == uurl)
                    {
                        lmodule = v;
                    }
                }

            }
            catch (Exception err)
            {
                MyException.Record(err);
            }

            return lmodule;
        }
        #endregion

        #region [获取本地公司信息]
        /// <summary>
        /// 获取本地公司信息
        /// </summary>
        /// <returns></returns>
        private List<LocalCompanyInfo> GetLocalCompanyInfo()
        {
            // Same scan as LoadCompanyInfo, but it returns full records and does not create the
            // directory. A single bad .cdat file aborts the whole scan and returns the records
            // read before it.
            List<LocalCompanyInfo> mlist = new List<LocalCompanyInfo>();
            try
            {

                //读取本地数据目录
                string sPath = ShellBllGlobal.GetMinetecDataPath();

                #region [判断本地文件是否存在]
                if (Directory.Exists(sPath))
                {
                    #region [读取本地公司文件夹]

                    //读取本地公司用户列表
                    string[] cdataList = Directory.GetDirectories(sPath);

                    #region [加载公司列表]

                    LocalCompanyInfo module = new LocalCompanyInfo();

                    foreach (string cDir in cdataList)
                    {
                        string strPath = "*.cdat";
                        string[] array = System.IO.Directory.GetFiles(cDir, strPath);
                        if (array.Length > 0)
                        {
                            string stext = FileHelper.ReadFile(array[0]);
                            stext = SecretKeyCoding.AES.Decrypt(stext);
                            module = new LocalCompanyInfo();
                            module.ToDecode<LocalCompanyInfo>(stext);
                            mlist.Add(module);
                        }

                    }

                    #endregion

                    #endregion
                }
                #endregion
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return mlist;
        }
        #endregion

        #region [根据公司Code获取本地配置文件路径]
        /// <summary>
        /// 根据公司Code获取本地配置文件路径，失败返回空文件路径
        /// </summary>
        /// <param name="companyUrl"></param>
        /// <returns></returns>
        private string GetLocalCdataPath(string companyUrl)
        {
            string sCdatadite = string.Empty;
            LocalCompanyInfo module = new LocalCompanyInfo();

            List<LocalCompanyInfo> clist = GetLocalCompanyInfo();

            // Matches on Code, which is the company code the user typed, not on ID. Find returns
            // null when nothing matches, which leaves the path empty.
            module = clist.Find((LocalCompanyInfo n) => { return n.Code == companyUrl; });
            if (module != null)
            {
                //拼接数据文件
                sCdatadite = string.Format(@"{0}{1}\{2}.cdat", ShellBllGlobal.GetMinetecDataPath(), module.ID, module.ID);

            }
            return sCdatadite;

        }

        #endregion

        #region [独占访问配置文件]
        /// <summary>
        /// 锁定用户配置文件
        /// </summary>
        private void LockUserPerfile(string curl, string uurl)
        {
            // The lock file sits in the root of the data directory and is named
            // <user>@<company>.ldat, so each user and company pair has its own lock.
            string fileName = ShellBllGlobal.GetMinetecDataPath() + "\\" + uurl + "@" + curl + ".ldat";
            // Create and Close make sure the file exists, and clear it if present, before it is
            // reopened.
            File.Create(fileName).Close();
            // FileShare.None stops any other handle from opening the file while this stream is
            // held. If another process already holds it, File.Open throws. Login calls this
            // outside its try block, so that exception reaches Login's caller.
            UserPerfile = File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }

        /// <summary>
        /// Returns true when no lock file exists or it was deleted. Deleting a file another process
        /// holds open with FileShare.None throws, which leads to false.
        /// </summary>
        public bool TryLockUserPerfile(string curl, string uurl)
        {
            try
            {
                string fileName = ShellBllGlobal.GetMinetecDataPath() + "\\" + uurl + "@" + curl + ".ldat";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                    return true;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception)
            {


            }
            return false;
        }
        /// <summary>
        /// 解锁用户配置文件
        /// </summary>
        public void UnLockUserPerfile()
        {
            // This is the only place the lock stream is released. Login takes the lock and leaves
            // it held on every return path, except just before its internal retry.
            if (UserPerfile != null)
            {
                UserPerfile.Close();
            }

        }
        #endregion

        #region [删除登录模型]
        /// <summary>
        /// 删除登录模型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string DelLoginModel(LoginModel model)
        {
            string ret = string.Empty;
            try
            {
                // Builds the same <CompanyID>\<UserID>.udat path that Login writes. File.Delete
                // does not throw for a missing file, so a missing record also returns an empty
                // string. A non-empty result is the exception message.
                File.Delete(ShellBllGlobal.GetMinetecDataPath() + "\\" + model.CompanyID + "\\" + model.UserID + ".udat");

            }
            catch (Exception err)
            {
                ret = err.Message;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 重置登陆重试次数
        /// </summary>
        public void ReSetRetryLoginCount()
        {
            // Allows Login to use its single delete-and-retry path again.
            _retryLoginCount = 0;
        }
        /// <summary>
        /// Login sets this to 1 when it retries after deleting a stale company record. It stays 1,
        /// blocking further retries, until ReSetRetryLoginCount is called.
        /// </summary>
        private int _retryLoginCount;

        #region [登录操作]

        /// <summary>
        /// 登录测试
        /// </summary>
        /// <param name="companyUrl"></param>
        /// <param name="UserUrl"></param>
        /// <param name="Password"></param>
        /// <param name="IsSavePassword"></param>
        public string Login(string companyUrl, string UserUrl, string Password, string CheckCode, bool IsSavePassword, bool IsAutoSignin, int state)
        {

            // Returns "1" on success, "0,<message>" on failure, or "2,<message>,<Result>" when a
            // security code is required. An exception caught below leaves it empty.
            string r = string.Empty;
            // The lock is taken before the try block, so a lock failure propagates instead of
            // being recorded.
            LockUserPerfile(companyUrl, UserUrl);
            try
            {
                string webDomain = string.Empty;


                #region  [检查系统数据信息验证]

                #region [获取域名信息]
                List<LocalCompanyInfo> clist = GetLocalCompanyInfo();

                // A cached company record whose Code matches supplies the domain without a network
                // call. Otherwise the main service is asked through GetDomain.
                if (clist.Count > 0)
                {
                    LocalCompanyInfo module = clist.Find((LocalCompanyInfo n) => { return n.Code == companyUrl; });
                    if (module != null)
                    {
                        webDomain = module.CSWebDomain;
                    }
                    else
                    {
                        webDomain = GetDomain(companyUrl);
                        // A "0," prefix from GetDomain is returned to the caller as is, with the
                        // lock still held.
                        if (webDomain.StartsWith("0"))
                        {
                            return webDomain;
                        }
                    }
                }
                else
                {
                    webDomain = GetDomain(companyUrl);
                    if (webDomain.StartsWith("0"))
                    {
                        return webDomain;
                    }
                }
                // Stored globally because GetCheckCode and ChangeUserState build their URLs from
                // it.
                ShellBllGlobal.WebDomin = webDomain;
                #endregion
                // The API path is appended straight onto the domain with no separator added.
                string userlogionUrl = webDomain + "API/UserCheckAPI/UserLogin";


                #endregion
                #region [服务器验证]
                // The request is serialized with ToEncode and then AES-encrypted below; the server
                // reply's Result is decrypted the same way.
                string postdata = new UserLoginParam
                {
                    AppName = AppNameOption.Desktop,//默认为客服系统
                    CompanyCode = companyUrl,
                    IP = string.Empty,
                    Mac = HelperUtil.GetPCInFo(PCInFoParamType.MacAddress), //用户电脑Mac地址
                    ClientName = HelperUtil.GetPCInFo(PCInFoParamType.CumputerName),//电脑用户名
                    Password = Password,
                    SecurityCode = CheckCode,
                    UserCode = UserUrl,
                    UserOnlineStatus = this.ConverToUserState(state)
                }.ToEncode();

                postdata = SecretKeyCoding.AES.Encrypt(postdata);


                DateTime d1 = DateTime.Now;
                HttpRequestResultParam res = HttpHelper.Post(userlogionUrl, postdata);



                if (res.Status)
                {

                    #region [返回消息成功]
                    RequestResultParam resParam = new RequestResultParam();
                    //服务器返回Json解析

                    JsonExtend.ToEntity<RequestResultParam>(resParam, res.ResultString.ToDecode());


                    if (resParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                    {
                        UserLoginResult result = new UserLoginResult();
                        // Only the Ok branch decrypts Result. The other branches use Msg or Result
                        // as plain text.
                        result.ToDecode<UserLoginResult>(SecretKeyCoding.AES.Decrypt(resParam.Result));

                        List<UserAuthFuncInFo> u1 = result.UserAuthFuncList;
                        List<CompanyAuthFuncInFo> c1 = result.CompanyAuthFuncList;
                        // Official authorization gives 0 and any other type gives 1.
                        // AuthMange.Init therefore receives true for every non-official company.
                        int iAuth = result.Company.AuthorizeType == AuthorizeTypeOption.Official
                            ? 0
                            : 1;

                        AuthMange.Init(u1, c1, iAuth == 1 ? true : false);

                        #region [全局数据初始化]
                        // State 0 passes true to the global initializer and any other state passes
                        // false. ConverToUserState maps the same 0 to OnLine.
                        if (state == 0)
                        {
                            ShellBllGlobal.InitializeShellBllGlobal(result, true);

                        }
                        else
                        {
                            ShellBllGlobal.InitializeShellBllGlobal(result, false);

                        }
                        ShellBllGlobal.CurrentState = this.ConverToUserState(state);
                        ShellBllGlobal.Password = Password;

                        // The module list is hard-coded. Each successful Login appends all eight
                        // entries again. Entries 005 and 008 share ModuleIndex 5, and 008 is added
                        // before 006.
                        ModuleInfoModel m = new ModuleInfoModel();
                        m.ModuleID = "001";
                        m.ModuleIndex = 1;
                        m.ModuleDisplayName = "首页";
                        m.ModuleName = "HomeInfoModule";
                        m.ModuleDLLName = "MineTec.HomeInfoModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.HomeInfoModule.HomeForm";
                        m.IsNeedStartLoad = true;
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "002";
                        m.ModuleIndex = 2;
                        m.ModuleDisplayName = "会话";
                        m.ModuleName = "CommunicationModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.CommunicationForm";
                        m.ModuleSettingClassName = "MineTec.CommunicationModule.SettingForm";
                        m.TabButtonName = "Btn_TabSessionConfig";
                        m.IsNeedStartLoad = true;
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "003";
                        m.ModuleIndex = 3;
                        m.ModuleDisplayName = "历史记录";
                        m.ModuleName = "HistoryModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.HistoryMainForm";
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "004";
                        m.ModuleIndex = 4;
                        m.ModuleDisplayName = "好友对话";
                        m.ModuleName = "CommunicationAdminModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.CommunicationAdminForm";
                        m.IsNeedStartLoad = true;
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "005";
                        m.ModuleIndex = 5;
                        m.ModuleDisplayName = "访客管理";
                        m.ModuleName = "ClientManageModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.ClientManageForm";
                        m.IsNeedStartLoad = false;//默认关闭此模块，需要下载此模块重启后才可用
                        moduleList.Add(m);


                        m = new ModuleInfoModel();
                        m.ModuleID = "008";
                        m.ModuleIndex = 5;
                        m.ModuleDisplayName = "CRM";
                        m.ModuleName = "ClientManageModuleNew";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.ClientManageFormNew";
                        m.IsNeedStartLoad = false;//默认关闭此模块，需要下载此模块重启后才可用
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "006";
                        m.ModuleIndex = 6;
                        m.ModuleDisplayName = "邀请管理";
                        m.ModuleName = "MassSendingModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.MassSendingForm";
                        m.IsNeedStartLoad = false;//默认关闭此模块，需要下载此模块重启后才可用
                        moduleList.Add(m);

                        m = new ModuleInfoModel();
                        m.ModuleID = "007";
                        m.ModuleIndex = 7;
                        m.ModuleDisplayName = "会话监控";
                        m.ModuleName = "MonitorModule";
                        m.ModuleDLLName = "MineTec.CommunicationModule.exe";
                        m.ModuleDLLVersion = "1.0.0.0";
                        m.ModuleClassName = "MineTec.CommunicationModule.MonitorForm";
                        m.IsNeedStartLoad = true;
                        moduleList.Add(m);


                        #endregion

                        #region [记住密码]
                        // Fills the instance's loginModel, which CancelAutoLogin later reads to
                        // find and rewrite the same file.
                        loginModel.UserID = result.User.UserID;
                        loginModel.CompanyID = result.Company.ID;
                        loginModel.UserUrl = UserUrl;
                        loginModel.CompanyUrl = companyUrl;
                        loginModel.Password = Password;
                        loginModel.IsAutoSignIn = IsAutoSignin;
                        loginModel.IsSavePassword = IsSavePassword;
                        loginModel.UserPhotoUrl = result.User.HeadImgUrl;
                        loginModel.UserName = result.User.UserName;
                        // Writing this .udat updates its write time, so this user comes first in
                        // LoadAllUserLoginInfo and is the one GetLastLoginModel returns next time.
                        string filePath = ShellBllGlobal.GetMinetecDataPath() + "\\" + result.Company.ID + "\\" + result.User.UserID + ".udat";
                        postdata = loginModel.ToEncode();
                        postdata = SecretKeyCoding.AES.Encrypt(postdata);
                        FileHelper.SaveNewFile(filePath, postdata);

                        // Caches the company with the domain that was actually used, so the next
                        // Login with the same Code skips GetDomain. Name, ID and Code are read
                        // from ShellBllGlobal after it has been initialized.
                        LocalCompanyInfo localCompanyInfo = new LocalCompanyInfo()
                        {
                            ID = ShellBllGlobal.CompanyInfo.ID,
                            CompanyName = ShellBllGlobal.CompanyInfo.CompanyName,
                            Code = ShellBllGlobal.CompanyInfo.Code,
                            CSWebDomain = webDomain
                        };

                        // Named <ID>.cdat inside the <ID> folder, which matches the path
                        // GetLocalCdataPath rebuilds for deletion.
                        string datapath = ShellBllGlobal.GetMinetecDataPath() + "\\" + result.Company.ID + "\\" + result.Company.ID + ".cdat";

                        postdata = localCompanyInfo.ToEncode();
                        postdata = SecretKeyCoding.AES.Encrypt(postdata);
                        FileHelper.SaveNewFile(datapath, postdata);
                        #endregion

                        r = "1";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-11))
                    {
                        r = "0,您输入的用户名有误，请重新输入";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-12))
                    {
                        r = "0,您输入的密码有误，请重新输入";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-9))
                    {
                        r = "0,您的计算机没有被系统授权，请联系管理员";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-7))
                    {
                        r = "0,您计算机的IP地址没有被系统授权，请联系管理员";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-10))
                    {
                        r = "0,登陆过程中出现错误，请重试或联系管理员";
                    }
                    else if (resParam.ResultCodeRefer == (RequestResultCodeRefer)(-8))
                    {
                        r = "2,请您输入验证码，重新登录," + resParam.Result;
                    }
                    else
                    {
                        // Any other code passes the server message through with a "0," prefix.
                        r = "0," + resParam.Msg;
                        // When the server reports that the company does not exist but a cached
                        // .cdat for this Code is present, the cached domain may be stale. The
                        // method deletes it once, releases the lock so the nested call can lock
                        // again, and re-runs Login. Because the cache entry is gone, that nested
                        // call asks GetDomain. Its result replaces r.
                        if (resParam.Msg.Contains(@"公司信息不存在"))
                        {
                            string delPath = GetLocalCdataPath(companyUrl);
                            if (string.IsNullOrEmpty(delPath) == false)
                            {
                                if (_retryLoginCount == 0)
                                {
                                    File.Delete(delPath);
                                    _retryLoginCount++;
                                    UnLockUserPerfile();
                                    r = Login(companyUrl, UserUrl, Password, CheckCode, IsSavePassword, IsAutoSignin, state);
                                }

                            }

                        }
                        // Logged in every fallback case, including after a retry has already
                        // replaced r.
                        MyLog.Record("loginFail", resParam.Result);



                    }

                    #endregion

                }
                else
                {
                    #region [系统连接错误]
                    // The request itself failed, so the transport's status message is returned.
                    r = "0," + res.StatusMessage;
                    #endregion
                }
                #endregion






            }
            catch (Exception emaillogin)
            {
                MyException.Record(emaillogin);

            }

            return r;
        }
        #endregion

        #region [数据目录操作]

        /// <summary>
        /// 获取数据目录
        /// </summary>
        /// <returns></returns>
        public string GetOldDataPath()
        {
            // Gives the current data directory before a move, so it can be shown or compared with
            // a new location.
            return ShellBllGlobal.GetMinetecDataPath();
        }

        /// <summary>
        /// 把数据迁移到新目录
        /// </summary>
        /// <returns></returns>
        public string MoveToNewDataPath(string newPath)
        {
            string ret = string.Empty;
            try
            {
                var oldPath = ShellBllGlobal.GetMinetecDataPath();

                // CopyDirectory records its own exceptions and does not rethrow. The path below is
                // switched even if copying stopped partway, and ret only reports failures from
                // reading or setting the path.
                CopyDirectory(oldPath, newPath);

                ShellBllGlobal.SetMineTecDataPath(newPath);
            }
            catch (Exception err)
            {
                MyException.Record(err);
                ret = err.Message;
            }

            return ret;
        }

        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="srcdir"></param>
        /// <param name="desdir"></param>
        private void CopyDirectory(string srcdir, string desdir)
        {
            try
            {
                // The source folder itself is recreated under the destination. Copying "C:\A\Data"
                // to "D:\New" puts its files in "D:\New\Data\".
                string folderName = srcdir.Substring(srcdir.LastIndexOf("\\") + 1);

                string desfolderdir = desdir + "\\" + folderName;
                // If the destination already ends with a backslash, none is added, which avoids a
                // doubled separator.
                if (desdir.LastIndexOf("\\") == (desdir.Length - 1))
                {
                    desfolderdir = desdir + folderName;
                }
                // Returns both files and subfolders. Directory.Exists below tells them apart.
                string[] filenames = System.IO.Directory.GetFileSystemEntries(srcdir);
                foreach (string file in filenames)
                {
                    if (Directory.Exists(file))
                    {//如果是文件夹则创建并复制里面的数据
                        // Creates the matching subfolder, then recurses with desfolderdir as the
                        // new parent. The nested call appends the subfolder's name again, so its
                        // contents land inside the folder created here.
                        string createPath = desfolderdir + "\\" + file.Substring(file.LastIndexOf("\\") + 1);
                        if (!Directory.Exists(createPath))
                        {
                            Directory.CreateDirectory(createPath);
                        }
                        //递归文件
                        CopyDirectory(file, desfolderdir);

                    }
                    else
                    {//不是文件夹则创建文件
                        string fileName = file.Substring(file.LastIndexOf("\\") + 1);

                        string destinationfile = desfolderdir + "\\" + fileName;
                        //创建子文件
                        if (!Directory.Exists(desfolderdir))
                        {
                            // The target folder is created the first time a file needs it, so a
                            // source with only subfolders relies on the branch above.
                            Directory.CreateDirectory(desfolderdir);
                        }
                        //复制文件-不是文件夹则创建文件
                        File.Copy(file, destinationfile);
                    }
                }//end foreach 
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }

        }
        #endregion

        #region [获取数据目录下最近登录用户的Path]
        /// <summary>
        /// 获取数据目录下最近登录用户的Path
        /// </summary>
        /// <returns></returns>
        private string GetLastSignInUserDataPath()
        {
            string ret = string.Empty;
            // Acts as a floor. .udat files last written before 2000-01-01 are never chosen, and
            // the result stays empty when nothing newer exists.
            DateTime dt = new DateTime(2000, 1, 1);
            try
            {
                // Looks only one level down, in each company folder, not in the data root or
                // deeper folders.
                string[] array = System.IO.Directory.GetDirectories(ShellBllGlobal.GetMinetecDataPath());
                foreach (string dataDir in array)
                {
                    string[] allfile = System.IO.Directory.GetFiles(dataDir);
                    foreach (string p in allfile)
                    {
                        if (p.EndsWith(".udat"))
                        {
                            FileInfo finfo = new FileInfo(p);
                            // Strict comparison, so when two files share the newest write time the
                            // one found first is kept.
                            if (finfo.LastWriteTime > dt)
                            {
                                ret = p;
                                dt = finfo.LastWriteTime;
                            }
                        }

                    }
                }

            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return ret;
        }
        #endregion

        #region [获取所有服务器存在的模块列表]
        private void GetUpdate(string companyID, string SiteID, string serverAddress)
        {
        }
        #endregion

        #region [获取权限列表]
        /// <summary>
        /// 获取权限列表
        /// </summary>
        public void GetFunctionList()
        {
        }
        #endregion

        #region [获取远程验证码]
        /// <summary>
        /// 获取验证码
        /// </summary>
        public void GetCheckCode(string key)
        {
            try
            {
                // The key is encoded before being placed in the query. The URL uses
                // ShellBllGlobal.WebDomin, which Login sets after resolving the domain, and the
                // response is not read.
                string akey = key.ToEncode();

                HttpHelper.Get(ShellBllGlobal.WebDomin + @"/API/SecurityCodeAPI/GetSecurityCode?Key=" + akey);
            }
            catch (Exception err)
            {
                WeldeRio.Utility.MyException.Record(err);
            }
        }
        #endregion


        #region [用户状态]
        /// <summary>
        /// 转换用户状态
        /// </summary>
        /// <param name="state">state值</param>
        /// <returns></returns>
        private UserOnlineStatusOption ConverToUserState(int state)
        {
            try
            {
                // 0 maps to OnLine, 1 to Busy and 2 to Out. Any other value, such as 3, -1 or 9,
                // falls to OffLine.
                if (state == 0)
                {
                    //0：上线-即空闲状态
                    return UserOnlineStatusOption.OnLine;
                }
                //1：忙碌-即忙碌状态
                else if (state == 1)
                {
                    return UserOnlineStatusOption.Busy;
                }
                //2：离开-即离开状态
                else if (state == 2)
                {
                    return UserOnlineStatusOption.Out;
                }
                else
                {
                    //3：离线-即离线状态
                    return UserOnlineStatusOption.OffLine;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);

            }
            return UserOnlineStatusOption.OffLine;
        }
        /// <summary>
        /// 修改用户状态
        /// </summary>
        /// <param name="state">用户状态</param>
        /// <param name="reason">附带的理由</param>
        public void ChangeUserState(UserOnlineStatusOption state, string reason)
        {
            // Relies on Login having set WebDomin, the token and the current user. There is no try
            // block, so a failure here reaches the caller.
            string url = ShellBllGlobal.WebDomin + "/API/UserCheckAPI/SetUserOnlineStatus";

            Dictionary<string, string> postData = new Dictionary<string, string>();
            postData.Add("Token", ShellBllGlobal.GetAccessToken());
            postData.Add("UserID", ShellBllGlobal.User.UserID);
            // The enum's name, for example "Busy", is sent rather than its number.
            postData.Add("UserOnlineStatus", state.ToString());
            postData.Add("StatusRemark", reason);

            // Unlike the login request, these values go as plain key/value form data, not an
            // encrypted encoded string.
            HttpRequestResultParam res = HttpHelper.Post(url, postData);

            if (res.Status)
            {
                #region [返回消息成功]
                RequestResultParam resParam = new RequestResultParam();
                //服务器返回Json解析

                JsonExtend.ToEntity<RequestResultParam>(resParam, res.ResultString.ToDecode());


                if (resParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    string user = resParam.Result;

                }

                #endregion
            }
        }
        #endregion

        #region 取消自动登陆
        /// <summary>
        /// 取消自动登陆
        /// </summary>
        public void CancelAutoLogin()
        {
            //如果是自动登陆的，才取消
            if (loginModel.IsAutoSignIn == true)
            {
                // Only the flag changes. The rest of loginModel comes from the last successful
                // Login, which is also what locates the file below.
                loginModel.IsAutoSignIn = false;
                // Same <CompanyID>\<UserID>.udat path Login writes. Rewriting it also refreshes
                // the write time, which moves this user to the front of the saved-login order.
                string filePath = ShellBllGlobal.GetMinetecDataPath() + "\\" + loginModel.CompanyID + "\\" + loginModel.UserID + ".udat";
                string postdata = loginModel.ToEncode();
                postdata = SecretKeyCoding.AES.Encrypt(postdata);
                // An existing file is overwritten with SaveFile. Otherwise SaveNewFile creates it,
                // for example after DelLoginModel removed it.
                if (File.Exists(filePath))
                {
                    FileHelper.SaveFile(filePath, postdata);
                }
                else
                {
                    FileHelper.SaveNewFile(filePath, postdata);

                }
            }
        }

        #endregion

        #region [获取版本信息]
        /// <summary>
        /// 获取系统版本信息（后台自动升级使用）
        /// </summary>
        /// <returns></returns>
        public VersionConfigInFo GetVersionInfo()
        {
            try
            {
                VersionConfigInFo vLocal = new VersionConfigInFo();
                // The local version is stored as XML in the application's base directory, the same
                // file SetLocalVersionInfo writes.
                string versionFilePath = AppDomain.CurrentDomain.BaseDirectory + "Versaion.dat";
                if (File.Exists(versionFilePath))
                {
                    string vText = FileHelper.ReadFile(versionFilePath);
                    XmlExtend.ToEntity<VersionConfigInFo>(vLocal, vText);
                }

                VersionConfigInFo vServer = new VersionConfigInFo();
                // The server version comes from the main service, not the company domain, so this
                // works before any Login.
                HttpRequestResultParam res = HttpHelper.Get(ShellBllGlobal.GetMainServiceDomain() + "/API/CompanyDataAPI/GetVersion", 3);
                if (res.Status)
                {
                    // Unlike the login reply, this response is decoded directly without AES
                    // decryption.
                    vServer.ToDecode<VersionConfigInFo>(res.ResultString);

                    int localVersion = int.Parse(vLocal.Version.Replace(".", ""));
                    int serverVersion = int.Parse(vServer.Version.Replace(".", ""));
                    // The server record is returned only when it is strictly newer. An equal or
                    // older version gives null, the same as a failed request.
                    if (serverVersion > localVersion)
                    {
                        return vServer;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    MyLog.Record("获取服务器版本信息", res.ResultString);
                    return null;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);

                return null;
            }



        }

        /// <summary>
        /// 获取本地版本信息
        /// </summary>
        /// <returns></returns>
        public string GetLocalVersion()
        {
            string ret = string.Empty;
            VersionConfigInFo vLocal = new VersionConfigInFo();
            // Returns an empty string when the version file is missing. Otherwise it returns the
            // Version read from the XML.
            string versionFilePath = AppDomain.CurrentDomain.BaseDirectory + "Versaion.dat";
            if (File.Exists(versionFilePath))
            {
                string vText = FileHelper.ReadFile(versionFilePath);
                XmlExtend.ToEntity<VersionConfigInFo>(vLocal, vText);
                ret = vLocal.Version;
            }
            return ret;
        }


        /// <summary>
        /// 设置本地版本信息
        /// </summary>
        public void SetLocalVersionInfo(string version)
        {
            VersionConfigInFo vLocal = new VersionConfigInFo();
            vLocal.Version = version;
            string versionFilePath = AppDomain.CurrentDomain.BaseDirectory + "Versaion.dat";
            // Only Version is set, so every other field of the record is written with its default
            // value. GetLocalVersion and GetVersionInfo read the XML back with XmlExtend.ToEntity.
            string vXml = vLocal.ToXmlString<VersionConfigInFo>();
            FileHelper.SaveFile(versionFilePath, vXml);
        }
        #endregion
        #endregion
    }
}
