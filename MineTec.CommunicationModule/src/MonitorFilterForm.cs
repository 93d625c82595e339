/*
 * Runs a modal dialog that builds a session-monitoring filter and manages saved filter favorites.
 * The constructor takes the starting filter, and OnShown loads the combo lists in the background
 * and then restores that filter into the controls. Every control change rebuilds the summary label
 * through UpdateFilterText. GetValueFromUI and SetValueToUI convert between the controls and a
 * SessionMonitoringFilterParam, and EncodeFilter/DecodeFilter convert between that param and the
 * Content string stored in a favorite. Search stores the chosen filter in _filter, sets the public
 * result properties and closes with DialogResult.OK so the caller can read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseControl.CheckableCmb;

using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.ShellBLL;
using MineTec.CommunicationModule.Controls;

using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule
{
    public partial class MonitorFilterForm : DZForm
    {
        /// <summary>
        /// The same manager instance does two jobs: InitializeData fetches the app list from it,
        /// and SetValueToUI looks up apps in its WeiXinAppInfoList.
        /// </summary>
        private WeiXinInfoManager _weixinManager = WeiXinInfoManager.CreateInstance();
        private HistoryManager _historyManager = HistoryManager.CreateInstance();
        /// <summary>
        /// Reads, saves and deletes favorites of type SessionMonitoring through GetSearchFilters,
        /// SetSearchFilter and DeleteSearchFilter.
        /// </summary>
        private SearchFilterManager _filterManager = new SearchFilterManager();

        /// <summary>
        /// The filter passed in becomes the value InitializeData restores after loading, and
        /// MonitorFilter returns it until a search replaces it.
        /// </summary>
        public MonitorFilterForm(SessionMonitoringFilterParam filter)
        {
            _filter = filter;

            InitializeComponent();

            // Runs after InitializeComponent because it styles and wires controls that the
            // designer code creates.
            InitializeControls();

        }

        /// <summary>
        /// Sets the colours and button states that hold before any data loads. It wires only the
        /// favorite combo and the buttons here; the other change handlers are attached at the end
        /// of InitializeData.
        /// </summary>
        private void InitializeControls()
        {
            BackColor = ColorTranslator.FromHtml("#3E3E40");
            Pan_Controls.BorderColor = ColorTranslator.FromHtml("#E2E2E2");
            Pan_Controls.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 1);

            Btn_EditFavorite.BackColor = ColorTranslator.FromHtml("#00A8FF");
            Btn_EditFavorite.MouseHoverBackground = ColorTranslator.FromHtml("#43BEFE");
            Btn_EditFavorite.MousePressedBackground = ColorTranslator.FromHtml("#0191DB");

            Btn_DelFavorite.BackColor = ColorTranslator.FromHtml("#D75E5E");
            Btn_DelFavorite.MouseHoverBackground = ColorTranslator.FromHtml("#FF7676");
            Btn_DelFavorite.MousePressedBackground = ColorTranslator.FromHtml("#BC3F3F");

            Btn_AddFavorite.BackColor = ColorTranslator.FromHtml("#56B949");
            Btn_AddFavorite.MouseHoverBackground = ColorTranslator.FromHtml("#70D763");
            Btn_AddFavorite.MousePressedBackground = ColorTranslator.FromHtml("#3AA92C");

            Btn_Search.BackColor = ColorTranslator.FromHtml("#00A8FF");
            Btn_Search.MouseHoverBackground = ColorTranslator.FromHtml("#43BEFE");
            Btn_Search.MousePressedBackground = ColorTranslator.FromHtml("#0191DB");

            Lab_Hint.ForeColor = ColorTranslator.FromHtml("#56B949");
            Lab_SelectedFilter.ForeColor = ColorTranslator.FromHtml("#666666");

            // Edit and delete need a saved favorite to be selected, so they start disabled until
            // Cmb_Favorite_SelectedItemChanged enables them.
            Btn_DelFavorite.Enabled = false;
            Btn_EditFavorite.Enabled = false;

            Cmb_Favorite.SelectedItemChanged += Cmb_Favorite_SelectedItemChanged;
            Btn_EditFavorite.Click += Btn_EditFavorite_Click;
            Btn_AddFavorite.Click += Btn_AddFavorite_Click;
            Btn_DelFavorite.Click += Btn_DelFavorite_Click;
            Btn_Clear.Click += Btn_Clear_Click;
            Btn_Search.Click += Btn_Search_Click;

            Cbx_Share.Text = "共享";
        }

        #region Properties

        /// <summary>
        /// Set to true after a favorite is added or modified, so the caller can tell the favorite
        /// list changed even if no search ran.
        /// </summary>
        public bool ValueChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Has two roles. Before the form is shown, the caller can set a favorite title that
        /// InitializeData reselects. On search it is set to the chosen favorite's title, or to
        /// empty when the '自定义' entry is used.
        /// </summary>
        public string SelectedFavoriteItem
        {
            get;
            set;
        }

        /// <summary>
        /// Set to true only by a successful search, just before the dialog closes with OK.
        /// </summary>
        public bool SearchRequired
        {
            get;
            set;
        }

        public SessionMonitoringFilterParam Filter
        {
            get;
            set;
        }

        private SessionMonitoringFilterParam _filter;
        /// <summary>
        /// Returns _filter, which is the constructor argument until Btn_Search_Click replaces it
        /// with the searched filter.
        /// </summary>
        public SessionMonitoringFilterParam MonitorFilter
        {
            get
            {
                return _filter;
            }
        }

        /// <summary>
        /// Null until InitializeData fills it. After that, index 0 is the '会话类型' placeholder and
        /// index 1 is '自定义', followed by the configured types. SetValueToUI searches it by ID.
        /// </summary>
        private List<SessionTypeConfig> _sessionTypeList;
        /// <summary>
        /// Copied from the summary label when a search is run.
        /// </summary>
        public string FilterText
        {
            get;
            set;
        }
        #endregion

        #region Events

        /// <summary>
        /// Loads data only after the form is shown, so the loading text passed to DoAsyncTask has a
        /// visible panel1 to go with.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            Opacity = 1;
            base.OnShown(e);

            InitializeData();
        }

        private void Txb_Location_TextChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        /// <summary>
        /// Lowering the maximum pulls the minimum down with it, even to 0. Example: min 3 and max
        /// set to 0 gives min 0.
        /// </summary>
        private void Num_MaxSessionCount_ValueChanged(object sender, EventArgs e)
        {
            if (Num_MinSessionCount.Value > Num_MaxSessionCount.Value)
            {
                Num_MinSessionCount.Value = Num_MaxSessionCount.Value;
            }

            UpdateFilterText();
        }

        /// <summary>
        /// A maximum of 0 is treated as no upper bound, so the clamp applies only when max is
        /// non-zero. Example: max 5 and min set to 8 makes min 5; max 0 and min 8 keeps 8.
        /// </summary>
        private void Num_MinSessionCount_ValueChanged(object sender, EventArgs e)
        {
            if (Num_MaxSessionCount.Value != 0 && Num_MinSessionCount.Value > Num_MaxSessionCount.Value)
            {
                Num_MinSessionCount.Value = Num_MaxSessionCount.Value;
            }

            UpdateFilterText();
        }


        /// <summary>
        /// Picking the '自定义' session type opens CustomSTOverlay modally and passes it the selected
        /// SessionTypeConfig object itself. The summary is rebuilt afterwards from that object's
        /// counts.
        /// </summary>
        private void Cmb_SessionType_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (Cmb_SessionType.Text == "自定义"
                && Cmb_SessionType.SelectedItem is SessionTypeConfig)
            {
                CustomSTOverlay overlay = new CustomSTOverlay(Cmb_SessionType.SelectedItem as SessionTypeConfig);
                overlay.ShowDialog(this);
            }

            UpdateFilterText();
        }

        private void Cmb_AppList_CheckedItemsChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Users_CheckedItemsChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_SessionStatus_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        /// <summary>
        /// There are three outcomes. The '自定义' entry unlocks the filter controls and clears them. A
        /// selection that is not a FilterConfigInFo resets the text to '自定义'. A saved favorite
        /// locks the controls and shows its decoded content read-only.
        /// </summary>
        private void Cmb_Favorite_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (Cmb_Favorite.Text == "自定义")
            {
                Btn_EditFavorite.Enabled = false;
                Btn_DelFavorite.Enabled = false;

                Btn_AddFavorite.Enabled = true;
                Pan_Controls.Enabled = true;

                ClearFilter();

                return;
            }

            FilterConfigInFo filterInfo = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (filterInfo == null)
            {
                Cmb_Favorite.Text = "自定义";
                return;
            }

            Btn_EditFavorite.Enabled = true;
            Btn_DelFavorite.Enabled = true;
            Pan_Controls.Enabled = false;

            Btn_AddFavorite.Enabled = false;

            // Decodes the favorite's stored content and shows it in the controls, which also
            // refreshes the summary label. For users without view-all rights, DecodeFilter narrows
            // the user list.
            SessionMonitoringFilterParam filter = DecodeFilter(filterInfo.Content);
            SetValueToUI(filter);

            Cbx_Share.IsCheck = filterInfo.IsShare;
        }

        /// <summary>
        /// If GetSelectedFilter returns null, the click does nothing and the dialog stays open.
        /// Otherwise the result properties are set and DialogResult is OK before Close is called.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            SessionMonitoringFilterParam filter = GetSelectedFilter();

            if (filter == null)
            {
                return;
            }

            _filter = filter;

            SearchRequired = true;
            DialogResult = DialogResult.OK;

            // Records the favorite's title so that a later InitializeData can reselect it. The
            // placeholder is stored as an empty string.
            if (Cmb_Favorite.Text != "自定义")
            {
                SelectedFavoriteItem = Cmb_Favorite.Text;
            }
            else
            {
                SelectedFavoriteItem = string.Empty;
            }

            FilterText = Lab_SelectedFilter.Text;
            Close();
        }

        /// <summary>
        /// Needs a real favorite and an OK in the confirmation box. The placeholder '自定义' entry can
        /// never be deleted.
        /// </summary>
        private void Btn_DelFavorite_Click(object sender, EventArgs e)
        {
            FilterConfigInFo filterInfo = Cmb_Favorite.SelectedItem as FilterConfigInFo;

            if (filterInfo != null
                && filterInfo.Title != "自定义"
                && DZMessageBox.Show("确定要删除收藏吗？", "提示", MessageBoxButtons.OKCancel, false) == DialogResult.OK)
            {
                // TickTime is set to -1 on the delete path, 0 for a new favorite and 1 for a
                // modified one.
                filterInfo.TickTime = -1;

                if (_filterManager.DeleteSearchFilter(filterInfo.ID))
                {
                    // Removes the item from the list the combo is bound to, then binds that list
                    // again (null first, then the same list) and selects index 0, which is the
                    // '自定义' placeholder.
                    List<FilterConfigInFo> favoriteList = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                    favoriteList.Remove(filterInfo);

                    ClearFilter();

                    Cmb_Favorite.DataSource = null;
                    Cmb_Favorite.DataSource = favoriteList;
                    Cmb_Favorite.DisplayMember = "Title";
                    Cmb_Favorite.SelectedIndex = 0;
                }
                else
                {
                    DZMessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, false);
                }
            }
            
        }

        /// <summary>
        /// Acts as a two-state button keyed on its own text. '收藏' opens title entry: the favorite
        /// combo is hidden, the title box is shown, and the edit button turns into a cancel. '保存'
        /// validates the input, then saves a new favorite or updates the selected one.
        /// </summary>
        private void Btn_AddFavorite_Click(object sender, EventArgs e)
        {
            if (Btn_AddFavorite.Text == "收藏")
            {
                Txb_Title.Text = string.Empty;
                Txb_Title.Visible = true;
                Cmb_Favorite.Visible = false;

                Btn_AddFavorite.Text = "保存";
                Btn_EditFavorite.Text = "取消";
                Btn_EditFavorite.Enabled = true;

                Txb_Title.Focus();
            }
            else if (Btn_AddFavorite.Text == "保存")
            {
                // Both an empty title and the text '请输入标题' are rejected.
                if (Txb_Title.Text == string.Empty
                    || Txb_Title.Text == "请输入标题")
                {
                    DZMessageBox.Show("请输入标题", "提示", MessageBoxButtons.OK, false);
                    return;
                }

                // Titles and locations are each limited to 20 characters. Example: a 21-character
                // title is refused before anything is sent to the manager.
                if (Txb_Title.Text.Length > 20)
                {
                    DZMessageBox.Show("标题长度不允许超过20个字符", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                if (Txb_Location.TextS.Length > 20)
                {
                    DZMessageBox.Show("地理位置长度不允许超过20个字符", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                // UpdateFilterText returns only whitespace when no condition is set, so Trim
                // leaves an empty string and the save is refused.
                if (string.IsNullOrEmpty(UpdateFilterText().Trim()))
                {
                    DZMessageBox.Show("请至少选择一项查询条件", "提示", MessageBoxButtons.OK, false);
                    return;
                }
                // Chooses between creating and updating based on what the hidden favorite combo
                // still shows: '自定义' means a new favorite, anything else means an update of that
                // favorite.
                if (Cmb_Favorite.Text == "自定义")
                {
                    //新增
                    FilterConfigInFo info = new FilterConfigInFo();
                    info.FilterConfigType = FilterConfigTypeOption.SessionMonitoring;
                    info.BelongUserID = ShellBllGlobal.User.UserID;
                    info.CreateUserID = ShellBllGlobal.User.UserID;
                    info.TickTime = 0;
                    info.Title = Txb_Title.Text;
                    info.IsShare = Cbx_Share.IsCheck;
                    // The summary text is saved as Remark, while Content holds the encoded filter
                    // that DecodeFilter reads back.
                    info.Remark = Lab_SelectedFilter.Text;

                    SessionMonitoringFilterParam param = GetValueFromUI();

                    info.Content = EncodeFilter(param);

                    FilterConfigInFo newfilterInfo = _filterManager.SetSearchFilter(info);

                    if (newfilterInfo != null)
                    {
                        Btn_AddFavorite.Text = "收藏";
                        Btn_EditFavorite.Text = "修改";
                        Pan_Controls.Enabled = false;

                        Cmb_Favorite.Visible = true;
                        Txb_Title.Visible = false;

                        // Appends the returned favorite to the bound list, binds the list again
                        // and selects the last index, which is the new entry. In the normal case
                        // that selection runs Cmb_Favorite_SelectedItemChanged and shows the saved
                        // content read-only.
                        List<FilterConfigInFo> favoriteList = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        favoriteList.Add(newfilterInfo);

                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = favoriteList;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = favoriteList.Count - 1;

                        ValueChanged = true;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK, false);
                    }
                }
                else
                {
                    //修改
                    FilterConfigInFo infoexist = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                    // If nothing real is selected, the save stops silently and the form stays in
                    // title-entry mode.
                    if (infoexist == null)
                    {
                        return;
                    }

                    string content = EncodeFilter(GetValueFromUI());

                    // Updates the selected favorite object in place, so the bound list already
                    // holds the new title before it is bound again.
                    infoexist.Title = Txb_Title.Text;
                    infoexist.Content = content;
                    infoexist.TickTime = 1;
                    infoexist.IsShare = Cbx_Share.IsCheck;
                    infoexist.Remark = Lab_SelectedFilter.Text;

                    FilterConfigInFo newfilterInfo = _filterManager.SetSearchFilter(infoexist);
                    if (newfilterInfo != null)
                    {
                        Btn_EditFavorite.Text = "修改";
                        Btn_AddFavorite.Text = "收藏";
                        Pan_Controls.Enabled = false;

                        Cmb_Favorite.Visible = true;
                        Txb_Title.Visible = false;

                        // Saves the index before rebinding so the same favorite stays selected
                        // afterwards.
                        int selectedIndex = Cmb_Favorite.SelectedIndex;
                        List<FilterConfigInFo> favoriteList = Cmb_Favorite.DataSource as List<FilterConfigInFo>;

                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = favoriteList;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = selectedIndex;

                        ValueChanged = true;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示", MessageBoxButtons.OK, false);
                    }

                }
            }
        }

        /// <summary>
        /// Also a two-state button keyed on its text. '修改' unlocks the controls and puts the
        /// current favorite title into the title box for editing. '取消' restores the combo, then
        /// sets button and panel states according to whether '自定义' is selected.
        /// </summary>
        private void Btn_EditFavorite_Click(object sender, EventArgs e)
        {
            if (Btn_EditFavorite.Text == "修改")
            {
                Btn_AddFavorite.Text = "保存";
                Pan_Controls.Enabled = true;
                Cmb_Favorite.Visible = false;
                Txb_Title.Visible = true;
                Txb_Title.Text = Cmb_Favorite.Text;

                Btn_EditFavorite.Text = "取消";
                Btn_AddFavorite.Enabled = true;

                Txb_Title.Focus();
                Txb_Title.SelectAll();
            }
            else if (Btn_EditFavorite.Text == "取消")
            {
                Btn_AddFavorite.Text = "收藏";

                Cmb_Favorite.Visible = true;
                Txb_Title.Visible = false;
                Btn_EditFavorite.Text = "修改";

                // The combo was only hidden during editing, so its text still shows the current
                // choice and decides which state to restore. Control values changed during the
                // edit are not reset here.
                if (Cmb_Favorite.Text == "自定义")
                {
                    Btn_AddFavorite.Enabled = true;
                    Btn_EditFavorite.Enabled = false;

                    Pan_Controls.Enabled = true;
                }
                else
                {
                    Btn_EditFavorite.Enabled = true;
                    Btn_AddFavorite.Enabled = false;

                    Pan_Controls.Enabled = false;
                }
            }
        }

        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            ClearFilter();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The delegate first fetches the app list, the session types and the favorites. It then
        /// passes all control updates to Task.RunOnControlThread, and DoAsyncTask is given panel1
        /// and a loading message.
        /// </summary>
        private void InitializeData()
        {
            TaskInvoker tif = () =>
            {
                //应用列表
                List<WeiXinMPConfigInFo> appList = _weixinManager.GetWeiXinMPInfoList();

                //会话类型
                _sessionTypeList = _historyManager.GetSessionTypeConfit();

                List<FilterConfigInFo> filterList = _filterManager.GetSearchFilters(FilterConfigTypeOption.SessionMonitoring);

                Task.RunOnControlThread(this, () =>
                {
                    // Users with view-all rights can pick from the full user list. Other users see
                    // only their own name, and the combo is disabled.
                    if (AuthMange.CanViewAll())
                    {
                        Cmb_Users.DisplayMember = "UserName";

                        foreach (UserInFo userItem in ShellBllGlobal.UserList)
                        {
                            Cmb_Users.Items.Add(userItem);
                        }

                        Cmb_Users.HintText = "接待客服";
                    }
                    else
                    {
                        Cmb_Users.HintText = ShellBllGlobal.User.UserName;
                        Cmb_Users.Enabled = false;
                    }

                    foreach (WeiXinMPConfigInFo appItem in appList)
                    {
                        Cmb_AppList.Items.Add(appItem);
                    }

                    // When the incoming filter uses the custom type 'CS', the '自定义' entry carries
                    // that filter's message-count bounds and phone flag, so the summary shows them
                    // again.
                    if (_filter != null && _filter.SessionTypeID == "CS")
                    {
                        _sessionTypeList.Insert(0, new SessionTypeConfig()
                        {
                            Title = "自定义",
                            MinReceiveMessageCount = _filter.MinReceiveMessageCount,
                            MaxReceiveMessageCount = _filter.MaxReceiveMessageCount,
                            MinSendMessageCount = _filter.MinSendMessageCount,
                            MaxSendMessageCount = _filter.MaxSendMessageCount,
                            IsPhone = _filter.IsPhone
                        });
                    }
                    else
                    {
                        _sessionTypeList.Insert(0, new SessionTypeConfig() { Title = "自定义" });
                    }
                    // Inserting at index 0 twice leaves the order '会话类型', then '自定义', then the
                    // configured types.
                    _sessionTypeList.Insert(0, new SessionTypeConfig() { Title = "会话类型", });

                    Cmb_SessionType.DataSource = _sessionTypeList;
                    Cmb_SessionType.DisplayMember = "Title";
                    Cmb_SessionType.SelectedIndex = 0;

                    Cmb_SessionStatus.Items.Add("会话状态");
                    Cmb_SessionStatus.Items.Add("等待接待");
                    Cmb_SessionStatus.Items.Add("在线访客");
                    Cmb_SessionStatus.Items.Add("正在接待");
                    Cmb_SessionStatus.Items.Add("访客关闭");
                    Cmb_SessionStatus.Items.Add("客服关闭");
                    Cmb_SessionStatus.Items.Add("自动关闭");
                    Cmb_SessionStatus.Items.Add("退回对话");
                    Cmb_SessionStatus.Items.Add("转接对话");
                    Cmb_SessionStatus.Text = "会话状态";

                    // Keeps only favorites owned by the current user, then puts the '自定义'
                    // placeholder at index 0.
                    filterList = filterList.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID);

                    filterList.Insert(0, new FilterConfigInFo() { Title = "自定义" });

                    Cmb_Favorite.DataSource = filterList;
                    Cmb_Favorite.DisplayMember = "Title";
                    Cmb_Favorite.SelectedIndex = 0;

                    // Reselects the favorite named by SelectedFavoriteItem by setting its title as
                    // the combo text.
                    if (!string.IsNullOrEmpty(this.SelectedFavoriteItem))
                    {
                        Cmb_Favorite.Text = this.SelectedFavoriteItem;
                    }

                    // Runs after the favorite selection, so the passed-in filter is what the
                    // controls show at the end.
                    if (_filter != null)
                    {
                        SetValueToUI(_filter);
                    }

                    // Attached only now, so none of the values set above can reach these handlers.
                    // In particular, restoring a '自定义' type does not open the custom overlay here.
                    Cmb_Users.CheckedItemsChanged += Cmb_Users_CheckedItemsChanged;
                    Cmb_AppList.CheckedItemsChanged += Cmb_AppList_CheckedItemsChanged;
                    Num_MinSessionCount.ValueChanged += Num_MinSessionCount_ValueChanged;
                    Num_MaxSessionCount.ValueChanged += Num_MaxSessionCount_ValueChanged;
                    Txb_Location.TextChanged += Txb_Location_TextChanged;
                    Cmb_SessionType.SelectedItemChanged += Cmb_SessionType_SelectedItemChanged;
                    Cmb_SessionStatus.SelectedItemChanged += Cmb_SessionStatus_SelectedItemChanged;

                    // Applies the single-user lock again after SetValueToUI has set the checked
                    // users.
                    if (!AuthMange.CanViewAll())
                    {
                        Cmb_Users.HintText = ShellBllGlobal.User.UserName;
                        Cmb_Users.Enabled = false;
                    }

                });
            };

            Task.DoAsyncTask(tif, panel1, "   加载中，请稍候...");
        }

        /// <summary>
        /// The '自定义' entry uses the current control values. A saved favorite uses its stored
        /// Content, decoded, rather than the controls. A selection that is not a FilterConfigInFo
        /// gives null.
        /// </summary>
        private SessionMonitoringFilterParam GetSelectedFilter()
        {
            if (Cmb_Favorite.Text == "自定义")
            {
                return GetValueFromUI();
            }

            FilterConfigInFo filterInfo = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (filterInfo == null)
            {
                return null;
            }

            return DecodeFilter(filterInfo.Content);
        }

        /// <summary>
        /// Puts every condition back to its unset value: no checked items, placeholder texts, empty
        /// location and zero counts. 0 is the 'not set' value that UpdateFilterText and
        /// GetValueFromUI check for.
        /// </summary>
        private void ClearFilter()
        {
            Cmb_Users.CheckedItems = new object[] { };
            Cmb_AppList.CheckedItems = new object[] { };

            Cmb_SessionType.Text = "会话类型";
            Cmb_SessionStatus.Text = "会话状态";

            Txb_Location.TextS = string.Empty;

            Num_MinNoRespondCount.Value = 0;
            Num_MinNoRespondTime.Value = 0;
            Num_MinSessionCount.Value = 0;
            Num_MaxSessionCount.Value = 0;

            Cbx_Share.IsCheck = false;

            UpdateFilterText();
        }

        /// <summary>
        /// Builds '搜索: ' followed by each set condition and a ' | ' after it, then removes the
        /// final separator. Negative message counts are shown as '无限'. The label gets the full
        /// text, and the caller gets the same text without its first three characters.
        /// </summary>
        private string UpdateFilterText()
        {
            StringBuilder strBuilder = new StringBuilder("搜索: ");

            if (Cmb_Users.CheckedItems.Length != 0)
            {
                strBuilder.Append("接待客服：").Append(Cmb_Users.Text).Append(" | ");
            }

            if (Cmb_AppList.CheckedItems.Length != 0)
            {
                strBuilder.Append("公众号: ").Append(Cmb_AppList.Text).Append(" | ");
            }

            if (Cmb_SessionType.Text != "会话类型"
                && Cmb_SessionType.SelectedItem is SessionTypeConfig)
            {
                SessionTypeConfig stConfig = Cmb_SessionType.SelectedItem as SessionTypeConfig;

                string typeText = string.Format("{0}，访客消息数{1}到{2}条，客服消息数{3}到{4}条{5}",
                    Cmb_SessionType.Text,
                    stConfig.MinReceiveMessageCount < 0 ? "无限" : stConfig.MinReceiveMessageCount.ToString(),
                    stConfig.MaxReceiveMessageCount < 0 ? "无限" : stConfig.MaxReceiveMessageCount.ToString(),
                    stConfig.MinSendMessageCount < 0 ? "无限" : stConfig.MinSendMessageCount.ToString(),
                    stConfig.MaxSendMessageCount < 0 ? "无限" : stConfig.MaxSendMessageCount.ToString(),
                    stConfig.IsPhone ? "，已留电话" : string.Empty);

                strBuilder.Append("会话类型：").Append(typeText).Append(" | ");
            }

            if (Cmb_SessionStatus.Text != "会话状态")
            {
                strBuilder.Append("会话状态：").Append(Cmb_SessionStatus.Text).Append(" | ");
            }

            if (Num_MinNoRespondTime.Value != 0)
            {
                strBuilder.AppendFormat("未应答时间超过：{0}分钟", Num_MinNoRespondTime.Value).Append(" | ");
            }

            if (Num_MinNoRespondCount.Value != 0)
            {
                strBuilder.AppendFormat("未应答消息数：{0}条", Num_MinNoRespondCount.Value).Append(" | ");
            }

            if (Num_MinSessionCount.Value != 0 || Num_MaxSessionCount.Value != 0)
            {
                strBuilder.AppendFormat("来访次数：{0}到{1}秒", Num_MinSessionCount.Value, Num_MaxSessionCount.Value).Append(" | ");
            }

            // A location equal to the box's hint text counts as empty.
            if (Txb_Location.TextS.Trim() != string.Empty
                && Txb_Location.TextS != Txb_Location.Hint)
            {
                strBuilder.Append("地理位置: ").Append(Txb_Location.TextS).Append(" | ");
            }

            string filterText = strBuilder.ToString();
            if (filterText.EndsWith(" | "))
            {
                filterText = filterText.Substring(0, filterText.Length - 3);
            }

            Lab_SelectedFilter.Text = filterText;
            // Example: with no conditions the label reads '搜索: ' and the return value is a single
            // space. Callers Trim it to get an empty string.
            return string.IsNullOrEmpty(filterText) ? filterText : filterText.Remove(0, 3);
        }

        /// <summary>
        /// Serialises with ToEncode. DecodeFilter reverses this with ToDecode when a favorite is
        /// loaded.
        /// </summary>
        public static string EncodeFilter(SessionMonitoringFilterParam filter)
        {
            return filter.ToEncode();
        }

        public static SessionMonitoringFilterParam DecodeFilter(string value)
        {
            SessionMonitoringFilterParam filter = new SessionMonitoringFilterParam();
            filter.ToDecode(value);

            // For users without view-all rights, any saved user list is replaced by the current
            // user's ID.
            if (!AuthMange.CanViewAll())
            {
                filter.UserIDList = ShellBllGlobal.User.UserID;
            }

            return filter;
        }

        /// <summary>
        /// Reads the controls into a new SessionMonitoringFilterParam. -1 stands for 'no bound' in
        /// the count fields, and SessionStatusOption.Default stands for 'any status'.
        /// </summary>
        private SessionMonitoringFilterParam GetValueFromUI()
        {
            SessionMonitoringFilterParam value = new SessionMonitoringFilterParam();

            if (AuthMange.CanViewAll())
            {
                // Appends each checked user's ID followed by a comma, then drops the final comma.
                // Example: users A and B give 'A,B'. The list is filled only for users with
                // view-all rights.
                foreach (object item in Cmb_Users.CheckedItems)
                {
                    if (item is UserInFo)
                    {
                        string userID = (item as UserInFo).UserID;

                        value.UserIDList += userID;
                        value.UserIDList += ",";

                    }
                }

                if (value.UserIDList.EndsWith(","))
                {
                    value.UserIDList = value.UserIDList.Remove(value.UserIDList.Length - 1);
                }
            }

            foreach (object item in Cmb_AppList.CheckedItems)
            {
                if (item is WeiXinMPConfigInFo)
                {
                    string appID = (item as WeiXinMPConfigInFo).AppID;

                    value.AppIDList += appID;
                    value.AppIDList += ",";

                }
            }
            if (value.AppIDList.EndsWith(","))
            {
                value.AppIDList = value.AppIDList.Remove(value.AppIDList.Length - 1);
            }

            // With no real session type selected, all six count bounds are set to -1.
            // MinSessionCount and MaxSessionCount are overwritten further down anyway.
            if (string.IsNullOrEmpty(Cmb_SessionType.Text)
                || Cmb_SessionType.Text == "会话类型"
                || !(Cmb_SessionType.SelectedItem is SessionTypeConfig))
            {
                value.MinReceiveMessageCount = -1;
                value.MinSendMessageCount = -1;
                value.MinSessionCount = -1;

                value.MaxReceiveMessageCount = -1;
                value.MaxSendMessageCount = -1;
                value.MaxSessionCount = -1;
            }
            else
            {
                SessionTypeConfig stConfig = Cmb_SessionType.SelectedItem as SessionTypeConfig;
                // The '自定义' type is stored under the ID 'CS' and other types under their numeric
                // ID. SetValueToUI maps these back the same way.
                if (stConfig.Title == "自定义") { value.SessionTypeID = "CS"; }
                else { value.SessionTypeID = stConfig.ID.ToString(); }

                value.MinReceiveMessageCount = stConfig.MinReceiveMessageCount;
                value.MaxReceiveMessageCount = stConfig.MaxReceiveMessageCount;
                value.MinSendMessageCount = stConfig.MinSendMessageCount;
                value.MaxSendMessageCount = stConfig.MaxSendMessageCount;

                value.IsPhone = stConfig.IsPhone;
            }

            if (string.IsNullOrEmpty(Cmb_SessionStatus.Text)
                || Cmb_SessionStatus.Text == "会话状态")
            {
                value.SessionStatus = SessionStatusOption.Default;
            }
            else
            {
                value.SessionStatus = ConvertStrToStatus(Cmb_SessionStatus.Text);
            }


            value.MinSessionCount = Num_MinSessionCount.Value;
            value.MaxSessionCount = Num_MaxSessionCount.Value;

            // Maps an unset count of 0 to -1. Example: min 0 and max 5 are stored as -1 and 5.
            if (value.MinSessionCount == 0)
            {
                value.MinSessionCount = -1;
            }

            if (value.MaxSessionCount == 0)
            {
                value.MaxSessionCount = -1;
            }

            value.ResponseTime = Num_MinNoRespondTime.Value;
            value.ResponseMessageCount = Num_MinNoRespondCount.Value;

            value.Location = Txb_Location.TextS;

            return value;
        }


        /// <summary>
        /// Pushes a param into the controls and then refreshes the summary. IDs that match no known
        /// user or app are dropped silently.
        /// </summary>
        private void SetValueToUI(SessionMonitoringFilterParam param)
        {
            #region 接待客服
            List<object> userList = new List<object>();

            string[] userArray = param.UserIDList.Split(',');
            foreach (string id in userArray)
            {
                UserInFo user = ShellBllGlobal.UserList.Find(x => x.UserID == id);
                if (user != null)
                {
                    userList.Add(user);
                }

            }

            Cmb_Users.CheckedItems = userList.ToArray();

            #endregion

            #region 应用
            List<object> appList = new List<object>();

            string[] appArray = param.AppIDList.Split(',');
            foreach (string id in appArray)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    WeiXinMPConfigInFo appInfo = _weixinManager.WeiXinAppInfoList.Find(x => x.AppID == id);

                    if (appInfo != null)
                    {
                        appList.Add(appInfo);
                    }
                }
            }

            Cmb_AppList.CheckedItems = appList.ToArray();
            #endregion

            if (string.IsNullOrEmpty(param.SessionTypeID))
            {
                Cmb_SessionType.Text = "会话类型";
            }
            else if (param.SessionTypeID == "CS")
            {
                Cmb_SessionType.Text = "自定义";
            }
            else
            {
                // An ID that is not in _sessionTypeList falls back to the '会话类型' placeholder.
                SessionTypeConfig stConfig = _sessionTypeList.Find(x => x.ID.ToString() == param.SessionTypeID);
                if (stConfig != null)
                {
                    Cmb_SessionType.Text = stConfig.Title;
                }
                else
                {
                    Cmb_SessionType.Text = "会话类型";
                }
            }

            Cmb_SessionStatus.Text = ConvertStatusToDisplay(param.SessionStatus);

            // The counts are copied as they are, including -1 values written by GetValueFromUI for
            // unset bounds.
            Num_MinSessionCount.Value = param.MinSessionCount;
            Num_MaxSessionCount.Value = param.MaxSessionCount;

            Num_MinNoRespondCount.Value = param.ResponseMessageCount;
            Num_MinNoRespondTime.Value = param.ResponseTime;

            Txb_Location.TextS = param.Location;

            UpdateFilterText();
        }

        /// <summary>
        /// The reverse of ConvertStrToStatus. Any status without a case shows the '会话状态'
        /// placeholder. LeaveSession maps to '已离开', which is not among the items added to
        /// Cmb_SessionStatus in InitializeData.
        /// </summary>
        private string ConvertStatusToDisplay(SessionStatusOption status)
        {
            switch (status)
            {
                case SessionStatusOption.NewClient:
                    return "等待接待";
                case SessionStatusOption.UserReception:
                    return "正在接待";

                case SessionStatusOption.TransferSession:
                    return "转接对话";

                case SessionStatusOption.BackSession:
                    return "退回对话";

                case SessionStatusOption.UserCloseSession:
                    return "客服关闭";

                case SessionStatusOption.ClientCloseSession:
                    return "访客关闭";

                case SessionStatusOption.AutoCloseSession:
                    return "自动关闭";

                case SessionStatusOption.NewSession:
                    return "在线访客";

                case SessionStatusOption.LeaveSession:
                    return "已离开";

                default:
                    return "会话状态";

            }

        }

        /// <summary>
        /// Matches the exact display strings. Any other text, including the placeholder, gives
        /// SessionStatusOption.Default.
        /// </summary>
        private SessionStatusOption ConvertStrToStatus(string str)
        {
            switch (str)
            {

                case "等待接待":
                    return SessionStatusOption.NewClient;
                case "正在接待":
                    return SessionStatusOption.UserReception;
                case "转接对话":
                    return SessionStatusOption.TransferSession;

                case "退回对话":
                    return SessionStatusOption.BackSession;

                case "客服关闭":
                    return SessionStatusOption.UserCloseSession;

                case "访客关闭":
                    return SessionStatusOption.ClientCloseSession;
                case "自动关闭":
                    return SessionStatusOption.AutoCloseSession;

                case "在线访客":
                    return SessionStatusOption.NewSession;
                case "已离开":
                    return SessionStatusOption.LeaveSession;
                default:
                    return SessionStatusOption.Default;
            }


        }

        #endregion

    }



}
