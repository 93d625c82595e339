/*
 * Lets the user pick a saved template message for the account in _appid. The group list is built
 * from the material groups plus a leading all-groups entry. Clicking a group loads page 1 of its
 * templates into contentPanel as clickable cards. The paging links reuse the selected label's
 * group ID together with currentPage and totalPage, which are set only after a page has loaded. A
 * clicked card becomes SelectedCard, and OK, or a confirmed edit, raises SelectOver so the host
 * can read SelectedCard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace MineTec.CommunicationModule.Controls {
    public class TemplateSelectView : UserControl {
        /// <summary>
        /// Raised with a null sender and null arguments, so listeners read SelectedCard themselves.
        /// </summary>
        public event EventHandler SelectOver;
        string _appid;
        /// <summary>
        /// Only one card is marked Selected at a time, because Card_Click clears the previous card
        /// before marking the new one.
        /// </summary>
        public TemplateMessageCard SelectedCard;
        /// <summary>
        /// The highlighted group label; its Tag holds the WeiXinMaterialGroupInFo whose ID drives
        /// every page request.
        /// </summary>
        DZSuperLable _selectGroup;
        List<WeiXinMaterialGroupInFo> _groupList = new List<WeiXinMaterialGroupInFo>();
        FlowLayoutPanel groupPanel = new FlowLayoutPanel();
        FlowLayoutPanel contentPanel = new FlowLayoutPanel();
        /// <summary>
        /// currentPage and totalPage mirror the last loaded page, and pageSize is the number of
        /// templates requested per page.
        /// </summary>
        int currentPage, totalPage, pageSize = 6, pageNum = 1;
        int groupID;
        public TemplateSelectView(string appid) {
            this._appid = appid;
            this.InitializeComponent();
            this.Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            this.Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            this.Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            this.Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            this.Btn_Edit.Click += new EventHandler(Btn_Edit_Click);
            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);

            groupPanel.Width = 160;
            groupPanel.FlowDirection = FlowDirection.TopDown;
            groupPanel.AutoSizeMode = AutoSizeMode.GrowOnly;
            groupPanel.AutoSize = true;
            // Groups are built here, before Load, so that TemplateSelectView_Load finds the labels
            // already in groupPanel.
            this.creatGroupCards();
            contentPanel.AutoSize = true;
            contentPanel.FlowDirection = FlowDirection.LeftToRight;
            // Capping the width at the template scroller's width makes the left-to-right panel
            // wrap cards into rows and grow only downward.
            contentPanel.MaximumSize = new Size(528, 2000);
            this.Scroller_Group.Content = groupPanel;
            this.Scroll_Template.Content = contentPanel;
            this.Load += new EventHandler(TemplateSelectView_Load);
        }

        private void Btn_OK_Click(object sender, EventArgs e) {
            if (this.SelectOver != null) {
                this.SelectOver(null, null);
            }
        }

        /// <summary>
        /// Opens the selected card's model in a modal form. On OK, the card takes the edited
        /// message and the selection is confirmed at once, just as OK would confirm it. Nothing
        /// happens when no card is selected.
        /// </summary>
        private void Btn_Edit_Click(object sender, EventArgs e) {
            if (this.SelectedCard != null) {
                TemplateMessageEditForm editForm = new TemplateMessageEditForm(this.SelectedCard.Model);
                if (editForm.ShowDialog(this) == DialogResult.OK) {
                    this.SelectedCard.Model = editForm.TemplateMsg;
                    if (this.SelectOver != null) {
                        this.SelectOver(null, null);
                    }
                }
                editForm.Dispose();
            }
        }

        private void TemplateSelectView_Load(object sender, EventArgs e) {
            // Controls[0] is the all-groups label, because it is inserted first and each label is
            // followed by its separator line.
            this.group_Click(this.groupPanel.Controls[0], null);
        }

        /// <summary>
        /// Reloads the groups for another account and reselects the all-groups entry, which
        /// restarts at page 1.
        /// </summary>
        public void UpdateView(string appid) {
            this._appid = appid;
            this.creatGroupCards();
            if (this.groupPanel.Controls.Count > 0) {
                this.group_Click(this.groupPanel.Controls[0], null);
            }
        }

        void creatGroupCards() {
            // Both are cleared first so that a reload replaces the earlier groups instead of
            // appending to them.
            this._groupList.Clear();
            for (int i = this.groupPanel.Controls.Count - 1; i >= 0; i--) {
                this.groupPanel.Controls[i].Dispose();
            }
            this._selectGroup = null;
            this.groupPanel.Controls.Clear();
            this._groupList.AddRange(WeiXinInfoManager.CreateInstance().GetMediaGroup(this._appid, MaterialTypeOption.TemplateMessage));
            // The all-groups count is the sum of every group's count; for example, groups of 3 and
            // 5 give 全部(8). Its ID of -1 marks the entry as unfiltered.
            int total = 0;
            for (int i = 0; i < this._groupList.Count; i++) {
                total += this._groupList[i].Count;
            }
            this._groupList.Insert(0, new WeiXinMaterialGroupInFo() { 
                ID = -1,
                Name = "全部",
                Count = total
            });
            foreach (WeiXinMaterialGroupInFo item in this._groupList) {
                DZSuperLable lab = new DZSuperLable();
                lab.Text = string.Format("{0}({1})", item.Name, item.Count);
                lab.Font = new Font("微软雅黑", 10.5F);
                lab.ForeColor = ColorTranslator.FromHtml("#666666");
                lab.CustomBackColor = Color.White;
                lab.BackColor = Color.White;
                lab.Tag = item;
                lab.Click += new EventHandler(group_Click);
                lab.Padding = new System.Windows.Forms.Padding(10, 4, 0, 0);
                lab.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                lab.Height = 30;
                lab.Width = 170;
                // A one-pixel grey line under each label acts as a separator, so groupPanel
                // alternates label and line.
                Label topLine = new Label();
                topLine.Height = 1;
                topLine.BackColor = ColorTranslator.FromHtml("#e1e1e1");
                topLine.Width = 170;
                this.groupPanel.Controls.Add(lab);
                this.groupPanel.Controls.Add(topLine);
            }
        }

        void creatTemplateCards(int groupID, int page) {
            // The fetch delegate is handed to Task.DoAsyncTask with Scroll_Template and a loading
            // text. The page fields, the count label and the cards are set only inside the
            // RunOnControlThread callback, after the result returns.
            Task.DoAsyncTask(delegate() {
                PagingResult presult = WeiXinInfoManager.CreateInstance().GetMedia(this._appid, MaterialTypeOption.TemplateMessage, page, this.pageSize, "",
                     groupID >= 0 ? groupID.ToString() : string.Empty);
                Task.RunOnControlThread(this, delegate() {
                    this.currentPage = page;
                    this.totalPage = presult.PageTotal;
                    // Shows, for example, 第2页, 共5页 for page 2 of 5.
                    this.Lab_Count.Text = "第" + currentPage.ToString() + "页, 共" + totalPage.ToString() + "页";
                    List<WeiXinMaterialInFo> infos = new List<WeiXinMaterialInFo>();
                    infos.ToEntity(presult.Content);
                    for (int i = this.contentPanel.Controls.Count - 1; i >= 0; i--) {
                        this.contentPanel.Controls[i].Dispose();
                    }
                    this.contentPanel.Controls.Clear();
                    foreach (WeiXinMaterialInFo item in infos) {
                        TemplateMessageParam param = new TemplateMessageParam();
                        // Each item's Content is decoded with Escape coding into the parameters
                        // the card shows, and the card also receives the creation date as year,
                        // month and day.
                        param.ToDecode(item.Content, CodingTypeOption.UrlCoding);
                        TemplateMessageCard card = new TemplateMessageCard(param, item.CreateTime.ToString("yyyy年MM月dd日"));
                        card.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
                        this.contentPanel.Controls.Add(card);
                        card.Click += new EventHandler(this.Card_Click);

                    }
                });
            }, this.Scroll_Template, "   加载中，请稍候...");
        }

        void Card_Click(object sender, EventArgs e) {
            if (this.SelectedCard != null) {
                this.SelectedCard.Selected = false;
            }
            this.SelectedCard = sender as TemplateMessageCard;
            this.SelectedCard.Selected = true;
        }

        /// <summary>
        /// Moves the highlight to the clicked label and loads page 1 of its group.
        /// </summary>
        void group_Click(object sender, EventArgs e) {
            if (this._selectGroup != null) {
                this._selectGroup.IsSelected = false;
            }
            DZSuperLable lab = sender as DZSuperLable;
            lab.IsSelected = true;
            this._selectGroup = lab;
            this.creatTemplateCards((lab.Tag as WeiXinMaterialGroupInFo).ID, 1);
        }

        /// <summary>
        /// Jumps to the last page as reported by the most recently loaded result.
        /// </summary>
        void Btn_LPage_Click(object sender, EventArgs e) {
            int groupID = (this._selectGroup.Tag as WeiXinMaterialGroupInFo).ID;
            this.creatTemplateCards(groupID, this.totalPage);
        }

        void Btn_NPage_Click(object sender, EventArgs e) {
            // Stops at the last page. For example, on page 3 of 3 nothing is loaded, while on page
            // 2 of 3 page 3 is requested.
            if (this.currentPage == this.totalPage) {
                return;
            }
            int groupID = (this._selectGroup.Tag as WeiXinMaterialGroupInFo).ID;
            this.creatTemplateCards(groupID, this.currentPage + 1);
        }

        void Btn_PPage_Click(object sender, EventArgs e) {
            // Stops at page 1; otherwise requests the page before currentPage.
            if (this.currentPage <= 1) {
                return;
            }
            int groupID = (this._selectGroup.Tag as WeiXinMaterialGroupInFo).ID;
            this.creatTemplateCards(groupID, this.currentPage - 1);
        }

        void Btn_FPage_Click(object sender, EventArgs e) {
            int groupID = (this._selectGroup.Tag as WeiXinMaterialGroupInFo).ID;
            this.creatTemplateCards(groupID, 1);
        }

        private IContainer components = null;
        private DZScroller Scroller_Group;
        private DZScroller Scroll_Template;
        private Panel panel1;
        private DZLable Lab_Count;
        private LinkLabel Btn_LPage;
        private LinkLabel Btn_NPage;
        private LinkLabel Btn_PPage;
        private LinkLabel Btn_FPage;
        public DZButton Btn_OK;
        public DZButton Btn_Edit;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the group scroller on the left, the template scroller on the right, and the panel
        /// with the paging links and buttons below the template scroller.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new Panel();
            this.Btn_LPage = new LinkLabel();
            this.Btn_NPage = new LinkLabel();
            this.Btn_PPage = new LinkLabel();
            this.Btn_FPage = new LinkLabel();
            this.Btn_OK = new DZButton();
            this.Lab_Count = new DZLable();
            this.Scroll_Template = new DZScroller();
            this.Scroller_Group = new DZScroller();
            this.Btn_Edit = new DZButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.Btn_Edit);
            this.panel1.Controls.Add(this.Btn_LPage);
            this.panel1.Controls.Add(this.Btn_NPage);
            this.panel1.Controls.Add(this.Btn_PPage);
            this.panel1.Controls.Add(this.Btn_FPage);
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.Lab_Count);
            this.panel1.Location = new Point(171, 524);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(529, 45);
            this.panel1.TabIndex = 3;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_LPage.AutoSize = true;
            this.Btn_LPage.BackColor = Color.Transparent;
            this.Btn_LPage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_LPage.LinkBehavior = LinkBehavior.HoverUnderline;
            this.Btn_LPage.LinkColor = Color.FromArgb(28, 157, 253);
            this.Btn_LPage.Location = new Point(153, 16);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new Size(32, 17);
            this.Btn_LPage.TabIndex = 45;
            this.Btn_LPage.TabStop = true;
            this.Btn_LPage.Text = "末页";
            this.Btn_LPage.VisitedLinkColor = Color.FromArgb(28, 157, 253);
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_NPage.AutoSize = true;
            this.Btn_NPage.BackColor = Color.Transparent;
            this.Btn_NPage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_NPage.LinkBehavior = LinkBehavior.HoverUnderline;
            this.Btn_NPage.LinkColor = Color.FromArgb(28, 157, 253);
            this.Btn_NPage.Location = new Point(103, 16);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new Size(44, 17);
            this.Btn_NPage.TabIndex = 44;
            this.Btn_NPage.TabStop = true;
            this.Btn_NPage.Text = "下一页";
            this.Btn_NPage.VisitedLinkColor = Color.FromArgb(28, 157, 253);
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_PPage.AutoSize = true;
            this.Btn_PPage.BackColor = Color.Transparent;
            this.Btn_PPage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_PPage.LinkBehavior = LinkBehavior.HoverUnderline;
            this.Btn_PPage.LinkColor = Color.FromArgb(28, 157, 253);
            this.Btn_PPage.Location = new Point(53, 16);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new Size(44, 17);
            this.Btn_PPage.TabIndex = 43;
            this.Btn_PPage.TabStop = true;
            this.Btn_PPage.Text = "上一页";
            this.Btn_PPage.VisitedLinkColor = Color.FromArgb(28, 157, 253);
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_FPage.AutoSize = true;
            this.Btn_FPage.BackColor = Color.Transparent;
            this.Btn_FPage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Btn_FPage.LinkBehavior = LinkBehavior.HoverUnderline;
            this.Btn_FPage.LinkColor = Color.FromArgb(28, 157, 253);
            this.Btn_FPage.Location = new Point(15, 16);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new Size(32, 17);
            this.Btn_FPage.TabIndex = 42;
            this.Btn_FPage.TabStop = true;
            this.Btn_FPage.Text = "首页";
            this.Btn_FPage.VisitedLinkColor = Color.FromArgb(28, 157, 253);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = FlatStyle.Flat;
            this.Btn_OK.Font = new Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new Point(447, 10);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(70, 25);
            this.Btn_OK.TabIndex = 41;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = Color.Empty;
            this.Lab_Count.Font = new Font("微软雅黑", 9F);
            this.Lab_Count.ForeColor = Color.FromArgb(51, 51, 51);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new Point(199, 16);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new Size(0, 17);
            this.Lab_Count.TabIndex = 40;
            // 
            // Scroll_Template
            // 
            this.Scroll_Template.BackColor = Color.White;
            this.Scroll_Template.BackgroundColor = Color.Empty;
            this.Scroll_Template.BorderColor = Color.Black;
            this.Scroll_Template.Content = null;
            this.Scroll_Template.Location = new Point(171, 0);
            this.Scroll_Template.Margin = new System.Windows.Forms.Padding(0);
            this.Scroll_Template.Name = "Scroll_Template";
            this.Scroll_Template.Size = new Size(529, 524);
            this.Scroll_Template.TabIndex = 2;
            // 
            // Scroller_Group
            // 
            this.Scroller_Group.BackColor = Color.White;
            this.Scroller_Group.BackgroundColor = Color.Empty;
            this.Scroller_Group.BorderColor = Color.Black;
            this.Scroller_Group.Content = null;
            this.Scroller_Group.Location = new Point(0, 0);
            this.Scroller_Group.Margin = new System.Windows.Forms.Padding(0);
            this.Scroller_Group.Name = "Scroller_Group";
            this.Scroller_Group.Size = new Size(170, 570);
            this.Scroller_Group.TabIndex = 1;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Edit.BackColor = Color.FromArgb(0, 168, 255);
            this.Btn_Edit.FlatAppearance.BorderSize = 0;
            this.Btn_Edit.FlatStyle = FlatStyle.Flat;
            this.Btn_Edit.Font = new Font("微软雅黑", 9F);
            this.Btn_Edit.ForeColor = Color.White;
            this.Btn_Edit.IsSelected = false;
            this.Btn_Edit.Location = new Point(362, 10);
            this.Btn_Edit.MouseHoverBackground = null;
            this.Btn_Edit.MousePressedBackground = null;
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new Size(70, 25);
            this.Btn_Edit.TabIndex = 46;
            this.Btn_Edit.TabStop = false;
            this.Btn_Edit.Text = "编辑";
            this.Btn_Edit.UseVisualStyleBackColor = false;
            // 
            // TemplateSelectView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(225, 225, 225);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Scroll_Template);
            this.Controls.Add(this.Scroller_Group);
            this.Name = "TemplateSelectView";
            this.Size = new Size(700, 570);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
