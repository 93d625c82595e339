/*
 * Shows every session tag group as a header card followed by its tag cards in one wrapping flow
 * panel inside the scroller, and tracks which tag cards the user has chosen. The host passes the
 * conversation's current tag IDs through SetSelectedTags before the control loads, and Load builds
 * the cards and pre-selects the tags whose IDs occur in that string. Tag clicks toggle selection,
 * keep single-choice groups to one pick and cap the total at 100, while SelectedTagCardList stays
 * the only record of what is chosen. Search hides whole groups, the link label switches between
 * all tags and chosen ones only, and GetSelectTags returns the result, or null when nothing
 * changed.
 */
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;

namespace MineTec.CommunicationModule.Controls
{
    public partial class TagSelectView : UserControl
    {
        /// <summary>
        /// ID string from the host; Load and GetSelectTags call Contains on it, so it must be set
        /// before the control loads.
        /// </summary>
        private string currentTagList;
        /// <summary>
        /// Rebuilt from the selected cards on every GetSelectTags call, and that same list instance
        /// is returned.
        /// </summary>
        public List<GuestTagInFo> SelectedTagList = new List<GuestTagInFo>();

        /// <summary>
        /// Holds, in display order, each group header card followed by its tag cards; a card's Tag
        /// (group or tag info) is how the handlers tell them apart.
        /// </summary>
        private FlowLayoutPanel fpanel = new FlowLayoutPanel();

        private List<GuestTagGroupInFo> TagGroupList = new List<GuestTagGroupInFo>();
        
        private List<GuestTagInFo> TagList = new List<GuestTagInFo>();

        /// <summary>
        /// Cards currently chosen; its Count drives the 100 limit and the number shown in the link
        /// label.
        /// </summary>
        private List<DZSuperLable> SelectedTagCardList = new List<DZSuperLable>();

        /// <summary>
        /// Maps each group header card to that group's tag cards, so search can show or hide a
        /// group as one unit.
        /// </summary>
        private Dictionary<DZSuperLable, List<DZSuperLable>> tagDic = new Dictionary<DZSuperLable, List<DZSuperLable>>();

        ToolTip tooltip = new ToolTip();

        public TagSelectView()
        {
            InitializeComponent();

            // Groups and tags are read once, at construction, and the cards reflect that data for
            // the life of the control.
            TagGroupList = ConversationSettingManager.GetSessionTagGroupList();
            TagList = ConversationSettingManager.GetSessionTagList();
            Load += TagSelectView_Load;

            searchBox.Search += SearchBox_Search;

            Btn_ViewChange.Click += Btn_ViewChange_Click;
        }

        /// <summary>
        /// The link label's text doubles as the mode flag. When it reads the view-all caption, only
        /// chosen tags are showing, so a click reveals every card and restores the counter caption
        /// and the search box; otherwise it filters down to chosen tags.
        /// </summary>
        private void Btn_ViewChange_Click(object sender, EventArgs e)
        {
            fpanel.SuspendLayout();

            if (Btn_ViewChange.Text == "查看所有标签")
            {
                for (int i = 0; i < fpanel.Controls.Count; i++)
                {
                    fpanel.Controls[i].Visible = true;
                }

                Btn_ViewChange.Text = string.Format("查看已标注标签({0})",SelectedTagCardList.Count.ToString());
                searchBox.Visible = true;
            }
            else
            {
                // With nothing chosen the click does nothing, so the label stays in all-tags mode.
                if(SelectedTagCardList.Count > 0)
                {
                    for (int i = 0; i < fpanel.Controls.Count; i++)
                    {
                        var control = fpanel.Controls[i];
                        if (control.Tag is GuestTagGroupInFo)
                        {
                            var groupInfo = control.Tag as GuestTagGroupInFo;
                            // A header stays visible only if at least one chosen card belongs to
                            // its group; for example, with chosen tags in groups 3 and 7, only
                            // those two headers show.
                            if (SelectedTagCardList.Exists(n => (n.Tag as GuestTagInFo).GroupID == groupInfo.ID))
                            {
                                control.Visible = true;
                            }
                            else
                            {
                                control.Visible = false;
                            }
                        }

                        if (control.Tag is GuestTagInFo)
                        {
                            var tagInfo = control.Tag as GuestTagInFo;
                            if (SelectedTagCardList.Exists(n => (n.Tag as GuestTagInFo).ID == tagInfo.ID))
                            {
                                control.Visible = true;
                            }
                            else
                            {
                                control.Visible = false;
                            }
                        }
                    }

                    Btn_ViewChange.Text = "查看所有标签";
                    searchBox.Visible = false;
                }
            }
            
            fpanel.ResumeLayout();
        }

        /// <summary>
        /// Only stores the string; cards are pre-selected from it in Load, so a call made after
        /// loading changes the change check in GetSelectTags but not which cards are selected.
        /// </summary>
        public void SetSelectedTags(string selectedTags)
        {
            currentTagList = selectedTags;
        }

