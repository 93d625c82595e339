/*
 * Shows a dialog where guest tags, grouped under headers, can be switched on or off, and hands the
 * chosen tags back to the caller. The constructor takes the groups, all tags and a comma-separated
 * string of the IDs already set. On Load each group gets a header label followed by one clickable
 * card per tag, all inside a wrapping flow panel held by the scroller. Clicks update
 * SelectedTagCardList, which drives the count and weight labels, while the search box only hides
 * or shows whole groups. On OK the cards are copied into SelectedTagList, and DialogResult tells
 * whether the selection differs from the starting IDs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL;
using MineTec.CompanyModel.SessionModel;
using MineTec.CompanyModel;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.ReportModel;
using System.Linq;
using System.Web;
using MineTec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule
{
    public partial class SetSessionTagForm : DZFormNew
    {
        List<GuestTagGroupInFo> TagGroupList = new List<GuestTagGroupInFo>();
        List<GuestTagInFo> TagList = new List<GuestTagInFo>();
        /// <summary>
        /// Filled only when OK is pressed, from the selected cards; the caller reads it after the
        /// dialog closes.
        /// </summary>
        public List<GuestTagInFo> SelectedTagList = new List<GuestTagInFo>();
        /// <summary>
        /// Cards currently marked selected; the single source for the count, the weight and the OK
        /// result.
        /// </summary>
        List<DZSuperLable> SelectedTagCardList = new List<DZSuperLable>();

        FlowLayoutPanel fpanel = new FlowLayoutPanel();
        /// <summary>
        /// Maps each group header label to the cards of its tags, so search can hide or show a
        /// group together with its tags.
        /// </summary>
        Dictionary<DZSuperLable, List<DZSuperLable>> tagDic = new Dictionary<DZSuperLable, List<DZSuperLable>>();
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Comma-separated tag IDs set before the dialog opens; used to preselect cards on Load and
        /// to detect an unchanged selection on OK.
        /// </summary>
        string currentTagList = "";

        public SetSessionTagForm(List<GuestTagGroupInFo> taggrouplist, List<GuestTagInFo> taglist,string currentTagList)
        {
            // Data is only stored here; the cards are built later in the Load handler.
            this.currentTagList = currentTagList;
            this.TagList = taglist;
            this.TagGroupList = taggrouplist;
            InitializeComponent();
            Load += new EventHandler(SetSessionTagForm_Load);
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            searchBox.Search += new EventHandler<SearchBox.SearchEventArgs>(SearchBox_Search);

            // These colours override the ones set in the designer.
            this.BackColor = ColorTranslator.FromHtml("#3e3e40");
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BackColor = ColorTranslator.FromHtml("#ffffff");
            Lab_Count.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_Q.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            searchBox.BackColor= ColorTranslator.FromHtml("#eeeeee");
            Pan_back.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            fpanel.BackColor = ColorTranslator.FromHtml("#f1f1f1");
        }

        void SetSessionTagForm_Load(object sender, EventArgs e)
        {
            this.fpanel.SuspendLayout();
            this.fpanel.FlowDirection = FlowDirection.LeftToRight;
            this.fpanel.WrapContents = true;
            this.fpanel.AutoScroll = false;
            this.fpanel.AutoSize = true;
            // Width and MaximumSize pin the auto-sized panel to the scroller width, so cards wrap
            // into rows instead of widening the panel.
            this.fpanel.Width = dzScroller.Width;
            this.fpanel.MaximumSize = new Size(dzScroller.Width,10000);

            // The flow panel becomes the scroller's content; scrolling is left to dzScroller,
            // which is why the panel's own AutoScroll is off.
            dzScroller.Content = fpanel;

            // Groups are shown in ascending OrderIndex; equal values compare as 0, and List.Sort
            // is not stable, so their relative order is not fixed.
            TagGroupList.Sort(new Comparison<GuestTagGroupInFo>((x, y) => { return (x.OrderIndex == y.OrderIndex) ? 0 : ((x.OrderIndex > y.OrderIndex) ? 1 : -1); }));
            foreach (var tagGroup in TagGroupList)
            {
                DZSuperLable ddGroup = new DZSuperLable();
                ddGroup.BackColor = ColorTranslator.FromHtml("#f1f1f1");
                ddGroup.Text = tagGroup.Title;
                ddGroup.Font = new Font("微软雅黑", 9F);
                ddGroup.ForeColor = ColorTranslator.FromHtml("#0036ff");
                ddGroup.Height = 24;
                ddGroup.Width = dzScroller.Width;
                ddGroup.Margin = new Padding(0, 2, 0, 0);
                ddGroup.Padding = new Padding(0, 6, 0, 0);
                // The header is display-only and as wide as the scroller, so it takes a row of its
                // own; its Tag holds the group, which is how search tells headers from tag cards.
                ddGroup.IsOnlyDisplay = true;
                ddGroup.Tag = tagGroup;
                // Single-choice groups get an extra marker after the title.
                if (tagGroup.IsOnly)
                {
                    ddGroup.TextMore = "(单选)";
                    ddGroup.FontMore = new Font("微软雅黑", 9F);
                    ddGroup.ForeColroMore = ColorTranslator.FromHtml("#379853");
                }

                fpanel.Controls.Add(ddGroup);

                // Tags of this group, also sorted by ascending OrderIndex, are added straight
                // after its header so they flow beneath it.
                List<GuestTagInFo> tagList = TagList.FindAll(n => n.GroupID == tagGroup.ID);
                tagList.Sort(new Comparison<GuestTagInFo>((x, y) => { return (x.OrderIndex == y.OrderIndex) ? 0 : ((x.OrderIndex > y.OrderIndex) ? 1 : -1); }));
                List<DZSuperLable> DZList = new List<DZSuperLable>();
                foreach (var tag in tagList)
                {
                    DZSuperLable dzLab_Item = new DZSuperLable();
                    dzLab_Item.AutoSize = true;
                    dzLab_Item.BackColor = ColorTranslator.FromHtml("#ffffff");
                    dzLab_Item.ForeColor = ColorTranslator.FromHtml("#666");
                    dzLab_Item.TagColor= ColorTranslator.FromHtml(tag.TagColor);
                    dzLab_Item.TagWidth = 16;
                    dzLab_Item.IsShowTag = true;
                    dzLab_Item.Margin = new Padding(4, 4, 4, 4);
                    dzLab_Item.Padding = new System.Windows.Forms.Padding(5, 4, 2, 5);
                    dzLab_Item.Font = new Font("微软雅黑", 9F);
                    dzLab_Item.Text = tag.Title;
                    dzLab_Item.IsShowBorder = true;
                    dzLab_Item.AutoSize = true;
                    // Each card carries its GuestTagInFo in Tag; Tag_Click, CountQ and
                    // Btn_OK_Click all read it back from there.
                    dzLab_Item.Click += new EventHandler(Tag_Click);
                    dzLab_Item.Tag = tag;
                    tooltip.SetToolTip(dzLab_Item, tag.Title + ":" + tag.Remark);
                    fpanel.Controls.Add(dzLab_Item);

                    DZList.Add(dzLab_Item);

                    // Preselect when the ID is one of the comma-separated pieces: "3,7" splits to
                    // 3 and 7, so ID 7 matches but 37 does not.
                    if (currentTagList.Split(',').Contains(tag.ID))
                    {
                        dzLab_Item.IsSelected = true;
                        SelectedTagCardList.Add(dzLab_Item);
                    }
                }

                // Added even when the group has no tags, so search can always look the header up.
                tagDic.Add(ddGroup, DZList);
            }

            Lab_Count.Text = string.Format("已标注{0}个标签",SelectedTagCardList.Count.ToString());

            Lab_Q.Text = string.Format("权重({0})", CountQ());
            // Sets the minimum height to the height the wrapped cards need at the maximum width,
            // so the scroller gets the full content height.
            this.fpanel.MinimumSize = new Size(0, fpanel.GetPreferredSize(new Size(fpanel.MaximumSize.Width, 0)).Height);

            this.fpanel.ResumeLayout();
        }

        /// <summary>
        /// Acts only on header labels (Tag is a group) and passes over tag cards. A group stays
        /// visible when any of its tags has the keyword in its title or remark, and then all its
        /// tags are shown, not just the matching ones; an empty keyword shows every group and tag
        /// again.
        /// </summary>
        void SearchBox_Search(object sender, SearchBox.SearchEventArgs e)
        {
            this.fpanel.SuspendLayout();
            string key = searchBox.Keyword;

            if (string.IsNullOrEmpty(key))
            {
                Lab_Info.Text = "所有标签";
            }
            else
            {
                Lab_Info.Text = "搜索结果";
            }

            foreach (var i in fpanel.Controls)
            {
                DZSuperLable dz = i as DZSuperLable;
                if (dz.Tag is GuestTagGroupInFo)
                {
                    GuestTagGroupInFo group = dz.Tag as GuestTagGroupInFo;
                    List<GuestTagInFo> taglist = TagList.FindAll(n => n.GroupID == group.ID);
                    // Example: with keyword "VIP", a group whose tags are "New" and "Old" and
                    // whose remarks lack "VIP" is hidden along with its cards.
                    if (taglist == null || !taglist.Exists(n => n.Title.Contains(key) || n.Remark.Contains(key)))
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            dz.Visible = false;

                            foreach (var t in tagDic[dz])
                            {
                                t.Visible = false;
                            }
                            continue;
                        }
                    }
                    dz.Visible = true;
                    foreach (var t in tagDic[dz])
                    {
                        t.Visible = true;
                    }
                }
            }

            this.fpanel.ResumeLayout();
        }

        /// <summary>
        /// 每个标签点击后，判断如果启用了单选并且选择过其它标签，并在选择的时候取消
        /// </summary>
        void Tag_Click(object sender, EventArgs e)
        {
            // In a single-choice group, every other selected card of the same group is first
            // deselected and dropped; i-- keeps the index on the element that moved into the
            // removed slot.
            DZSuperLable tag = sender as DZSuperLable;
            GuestTagInFo taginfo = tag.Tag as GuestTagInFo;
            GuestTagGroupInFo group = TagGroupList.Find(n => n.ID == taginfo.GroupID);
            if (group.IsOnly)
            {
                for(int i=0;i< SelectedTagCardList.Count;i++)
                {
                    GuestTagInFo tagtemp = SelectedTagCardList[i].Tag as GuestTagInFo;
                    if (tagtemp.GroupID == taginfo.GroupID && SelectedTagCardList[i] != tag)
                    {
                        SelectedTagCardList[i].IsSelected = false;
                        SelectedTagCardList.Remove(SelectedTagCardList[i]);
                        i--;
                    }
                }
            }

            // Then the clicked card toggles. Example: A is selected in a single-choice group and B
            // is clicked, so A is cleared and B becomes the only selection; clicking B again
            // clears it and leaves none.
            if (tag.IsSelected)
            {
                tag.IsSelected = false;
                if (SelectedTagCardList.Contains(tag))
                {
                    SelectedTagCardList.Remove(tag);
                }
            }
            else
            {
                // Selecting beyond 100 cards is refused with a message; deselecting has no limit.
                if (SelectedTagCardList.Count >= 100)
                {
                    Minetec.BaseUI.BaseForm.DZMessageBox.Show("您最多可以设置100个标签。", "", MessageBoxButtons.OK, false);
                    return;
                }
                tag.IsSelected = true;
                if (!SelectedTagCardList.Contains(tag))
                {
                    SelectedTagCardList.Add(tag);
                }
            }

            // Count and weight labels are refreshed after each click.
            Lab_Count.Text = string.Format("已标注{0}个标签", SelectedTagCardList.Count.ToString());

            Lab_Q.Text = string.Format("权重({0})", CountQ());
        }

        /// <summary>
        /// The weight is the sum of Quotient over the selected cards: cards with 2 and 5 give 7,
        /// and no selection gives 0.
        /// </summary>
        int CountQ()
        {
            int quotient = 0;
            foreach (var i in SelectedTagCardList)
            {
                GuestTagInFo tag = i.Tag as GuestTagInFo;
                quotient +=tag.Quotient;
            }
            return quotient;
        }

        /// <summary>
        /// Rebuilds SelectedTagList from the cards and counts how many selected IDs were already in
        /// currentTagList.
        /// </summary>
        void Btn_OK_Click(object sender, EventArgs e)
        {
            int sameTags = 0;
            SelectedTagList.Clear();
            foreach (var i in SelectedTagCardList)
            {
                GuestTagInFo tag = i.Tag as GuestTagInFo;
                SelectedTagList.Add(tag);
                if(currentTagList.Split(',').Contains(tag.ID))
                {
                    sameTags++;
                }
            }

            // Empty pieces are dropped here, so an empty string means zero starting tags. Cancel
            // means the selection matches the start exactly: start "3,7" with 3 and 7 selected
            // gives 2, 2 and 2; selecting only 3 gives 1 against 2, so the result is OK.
            if (currentTagList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length == sameTags && SelectedTagCardList.Count == sameTags)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

            Close();
        }

        /// <summary>
        /// Closes without setting DialogResult; when the form is shown with ShowDialog, closing
        /// leaves it as Cancel.
        /// </summary>
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
