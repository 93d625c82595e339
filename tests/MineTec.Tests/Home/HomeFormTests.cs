using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.HomeInfoBLL.Manage;
using MineTec.HomeInfoModule;
using MineTec.ShellBLL;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.Home
{
    /// <summary>
    /// The home page signed in as agent1 (U2) against the company server stand-in, fed by packages that reach it
    /// through ShellBllGlobal.GotCompanyPack as the poll hands them out.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class HomeFormTests : IClassFixture<SignedInAgentFixture>
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static HomeForm _form;

        /// <summary>One home page for the run, as the host keeps one: each stays subscribed to the managers' events.</summary>
        static HomeForm Open()
        {
            Assert.Equal("U2", ShellBllGlobal.User.UserID);
            if (_form == null)
            {
                _form = new HomeForm();
                _form.Show();
            }
            return _form;
        }

        /// <summary>Today's figures: 3 sessions of mine (U2) and 4 of a colleague (U3); the given colleagues online.</summary>
        static void RaiseTodaysPack(params CacheUserParam[] online)
        {
            var pack = new CompanyPackeModel();
            pack.UserList.AddRange(online);
            pack.UserSessionStatistics.Add(new UserSessionStatisticsRecord { UserID = "U2", EndReceptionCount = 3, TotalGuestCount = 2, TotalFirstCount = 1, EfficaciousCount = 2, PhoneCount = 1, MissCount = 2, TotalResponseTime = 30, TotalResponseCount = 3 });
            pack.UserSessionStatistics.Add(new UserSessionStatisticsRecord { UserID = "U3", EndReceptionCount = 4, TotalGuestCount = 5, EfficaciousCount = 3, MissCount = 5 });
            var subscribers = (MulticastDelegate)typeof(ShellBllGlobal).GetField("GotCompanyPack", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (ShellBllGlobal.GotCompanyPackEventHandler handler in subscribers.GetInvocationList())
            {
                handler(null, new CompanyPackEventArgs { CompanyPackeModel = pack });
            }
        }

        /// <summary>The texts of one of the form's data rows (_drTotal, _drMine), once the UI thread has drawn them.</summary>
        static string[] Row(HomeForm form, string field, Func<string[], bool> ready)
        {
            string[] texts = null;
            var end = DateTime.Now.AddSeconds(15);
            do
            {
                Application.DoEvents();
                var row = typeof(HomeForm).GetField(field, Private).GetValue(form) as DZDataRow;
                var cells = row == null ? null : typeof(DZDataRow).GetField("_cellList", Private).GetValue(row) as List<CellTemplate>;
                texts = cells == null ? null : cells.Select(c => c.Text).ToArray();
                if (texts != null && ready(texts)) break;
                Thread.Sleep(20);
            } while (DateTime.Now < end);
            return texts;
        }

        /// <summary>A click as the mouse gives it (the DZButtons are not selectable, so PerformClick does nothing).</summary>
        static void Click(HomeForm form, string name)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(Find<Button>(form, name), new object[] { EventArgs.Empty });
        }

        static T Find<T>(HomeForm form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CountersShowTheWholeCompanyAgainstTheSignedInAgent()
        {
            var form = Open();
            RaiseTodaysPack();

            // Sessions, visitors, first visits, valid sessions, phone numbers, phone rate.
            Assert.Equal(new[] { "全部", "7", "8", "1", "5", "1", "14.29%" }, Row(form, "_drTotal", t => t[1] == "7"));
            Assert.Equal(new[] { "我的", "3", "3", "1", "2", "1", "33.33%" }, Row(form, "_drMine", t => t[1] == "3"));
            Assert.Equal("2", Find<Label>(form, "Lab_MissCount").Text);
            Assert.Equal("10\"", Find<Label>(form, "Lab_RespondTime").Text);
        }

        [Fact]
        public void StripShowsWhatCameBeforeThePageHadAHandle()
        {
            MineTec.CommunicationBLL.Manage.UserManager.Instance.Initialize();
            // not disposed: a page stays subscribed to the managers' events, and a disposed one would stop their later handlers
            var form = new HomeForm();
            // as after a restart: a colleague online and today's figures reach the page before it is first shown
            RaiseTodaysPack(new CacheUserParam { UserID = "U3", UserOnlineStatus = UserOnlineStatusOption.OnLine });
            form.Show();
            Jobs.Management.ManagementTests.Pump(() => Find<Label>(form, "Lab_OnlineCount").Text == "2"
                && Find<Label>(form, "Lab_MissCount").Text == "2" && Find<Label>(form, "Lab_RespondTime").Text == "10\"");
            form.Hide();
        }

        [Fact]
        public void VisitorCountsShowWhatCameBeforeThePageHadAHandle()
        {
            var center = ConversationCenter.Instance;
            var form = new HomeForm();
            // as after a restart, all before the page is first shown: a follower waits, one is served, one left unanswered;
            // CommunicationForm, hosted beside it, loads the lists and the poll brings the sessions
            Jobs.Visitors.VisitorJobs.Follower("o_loadwait", "等待");
            Jobs.Visitors.VisitorJobs.Served("o_loadserved", "已接");
            Jobs.Visitors.VisitorJobs.Served("o_loadleft", "留言");
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_loadleft");
            center.Initialize();
            center.GetAllLeaveMessageContact();
            Jobs.Modules.ModulesTests.PollOnce();
            Jobs.Management.ManagementTests.Pump(() => center.Conversations.Exists(c => c.ClientID == "o_loadserved") && center.LeaveMessageContacts.Exists(c => c.ClientID == "o_loadleft"));
            form.Show();
            Func<ConversationState[], string> count = states => center.Conversations.Count(c => states.Contains(c.ConversationState)).ToString();
            Jobs.Management.ManagementTests.Pump(() => Find<Label>(form, "Lab_Waitting").Text == count(new[] { ConversationState.Waitting })
                && Find<Label>(form, "Lab_DoingAll").Text == count(new[] { ConversationState.Doing, ConversationState.Others })
                && Find<Label>(form, "Lab_LeaveMessageAll").Text == center.LeaveMessageContacts.Count.ToString());
            form.Hide();
        }

        [Fact]
        public void YesterdayButtonShowsTheReportServicesFiguresAndTodayBringsThePackBack()
        {
            var form = Open();
            RaiseTodaysPack();
            Row(form, "_drTotal", t => t[1] == "7");

            Click(form, "Btn_Yesterday");
            // The stand-in holds no sessions from yesterday.
            Assert.Equal("0", Row(form, "_drTotal", t => t[1] != "7")[1]);
            Assert.Equal(0, HomeInfoManager.CreateInstance().GetYesterdayData().TotalRecord.SessionCount);
            Assert.False(Find<Label>(form, "Lab_TotalSession").Visible);

            Click(form, "Btn_Today");
            Assert.Equal("7", Row(form, "_drTotal", t => t[1] == "7")[1]);
        }

        [Fact]
        public void TodayBeforeTheFirstFiguresShowsZerosAfterYesterday()
        {
            // not disposed, as above; no package has reached this page yet
            var form = new HomeForm();
            form.Show();
            Click(form, "Btn_Yesterday");
            Click(form, "Btn_Today");
            Assert.Equal("0", Row(form, "_drTotal", t => t[1] == "0")[1]);
            Assert.Equal("0", Row(form, "_drMine", t => t[1] == "0")[1]);
            form.Hide();
        }

        [Fact]
        public void TotalSessionsAreTodaysSessionsByTheTimeTheFlowChanges()
        {
            var form = Open();
            // A follower who came and left today, then a new one.
            using (var client = new System.Net.WebClient())
            {
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/message?appId=wxapp1&openId=o_flow1&content=hi", "");
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/close?appId=wxapp1&openId=o_flow1", "");
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/message?appId=wxapp1&openId=o_flow2&content=hi", "");
            }
            int read = -1;
            EventHandler<FlowChangedEventArgs> reader = (s, e) => read = ShellBllGlobal.TotalSessionCount;
            ShellBllGlobal.FlowChanged += reader;
            try
            {
                Jobs.Modules.ModulesTests.PollOnce();
            }
            finally
            {
                ShellBllGlobal.FlowChanged -= reader;
            }
            int today = CompanyServer.Store.Sessions.Count(s => s.StartTime >= DateTime.Today);
            Assert.Equal(today, read);
            Jobs.Management.ManagementTests.Pump(() => Find<Label>(form, "Lab_TotalSession").Text == today.ToString());
        }

        [Fact]
        public void LeaveMessageCountTakesAWaitingFollowerWhoLeavesWithinOnePoll()
        {
            var form = Open();
            var center = MineTec.CommunicationBLL.Manage.ConversationCenter.Instance;
            // What CommunicationForm, hosted beside it, does on load.
            center.Initialize();
            center.GetAllLeaveMessageContact();
            center.GetAllRecentContact();
            // a visitor whom nobody took is announced to those who may see public visitors, as an administrator
            bool wasAdmin = ShellBllGlobal.User.IsAdmin;
            ShellBllGlobal.User.IsAdmin = true;
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    client.UploadString(CompanyServer.Program.BaseUrl + "sim/message?appId=wxapp1&openId=o_gone&content=hi", "");
                    Jobs.Modules.ModulesTests.PollOnce();
                    Jobs.Management.ManagementTests.Pump(() => center.Conversations.Exists(c => c.ClientID == "o_gone"));
                    client.UploadString(CompanyServer.Program.BaseUrl + "sim/close?appId=wxapp1&openId=o_gone", "");
                }
                // the poll hands the package to its subscribers asynchronously
                Jobs.Modules.ModulesTests.PollOnce();
                Jobs.Management.ManagementTests.Pump(() => center.LeaveMessageContacts.Exists(c => c.ClientID == "o_gone"));
                Jobs.Management.ManagementTests.Pump(() => Find<Label>(form, "Lab_LeaveMessageAll").Text == center.LeaveMessageContacts.Count.ToString());
            }
            finally
            {
                ShellBllGlobal.User.IsAdmin = wasAdmin;
            }
        }

        [Fact]
        public void AnAgentsLeaveCountLeavesOutTheUnassignedFollowersHeMayNotSee()
        {
            var form = Open();
            var center = MineTec.CommunicationBLL.Manage.ConversationCenter.Instance;
            center.Initialize();
            center.GetAllLeaveMessageContact();
            center.GetAllRecentContact();
            Assert.False(AuthMange.CanViewPublic());
            // one follower whom nobody took and one whom agent1 took; both leave unanswered
            Jobs.Visitors.VisitorJobs.Follower("o_unseen", "无人接");
            Jobs.Visitors.VisitorJobs.Served("o_taken", "已接");
            Jobs.Modules.ModulesTests.PollOnce();
            Jobs.Management.ManagementTests.Pump(() => center.Conversations.Exists(c => c.ClientID == "o_taken"));
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_unseen");
            Jobs.Visitors.VisitorJobs.Sim("POST", "close?appId=wxapp1&openId=o_taken");
            Jobs.Modules.ModulesTests.PollOnce();
            Jobs.Management.ManagementTests.Pump(() => center.LeaveMessageContacts.Exists(c => c.ClientID == "o_taken"));
            Jobs.Management.ManagementTests.Pump(() => Find<Label>(form, "Lab_LeaveMessageAll").Text == center.LeaveMessageContacts.Count.ToString());
            Assert.DoesNotContain(center.LeaveMessageContacts, c => c.ClientID == "o_unseen");
        }

        [Fact]
        public void YesterdaysRankingKeepsAColleagueWhomTheUserListLacks()
        {
            var manager = HomeInfoManager.CreateInstance();
            var cache = typeof(HomeInfoManager).GetField("_yesterdayData", Private);
            // agent3 (U4) served a follower yesterday, but this client's user list no longer holds him
            var session = new CompanySessionParam
            {
                ID = "S-o_yesterday", AppID = "wxapp1", ClientID = "o_yesterday", SessionStatus = SessionStatusOption.UserCloseSession, UserID = "U4",
                StartTime = DateTime.Today.AddDays(-1).AddHours(10), IsFirst = true, SendMessageCount = 1, ReceiveMessageCount = 1, MessageList = new List<TickMessageParam>()
            };
            var colleague = ShellBllGlobal.AllUserList.Find(u => u.UserID == "U4");
            lock (CompanyServer.Store.Lock) CompanyServer.Store.Sessions.Add(session);
            ShellBllGlobal.AllUserList.Remove(colleague);
            cache.SetValue(manager, null);
            try
            {
                var first = manager.GetYesterdayData().Top3List[0];
                Assert.Equal("U4", first.UserID);
                Assert.Equal("未知客服", first.UserName);
            }
            finally
            {
                ShellBllGlobal.AllUserList.Add(colleague);
                lock (CompanyServer.Store.Lock) CompanyServer.Store.Sessions.Remove(session);
                cache.SetValue(manager, null);
            }
        }
    }
}
