using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.HomeInfoModule;
using MineTec.ShellBLL;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.Jobs.Modules
{
    /// <summary>
    /// The modules the host creates from LoginManager.moduleList, run as agent1 against the stand-in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ModulesTests : IClassFixture<SignedInAgentFixture>
    {
        readonly SignedInAgentFixture server;

        public ModulesTests(SignedInAgentFixture server)
        {
            this.server = server;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Pumps the form's messages until the condition holds (or 15 s pass).</summary>
        static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>One turn of ConnectToServer's poll, as its timer makes it.</summary>
        static void PollOnce()
        {
            typeof(ShellBllGlobal).GetMethod("GetCompanyPackTimer_Elapsed", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, null });
        }

        static string[] Cells(DZDataRow row)
        {
            return Field<List<CellTemplate>>(row, "_cellList").Select(c => c.Text).ToArray();
        }

        [Fact]
        public void HomeShowsTheCompanyLiveCountsAndTodaysAndYesterdaysFigures()
        {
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

                server.VisitorSays("o_home", "你好");
                PollOnce();
                Assert.True(Until(() => Field<Control>(home, "Lab_Waitting").Text != "0" && Field<DZDataRow>(home, "_drTotal") != null));
                int waiting = ConversationCenter.Instance.Conversations.Count(c => c.ConversationState == MineTec.CommunicationBLL.Model.ConversationState.Waitting);
                Assert.Equal(waiting.ToString(), Field<Control>(home, "Lab_Waitting").Text);
                var counted = CompanyServer.Store.Statistics(DateTime.Today, DateTime.Today.AddDays(1));
                string[] today = Cells(Field<DZDataRow>(home, "_drTotal"));
                Assert.Equal(new[] { "全部", counted.Sum(r => r.EndReceptionCount).ToString(), counted.Sum(r => r.TotalGuestCount + r.TotalFirstCount).ToString() }, today.Take(3));

                Field<Button>(home, "Btn_Yesterday").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "全部", "0", "0", "0", "0", "0", "-" }, Cells(Field<DZDataRow>(home, "_drTotal")));
            }
        }
    }
}
