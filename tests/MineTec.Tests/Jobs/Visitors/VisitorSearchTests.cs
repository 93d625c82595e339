/*
 * Checks that HisContactFilterForm turns its choices into a filter that GetHistoryContact applies.
 * The first three tests sign in, create followers and assign them to U2 with SetWeixinLastUser.
 * Each test opens the form and waits with Pump until a combo has its DataSource, sets private
 * controls through Field and clicks private handlers through Click. Where a search is run,
 * form.Filter is passed for page 1 of the history contacts to see which ClientIDs come back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.Tests.Shell;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class VisitorSearchTests
    {
        [Fact]
        public void HisContactFilterFormsSexFilterFindsOnlyWomen()
        {
            Assert.Equal("1", StandIn.SignIn());
            // The two followers differ only in sex, so the result shows whether the sex filter is
            // applied.
            foreach (string[] visitor in new[] { new[] { "o_she27", "女" }, new[] { "o_he27", "男" } })
            {
                Follower(visitor[0], visitor[0]);
                CompanyServer.Store.FindFollower("wxapp1", visitor[0]).Info.Sex = visitor[1]; // the platform's profile; a played follower has none
                WeiXinInfoManager.CreateInstance().SetWeixinLastUser(visitor[0], "wxapp1", "U2", "agent1");
            }
            using (HisContactFilterForm form = new HisContactFilterForm(new GuestFileterParam()))
            {
                form.Show();
                Pump(() => Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(form, "Cmb_Favorite").DataSource != null); // then the form shows its filter
                Field<Control>(form, "Cmb_Gender").Text = "女";
                Click(form, "Btn_Search_Click");
                // The combo's text is copied to Filter.Sex unchanged.
                Assert.Equal("女", form.Filter.Sex);
                int total;
                List<string> found = ConversationCenter.Instance.GetHistoryContact(form.Filter, 1, out total).Select(c => c.ClientID).ToList();
                // Both checks are needed, since finding the woman alone would also pass with no
                // filter at all.
                Assert.Contains("o_she27", found);
                Assert.DoesNotContain("o_he27", found);
            }
        }

        [Fact]
        public void HisContactFilterFormsClearLeavesNoVisitorStateInTheSearch()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_clr59", "清空访客");
            // The visitor is subscribed, so a leftover unsubscribed-state filter would exclude it.
            CompanyServer.Store.FindFollower("wxapp1", "o_clr59").Info.SubscribeStatus = true;
            CompanyServer.Store.FindFollower("wxapp1", "o_clr59").Info.Sex = "女";
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_clr59", "wxapp1", "U2", "agent1");
            using (HisContactFilterForm form = new HisContactFilterForm(new GuestFileterParam()))
            {
                form.Show();
                Pump(() => Field<Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx>(form, "Cmb_Favorite").DataSource != null);
                // 访客状态 → 取消关注, then 清空, 访客性别 → 女 and search
                Field<Control>(form, "Cmb_ClientState").Text = "取消关注";
                // Clear runs between setting the state and choosing the sex; finding the visitor
                // afterwards shows that clearing reset the state the search would otherwise keep.
                Click(form, "Btn_Clear_Click");
                Field<Control>(form, "Cmb_Gender").Text = "女";
                Click(form, "Btn_Search_Click");
                int total;
                List<string> found = ConversationCenter.Instance.GetHistoryContact(form.Filter, 1, out total).Select(c => c.ClientID).ToList();
                Assert.Contains("o_clr59", found);
            }
        }

        [Fact]
        public void HisContactFilterFormSavesATagFilterAndItsSearchFindsTheTaggedVisitor()
        {
            Assert.Equal("1", StandIn.SignIn());
            Follower("o_flt15", "筛选访客");
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_flt15", "wxapp1", "U2", "agent1");
            // The visitor is given tag T3 only, the tag the search below filters on.
            WeiXinInfoManager.CreateInstance().SetWeixinTagID("o_flt15", "wxapp1", new List<GuestTagInFo> { new GuestTagInFo { ID = "T3", Title = "老客户", GroupID = "G2" } });
            using (HisContactFilterForm form = new HisContactFilterForm(new GuestFileterParam()))
            {
                form.Show();
                CheckableComboBoxEx tags = Field<CheckableComboBoxEx>(form, "Cmb_Tags");
                Pump(() => tags.DataSource != null);
                // The checked item is taken from the combo's own DataSource list, and Single fails
                // unless T3 appears there exactly once.
                tags.CheckedItems = new object[] { ((List<GuestTagInFo>)tags.DataSource).Single(t => t.ID == "T3") };

                // 收藏 → a title → 保存: the filter is saved for agent1 and becomes the selected one
                Click(form, "Btn_AddFavorite_Click");
                Field<TextBox>(form, "Txb_Title").Text = "老客户筛选";
                // The same handler runs twice: the first click opens the title entry, and the
                // second, after the title is typed, saves the filter.
                Click(form, "Btn_AddFavorite_Click");
                FilterConfigInFo saved = new SearchFilterManager().GetSearchFilters().Single(f => f.Title == "老客户筛选");
                // The saved filter belongs to U2, the same user the visitor was assigned to above.
                Assert.Equal("U2", saved.BelongUserID);

                Click(form, "Btn_Search_Click");
                // Searching sets DialogResult to OK and carries the checked tag's ID in
                // Filter.TagID.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("T3", form.Filter.TagID);
                int total;
                List<string> found = ConversationCenter.Instance.GetHistoryContact(form.Filter, 1, out total).Select(c => c.ClientID).ToList();
                Assert.Contains("o_flt15", found);
                Assert.DoesNotContain("o_li", found);
            }
        }

        [Fact]
        public void HisContactFilterFormsTagSearchKeepsTheHeadingOfTheLastGroup()
        {
            Assert.Equal("1", StandIn.SignIn());
            using (HisContactFilterForm form = new HisContactFilterForm(new GuestFileterParam()))
            {
                form.Show();
                CheckableComboBoxEx tags = Field<CheckableComboBoxEx>(form, "Cmb_Tags");
                Pump(() => tags.DataSource != null);
                // ExpandOverlay opens the tag list; the keyword search is then called directly on
                // its private overlay.
                tags.ExpandOverlay();
                ComboBoxOverlay overlay = Field<ComboBoxOverlay>(tags, "_overlay");
                Call(overlay, "Sbx_Keyword_Search", null, new global::MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs("老客户"));
                // the last group, 来源, holds only 老客户, the last row
                Label heading = Field<FlowLayoutPanel>(overlay, "FlowPanel").Controls.OfType<Label>().Single(l => l.Text == "来源");
                Assert.True(heading.Visible);
                // The overlay is hidden before the form is disposed at the end of the using block.
                overlay.Hide();
            }
        }
    }
}
