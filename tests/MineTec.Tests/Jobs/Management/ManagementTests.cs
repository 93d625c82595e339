/*
 * Exercises the management modules (the newer and older client managers, the batch invitation
 * forms, history cards and the client detail pane) the way the host window builds them, with
 * visitors created by posting messages to the company server's sim endpoint and results read back
 * from CompanyServer.Store. Host gives each module a parent window, and Pump spins the message
 * loop until a condition holds, because the modules load on background tasks. Field and Call reach
 * private members by name so that a test can act as a click or a keystroke would. Modal dialogs
 * are handled through VisitorJobs.Answer, which every such test sets up before the call that opens
 * the dialog and stops afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.ClientManage;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.MultiInvent;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Communication;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.ShellBLL.EventArgs;
using WeldeRio.Utility.ConvertEntity;
using Xunit;

namespace MineTec.Tests.Jobs.Management
{
    /// <summary>
    /// The management modules (CRM, visitor management, invitations, session monitor) as the host creates them, against
    /// the company server stand-in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ManagementTests : IClassFixture<SignedInAgentFixture>
    {
        /// <summary>
        /// Takes the fixture only so that xUnit builds it, and the signed-in agent that goes with
        /// it, before these tests run; nothing is kept from it.
        /// </summary>
        public ManagementTests(SignedInAgentFixture server)
        {
        }

        /// <summary>Runs the UI's message loop until the condition holds (the modules load on background tasks).</summary>
        internal static void Pump(Func<bool> done, int seconds = 15, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            // The timer starts before the first check, so the whole wait, including the time spent
            // in the condition itself, counts against the limit.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // The message carries the caller's source line, which is filled in by
                // CallerLineNumber, so a failed wait shows which Pump timed out; with the default
                // 15 seconds and 20 ms sleeps this gives roughly 750 polls.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting at line " + line);
                // Handles queued window messages, including Invoke and BeginInvoke callbacks from
                // background loads, so the condition can become true on this thread.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Reads a field by name from the object's runtime type. With these flags, GetField finds
        /// private fields only when the runtime type itself declares them, so the name must belong
        /// to the concrete class. An unknown name makes GetField return null, and the call then
        /// fails with a NullReferenceException; a wrong T fails at the cast.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            // Also reads the backing field of a field-like event, which a test uses to see whether
            // any handler has been attached yet.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Invokes an instance method by name, usually an event handler given a null sender and
        /// EventArgs.Empty. An exception thrown inside it reaches the test wrapped in
        /// TargetInvocationException, and an overloaded name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Hosts a module as the main window does: a borderless page filling a window that exists before the module is
        /// created, then shown.
        /// </summary>
        internal static Form Host<T>(out T module) where T : DockerForm, new()
        {
            // Under Mono an exception left in a window procedure (a paint) with no ThreadException handler closes
            // every form (Application.Exit); Windows reports it and goes on, as this handler does.
            Application.ThreadException -= Report;
            // Removing the handler first keeps repeated Host calls from attaching Report more than
            // once.
            Application.ThreadException += Report;
            // The window is shown before the module is created, so the module is built into a
            // window that already has a handle.
            Form window = new Form { Width = 1200, Height = 800 };
            window.Show();
            // TopLevel must be false before a Form can be added as a child control; Dock Fill
            // makes it take the window's 1200 by 800 client area.
            module = new T { TopLevel = false, Dock = DockStyle.Fill, Visible = true };
            window.Controls.Add(module);
            // The caller disposes the returned window, and with it the child module, when its
            // using block ends.
            return window;
        }

        /// <summary>Plays a follower of wxapp1 with its own nickname sending a text.</summary>
        static void VisitorSays(string openId, string nickName, string content)
        {
            // The UTF-8 encoding keeps the non-ASCII nicknames and texts intact in the request
            // body.
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // Posts one JSON object naming the app, the follower's openId, its nickname and
                // the text. UploadString throws if the server answers with an error status, and
                // that fails the calling test.
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/message",
                    new JObject { ["appId"] = "wxapp1", ["openId"] = openId, ["nickName"] = nickName, ["content"] = content }.ToString());
            }
        }

        /// <summary>
        /// Writes the exception to the console instead of letting it end the message loop, so a
        /// failing paint shows up in the output while the test carries on.
        /// </summary>
        static void Report(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Console.WriteLine(e.Exception);
        }

        [Fact]
        public void CrmFindsAVisitorAndItsDetailViewSavesTheName()
        {
            // The visitor must exist on the server before the module loads, so that the search can
            // find it.
            VisitorSays("o_crm", "客户甲", "你好");
            ClientManageFormNew form;
            using (Host(out form))
            {
                // The card panel is taken before loading finishes; ControlCollection is live, so
                // the later waits see the cards the search fills in.
                Control.ControlCollection cards = Field<FlowLayoutPanel>(form, "Pan_Content").Controls;
                // isFirstLoaded is polled because a search issued before the first load completes
                // could be overwritten by that load's results.
                Pump(() => Field<bool>(form, "isFirstLoaded"));
                Field<MineTec.BaseUI.BaseControl.SearchBox>(form, "Searcher").Keyword = "客户甲";
                Call(form, "Btn_Search_Click", null, EventArgs.Empty);
                // Waits until the first card is bound to the searched visitor; both checks sit in
                // one condition so a card with no model yet does not throw.
                Pump(() => ((ClientCard)cards[0]).Model != null && ((ClientCard)cards[0]).Model.ID == "o_crm");

                // The detail view lives two levels down: the form's embedded client info form,
                // then its big client view.
                ClientViewBig view = Field<ClientViewBig>(Field<ClientInfoForm>(form, "_clientInfoForm"), "_clientInfoView");
                // The view loads on its own, so the test waits for it to hold this visitor before
                // editing.
                Pump(() => Field<WeiXinClientInFo>(view, "_clientInfo") != null && Field<WeiXinClientInFo>(view, "_clientInfo").OpenID == "o_crm");
                Field<DZAutoSaveTxb>(view, "ATxb_Name").Text = "CRM改名";
                // Calls the handler the auto-save textbox would fire, so the save happens without
                // waiting on any save timer.
                Call(view, "ATxb_Name_AutoSaved", null, EventArgs.Empty);

                // Passes true on each poll so the result reflects the server's current Remark,
                // which is where the edited name is expected to end up.
                Pump(() => WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_crm", "wxapp1", true).Remark == "CRM改名");
            }
        }

        [Fact]
        public void CrmUnknownGenderFindsOnlyTheVisitorsWithNeither()
        {
            // Two visitors share the keyword Sex60; only the first is given a gender on the
            // server, so the unknown-gender filter should leave just o_sex60b.
            VisitorSays("o_sex60a", "Sex60a", "你好");
            VisitorSays("o_sex60b", "Sex60b", "你好");
            CompanyServer.Store.FindFollower("wxapp1", "o_sex60a").Info.Sex = "男";
            ClientManageFormNew form;
            using (Host(out form))
            {
                Pump(() => Field<bool>(form, "isFirstLoaded"));
                Field<Minetec.BaseUI.BaseControl.SelectBox.SelectBox>(form, "SB_Sex").SelectText("未知");
                Field<MineTec.BaseUI.BaseControl.SearchBox>(form, "Searcher").Keyword = "Sex60";
                Call(form, "Btn_Search_Click", null, EventArgs.Empty);
                Control.ControlCollection cards = Field<FlowLayoutPanel>(form, "Pan_Content").Controls;
                // Passes only when the first card shows o_sex60b and the second card is hidden,
                // which means exactly one visitor matched.
                Pump(() => ((ClientCard)cards[0]).Model != null && ((ClientCard)cards[0]).Model.ID == "o_sex60b" && !cards[1].Visible);
            }
        }

        /// <summary>
        /// Xlib entry points used to read the real X server's stacking order of child windows,
        /// which the WinForms control order alone does not show.
        /// </summary>
        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);

        [DllImport("libX11.so.6")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport("libX11.so.6")]
        static extern int XFree(IntPtr data);

        /// <summary>The X windows inside a window, lowest first; with parentOnly, the window that holds it instead.</summary>
        static List<IntPtr> XTree(IntPtr display, IntPtr window, bool parentOnly = false)
        {
            IntPtr root, parent, children;
            int count;
            // XQueryTree lists the children from bottom-most to top-most, so a higher index means
            // a window drawn, and clicked, above the others.
            XQueryTree(display, window, out root, out parent, out children, out count);
            List<IntPtr> list = new List<IntPtr>();
            for (int i = 0; i < count; i++)
            {
                // Copies each window ID out of the native array before the array is freed.
                list.Add(Marshal.ReadIntPtr(children, i * IntPtr.Size));
            }
            if (children != IntPtr.Zero)
            {
                // The child array is allocated by Xlib and must be released with XFree; it can be
                // null when there are no children.
                XFree(children);
            }
            // With parentOnly the list of children is still read and freed; only the parent handle
            // is returned.
            return parentOnly ? new List<IntPtr> { parent } : list;
        }

        [Fact]
        public void CrmDetailPaneLiesAboveTheTitleButtonsOfTheFormItEmbeds()
        {
            ClientManageFormNew form;
            using (Host(out form))
            {
                ClientInfoForm info = Field<ClientInfoForm>(form, "_clientInfoForm");
                // Waits until the embedded info form is visible, since its X windows are only
                // stacked once it is shown.
                Pump(() => Field<bool>(form, "isFirstLoaded") && info.Visible);
                // One more pass of the loop lets pending layout and window-mapping messages settle
                // before the tree is read.
                Application.DoEvents();
                // The X server stacks what a user clicks: the designer puts Pan_Main (and its hide button) above the
                // inherited close button, which would close and dispose the embedded form.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                try
                {
                    // The form's direct child windows, lowest first; the panel and the close
                    // button are each looked for here through the window that holds their handle.
                    List<IntPtr> stacking = XTree(display, info.Handle);
                    int panel = stacking.IndexOf(XTree(display, Field<Control>(info, "Pan_Main").Handle, true)[0]);
                    int close = stacking.IndexOf(XTree(display, Field<Button>(info, "Btn_Close").Handle, true)[0]);
                    // close >= 0 proves the button was found among those children, and panel >
                    // close means the panel is stacked above it; a missing panel gives -1 and
                    // fails the comparison.
                    Assert.True(close >= 0 && panel > close, "close button at " + close + ", panel at " + panel);
                }
                finally
                {
                    // The display connection is closed in finally so that a failed assertion does
                    // not leave it open.
                    XCloseDisplay(display);
                }
            }
        }

        [Fact]
        public void CrmBatchInviteComposerTakesTheVisitorNameCode()
        {
            // Built straight from a map of openId to appId, without the client manager.
            using (MultiInventForm form = new MultiInventForm(new Dictionary<string, string> { { "o_zhang", "wxapp1" } }))
            {
                form.Show();
                MessageEditor composer = Field<MessageEditor>(form, "MsgContent");
                Assert.False(composer.HasContent);
                // The button inserts the visitor-name code into the composer, which starts out
                // empty.
                Call(form, "Btn_ClientName_Click", null, EventArgs.Empty);
                Assert.True(composer.HasContent);
                Assert.Contains("[访客名称]", composer.Text);
            }
        }

        [Fact]
        public void CrmBatchInviteOpensTheSessionAsTheAgentsInvitation()
        {
            VisitorSays("o_inv27", "邀请访客", "你好");
            // Closes the visitor's session on the server so that the invitation has to open a new
            // one.
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_inv27");
            // Makes the signed-in agent the visitor's last user, like a client the agent has
            // already served.
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_inv27", "wxapp1", ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            // The CRM's 邀请 shows the form modally; its OK shows the sending form the same way.
            var sent = Jobs.Visitors.VisitorJobs.Answer<MultiInventSendForm>(send => Jobs.Visitors.VisitorJobs.Pump(() => CompanyServer.Store.OpenSession("wxapp1", "o_inv27") != null));
            var invite = Jobs.Visitors.VisitorJobs.Answer<MultiInventForm>(form =>
            {
                // Waits for the form's one visitor entry to load before composing and confirming.
                Jobs.Visitors.VisitorJobs.Pump(() => Field<FlowLayoutPanel>(form, "fpan").Controls.Count == 1);
                Call(form, "Btn_ClientName_Click", null, EventArgs.Empty);
                Call(form, "Btn_OK_Click", null, EventArgs.Empty);
            });
            using (MultiInventForm form = new MultiInventForm(new Dictionary<string, string> { { "o_inv27", "wxapp1" } }))
            {
                // Blocks until the modal chain that the answers drive is finished.
                form.ShowDialog();
            }
            // Both answers are stopped after ShowDialog returns.
            invite.Stop();
            sent.Stop();
            // The session the invite opened must be marked as opened by the agent, not as one the
            // visitor started.
            Assert.Equal(SessionSourceOption.UserOpenSession, CompanyServer.Store.OpenSession("wxapp1", "o_inv27").SessionSource);
        }

        [Fact]
        public void CrmCardShowsATagWhoseGroupIsGoneByItsTitle()
        {
            // The tag names a group that the server never defines, so its title can only come from
            // the tag itself.
            GuestTagInFo tag = new GuestTagInFo { ID = "T_lone", GroupID = "G_gone", Title = "孤标签", TagColor = "#ff8800" };
            CompanyServer.Store.Data.Tags.Add(tag);
            // Drops cached tag data so the new tag is read from the server.
            ConversationSettingManager.ClearTagData();
            try
            {
                using (ClientCard card = new ClientCard())
                {
                    object[] args = { "T_lone", null };
                    // The second argument is an out parameter; reflection's Invoke writes it back
                    // into args[1], where it is read after the call.
                    typeof(ClientCard).GetMethod("getTagsInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, args);
                    Assert.Equal("孤标签", args[1]);
                }
            }
            finally
            {
                // The tag is removed and the cache cleared again so that no other test sees it.
                CompanyServer.Store.Data.Tags.Remove(tag);
                ConversationSettingManager.ClearTagData();
            }
        }

        [Fact]
        public void CrmSecondBatchTagSetKeepsTheFirstsTag()
        {
            VisitorSays("o_tag27", "双标签访客", "你好");
            ClientManageFormNew form;
            using (Host(out form))
            {
                Pump(() => Field<bool>(form, "isFirstLoaded"));
                Field<MineTec.BaseUI.BaseControl.SearchBox>(form, "Searcher").Keyword = "双标签访客";
                Call(form, "Btn_Search_Click", null, EventArgs.Empty);
                Control.ControlCollection cards = Field<FlowLayoutPanel>(form, "Pan_Content").Controls;
                // cards[0] is taken before the search finishes; the wait below checks that it has
                // been rebound to the search's visitor.
                ClientCard card = (ClientCard)cards[0];
                Pump(() => card.Model != null && card.Model.ID == "o_tag27" && !cards[1].Visible); // the search's one card, not the first load's
                // Selecting the card is what the batch tag action works on.
                card.IsSelected = true;
                WeiXinClientInFo follower = CompanyServer.Store.FindFollower("wxapp1", "o_tag27").Info;
                // Each pair is a label in the tag dialog and the tag ID it is expected to add to
                // the follower: first T3, then T1.
                foreach (string[] tag in new[] { new[] { "老客户", "T3" }, new[] { "高意向", "T1" } })
                {
                    var answer = Jobs.Visitors.VisitorJobs.Answer<SetSessionTagForm>(tags =>
                    {
                        // Presses the label whose text matches, then confirms; Single throws if
                        // the dialog has no such label or more than one.
                        Jobs.Visitors.VisitorJobs.Press(Field<FlowLayoutPanel>(tags, "fpanel").Controls.OfType<DZSuperLable>().Single(n => n.Text == tag[0]));
                        Call(tags, "Btn_OK_Click", null, EventArgs.Empty);
                    });
                    Call(form, "Btn_SetTag_Click", null, EventArgs.Empty);
                    answer.Stop();
                    // Waits until the server-side follower's comma-separated tag list holds this
                    // round's ID.
                    Pump(() => follower.ClientTagID.Split(',').Contains(tag[1]));
                }
                // After the second round, the first round's T3 must still be there.
                Assert.Contains("T3", follower.ClientTagID.Split(','));
            }
        }

        [Fact]
        public void CrmAfterDeletingAFavouriteOffersToSaveANewOne()
        {
            // A guest filter favourite owned and created by the signed-in user is saved before the
            // form loads, so it shows up in the favourites list.
            new SearchFilterManager().SetSearchFilter(new FilterConfigInFo { FilterConfigType = FilterConfigTypeOption.Guest, BelongUserID = ShellBllGlobal.User.UserID, CreateUserID = ShellBllGlobal.User.UserID, Title = "删后再存", Content = new GuestFileterParam().ToEncode() });
            ClientManageFormNew form;
            using (Host(out form))
            {
                var favourites = Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(form, "Cmb_Favorite");
                // Also waits for a handler on the combo's SelectedItemChanged event, so that
                // setting the item below reaches the form.
                Pump(() => Field<bool>(form, "isFirstLoaded") && Field<Delegate>(favourites, "SelectedItemChanged") != null);
                // In the combo this favourite's title appears with four leading spaces, so the
                // match uses that exact text.
                favourites.SelectedItem = favourites.Items.Cast<FilterConfigInFo>().Single(f => f.Title == "    删后再存");
                // With a saved favourite selected, the button offers deletion.
                Assert.Equal("删除收藏", Field<Button>(form, "Btn_Fav").Text);
                bool offered = false;
                // The delete confirmation box is answered with no action at all.
                var deleted = Jobs.Visitors.VisitorJobs.Answer<DZMessageBox>(box => { });
                var save = Jobs.Visitors.VisitorJobs.Answer<NewFavForm>(fav => offered = true);
                Call(form, "Btn_Fav_Click", null, EventArgs.Empty);
                // The first click has removed the favourite from the server.
                Assert.DoesNotContain(CompanyServer.Store.Data.Filters, f => f.Title == "删后再存");
                // The second click, with nothing selected to delete, should open the new-favourite
                // form, which sets offered.
                Call(form, "Btn_Fav_Click", null, EventArgs.Empty);
                deleted.Stop();
                save.Stop();
                Assert.True(offered);
            }
        }

        [Fact]
        public void CrmHistoryCardShowsThePlaceholderOnceItsRemarkIsEmptied()
        {
            VisitorSays("o_remark44", "备注访客", "你好");
            // The remark is set directly on the server's session object before the session is
            // closed, so the history copy carries it.
            var session = CompanyServer.Store.OpenSession("wxapp1", "o_remark44");
            session.SessionRemark = "旧备注";
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_remark44");
            using (Form window = new Form())
            {
                // Built from the closed session as read back through HistoryManager, the same
                // record the history list uses.
                ConversationCard card = new ConversationCard(HistoryManager.GetWeiXinSessionByID("wxapp1", session.ID, "o_remark44"));
                window.Controls.Add(card);
                window.Show();
                Assert.Equal("旧备注", Field<Control>(card, "Lab_Remark").Text);
                var emptied = Jobs.Visitors.VisitorJobs.Answer<HistoryRemarkForm>(remark =>
                {
                    // Empties the remark in the dialog and confirms, as a user clearing the field
                    // would.
                    Field<RemarkFillView>(remark, "remarkFillView1").SetRemark("");
                    Call(remark, "Btn_OK_Click", null, EventArgs.Empty);
                });
                Call(card, "Btn_Remark_Click", null, EventArgs.Empty);
                emptied.Stop();
                // With an empty remark the card shows the placeholder text instead of a blank
                // label.
                Assert.Equal("请添加会话备注", Field<Control>(card, "Lab_Remark").Text);
            }
        }

        [Fact]
        public void CrmHistoryTagOnAnOlderClosedSessionLeavesTheLiveConversation()
        {
            ConversationCenter center = ConversationCenter.Instance;
            // what CommunicationForm does on load
            center.Initialize();
            // Loads the leave-message and recent contact lists after Initialize, in the same order
            // as the form.
            center.GetAllLeaveMessageContact();
            center.GetAllRecentContact();
            VisitorSays("o_tag50", "老会话访客", "你好");
            // The older session's ID is kept before it is closed; the tag is later put on that
            // session.
            string older = CompanyServer.Store.OpenSession("wxapp1", "o_tag50").ID;
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_tag50");
            Jobs.Visitors.VisitorJobs.Served("o_tag50", "老会话访客");
            // Polls once so the center picks up the visitor's new, served conversation.
            Modules.ModulesTests.PollOnce();
            Pump(() => center.Conversations.Exists(c => c.ClientID == "o_tag50" && c.ConversationState == ConversationState.Doing));
            // The live conversation object is kept so that later checks can tell whether it was
            // replaced or removed.
            var live = center.Conversations.Single(c => c.ClientID == "o_tag50");
            using (Form window = new Form())
            {
                // the CRM's history card of the older session → 标签 → 老客户 → OK
                ConversationCard card = new ConversationCard(HistoryManager.GetWeiXinSessionByID("wxapp1", older, "o_tag50"));
                window.Controls.Add(card);
                window.Show();
                var tagged = Jobs.Visitors.VisitorJobs.Answer<HistoryTagForm>(tag =>
                {
                    var tags = Field<FlowLayoutPanel>(Field<TagSelectView>(tag, "tagSelectView1"), "fpanel").Controls.OfType<DZSuperLable>();
                    Jobs.Visitors.VisitorJobs.Press(tags.Single(n => n.Text == "老客户"));
                    Call(tag, "Btn_OK_Click", null, EventArgs.Empty);
                });
                Call(card, "Btn_Tag_Click", null, EventArgs.Empty);
                tagged.Stop();
            }
            // Server tag T3 is expected on the older session only.
            Assert.Equal("T3", CompanyServer.Store.Session(older).SessionTagID);
            // his next message reaches the same live conversation
            VisitorSays("o_tag50", "老会话访客", "还在吗");
            Modules.ModulesTests.PollOnce();
            // Stops waiting either when the new text reaches the live conversation or when that
            // conversation leaves the list, so the asserts below say which.
            Pump(() => live.MessageList.Exists(m => m.Content == "还在吗") || !center.Conversations.Contains(live));
            Assert.Contains(live, center.Conversations);
            Assert.Equal(ConversationState.Doing, live.ConversationState);
        }

        [Fact]
        public void CrmHistoryTagAddsToTheClientNoTagWhoseIDHisTagsOnlyContain()
        {
            // 回访客户's ID holds 高意向's (T1), which the client never had
            CompanyServer.Store.Data.Tags.Add(new GuestTagInFo { ID = "T13", GroupID = "G2", Title = "回访客户", TagColor = "#2ECC71", Status = true, OrderIndex = 2 });
            // Clears cached settings so that the added tag T13 is loaded.
            ConversationSettingManager.ClearAllSetting();
            try
            {
                VisitorSays("o_tag59", "回访访客", "你好");
                // The follower starts with T13 alone.
                CompanyServer.Store.FindFollower("wxapp1", "o_tag59").Info.ClientTagID = "T13";
                string older = CompanyServer.Store.OpenSession("wxapp1", "o_tag59").ID;
                Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_tag59");
                // the history session → 标签 → 老客户 → OK
                using (HistoryTagForm tag = new HistoryTagForm(HistoryManager.GetWeiXinSessionByID("wxapp1", older, "o_tag59")))
                {
                    tag.Show();
                    var tags = Field<FlowLayoutPanel>(Field<TagSelectView>(tag, "tagSelectView1"), "fpanel").Controls.OfType<DZSuperLable>();
                    Jobs.Visitors.VisitorJobs.Press(tags.Single(n => n.Text == "老客户"));
                    Call(tag, "Btn_OK_Click", null, EventArgs.Empty);
                }
                // Sorting makes the check independent of order: T13 sorts before T3, since '1'
                // comes before '3'.
                Assert.Equal(new[] { "T13", "T3" }, CompanyServer.Store.FindFollower("wxapp1", "o_tag59").Info.ClientTagID.Split(',').OrderBy(t => t).ToArray());
            }
            finally
            {
                // Removes the added tag and clears settings in finally, whether or not the test
                // passed.
                CompanyServer.Store.Data.Tags.RemoveAll(t => t.ID == "T13");
                ConversationSettingManager.ClearAllSetting();
            }
        }

        [Fact]
        public void CrmShowsTheFirstClientsOwnDetailsOnFirstLoad()
        {
            VisitorSays("o_first27", "首位客户", "你好");
            // Making the agent the last user puts this visitor among the agent's clients for the
            // first load.
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_first27", "wxapp1", ShellBllGlobal.User.UserID, ShellBllGlobal.User.UserName);
            ClientManageFormNew form;
            using (Host(out form))
            {
                Pump(() => Field<bool>(form, "isFirstLoaded"));
                ClientCard first = (ClientCard)Field<FlowLayoutPanel>(form, "Pan_Content").Controls[0];
                ClientViewBig view = Field<ClientViewBig>(Field<ClientInfoForm>(form, "_clientInfoForm"), "_clientInfoView");
                Pump(() => Field<WeiXinClientInFo>(view, "_clientInfo") != null);
                // The detail pane must show the client of the first card, not another client's
                // details.
                Assert.Equal(first.Model.ID, Field<WeiXinClientInFo>(view, "_clientInfo").OpenID);
            }
        }

        [Fact]
        public void VisitorManagementShowsAVisitorsChatHistoryAndHandsItsFilterToMassSending()
        {
            VisitorSays("o_vm", "访客乙", "想了解价格");
            ClientManageForm form;
            using (Host(out form))
            {
                // The history tab is open: the grid's first row, selected as the rows arrive, shows its last session there.
                Field<DZTabControl>(form, "Tab_Info").SelectedTab = Field<TabPage>(form, "TabP_ChatContent");
                Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(form, "Cmb_FilterList").SearchKeyword = "访客乙";
                Call(form, "Btn_HistoryContactSearch_Click", null, EventArgs.Empty);
                DataGridView grid = Field<DataGridView>(form, "DGV_Main");
                // The filter must narrow the grid to exactly this visitor's row.
                Pump(() => grid.Rows.Count == 1 && (string)grid.Rows[0].Cells["ID"].Value == "o_vm");

                // The tab's Tag holds the session object once it has loaded.
                Pump(() => Field<TabPage>(form, "TabP_ChatContent").Tag is WeiXinHistorySessionInFo);
                WeiXinHistorySessionInFo session = (WeiXinHistorySessionInFo)Field<TabPage>(form, "TabP_ChatContent").Tag;
                Assert.Contains(session.MessageList, m => m.Content == "想了解价格");

                ModuleCommandEventArgs sent = null;
                EventHandler<ModuleCommandEventArgs> listen = (o, e) => sent = e;
                // The listener is attached only around the click, so commands raised elsewhere are
                // not caught; if no command is raised, sent stays null and the asserts below fail.
                ModuleManager.Instance.CommandPending += listen;
                Call(form, "Btn_MassMessage_Click", null, EventArgs.Empty);
                ModuleManager.Instance.CommandPending -= listen;
                Assert.Equal("MassSendingModule", sent.ModuleName);
                Assert.Equal("StartMassMessageTask", sent.Command);
                // The mass-sending task receives the current filter, with the search keyword as
                // its select value.
                Assert.Equal("访客乙", ((GuestFileterParam)sent.Parameter).SelectValue);
            }
        }

        [Fact]
        public void OpeningAnotherClientKeepsThePaintedPhotoWholeUntilTheSwap()
        {
            VisitorSays("o_photo35a", "头像甲", "你好");
            VisitorSays("o_photo35b", "头像乙", "你好");
            using (Form window = new Form())
            {
                ClientViewBig view = new ClientViewBig();
                window.Controls.Add(view);
                window.Show();
                ClientHeader header = Field<ClientHeader>(view, "CH");
                view.Update(WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_photo35a", "wxapp1"), "wxapp1");
                // Waits until the first visitor's photo has been built.
                Pump(() => Field<System.Drawing.Bitmap>(header, "_headImg") != null);
                System.Drawing.Bitmap shown = Field<System.Drawing.Bitmap>(header, "_headImg");
                view.Update(WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_photo35b", "wxapp1"), "wxapp1");
                // The next photo is built on a background task; the UI thread, which paints the shown one, swaps it in.
                System.Threading.Thread.Sleep(1000);
                // The old bitmap must still be the current one after that wait.
                Assert.Same(shown, Field<System.Drawing.Bitmap>(header, "_headImg"));
                // Finally the swap happens, replacing the bitmap with a new object.
                Pump(() => Field<System.Drawing.Bitmap>(header, "_headImg") != shown);
            }
        }

        [Fact]
        public void CrmBatchInviteLeavesTheVisitorsAddressAlone()
        {
            VisitorSays("o_addr35a", "地址甲", "你好");
            VisitorSays("o_addr35b", "地址乙", "你好");
            Dictionary<string, string> visitors = new Dictionary<string, string> { { "o_addr35a", "wxapp1" }, { "o_addr35b", "wxapp1" } };
            using (MultiInventForm form = new MultiInventForm(visitors))
            {
                form.Show();
                // Waits until both visitors' details have loaded into the form.
                Pump(() => Field<List<WeiXinClientInFo>>(form, "_clientInfos").Count == 2);
            }
            foreach (string id in visitors.Keys)
            {
                WeiXinClientInFo held = CompanyServer.Store.FindFollower("wxapp1", id).Info;
                WeiXinClientInFo shown = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(id, "wxapp1");
                // Province, city and union ID are joined so that one check covers all three fields
                // against the server's record.
                Assert.Equal(held.Province + held.City + held.UnionID, shown.Province + shown.City + shown.UnionID);
            }
        }

        [Fact]
        public void ANewOwnerShowsInTheDetailPaneAtOnceAndTheOldOneCanBeSetBack()
        {
            VisitorSays("o_owner35", "换主访客", "你好");
            WeiXinInfoManager manager = WeiXinInfoManager.CreateInstance();
            // Gives the client owner U2 and reads it back with the extra true argument, then
            // changes the owner to U3.
            manager.SetWeixinLastUser("o_owner35", "wxapp1", "U2", "客服一");
            manager.GetClientWeiXinInfo("o_owner35", "wxapp1", true);
            manager.SetWeixinLastUser("o_owner35", "wxapp1", "U3", "客服二");
            using (Form window = new Form())
            {
                ClientViewBig view = new ClientViewBig();
                window.Controls.Add(view);
                window.Show();
                // The client opened twice in the pane, then the old owner picked in its combo: one save.
                view.Update(manager.GetClientWeiXinInfo("o_owner35", "wxapp1"), "wxapp1");
                // The same client is opened twice in the pane before the owner is changed.
                view.Update(manager.GetClientWeiXinInfo("o_owner35", "wxapp1"), "wxapp1");
                Assert.Equal("客服二", Field<Control>(view, "Cmb_Users").Text);
                int saves = 0;
                // Counts only owner-change events for this client.
                EventHandler<ClientUserChangedEventArgs> saved = (o, e) => saves += e.ClientID == "o_owner35" ? 1 : 0;
                manager.ClientUserChangedEvent += saved;
                // Picking U2 from the user list in the combo is the change a user would make.
                Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(view, "Cmb_Users").SelectedItem = ShellBllGlobal.AllUserList.Find(n => n.UserID == "U2");
                Pump(() => CompanyServer.Store.FindFollower("wxapp1", "o_owner35").Info.LastUserID == "U2");
                // Waits a while after the server shows U2 so that any second save would already
                // have raised its event.
                System.Threading.Thread.Sleep(500);
                manager.ClientUserChangedEvent -= saved;
                // Opening the client twice must still give exactly one save for the one pick.
                Assert.Equal(1, saves);
            }
        }
    }
}
