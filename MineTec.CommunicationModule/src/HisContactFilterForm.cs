/*
 * Dialog that lets a user build a visitor-history search filter from combo boxes, date pickers and
 * text fields, save it as a named favorite, and hand it back to the caller. The caller passes a
 * GuestFileterParam into the constructor. When the form is shown, InitializeData fills the fixed
 * option lists, loads tags, accounts and saved favorites on a background task, then writes the
 * incoming filter onto the controls with SetValueToUI. GetValueFromUI turns the controls back into
 * a GuestFileterParam, and EncodeFilter/DecodeFilter store that object as the Content of a
 * FilterConfigInFo favorite. Nearly every control change calls UpdateFilterText to rebuild the
 * readable summary, and a successful search leaves the filter, summary and favorite name in public
 * members for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseControl.CheckableCmb;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls.QRCode;
using MineTec.CompanyModel;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.QrcodeModel;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule
{
    public partial class HisContactFilterForm : DZForm
    {
        /// <summary>
        /// Reads, saves and deletes favorite filters; used by InitializeData, Btn_AddFavorite_Click
        /// and Btn_DelFavorite_Click.
        /// </summary>
        private SearchFilterManager _filterManager = new SearchFilterManager();
        /// <summary>
        /// Holds the filter passed in by the caller, which is shown on open. Btn_Search_Click
        /// replaces it with the chosen filter, so after the dialog closes it is also the dialog's
        /// result.
        /// </summary>
        public GuestFileterParam Filter;
        private HistoryManager _historyManager = HistoryManager.CreateInstance();
        /// <summary>
        /// Set true only in Btn_Search_Click, which lets the caller tell a search apart from a
        /// plain close.
        /// </summary>
        public bool SearchRequired = false;
        /// <summary>
        /// Summary label text, captured when the search is confirmed.
        /// </summary>
        public string FilterText { get; set; }
        /// <summary>
        /// 已经选中的筛选方案
        /// </summary>
        public string SelectedFavoriteItem { get; set; }
        /// <summary>
        /// Set true after any successful favorite insert, update or delete, so the caller can learn
        /// that the stored favorites changed even when no search ran.
        /// </summary>
        public bool ValueChanged { get; set; }
        /// <summary>
        /// Tags loaded in the background, with the NoTag pseudo-tag at index 0. SetValueToUI looks
        /// tag IDs up in this list, so it can only run after the load has finished.
        /// </summary>
        private List<GuestTagInFo> _tagList;
        /// <summary>
        /// Official-account configs. A filtered subset becomes Cmb_AppList's data source, while
        /// SetValueToUI scans the full list to map a stored AppID back to a display name.
        /// </summary>
        private List<WeiXinMPConfigInFo> _appList;

        /// <summary>
        /// Styles the buttons, keeps the caller's filter and wires the click and closing handlers.
        /// No data is loaded here; loading starts in OnShown.
        /// </summary>
        public HisContactFilterForm(GuestFileterParam filter)
        {
            InitializeComponent();
            // These colours override the values set in InitializeComponent, so designer edits to
            // these same properties do not show at run time.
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
            // Edit and delete act on a saved favorite, so both stay disabled until
            // Cmb_Favorite_SelectedItemChanged sees one selected.
            Btn_DelFavorite.Enabled = false;
            Btn_EditFavorite.Enabled = false;
           
            Cbx_Share.Text = "共享";
            // Only admins see the share checkbox. For other users IsShare is still saved from
            // IsCheck, which is false unless a loaded favorite set it.
            Cbx_Share.Visible = ShellBllGlobal.IsAdmin();
            Txb_Title.Hint = "请输入标题";
            Load += HisContactFilterForm_Load;
            Btn_AddFavorite.Click += Btn_AddFavorite_Click;
            Btn_Search.Click += Btn_Search_Click;
            Filter = filter;
            Btn_DelFavorite.Click += Btn_DelFavorite_Click;
            Btn_EditFavorite.Click += Btn_EditFavorite_Click;
            Btn_Clear.Click += new EventHandler(Btn_Clear_Click);
            FormClosing += HisContactFilterForm_FormClosing;
            Cmb_Tags.MuteItemStr = "无标签";
        }
        /// <summary>
        /// Disposes the combo boxes explicitly while the form is closing, so any handler that runs
        /// after Close must not touch them.
        /// </summary>
        private void HisContactFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cmb_Age.Dispose();
            Cmb_AppList.Dispose();
            Cmb_ClientSource.Dispose();
            Cmb_ClientState.Dispose();
            Cmb_ClientType.Dispose();
            Cmb_Contact.Dispose();
            Cmb_Count.Dispose();
            Cmb_Favorite.Dispose();
            Cmb_Gender.Dispose();
            Cmb_GuestType.Dispose();
            Cmb_Tags.Dispose();
            Cmb_Time.Dispose();
            Cmb_Users.Dispose();
        }

        /// <summary>
        /// The designer starts the form at 50% opacity; here it becomes fully opaque and data
        /// loading begins.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            Opacity = 1;
            InitializeData();
        }

        /// <summary>
        /// Keeps the QR controls consistent with the chosen source. A picked QR code is kept only
        /// while the source is 指定二维码. The name search (按来源名称查询) swaps the QR selector for
        /// Txb_QRCodeTitle by showing the box and disabling the selector.
        /// </summary>
        private void Cmb_ClientSource_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            Txb_QRCodeTitle.Visible = false;
            Sel_QrCode.Enabled = true;
            if (Cmb_ClientSource.Text != "指定二维码")
            {
                Sel_QrCode.SelectedItem = null;
            }            
            if (Cmb_ClientSource.Text == "按来源名称查询")
            {
                Txb_QRCodeTitle.Visible = true;
                Sel_QrCode.Enabled = false;
            }
            UpdateFilterText();
        }

        /// <summary>
        /// Picking a QR code forces the source combo to 指定二维码, so GetValueFromUI reads the QR
        /// branch. A null selection leaves the source as it is.
        /// </summary>
        private void Sel_QrCode_SelectedItemChanged(object sender, EventArgs e)
        {
            if (Sel_QrCode.SelectedItem != null)
            {
                Cmb_ClientSource.Text = "指定二维码";
            }
            UpdateFilterText();
        }

        /// <summary>
        /// Supplies pages of QR codes to Sel_QrCode on demand, and sets e.Cancel when no data will
        /// come. The codes are fetched per official account, so a real account, not the 公众号
        /// placeholder, must be selected first.
        /// </summary>
        private void Sel_QrCode_DataSourceRequested(object sender, DataSourceRequestedEventArgs e)
        {
            if (Cmb_AppList.SelectedItem == null || !(Cmb_AppList.SelectedItem is WeiXinMPConfigInFo) || Cmb_AppList.Text == "公众号")
            {
                // Opens the account list for the user instead. BeginInvoke defers the opening
                // until the current event has finished.
                BeginInvoke(((MethodInvoker) (() => { Cmb_AppList.ExpandOverlay(); })));
                e.Cancel = true;
                return;
            }
            WeiXinMPConfigInFo app = Cmb_AppList.SelectedItem as WeiXinMPConfigInFo;
            // Mini-program accounts are rejected with a message and no request is made. Invoke
            // runs the message box on the form's thread.
            if (app.WeiXinMPType == WeiXinMPConfigTypeOption.SmallApp)
            {
                Invoke(((MethodInvoker) (() => {
                    DZMessageBox.Show("选择小程序时无法选择二维码", "提示", MessageBoxButtons.OK, false);
                })));
                e.Cancel = true;
                return;
            }
            var weixinManager = WeiXinInfoManager.CreateInstance();
            // Fetches one page using the selector's page number, page size and keyword. A null
            // result leaves e untouched, so no data source is set.
            var pagingResult = weixinManager.GetCode(app.AppID, WeiXinModel.MaterialTypeOption.Qrcode, e.Page, e.PageSize, e.Keyword, string.Empty);
            if (pagingResult != null)
            {
                e.TotalCount = pagingResult.TotalCount;
                e.TotalPage = pagingResult.PageTotal;
                List<QrcodeInFo> datas = new List<QrcodeInFo>();
                datas.ToEntity(pagingResult.Content);
                e.DataSource = datas;
            }
        }

        /// <summary>
        /// Fills every option list, then loads remote data and the incoming filter. The option
        /// texts here are matched literally in GetValueFromUI, SetValueToUI, UpdateFilterText and
        /// ClearFilter, so renaming one means renaming it in all of them. Each list's first item is
        /// a placeholder meaning no condition.
        /// </summary>
        private void InitializeData()
        {
            //=========================================================
            Cmb_ClientType.Items.Add("访客类型");
            Cmb_ClientType.Items.Add("未沟通访客");
            Cmb_ClientType.Items.Add("留言访客");
            Cmb_ClientType.Items.Add("仅访问访客");
            Cmb_ClientType.Items.Add("未应答访客");
            Cmb_ClientType.Items.Add("取关访客");
            Cmb_ClientType.Items.Add("有效沟通访客");
            Cmb_ClientType.Text = "访客类型";
            //=========================================================
            Cmb_ClientState.Items.Add("访客状态");
            Cmb_ClientState.Items.Add("关注中");
            Cmb_ClientState.Items.Add("新分配访客");
            Cmb_ClientState.Items.Add("取消关注");
            Cmb_ClientState.Items.Add("可直接邀请");
            Cmb_ClientState.Items.Add("需强制邀请");
            Cmb_ClientState.Items.Add("需现在邀请");
            Cmb_ClientState.Text = "访客状态";
            //=========================================================
            Cmb_GuestType.Items.Add("访客状态");
            Cmb_GuestType.Items.Add("微信访客");
            Cmb_GuestType.Text = "访客状态";
            //=========================================================
            Cmb_Gender.Items.Add("访客性别");
            Cmb_Gender.Items.Add("男");
            Cmb_Gender.Items.Add("女");
            Cmb_Gender.Text = "访客性别";
            //=========================================================
            Cmb_Age.Items.Add("访客年龄");
            Cmb_Age.Items.Add("18岁以下");
            Cmb_Age.Items.Add("18岁 - 22岁");
            Cmb_Age.Items.Add("22岁 - 26岁");
            Cmb_Age.Items.Add("26岁 - 30岁");
            Cmb_Age.Items.Add("30岁 - 40岁");
            Cmb_Age.Items.Add("40岁 - 50岁");
            Cmb_Age.Items.Add("50岁以上");
            Cmb_Age.Text = "访客年龄";
            //=========================================================
            Cmb_TimeType.Items.Add("最近来访时间");
            Cmb_TimeType.Items.Add("最后说话时间");
            Cmb_TimeType.Items.Add("首次关注时间");
            Cmb_TimeType.Text = "最近来访时间";
            //=========================================================
            Cmb_Time.Items.Add("所有时间");
            Cmb_Time.Items.Add("自定义");
            Cmb_Time.Items.Add("今天");
            Cmb_Time.Items.Add("昨天");
            Cmb_Time.Items.Add("本周");
            Cmb_Time.Items.Add("上周");
            Cmb_Time.Items.Add("本月");
            Cmb_Time.Items.Add("上月");
            Cmb_Time.Items.Add("今年");
            Cmb_Time.Text = "所有时间";
            //=========================================================
            Cmb_Count.Items.Add("来访次数");
            Cmb_Count.Items.Add("首次来访");
            Cmb_Count.Items.Add("多次来访");
            Cmb_Count.Text = "来访次数";
            //=========================================================
            Cmb_Contact.Items.Add("联系方式");
            Cmb_Contact.Items.Add("已留手机");
            Cmb_Contact.Items.Add("已留微信");
            Cmb_Contact.Items.Add("已留QQ");
            Cmb_Contact.Text = "联系方式";

            // Only index 0, the 访客来源 placeholder, is selected by position; every other handling of
            // this list matches by text.
            Cmb_ClientSource.DataSource = new string[]
            {
                "访客来源",
                "微信公众号",
                "互动平台",
                "微信小程序",
                "默认二维码",
                "搜索公众号或蓝色字关注",
                "指定二维码",
                "按来源名称查询"
            };
            Cmb_ClientSource.SelectedIndex = 0;
            //-------------------------------------------------------
            if (AuthMange.CanViewFriends())
            {
                // The list is copied first so the Insert calls below leave
                // ShellBllGlobal.UserFriendList unchanged. Each Insert goes to index 0, so the
                // final order is 我参与的协作, then 未指定客服 when public visitors may be viewed, then the
                // current user, then friends.
                List<UserInFo> users = CloneObject(ShellBllGlobal.UserFriendList);
                users.Insert(0, ShellBllGlobal.User);
                if (AuthMange.CanViewPublic())
                {
                    // These pseudo-users carry only a UserName. GetValueFromUI recognises them by
                    // that name and sets ShareGuest or TeamUserID instead of adding an ID.
                    users.Insert(0, new UserInFo()
                    {
                        UserName = "未指定客服"
                    });
                }
                users.Insert(0, new UserInFo()
                {
                    UserName = "我参与的协作"
                });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = "所属客服";
            }
            else if (AuthMange.CanViewPublic())
            {
                // Same list without friends: 我参与的协作, 未指定客服, then the current user.
                List<UserInFo> users = new List<UserInFo>();
                users.Insert(0, ShellBllGlobal.User);
                users.Insert(0, new UserInFo()
                {
                    UserName = "未指定客服"
                });
                users.Insert(0, new UserInFo()
                {
                    UserName = "我参与的协作"
                });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = "所属客服";
            }
            else
            {
                // Only 我参与的协作 and the current user; the hint shows the user's own name.
                List<UserInFo> users = new List<UserInFo>() { ShellBllGlobal.User};
                users.Insert(0, new UserInFo()
                {
                    UserName = "我参与的协作"
                });
                Cmb_Users.DataSource = users;
                Cmb_Users.DisplayMember = "UserName";
                Cmb_Users.HintText = ShellBllGlobal.User.UserName;
            }
            // The network reads run on a background task while Pan_Main shows the loading message,
            // and all control updates run in the RunOnControlThread callback. Every change handler
            // except the favorite one is attached inside that callback after SetValueToUI, so the
            // initial population does not run them. UpdateFilterText is called once at the end
            // instead.
            Task.DoAsyncTask((() =>
            {
                _tagList = ConversationSettingManager.GetSessionTagList();
                List<GuestTagGroupInFo> tagGroupList = ConversationSettingManager.GetSessionTagGroupList();
                _appList = WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList();
                var tempList = _filterManager.GetSearchFilters();
                Task.RunOnControlThread(this, delegate
                {
                    Cmb_Tags.DisplayMember = "Title";
                    Cmb_Tags.GroupMember = "GroupTitle";
                    // Copies each tag's group title from the group list so GroupMember can show
                    // it. A tag whose group is not found keeps whatever GroupTitle it already had.
                    foreach (GuestTagInFo sessionTag in _tagList)
                    {
                        GuestTagGroupInFo group =
                            tagGroupList.Find(x => x.ID == sessionTag.GroupID);
                        if (group != null)
                        {
                            sessionTag.GroupTitle = group.Title;
                        }
                    }
                    // Pseudo-tag for visitors without tags. Its ID, NoTag, passes through
                    // GetValueFromUI into TagID and is recreated by SetValueToUI.
                    GuestTagInFo noTag = new GuestTagInFo()
                    {
                        Title = "无标签",
                        GroupTitle = "",
                        ID = "NoTag"
                    };
                    _tagList.Insert(0, noTag);
                    Cmb_Tags.DataSource = _tagList;
                    Cmb_Tags.HintText = "访客标签";
                    Cmb_AppList.DisplayMember = "Name";
                    if (_appList == null)
                    {
                        _appList = new List<WeiXinMPConfigInFo>();
                    }
                    // Adds the 公众号 placeholder once, at index 0. With an empty list no placeholder
                    // is added and the combo only shows the text.
                    if (_appList != null && _appList.Count != 0 && _appList[0].Name != "公众号")
                    {
                        _appList.Insert(0, new WeiXinMPConfigInFo() { Name = "公众号", WeiXinMPStatus = WeiXinMPStatusConfigOption.Default });
                    }
                    // Hides accounts whose status is CannelAuth, NotActive or Expire. The
                    // placeholder has Default status and stays, and _appList itself keeps every
                    // account.
                    Cmb_AppList.DataSource = _appList.FindAll(n => n.WeiXinMPStatus != WeiXinMPStatusConfigOption.CannelAuth && n.WeiXinMPStatus != WeiXinMPStatusConfigOption.NotActive && n.WeiXinMPStatus != WeiXinMPStatusConfigOption.Expire);
                    Cmb_AppList.Text = "公众号";
                    // Unlike the other combos, this handler is attached before the combo's text is
                    // set below.
                    Cmb_Favorite.SelectedItemChanged += Cmb_Favorite_SelectedItemChanged;
                    Cmb_Favorite.DisplayMember = "Title";
                    List<FilterConfigInFo> filters = new List<FilterConfigInFo>();
                    // Keeps only history-visitor favorites that the current user owns, plus shared
                    // ones when the user is an admin.
                    foreach (FilterConfigInFo item in tempList)
                    {
                        if (item.FilterConfigType == FilterConfigTypeOption.WeiXinHistory)
                        {
                            if (item.BelongUserID == ShellBllGlobal.User.UserID || (ShellBllGlobal.IsAdmin() && item.IsShare))
                            {
                                filters.Add(item);
                            }
                        }
                    }
                    // Index 0 is the 自定义 entry, which has no Content; choosing it means the filter
                    // comes from the live controls. The search, save and delete code treat this
                    // title as special.
                    filters.Insert(0, new FilterConfigInFo() { Title = "自定义" });
                    // Wrapped in a new List because later handlers cast DataSource back to
                    // List<FilterConfigInFo> and add or remove items.
                    Cmb_Favorite.DataSource = new List<FilterConfigInFo>(filters);
                    Cmb_Favorite.Text = "自定义";
                    // Shows the caller's filter, then selects the favorite used last time if the
                    // caller set SelectedFavoriteItem.
                    SetValueToUI(Filter);
                    if (!string.IsNullOrEmpty(SelectedFavoriteItem))
                    {
                        Cmb_Favorite.Text = SelectedFavoriteItem;
                    }
                    Cmb_ClientType.SelectedItemChanged += Cmb_State_SelectedItemChanged;
                    Cmb_GuestType.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_GuestType_SelectedItemChanged);
                    Cmb_Gender.SelectedItemChanged += Cmb_Gender_SelectedItemChanged;
                    Cmb_Age.SelectedItemChanged += Cmb_Age_SelectedItemChanged;
                    Cmb_Time.SelectedItemChanged += Cmb_Time_SelectedItemChanged;
                    Cmb_Count.SelectedItemChanged += Cmb_Count_SelectedItemChanged;
                    Cmb_AppList.SelectedItemChanged += Cmb_AppList_SelectedItemChanged;
                    Cmb_Contact.SelectedItemChanged += Cmb_Contact_SelectedItemChanged;
                    Cmb_Tags.CheckedItemsChanged += Cmb_Tags_CheckedItemsChanged;
                    Cmb_Users.CheckedItemsChanged += Cmb_Users_CheckedItemsChanged;
                    Dtp_StartTime.ValueChanged += Dtp_StartTime_ValueChanged;
                    Dtp_EndTime.ValueChanged += Dtp_EndTime_ValueChanged;
                    Txb_Location.TextChanged += Txb_Location_TextChanged;
                    //---------------------
                    Sel_QrCode.DataSourceRequested += Sel_QrCode_DataSourceRequested;
                    Sel_QrCode.SelectedItemChanged += Sel_QrCode_SelectedItemChanged;
                    Cmb_ClientSource.SelectedItemChanged += Cmb_ClientSource_SelectedItemChanged;
                    Cmb_TimeType.SelectedItemChanged += Cmb_TimeType_SelectedItemChanged;
                    UpdateFilterText();
                });
            }), Pan_Main, "   加载中，请稍候...");
           
        }
        /// <summary>
        /// 对符合条件添加序列化处理
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        private List<UserInFo> CloneObject(List<UserInFo> users)
        {
            // Round-trips the list through ToEncode and ToDecode, giving InitializeData a separate
            // list object to insert into.
            return CodingExtend.ToEncode(users).ToDecode<List<UserInFo>>();
        }
        /// <summary>
        /// Maps the client-type combo text to the subscribe option stored in the filter. Both
        /// 有效沟通访客 and the 访客类型 placeholder give All, and 错失访客 is accepted although it is not in the
        /// list. Any other text gives NotSubscribe.
        /// </summary>
        private GuestSubscribeTypeOption ParseGuestSubscribe(string description)
        {
            switch (description)
            {
                case "取关访客":
                    return GuestSubscribeTypeOption.NotSubscribe;
                case "有效沟通访客":
                    return GuestSubscribeTypeOption.All;
                case "未沟通访客":
                    return GuestSubscribeTypeOption.NoSubscribe;
                case "仅访问访客":
                    return GuestSubscribeTypeOption.GuestSubscribe;
                case "留言访客":
                    return GuestSubscribeTypeOption.GuestMessage;
                case "访客类型":
                    return GuestSubscribeTypeOption.All;
                case "错失访客":
                    return GuestSubscribeTypeOption.MissGuest;
                case "未应答访客":
                    return GuestSubscribeTypeOption.UserSubscribe;
                default:
                    return GuestSubscribeTypeOption.NotSubscribe;
            }
        } 
        /// <summary>
        /// Puts every condition back to its placeholder, clears the tag and user checks and the QR
        /// selection, and sets both pickers to today's midnight. Cmb_Favorite is not touched, so
        /// the favorite selection stays.
        /// </summary>
        private void ClearFilter()
        {
            Cmb_ClientType.Text = "访客类型";
            Cmb_ClientState.Text = "访客状态";
            Cmb_TimeType.Text = "最近来访时间";
            Cmb_Time.Text = "所有时间";
            Cmb_Age.Text = "访客年龄";
            Cmb_Gender.Text = "访客性别";
            Cmb_GuestType.Text = "访客状态";
            Cmb_Count.Text = "来访次数";
            Txb_Location.TextS = string.Empty;
            Dtp_StartTime.Value = DateTime.Today;
            Dtp_EndTime.Value = DateTime.Today;
            Cbx_Share.IsCheck = false;
            Cmb_Tags.CheckedItems = new object[0];
            Cmb_Users.CheckedItems = new object[0];
            Cmb_AppList.Text = "公众号";
            Sel_QrCode.SelectedItem = null;
            Cmb_Contact.Text = "联系方式";
            Cmb_ClientSource.Text = "访客来源";
            Cmb_ClientType.Focus();
        }
        /// <summary>
        /// Option-to-text mapping used by SetValueToUI. An unlisted option yields an empty string,
        /// which matches no combo item.
        /// </summary>
        private string ParseGuestSubscribe(GuestSubscribeTypeOption guestSubscribe)
        {
            switch (guestSubscribe)
            {
                case GuestSubscribeTypeOption.NotSubscribe:
                    return "取关访客";
                case GuestSubscribeTypeOption.All:
                    return "有效沟通访客";
                case GuestSubscribeTypeOption.NoSubscribe:
                    return "未沟通访客";
                case GuestSubscribeTypeOption.GuestSubscribe:
                    return "仅访问访客";
                case GuestSubscribeTypeOption.GuestMessage:
                    return "留言访客";
                case GuestSubscribeTypeOption.MissGuest:
                    return "错失访客";
                case GuestSubscribeTypeOption.UserSubscribe:
                    return "未应答访客";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Serialises the filter into the string saved as a favorite's Content.
        /// </summary>
        private string EncodeFilter(GuestFileterParam filter)
        {
            return filter.ToEncode();
        }
        /// <summary>
        /// Rebuilds a filter from a favorite's Content. For users without the view-all right,
        /// UserID is replaced by their own ID, whatever user IDs the favorite held.
        /// </summary>
        private GuestFileterParam DecodeFilter(string value)
        {
            GuestFileterParam filter = new GuestFileterParam();
            filter.ToDecode(value);
            if (!AuthMange.CanViewAll(false))
            {
                filter.UserID = ShellBllGlobal.User.UserID;
            }
            return filter;
        }
        /// <summary>
        /// Reads every control into a new GuestFileterParam. Placeholders become neutral values (0,
        /// empty or All), and a field whose text matches no case keeps the object's default.
        /// </summary>
        private GuestFileterParam GetValueFromUI()
        {
            GuestFileterParam filter = new GuestFileterParam();
            //访客类型
            filter.GuestSubscribe = (int)ParseGuestSubscribe(Cmb_ClientType.Text);
            //访客状态
            if (Cmb_ClientState.Text == "访客状态")
            {
                // Status codes do not follow list order: 新分配访客 is second in the list but is stored
                // as 6. SetValueToUI must use the same numbers.
                filter.GuestStatus = 0;
            }
            else if (Cmb_ClientState.Text == "关注中")
            {
                filter.GuestStatus = 1;
            }
            else if (Cmb_ClientState.Text == "取消关注")
            {
                filter.GuestStatus = 2;
            }
            else if (Cmb_ClientState.Text == "可直接邀请")
            {
                filter.GuestStatus = 3;
            }
            else if (Cmb_ClientState.Text == "需强制邀请")
            {
                filter.GuestStatus = 4;
            }
            else if (Cmb_ClientState.Text == "需现在邀请")
            {
                filter.GuestStatus = 5;
            }
            else if (Cmb_ClientState.Text == "新分配访客")
            {
                filter.GuestStatus = 6;
            }
            //访客性别
            if (Cmb_Gender.Text == "男")
            {
                filter.Sex = "男";
            }
            else if (Cmb_Gender.Text == "女")
            {
                filter.Sex = "女";
            }
            else
            {
                filter.Sex = string.Empty;
            }
            //访客年龄
            switch (Cmb_Age.Text)
            {
                // Each bracket becomes a MinAge/MaxAge pair; 50岁以上 uses 120 as its upper bound and
                // the placeholder gives 0/0. SetValueToUI matches these exact pairs, so any other
                // stored pair shows as 访客年龄.
                case "18岁以下":
                    filter.MinAge = 0;
                    filter.MaxAge = 18;
                    break;
                case "18岁 - 22岁":
                    filter.MinAge = 18;
                    filter.MaxAge = 22;
                    break;
                case "22岁 - 26岁":
                    filter.MinAge = 22;
                    filter.MaxAge = 26;
                    break;
                case "26岁 - 30岁":
                    filter.MinAge = 26;
                    filter.MaxAge = 30;
                    break;
                case "30岁 - 40岁":
                    filter.MinAge = 30;
                    filter.MaxAge = 40;
                    break;
                case "40岁 - 50岁":
                    filter.MinAge = 40;
                    filter.MaxAge = 50;
                    break;
                case "50岁以上":
                    filter.MinAge = 50;
                    filter.MaxAge = 120;
                    break;
                default:
                    filter.MinAge = 0;
                    filter.MaxAge = 0;
                    break;
            }
            //时间类型
            switch (Cmb_TimeType.Text)
            {
                // This switch has no default, so an unmatched time-type text leaves TimeField at
                // its default.
                case "首次关注时间":
                    filter.TimeField = FilterTimeFieldOption.FirstTime;
                    break;
                case "最近来访时间":
                    filter.TimeField = FilterTimeFieldOption.LastTime;
                    break;
                case "最后说话时间":
                    filter.TimeField = FilterTimeFieldOption.LastReceiveTime;
                    break;
            }
            //时间
            switch (Cmb_Time.Text)
            {
                case "所有时间":
                    filter.FilterTime = FilterTimeOption.All;
                    break;
                case "自定义":
                    filter.FilterTime = FilterTimeOption.Custom;
                    break;
                case "今天":
                    filter.FilterTime = FilterTimeOption.Today;
                    break;
                case "昨天":
                    filter.FilterTime = FilterTimeOption.Yesterday;
                    break;
                case "本周":
                    filter.FilterTime = FilterTimeOption.Week;
                    break;
                case "上周":
                    filter.FilterTime = FilterTimeOption.LastWeek;
                    break;
                case "本月":
                    filter.FilterTime = FilterTimeOption.Month;
                    break;
                case "上月":
                    filter.FilterTime = FilterTimeOption.LastMonth;
                    break;
                case "今年":
                    filter.FilterTime = FilterTimeOption.Year;
                    break;
            }
            // The pickers are copied whatever time choice is made. Cmb_Time_SelectedItemChanged
            // fills them for presets, so they hold the preset range; for 所有时间 they hold one year
            // back to tomorrow.
            filter.StartTime = Dtp_StartTime.Value;
            filter.EndTime = Dtp_EndTime.Value;
            //来访次数
            if (Cmb_Count.Text == "来访次数")
            {
                filter.MinSessionTotal = 0;
            }
            else if (Cmb_Count.Text == "首次来访")
            {
                // 首次来访 is stored as a minimum of 1 session and 多次来访 as 2. SetValueToUI reads any
                // value above 1 as 多次来访.
                filter.MinSessionTotal = 1;
            }
            else if (Cmb_Count.Text == "多次来访")
            {
                filter.MinSessionTotal = 2;
            }
            //地理位置
            if (Txb_Location.TextS == Txb_Location.Hint)
            {
                // Text equal to the hint counts as no location.
                filter.Address = string.Empty;
            }
            else
            {
                filter.Address = Txb_Location.TextS.Trim();
            }
            //================================================
            //客服
            foreach (object item in Cmb_Users.CheckedItems)
            {
                // Builds a comma list of real user IDs. Checking users with IDs a and b gives
                // "a,b," after the loop and "a,b" once the trailing comma is removed. The two
                // pseudo-users set flags instead of adding IDs.
                if (item is UserInFo)
                {
                    if (((UserInFo)item).UserName == "未指定客服")
                    {
                        filter.ShareGuest = true;
                        continue;
                    }
                    if (((UserInFo)item).UserName == "我参与的协作")
                    {
                        filter.TeamUserID = ShellBllGlobal.User.UserID;
                        continue;
                    }
                    string userID = ((UserInFo)item).UserID;
                    filter.UserID += userID;
                    filter.UserID += ",";
                }
            }
            if (filter.UserID.EndsWith(","))
            {
                filter.UserID = filter.UserID.Remove(filter.UserID.Length - 1);
            }
            //===============================================
            //标签
            foreach (object item in Cmb_Tags.CheckedItems)
            {
                // Same comma-list build for tags; the NoTag pseudo-tag contributes its ID, NoTag.
                if (item is GuestTagInFo)
                {
                    string tagID = ((GuestTagInFo)item).ID;
                    filter.TagID += tagID;
                    filter.TagID += ",";
                }
            }
            if (filter.TagID.EndsWith(","))
            {
                filter.TagID = filter.TagID.Remove(filter.TagID.Length - 1);
            }
            //===============================================
            //公众号
            if (Cmb_AppList.Text == "公众号")
            {
                filter.AppID = string.Empty;
            }
            else
            {
                // If the text is not the placeholder but the selected item is not an account,
                // AppID is left unset.
                WeiXinMPConfigInFo info = Cmb_AppList.SelectedItem as WeiXinMPConfigInFo;
                if (info != null)
                {
                    filter.AppID = info.AppID;
                }
            }
            //===============================================
            //其它条件
            //联系方式            
            switch (Cmb_Contact.Text)
            {
                case "联系方式":
                    filter.Contact = 0;
                    break;
                case "已留手机":
                    filter.Contact = 1;
                    break;
                case "已留微信":
                    filter.Contact = 2;
                    break;
                case "已留QQ":
                    filter.Contact = 3;
                    break;
                default:
                    filter.Contact = 0;
                    break;
            }
            //来源
            switch (Cmb_ClientSource.Text)
            {
                // Each source sets GuestType and QrcodeID together, and the value All means any QR
                // code. The three platform sources store SessionTypeOption values, which
                // SetValueToUI compares against 1, 2 and 6.
                case "微信公众号":
                    filter.GuestType = (int)SessionTypeOption.WeiXin;
                    filter.QrcodeID = "All";
                    break;
                case "互动平台":
                    filter.GuestType = (int)SessionTypeOption.Web;
                    filter.QrcodeID = "All";
                    break;
                case "微信小程序":
                    filter.GuestType = (int)SessionTypeOption.SmallApp;
                    filter.QrcodeID = "All";
                    break;
                // The fixed QrcodeID values scansubscribe and subscribe are recognised again by
                // SetValueToUI.
                case "默认二维码":
                    filter.GuestType = 0;
                    filter.QrcodeID = "scansubscribe";
                    break;
                case "搜索公众号或蓝色字关注":
                    filter.GuestType = 0;
                    filter.QrcodeID = "subscribe";
                    break;
                case "指定二维码":
                    filter.GuestType = 0;                    
                    // Stores the QR code's SceneID as QrcodeID and keeps its title, so
                    // SetValueToUI can recreate the selection without fetching it. With no QR code
                    // picked, QrcodeID stays at its default.
                    if (Sel_QrCode.SelectedItem != null && Sel_QrCode.SelectedItem is QrcodeInFo)
                    {
                        QrcodeInFo qr = Sel_QrCode.SelectedItem as QrcodeInFo;
                        filter.QrcodeID = qr.SceneID;
                        filter.QrcodeTitle = qr.Title; 
                    }
                    break;
                case "按来源名称查询":
                    // A blank name behaves like no source filter. Otherwise an empty QrcodeID with
                    // a title asks for a name match, which is the pair SetValueToUI uses to select
                    // this option.
                    if (string.IsNullOrEmpty(Txb_QRCodeTitle.Text.Trim()))
                    {
                        filter.GuestType = 0;
                        filter.QrcodeID = "All";
                    }
                    else
                    {
                        filter.GuestType = 0;
                        filter.QrcodeID = string.Empty;
                        filter.QrcodeTitle = Txb_QRCodeTitle.Text.Trim();
                    }
                    break;
                default:
                    filter.GuestType = 0;
                    filter.QrcodeID = "All";
                    break;
            }
            return filter;
        }
       
        /// <summary>
        /// Writes a filter onto the controls, the inverse of GetValueFromUI, then refreshes the
        /// summary. It reads _tagList and _appList, so it only runs after the background load. It
        /// is called for the caller's filter and again for each favorite picked.
        /// </summary>
        private void SetValueToUI(GuestFileterParam param)
        {
            //访客类型  GuestSubscribe
            Cmb_ClientType.Text = ParseGuestSubscribe((GuestSubscribeTypeOption)param.GuestSubscribe);
            //访客状态
            if (param.GuestStatus == 0)
            {
                // Each status code is checked separately; a code outside 0 to 6 leaves the combo's
                // current text.
                Cmb_ClientState.Text = "访客状态";
            }
            if (param.GuestStatus == 1)
            {
                Cmb_ClientState.Text = "关注中";
            }
            if (param.GuestStatus == 2)
            {
                Cmb_ClientState.Text = "取消关注";
            }
            if (param.GuestStatus == 3)
            {
                Cmb_ClientState.Text = "可直接邀请";
            }
            if (param.GuestStatus == 4)
            {
                Cmb_ClientState.Text = "需强制邀请";
            }
            if (param.GuestStatus == 5)
            {
                Cmb_ClientState.Text = "需现在邀请";
            }
            if (param.GuestStatus == 6)
            {
                Cmb_ClientState.Text = "新分配访客";
            }
            //访客性别
            if (param.Sex == "男")
            {
                Cmb_Gender.Text = "男";
            }
            else if (param.Sex == "女")
            {
                Cmb_Gender.Text = "女";
            }
            else
            {
                Cmb_Gender.Text = "访客性别";
            }
            //访客年龄
            if (param.MinAge == 0 && param.MaxAge == 18)
            {
                Cmb_Age.Text = "18岁以下";
            }
            else if (param.MinAge == 18 && param.MaxAge == 22)
            {
                Cmb_Age.Text = "18岁 - 22岁";
            }
            else if (param.MinAge == 22 && param.MaxAge == 26)
            {
                Cmb_Age.Text = "22岁 - 26岁";
            }
            else if (param.MinAge == 26 && param.MaxAge == 30)
            {
                Cmb_Age.Text = "26岁 - 30岁";
            }
            else if (param.MinAge == 30 && param.MaxAge == 40)
            {
                Cmb_Age.Text = "30岁 - 40岁";
            }
            else if (param.MinAge == 40 && param.MaxAge == 50)
            {
                Cmb_Age.Text = "40岁 - 50岁";
            }
            else if (param.MinAge == 50 && param.MaxAge == 120)
            {
                Cmb_Age.Text = "50岁以上";
            }
            else
            {
                Cmb_Age.Text = "访客年龄";
            }
            //时间类型
            switch (param.TimeField)
            {
                // An unlisted TimeField leaves the time-type combo unchanged.
                case FilterTimeFieldOption.LastTime:
                    Cmb_TimeType.Text = "最近来访时间";
                    break;
                case FilterTimeFieldOption.FirstTime:
                    Cmb_TimeType.Text = "首次关注时间";
                    break;
                case FilterTimeFieldOption.LastReceiveTime:
                    Cmb_TimeType.Text = "最后说话时间";
                    break;
            }
            // The pickers are editable only for 自定义, where the stored range is restored. For
            // presets they keep their current values until Cmb_Time_SelectedItemChanged runs.
            Dtp_StartTime.Enabled = false;
            Dtp_EndTime.Enabled = false;
            //时间
            switch (param.FilterTime)
            {
                case FilterTimeOption.All:
                    Cmb_Time.Text = "所有时间";
                    break;
                case FilterTimeOption.Custom:
                    Cmb_Time.Text = "自定义";
                    Dtp_StartTime.Enabled = true;
                    Dtp_StartTime.Value = param.StartTime;
                    Dtp_EndTime.Enabled = true;
                    Dtp_EndTime.Value = param.EndTime;
                    break;
                case FilterTimeOption.Today:
                    Cmb_Time.Text = "今天";
                    break;
                case FilterTimeOption.Yesterday:
                    Cmb_Time.Text = "昨天";
                    break;
                case FilterTimeOption.Week:
                    Cmb_Time.Text = "本周";
                    break;
                case FilterTimeOption.LastWeek:
                    Cmb_Time.Text = "上周";
                    break;
                case FilterTimeOption.Month:
                    Cmb_Time.Text = "本月";
                    break;
                case FilterTimeOption.LastMonth:
                    Cmb_Time.Text = "上月";
                    break;
                case FilterTimeOption.Year:
                    Cmb_Time.Text = "今年";
                    break;
                default:
                    Cmb_Time.Text = "所有时间";
                    break;
            }
            //来访次数
            if (param.MinSessionTotal == 0)
            {
                Cmb_Count.Text = "来访次数";
            }
            else if (param.MinSessionTotal == 1)
            {
                Cmb_Count.Text = "首次来访";
            }
            else if (param.MinSessionTotal > 1)
            {
                Cmb_Count.Text = "多次来访";
            }
            //地理位置
            Txb_Location.TextS = param.Address;
            
            //客服
            List<object> users = new List<object>();
            // Splits the comma list written by GetValueFromUI. IDs not found in AllUserList are
            // skipped, including the empty string that an empty list splits into.
            string[] usersId = param.UserID.Split(',');
            foreach (var id in usersId)
            {
                UserInFo item = ShellBllGlobal.AllUserList.Find(x => x.UserID == id);
                if (item != null)
                {
                    users.Add(item);
                }
            }
            // The pseudo-users are recreated from the stored flags, as new objects that carry only
            // a name.
            if (param.ShareGuest)
            {
                users.Add(new UserInFo()
                {
                    UserName = "未指定客服"
                });
            }
            if (!string.IsNullOrEmpty(param.TeamUserID))
            {
                users.Add(new UserInFo()
                {
                    UserName = "我参与的协作"
                });
            }
            Cmb_Users.CheckedItems = users.ToArray();            
            //--------------------------------------------
            //标签
            List<object> tags = new List<object>();
            // NoTag is recreated as a fresh object; every other ID must exist in _tagList or it is
            // dropped.
            string[] tagsId = param.TagID.Split(',');
            foreach (string id in tagsId)
            {
                if (id == "NoTag")
                {
                    GuestTagInFo tag = new GuestTagInFo()
                    {
                        Title = "无标签",
                        GroupTitle = "",
                        ID = "NoTag"
                    };
                    tags.Add(tag);
                }
                else
                {
                    GuestTagInFo item = _tagList.Find(x => x.ID == id);
                    if (item != null)
                    {
                        tags.Add(item);
                    }
                }
            }
            Cmb_Tags.CheckedItems = tags.ToArray();
            //---------------------------------------------
            //公众号
            if (string.IsNullOrEmpty(param.AppID))
            {
                Cmb_AppList.Text = "公众号";
            }
            else
            {
                // Selects the account by AppID. If none matches, the combo keeps its previous
                // text.
                foreach (WeiXinMPConfigInFo app in _appList)
                {
                    if (app.AppID == param.AppID)
                    {
                        Cmb_AppList.Text = app.Name;
                    }
                }
            }
            //------------------------------------------------
            //联系方式
            switch (param.Contact)
            {
                // Contact codes 0 to 3 match GetValueFromUI; any other value shows the
                // placeholder.
                case 0:
                    Cmb_Contact.Text = "联系方式";
                    break;
                case 1:
                    Cmb_Contact.Text = "已留手机";
                    break;
                case 2:
                    Cmb_Contact.Text = "已留微信";
                    break;
                case 3:
                    Cmb_Contact.Text = "已留QQ";
                    break;
                default:
                    Cmb_Contact.Text = "联系方式";
                    break;
            }
            //来源
            if (param.GuestType == 0)
            {
                if (param.QrcodeID == "ALL")
                {
                    Cmb_ClientSource.Text = "访客来源";
                }
                else if (param.QrcodeID == "scansubscribe")
                {
                    Cmb_ClientSource.Text = "默认二维码";
                }
                else if (param.QrcodeID == "subscribe")
                {
                    Cmb_ClientSource.Text = "搜索公众号或蓝色字关注";
                }
                else if (!string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
                {
                    Cmb_ClientSource.Text = "指定二维码";
                    // The selection is rebuilt from the stored SceneID and title only.
                    Sel_QrCode.SelectedItem = new QrcodeInFo()
                    {
                        SceneID = param.QrcodeID,
                        Title = param.QrcodeTitle
                    };
                }
                else if (string.IsNullOrEmpty(param.QrcodeID) && !string.IsNullOrEmpty(param.QrcodeTitle))
                {
                    // Does what Cmb_ClientSource_SelectedItemChanged does for this option: shows
                    // the name box and disables the selector.
                    Cmb_ClientSource.Text = "按来源名称查询";
                    Txb_QRCodeTitle.Visible = true;
                    Txb_QRCodeTitle.Text = param.QrcodeTitle;
                    Sel_QrCode.Enabled = false;
                }
                else
                {
                    Cmb_ClientSource.Text = "访客来源";
                    Sel_QrCode.SelectedItem = null;
                }
            }
            else if (param.GuestType == 1)
            {
                // 1, 2 and 6 must equal the SessionTypeOption values that GetValueFromUI stores
                // for 微信公众号, 互动平台 and 微信小程序. Any other non-zero type leaves the combo unchanged.
                Cmb_ClientSource.Text = "微信公众号";
            }
            else if (param.GuestType == 2)
            {
                Cmb_ClientSource.Text = "互动平台";
            }
            else if (param.GuestType == 6)
            {
                Cmb_ClientSource.Text = "微信小程序";
            }
            UpdateFilterText();
        }

        /// <summary>
        /// Returns the filter Search should use: the live controls for 自定义, otherwise the decoded
        /// favorite. It returns null when the selected item is not a FilterConfigInFo.
        /// </summary>
        private GuestFileterParam GetSelectedFilter()
        {
            if (Cmb_Favorite.Text == "自定义")
            {
                return GetValueFromUI();
            }
            FilterConfigInFo item = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (item == null)
            {
                return null;
            }
            return DecodeFilter(item.Content);
        }
        /// <summary>
        /// Rebuilds the readable summary from the current control texts, writes it to
        /// Lab_SelectedFilter and returns it with the first three characters of the 搜索 prefix cut
        /// off. Each condition is appended with a trailing separator. Callers use the return value
        /// only to test whether any condition is set.
        /// </summary>
        private string UpdateFilterText()
        {
            StringBuilder sb = new StringBuilder("搜索: ");
            if (Cmb_ClientType.Text != "访客类型")
            {
                sb.Append("访客类型: ").Append(Cmb_ClientType.Text).Append(" | ");
            }
            if (Cmb_ClientState.Text != "访客状态")
            {
                sb.Append("访客状态: ").Append(Cmb_ClientState.Text).Append(" | ");
            }
            if (Cmb_Gender.Text != "访客性别")
            {
                sb.Append("访客性别: ").Append(Cmb_Gender.Text).Append(" | ");
            }
            if (Cmb_Age.Text != "访客年龄")
            {
                sb.Append("访客年龄: ").Append(Cmb_Age.Text).Append(" | ");
            }
            // The time type is listed only when a time range other than 所有时间 is chosen.
            if (Cmb_Time.Text != "所有时间")
            {
                sb.Append("时间类型:");
                sb.Append(Cmb_TimeType.Text).Append(" | ");
                if (Cmb_Time.Text == "自定义")
                {
                    sb.Append("时间: ")
                    .Append(Dtp_StartTime.Value.ToString("yyyy-MM-dd HH:mm"))
                    .Append("到")
                    .Append(Dtp_EndTime.Value.ToString("yyyy-MM-dd HH:mm"))
                    .Append(" | ");
                }
                else
                {
                    sb.Append("时间: ").Append(Cmb_Time.Text).Append(" | ");
                }
            }
            if (Cmb_Count.Text != "来访次数")
            {
                sb.Append("来访次数: ").Append(Cmb_Count.Text).Append(" | ");
            }
            if (Cmb_ClientSource.Text == "微信公众号")
            {
                sb.Append("访客来源：微信公众号 | ");
            }
            else if (Cmb_ClientSource.Text == "互动平台")
            {
                sb.Append("访客来源：互动平台 | ");
            }
            else if (Cmb_ClientSource.Text == "微信小程序")
            {
                sb.Append("访客来源：微信小程序 | ");
            }
            else if (Cmb_ClientSource.Text == "默认二维码")
            {
                sb.Append("访客来源：默认二维码 | ");
            }
            else if (Cmb_ClientSource.Text == "搜索公众号或蓝色字关注")
            {                
                sb.Append("访客来源：搜索公众号或蓝色字关注 | ");
            }
            else if (Cmb_ClientSource.Text == "指定二维码" && Sel_QrCode.SelectedItem != null && Sel_QrCode.SelectedItem is QrcodeInFo)
            {
                QrcodeInFo qr = Sel_QrCode.SelectedItem as QrcodeInFo;
                sb.Append("访客来源：").Append(qr.Title).Append(" | ");
            }
            else if (Cmb_ClientSource.Text == "按来源名称查询" && !string.IsNullOrEmpty(Txb_QRCodeTitle.Text.Trim()))
            {                
                sb.Append(string.Format("访客来源 : 二维码名称包含\"{0}\"", Txb_QRCodeTitle.Text.Trim())).Append(" | ");
            }
            if (Txb_Location.TextS.Trim() != string.Empty && Txb_Location.TextS != Txb_Location.Hint)
            {
                sb.Append("地理位置: ").Append(Txb_Location.TextS).Append(" | ");
            }
            if (Cmb_AppList.Text != "公众号")
            {
                sb.Append("公众号: ").Append(Cmb_AppList.Text).Append(" | ");
            }
            // Lists any picked QR code, whatever the source choice.
            if (Sel_QrCode.SelectedItem != null && Sel_QrCode.SelectedItem is QrcodeInFo)
            {
                QrcodeInFo qr = Sel_QrCode.SelectedItem as QrcodeInFo;
                sb.Append("二维码：").Append(qr.Title).Append(" | ");
            }
            if (Cmb_Contact.Text != "联系方式")
            {
                sb.Append("联系方式：").Append(Cmb_Contact.Text).Append(" | ");
            }
            if (Cmb_Tags.CheckedItems.Length != 0)
            {
                sb.Append("标签: ");
                foreach (object item in Cmb_Tags.CheckedItems)
                {
                    if (item is GuestTagInFo)
                    {
                        sb.Append(((GuestTagInFo)item).Title).Append(",");
                    }
                }
                // Drops the comma after the last tag title.
                sb = sb.Remove(sb.Length - 1, 1);
                sb.Append(" | ");
            }
            if (Cmb_Users.CheckedItems.Length != 0)
            {
                sb.Append("所属客服：");
                foreach (object item in Cmb_Users.CheckedItems)
                {
                    if (item is UserInFo)
                    {
                        sb.Append(((UserInFo)item).UserName).Append(",");
                    }
                }
                // Drops the last comma. No separator follows the user list because it is the final
                // part.
                sb = sb.Remove(sb.Length - 1, 1);
            }
            string text = sb.ToString();
            // Removes the separator left by the last condition.
            if (text.EndsWith(" | "))
            {
                text = text.Substring(0, text.Length - 3);
            }
            Lab_SelectedFilter.Text = text;
            // Removes the first 3 of the prefix's 4 characters. With no condition set, text is
            // "搜索: " and this returns a single space, which callers Trim to empty and reject with
            // 请至少选择一项查询条件.
            return text.Remove(0, 3);
        }

        private void HisContactFilterForm_Load(object sender, EventArgs e)
        {

        }
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            ClearFilter();
        }
        /// <summary>
        /// Toggles between editing and cancelling. 修改 replaces Cmb_Favorite with a title box
        /// prefilled with the favorite's name, unlocks the conditions and turns Btn_AddFavorite
        /// into 保存. 取消 restores the list and the enabled states that
        /// Cmb_Favorite_SelectedItemChanged would set for the current selection.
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
                // After cancelling, a saved favorite is read-only again (conditions locked, save
                // disabled), while 自定义 stays editable.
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

        /// <summary>
        /// Two-step save. 收藏 swaps the favorite list for an empty title box, and 保存 validates and
        /// stores. Whether 保存 inserts or updates depends on whether 自定义 is selected in the hidden
        /// favorite list.
        /// </summary>
        private void Btn_AddFavorite_Click(object sender, EventArgs e)
        {
            if (Btn_AddFavorite.Text == "收藏")
            {
                // A new favorite starts with an empty title, and 取消 is enabled so the user can
                // back out.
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
                // The title must be non-empty, differ from the hint text and be at most 20
                // characters. The location may be at most 20 characters, and at least one
                // condition must be set, judged from UpdateFilterText.
                if (Txb_Title.Text == string.Empty || Txb_Title.Text == "请输入标题")
                {
                    DZMessageBox.Show("请输入标题", "提示");
                    return;
                }
                if (Txb_Title.Text.Length > 20)
                {
                    DZMessageBox.Show("标题长度不允许超过20个字符", "提示");
                    return;
                }
                if (Txb_Location.TextS.Length > 20)
                {
                    DZMessageBox.Show("地理位置长度不允许超过20个字符", "提示");
                    return;
                }
                if (string.IsNullOrEmpty(UpdateFilterText().Trim()))
                {
                    DZMessageBox.Show("请至少选择一项查询条件", "提示");
                    return;
                }
                if (Cmb_Favorite.Text == "自定义")
                {
                    // New favorite, owned and created by the current user, with TickTime 0; an
                    // update uses 1 and a delete -1. Remark stores the summary text.
                    FilterConfigInFo filter = new FilterConfigInFo();
                    filter.FilterConfigType = FilterConfigTypeOption.WeiXinHistory;
                    filter.BelongUserID = ShellBllGlobal.User.UserID;
                    filter.CreateUserID = ShellBllGlobal.User.UserID;
                    filter.IsShare = Cbx_Share.IsCheck;
                    filter.TickTime = 0;
                    filter.Title = Txb_Title.Text;
                    filter.Remark = Lab_SelectedFilter.Text;
                    GuestFileterParam filterParam = GetValueFromUI();
                    filter.Content = EncodeFilter(filterParam);                    
                    // A null result means the save failed. On success the returned object, not the
                    // local one, is added to the list.
                    FilterConfigInFo temp = _filterManager.SetSearchFilter(filter);
                    if (temp != null)
                    {
                        Btn_AddFavorite.Text = "收藏";
                        Btn_EditFavorite.Text = "修改";
                        Pan_Controls.Enabled = false;
                        Cmb_Favorite.Visible = true;
                        Txb_Title.Visible = false;
                        var selectItems = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        selectItems.Add(temp);
                        // Setting DataSource to null and back makes the combo bind the changed
                        // list again. DisplayMember is then reset, and the new favorite, last in
                        // the list, is selected.
                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = selectItems;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = selectItems.Count - 1;
                        ValueChanged = true;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示");
                    }
                }
                else
                {
                    // An update changes the selected FilterConfigInFo in place, so the list item
                    // holds the new title and content even if the save then fails.
                    FilterConfigInFo filter = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                    if (filter == null) 
                        return;
                    GuestFileterParam filterParam = GetValueFromUI();
                    string content = EncodeFilter(filterParam);
                    filter.Title = Txb_Title.Text;
                    filter.Content = content;
                    filter.TickTime = 1;
                    filter.IsShare = Cbx_Share.IsCheck;
                    filter.Remark = Lab_SelectedFilter.Text;
                    if (_filterManager.SetSearchFilter(filter) != null)
                    {
                        Btn_EditFavorite.Text = "修改";
                        Btn_AddFavorite.Text = "收藏";
                        Pan_Controls.Enabled = false;
                        Cmb_Favorite.Visible = true;
                        Txb_Title.Visible = false;
                        // The index is kept across the rebind so the same favorite stays selected.
                        int index = Cmb_Favorite.SelectedIndex;
                        var selectItems = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = selectItems;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = index;
                        ValueChanged = true;
                    }
                    else
                    {
                        DZMessageBox.Show("保存失败", "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected favorite after confirmation; the 自定义 entry cannot be deleted. On
        /// success the controls are cleared and the list is rebound with 自定义, at index 0, selected.
        /// </summary>
        private void Btn_DelFavorite_Click(object sender, EventArgs e)
        {
            FilterConfigInFo filter = Cmb_Favorite.SelectedItem as FilterConfigInFo;
            if (filter != null && filter.Title != "自定义")
            {
                if (DZMessageBox.Show("确定要删除收藏吗？", "提示", MessageBoxButtons.OKCancel, false) == DialogResult.OK)
                {
                    filter.TickTime = -1;
                    if (_filterManager.DeleteSearchFilter(filter.ID))
                    {
                        List<FilterConfigInFo> filters = Cmb_Favorite.DataSource as List<FilterConfigInFo>;
                        // Removed from the list already bound to the combo, before rebinding it.
                        filters.Remove(filter);
                        ClearFilter();
                        Cmb_Favorite.DataSource = null;
                        Cmb_Favorite.DataSource = filters;
                        Cmb_Favorite.DisplayMember = "Title";
                        Cmb_Favorite.SelectedIndex = 0;
                        ValueChanged = true;
                    }
                    else
                    {
                        DZMessageBox.Show("删除失败", "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Validates the filter, hands the result to the caller through the public members, then
        /// closes. For a favorite the controls already show its decoded values, so the non-empty
        /// check and FilterText describe that favorite.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            GuestFileterParam filter = GetSelectedFilter();
            if (filter == null)
                return;
            if (string.IsNullOrEmpty(UpdateFilterText().Trim()))
            {
                DZMessageBox.Show("请至少选择一项查询条件", "提示");
                return;
            }
            SearchRequired = true;
            Filter = filter;
            DialogResult = DialogResult.OK;
            FilterText = Lab_SelectedFilter.Text;
            // The name is kept so the next dialog can preselect it in InitializeData; 自定义 is
            // recorded as an empty string.
            if (Cmb_Favorite.Text != "自定义")
            {
                SelectedFavoriteItem = Cmb_Favorite.Text;
            }
            else
            {
                SelectedFavoriteItem = string.Empty;
            }
            Close();
        }

        #region 筛选条件值变更时
        /// <summary>
        /// Selecting a saved favorite locks the condition panel and loads its values, while 自定义
        /// unlocks the panel for free editing. A selection that is not a FilterConfigInFo falls
        /// back to 自定义.
        /// </summary>
        private void Cmb_Favorite_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            if (Cmb_Favorite.Text == "自定义")
            {
                Btn_EditFavorite.Enabled = false;
                Btn_DelFavorite.Enabled = false;
                Btn_AddFavorite.Enabled = true;
                Pan_Controls.Enabled = true;
            }
            else
            {
                FilterConfigInFo item = Cmb_Favorite.SelectedItem as FilterConfigInFo;
                if (item == null) 
                {
                    Cmb_Favorite.Text = "自定义";
                    return;
                }
                Btn_EditFavorite.Enabled = true;
                Btn_DelFavorite.Enabled = true;
                Pan_Controls.Enabled = false;
                Btn_AddFavorite.Enabled = false;
                GuestFileterParam filter = DecodeFilter(item.Content);
                SetValueToUI(filter);
                // The share flag is stored on the favorite, not in its filter content, so it is
                // copied over separately.
                Cbx_Share.IsCheck = item.IsShare;
            }
        }

        private void Cmb_TimeType_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        /// <summary>
        /// Fills the pickers with the preset range counted from today's midnight and enables them
        /// only for 自定义. Preset ranges end at a midnight, usually tomorrow's. Each Value assignment
        /// also raises the pickers' ValueChanged handlers.
        /// </summary>
        private void Cmb_Time_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // Today at 00:00, built by parsing the short date string.
            DateTime today = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            if (Cmb_Time.SelectedItem.ToString() == "所有时间")
            {
                Dtp_StartTime.Value = today.AddYears(-1);
                Dtp_EndTime.Value = today.AddDays(1);
                Dtp_StartTime.Enabled = false;
                Dtp_EndTime.Enabled = false;
            }
            else if (Cmb_Time.SelectedItem.ToString() == "自定义")
            {
                Dtp_StartTime.Enabled = true;
                Dtp_EndTime.Enabled = true;
            }
            else
            {
                Dtp_StartTime.Enabled = false;
                Dtp_EndTime.Enabled = false;
                if (Cmb_Time.SelectedItem.ToString() == "今天")
                {
                    Dtp_StartTime.Value = today;
                    Dtp_EndTime.Value = today.AddDays(1);
                }
                else if (Cmb_Time.SelectedItem.ToString() == "昨天")
                {
                    Dtp_StartTime.Value = today.AddDays(-1);
                    Dtp_EndTime.Value = today;
                }
                else if (Cmb_Time.SelectedItem.ToString() == "本周")
                {
                    // Weeks start on Monday, so Sunday's 0 becomes 7. On a Wednesday (3), start =
                    // today - 2, which is Monday, and end = tomorrow.
                    int dayOfWeek = (int)today.DayOfWeek;
                    if (dayOfWeek == 0)
                        dayOfWeek = 7;
                    Dtp_StartTime.Value = today.AddDays(1 - dayOfWeek);
                    Dtp_EndTime.Value = today.AddDays(1);
                }
                else if (Cmb_Time.SelectedItem.ToString() == "上周")
                {
                    int dayOfWeek = (int)today.DayOfWeek;
                    if (dayOfWeek == 0)
                        dayOfWeek = 7;
                    // Runs from the previous Monday to this Monday. On a Wednesday, start = today
                    // - 9 and end = today - 2.
                    Dtp_StartTime.Value = today.AddDays(1 - dayOfWeek - 7);
                    Dtp_EndTime.Value = today.AddDays(1 - dayOfWeek);
                }
                else if (Cmb_Time.SelectedItem.ToString() == "上月")
                {
                    // Today minus (Day - 1) is the 1st of this month. On the 15th, end = the 1st
                    // of this month and start = the 1st of last month.
                    Dtp_StartTime.Value = today.AddDays(1 - today.Day).AddMonths(-1);
                    Dtp_EndTime.Value = today.AddDays(1 - today.Day);
                }
                else if (Cmb_Time.SelectedItem.ToString() == "本月")
                {
                    Dtp_StartTime.Value = today.AddDays(1 - today.Day);
                    Dtp_EndTime.Value = today.AddDays(1);
                }
                else if (Cmb_Time.SelectedItem.ToString() == "今年")
                {
                    // January 1 of the current year at midnight.
                    Dtp_StartTime.Value = DateTime.Parse(new DateTime(today.Year, 1, 1).ToShortDateString() + " 00:00:00");
                    Dtp_EndTime.Value = today.AddDays(1);
                }
            }
            UpdateFilterText();
        }

        private void Cmb_Contact_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Txb_Location_TextChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Dtp_EndTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Dtp_StartTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Count_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Age_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Gender_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_GuestType_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_State_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Tags_CheckedItemsChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        private void Cmb_Users_CheckedItemsChanged(object sender, EventArgs e)
        {
            UpdateFilterText();
        }

        /// <summary>
        /// QR codes are fetched per account, so changing the account drops the QR choice and resets
        /// a 指定二维码 source to the placeholder.
        /// </summary>
        private void Cmb_AppList_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            Sel_QrCode.SelectedItem = null;
            if (Cmb_ClientSource.Text == "指定二维码")
            { 
                Cmb_ClientSource.Text = "访客来源";
            }
            UpdateFilterText();
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
