using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.HomeInfoModule;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;
using MineTec.Tests.Communication;
using MineTec.Tests.Shell;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using CompanyServer;
using Xunit;

namespace MineTec.Tests.Start
{
    /// <summary>
    /// The start as Program.Main joins it, against the company server stand-in: agent1 signed in through LoginManager
    /// (Shell/StandIn), the host window built from that sign-in's module list.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class StartTests : IClassFixture<SignedInAgentFixture>
    {
        static LoginManager SignedIn()
        {
            Assert.Equal("1", StandIn.SignIn());
            return (LoginManager)typeof(StandIn).GetField("_login", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>The stand-in's own record of a session, as its follower player reports it.</summary>
        static CompanySessionParam Session(string sessionID)
        {
            lock (Store.Lock)
            {
                return Store.Session(sessionID);
            }
        }

        /// <summary>A follower's text played into the stand-in; the conversation once the poll has brought it.</summary>
        static Conversation Arrives(string openID, string text)
        {
            string sessionID = Store.VisitorMessage("wxapp1", openID, string.Empty, string.Empty, MsgTypeOption.text, text).ID;
            Conversation conversation = null;
            Until(() => (conversation = ConversationCenter.Instance.Conversations.Find(c => c.ConversationID == sessionID)) != null);
            return conversation;
        }

        static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // the test thread holds the windows: what they marshal to it runs here, as in the program's message loop
                Application.DoEvents();
                Thread.Sleep(200);
            }
        }

        [Fact]
        public void SignInSetsTheUserAndTokenAndAWrongPasswordIsRefused()
        {
            SignedIn();
            Assert.Equal("U2", ShellBllGlobal.User.UserID);
            Assert.False(string.IsNullOrEmpty(ShellBllGlobal.GetAccessToken()));

            LoginManager refused = new LoginManager();
            Assert.Equal("0,您输入的密码有误，请重新输入", refused.Login("test", "agent2", "wrong", string.Empty, false, false, 0));
            refused.UnLockUserPerfile();
            Assert.Equal("U2", ShellBllGlobal.User.UserID);
        }

        static Form _host;

        /// <summary>The program's main window, built once and left open: under Mono, closing a window that holds a
        /// CommunicationForm ends the modal loops of later dialogs.</summary>
        static Form Host()
        {
            return _host ?? (_host = MineTec.CommunicationModule.Program.CreateMainWindow(SignedIn().moduleList));
        }

        [Fact]
        public void HostBuildsThePermittedModulesAndRoutesCommandsToThem()
        {
            Form mainWindow = Host();
            {
                TabControl tabs = mainWindow.Controls.OfType<TabControl>().Single();
                // a non-admin of a company on trial: every module but monitoring and mass sending, in ModuleIndex order
                Assert.Equal(new[] { "首页", "会话", "历史记录", "好友对话", "访客管理", "CRM" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.IsType<CommunicationForm>(tabs.SelectedTab.Tag);

                tabs.SelectedIndex = 0;
                ModuleManager.Instance.SendCommand("CommunicationModule", "OpenChatWindow", "o_li", true);
                Assert.IsType<CommunicationForm>(tabs.SelectedTab.Tag);
                Application.OpenForms.OfType<ChatForm>().Single(f => f.Conversation.ClientID == "o_li").Dispose();
            }
        }

        static Control Field(object owner, string name)
        {
            return (Control)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The module form of the given class, its page brought to the front, and that page on screen.</summary>
        static TForm Front<TForm>(TabControl tabs, out Rectangle page)
        {
            TabPage tabPage = tabs.TabPages.Cast<TabPage>().Single(p => p.Tag is TForm);
            tabs.SelectedTab = tabPage;
            Application.DoEvents();
            page = tabPage.RectangleToScreen(tabPage.ClientRectangle);
            return (TForm)tabPage.Tag;
        }

        static Rectangle OnScreen(Control control)
        {
            Application.DoEvents();
            return control.Parent.RectangleToScreen(control.Bounds);
        }

        [Fact]
        public void ShownWindowHoldsThePagesControls()
        {
            Form mainWindow = Host();
            TabControl tabs = mainWindow.Controls.OfType<TabControl>().Single();
            mainWindow.Show();
            try
            {
                Rectangle page;
                // the conversation page's bar with 接待, 发送 and 预约邀请
                Rectangle bar = OnScreen(Field(Field(Front<CommunicationForm>(tabs, out page), "ChatPanel"), "Pan_Bottom"));
                Assert.True(page.Contains(bar), bar + " leaves the page");
                // 访客管理's visitor panel, its tags at its foot
                Rectangle visitor = OnScreen(Field(Front<ClientManageForm>(tabs, out page), "_clientInfoView"));
                Assert.True(visitor.Bottom <= page.Bottom, visitor + " leaves the page");
                // CRM's visitor form, opened by its expand button: its tags
                ClientManageFormNew crm = Front<ClientManageFormNew>(tabs, out page);
                ((Button)Field(crm, "Btn_Expand")).PerformClick();
                Rectangle tags = OnScreen(Field(Field(Field(crm, "_clientInfoForm"), "_clientInfoView"), "FPan_Tags"));
                Assert.True(tags.Bottom <= page.Bottom, tags + " leaves the page");
            }
            finally
            {
                mainWindow.Hide();
            }
        }

        [Fact]
        public void ServerNoticeOfChangedRepliesReloadsTheShownQuickReplies()
        {
            Form mainWindow = Host();
            mainWindow.Show();
            try
            {
                Rectangle page;
                ChatPanel panel = (ChatPanel)Field(Front<CommunicationForm>(mainWindow.Controls.OfType<TabControl>().Single(), out page), "ChatPanel");
                string id = Guid.NewGuid().ToString("N");
                // a colleague's new group reaches the server, and its notice the poll (DealServerNotify)
                Assert.True(new ShortCutReplyManager().UpdateReplyGroup(new List<ShortcutReplyGroupInFo> { new ShortcutReplyGroupInFo { ID = id, Title = "新知识",
                    ShortcutReplyList = new List<ShortcutReplyInFo> { new ShortcutReplyInFo { ID = "r" + id, GroupID = id, Title = "新回复", Content = "新回复" } } } }));
                ShellBllGlobal.AddCacheCommand("CommunicationModule", "UpdateReply");
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(n => new[] { n }.Concat(all(n)));
                Jobs.Management.ManagementTests.Pump(() => all(panel._replyView).OfType<ReplyItem>().Any(r => r.ReplyInfo.ID == "r" + id));
            }
            finally
            {
                mainWindow.Hide();
            }
        }

        [Fact]
        public void HomePageShowsTheTotalThatAPollBroughtBeforeTheWindowHadAHandle()
        {
            // as at the start, where the first poll runs before Application.Run: a window with the home page alone, left
            // open (a disposed home page stays subscribed to the counts)
            Form window = MineTec.CommunicationModule.Program.CreateMainWindow(SignedIn().moduleList.FindAll(m => m.ModuleName == "HomeInfoModule"));
            using (var client = new System.Net.WebClient())
            {
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/message?appId=wxapp1&openId=o_total&content=hi", "");
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/close?appId=wxapp1&openId=o_total", "");
            }
            Jobs.Modules.ModulesTests.PollOnce();
            Assert.NotEqual(0, ShellBllGlobal.TotalSessionCount);
            window.Show();
            try
            {
                Rectangle page;
                Control total = Field(Front<HomeForm>(window.Controls.OfType<TabControl>().Single(), out page), "Lab_TotalSession");
                Jobs.Management.ManagementTests.Pump(() => total.Text == ShellBllGlobal.TotalSessionCount.ToString());
            }
            finally
            {
                window.Hide();
                ShellBllGlobal.CurrentView = null;
            }
        }

        [Fact]
        public void SettingsMenuOpensASettingFormThatTakesInput()
        {
            ToolStripItem settings = Host().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "会话设置");
            bool enabled = false;
            DateTime end = DateTime.Now.AddSeconds(30);
            using (System.Windows.Forms.Timer look = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // the dialog is modal: this looks at it from its own message loop, then closes it
                look.Tick += (s, e) =>
                {
                    SettingForm settingForm = Application.OpenForms.OfType<SettingForm>().FirstOrDefault();
                    enabled = settingForm != null && settingForm.Enabled;
                    if (settingForm != null && (enabled || DateTime.Now > end))
                    {
                        look.Stop();
                        settingForm.Parent.FindForm().Close();
                    }
                };
                look.Start();
                settings.PerformClick();
            }
            Assert.True(enabled);
        }

        [Fact]
        public void SettingsDialogSavesAnEditedInviteTemplate()
        {
            ToolStripItem settings = Host().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "会话设置");
            var seeded = ConversationSettingManager.GetOrderInventTemplate();
            using (System.Windows.Forms.Timer look = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // the dialog is modal: this edits the template from its own message loop, then presses 保存
                look.Tick += (s, e) =>
                {
                    SettingForm settingForm = Application.OpenForms.OfType<SettingForm>().FirstOrDefault();
                    if (settingForm != null && settingForm.Enabled)
                    {
                        look.Stop();
                        settingForm.GetType().GetMethod("Btn_OrderInvent_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settingForm, new object[] { Field(settingForm, "Btn_OrderInvent"), EventArgs.Empty });
                        Field(settingForm, "Msg_Content").Text = "请问还需要帮助吗？";
                        settingForm.Parent.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
                    }
                };
                look.Start();
                settings.PerformClick();
            }
            try
            {
                Assert.Equal("请问还需要帮助吗？", Store.Data.InviteTemplates.Single(n => n.Title == "回访").Content);
            }
            finally
            {
                ConversationSettingManager.SetOrderInventTemplate(seeded);
            }
        }

        [Fact]
        public void VisitorMessageIsReceivedAcceptedAnsweredClosedAndTransferred()
        {
            Host();
            try
            {
                ShellBllGlobal.ConnectToServer();
                Conversation conversation = Arrives("o_zhang", "你好");
                Assert.Equal(ConversationState.Waitting, conversation.ConversationState);

                Assert.True(conversation.Accept());
                Assert.Equal(SessionStatusOption.UserReception, Session(conversation.ConversationID).SessionStatus);
                Assert.Equal("U2", Session(conversation.ConversationID).UserID);
                Until(() => conversation.ConversationState == ConversationState.Doing);

                Assert.Equal(string.Empty, conversation.SendMsg("您好，请问有什么可以帮您？"));
                Assert.Contains(Session(conversation.ConversationID).MessageList, m => m.MsgActionType == Store.AgentAction
                    && Wire.Dec<WeiXinHistoryMessageInFo>(m.MessageContent).Content == "您好，请问有什么可以帮您？");

                conversation.Close("问题已解决");
                Assert.Equal(SessionStatusOption.UserCloseSession, Session(conversation.ConversationID).SessionStatus);

                // the visitor writes again: a new session, accepted and handed to agent2
                conversation = Arrives("o_zhang", "还有一个问题");
                Assert.True(conversation.Accept());
                conversation.Transfer("U3", "转给同事");
                Assert.Equal(SessionStatusOption.TransferSession, Session(conversation.ConversationID).SessionStatus);
                Assert.Equal("U3", Session(conversation.ConversationID).UserID);
            }
            finally
            {
                // the poll stops so that it feeds no other test
                StandIn.StopPoll();
            }
        }
    }
}