        private void TagSelectView_Load(object sender, EventArgs e)
        {
            fpanel.SuspendLayout();

            fpanel.FlowDirection = FlowDirection.LeftToRight;
            fpanel.WrapContents = true;
            fpanel.AutoScroll = false;
            // AutoSize combined with a maximum width equal to the scroller's width wraps tag cards
            // into rows; Mono keeps the first row's height, so the wrapped height is set at the end.
            fpanel.AutoSize = true;
            fpanel.Width = dzScroller.Width;

            fpanel.MaximumSize = new Size(dzScroller.Width, 10000);

            dzScroller.Content = fpanel;

            // Orders groups by ascending OrderIndex; List.Sort is not stable, so groups with equal
            // OrderIndex may appear in any order.
            TagGroupList.Sort(delegate (GuestTagGroupInFo x, GuestTagGroupInFo y)
            {
                if (x.OrderIndex == y.OrderIndex)
                {
                    return 0;
                }
                else
                {
                    if (x.OrderIndex > y.OrderIndex)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            });

            foreach (var tagGroup in TagGroupList)
            {
                var groupCard = new DZSuperLable();
                groupCard.BackColor = ColorTranslator.FromHtml("#f1f1f1");
                groupCard.Text = tagGroup.Title;
                groupCard.Font = new Font("微软雅黑", 9);
                groupCard.ForeColor = ColorTranslator.FromHtml("#0036ff");
                groupCard.Height = 24;
                // A header as wide as the panel takes a row to itself, so each group's tags start
                // on a new line beneath it.
                groupCard.Width = dzScroller.Width;
                groupCard.Margin = new Padding(0, 2, 0, 0);
                groupCard.Padding = new Padding(0, 6, 0, 0);
                groupCard.IsOnlyDisplay = true;
                groupCard.Tag = tagGroup;

                // Single-choice groups get a coloured suffix after the title; Tag_Click enforces
                // the rule.
                if (tagGroup.IsOnly)
                {
                    groupCard.TextMore = "(单选)";
                    groupCard.FontMore = new Font("微软雅黑", 9);
                    groupCard.ForeColroMore = ColorTranslator.FromHtml("#379853");
                }

                
                fpanel.Controls.Add(groupCard);

                // Only tags whose GroupID matches a loaded group ever get a card.
                var tags = TagList.FindAll(n => n.GroupID == tagGroup.ID);

                tags.Sort(delegate (GuestTagInFo x, GuestTagInFo y)
                {
                    if (x.OrderIndex == y.OrderIndex)
                    {
                        return 0;
                    }
                    else
                    {
                        if (x.OrderIndex > y.OrderIndex)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                });

                List<DZSuperLable> tagCardsInGroup = new List<DZSuperLable>();

                foreach (var tag in tags)
                {
                    var tagCard = creatTagCard(tag);
                    fpanel.Controls.Add(tagCard);
                    tagCardsInGroup.Add(tagCard);
                    // A tag starts selected when its ID is one of the comma-separated IDs in
                    // currentTagList; for example, with "a,b" the tag with ID "b" is pre-selected.
                    if (Array.IndexOf(currentTagList.Split(','), tag.ID) >= 0)
                    {
                        tagCard.IsSelected = true;
                        SelectedTagCardList.Add(tagCard);
                    }
                }

                // Keyed by the header card itself, which is what SearchBox_Search looks up.
                tagDic.Add(groupCard, tagCardsInGroup);
            }

            Btn_ViewChange.Text = string.Format("查看已标注标签({0})", SelectedTagCardList.Count.ToString());
            fpanel.MinimumSize = new Size(0, fpanel.GetPreferredSize(new Size(fpanel.MaximumSize.Width, 0)).Height);

            fpanel.ResumeLayout();
        }

        /// <summary>
        /// The card carries its GuestTagInFo in Tag, which every handler reads back. The colour
        /// swatch comes from the tag's HTML colour string, and the tooltip shows the title and
        /// remark joined by a colon.
        /// </summary>
        private DZSuperLable creatTagCard(GuestTagInFo tag)
        {
            var dzl = new DZSuperLable();
            dzl.AutoSize = true;
            dzl.BackColor = ColorTranslator.FromHtml("#ffffff");
            dzl.ForeColor = ColorTranslator.FromHtml("#666");
            dzl.TagColor = ColorTranslator.FromHtml(tag.TagColor);
            dzl.TagColor = ColorTranslator.FromHtml(tag.TagColor);
            dzl.TagWidth = 16;
            dzl.IsShowTag = true;
            dzl.Margin = new Padding(4, 4, 4, 4);
            dzl.Padding = new Padding(5, 4, 2, 5);
            dzl.Font = new Font("微软雅黑", 9f);
            dzl.Text = tag.Title;
            dzl.IsShowBorder = true;
            dzl.AutoSize = true;
            dzl.Click += Tag_Click;
            dzl.Tag = tag;
            tooltip.SetToolTip(dzl, tag.Title + ":" + tag.Remark);
            return dzl;
        }

        /// <summary>
        /// Single-choice clearing runs before the toggle. For example, in a single-choice group
        /// where A is chosen, clicking B first deselects A and then selects B. Clicking A again
        /// skips A in the loop and then deselects it, so a single-choice group can be left with no
        /// choice.
        /// </summary>
        private void Tag_Click(object sender, EventArgs e)
        {
            var card = sender as DZSuperLable;
            var tag = card.Tag as GuestTagInFo;

            // Every card was created under a loaded group, so this lookup finds the card's group.
            var tagGroup = TagGroupList.Find(n=>n.ID == tag.GroupID);
            if (tagGroup.IsOnly)
            {
                for (int i = 0; i < SelectedTagCardList.Count; i++)
                {
                    if((SelectedTagCardList[i].Tag as GuestTagInFo).GroupID == tag.GroupID && SelectedTagCardList[i] != card)
                    {
                        SelectedTagCardList[i].IsSelected = false;
                        SelectedTagCardList.Remove(SelectedTagCardList[i]);
                        i--;
                    }
                }
            }

            if (card.IsSelected)
            {
                card.IsSelected = false;
                if (SelectedTagCardList.Contains(card))
                {
                    SelectedTagCardList.Remove(card);
                }
            }
            else
            {
                // The limit is checked only when selecting. Because the single-choice clearing has
                // already run, at 100 chosen a click in a single-choice group that already has a
                // choice first drops the count to 99 and then succeeds.
                if(SelectedTagCardList.Count >= 100)
                {
                    DZMessageBox.Show("您最多可以设置100个标签。", "", MessageBoxButtons.OK,false);
                    return;
                }
                card.IsSelected = true;

                if (!SelectedTagCardList.Contains(card))
                {
                    SelectedTagCardList.Add(card);
                }
            }

            // The counter is refreshed only in all-tags mode; in chosen-only mode the label must
            // keep the view-all caption, because that text is the mode flag.
            if (Btn_ViewChange.Text != "查看所有标签")
            {
                Btn_ViewChange.Text = string.Format("查看已标注标签({0})", SelectedTagCardList.Count.ToString());
            }
        }

        /// <summary>
        /// Filters whole groups: a header and all of its tags stay visible when any tag in the
        /// group has the keyword in its Title or Remark (case-sensitive), and an empty keyword
        /// shows everything. For example, "VIP" matching one tag in group 2 shows all of group 2
        /// and hides the other groups.
        /// </summary>
        private void SearchBox_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            fpanel.SuspendLayout();
            var key = searchBox.Keyword;
            
            foreach (var item in fpanel.Controls)
            {
                // Every control in the panel is a DZSuperLable; tag cards are skipped here and
                // shown or hidden through tagDic.
                var labtag = item as DZSuperLable;
                if (labtag.Tag is GuestTagGroupInFo)
                {
                    var group = labtag.Tag as GuestTagGroupInFo;
                    var tags = TagList.FindAll(n => n.GroupID == group.ID);
                    if (tags == null || !tags.Exists(n => n.Title.Contains(key) || n.Remark.Contains(key)))
                    {
                        // With an empty keyword the code falls through to make the group visible,
                        // which resets any earlier filter.
                        if (!String.IsNullOrEmpty(key))
                        {
                            labtag.Visible = false;
                            foreach (var item2 in tagDic[labtag])
                            {
                                item2.Visible = false;
                            }
                            continue;
                        }    
                    } 

                    labtag.Visible = true;
                    foreach (var item2 in tagDic[labtag])
                    {
                        item2.Visible = true;
                    }
                }
            }

            fpanel.ResumeLayout();
        }

        /// <summary>
        /// Counts how many chosen IDs occur in currentTagList and returns null when the selection
        /// matches what was passed in. For example, with "a,b" and a and b chosen, the count, the
        /// split length and the selection size are all 2, so the result is null. With only a
        /// chosen, the count is 1, so the list [a] is returned.
        /// </summary>
        public List<GuestTagInFo> GetSelectTags()
        {
            int matchedCount = 0;
            SelectedTagList.Clear();
            foreach (var dzl in SelectedTagCardList)
            {
                var tag = dzl.Tag as GuestTagInFo;
                SelectedTagList.Add(tag);

                if (Array.IndexOf(currentTagList.Split(','), tag.ID) >= 0)
                {
                    matchedCount = matchedCount + 1;
                }
            }

            var tagCount = currentTagList.Split(',').Length;
            if(tagCount == matchedCount && SelectedTagCardList.Count == matchedCount)
            {
                return null;
            }

            // Covers the case where nothing was passed in and nothing is chosen now.
            if(string.IsNullOrEmpty(currentTagList) && SelectedTagCardList.Count == 0)
            {
                return null;
            }

            return SelectedTagList;
        }
    }
}
