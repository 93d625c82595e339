/*
 * Checks the RemarkAndTag dialog opened on a served conversation: that a remark and a picked tag
 * reach both the session and the visitor's record, that the session's tag stays put when the
 * visitor's phone is edited, and that the remark box and its counter lie inside their page. Each
 * test signs in, gets a Conversation from Served and shows the form; inner views and controls are
 * reached by field name through Field. The first two tests press OK through the handler name and
 * then read the results from CompanyServer.Store.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Shell;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class SessionRemarkTagTests
    {
        [Fact]
        public void RemarkAndTagSaveTheSessionsRemarkAndTagsAndTagTheVisitor()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_rt11", "备注访客");
            using (RemarkAndTag form = new RemarkAndTag(conversation))
            {
                form.Show();
                TextBox remark = Field<TextBox>(Field<RemarkFillView>(form, "_remarkView"), "Txb_Remark");
                remark.Text = "想要报价";
                TagSelectView tags = Field<TagSelectView>(form, "_tagView");
                // The tag is picked by pressing the label whose text matches; Single requires
                // exactly one such label in the panel.
                Press(Field<FlowLayoutPanel>(tags, "fpanel").Controls.OfType<DZSuperLable>().Single(n => n.Text == "老客户"));
                Click(form, "Btn_OK_Click");
            }
            CompanySessionParam session = CompanyServer.Store.Sessions.Single(s => s.ID == conversation.ConversationID);
            Assert.Equal("想要报价", session.SessionRemark);
            // Both the session's tag and the visitor's tag are waited on together, since either
            // may be set after OK returns; the asserts that follow then restate each separately.
            Pump(() => session.SessionTagID == "T3" && WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_rt11", "wxapp1", true).ClientTagID == "T3");
            Assert.Equal("T3", session.SessionTagID);
            Assert.Equal("T3", WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_rt11", "wxapp1", true).ClientTagID);
        }

        [Fact]
        public void SessionTagsStayAsSetWhenTheVisitorsPhoneIsEdited()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_rt27", "改电话访客");
            // The visitor already carries T3 before the form opens, so the tag picked in the form
            // is added on top of an existing tag.
            WeiXinInfoManager.CreateInstance().SetWeixinTagID("o_rt27", "wxapp1", new List<GuestTagInFo> { new GuestTagInFo { ID = "T3", Title = "老客户", GroupID = "G2" } });
            using (RemarkAndTag form = new RemarkAndTag(conversation))
            {
                form.Show();
                Press(Field<FlowLayoutPanel>(Field<TagSelectView>(form, "_tagView"), "fpanel").Controls.OfType<DZSuperLable>().Single(n => n.Text == "高意向"));
                Click(form, "Btn_OK_Click");
            }
            CompanySessionParam session = CompanyServer.Store.Sessions.Single(s => s.ID == conversation.ConversationID);
            // Contains is used, so the follower's tag field only has to include T1 and may hold
            // other IDs as well.
            Pump(() => CompanyServer.Store.FindFollower("wxapp1", "o_rt27").Info.ClientTagID.Contains("T1"));
            // The session records T1 alone, even though the visitor already carried T3.
            Assert.Equal("T1", session.SessionTagID);
            // SetPhone answers an empty string on success; the session's tag is read again
            // afterwards to show the phone edit left it unchanged.
            Assert.Equal("", WeiXinInfoManager.CreateInstance().SetPhone("o_rt27", "13900000027", "wxapp1"));
            Assert.Equal("T1", session.SessionTagID);
        }

        [Fact]
        public void RemarkBoxAndItsCounterLieInsideTheRemarkPage()
        {
            Assert.Equal("1", StandIn.SignIn());
            using (RemarkAndTag form = new RemarkAndTag(Served("o_rt40", "备注框访客")))
            {
                form.Show();
                RemarkFillView view = Field<RemarkFillView>(form, "_remarkView");
                TextBox remark = Field<TextBox>(view, "Txb_Remark");
                Control counter = Field<Control>(view, "Slb_Remark");
                // A 200-character remark fills the box, so the counter shows a full count while
                // the layout is measured.
                remark.Text = new string('a', 200);
                // Bounds are tested against the remark page's client rectangle, and the failure
                // message gives both rectangles.
                Assert.True(view.ClientRectangle.Contains(remark.Bounds), "box at " + remark.Bounds + " in " + view.ClientRectangle);
                Assert.True(view.ClientRectangle.Contains(counter.Bounds), "counter at " + counter.Bounds + " in " + view.ClientRectangle);
            }
        }
    }
}
