/*
 * Part of the CompanyServer stand-in: the company's lists that the client edits (session settings,
 * tags, quick replies, search filters, invitation tasks, mass tasks, broadcasts). Each Set/Add/
 * Update/Delete changes what the matching Get returns.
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
        /// <summary>Replaces a whole list from the request content and tells clients it changed.</summary>
        static Reply ReplaceAll<T>(Req r, Action<List<T>> set, string model) where T : class, new()
        {
            set(Wire.Dec<List<T>>(r.Content));
            Store.Touch(model);
            return Reply.Ok();
        }

        /// <summary>SettingForm sends the changed items only: TickTime -1 deletes one, any other replaces or adds it by ID.</summary>
        static Reply Merge<T>(Req r, List<T> stored, Func<T, string> id, Action<T> newId, string model) where T : WeldeRio.Utility.DataBase.TableTemplate, new()
        {
            foreach (var x in Wire.Dec<List<T>>(r.Content))
            {
                stored.RemoveAll(y => id(y) == id(x));
                if (x.TickTime != -1) { newId(x); stored.Add(x); }
            }
            Store.Touch(model);
            return Reply.Ok();
        }

        static string Id(string id)
        {
            return string.IsNullOrEmpty(id) || id == "0" ? Guid.NewGuid().ToString("N") : id;
        }

        static void RegisterSettings()
        {
            On("C", "api/companydataapi/getcompanyconfig", r => Reply.Ok(Store.Data.CompanyConfig));
            On("C", "api/companydataapi/setcompanyconfig", r => { Store.Data.CompanyConfig = Wire.Dec<CompanyConfig>(r.Content); return Reply.Ok(); });
            On("C", "api/companydataapi/getmac", r => Reply.Ok(Store.Data.MacMappings));
            On("C", "api/companydataapi/setmac", r => ReplaceAll<MacMapping>(r, l => Store.Data.MacMappings = l, "MacMapping"));
            On("C", "api/sessionconfigdataapi/getsessionconfig", r => Reply.Ok(Store.Data.SessionConfig));
            On("C", "api/sessionconfigdataapi/setsessionconfig", r => { Store.Data.SessionConfig = Wire.Dec<SessionConfig>(r.Content); Store.Touch("SessionConfig"); return Reply.Ok(); });
            On("C", "api/sessionconfigdataapi/getsessiontitle", r => Reply.Ok(Store.Data.SessionTitles));
            On("C", "api/sessionconfigdataapi/setsessiontitle", r => Merge<SessionTitleInFo>(r, Store.Data.SessionTitles, x => x.ID, x => x.ID = Id(x.ID), "SessionTitleInFo"));
            On("C", "api/sessionconfigdataapi/getguesttaggroup", r => Reply.Ok(Store.Data.TagGroups.Select(g => { g.GuestTagList = Store.Data.Tags.Where(t => t.GroupID == g.ID).ToList(); return g; }).ToList()));
            On("C", "api/sessionconfigdataapi/getguesttag", r => Reply.Ok(Store.Data.Tags.Select(t => { var g = Store.Data.TagGroups.Find(x => x.ID == t.GroupID); t.GroupTitle = g == null ? "" : g.Title; return t; }).ToList()));
            // SettingForm.SaveGuestTags sends changes only: TickTime 0 adds (a new group with its GuestTagList), -1 deletes, 1 updates.
            On("C", "api/sessionconfigdataapi/setguesttaggroup", r =>
            {
                foreach (var g in Wire.Dec<List<GuestTagGroupInFo>>(r.Content))
                {
                    Store.Data.TagGroups.RemoveAll(x => x.ID == g.ID);
                    if (g.TickTime == -1) { Store.Data.Tags.RemoveAll(t => t.GroupID == g.ID); continue; }
                    g.ID = Id(g.ID);
                    if (g.TickTime == 0) foreach (var t in g.GuestTagList ?? new List<GuestTagInFo>()) { t.ID = Id(t.ID); t.GroupID = g.ID; Store.Data.Tags.Add(t); }
                    Store.Data.TagGroups.Add(g);
                }
                Store.Touch("GuestTagGroupInFo");
                return Reply.Ok();
            });
            On("C", "api/sessionconfigdataapi/setguesttag", r =>
            {
                foreach (var t in Wire.Dec<List<GuestTagInFo>>(r.Content))
                {
                    Store.Data.Tags.RemoveAll(x => x.ID == t.ID);
                    if (t.TickTime != -1) { t.ID = Id(t.ID); Store.Data.Tags.Add(t); }
                }
                Store.Touch("GuestTagInFo");
                return Reply.Ok();
            });
            On("C", "api/sessionconfigdataapi/deleteguesttag", r => { Store.Data.Tags.RemoveAll(t => t.ID == r.Content); Store.Touch("GuestTagInFo"); return Reply.Ok(); });
            On("C", "api/sessionconfigdataapi/deleteguesttaggroup", r => { Store.Data.TagGroups.RemoveAll(g => g.ID == r.Content); Store.Data.Tags.RemoveAll(t => t.GroupID == r.Content); Store.Touch("GuestTagInFo"); return Reply.Ok(); });
            On("C", "api/sessionconfigdataapi/getsessiontypeconfig", r => Reply.Ok(Store.Data.SessionTypes));
            On("C", "api/sessionconfigdataapi/setsessiontypeconfig", r =>
            {
                var t = Wire.Dec<SessionTypeConfig>(r.Content);
                if (t.ID == 0) t.ID = Store.Data.SessionTypes.Count == 0 ? 1 : Store.Data.SessionTypes.Max(x => x.ID) + 1;
                Store.Data.SessionTypes.RemoveAll(x => x.ID == t.ID);
                Store.Data.SessionTypes.Add(t);
                Store.Touch("SessionTypeConfig");
                return Reply.Ok(t);
            });
            On("C", "api/sessionconfigdataapi/deletesessiontypeconfig", r => { Store.Data.SessionTypes.RemoveAll(x => x.ID.ToString() == r.Content); Store.Touch("SessionTypeConfig"); return Reply.Ok(); });
            On("C", "api/sessionconfigdataapi/getsessionallotmode", r => Reply.Ok(Store.Data.AllotModes));
            On("C", "api/sessionconfigdataapi/setsessionallotmode", r => Merge<SessionAllotModeInFo>(r, Store.Data.AllotModes, x => x.ID, x => { }, "SessionAllotModeInFo"));
            On("C", "api/sessionconfigdataapi/getautoinvitetemplate", r => Reply.Ok(Store.Data.InviteTemplates));
            On("C", "api/sessionconfigdataapi/setautoinvitetemplate", r => ReplaceAll<AutoInviteTemplateInfo>(r, l => Store.Data.InviteTemplates = l.Select(t => { t.ID = Id(t.ID); return t; }).ToList(), "AutoInviteTemplateInfo"));

            // quick replies, per owner (BelongUserID; empty = the whole company)
            On("C", "api/shortcutreplydataapi/get", r => Reply.Ok(Store.Data.ReplyGroups.Where(g => string.IsNullOrEmpty(g.BelongUserID) || g.BelongUserID == (r.Content == "" ? r.UserID : r.Content)).OrderBy(g => g.ShowIndex).ToList()));
            On("C", "api/shortcutreplydataapi/addgroup", r =>
            {
                var g = Wire.Dec<ShortcutReplyGroupInFo>(r.Content);
                g.ID = Guid.NewGuid().ToString("N"); g.CreateUserID = r.UserID; g.CreateTime = DateTime.Now;
                if (g.ShortcutReplyList == null) g.ShortcutReplyList = new List<ShortcutReplyInFo>();
                Store.Data.ReplyGroups.Add(g);
                Store.Touch("ShortcutReplyInFo");
                return Reply.Ok(g);
            });
            On("C", "api/shortcutreplydataapi/addshortcutreply", r =>
            {
                var x = Wire.Dec<ShortcutReplyInFo>(r.Content);
                var g = Store.Data.ReplyGroups.Find(y => y.ID == x.GroupID);
                if (g == null) return Reply.Fail(RequestResultCodeRefer.Param_NotExist, "分组不存在");
                x.ID = Guid.NewGuid().ToString("N"); x.CreateUserID = r.UserID; x.CreateTime = DateTime.Now;
                g.ShortcutReplyList.Add(x);
                Store.Touch("ShortcutReplyInFo");
                return Reply.Ok(x);
            });
            On("C", "api/shortcutreplydataapi/updategroup", r => UpdateGroups(new List<ShortcutReplyGroupInFo> { Wire.Dec<ShortcutReplyGroupInFo>(r.Content) }));
            On("C", "api/shortcutreplydataapi/setgroup", r => UpdateGroups(Wire.Dec<List<ShortcutReplyGroupInFo>>(r.Content)));
            On("C", "api/shortcutreplydataapi/updateshortcutreply", r => UpdateReplies(new List<ShortcutReplyInFo> { Wire.Dec<ShortcutReplyInFo>(r.Content) }));
            On("C", "api/shortcutreplydataapi/setshortcutreply", r => UpdateReplies(Wire.Dec<List<ShortcutReplyInFo>>(r.Content)));
            On("C", "api/shortcutreplydataapi/deletegroup", r => { Store.Data.ReplyGroups.RemoveAll(g => g.ID == r.Content); Store.Touch("ShortcutReplyInFo"); return Reply.Ok(); });
            On("C", "api/shortcutreplydataapi/deleteshortcutreply", r => { foreach (var g in Store.Data.ReplyGroups) g.ShortcutReplyList.RemoveAll(x => x.ID == r.Content); Store.Touch("ShortcutReplyInFo"); return Reply.Ok(); });

            // saved search filters, per user (shared ones for all)
            On("C", "api/filterconfigdataapi/get", r => Reply.Ok(Store.Data.Filters.Where(f => f.IsShare || f.BelongUserID == (r.Content == "" ? r.UserID : r.Content)).ToList()));
            On("C", "api/filterconfigdataapi/set", r =>
            {
                var f = Wire.Dec<FilterConfigInFo>(r.Content);
                f.ID = Id(f.ID);
                if (string.IsNullOrEmpty(f.BelongUserID)) f.BelongUserID = r.UserID;
                if (string.IsNullOrEmpty(f.CreateUserID)) { f.CreateUserID = r.UserID; f.CreateTime = DateTime.Now; }
                Store.Data.Filters.RemoveAll(x => x.ID == f.ID);
                Store.Data.Filters.Add(f);
                return Reply.Ok(f);
            });
            On("C", "api/filterconfigdataapi/delete", r => { Store.Data.Filters.RemoveAll(x => x.ID == r.Content); return Reply.Ok(); });

            // invitation tasks
            On("C", "api/autoinviteguestdataapi/set", r =>
            {
                var t = Wire.Dec<AutoInviteGuestTaskInFo>(r.Content);
                t.ID = Id(t.ID);
                if (string.IsNullOrEmpty(t.CreateUserID)) { t.CreateUserID = r.UserID; t.CreateTime = DateTime.Now; }
                Store.InviteTasks.RemoveAll(x => x.ID == t.ID);
                Store.InviteTasks.Add(t);
                Store.Stamps["task" + t.ID] = Store.NextTick();
                return Reply.Ok(t);
            });
            On("C", "api/autoinviteguestdataapi/paging", r =>
            {
                var p = Wire.Dec<PagingParam>(r.Content);
                return Reply.Ok(Filter.Page(new Filter(p.Content).Apply(Store.InviteTasks), p.PageIndex, p.PageSize));
            });
            On("C", "api/autoinviteguestdataapi/delete", r => { Store.InviteTasks.RemoveAll(x => x.ID == r.Content); return Reply.Ok(); });

            // mass messages and broadcasts
            On("C", "api/custommassdataapi/paging", r =>
            {
                var p = Wire.Dec<PagingParam>(r.Content);
                return Reply.Ok(Filter.Page(Store.MassTasks.Where(t => string.IsNullOrEmpty(p.Content) || (t.Title ?? "").Contains(p.Content)), p.PageIndex, p.PageSize));
            });
            On("C", "api/custommassdataapi/add", r =>
            {
                var t = Wire.Dec<CustomMassTaskInFo>(r.Content);
                t.ID = Id(t.ID);
                Store.MassTasks.RemoveAll(x => x.ID == t.ID);
                Store.MassTasks.Add(t);
                return Reply.Ok(t);
            });
            On("C", "api/custommassdataapi/getweixinmass", r => Reply.Ok(Store.WeiXinMass.Where(m => m.MassID == r["MassID"]).ToList()));
            On("C", "api/custommassdataapi/addweixinmass", r => { var l = Wire.Dec<List<CustomWeiXinMassMessageInFo>>(r.Content); Store.WeiXinMass.AddRange(l); return Reply.Ok(l); });
            On("C", "api/custommassdataapi/setweixinmass", r =>
            {
                var m = Wire.Dec<CustomWeiXinMassMessageInFo>(r.Content);
                Store.WeiXinMass.RemoveAll(x => x.MassID == m.MassID && x.AppID == m.AppID);
                Store.WeiXinMass.Add(m);
                return Reply.Ok();
            });
            On("C", "api/custommassdataapi/getmasstask", r => Reply.Ok(Store.AutoMass));
            On("C", "api/custommassdataapi/setmasstask", r =>
            {
                string c = r.Content.TrimStart();
                var list = c.StartsWith("[") ? Wire.Dec<List<AutoMassTaskInfo>>(c) : new List<AutoMassTaskInfo> { Wire.Dec<AutoMassTaskInfo>(c) };
                foreach (var t in list)
                {
                    t.ID = Id(t.ID);
                    Store.AutoMass.RemoveAll(x => x.ID == t.ID);
                    if (t.TickTime != -1) Store.AutoMass.Add(t);
                }
                return Reply.Ok();
            });
            On("C", "api/broadcastmessagedataapi/sendbroadcastmessage", r =>
            {
                var b = Wire.Dec<BroadcastMessageInFo>(r.Content);
                b.ID = Id(b.ID); b.UserID = r.UserID; b.CompanyID = Store.Company.ID; b.CreateTime = new DateTime(Store.NextTick());
                Store.Broadcasts.Add(b);
                return Reply.Ok();
            });
        }

        static Reply UpdateGroups(List<ShortcutReplyGroupInFo> groups)
        {
            foreach (var g in groups)
            {
                var old = Store.Data.ReplyGroups.Find(x => x.ID == g.ID);
                if (g.TickTime == -1) { Store.Data.ReplyGroups.Remove(old); continue; }
                if (old == null)
                {
                    // SetGroup also carries the groups that ReplyEditForm made (new or imported from CSV, with their replies).
                    if (g.ShortcutReplyList == null) g.ShortcutReplyList = new List<ShortcutReplyInFo>();
                    Store.Data.ReplyGroups.Add(g);
                    continue;
                }
                old.Title = g.Title; old.ShowIndex = g.ShowIndex;
            }
            Store.Touch("ShortcutReplyInFo");
            return Reply.Ok();
        }

        static Reply UpdateReplies(List<ShortcutReplyInFo> replies)
        {
            foreach (var x in replies)
            {
                foreach (var g in Store.Data.ReplyGroups) g.ShortcutReplyList.RemoveAll(y => y.ID == x.ID);
                var group = Store.Data.ReplyGroups.Find(g => g.ID == x.GroupID);
                if (group != null && x.TickTime != -1) group.ShortcutReplyList.Add(x);
            }
            foreach (var g in Store.Data.ReplyGroups) g.ShortcutReplyList = g.ShortcutReplyList.OrderBy(y => y.ShowIndex).ToList();
            Store.Touch("ShortcutReplyInFo");
            return Reply.Ok();
        }
    }
}
