/*
 * Shows, for display only, the tags named in a comma-separated ID string, grouped by their tag
 * groups. The constructor stores the ID string, and Load then runs GetViewTagData, which resolves
 * the IDs against the full tag and group lists from ConversationSettingManager. Load then lays the
 * groups and tags out as labels in a wrapping FlowLayoutPanel hosted by the scroller. tagDic links
 * each group label to its tag labels, so the search handler can show or hide a whole group at
 * once. The header shows the tag count and the sum of the tags' Quotient values.
 */
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    public partial class ViewSessionTagForm : DZFormNew
    {
        public List<GuestTagInFo> SelectedTagList = new List<GuestTagInFo>();
        /// <summary>
        /// Filled by GetViewTagData with only the groups that own at least one resolved tag, each
        /// group added once.
        /// </summary>
        private List<GuestTagGroupInFo> TagGroupList = new List<GuestTagGroupInFo>();
        /// <summary>
        /// Holds the resolved tags in ID-string order; it feeds the count, the weight and the
        /// search.
        /// </summary>
        private List<GuestTagInFo> TagList = new List<GuestTagInFo>();
        private FlowLayoutPanel fpanel = new FlowLayoutPanel();
        private string currentTagList;
        /// <summary>
        /// Keyed by the group header label; the value is that group's tag labels in display order.
        /// </summary>
        Dictionary<DZSuperLable, List<DZSuperLable>> tagDic = new Dictionary<DZSuperLable, List<DZSuperLable>>();
        ToolTip tooltip = new ToolTip();
        public ViewSessionTagForm(string currentTagList)
        {
            // Must be set before Load fires, because GetViewTagData splits this string.
            this.currentTagList = currentTagList;
            InitializeComponent();
            this.Load += ViewSessionTagForm_Load;
            Btn_OK.Click += Btn_OK_Click;
            searchBox.Search += SearchBox_Search;
            this.BackColor = ColorTranslator.FromHtml("#3e3e40");
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BackColor = ColorTranslator.FromHtml("#ffffff");
            Lab_Count.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            Lab_Q.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            searchBox.BackColor = ColorTranslator.FromHtml("#eeeeee");
            this.Pan_back.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            this.fpanel.BackColor = ColorTranslator.FromHtml("#f1f1f1");
        }
        private void ViewSessionTagForm_Load(object sender, EventArgs e)
        {
            GetViewTagData();
            fpanel.SuspendLayout();
            fpanel.FlowDirection = FlowDirection.LeftToRight;
            fpanel.WrapContents = true;
            fpanel.AutoScroll = false;
            fpanel.AutoSize = true;

            // The fixed width plus the 10,000 height cap lets AutoSize grow only downward, so the
            // contents wrap at the scroller's width.
            fpanel.Width = dzScroller.Width;
            fpanel.MaximumSize = new Size(dzScroller.Width, 10_000);
            dzScroller.Content = fpanel;

            // Sorts groups ascending by OrderIndex, e.g. groups with 3 and 1 are shown as 1 then
            // 3; equal indexes compare as 0.
            TagGroupList.Sort(delegate (GuestTagGroupInFo x, GuestTagGroupInFo y)
            {
                if (x.OrderIndex == y.OrderIndex)
                    return 0;
                else
                    return x.OrderIndex > y.OrderIndex ? 1 : -1;
            });
            foreach (GuestTagGroupInFo tagGroup in TagGroupList)
            {
                DZSuperLable groupLabel = new DZSuperLable();//添加组lbl
                groupLabel.BackColor = ColorTranslator.FromHtml("#f1f1f1");
                groupLabel.Text = tagGroup.Title;
                groupLabel.Font = new Font("微软雅黑", 9f);
                groupLabel.ForeColor = ColorTranslator.FromHtml("#0036ff");
                groupLabel.Height = 24;
                // A header as wide as the panel fills its flow row, so each group's tags always
                // start on a new line beneath it.
                groupLabel.Width = dzScroller.Width;
                groupLabel.Margin = new Padding(0, 2, 0, 0);
                groupLabel.Padding = new Padding(0, 6, 0, 0);
                groupLabel.IsOnlyDisplay = true;
                // The search handler recognises headers by this GuestTagGroupInFo Tag; tag labels
                // carry GuestTagInFo instead.
                groupLabel.Tag = tagGroup;
                if (tagGroup.IsOnly)
                {
                    groupLabel.TextMore = "(单选)";
                    groupLabel.FontMore = new Font("微软雅黑", 9f);
                    groupLabel.ForeColroMore = ColorTranslator.FromHtml("#379853");
                }

                fpanel.Controls.Add(groupLabel); // 添加组标签

                // Only tags already in TagList are taken, so a group lists just the guest's own
                // tags, not every tag defined in it.
                List<GuestTagInFo> tags = TagList.FindAll(n => n.GroupID == tagGroup.ID);
                tags.Sort(delegate (GuestTagInFo x, GuestTagInFo y)
                {
                    if (x.OrderIndex == y.OrderIndex)
                        return 0;
                    else
                        return x.OrderIndex > y.OrderIndex ? 1 : -1;
                });//添加组内子标签
                List<DZSuperLable> tagLst = new List<DZSuperLable>();
                foreach (GuestTagInFo tg in tags)
                {
                    DZSuperLable c = new DZSuperLable();
                    c.AutoSize = true;
                    c.BackColor = ColorTranslator.FromHtml("#ffffff");
                    c.ForeColor = ColorTranslator.FromHtml("#666");
                    c.TagColor = ColorTranslator.FromHtml(tg.TagColor);
                    c.TagWidth = 16;
                    c.IsShowTag = true;
                    c.Margin = new Padding(4, 4, 4, 4);
                    c.Padding = new Padding(5, 4, 2, 5);
                    c.Font = new System.Drawing.Font("微软雅黑", 9f);
                    c.Text = tg.Title;
                    c.IsShowBorder = true;
                    c.AutoSize = true;

                    c.Tag = tg;
                    // Hovering a tag shows its title and remark joined by a colon.
                    tooltip.SetToolTip(c, tg.Title + ":" + tg.Remark);

                    fpanel.Controls.Add(c);
                    tagLst.Add(c);
                }
                tagDic.Add(groupLabel, tagLst);
            }

            Lab_Count.Text = string.Format("已标注{0}个标签", TagList.Count.ToString());
            Lab_Q.Text = string.Format("权重({0})", CountQ());
            // Pins the minimum height to the height the wrapped labels need at the maximum width,
            // so the scroller gets the full content height.
            this.fpanel.MinimumSize = new Size(0, fpanel.GetPreferredSize(new Size(fpanel.MaximumSize.Width, 0)).Height);

            fpanel.ResumeLayout();
        }
        private void SearchBox_Search(object sender, SearchBox.SearchEventArgs e)
        {
            fpanel.SuspendLayout();
            string key = searchBox.Keyword;
            // An empty keyword restores every group, because the hiding branch below runs only for
            // a non-empty key.
            if (string.IsNullOrEmpty(key))
            {
                this.Lab_Info.Text = "所有标签";
            }
            else
            {
                Lab_Info.Text = "搜索结果";
            }
            foreach (Control c in fpanel.Controls)
            {
                DZSuperLable lbl = c as DZSuperLable;
                // Only headers are examined; their tag labels are toggled through tagDic, so a
                // group with any match shows all of its tags, matching or not.
                if (lbl.Tag is GuestTagGroupInFo)
                {
                    var group = lbl.Tag as GuestTagGroupInFo;
                    var tags = TagList.FindAll(n => n.GroupID == group.ID);
                    // A group is hidden when none of its tags has the keyword in Title or Remark,
                    // e.g. key "VIP" hides a group whose tags are titled "New" and "Old".
                    if (tags == null || !(tags.Exists(n => (n.Title.Contains(key) || n.Remark.Contains(key)))))
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            lbl.Visible = false;
                            foreach (DZSuperLable s in tagDic[lbl])
                            {
                                s.Visible = false;
                            }
                            continue;
                        }
                    }
                    lbl.Visible = true;
                    foreach (DZSuperLable s in tagDic[lbl])
                    {
                        s.Visible = true;
                    }
                }
            }
            fpanel.ResumeLayout();
        }
        private void GetViewTagData()
        {
            // Each ID is matched exactly against the full list, and unknown IDs are skipped; e.g.
            // "3,7" with no tag 7 yields just tag 3. A repeated ID adds the same tag again.
            string[] tagIDArray = this.currentTagList.Split(',');//查询出的访客当前标签Array
            List<GuestTagInFo> alltagLstByComAll = MineTec.CommunicationBLL.Manage.ConversationSettingManager.GetSessionTagList();//查询出的全部标签
            List<GuestTagGroupInFo> TagGroupLstByComAll = MineTec.CommunicationBLL.Manage.ConversationSettingManager.GetSessionTagGroupList();
            for (int i = 0; i < tagIDArray.Length; i++)
            {
                var tag = alltagLstByComAll.Find(n => n.ID == tagIDArray[i]);
                if (tag == null)
                    continue;

                TagList.Add(tag);
                // A tag whose group is not found stays in TagList, so it counts toward the total
                // and weight but gets no label on screen.
                if (!TagGroupList.Exists(n => n.ID == tag.GroupID))
                {
                    var tagGroupInFo = TagGroupLstByComAll.Find(n => n.ID == tag.GroupID);
                    if (tagGroupInFo != null)
                        TagGroupList.Add(tagGroupInFo);
                }
            }

        }
        /// <summary>
        /// 计算权重
        /// </summary>
        /// <returns></returns>
        private int CountQ()
        {
            // Sums Quotient over TagList, e.g. tags weighted 2 and 3 give 5, shown as 权重(5).
            var q = 0;
            foreach (var t in TagList)
            {
                q += t.Quotient;
            }
            return q;
        }
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // The form only displays tags, so OK just closes it without returning any selection.
            this.Close();
        }
    }
}
