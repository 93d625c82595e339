using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationModule;
using MineTec.Tests.Communication;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    /// <summary>
    /// The history module: sessions page by page through HistoryManager, with HistoryFilterFormOld as its filter.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class HistoryMainFormTests : IClassFixture<SignedInAgentFixture>
    {
        readonly SignedInAgentFixture server;

        public HistoryMainFormTests(SignedInAgentFixture server)
        {
            this.server = server;
        }

        void VisitorSays(string openId, string nickName)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString(CompanyServer.Program.BaseUrl + "sim/message",
                    new JObject { ["appId"] = "wxapp1", ["openId"] = openId, ["nickName"] = nickName, ["content"] = "你好" }.ToString());
            }
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Lets the page that LoadPage fetches in the background reach the grid.</summary>
        static DataTable WaitForPage(DataGridView grid, DataTable previous)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until && (grid.DataSource == null || grid.DataSource == previous))
            {
                Application.DoEvents();
            }
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void FilterChosen_ShowsOnlyTheSessionsItMatches()
        {
            VisitorSays("o-history-1", "历史访客甲");
            VisitorSays("o-history-2", "历史访客乙");

            using (HistoryMainForm form = new HistoryMainForm())
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "DGV_Session");
                DataTable all = WaitForPage(grid, null);
                Assert.Contains(all.Rows.Cast<DataRow>(), r => (string)r["ClientName"] == "历史访客乙");

                // The filter window is modal: choose a visitor name in it once it is up.
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    HistoryFilterFormOld filter = Application.OpenForms.OfType<HistoryFilterFormOld>().First();
                    Field<DZTextBox>(filter, "Txb_NameOfCLient").Text = "历史访客甲";
                    Call(filter, "Btn_OK_Click");
                }));
                Call(form, "Btn_Filter_Click");

                DataTable filtered = WaitForPage(grid, all);
                Assert.NotEmpty(filtered.Rows);
                Assert.All(filtered.Rows.Cast<DataRow>(), r => Assert.Equal("历史访客甲", r["ClientName"]));
                Assert.Contains("共 " + filtered.Rows.Count + " 条", Field<DZLable>(form, "Lab_Page").Text);
            }
        }
    }
}
