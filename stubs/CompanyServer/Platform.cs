/*
 * Part of the CompanyServer stand-in: the messaging-platform web API of each account ("W", at
 * /wx/<DomainCode>/; the token names the account), the report service ("R", at /rs/), and the
 * follower player ("/sim/...", plain JSON, no token).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.ConfigModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using MineTec.WeiXinModel.ParamModel;
using MineTec.WeiXinModel.QrcodeModel;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ReportModel.ReportModels;
using Newtonsoft.Json.Linq;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace CompanyServer
{
    public static partial class Routes
    {
        static void RegisterPlatform()
        {
            On("W", "api/messageapi/sendmessage", r => Done(Store.AgentMessage(r.AppID, Kept(r.AppID, Wire.Dec<WeiXinSendMessageParam>(r.Content)), false)));
            On("W", "api/messageapi/sendusermessage", r => Done(Store.AgentMessage(r.AppID, Kept(r.AppID, Wire.Dec<WeiXinSendMessageParam>(r.Content)), true)));
            On("W", "api/messageapi/inviteguest", r => Reply.Ok(Wire.Dec<List<InviteGuestMessage>>(r.Content).Select(m =>
            {
                var s = Store.Invite(r.AppID, m);
                return new InviteGuestResultMessage { ID = m.ID, SessionID = s == null ? "" : s.ID, Status = s != null, Msg = s == null ? "访客不存在" : "" };
            }).ToList()));
            On("W", "api/messageapi/getinviterecord", r => Reply.Ok(new SendMassPreviewRecordInFo
            {
                SendDate = DateTime.Today.ToString("yyyyMMdd"), StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1),
                SendCount = Store.Sessions.Count(s => s.AppID == r.AppID && s.StartTime >= DateTime.Today && s.SessionSource != SessionSourceOption.ClientOpenSession)
            }));
            On("W", "api/messageapi/getsession", r =>
            {
                var parts = r.Content.Split('|');
                var s = Store.Session(parts.Length > 1 ? parts[1] : parts[0]);
                return s == null || s.AppID != r.AppID ? Reply.Ok("") : Reply.Ok(History(s, true));
            });
            On("W", "api/messageapi/sendcustommassmessage", r =>
            {
                var m = Wire.Dec<CustomWeiXinMassMessageInFo>(r.Content);
                var to = Guests(Wire.Dec<GuestFileterParam>(m.FilterValue)).Where(f => f.AppID == r.AppID && (m.ClientIDList == null || m.ClientIDList.Count == 0 || m.ClientIDList.Contains(f.OpenID))).ToList();
                CompanyMsgTypeOption type = CompanyMsgTypeOption.Template;
                if (m.MsgType != MsgTypeOption.TemplateMessage) Enum.TryParse(m.MsgType.ToString(), true, out type);
                m.FilterCount = to.Count; m.StartTime = DateTime.Now;
                m.SentCount = to.Count(f => Store.Invite(r.AppID, new InviteGuestMessage { GuestID = f.OpenID, InviteType = SessionSourceOption.MassInviteGuestSession, MsgType = type, MessageContent = m.MessageContent, InviteUserID = r.UserID }) != null);
                m.ErrorCount = to.Count - m.SentCount; m.EndTime = DateTime.Now;
                Store.WeiXinMass.RemoveAll(x => x.MassID == m.MassID && x.AppID == m.AppID);
                Store.WeiXinMass.Add(m);
                var task = Store.MassTasks.Find(t => t.ID == m.MassID);
                if (task != null && Store.WeiXinMass.Where(x => x.MassID == m.MassID).All(x => x.EndTime != DateTime.MinValue)) { task.Status = true; task.EndTime = m.EndTime; }
                return Reply.Ok();
            });

            // followers
            On("W", "api/weixinclientdataapi/findclient", r =>
            {
                var f = Store.FindFollower(r.AppID, r.Content);
                return f == null ? Reply.Fail(RequestResultCodeRefer.Param_NotExist, "访客不存在") : Reply.Json(f.Info);
            });
            On("W", "api/weixinclientdataapi/getgroup", r => Reply.Json(Store.Data.WeiXinGroups));
            On("W", "api/weixinclientdataapi/setclientphone", r => SetFollower(r, f => f.Info.Phone = r["Phone"]));
            On("W", "api/weixinclientdataapi/setclientage", r => SetFollower(r, f => { int a; int.TryParse(r["Age"], out a); f.Info.Age = a; }));
            On("W", "api/weixinclientdataapi/setclientcomment", r => SetFollower(r, f => f.Info.Comment = r["Comment"]));
            On("W", "api/weixinclientdataapi/setclientremark", r => SetFollower(r, f => f.Info.Remark = r["Remark"]));
            On("W", "api/weixinclientdataapi/setclientweixincode", r => SetFollower(r, f => f.Info.WeiXinCode = r["WeiXinCode"]));
            On("W", "api/weixinclientdataapi/setclientgroup", r => SetFollower(r, f => f.Info.GroupID = r["GroupID"]));
            On("W", "api/weixinclientdataapi/setclienttag", r => SetFollower(r, f => { f.Info.ClientTagID = r["TagID"]; int q; if (int.TryParse(r["QuotientTotal"], out q)) f.Info.TagQuotientTotal = q; }));
            On("W", "api/weixinclientdataapi/setclientuser", r => SetFollower(r, f => { f.Info.LastUserID = r["LastUserID"]; f.Info.LastUserName = r["LastUserName"]; }));
            On("W", "api/weixinclientdataapi/setclientteamuser", r => SetFollower(r, f => f.Info.TeamUserIDList = Team(f.Info.TeamUserIDList, r["TeamUserID"], r["UserID"])));
            On("W", "api/weixinclientdataapi/setclientgueststatus", r => SetFollower(r, f => f.Info.GuestStatus = 0));
            On("W", "api/weixinclientdataapi/setclientsubscribe", r => SetFollower(r, f => { bool b; if (bool.TryParse(r["SubscribeStatus"], out b)) f.Info.SubscribeStatus = b; }));
            On("W", "api/weixinclientdataapi/setclientinfo", r => SetFollower(r, f => { if (r["Remark"] != "") f.Info.Remark = r["Remark"]; }));

            // catalogues: QR codes, materials, templates
            On("W", "api/qrcodedataapi/find", r => { var q = Store.Data.Qrcodes.Find(x => x.SceneID == r.Content); return q == null ? Reply.Fail(RequestResultCodeRefer.Param_NotExist, "二维码不存在") : Reply.Ok(q); });
            On("W", "api/qrcodedataapi/get", r => PageOf(r, Store.Data.Qrcodes));
            On("W", "api/qrcodedataapi/getqrtemp", r => PageOf(r, Store.Data.Qrcodes));
            On("W", "api/materialdataapi/get", r => PageOf(r, Store.Data.Materials));
            On("W", "api/materialdataapi/getgroup", r =>
            {
                var groups = Store.Data.MaterialGroups.Where(g => r.Content == "" || ((long)g.MaterialType).ToString() == r.Content || g.MaterialType.ToString() == r.Content).ToList();
                foreach (var g in groups) g.Count = Store.Data.Materials.Count(m => m.GroupID == g.ID && m.MaterialType == g.MaterialType);
                return Reply.Ok(groups);
            });
            On("W", "api/materialdataapi/update", r =>
            {
                var m = Wire.Dec<WeiXinMaterialInFo>(r.Content);
                Store.Data.Materials.RemoveAll(x => x.MediaID == m.MediaID);
                Store.Data.Materials.Add(m);
                return Reply.Ok();
            });
            On("W", "api/materialdataapi/delete", r => { Store.Data.Materials.RemoveAll(x => x.MediaID == r.Content); return Reply.Ok(); });
            On("W", "api/materialdataapi/setmasterialgroup", r =>
            {
                int to; int.TryParse(r["ToGroupID"], out to);
                var ids = r["MaterialID"].Split(',').Select(x => x.Trim('\'', ' ')).ToList();
                foreach (var m in Store.Data.Materials.Where(m => ids.Contains(m.MediaID))) m.GroupID = to;
                return Reply.Ok();
            });
            On("W", "api/templatemessagedataapi/gettemplatelist", r => Reply.Ok(Store.Data.Templates));

            // files
            On("W", "api/filedataapi/uploadmediamessage", UploadMedia);
            On("W", "api/filedataapi/uploadmaterialfile", UploadMaterial);
            foreach (var b in new[] { "W", "C" })
            {
                On(b, "api/filedataapi/getmediafile", GetMedia);
                On(b, "api/filedataapi/downloadmediafile", GetMedia);
            }
        }

        static Reply SetFollower(Req r, Action<Follower> edit)
        {
            return EditFollower(Store.FindFollower(r.AppID, r["OpenID"]), edit);
        }

        /// <summary>
        /// The team after SetClientTeamUser: the poster's own ID alone, from a member of a larger team, is the poster
        /// quitting (ChatPanel and TeamUserForm send it so); any other list is the whole team.
        /// </summary>
        static string Team(string team, string posted, string poster)
        {
            var ids = (team ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (posted != poster || !ids.Contains(poster) || ids.Count < 2) return posted;
            return string.Join(",", ids.Where(i => i != poster));
        }

        static Reply PageOf<T>(Req r, List<T> items)
        {
            var p = Wire.Dec<PagingParam>(r.Content);
            return Reply.Ok(Filter.Page(new Filter(p.Content).Apply(items), p.PageIndex, p.PageSize));
        }

        // ------------------------------------------------------------------ media

        public static string StoreMedia(string appId, byte[] bytes, string fileName, MaterialTypeOption type)
        {
            string id = Guid.NewGuid().ToString("N");
            string ext = System.IO.Path.GetExtension(fileName ?? "");
            var p = new GetMediaFileParam { MediaID = id, AppID = appId, MediaFormat = ext, MediaType = type, Year = DateTime.Now.Year, Month = DateTime.Now.Month };
            Store.MediaFiles[id] = new Media { Bytes = bytes ?? new byte[0], Name = fileName ?? id, Format = ext };
            return Wire.Escape(Wire.Enc(p));
        }

        /// <summary>
        /// An agent's media kept as the client reads it back (as a follower's): an image as its media key in JSON, a voice as
        /// its record, a video with its IDs as keys; an uploaded "#ActionMediaUrl#" key, a GetMediaFile link or a material's
        /// ID each name that file.
        /// </summary>
        static WeiXinSendMessageParam Kept(string appId, WeiXinSendMessageParam p)
        {
            if (p.MsgType == MsgTypeOption.image) p.Content = Key(appId, p.Content);
            if (p.MsgType == MsgTypeOption.voice)
            {
                var m = Store.Data.Materials.FirstOrDefault(x => x.MediaID == p.Content);
                long length; long.TryParse(m == null ? "" : m.Content, out length);
                p.Content = Wire.Enc(new VoiceMessageRecord { VoiceID = Key(appId, p.Content), VoiceDuration = length });
            }
            if (p.MsgType == MsgTypeOption.video)
            {
                var v = Wire.Dec<VideoMessageTemplateModel>(p.Content);
                v.VideoID = "#ActionMediaUrl#" + Key(appId, v.VideoID);
                v.ThumbID = Key(appId, v.ThumbID);
                p.Content = Wire.Enc(v);
            }
            return p;
        }

        static string Key(string appId, string key)
        {
            key = Wire.Unwrap((key ?? "").Replace("#ActionMediaUrl#", ""));
            if (key.Contains("?Key=")) key = Wire.Unwrap(key.Substring(key.IndexOf("?Key=") + 5));
            if (key.StartsWith("{")) return key;
            Media f;
            Store.MediaFiles.TryGetValue(key, out f);
            string ext = f == null ? "" : f.Format;
            return Wire.Enc(new GetMediaFileParam { MediaID = key, AppID = appId, MediaFormat = ext, MediaType = TypeOf(ext), Year = DateTime.Now.Year, Month = DateTime.Now.Month });
        }

        static MaterialTypeOption TypeOf(string fileName)
        {
            switch (System.IO.Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": case ".png": case ".gif": case ".bmp": return MaterialTypeOption.image;
                case ".amr": case ".mp3": case ".wav": return MaterialTypeOption.voice;
                case ".mp4": return MaterialTypeOption.video;
                default: return MaterialTypeOption.other;
            }
        }

        static Reply UploadMedia(Req r)
        {
            if (r.File == null) return Reply.Fail(RequestResultCodeRefer.Param_IsNull, "没有文件");
            string key = StoreMedia(r.AppID, r.File, r.FileName, TypeOf(r.FileName));
            var ret = new UploadMediaReturn { Key = key, FilePath = "#ActionMediaUrl#" + key, Content = "" };
            if (TypeOf(r.FileName) == MaterialTypeOption.video)
                ret.Content = Wire.Enc(new VideoMessageTemplateModel { MediaID = Wire.Dec<GetMediaFileParam>(key).MediaID, Title = r.FileName, Description = "", VideoID = "#ActionMediaUrl#" + key, ThumbID = "#ActionMediaUrl#" + key });
            return Reply.Ok(ret);
        }

        static Reply UploadMaterial(Req r)
        {
            if (r.File == null) return Reply.Fail(RequestResultCodeRefer.Param_IsNull, "没有文件");
            var type = TypeOf(r.FileName);
            string key = StoreMedia(r.AppID, r.File, r.FileName, type);
            int group; int.TryParse(r["GroupID"], out group);
            string url = Program.BaseUrl + "wx/" + r.DomainCode + "/API/FileDataAPI/GetMediaFile?Key=" + key;
            Store.Data.Materials.Add(new WeiXinMaterialInFo
            {
                MediaID = Guid.NewGuid().ToString("N"), Name = r.FileName, MaterialType = type, MaterialLength = r.File.Length,
                MaterialFormat = System.IO.Path.GetExtension(r.FileName), MaterialUrl = url, GroupID = group, CreateUserID = r["UserID"], CreateTime = DateTime.Now
            });
            return Reply.Json(new UploadMaterialReturn { media_id = key, url = url, LocalUrl = url, errcode = 0, errmsg = "ok" });
        }

        static Reply GetMedia(Req r)
        {
            string key = r.Query.ContainsKey("Key") ? r.Query["Key"] : r["Key"];
            if (key == "" && r.Path.StartsWith("media/")) key = Store.MediaFiles.Keys.FirstOrDefault(k => "media/" + Store.MediaFiles[k].Name.ToLowerInvariant() == r.Path) ?? "";
            for (int i = 0; i < 3 && !key.TrimStart().StartsWith("{") && key.Contains("%"); i++) key = Uri.UnescapeDataString(key);
            key = key.Replace("#ActionMediaUrl#", "");
            string id = key;
            try { if (key.TrimStart().StartsWith("{")) id = (string)JObject.Parse(key)["MediaID"]; } catch { }
            Media m;
            if (id == null || !Store.MediaFiles.TryGetValue(id, out m)) return new Reply { Status = 404, RawText = "no such media" };
            return new Reply { Raw = m.Bytes, ContentType = "application/octet-stream" };
        }

        // ------------------------------------------------------------------ report service

        static WeiXinHistorySessionInFo History(CompanySessionParam s, bool withMessages)
        {
            var f = Store.FindFollower(s.AppID, s.ClientID);
            var users = new[] { s.FromUserID, s.UserID }.Where(u => !string.IsNullOrEmpty(u)).Distinct().ToList();
            var h = new WeiXinHistorySessionInFo
            {
                AppID = s.AppID, SessionID = s.ID, SessionSource = (int)s.SessionSource, ClientID = s.ClientID, ClientName = s.ClientName,
                UserID = s.UserID, UserName = s.UserName, UserIDList = string.Join(",", users), UserNameList = string.Join(",", users.Select(u => Store.User(u) == null ? "" : Store.User(u).UserName)),
                StartTime = s.StartTime, EndTime = s.EndTime, Duration = Math.Floor(((Store.IsOpen(s) ? DateTime.Now : s.EndTime) - s.StartTime).TotalSeconds),
                Location = f == null ? "" : f.Info.Location ?? "", ReceiveMessageCount = s.ReceiveMessageCount, SendMessageCount = s.SendMessageCount,
                MessageCount = s.ReceiveMessageCount + s.SendMessageCount, SessionRemark = s.SessionRemark, PhoneNumber = f == null ? "" : f.Info.Phone ?? "",
                SessionMonth = s.StartTime.Month, First = s.IsFirst, SessionTagID = s.SessionTagID, LastSessionID = s.LastSessionID,
                FromUserID = s.FromUserID, FromUserName = s.FromUserName, SessionCloseType = (int)s.SessionStatus
            };
            h.MessageList = withMessages ? Store.Messages(s) : new List<WeiXinHistoryMessageInFo>();
            return h;
        }

        static GuestInFo Guest(Follower f)
        {
            var i = f.Info;
            return new GuestInFo
            {
                ID = i.OpenID, ClientID = i.OpenID, AppID = f.AppID, Name = string.IsNullOrEmpty(i.Remark) ? i.NickName : i.Remark, Remark = i.Remark, Phone = i.Phone,
                TagID = i.ClientTagID, UserID = i.LastUserID, UserName = i.LastUserName, FirstTime = i.SubscribeTime, LastTime = i.LastReceiveTime,
                Address = i.Location, Status = i.SubscribeStatus, HeadImgUrl = i.HeadImgUrl, LastSessionID = i.LastSessionID, SessionTotal = i.SessionTotal,
                WeiXinCode = i.WeiXinCode, Sex = i.Sex, Age = i.Age, TagQuotientTotal = i.TagQuotientTotal, LastReceiveTime = i.LastReceiveTime,
                ComeTotal = i.ComeTotal, SuccessReceptionTotal = i.SuccessReceptionTotal, InviteTotal = i.InviteTotal, SuccessInviteTotal = i.SuccessInviteTotal,
                ReceiveMessageTotal = i.ReceiveMessageTotal, SendMessageTotal = i.SendMessageTotal, TeamUserIDList = i.TeamUserIDList, GuestStatus = i.GuestStatus, LastSendTime = i.LastSendTime
            };
        }

        /// <summary>Followers matching a guest filter (IsGuest), the latest speaker first.</summary>
        static List<Follower> Guests(GuestFileterParam p)
        {
            return Store.Followers.Where(f => IsGuest(f, p)).OrderByDescending(f => f.Info.LastReceiveTime).ToList();
        }

        /// <summary>
        /// Whether a follower's own record matches a guest filter: account, tag ("All", "NoTag" or a CSV of tag IDs), owner
        /// ("All" or a CSV of user IDs), name/phone text, sex, age range, address, the time range on its field, visitor
        /// type (GuestSubscribe), status (GuestStatus), source (GuestType, SourceType, QR code), contact kinds and minimum counts.
        /// </summary>
        static bool IsGuest(Follower f, GuestFileterParam p)
        {
            var i = f.Info;
            var users = string.IsNullOrEmpty(p.UserID) || p.UserID.Equals("All", StringComparison.OrdinalIgnoreCase) ? null : p.UserID.Split(',').ToList();
            string text = !string.IsNullOrEmpty(p.GuestName) ? p.GuestName : p.SelectValue;
            DateTime time = p.TimeField == FilterTimeFieldOption.FirstTime ? i.SubscribeTime : p.TimeField == FilterTimeFieldOption.LastReceiveTime ? i.LastReceiveTime : i.LastCallTime;
            // the named ranges as the filter forms show them (a preset filter sends the name alone); a custom end date counts whole
            DateTime d = DateTime.Today, week = d.AddDays(-(((int)d.DayOfWeek + 6) % 7)), month = d.AddDays(1 - d.Day), start = p.FilterTime == FilterTimeOption.Yesterday ? d.AddDays(-1)
                : p.FilterTime == FilterTimeOption.Week ? week : p.FilterTime == FilterTimeOption.LastWeek ? week.AddDays(-7) : p.FilterTime == FilterTimeOption.Month ? month
                : p.FilterTime == FilterTimeOption.LastMonth ? month.AddMonths(-1) : p.FilterTime == FilterTimeOption.Year ? new DateTime(d.Year, 1, 1) : p.FilterTime == FilterTimeOption.Today ? d : p.StartTime;
            DateTime end = p.FilterTime == FilterTimeOption.Yesterday ? d : p.FilterTime == FilterTimeOption.LastWeek ? week : p.FilterTime == FilterTimeOption.LastMonth ? month
                : p.FilterTime != FilterTimeOption.Custom ? d.AddDays(1) : p.EndTime == p.EndTime.Date ? p.EndTime.AddDays(1) : p.EndTime;
            double hours = (DateTime.Now - i.LastReceiveTime).TotalHours;
            string qr = p.QrcodeID ?? "", source = p.SourceType.ToString(), contacts = p.GuestContact ?? "";
            bool phone = !string.IsNullOrEmpty(i.Phone), weiXin = !string.IsNullOrEmpty(i.WeiXinCode);
            return (string.IsNullOrEmpty(p.AppID) || p.AppID.Split(',').Contains(f.AppID))
                && (string.IsNullOrEmpty(p.TagID) || p.TagID.Equals("All", StringComparison.OrdinalIgnoreCase)
                    || p.TagID.Split(',').Any(t => t == "NoTag" ? string.IsNullOrEmpty(i.ClientTagID) : (i.ClientTagID ?? "").Split(',').Contains(t)))
                && (users == null || users.Contains(i.LastUserID) || (p.ShareGuest && string.IsNullOrEmpty(i.LastUserID)))
                && (string.IsNullOrEmpty(text) || (i.NickName + "|" + i.Remark + "|" + i.Phone).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                && (string.IsNullOrEmpty(p.Sex) || (p.Sex == "未知" ? i.Sex != "男" && i.Sex != "女" : i.Sex == p.Sex))
                && (p.MaxAge == 0 || (i.Age > 0 && i.Age >= p.MinAge && i.Age < p.MaxAge))
                && (string.IsNullOrEmpty(p.Address) || (i.Address ?? "").Contains(p.Address))
                && (p.FilterTime == FilterTimeOption.All || (time >= start && time < end))
                && (p.GuestSubscribe == (int)GuestSubscribeTypeOption.NoSubscribe ? i.SessionTotal == 0
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.UserSubscribe ? i.ReceiveMessageTotal > 0 && i.SendMessageTotal == 0
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.GuestSubscribe ? i.ComeTotal > 0 && i.SuccessReceptionTotal == 0
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.GuestCall ? i.CallTotal > 0
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.GuestMessage ? Store.Sessions.Any(s => s.AppID == f.AppID && s.ClientID == i.OpenID && s.SessionStatus == Store.LeftMessage)
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.MissGuest ? i.MissTotal > 0
                    : p.GuestSubscribe == (int)GuestSubscribeTypeOption.InviteGuest ? i.InviteTotal > 0
                    : p.GuestSubscribe != (int)GuestSubscribeTypeOption.NotSubscribe || !i.SubscribeStatus)
                // 关注中, 取消关注, 可直接邀请 (spoke within 48 hours), 需强制邀请, 需现在邀请 (the 48 hours end within a day), 新分配访客
                && (p.GuestStatus == 1 ? i.SubscribeStatus : p.GuestStatus == 2 ? !i.SubscribeStatus : p.GuestStatus == 3 ? hours < 48
                    : p.GuestStatus == 4 ? hours >= 48 : p.GuestStatus == 5 ? hours >= 24 && hours < 48 : p.GuestStatus != 6 || i.GuestStatus != 0)
                && (p.GuestType == 0 || p.GuestType == (int)SessionTypeOption.WeiXin)
                && (p.Contact == 0 ? true : p.Contact == 1 ? phone : p.Contact == 2 && weiXin)
                && (contacts == "" || (contacts.Contains("phone") && phone) || (contacts.Contains("WeiXin") && weiXin) || (contacts.Contains("Not") && !phone && !weiXin))
                && (qr == "" || qr.Equals("All", StringComparison.OrdinalIgnoreCase) ? true : qr == "scansubscribe" ? i.SubscribeSourceType == WeiXinSubscribeSourceOption.DefaultQrcode
                    : qr == "subscribe" ? i.SubscribeSourceType == WeiXinSubscribeSourceOption.Default : i.SubscribeKey == qr)
                && (string.IsNullOrEmpty(p.QrcodeTitle) || (qr != "" && p.SourceType != GuestSourceTypeOption.SoruceName) || (i.SubscribeKeyRemark ?? "").Contains(p.QrcodeTitle))
                && (p.SourceType == GuestSourceTypeOption.All || p.SourceType == GuestSourceTypeOption.SoruceName || p.SourceType == GuestSourceTypeOption.GuestQrcode
                    || (p.SourceType == GuestSourceTypeOption.DefaultSubscribe ? i.SubscribeSourceType == WeiXinSubscribeSourceOption.Default : i.SubscribeSourceType.ToString() == source))
                && (p.MinSessionTotal <= 0 || i.SessionTotal >= p.MinSessionTotal) && i.SendMessageTotal >= p.MinSendMessageCount && i.ReceiveMessageTotal >= p.MinReceiveMessageCount
                && i.ComeTotal >= p.MinComeCount && i.SuccessReceptionTotal >= p.MinSuccessReceptionCount && i.InviteTotal >= p.MinInviteCount && i.SuccessInviteTotal >= p.MinSuccessInviteCount;
        }

        static DataTable ToTable<T>(IEnumerable<T> rows)
        {
            var dt = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            foreach (var p in props) dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? (p.PropertyType.IsEnum ? typeof(string) : p.PropertyType));
            foreach (var row in rows) dt.Rows.Add(props.Select(p => { var v = p.GetValue(row, null); return v is Enum ? v.ToString() : v; }).ToArray());
            return dt;
        }

        static void RegisterReport()
        {
            On("R", "api/guestdataapi/findguestbyid", r => { var f = Store.FindFollower("", r.Content); return f == null ? Reply.Fail(RequestResultCodeRefer.Param_NotExist, "访客不存在") : Reply.Ok(Guest(f)); });
            On("R", "api/guestdataapi/findguestbyphone", r => { var f = Store.Followers.Find(x => x.Info.Phone == r.Content); return f == null ? Reply.Fail(RequestResultCodeRefer.Param_NotExist, "访客不存在") : Reply.Ok(Guest(f)); });
            On("R", "api/guestdataapi/paging", r =>
            {
                var p = Wire.Dec<GuestFileterParam>(r.Content);
                return Reply.Ok(Filter.Page(Guests(p).Select(Guest), p.PageIndex, p.PageSize));
            });
            On("R", "api/guestdataapi/getguesttagreport", r => Reply.Ok(Store.Data.Tags.Select(t => new GuestTagReportInFo
            {
                ID = t.ID, MakeTime = DateTime.Now, GuestTotal = Store.Followers.Count(f => (f.Info.ClientTagID ?? "").Split(',').Contains(t.ID))
            }).ToList()));
            On("R", "api/guestdataapi/getmasslist", r =>
            {
                var dt = new DataTable("MassList");
                dt.Columns.Add("AppID"); dt.Columns.Add("GuestTotalCount", typeof(int));
                foreach (var g in Guests(Wire.Dec<GuestFileterParam>(r.Content)).GroupBy(f => f.AppID)) dt.Rows.Add(g.Key, g.Count());
                return Reply.Ok(dt);
            });
            On("R", "api/guestdataapi/setguesttag", r => EditFollower(Store.FindFollower(r["AppID"], r["GuestID"]), f => f.Info.ClientTagID = r["TagID"]));
            On("R", "api/guestdataapi/setgueststatus", r => EditFollower(Store.FindFollower(r["AppID"], r["GuestID"]), f => f.Info.GuestStatus = 0));
            On("R", "api/weixinreportdataapi/getsession", r =>
            {
                var p = Wire.Dec<WeiXinHistoryFilterParam>(r.Content);
                var list = Store.Sessions.Where(s => string.IsNullOrEmpty(p.AppID) || s.AppID == p.AppID)
                    .Where(s => string.IsNullOrEmpty(p.ClientID) || s.ClientID == p.ClientID)
                    .Where(s => string.IsNullOrEmpty(p.TagID) || (s.SessionTagID ?? "").Split(',').Contains(p.TagID))
                    .Where(s => string.IsNullOrEmpty(p.DoingUserIDList) || p.DoingUserIDList.Split(',').Contains(s.UserID) || p.DoingUserIDList.Split(',').Contains(s.FromUserID))
                    .Where(s => string.IsNullOrEmpty(p.ClientName) || Text(s).Contains(p.ClientName))
                    .Where(s => string.IsNullOrEmpty(p.SearchStr) || Text(s).Contains(p.SearchStr))
                    .Where(s => string.IsNullOrEmpty(p.OwnerUserIDList) || p.OwnerUserIDList.Split(',').Contains(s.UserID))
                    .Where(s => string.IsNullOrEmpty(p.AppIDList) || p.AppIDList.Split(',').Contains(s.AppID))
                    .Where(s => Within(s.ReceiveMessageCount, p.MinReceiveMessageCount, p.MaxReceiveMessageCount) && Within(s.SendMessageCount, p.MinSendMessageCount, p.MaxSendMessageCount))
                    .Where(s => string.IsNullOrEmpty(p.MsgType) || Store.Messages(s).Any(m => ((long)m.MsgType).ToString() == p.MsgType))
                    .Where(s => IsClient(Store.FindFollower(s.AppID, s.ClientID), p))
                    .Where(s => p.StartTime == DateTime.MinValue || s.StartTime >= p.StartTime)
                    .Where(s => p.EndTime == DateTime.MinValue || s.StartTime <= p.EndTime)
                    .OrderByDescending(s => s.StartTime).Select(s => History(s, false));
                var page = Filter.Page(list, p.PageIndex, p.PageSize);
                // The rows carry no SessionType: the history view adds that column itself, as text, and classifies the rows into it.
                page.Content = Regex.Replace(page.Content, "\"SessionType\":-?\\d+,", "");
                return Reply.Ok(page);
            });
            On("R", "api/weixinreportdataapi/getsessionmessage", r =>
            {
                var parts = r.Content.Split('|');
                var s = Store.Session(parts.Length > 1 ? parts[1] : parts[0]);
                return s == null ? Reply.Fail(RequestResultCodeRefer.Param_NotExist, "会话不存在") : Reply.Ok(History(s, true));
            });
            On("R", "api/weixinreportdataapi/getweixinguestreport", r => Reply.Ok(new List<WeiXinGuestReportInFo>()));
            On("R", "api/reportdataapi/getusersessionstatistics", r =>
            {
                // [StartDay, EndDay): yesterday's figures are asked as StartDay = yesterday, EndDay = today; one day alone as StartDay = EndDay
                var from = Day(r.Content, "StartDay", DateTime.Today.AddDays(-1));
                var to = Day(r.Content, "EndDay", from);
                if (to <= from) to = from.AddDays(1);
                return Reply.Ok(ToTable(Store.Statistics(from, to)));
            });
        }

        /// <summary>The follower conditions of a history search: sex, location, a phone left, and visits (-1 = no bound).</summary>
        static bool IsClient(Follower f, WeiXinHistoryFilterParam p)
        {
            var i = f == null ? new WeiXinClientInFo() : f.Info;
            return (string.IsNullOrEmpty(p.Sex) || i.Sex == p.Sex) && (string.IsNullOrEmpty(p.Location) || (i.Address ?? "").Contains(p.Location))
                && (!p.IsPhone || !string.IsNullOrEmpty(i.Phone)) && Within(i.SessionTotal, p.MinSessionCount, p.MaxSessionCount);
        }

        static bool Within(int n, int min, int max)
        {
            return (min < 0 || n >= min) && (max < 0 || n <= max);
        }

        /// <summary>What a history keyword is looked for in: the follower's name, the remark and the messages.</summary>
        static string Text(CompanySessionParam s)
        {
            return s.ClientName + "|" + s.SessionRemark + "|" + string.Join("|", Store.Messages(s).Select(m => m.Content));
        }

        static DateTime Day(string filter, string field, DateTime fallback)
        {
            var m = Regex.Match(filter ?? "", field + @"\W{1,3}(\d{8})");
            DateTime d;
            return m.Success && DateTime.TryParseExact(m.Groups[1].Value, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d) ? d : fallback;
        }

        // ------------------------------------------------------------------ the follower player

        static Reply Sim(object o)
        {
            return new Reply { RawText = o.ToEncode(CodingTypeOption.Json), ContentType = "application/json; charset=utf-8" };
        }

        static void RegisterSim()
        {
            // POST /sim/message?appId=&openId=&nickName=&msgType=text|image&content=  (an image as the body, raw or multipart)
            On("S", "sim/message", r =>
            {
                string appId = r["appId"] != "" ? r["appId"] : Store.Data.Accounts[0].AppID;
                string openId = r["openId"];
                if (openId == "") return new Reply { Status = 400, RawText = "openId is required" };
                MsgTypeOption type;
                if (!Enum.TryParse(r["msgType"] == "" ? "text" : r["msgType"], true, out type)) type = MsgTypeOption.text;
                string content = r["content"];
                if (type == MsgTypeOption.image)
                {
                    if (r.File == null || r.File.Length == 0) return new Reply { Status = 400, RawText = "an image message needs the image as the body" };
                    // the key as JSON (Wire.Enc), not percent-encoded: the client reads it both as JSON and URL-decoded
                    content = Wire.Unwrap(StoreMedia(appId, r.File, r.FileName == "" ? "image.jpg" : r.FileName, MaterialTypeOption.image));
                }
                var s = Store.VisitorMessage(appId, openId, r["nickName"], r["headImg"], type, content);
                return Sim(new Dictionary<string, string> { { "SessionID", s.ID }, { "Status", s.SessionStatus.ToString() }, { "UserID", s.UserID } });
            });
            // GET /sim/outbox?appId=&openId=&since=<tick>: what agents sent to the follower
            On("S", "sim/outbox", r =>
            {
                long since; long.TryParse(r["since"], out since);
                var list = Store.Sessions.Where(s => (r["appId"] == "" || s.AppID == r["appId"]) && s.ClientID == r["openId"])
                    .SelectMany(s => s.MessageList.Where(m => m.TickTime > since && m.MsgActionType == Store.AgentAction))
                    .Select(m => { var h = Wire.Dec<WeiXinHistoryMessageInFo>(m.MessageContent); return new { Tick = m.TickTime, h.SessionID, h.UserID, h.UserName, MsgType = h.MsgType.ToString(), h.Content, h.MessageTime }; })
                    .ToList();
                return Sim(list);
            });
            // POST /sim/close?appId=&openId=: the follower leaves
            On("S", "sim/close", r =>
            {
                var s = Store.OpenSession(r["appId"] != "" ? r["appId"] : Store.Data.Accounts[0].AppID, r["openId"]);
                return s == null ? new Reply { Status = 404, RawText = "no open session" } : Sim(new Dictionary<string, string> { { "SessionID", s.ID }, { "Status", Store.Close("", s.ID, "访客已离开", Store.TimedOut) ?? s.SessionStatus.ToString() } });
            });
            // GET /sim/state: sessions and presence
            On("S", "sim/state", r => Sim(new
            {
                Tick = Store.CurrentTick,
                Sessions = Store.Sessions.Select(s => new { s.ID, s.AppID, s.ClientID, Status = s.SessionStatus.ToString(), s.UserID, s.FromUserID, s.ReceiveMessageCount, s.SendMessageCount }),
                Users = Store.Presence.Values.Select(p => new { p.UserID, Status = p.UserOnlineStatus.ToString() })
            }));
        }
    }
}
