/*
 * Drives the client's home, history, colleague-conversation and settings modules as the signed-in
 * agent1. Each test shows a form and reaches into its private fields and handlers by reflection.
 * It then pumps the Windows Forms message loop until the asserted state appears. Followers'
 * messages go to the company server's /sim/ endpoint. The shell's timed poll is run once by hand,
 * so each test decides when the client sees a server change. Tests that change shared server or
 * user data put it back in finally blocks. The "ShellBllGlobal" collection keeps these tests from
 * running in parallel with others that share ShellBllGlobal's static state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.HomeInfoModule;
using MineTec.ShellBLL;
using MineTec.Tests.Communication;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MineTec.Tests.Jobs.Modules
{
    /// <summary>
    /// The modules the host creates from LoginManager.moduleList, run as agent1 against the stand-in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ModulesTests : IClassFixture<SignedInAgentFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the whole class; here it is used only for its
        /// VisitorSays helper.
        /// </summary>
        readonly SignedInAgentFixture server;

        public ModulesTests(SignedInAgentFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Looks the field up on the runtime type of owner, public or not. A private field declared
        /// only on a base class is not found there, so GetValue is then called on null and throws
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Pumps the form's messages until the condition holds (or 15 s pass).</summary>
        static bool Until(Func<bool> condition)
        {
            // The deadline is wall-clock time, so a slow machine gets fewer checks, not a longer
            // wait.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                // Lets queued handlers, BeginInvoke callbacks and timer ticks run on this thread;
                // without it, state that the UI thread sets would never change while the loop
                // waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more after the loop, so a state reached right at the
            // deadline still returns true; false means the wait timed out.
            return condition();
        }

        /// <summary>One turn of ConnectToServer's poll, as its timer makes it.</summary>
        internal static void PollOnce()
        {
            // Calls the private static timer handler directly, with null for sender and event
            // arguments, so the poll runs now on the test thread instead of whenever the timer
            // would fire.
            typeof(ShellBllGlobal).GetMethod("GetCompanyPackTimer_Elapsed", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, null });
        }

        /// <summary>Plays a follower with its own nickname; gives the session the server put the message in.</summary>
        static string Says(string openId, string nickName, string content, string appId = "wxapp1")
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // appId is placed first in the format arguments ({3}). Only nickName and content
                // are escaped, because they carry non-ASCII text; openId and appId are used as
                // given.
                string query = string.Format("sim/message?appId={3}&openId={0}&nickName={1}&content={2}", openId, Uri.EscapeDataString(nickName), Uri.EscapeDataString(content), appId);
                // UploadString with an empty body sends a POST; the reply is JSON, and its
                // SessionID property identifies the session the message was filed under.
                return (string)JToken.Parse(client.UploadString(CompanyServer.Program.BaseUrl + query, ""))["SessionID"];
            }
        }

        static void Click(Control control)
        {
            // Raises Click through the protected OnClick, so it works on any Control, not only
            // buttons, and skips the visible/enabled checks that PerformClick makes.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        static string[] Cells(DZDataRow row)
        {
            // Reads the row's private cell list in column order, so the callers can compare cells
            // by position.
            return Field<List<CellTemplate>>(row, "_cellList").Select(c => c.Text).ToArray();
        }

        [Fact]
        public void ABackOfficeWhoseServiceTheServerDoesNotGiveHasNoAddress()
        {
            // what the back-office buttons of the home page ask for; they report an empty address as not found
            ShellBllGlobal.AuthServiceInfoList.RemoveAll(n => n.ServiceType == MineTec.CompanyModel.ServiceTypeOption.CW);
            // Fail makes the named request fail until the returned Action is run; restore sits in
            // finally so a failed assert cannot leave the route broken for later tests.
            Action restore = MineTec.Tests.Shell.StandIn.Fail("C:api/companydataapi/getauthservice");
            try
            {
                // The CW entries were removed from the cached list above, so the lookup has to ask
                // the server; since that request fails, the address comes back empty.
                Assert.Equal("", ShellBllGlobal.GetWebManagerSite(MineTec.CompanyModel.ServiceTypeOption.CW, MineTec.CompanyModel.AppNameOption.CompanyWeb));
            }
            finally
            {
                restore();
            }
        }

        [Fact]
        public void HomeShowsTheCompanyLiveCountsAndTodaysAndYesterdaysFigures()
        {
            // Precondition: the home module is among the modules agent1's sign-in authorises.
            Assert.True(AuthMange.CheckModuleAuth("MineTec.HomeInfoModule.HomeForm"));
            // What CommunicationForm, hosted beside it, does on load.
            ConversationCenter.Instance.Initialize();
            ConversationCenter.Instance.GetAllLeaveMessageContact();
            ConversationCenter.Instance.GetAllRecentContact();
            using (HomeForm home = new HomeForm())
            {
                home.Show();
                Assert.Equal(ShellBllGlobal.CompanyInfo.CompanyName, Field<Control>(home, "Lab_CName").Text);
                // Agent1 is no admin and has no report or platform rights: no back-office buttons.
                Assert.False(Field<Control>(home, "Btn_CompanyManage").Visible);
                Assert.False(Field<Control>(home, "Btn_Tongji").Visible);

                // A new follower message followed by one poll gives the client a waiting
                // conversation to count.
                server.VisitorSays("o_home", "你好");
                PollOnce();
                // Waits for both the waiting label to leave "0" and the summary row to be built,
                // because the two are filled separately.
                Assert.True(Until(() => Field<Control>(home, "Lab_Waitting").Text != "0" && Field<DZDataRow>(home, "_drTotal") != null));
                // The expected count is taken from the client's own conversations rather than from
                // the server, because the label shows what the client holds.
                int waiting = ConversationCenter.Instance.Conversations.Count(c => c.ConversationState == MineTec.CommunicationBLL.Model.ConversationState.Waitting);
                Assert.Equal(waiting.ToString(), Field<Control>(home, "Lab_Waitting").Text);
                // Today's window runs from midnight to the next midnight.
                var counted = CompanyServer.Store.Statistics(DateTime.Today, DateTime.Today.AddDays(1));
                string[] today = Cells(Field<DZDataRow>(home, "_drTotal"));
                // The first three cells are a label, then the sum of EndReceptionCount, then the
                // sum of TotalGuestCount plus TotalFirstCount. For example, rows with
                // EndReceptionCount 1 and 2 give a second cell of "3". Only these three cells are
                // compared.
                Assert.Equal(new[] { "全部", counted.Sum(r => r.EndReceptionCount).ToString(), counted.Sum(r => r.TotalGuestCount + r.TotalFirstCount).ToString() }, today.Take(3));

                Click(Field<Control>(home, "Btn_Yesterday"));
                string[] yesterday = { "全部", "0", "0", "0", "0", "0", "-" };
                // The result of the wait is ignored on purpose: the Assert that follows then shows
                // the actual cells if the yesterday row never arrives.
                Until(() => Cells(Field<DZDataRow>(home, "_drTotal")).SequenceEqual(yesterday));
                Assert.Equal(yesterday, Cells(Field<DZDataRow>(home, "_drTotal")));
            }
        }
    
        [Fact]
        public void HistoryListsPastSessionsFiltersThemByVisitorNameAndReadsOne()
        {
            Assert.True(AuthMange.CheckModuleAuth("MineTec.CommunicationModule.HistoryMainForm"));
            // The session is created before the form loads, so the first page of history already
            // includes it.
            string sessionID = Says("o_hist", "历史访客甲", "上次的订单到了吗");
            using (HistoryMainForm history = new HistoryMainForm())
            {
                history.Show();
                DataGridView grid = Field<DataGridView>(history, "DGV_Session");
                Assert.True(Until(() => grid.Rows.Count > 0));

                // Btn_Filter_Click: the modal filter form edits a copy of the module's filter; on OK the module reloads from page one.
                history.BeginInvoke((MethodInvoker)(() =>
                {
                    // This delegate was queued before Btn_Filter_Click was called, so it runs
                    // inside the filter form's modal loop, once that form is open and can be
                    // found.
                    HistoryFilterFormOld filterForm = Application.OpenForms.OfType<HistoryFilterFormOld>().First();
                    Field<Control>(filterForm, "Txb_NameOfCLient").Text = "历史访客甲";
                    Click(Field<Control>(filterForm, "Btn_OK"));
                }));
                // Blocks in the filter dialog until the queued delegate clicks OK.
                history.GetType().GetMethod("Btn_Filter_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { null, EventArgs.Empty });
                // Exactly one row must remain, and it must be the session just created; the name
                // used is unique to this test.
                Assert.True(Until(() => grid.Rows.Count == 1 && (string)grid.Rows[0].Cells["SessionID"].Value == sessionID), "rows: " + grid.Rows.Count);
                Assert.Equal("历史访客甲", grid.Rows[0].Cells["ClientName"].Value);
                Assert.True(grid.Columns["ClientName"].Visible);

                // The selected session's transcript (Mono's browser keeps the HTML it is given in Tag).
                Control web = Field<Control>(history, "Web_ChatContent");
                // Selecting the row is what loads the transcript into the browser control.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Assert.True(Until(() => web.Tag is string && ((string)web.Tag).Contains("上次的订单到了吗")), "transcript: " + web.Tag);
            }
        }
    
        [Fact]
        public void HistoryFilterListsOnlyTheChosenOwnersAndTheChosenAccountsSessions()
        {
            // Four sessions of one visitor name, over both accounts, served by admin (U1) and by agent1 (U2).
            var owners = new Dictionary<string, string>();
            foreach (string app in new[] { "wxapp1", "wxapp2" })
                foreach (string user in new[] { "U1", "U2" })
                {
                    string id = Says("o_own_" + app + user, "归属访客", "你好", app);
                    // Each session is received by its own user; the assertion treats a null result
                    // from Reception as success.
                    Assert.Null(CompanyServer.Store.Reception(user, user, id));
                    // Records each session's account and receiver as "app|user", for example
                    // "wxapp2|U1".
                    owners[id] = app + "|" + user;
                }
            using (HistoryMainForm history = new HistoryMainForm())
            {
                history.Show();
                DataGridView grid = Field<DataGridView>(history, "DGV_Session");
                // 会话所属客服 then 按公众号, each alone with the name: the grid lists just the sessions that match.
                foreach (string[] choice in new[] { new[] { "U1", null }, new[] { null, "wxapp2" } })
                {
                    history.BeginInvoke((MethodInvoker)(() =>
                    {
                        HistoryFilterFormOld filterForm = Application.OpenForms.OfType<HistoryFilterFormOld>().First();
                        Field<Control>(filterForm, "Txb_NameOfCLient").Text = "归属访客";
                        CheckedListBox owner = Field<CheckedListBox>(filterForm, "CLB_Owner"), app = Field<CheckedListBox>(filterForm, "CLB_App");
                        for (int i = 0; i < owner.Items.Count; i++) owner.SetItemChecked(i, ((MineTec.CompanyModel.UserInFo)owner.Items[i]).UserID == choice[0]);
                        for (int i = 0; i < app.Items.Count; i++) app.SetItemChecked(i, ((MineTec.CompanyModel.ParamModel.WeiXinMPConfigInFo)app.Items[i]).AppID == choice[1]);
                        Click(Field<Control>(filterForm, "Btn_OK"));
                    }));
                    history.GetType().GetMethod("Btn_Filter_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { null, EventArgs.Empty });
                    // Splitting on '|' matches whole tokens only. For the choice {null, "wxapp2"}
                    // the key is "wxapp2", which selects the "wxapp2|U1" and "wxapp2|U2" sessions
                    // and no others.
                    var expected = owners.Where(o => o.Value.Split('|').Contains(choice[0] ?? choice[1])).Select(o => o.Key).OrderBy(k => k).ToList();
                    // Both lists are sorted, so the grid's row order does not matter.
                    Func<List<string>> listed = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SessionID"].Value).OrderBy(k => k).ToList();
                    // The wait's result is ignored; the Assert then reports the two lists if they
                    // never match.
                    Until(() => listed().SequenceEqual(expected));
                    Assert.Equal(expected, listed());
                }
            }
        }

        [Fact]
        public void HistoryValidSessionTypeListsTheAnsweredSessionAndLeavesOutTheUnanswered()
        {
            string answered = Says("o_type_answered", "类型访客", "在吗");
            Says("o_type_silent", "类型访客", "在吗");
            // Only the first session is received and answered by U1; the second gets no agent
            // reply.
            Assert.Null(CompanyServer.Store.Reception("U1", "U1", answered));
            Assert.Null(CompanyServer.Store.AgentMessage("wxapp1", new WeiXinModel.ParamModel.WeiXinSendMessageParam { OpenID = "o_type_answered", MsgType = WeiXinModel.MsgTypeOption.text, Content = "在的", UserID = "U1" }, false));
            using (HistoryMainForm history = new HistoryMainForm())
            {
                history.Show();
                DataGridView grid = Field<DataGridView>(history, "DGV_Session");
                history.BeginInvoke((MethodInvoker)(() =>
                {
                    HistoryFilterFormOld filterForm = Application.OpenForms.OfType<HistoryFilterFormOld>().First();
                    Field<Control>(filterForm, "Txb_NameOfCLient").Text = "类型访客";
                    ComboBox type = Field<ComboBox>(filterForm, "Cmb_SessionType");
                    type.SelectedItem = type.Items.Cast<MineTec.CompanyModel.SessionModel.SessionTypeConfig>().Single(t => t.Title == "有效会话");
                    // Setting SelectedItem from code does not raise SelectionChangeCommitted, so
                    // the handler is called by hand to apply the chosen session type.
                    filterForm.GetType().GetMethod("Cmb_SessionType_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filterForm, new object[] { type, EventArgs.Empty });
                    Click(Field<Control>(filterForm, "Btn_OK"));
                }));
                history.GetType().GetMethod("Btn_Filter_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { null, EventArgs.Empty });
                Func<string[]> listed = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SessionID"].Value).ToArray();
                Until(() => listed().SequenceEqual(new[] { answered }));
                Assert.Equal(new[] { answered }, listed());
            }
        }

        [Fact]
        public void HistoryFilterTicksTheSavedIDsAndNotTheShorterIDsTheyContain()
        {
            Assert.NotNull(WeiXinInfoManager.CreateInstance().GetWeixinInfo("wxapp2")); // the accounts the form lists, as the host has them loaded
            // The saved lists contain IDs that are longer versions of real ones. A substring test
            // would wrongly tick U1, which is inside "U12", and wxapp1, which is inside "wxapp12";
            // only the exact IDs U3 and wxapp2 may be ticked.
            var filter = new MineTec.ReportModel.FilterParam.WeiXinHistoryFilterParam { DoingUserIDList = "U12,U3", OwnerUserIDList = "U12,U3", AppIDList = "wxapp12,wxapp2" };
            using (HistoryFilterFormOld form = new HistoryFilterFormOld(filter, HistoryManager.CreateNewInstance()))
            {
                form.Show();
                // Checked items are either users or accounts depending on the list, so each is
                // mapped to its UserID or AppID.
                Func<string, string[]> ticked = name => Field<CheckedListBox>(form, name).CheckedItems.Cast<object>()
                    .Select(o => o is MineTec.CompanyModel.UserInFo ? ((MineTec.CompanyModel.UserInFo)o).UserID : ((MineTec.CompanyModel.ParamModel.WeiXinMPConfigInFo)o).AppID).ToArray();
                Assert.Equal(new[] { "U3" }, ticked("CLB_User"));
                Assert.Equal(new[] { "U3" }, ticked("CLB_Owner"));
                Assert.Equal(new[] { "wxapp2" }, ticked("CLB_App"));
                form.Close();
                // Waits until the form is gone, so later tests that take the first open filter
                // form do not find this one.
                Assert.True(Until(() => !Application.OpenForms.OfType<HistoryFilterFormOld>().Any()));
            }
        }

        [Fact]
        public void ColleagueConversationsShowAColleaguesVisitorOpenItAndFilterColleaguesByState()
        {
            Assert.True(AuthMange.CheckModuleAuth("MineTec.CommunicationModule.CommunicationAdminForm"));
            // Loading the conversation center first gives the admin form the contacts it lists.
            ConversationCenter.Instance.Initialize();
            ConversationCenter.Instance.GetAllLeaveMessageContact();
            ConversationCenter.Instance.GetAllRecentContact();
            using (CommunicationAdminForm admin = new CommunicationAdminForm())
            {
                admin.Show();
                // Agent2 (U3) comes online on the desktop and takes a follower.
                string sessionID = Says("o_peer", "同事的访客", "我想咨询");
                // Presence is set after the session exists, so U3 is online when it takes the
                // follower.
                CompanyServer.Store.SetPresence("U3", MineTec.CompanyModel.UserOnlineStatusOption.OnLine, "");
                Assert.Null(CompanyServer.Store.Reception("U3", "U3", sessionID));
                PollOnce();

                // One card list per colleague; each list's Tag is the colleague's
                // ContactGroupInfo.
                List<ContactCardList> colleagues = Field<List<ContactCardList>>(admin, "OtherContactCardList");
                ContactCardList agent2 = colleagues.Single(l => ((ContactGroupInfo)l.Tag).ID == "U3");
                // The failure message reports the group state, whether the card exists, and the
                // conversation's state and user, so a timeout shows which step was missing.
                Assert.True(Until(() => agent2.FindContactCardByID("o_peer") != null && ((ContactGroupInfo)agent2.Tag).GroupState == 0),
                    "state " + ((ContactGroupInfo)agent2.Tag).GroupState + ", card " + (agent2.FindContactCardByID("o_peer") != null) + ", conversation "
                    + ConversationCenter.Instance.Conversations.Where(c => c.ClientID == "o_peer").Select(c => c.ConversationState + "/" + c.UserID).FirstOrDefault());
                // The button's text counts the colleagues currently shown, so it reads one while
                // agent2 is visible.
                Assert.True(Until(() => agent2.Visible && Field<Control>(admin, "Btn_UserView").Text == "客服:1"));

                // A click on the card opens the colleague's conversation in the module's chat panel.
                admin.GetType().GetMethod("Cclist_Card_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(admin, new object[] { agent2.FindContactCardByID("o_peer"), null });
                Assert.Equal("o_peer", Field<Conversation>(Field<ChatPanel>(admin, "ChatPanel"), "_conversation").ClientID);

                // The state filter: hiding online colleagues hides agent2 and is kept in the user's settings.
                OtherUserStateFilter filter = Field<OtherUserStateFilter>(admin, "_stateFilter");
                DZCheckbox online = Field<DZCheckbox>(filter, "Chb_Online");
                try
                {
                    online.IsCheck = false;
                    // Unticking alone changes nothing; the filter is applied when its popup
                    // deactivates, so that handler is invoked.
                    filter.GetType().GetMethod("OtherUserStateFilter_Deactivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter, new object[] { null, null });
                    Assert.False(agent2.Visible);
                    Assert.Equal("客服:0", Field<Control>(admin, "Btn_UserView").Text);
                    // The saved filter string starts with the online flag, now 0.
                    Assert.StartsWith("0,", ShellBllGlobal.GetUserSetting().OtherUserStateFilterStr);
                }
                finally
                {
                    online.IsCheck = true;
                    // Re-ticking and applying again in finally restores both agent2's visibility
                    // and the saved setting for later tests.
                    filter.GetType().GetMethod("OtherUserStateFilter_Deactivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter, new object[] { null, null });
                }
                Assert.True(agent2.Visible);
            }
        }

        [Fact]
        public void ColleagueConversationsListAColleagueWhoCameOnlineBeforeThePageLoaded()
        {
            // U3 is set offline and polled first, so the form is built while the client sees U3 as
            // offline.
            CompanyServer.Store.SetPresence("U3", MineTec.CompanyModel.UserOnlineStatusOption.OffLine, "");
            PollOnce();
            using (CommunicationAdminForm admin = new CommunicationAdminForm())
            {
                // Agent2 comes online in the first poll after the page is made, before it has a handle.
                CompanyServer.Store.SetPresence("U3", MineTec.CompanyModel.UserOnlineStatusOption.OnLine, "");
                PollOnce();
                admin.Show();
                ContactCardList agent2 = Field<List<ContactCardList>>(admin, "OtherContactCardList").Single(l => ((ContactGroupInfo)l.Tag).ID == "U3");
                Assert.True(agent2.Visible);
                // The title colour is the one asserted for an online colleague.
                Assert.Equal(System.Drawing.ColorTranslator.FromHtml("#666"), Field<Control>(agent2, "Btn_ContactTitle").ForeColor);
                Assert.Equal("客服:1", Field<Control>(admin, "Btn_UserView").Text);
            }
        }
    
        [Fact]
        public void SettingsSaveSessionTimesANewTagAndANewCloseReasonWithoutLosingTheOthers()
        {
            // The settings pages are an administrator's; this process signs in once, as agent1, so for this test the signed-in
            // profile carries the flag that admin's sign-in gives.
            bool wasAdmin = ShellBllGlobal.User.IsAdmin;
            // The previous flag is kept in wasAdmin and restored in finally, because
            // ShellBllGlobal.User is shared by every test in the run.
            ShellBllGlobal.User.IsAdmin = true;
            try
            {
                using (SettingForm settings = new SettingForm())
                {
                    settings.Show();
                    // The stored NotResponseCount must follow this picker.
                    Field<DZNumericPicker>(settings, "Num_NoResponseMessages").Value = 4;

                    Click(Field<Control>(settings, "Btn_SessionTag"));
                    DZGroupList tags = Field<DZGroupList>(settings, "Pan_TagList");
                    // Selecting this group first makes the new tag belong to it; the store later
                    // shows that group's ID as "G1".
                    tags.Groups.Single(g => g.Text == "意向").Select();
                    Click(Field<Control>(settings, "Btn_AddTag"));
                    Field<Control>(settings, "Txb_TagName").Text = "回头客";

                    Click(Field<Control>(settings, "Btn_SessionCloseReason"));
                    SessionTitleEditControl closeReasons = Field<SessionTitleEditControl>(settings, "Uc_CloseSession");
                    closeReasons.Controls.OfType<Button>().Single(b => b.Text == "添加").PerformClick();
                    // The first two text boxes are the new reason's title and its content.
                    TextBox[] boxes = closeReasons.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "已下单";
                    boxes[1].Text = "访客已下单";

                    // What the host does on OK.
                    Assert.True(settings.ValidateInput());
                    Assert.True(settings.HasChange);
                    settings.SaveSetting();
                }
                // Reads the server's store directly, so the test checks what was saved rather than
                // the client's cache.
                var stored = CompanyServer.Store.Data;
                Assert.Equal(4, stored.SessionConfig.NotResponseCount);
                Assert.Contains(stored.Tags, t => t.Title == "回头客" && t.GroupID == "G1");
                // The seeded tag T1 and the seeded title S1 must survive the save, so the new
                // entries are added and do not replace the old ones.
                Assert.Contains(stored.Tags, t => t.ID == "T1");
                Assert.Contains(stored.SessionTitles, t => t.Title == "已下单" && t.Content == "访客已下单" && t.TitleType == MineTec.CompanyModel.SessionModel.SessionTitleTypeOption.CloseSession);
                Assert.Contains(stored.SessionTitles, t => t.ID == "S1");
            }
            finally
            {
                ShellBllGlobal.User.IsAdmin = wasAdmin;
                // Other tests of the run read the seeded settings.
                CompanyServer.Store.Data.SessionConfig.NotResponseCount = 3;
                CompanyServer.Store.Data.Tags.RemoveAll(t => t.Title == "回头客");
                CompanyServer.Store.Data.SessionTitles.RemoveAll(t => t.Title == "已下单");
                ConversationSettingManager.ClearAllSetting(); // the client reads them again
            }
        }
    }
}
