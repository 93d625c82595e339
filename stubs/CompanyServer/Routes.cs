/*
 * Part of the CompanyServer stand-in: the routing table, token checks, and the handlers of the main
 * domain ("M") and the company domain ("C"), both served at "/".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.ConfigModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ParamModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ReportModel.ReportModels;
using WeldeRio.Utility.Model;

namespace CompanyServer
{
    public static partial class Routes
    {
        static readonly Dictionary<string, Func<Req, Reply>> Table = new Dictionary<string, Func<Req, Reply>>(StringComparer.OrdinalIgnoreCase);
        // Reached without a token: sign-in, token and domain look-ups, telemetry, media by key, the follower player.
        static readonly HashSet<string> Open = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "C:api/companydataapi/getdomainbycompanycode", "C:api/companydataapi/getversion", "C:api/companydataapi/getinform",
            "C:api/companydataapi/uploadexception", "C:api/companydataapi/uploadoperation", "C:api/companydataapi/uploadenvironment",
            "C:api/usercheckapi/userlogin", "C:api/accesstokenapi/getaccesstoken", "C:api/securitycodeapi/getsecuritycode", "C:checklogin.aspx",
            "R:api/accesstokenapi/getaccesstoken", "W:api/accesstokenapi/getaccesstoken",
            "W:api/filedataapi/getmediafile", "W:api/filedataapi/downloadmediafile", "C:api/filedataapi/getmediafile", "C:api/filedataapi/downloadmediafile",
        };

        static void On(string bas, string path, Func<Req, Reply> handler)
        {
            Table[bas + ":" + path.ToLowerInvariant()] = handler;
        }

        static Routes()
        {
            Register();
        }

        /// <summary>The reply to a missing or expired token (the client's proxies fetch a new one on it).</summary>
        static Reply BadToken(string bas)
        {
            return Reply.Fail(RequestResultCodeRefer.TokenError, "令牌无效");
        }

        public static Reply Dispatch(Req req)
        {
            string key = (req.Base == "S" ? "S" : req.Base) + ":" + req.Path;
            Func<Req, Reply> handler;
            if (req.Path.EndsWith("checklogin.aspx")) key = "C:checklogin.aspx";   // the web manager pages, under any view path
            if (req.Base == "W" && req.Path.StartsWith("media/")) key = "W:api/filedataapi/getmediafile";   // a media file by its own name (media/<name>)
            if (!Table.TryGetValue(key, out handler))
                return new Reply { Status = 404, RawText = "not found: " + req.Path };
            if (req.Base != "S" && !Open.Contains(key))
            {
                req.Auth = Store.Check(req.Token, req.Base);
                // an unknown token at the poll asks the client to sign in again (UserOffline with no message)
                if (req.Auth == null && key == "C:api/messageapi/getcompanypacke") return Reply.Fail(RequestResultCodeRefer.UserOffline, "");
                if (req.Auth == null) return BadToken(req.Base);
                // a platform token holds for its own account's web API only
                if (req.Base == "W" && Store.Account(req.AppID) != null && Store.Account(req.AppID).DomainCode != req.DomainCode) return BadToken(req.Base);
            }
            lock (Store.Lock) return handler(req);
        }

        static void Register()
        {
            // main domain
            On("C", "api/companydataapi/getdomainbycompanycode", GetDomainByCompanyCode);
            On("C", "api/companydataapi/getversion", r => new Reply { RawText = Store.Data.Version ?? "" });
            On("C", "api/companydataapi/getinform", r => new Reply { Code = (int)RequestResultCodeRefer.Defalut });
            foreach (var p in new[] { "uploadexception", "uploadoperation", "uploadenvironment" }) On("C", "api/companydataapi/" + p, r => Reply.Ok());
            On("C", "checklogin.aspx", r => new Reply { RawText = "<html><body>MineTec</body></html>", ContentType = "text/html; charset=utf-8" });
            On("C", "api/securitycodeapi/getsecuritycode", r => new Reply { Raw = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/x8AAwMCAO+ip1sAAAAASUVORK5CYII="), ContentType = "image/png" });

            // sign-in and tokens
            On("C", "api/usercheckapi/userlogin", UserLogin);
            On("C", "api/usercheckapi/setuseronlinestatus", SetUserOnlineStatus);
            On("C", "api/accesstokenapi/getaccesstoken", RefreshCompanyToken);
            On("C", "api/accesstokenapi/getdomainbycode", r => Store.Data.Accounts.Exists(a => a.DomainCode == r.Content)
                ? Reply.Ok(Wire.Aes(new DomainModel { Code = r.Content, Name = r.Content, DomainUrl = Program.BaseUrl + "wx/" + r.Content + "/" }))
                : Reply.Fail(RequestResultCodeRefer.Param_NotExist, "域名不存在"));
            On("C", "api/companydataapi/getauthservice", r => Reply.Ok(AuthService(r.Content)));
            On("R", "api/accesstokenapi/getaccesstoken", r => ServiceToken(r, "R"));
            On("W", "api/accesstokenapi/getaccesstoken", r => ServiceToken(r, "W"));

            // company data
            On("C", "api/userdataapi/get", r => Reply.Json(Store.Data.Users.Select(PublicUser).ToList()));
            On("C", "api/userdataapi/setsetting", SetSetting);
            On("C", "api/userdataapi/setpassword", SetPassword);
            On("C", "api/departmentdataapi/get", r => Reply.Ok(Store.Data.Departments));
            On("C", "api/dutydataapi/get", r => Reply.Ok(Store.Data.Duties));
            On("C", "api/weixinmpconfigapi/get", r => Reply.Json(Store.Data.Accounts));

            // the poll and the session life cycle
            On("C", "api/messageapi/getcompanypacke", GetCompanyPacke);
            On("C", "api/messageapi/receptionclient", r => Done(Store.Reception(r.UserID, r["UserID"], r["SessionID"])));
            On("C", "api/messageapi/transfersession", r => Done(Store.Transfer(r.UserID, r["ToUserID"], r["SessionID"], r["Message"])));
            On("C", "api/messageapi/backsession", r => Done(Store.Back(r.UserID, r["SessionID"], r["Message"])));
            On("C", "api/messageapi/closesession", r => Done(Store.Close(r.UserID, r["SessionID"], r["Message"], Store.Closed)));
            On("C", "api/messageapi/setreaduserid", SetReadUserID);
            On("C", "api/messageapi/setsessionremark", r => EditSession(r, s => s.SessionRemark = r["SessionRemark"]));
            On("C", "api/messageapi/setsessiontag", r => EditSession(r, s => s.SessionTagID = string.Join(",", Wire.Dec<List<GuestTagInFo>>(r["SessionTagList"]).Select(t => t.ID))));
            On("C", "api/messageapi/setsessionguestname", r => EditSession(r, s => s.ClientName = r["Name"] != "" ? r["Name"] : r["GuestName"]));
            On("C", "api/messageapi/sethistorysession", r => EditSession(r, s => { s.SessionRemark = r["SessionRemark"]; if (r.Fields.ContainsKey("SessionTagList")) s.SessionTagID = r["SessionTagList"]; }));

            // recent contacts
            On("C", "api/recentcontactdataapi/getuser", r => Reply.Ok(Store.RecentContacts(r.UserID)));
            On("C", "api/recentcontactdataapi/getleavemessage", GetLeaveMessage);
            On("C", "api/recentcontactdataapi/delete", r => DeleteContact(r, r.Content));
            On("C", "api/recentcontactdataapi/deleteleavemessage", r => DeleteContact(r, r.Content));
            On("C", "api/recentcontactdataapi/setrecentcontactname", r => EditFollower(Store.FindFollower("", r["GuestID"]), f => f.Info.Remark = r["Name"]));

            RegisterSettings();
            RegisterPlatform();
            RegisterReport();
            RegisterSim();
        }

        static Reply Done(string error)
        {
            return error == null ? Reply.Ok() : Reply.Fail(error);
        }

        // ------------------------------------------------------------------ main domain and sign-in

        static Reply GetDomainByCompanyCode(Req r)
        {
            string code = Wire.UnAes(Wire.Unwrap(r.Query.ContainsKey("Code") ? r.Query["Code"] : ""));
            code = Wire.Unwrap(code);
            if (!code.Equals(Store.Company.Code, StringComparison.OrdinalIgnoreCase) && code != Store.Company.ID)
                return Reply.Fail(RequestResultCodeRefer.Param_NotExist, "公司信息不存在");
            return Reply.Ok(Wire.Aes(new DomainModel { Code = Store.Company.Code, Name = Store.Company.CompanyName, DomainUrl = Program.BaseUrl }));
        }

        static UserInFo PublicUser(UserInFo u)
        {
            var c = Wire.Dec<UserInFo>(Wire.Enc(u));
            c.Password = "";
            return c;
        }

        static Reply UserLogin(Req r)
        {
            var p = Wire.Dec<UserLoginParam>(r["Aes"]);
            if (!p.CompanyCode.Equals(Store.Company.Code, StringComparison.OrdinalIgnoreCase) && p.CompanyCode != Store.Company.ID)
                return Reply.Fail(RequestResultCodeRefer.Param_NotExist, "公司信息不存在");
            var user = Store.Data.Users.Find(u => u.UserCode.Equals(p.UserCode, StringComparison.OrdinalIgnoreCase));
            if (user == null || !user.Status) return Reply.Fail(RequestResultCodeRefer.UserNameError, "用户名不存在");
            if (user.Password != p.Password) return Reply.Fail(RequestResultCodeRefer.PasswordError, "密码无效");
            var token = Store.Issue("C", user.UserID);
            Store.Presence[user.UserID].AppName = p.AppName;
            Store.Presence[user.UserID].OnlineTime = DateTime.Now;
            Store.SetPresence(user.UserID, p.UserOnlineStatus == UserOnlineStatusOption.Default ? UserOnlineStatusOption.OnLine : p.UserOnlineStatus, "");
            var result = new UserLoginResult
            {
                SN = token.Token, Company = Store.Company, User = PublicUser(user), Token = Store.TokenModel(token),
                UserFirendlyList = Store.Data.Users.Where(u => u.UserID != user.UserID).Select(PublicUser).ToList(),
                AuthServiceList = new List<AuthServiceInFo> { AuthService(ServiceTypeOption.RS.ToString()) },
                UserSetting = (Store.Data.UserSettings ?? new List<UserSettingInfo>()).Find(s => s.UserID == user.UserID) ?? new UserSettingInfo { UserID = user.UserID }
            };
            // A company on trial: no bought functions, so the client's own rules decide what it may open.
            return Reply.Ok(Wire.Aes(result));
        }

        static AuthServiceInFo AuthService(string type)
        {
            ServiceTypeOption t;
            if (!Enum.TryParse(type, true, out t)) t = ServiceTypeOption.RS;
            string url = t == ServiceTypeOption.RS ? Program.BaseUrl + "rs/" : Program.BaseUrl;
            return new AuthServiceInFo { ServiceType = t, DomainCode = t.ToString(), Status = true, Domain = new DomainModel { Code = t.ToString(), Name = t.ToString(), DomainUrl = url } };
        }

        static Reply RefreshCompanyToken(Req r)
        {
            string old = Wire.Unwrap(r.Fields.ContainsKey("Aes") ? r["Aes"] : r.Content);
            var t = Store.Check(old, "C");
            if (t == null) return BadToken("C");
            t.Expires = DateTime.Now.AddDays(1);
            return Reply.Ok(Wire.Aes(Store.TokenModel(t)));
        }

        /// <summary>Report and platform tokens, handed out for a valid company token (and, for the platform, an account).</summary>
        static Reply ServiceToken(Req r, string kind)
        {
            var p = Wire.Dec<GetAccessTokenParam>(r["Aes"]);
            var company = Store.Check(p.Token, "C");
            if (company == null || p.Key != Store.Company.ID) return BadToken("C");
            if (kind == "W" && Store.Account(p.AppID) == null) return Reply.Fail(RequestResultCodeRefer.AppIDError, "未找到应用ID");
            return Reply.Ok(Wire.Aes(Store.TokenModel(Store.Issue(kind, company.UserID, p.AppID ?? ""))));
        }

        static Reply SetUserOnlineStatus(Req r)
        {
            UserOnlineStatusOption status;
            if (!Enum.TryParse(r["UserOnlineStatus"], true, out status)) status = UserOnlineStatusOption.OnLine;
            string userId = r["UserID"] != "" ? r["UserID"] : r.UserID;
            if (userId != r.UserID && !Store.User(r.UserID).IsAdmin) return Reply.Fail(RequestResultCodeRefer.Forbid, "无权修改其他用户状态");
            Store.SetPresence(userId, status, r["StatusRemark"]);
            return Reply.Ok();
        }

        static Reply SetSetting(Req r)
        {
            var s = Wire.Dec<UserSettingInfo>(r.Content);
            s.UserID = r.UserID;
            if (Store.Data.UserSettings == null) Store.Data.UserSettings = new List<UserSettingInfo>();
            Store.Data.UserSettings.RemoveAll(x => x.UserID == r.UserID);
            Store.Data.UserSettings.Add(s);
            return Reply.Ok();
        }

        static Reply SetPassword(Req r)
        {
            string pwd = Wire.UnAes(r.Content);
            if (pwd == "") return Reply.Fail(RequestResultCodeRefer.Param_IsNull, "密码为空");
            Store.User(r.UserID).Password = Wire.Unwrap(pwd);
            return Reply.Ok();
        }

        // ------------------------------------------------------------------ the poll and sessions

        static Reply GetCompanyPacke(Req r)
        {
            long since;
            long.TryParse(r.Content, out since);
            var pack = Store.Pack(r.UserID, since);
            return Reply.Ok(WeldeRio.Utility.ZipUtil.Compress(Wire.Enc(pack)));
        }

        static Reply SetReadUserID(Req r)
        {
            return EditSession(r, s =>
            {
                var ids = (s.ReadUserIDList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (!ids.Contains(r.UserID)) ids.Add(r.UserID);
                s.ReadUserIDList = string.Join(",", ids);
            });
        }

        static Reply EditSession(Req r, Action<CompanySessionParam> edit)
        {
            var s = Store.Session(r["SessionID"]);
            if (s == null) return Reply.Fail(RequestResultCodeRefer.Param_NotExist, "会话不存在");
            edit(s);
            // only an open session goes back into the poll: a closed one, sent again, would close the follower's live conversation
            if (Store.IsOpen(s)) s.TickTime = Store.NextTick();
            return Reply.Ok();
        }

        static Reply EditFollower(Follower f, Action<Follower> edit)
        {
            if (f == null) return Reply.Fail(RequestResultCodeRefer.Param_NotExist, "访客不存在");
            edit(f);
            foreach (var s in Store.Sessions.Where(s => s.AppID == f.AppID && s.ClientID == f.OpenID && Store.IsOpen(s)))
            {
                s.ClientName = string.IsNullOrEmpty(f.Info.Remark) ? f.Info.NickName : f.Info.Remark;
                s.TeamUserIDList = f.Info.TeamUserIDList ?? "";
                s.TickTime = Store.NextTick();
            }
            return Reply.Ok();
        }

        static Reply GetLeaveMessage(Req r)
        {
            string who = r.Content;
            var users = who == "all" ? null : who == "" ? new List<string> { r.UserID } : who.Split(',').ToList();
            Store.LeaveUsers[r.UserID] = users;
            return Reply.Ok(Store.LeaveMessages(r.UserID, users, 0));
        }

        static Reply DeleteContact(Req r, string clientId)
        {
            bool leave = r.Path.EndsWith("leavemessage");
            var list = leave ? Store.LeaveMessages(r.UserID, null, 0) : Store.RecentContacts(r.UserID);
            foreach (var c in list.Where(c => clientId == "all" || c.GuestID == clientId))
                Store.Forget(r.UserID, c, leave);
            return Reply.Ok();
        }
    }
}
