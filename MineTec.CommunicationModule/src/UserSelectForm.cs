/*
 * Shows a dialog where the signed-in user picks people from ShellBllGlobal.UserFriendList,
 * filtered by a name keyword, and hands the picks back through UserIDs, UserNames and
 * SelectedUserInfos. The constructor stores the options and wires events. On Load, IDs from the
 * comma-separated preselection string become entries in SelectedUsers, then ToPageView builds the
 * list. Every search runs ToPageView again, which recreates all cards and re-marks those whose
 * user is in SelectedUsers. Card_SelectedChanged keeps SelectedUsers in step with clicks, and
 * Btn_OK_Click checks the count and builds the results before closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.BaseUI.BaseControl;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationBLL.Manage;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule
{
    public class UserSelectForm : Minetec.BaseUI.BaseForm.DZFormNew
    {
        /// <summary>
        /// When false, selecting a card in Card_SelectedChanged first drops every earlier entry
        /// from SelectedUsers, so only the newest pick remains; the backing field starts false.
        /// </summary>
        public bool IsMutiSelect
        {
            get
            {
                return this._isMutiSelect;
            }
            set
            {
                this._isMutiSelect = value;
            }
        }
        /// <summary>
        /// Set in Btn_OK_Click as a comma-joined list in SelectedUsers order, e.g. users a then b
        /// give "a,b"; UserNames is built in the same order, so positions line up.
        /// </summary>
        public string UserIDs
        {
            get;
            private set;
        }
        public string UserNames
        {
            get;
            private set;
        }
        /// <summary>
        /// Entries are matched by the UserInFo in each card's Tag, not by card identity, because
        /// ToPageView creates fresh cards on every rebuild; an entry may be a card that is no
        /// longer on screen.
        /// </summary>
        private List<TransferCard> SelectedUsers = new List<TransferCard>();
        /// <summary>
        /// Filled only when OK succeeds; cleared before each fill.
        /// </summary>
        public List<UserInFo> SelectedUserInfos = new List<UserInFo>();
        private int _pageSize = 11;
        /// <summary>
        /// Starts as the friend count at construction; ToPageView replaces it with the size of the
        /// filtered list.
        /// </summary>
        private int _total = ShellBllGlobal.UserFriendList.Count;
        private int _currentPage = 1;
        /// <summary>
        /// Last keyword from the search box; an empty value lists every friend.
        /// </summary>
        private string _searchKey = string.Empty;
        private bool _isMutiSelect;
        private int _totalPage;

        private bool _isSelf;
        private bool _isDisplaySelected;
        private bool _allowEmpty;
        /// <summary>
        /// Comma-separated user IDs with no trimming, so spaces after commas stay part of the ID
        /// and break exact matches in IsPreselected and initSelectUsers.
        /// </summary>
        private string _selectedID;
        /// <summary>
        /// Values of zero or below mean no upper limit in Btn_OK_Click.
        /// </summary>
        private int _maxCount;

        private System.ComponentModel.IContainer components = null;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private MineTec.BaseUI.BaseControl.SearchBox searcher;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.FlowLayoutPanel Fpan_List;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;

        /// <summary>
        /// isSelf lets the signed-in user appear and be chosen; isDisplaySelected decides whether
        /// preselected users are shown already ticked or hidden from the list entirely.
        /// </summary>
        public UserSelectForm(bool isSelf = false, bool isAlowEmpty = false, string selectedID = "", int maxCount = -1, bool isDisplaySelected = true)
        {
            this._isSelf = isSelf;
            this._allowEmpty = isAlowEmpty;
            this._selectedID = selectedID;
            this._maxCount = maxCount;
            this._isDisplaySelected = isDisplaySelected;

            this.InitializeComponent();
            this._totalPage = this._total / this._pageSize + 1;
            this.BackColor = ColorTranslator.FromHtml("#3e3e40");
            this.Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            this.Pan_Main.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Main.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Fpan_List.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            this.searcher.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            // A search always restarts the view from page 1 with the new keyword.
            this.searcher.Search += new EventHandler<SearchBox.SearchEventArgs>(this.Searcher_Search);

            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);

            // The flow panel auto-sizes to its cards, and the scroller moves it when it grows
            // taller than the visible area.
            this.dzScroller1.Content = this.Fpan_List;
            // Preselection and the first listing wait until Load, after the constructor has stored
            // all options.
            this.Load += new EventHandler(this.UserSelectForm_Load);
        }
        private void Searcher_Search(object sender, SearchBox.SearchEventArgs e)
        {
            this._searchKey = this.searcher.Keyword;
            this.ToPageView(1, this._searchKey);
        }
        private void UserSelectForm_Load(object sender, EventArgs e)
        {
            #region 初始化已选中人

            // When preselected users are hidden instead, they never enter SelectedUsers;
            // ToPageView filters them out through IsPreselected.
            if (_isDisplaySelected)
            {
                initSelectUsers();
            }

            #endregion

            this.ToPageView(this._currentPage, this._searchKey);
        }

        #region 初始化已选中人
        /// <summary>
        /// Looks each ID up in AllUserList, so preselected users need not be friends. IDs with no
        /// match are skipped, and the signed-in user is skipped unless _isSelf. These cards hold
        /// department and duty IDs rather than names. They are never added to the panel and only
        /// serve as entries matched by Tag.UserID.
        /// </summary>
        private void initSelectUsers()
        {
            if (string.IsNullOrEmpty(_selectedID))
            {
                return;
            }

            string[] userIdArray = _selectedID.Split(',');

            for (int i = 0; i < userIdArray.Length; i++)
            {
                string userID = userIdArray[i];
                var userInfo = ShellBllGlobal.AllUserList.Find(n => n.UserID == userID);

                if (userInfo != null)
                {
                    if (!_isSelf && userInfo.UserID == ShellBllGlobal.User.UserID)
                    {
                        continue;
                    }

                    var usercard = new TransferCard(userInfo.UserID, userInfo.UserName, userInfo.DepartmentID, userInfo.DutyID, "");
                    usercard.Tag = userInfo;

                    SelectedUsers.Add(usercard);
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the whole visible list from scratch: keyword filter, optional signed-in user at
        /// the top, then one card per user with department, duty and online status resolved.
        /// </summary>
        private void ToPageView(int page, string key)
        {
            // Walks backwards because disposing a control removes it from the collection, which
            // would shift later indices; cards still listed in SelectedUsers survive and are only
            // detached by the Clear below.
            for (int i = this.Fpan_List.Controls.Count - 1; i >= 0; i--)
            {
                Control ctl = this.Fpan_List.Controls[i];
                if (!this.SelectedUsers.Contains(ctl as TransferCard))
                {
                    ctl.Dispose();
                }
            }
            this.Fpan_List.Controls.Clear();
            List<UserInFo> list;
            if (!string.IsNullOrEmpty(key))
            {
                // Matching is a case-sensitive substring test on UserName.
                list = ShellBllGlobal.UserFriendList.FindAll((UserInFo n) => n.UserName.Contains(key));
                // The signed-in user goes to position 0 only when allowed, when their own name
                // matches, and when not already present, so no duplicate row appears.
                if (_isSelf && ShellBllGlobal.User.UserName.Contains(key))
                {
                    if (!list.Exists(n => n.UserID == ShellBllGlobal.User.UserID))
                    {
                        list.Insert(0, ShellBllGlobal.User);
                    }
                }
            }
            else
            {
                list = ShellBllGlobal.UserFriendList.MakeNewEntity<List<UserInFo>>();
                if (_isSelf)
                {
                    if (!list.Exists(n => n.UserID == ShellBllGlobal.User.UserID))
                    {
                        list.Insert(0, ShellBllGlobal.User);
                    }
                }
            }
            this._total = list.Count;
            this._totalPage = this._total / this._pageSize + 1;
            
            // An empty result shows a single placeholder label; the loop below then adds nothing.
            if (list.Count == 0)
            {
                Minetec.BaseUI.BaseControl.DZLable dZLable = new Minetec.BaseUI.BaseControl.DZLable();
                dZLable.Text = "没有任何搜索结果!";
                dZLable.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                dZLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                dZLable.Width = 258;
                dZLable.Height = 250;
                dZLable.Margin = new Padding(1, 0, 0, 0);
                dZLable.AutoSize = false;
                dZLable.ForeColor = ColorTranslator.FromHtml("#666");
                this.Fpan_List.Controls.Add(dZLable);
            }
            
            for (int i = 0; i < list.Count; i++)
            {
                UserInFo item = list[i];
                // Reduces to: show everyone when preselected users are displayed, otherwise skip
                // any user whose ID appears in _selectedID.
                if (_isDisplaySelected ||(!_isDisplaySelected && !IsPreselected(item.UserID)))
                {
                    string department = string.Empty;
                    string post = string.Empty;
                    string status = string.Empty;

                    // A missing or unknown department ID falls back to a fixed label; duty below
                    // follows the same rule.
                    if (string.IsNullOrEmpty(item.DepartmentID) || !ShellBllGlobal.DepartmentList.Exists(n => n.ID == item.DepartmentID))
                    {
                        department = "未分组";
                    }
                    else
                    {
                        department = ShellBllGlobal.DepartmentList.Find(n => n.ID == item.DepartmentID).Name;
                    }
                    if (string.IsNullOrEmpty(item.DutyID) || !ShellBllGlobal.PositionList.Exists(n => n.ID == item.DutyID))
                    {
                        post = "无职责";
                    }
                    else
                    {
                        post = ShellBllGlobal.PositionList.Find(n => n.ID == item.DutyID).Name;
                    }

                    string onlineState = string.Empty;
                    // Unrecognised status values fall through to the same offline text as OffLine.
                    var statos = UserManager.Instance.GetUserOnlineState(item.UserID,out onlineState);
                    switch (statos)
                    {
                        case MineTec.CompanyModel.UserOnlineStatusOption.OnLine:
                            {
                                status = "在线";
                                break;
                            }
                        case MineTec.CompanyModel.UserOnlineStatusOption.Busy:
                            {
                                status = "忙碌";
                                break;
                            }
                        case MineTec.CompanyModel.UserOnlineStatusOption.Out:
                            {
                                status = "离开";
                                break;
                            }
                        case MineTec.CompanyModel.UserOnlineStatusOption.OffLine:
                            {
                                status = "离线";
                                break;
                            }
                        default:
                            {
                                status = "离线";
                                break;
                            }
                    }
                    // The signed-in user is always shown online, whatever state was reported.
                    if (item.UserID == ShellBllGlobal.User.UserID)
                    {
                        status = "在线";
                    }
                    
                    TransferCard transferCard = new TransferCard(item.UserID, item.UserName, department, post, status);
                    transferCard.Margin = new Padding(0, 0, 0, 1);
                    transferCard.Tag = item;
                    transferCard.SelectedChanged += new EventHandler(this.Card_SelectedChanged);
                    this.Fpan_List.Controls.Add(transferCard);
                    // Restores the tick for users chosen before this rebuild, comparing by UserID.
                    if (this.SelectedUsers.Exists(n => (n.Tag as UserInFo).UserID == item.UserID))
                    {
                        transferCard.IsSelected = true;
                    }
                }
            }
            // The total comes from the whole friend list, not the filtered one, and leaves out a
            // signed-in user added by _isSelf. For example, 20 friends with 3 preselected and
            // hidden gives a total of 17.
            int count = _isDisplaySelected ? ShellBllGlobal.UserFriendList.Count : ShellBllGlobal.UserFriendList.FindAll(n => !IsPreselected(n.UserID)).Count;
            this.Lab_Count.Text = string.Format("已选择{0}人，共{1}人", SelectedUsers.Count, count);


        }
        /// <summary>
        /// Assumes the sender is a TransferCard; only cards created in ToPageView have this
        /// handler.
        /// </summary>
        private void Card_SelectedChanged(object sender, EventArgs e)
        {
            TransferCard card = sender as TransferCard;
            if (card.IsSelected)
            {
                if (!this._isMutiSelect)
                {
                    for (int i = 0; i < this.SelectedUsers.Count; i++)
                    {
                        this.SelectedUsers[i].IsSelected = false;
                    }
                    // The predicate matches every non-null entry, which empties the list before
                    // the new pick is added.
                    this.SelectedUsers.RemoveAll(n => n != null);
                }
                // Keyed by UserID, so re-selecting a user already chosen from an earlier rebuild
                // adds no second entry.
                if (!this.SelectedUsers.Exists(n => (n.Tag as UserInFo).UserID == card.UserID))
                {
                    this.SelectedUsers.Add(card);
                }
            }
            else
            {
                if (this.SelectedUsers.Exists(n => (n.Tag as UserInFo).UserID == card.UserID))
                {
                    this.SelectedUsers.RemoveAll(n => n.UserID == card.UserID);
                }
            }
            int count = _isDisplaySelected ? ShellBllGlobal.UserFriendList.Count : ShellBllGlobal.UserFriendList.FindAll(n => !IsPreselected(n.UserID)).Count;
            this.Lab_Count.Text = string.Format("已选择{0}人，共{1}人", SelectedUsers.Count, count);
        }
        /// <summary>
        /// Exact match against the comma-split preselection string; the string is split again on
        /// each call.
        /// </summary>
        private bool IsPreselected(string userID)
        {
            return Array.IndexOf(_selectedID.Split(','), userID) >= 0;
        }
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void Btn_OK_Click(object sender, EventArgs e)
        {


            // Runs before anything is built. For example, a limit of 3 with 4 selected shows a
            // message and leaves the dialog open.
            if (_maxCount > 0 && SelectedUsers.Count > _maxCount)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show(string.Format("最多选择 {0} 个客服", _maxCount), "", MessageBoxButtons.OK, false);
                return;
            }




            this.SelectedUserInfos.Clear();
            foreach (TransferCard card in this.SelectedUsers)
            {
                UserInFo userInFo = card.Tag as UserInFo;
                this.SelectedUserInfos.Add(userInFo);
                // The first ID is appended with no leading comma; each later one is joined with a
                // comma.
                if (string.IsNullOrEmpty(this.UserIDs))
                {
                    this.UserIDs += userInFo.UserID;
                    this.UserNames += userInFo.UserName;
                }
                else
                {
                    this.UserIDs = this.UserIDs + "," + userInFo.UserID;
                    this.UserNames = this.UserNames + "," + userInFo.UserName;
                }
            }

            // With no selection and empty not allowed, the dialog stays open. When empty is
            // allowed, it closes with OK and UserIDs never assigned.
            if (string.IsNullOrEmpty(this.UserIDs) && !_allowEmpty)
            {
                Minetec.BaseUI.BaseForm.DZMessageBox.Show("请选择至少一个客服", "", MessageBoxButtons.OK, false);
                return;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Btn_Close, Btn_Min, Btn_Max and Lab_Title come from the base form, and
        /// Fpan_List sits in Pan_Main, where the constructor hands it to the scroller.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Fpan_List = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.searcher = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan.SuspendLayout();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(341, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(238, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(276, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "客服选择";
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Lab_Count);
            this.Pan.Controls.Add(this.Btn_Cancel);
            this.Pan.Controls.Add(this.Pan_Main);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.searcher);
            this.Pan.Location = new System.Drawing.Point(0, 25);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(366, 355);
            this.Pan.TabIndex = 5;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(286, 321);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 16;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.Black;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.dzScroller1);
            this.Pan_Main.Controls.Add(this.Fpan_List);
            this.Pan_Main.Location = new System.Drawing.Point(10, 38);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(346, 277);
            this.Pan_Main.TabIndex = 1;
            // 
            // dzScroller1
            // 
            this.dzScroller1.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller1.BorderColor = System.Drawing.Color.Black;
            this.dzScroller1.Content = null;
            this.dzScroller1.Location = new System.Drawing.Point(3, 3);
            this.dzScroller1.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller1.Name = "dzScroller1";
            this.dzScroller1.Size = new System.Drawing.Size(342, 273);
            this.dzScroller1.TabIndex = 2;
            // 
            // Fpan_List
            // 
            this.Fpan_List.AutoSize = true;
            this.Fpan_List.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan_List.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_List.Location = new System.Drawing.Point(1, 1);
            this.Fpan_List.Name = "Fpan_List";
            this.Fpan_List.Size = new System.Drawing.Size(0, 0);
            this.Fpan_List.TabIndex = 1;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(205, 321);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 15;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // searcher
            // 
            this.searcher.AutoSearch = false;
            this.searcher.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searcher.Hint = "";
            this.searcher.Keyword = "";
            this.searcher.Location = new System.Drawing.Point(10, 7);
            this.searcher.Name = "searcher";
            this.searcher.Size = new System.Drawing.Size(346, 25);
            this.searcher.TabIndex = 0;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoEllipsis = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(13, 324);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(172, 20);
            this.Lab_Count.TabIndex = 17;
            this.Lab_Count.Text = "dzLable1";
            // 
            // UserSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(366, 380);
            this.Controls.Add(this.Pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "客服选择";
            this.Name = "UserSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "客服选择";
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Pan.ResumeLayout(false);
            this.Pan_Main.ResumeLayout(false);
            this.Pan_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
