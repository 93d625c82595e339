/*
 * Drives the visitor-detail controls inside a shown host form after signing in and creating a
 * follower. Private fields and handlers are reached by reflection through Field and Call, so each
 * test plays the user's actions directly. It then reads the result from a label, from the stored
 * client record, or from the dialog the panel opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.ClientManage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.Tests.Shell;
using MineTec.WeiXinModel.ClientModel;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class VisitorDetailsTests
    {
        /// <summary>The agent types into the box and clicks elsewhere: the box saves and raises AutoSaved.</summary>
        static void Type(ClientViewBig view, string box, string text)
        {
            DZAutoSaveTxb field = Field<DZAutoSaveTxb>(view, box);
            // Txb is the private text box inside the auto-save control; AutoSave is invoked right
            // after, so the new text is what gets saved.
            Field<TextBox>(field, "Txb").Text = text;
            Call(field, "AutoSave");
        }

        [Fact]
        public void ClientViewBigShowsTheTimeOfTheLastVisit()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_visit27", "来访访客");
            // The expected label text is the opened session's start time in exactly this format,
            // seconds included.
            string visit = CompanyServer.Store.OpenSession("wxapp1", "o_visit27").StartTime.ToString("yyyy/MM/dd HH:mm:ss");
            using (Form host = new Form())
            {
                ClientViewBig view = new ClientViewBig();
                host.Controls.Add(view);
                host.Show();
                view.Update(WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_visit27", "wxapp1", true), "wxapp1");
                Assert.Equal(visit, Field<Control>(view, "Lab_LastTime").Text);
            }
        }

        [Fact]
        public void ClientViewBigSavesNamePhoneRemarkAgeWeChatIdGroupAndOwner()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_det12", "资料访客");
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_det12", "wxapp1", "U2", "agent1");
            WeiXinClientInFo client = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_det12", "wxapp1", true);
            using (Form host = new Form())
            {
                ClientViewBig view = new ClientViewBig();
                host.Controls.Add(view);
                host.Show();
                view.Update(client, "wxapp1");
                Type(view, "ATxb_Name", "王老板");
                Type(view, "ATxb_Phone", "13912345678");
                // The name box is stored as Remark and the remark box as Comment, as the checks
                // below expect.
                Type(view, "ATxb_Remark", "周末来店");
                Type(view, "ATxb_Age", "35");
                Type(view, "ATxb_WeiXin", "wang_boss");
                // The group handler receives the item itself; its numeric ID 100 is expected back
                // as the string GroupID "100".
                Call(view, "Cmb_Group_SelectedItemChanged", null, new ComboBoxItemClickedEventArgs(new WeiXinGroupInFo { ID = 100, Name = "VIP" }));
                Call(view, "Cmb_Users_SelectedItemChanged", null, new ComboBoxItemClickedEventArgs(ShellBllGlobal.AllUserList.Find(n => n.UserID == "U3")));

                WeiXinClientInFo saved = null;
                // Saves may land later, so Pump re-reads the record between message-loop rounds,
                // at most 500 × 20 ms ≈ 10 s. Pump does not fail on timeout, so the asserts below
                // show which field never arrived.
                Pump(() => (saved = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_det12", "wxapp1", true)).LastUserID == "U3" && saved.GroupID == "100" && saved.Age == 35
                    && saved.WeiXinCode == "wang_boss" && saved.Remark == "王老板" && saved.Phone == "13912345678" && saved.Comment == "周末来店");
                Assert.Equal("王老板", saved.Remark);
                Assert.Equal("13912345678", saved.Phone);
                Assert.Equal("周末来店", saved.Comment);
                Assert.Equal(35, saved.Age);
                Assert.Equal("wang_boss", saved.WeiXinCode);
                Assert.Equal("100", saved.GroupID);
                Assert.Equal("U3", saved.LastUserID);
            }
        }

        [Fact]
        public void ViewSessionTagFormShowsAVisitorsThreeTagsWhole()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_tags34", "标签访客");
            WeiXinClientInFo client = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_tags34", "wxapp1", true);
            client.ClientTagID = "T1,T2,T3";
            using (Form host = new Form())
            {
                WeixinInfoPanel panel = new WeixinInfoPanel(WeiXinInfoManager.CreateInstance());
                host.Controls.Add(panel);
                host.Show();
                panel.Update(client, "wxapp1");
                // 查看: each tag lies whole inside every panel that holds it
                string[] shown = null;
                // The timer finds the modal tag form and lists each control whose Tag is a
                // GuestTagInFo by its text. It appends a control's bounds if its screen rectangle
                // leaves any ancestor's client area, so a clipped tag is named in the failure.
                using (Answer<ViewSessionTagForm>(form => shown = Replying.ReplyingTests.Descendants(form).Where(c => c.Tag is GuestTagInFo).Select(c => c.Text
                    + (Ancestors(c).All(p => p.RectangleToScreen(p.ClientRectangle).Contains(c.RectangleToScreen(c.ClientRectangle))) ? "" : " cut at " + c.Bounds)).ToArray()))
                {
                    // The click happens inside the using block so the timer keeps ticking under
                    // the dialog's message loop; disposing the timer afterwards stops it.
                    Call(panel, "Btn_ViewTag_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "高意向", "低意向", "老客户" }, shown);
            }
        }

        /// <summary>
        /// Yields the parent chain from the direct parent up to the top-level control, whose Parent
        /// is null.
        /// </summary>
        static IEnumerable<Control> Ancestors(Control c)
        {
            for (Control p = c.Parent; p != null; p = p.Parent) yield return p;
        }
    }
}
