/*
 * Drives the signed-in agent's CommunicationForm through live conversation flows: waiting with a
 * notice, accepting, refusing a transfer, reply timers, transcripts, pinning, recent and closed
 * contacts, saved history filters and separate chat windows. Form creates one window on first use
 * and keeps it in a static field, so all tests of the class share it. The class fixture's Dispose
 * stops the poll and closes notices once the class finishes. Visitors are played over HTTP calls
 * to the server's sim endpoints, or by store calls made under the store lock. The form learns of
 * them only through the poll, so tests wait with WaitFor, which pumps the UI message loop. Private
 * fields and handlers are reached through the Field and Call reflection helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.NotifyForms;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.Tests.Shell;
using MineTec.WeiXinModel.ClientModel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MineTec.Tests.Jobs.Conversations
{
    /// <summary>
    /// Jobs 2, 3, 4, 14, 15 and 16: agent1's CommunicationForm, fed by the poll, receives, opens, accepts, keeps and
    /// separates conversations; followers are played through the stand-in's /sim/ calls.
    /// </summary>
    public class ConversationJobsTests : IClassFixture<ConversationJobsTests.Window>
    {
        /// <summary>
        /// Only non-public instance members match these flags. Static and public members are not
        /// found through them.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit creates a new test class instance for each test, so the shared window has to live
        /// in a static field.
        /// </summary>
        static CommunicationForm _form;

        /// <summary>Once this class is done, its notices close and the poll stops, so later tests share no busy cache.</summary>
        public class Window : IDisposable
        {
            public void Dispose()
            {
                // If no test built the form, there is nothing to stop or close.
                if (_form == null) return;
                StandIn.StopPoll();
                // ToList copies the open notices first, because closing a form changes OpenForms
                // while it is being enumerated.
                foreach (var notice in Application.OpenForms.OfType<BaseNotifyForm>().ToList()) notice.Close();
                _form = null; // the window stays: under Mono, closing it ends the modal loops of later dialogs
            }
        }

        /// <summary>agent1 signed in, CommunicationForm shown and the poll started, as the start does it.</summary>
        static CommunicationForm Form()
        {
            if (_form == null)
            {
                Assert.Equal("1", StandIn.SignIn());
                _form = new CommunicationForm();
                _form.Show();
                ShellBllGlobal.ConnectToServer();
            }
            return _form;
        }

        static string Sim(string method, string pathAndQuery)
        {
            // UTF-8 is set so that Chinese content in queries and answers survives the round trip.
            using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                string url = CompanyServer.Program.BaseUrl + "sim/" + pathAndQuery;
                // POST uploads an empty body. Any other method is sent as a plain download.
                return method == "POST" ? web.UploadString(url, "") : web.DownloadString(url);
            }
        }

        static void Visit(string openId, string content)
        {
            // Only the content is escaped. The open ID also serves as the nickname and goes into
            // the query unescaped.
            Sim("POST", "message?appId=wxapp1&openId=" + openId + "&nickName=" + openId + "&content=" + Uri.EscapeDataString(content));
        }

        /// <summary>The stand-in's open or last session with the follower.</summary>
        static JToken Session(string openId)
        {
            // Last throws if the server has no session for the follower, which fails the calling
            // test.
            return JObject.Parse(Sim("GET", "state"))["Sessions"].Last(s => (string)s["ClientID"] == openId);
        }

        /// <summary>Pumps the UI thread until the condition holds (the poll runs every 2 s).</summary>
        static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(50);
            }
            // A last check after the deadline counts a condition that became true during the final
            // sleep.
            return condition();
        }

        static T Field<T>(object owner, string name)
        {
            // The helper walks up the base types, because a lookup on the derived type does not
            // return private fields declared on its base classes.
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Private);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        static void Call(object owner, string name, params object[] args)
        {
            // Unlike Field, this lookup uses only the runtime type. Exceptions thrown by the
            // invoked method arrive wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, Private).Invoke(owner, args);
        }

        /// <summary>0 waiting, 1 being served, 2 online, 3 leave-message.</summary>
        static ContactCardList Group(int index)
        {
            return Field<List<ContactCardList>>(Form(), "MyContactGroupList")[index];
        }

        static ContactCard WaitCard(ContactCardList list, string openId)
        {
            // On timeout, the failure message names the list by its title button text.
            Assert.True(WaitFor(() => list.FindContactCardByID(openId) != null), openId + " has no card in " + list.Btn_ContactTitle.Text);
            return list.FindContactCardByID(openId);
        }

        /// <summary>The transcript HTML that the chat panel loaded for the conversation (it wraps it in the page template).</summary>
        static string Transcript(Conversation conversation)
        {
            // A transcript that has not loaded yet reads as empty, so Contains can be polled
            // safely.
            return conversation.Content ?? "";
        }

        [Fact]
        public void A_new_visitor_waits_with_a_notice_and_one_who_leaves_unanswered_becomes_a_leave_message()
        {
            Form();
            Visit("o_ja_new", "有人在吗");
            WaitCard(Group(0), "o_ja_new");
            // Besides the waiting card, a waiting notice must be open for this visitor's
            // conversation.
            Assert.Contains(Application.OpenForms.OfType<WaittingNotifyForm>(), n => Field<Conversation>(n, "_conversation").ClientID == "o_ja_new");

            // taken but left before any answer: a leave-message contact of agent1's
            Assert.True(Group(0).FindContactCardByID("o_ja_new").Conversation.Accept());
            WaitCard(Group(1), "o_ja_new");
            Sim("POST", "close?appId=wxapp1&openId=o_ja_new");
            Assert.True(WaitFor(() => Group(1).FindContactCardByID("o_ja_new") == null));
            // closed by the follower, it is no longer served: its menu offers the deletion
            var left = WaitCard(Group(3), "o_ja_new");
            // Available is checked rather than Visible, because Visible reads false for items of a
            // menu that is not shown.
            Assert.True(left.CardMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == "删除此联系人").Available);
        }

        [Fact]
        public void The_counter_stops_at_the_reply_and_starts_again_at_the_next_message()
        {
            Form();
            Visit("o_ja_count", "等回复");
            Assert.True(WaitCard(Group(0), "o_ja_count").Conversation.Accept());
            var card = WaitCard(Group(1), "o_ja_count");
            // A reply timer is expected to exist while the visitor awaits an answer.
            Assert.True(WaitFor(() => Field<System.Timers.Timer>(card, "_timeCounter") != null), "counting");
            card.Conversation.SendMsg("马上来", false, false);
            Assert.True(WaitFor(() => Field<System.Timers.Timer>(card, "_timeCounter") == null), "stopped at the reply");
            Visit("o_ja_count", "还有一个问题");
            Assert.True(WaitFor(() => Field<System.Timers.Timer>(card, "_timeCounter") != null), "counting again");
            // NotResponseTime must have been reset by the new message, so it lies less than a
            // minute back.
            Assert.True(DateTime.Now - card.Conversation.NotResponseTime < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void Opening_a_card_shows_the_transcript_the_visitor_info_and_the_track()
        {
            var form = Form();
            Visit("o_ja_open", "我想问一下价格");
            // Clicking the waiting card opens it in the chat panel, whose conversation must then
            // carry the visitor's message.
            Assert.True(Group(0).InvokeContactCardClick(WaitCard(Group(0), "o_ja_open").Conversation.ClientID));
            var chat = Field<ChatPanel>(form, "ChatPanel");
            Assert.True(WaitFor(() => Transcript(Field<Conversation>(chat, "_conversation")).Contains("我想问一下价格")));
            var info = Field<ClientInfoView>(chat, "_clientInfoView");
            // The visitor-info view must hold this visitor's record, and not the record of an
            // earlier card.
            Assert.True(WaitFor(() => Field<WeiXinClientInFo>(info, "weixinClientInfo") != null && Field<WeiXinClientInFo>(info, "weixinClientInfo").OpenID == "o_ja_open"));

            // once served, the track tab shows what the agent sent
            var conversation = WaitCard(Group(0), "o_ja_open").Conversation;
            Assert.True(conversation.Accept());
            Assert.True(Group(1).InvokeContactCardClick(WaitCard(Group(1), "o_ja_open").Conversation.ClientID));
            // Once served, the card sits in group 1, so its conversation is taken again from
            // there.
            conversation = WaitCard(Group(1), "o_ja_open").Conversation;
            conversation.SendMsg("您好，价格请看菜单", false, false);
            Assert.True(WaitFor(() => conversation.MessageList.Exists(m => m.Content == "您好，价格请看菜单")));
            var tabs = Field<Minetec.BaseUI.BaseControl.DZTabControl>(chat, "Tab_ChatExtand");
            // The track tab is selected before UpdateTrack is invoked. The sent reply is then
            // looked for in the browser's Tag.
            tabs.SelectedTab = Field<TabPage>(chat, "TabP_Track");
            Call(chat, "UpdateTrack");
            Assert.Contains("您好，价格请看菜单", (string)Field<DZWebBrowser>(chat, "web_Track").Tag);
        }

        [Fact]
        public void A_followers_image_is_downloaded_and_found_again_as_its_local_copy()
        {
            Form();
            var jpg = new MemoryStream();
            using (var bitmap = new System.Drawing.Bitmap(64, 48))
            {
                System.Drawing.Graphics.FromImage(bitmap).Clear(System.Drawing.Color.Orange);
                bitmap.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            // The bytes go through VisitorJobs.Sim, whose overload takes a body. The local Sim
            // here always posts an empty one.
            MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("POST", "message?appId=wxapp1&openId=o_ja_img&nickName=o_ja_img&msgType=image", jpg.ToArray());
            Assert.True(Group(0).InvokeContactCardClick(WaitCard(Group(0), "o_ja_img").Conversation.ClientID));
            // the chat panel downloads it (the key URL-decoded); the transcript builder reads the same key as JSON
            var conversation = WaitCard(Group(0), "o_ja_img").Conversation;
            // The wait holds once some image message has a local file for the key stored as its
            // content.
            Assert.True(WaitFor(() => conversation.MessageList.Exists(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.image
                && File.Exists(MediaMsgManager.GetLocalFile("wxapp1", "o_ja_img", m.Content)))));
        }

        [Fact]
        public void Accepting_takes_the_waiting_visitor_and_refusing_a_transfer_hands_it_back()
        {
            var form = Form();
            Visit("o_ja_accept", "请接待");
            var card = WaitCard(Group(0), "o_ja_accept");
            Assert.True(Group(0).InvokeContactCardClick("o_ja_accept"), "click");
            // The accept handler is invoked directly. The session's UserID must then be U2, the
            // signed-in agent.
            Call(Field<ChatPanel>(form, "ChatPanel"), "Btn_Accept_Click", null, EventArgs.Empty);
            Assert.Equal("U2", (string)Session("o_ja_accept")["UserID"]);
            WaitCard(Group(1), "o_ja_accept");

            // agent2 serves a visitor and transfers it to agent1, who refuses from the notice
            Visit("o_ja_refuse", "转给别人");
            // The session ID is needed for the store calls that play the second agent, U3.
            string sessionId = (string)Session("o_ja_refuse")["ID"];
            WaitCard(Group(0), "o_ja_refuse");
            // The store calls return null on success. Once U3 takes the session, the waiting card
            // goes away at the next poll.
            Assert.Null(CompanyServer.Store.Reception("U3", "U3", sessionId));
            Assert.True(WaitFor(() => Group(0).FindContactCardByID("o_ja_refuse") == null));
            // U3 hands the session to U2 with a reason, which the notice must show.
            Assert.Null(CompanyServer.Store.Transfer("U3", "U2", sessionId, "请帮忙"));
            TransferNotifyForm notice = null;
            // The notice is picked out by the conversation it holds, because other transfer
            // notices may be open.
            Assert.True(WaitFor(() => (notice = Application.OpenForms.OfType<TransferNotifyForm>().FirstOrDefault(n => Field<Conversation>(n, "_conversation").ClientID == "o_ja_refuse")) != null), "transfer notice");
            Assert.Equal("请帮忙", Field<Minetec.BaseUI.BaseControl.DZLable>(notice, "Lab_Reason").Text);
            Call(notice, "Btn_Refuse_Click", null, EventArgs.Empty);
            var back = Session("o_ja_refuse");
            // Refusing must return the session to U3 with status UserReception.
            Assert.Equal("U3", (string)back["UserID"]);
            Assert.Equal("UserReception", (string)back["Status"]);
        }

        [Fact]
        public void Accepting_from_the_notice_leaves_the_window_free_and_then_opens_the_card_on_its_thread()
        {
            Form();
            Visit("o_ja_notice", "能接一下吗");
            WaittingNotifyForm notice = null;
            Assert.True(WaitFor(() => (notice = Application.OpenForms.OfType<WaittingNotifyForm>().FirstOrDefault(n => Field<Conversation>(n, "_conversation").ClientID == "o_ja_notice")) != null), "notice");
            Thread ui = Thread.CurrentThread;
            string opened = null;
            // The handler records the parameter only when the event is raised on the UI thread, so
            // an open started from another thread would not count.
            EventHandler<MineTec.ShellBLL.EventArgs.ModuleCommandEventArgs> listen = (s, e) => { if (Thread.CurrentThread == ui) opened = (string)e.Parameter; };
            ModuleManager.Instance.CommandPending += listen;
            try
            {
                DateTime clicked = DateTime.Now;
                Call(notice, "Btn_Accept_Click", null, EventArgs.Empty);
                // The click must return within a second. The card may open later, while WaitFor
                // pumps messages.
                Assert.True(DateTime.Now - clicked < TimeSpan.FromSeconds(1), "the click returns at once");
                Assert.True(WaitFor(() => opened == "o_ja_notice"), "the card opens");
            }
            finally
            {
                // The handler is detached in the finally block, so later commands do not reach
                // this test's variable.
                ModuleManager.Instance.CommandPending -= listen;
            }
        }

        static void Menu(ContactCard card, string item)
        {
            // A menu click is simulated by invoking the private handler with the item matched by
            // text. First throws if no item has that text.
            Call(card, "CardMenu_ItemClicked", card.CardMenu, new ToolStripItemClickedEventArgs(card.CardMenu.Items.Cast<ToolStripItem>().First(i => i.Text == item)));
        }

        [Fact]
        public void A_served_contact_is_pinned_and_a_finished_one_is_a_recent_contact_that_opens_its_history_and_is_deleted()
        {
            var form = Form();
            Visit("o_ja_pin", "先别走");
            Assert.True(WaitCard(Group(0), "o_ja_pin").Conversation.Accept());
            var served = WaitCard(Group(1), "o_ja_pin");
            // The card's own menu must also serve as its right-click menu.
            Assert.Same(served.CardMenu, served.ContextMenuStrip);
            Menu(served, "置顶");
            Assert.True(served.IsTop);

            // served and finished by agent1 between two polls (as from another seat): it arrives as a recent contact
            lock (CompanyServer.Store.Lock)
            {
                var session = CompanyServer.Store.VisitorMessage("wxapp1", "o_ja_recent", "o_ja_recent", "", WeiXinModel.MsgTypeOption.text, "上次的订单");
                Assert.Null(CompanyServer.Store.Reception("U2", "U2", session.ID));
                Assert.Null(CompanyServer.Store.AgentMessage("wxapp1", new WeiXinModel.ParamModel.WeiXinSendMessageParam { OpenID = "o_ja_recent", MsgType = WeiXinModel.MsgTypeOption.text, Content = "已经发货了", UserID = "U2" }, false));
                Assert.Null(CompanyServer.Store.Close("U2", session.ID, "", CompanyServer.Store.Closed));
            }
            var recent = Field<ContactCardList>(form, "RecentContactCardList");
            var card = WaitCard(recent, "o_ja_recent");
            Assert.True(recent.InvokeContactCardClick("o_ja_recent"));
            // Opening the recent card must load both the visitor's message and the agent's reply.
            // The current transcript is the failure message.
            Assert.True(WaitFor(() => Transcript(card.Conversation).Contains("上次的订单") && Transcript(card.Conversation).Contains("已经发货了")), Transcript(card.Conversation));

            Assert.Same(card.CardMenu, card.ContextMenuStrip);
            Menu(card, "删除此联系人");
            Assert.True(WaitFor(() => recent.FindContactCardByID("o_ja_recent") == null), "deleted card");
        }

        [Fact]
        public void An_unpinned_contact_older_than_the_rest_goes_below_the_pinned_ones()
        {
            Form();
            Visit("o_ja_unpin_old", "先来的");
            var older = WaitCard(Group(0), "o_ja_unpin_old").Conversation;
            Visit("o_ja_unpin_new", "后来的");
            var newer = WaitCard(Group(0), "o_ja_unpin_new").Conversation;
            using (var host = new System.Windows.Forms.Form())
            {
                // A separate list in its own host form keeps the main window's groups out of the
                // ordering check.
                var list = new ContactCardList { GroupType = ConversationState.Doing };
                host.Controls.Add(list);
                host.Show();
                var pinned = list.AddContact(newer);
                var card = list.AddContact(older);
                pinned.IsTop = true;
                card.IsTop = true;
                // The older card is pinned and then unpinned. It has to land below the pinned
                // newer one, at index 1 in both CList and the panel's controls.
                card.IsTop = false;
                Assert.Equal(new[] { "o_ja_unpin_new", "o_ja_unpin_old" }, list.CList.Select(c => c.Conversation.ClientID).ToArray());
                Assert.Same(card, Field<FlowLayoutPanel>(list, "Pan_ContactCards").Controls[1]);
                // The cards are removed before the host form is disposed.
                list.RemoveAll();
            }
        }

        [Fact]
        public void A_recent_contact_whose_last_message_is_an_image_reads_as_a_picture()
        {
            var form = Form();
            // served by agent1 and gone after sending an image, between two polls
            lock (CompanyServer.Store.Lock)
            {
                var session = CompanyServer.Store.VisitorMessage("wxapp1", "o_ja_pic", "o_ja_pic", "", WeiXinModel.MsgTypeOption.text, "看看这个");
                Assert.Null(CompanyServer.Store.Reception("U2", "U2", session.ID));
                CompanyServer.Store.VisitorMessage("wxapp1", "o_ja_pic", "o_ja_pic", "", WeiXinModel.MsgTypeOption.image, "{\"AppID\":\"wxapp1\",\"MediaID\":\"pic\"}");
                // The closing user is empty and the status is TimedOut. The last message is an
                // image, so LastWord must show [图片].
                Assert.Null(CompanyServer.Store.Close("", session.ID, "", CompanyServer.Store.TimedOut));
            }
            Assert.Equal("[图片]", WaitCard(Field<ContactCardList>(form, "RecentContactCardList"), "o_ja_pic").Conversation.LastWord);
        }

        [Fact]
        public void A_contact_served_and_then_closed_keeps_a_recent_card_that_offers_its_deletion()
        {
            var form = Form();
            Visit("o_ja_closed", "稍后再聊");
            Assert.True(WaitCard(Group(0), "o_ja_closed").Conversation.Accept());
            var conversation = WaitCard(Group(1), "o_ja_closed").Conversation;
            conversation.SendMsg("好的，回头联系", false, false);
            var recent = Field<ContactCardList>(form, "RecentContactCardList");
            // The recent card has to exist before the close, so the wait below checks that same
            // contact change state.
            WaitCard(recent, "o_ja_closed");
            conversation.Close("问题已解决");
            // After the close, the recent contact must be in the History state.
            Assert.True(WaitFor(() => recent.FindContactCardByID("o_ja_closed") != null && recent.FindContactCardByID("o_ja_closed").Conversation.IsRecentContact
                && recent.FindContactCardByID("o_ja_closed").Conversation.ConversationState == ConversationState.History), "closed recent contact");
            var card = recent.FindContactCardByID("o_ja_closed");
            Assert.Same(card.CardMenu, card.ContextMenuStrip);
            Assert.True(card.CardMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == "删除此联系人").Available);
        }

        [Fact]
        public void A_filter_saved_in_the_history_filter_form_is_listed_and_picks_the_visitors_it_found()
        {
            var form = Form();
            var list = Field<ComboBoxEx>(form, "Cmb_FilterList");
            // The list is opened and closed first, as a user would do before saving a filter.
            list.IsExpanded = true; // the user opens the list (to pick 自定义) before saving a filter
            list.IsExpanded = false;
            Visit("o_ja_saved", "按收藏找我");
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_ja_saved", "wxapp1", "U2", "agent1");
            // The visitor is assigned to U2 and tagged T3, so the tag filter below finds it.
            WeiXinInfoManager.CreateInstance().SetWeixinTagID("o_ja_saved", "wxapp1", new List<GuestTagInFo> { new GuestTagInFo { ID = "T3", Title = "老客户", GroupID = "G2" } });
            List<string> found;
            using (var filterForm = new HisContactFilterForm(new GuestFileterParam()))
            {
                filterForm.Show();
                var tags = Field<CheckableComboBoxEx>(filterForm, "Cmb_Tags");
                // The tag list loads after the form is shown, so the test waits for its data
                // source before checking an item.
                Assert.True(WaitFor(() => tags.DataSource != null));
                tags.CheckedItems = new object[] { ((List<GuestTagInFo>)tags.DataSource).Single(t => t.ID == "T3") };
                // Save is clicked once without a title and again with one. Only the outcome is
                // checked: the form reports a changed value.
                Call(filterForm, "Btn_AddFavorite_Click", null, EventArgs.Empty);
                Field<TextBox>(filterForm, "Txb_Title").Text = "今日老客户";
                Call(filterForm, "Btn_AddFavorite_Click", null, EventArgs.Empty);
                Assert.True(filterForm.ValueChanged);
                Call(filterForm, "Btn_Search_Click", null, EventArgs.Empty);
                int total;
                // The visitors found with the form's filter become the expected set for the saved
                // filter.
                found = ConversationCenter.Instance.GetHistoryContact(filterForm.Filter, 1, out total).Select(c => c.ClientID).ToList();
            }
            Assert.Contains("o_ja_saved", found);

            // as the filter button does once the form saved one: the list reloads, and picking the filter lists its visitors
            Call(form, "LoadSearchFilters");
            FilterConfigInFo saved = null;
            // Saved filters are listed with four leading spaces in their titles.
            Assert.True(WaitFor(() => (saved = list.Items.OfType<FilterConfigInFo>().FirstOrDefault(f => f.Title == "    今日老客户")) != null), "saved filter listed");
            list.IsExpanded = true;
            var overlay = Field<Minetec.BaseUI.BaseControl.CheckableCmb.ComboBoxOverlay>(list, "_overlay");
            // The open overlay must be at least the smaller of MaxHeight and the rows' height. For
            // example, 5 rows of 24 px under a MaxHeight of 300 need 120 px.
            Assert.True(overlay.Height >= Math.Min(list.MaxHeight, list.Items.Count * list.ItemHeight), "the open list shows its rows");
            list.IsExpanded = false;
            list.SelectedItem = saved;
            var cards = Field<List<ContactCardList>>(form, "HistoryContactCardList")[0].CList;
            // Picking the saved filter must fill the first history list with exactly the visitors
            // found above.
            Assert.True(WaitFor(() => cards.Count == found.Count && cards.All(c => found.Contains(c.Conversation.ClientID))), string.Join(",", cards.Select(c => c.Conversation.ClientID)));
        }

        [Fact]
        public void Commands_open_a_chat_window_for_a_live_visitor_and_a_history_window_for_a_past_one()
        {
            var form = Form();
            Visit("o_ja_window", "单独开个窗口");
            WaitCard(Group(0), "o_ja_window");
            form.ExecuteCommand("OpenChatWindow", "o_ja_window");
            // Single requires exactly one chat window for this visitor.
            var chat = Application.OpenForms.OfType<ChatForm>().Single(n => n.Conversation.ClientID == "o_ja_window");
            Assert.True(WaitFor(() => Transcript(chat.Conversation).Contains("单独开个窗口")));

            lock (CompanyServer.Store.Lock)
            {
                var session = CompanyServer.Store.VisitorMessage("wxapp1", "o_ja_past", "o_ja_past", "", WeiXinModel.MsgTypeOption.text, "以前问过的问题");
                Assert.Null(CompanyServer.Store.Close("", session.ID, "", CompanyServer.Store.TimedOut));
            }
            // The history command takes the open ID and the app ID joined by #.
            form.ExecuteCommand("OpenHistoryChatWindow", "o_ja_past#wxapp1");
            var container = Application.OpenForms.OfType<ChatFormContainer>().Single();
            var past = Field<List<ContactCardMini>>(container, "_miniCards").Single(n => n.Conversation.ClientID == "o_ja_past").Conversation;
            Assert.True(WaitFor(() => Transcript(past).Contains("以前问过的问题")), Transcript(past));
            // Both windows are closed, so later Single lookups do not find leftovers.
            container.Close();
            chat.Close();
        }
    }
}
