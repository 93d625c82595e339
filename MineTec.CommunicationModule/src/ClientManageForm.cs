/*
 * Lists guests page by page in a grid and shows details for the selected one. A search filter, the
 * left tag menu and column sorting each change the shared FilterParam and page number, then call
 * SearchHisContact, which queries on a background task and binds the result on the UI thread.
 * Selecting a row loads the client info, chat history or invitation tab, depending on which tab is
 * open. Clicks on links in the history HTML start voice or video playback, open a map tab or a QR
 * code dialog, or load older sessions, and PlayingMediaKey tracks the one clip playing. Batch
 * tagging, service-user assignment, invitation and Excel export act on checked rows or on every
 * page of the current filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ReportModel.ReportModels;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.OfficeUtil;
using WeldeRio.Utility.Model;
using MineTec.WeiXinModel.QrcodeModel;
using System.Diagnostics;
using MineTec.CompanyModel;
using Minetec.BaseUI.BaseControl;
using System.IO;
using MineTec.CommunicationModule.MultiInvent;
using System.Text.RegularExpressions;
using AxWMPLib;
using MineTec.CommunicationModule.Properties;

namespace MineTec.CommunicationModule
{
    public partial class ClientManageForm : DockerForm
    {
        #region 变量

        //微信数据管理类
        WeiXinInfoManager weixinInfoManager = WeiXinInfoManager.CreateInstance();
        /// <summary>
        /// Builds session HTML and fetches voice and video files for the history tab; the
        /// constructor subscribes to its FileDownloadedEvent, which finishes each fetch.
        /// </summary>
        MineTec.CommunicationBLL.Manage.HistoryManager historyManager = MineTec.CommunicationBLL.Manage.HistoryManager.CreateNewInstance();

        //访客信息页面
        TabPage TabP_ClientInfo = new TabPage();
        //历史记录页面
        TabPage TabP_ChatContent = new TabPage();
        //预约邀请页面
        TabPage TabP_OrderInvent = new TabPage();

        /// <summary>
        /// 访客信息
        /// </summary>
        MineTec.CommunicationModule.Controls.ClientInfoView _clientInfoView;

        //历史记录浏览器
        MineTec.CommunicationModule.Controls.DZWebBrowser Web_ChatContent = new MineTec.CommunicationModule.Controls.DZWebBrowser();

        /// <summary>
        /// Loading overlay. Load adds it to the form, SearchHisContact moves it into Pan_Main
        /// (adding a control to a new parent removes it from the old one), and CreatTagMenu removes
        /// it from the form once the tag menu is built.
        /// </summary>
        Minetec.BaseUI.BaseControl.DZLable Lab_WaitingInfo = new Minetec.BaseUI.BaseControl.DZLable();
        /// <summary>
        /// Shown in front of the grid when a query returns no rows; it is sent to the back again
        /// before each new query.
        /// </summary>
        Minetec.BaseUI.BaseControl.DZLable Lab_EmptyInfo = new Minetec.BaseUI.BaseControl.DZLable();

        /// <summary>
        /// Key of the clip now playing, ending in ".voice" or ".video", or empty when nothing
        /// plays. Starting a new clip stops the previous one first, so only one key is held at a
        /// time.
        /// </summary>
        private string PlayingMediaKey = string.Empty;
        /// <summary>
        /// The same font measures and draws the tag chips in the TagID column, so measured widths
        /// match the drawn text.
        /// </summary>
        private readonly Font _tagFont = new Font("微软雅黑", 9);
        #region 其他

        /// <summary>
        /// Tag list cached by SetTagDataToUI and read by cell painting to turn tag IDs into titles
        /// and colours; it is filled from a background task, so chips only appear after the first
        /// menu load.
        /// </summary>
        List<GuestTagInFo> CacheTagList;
        /// <summary>
        /// Left-menu label that is highlighted now; Menubtn_Click clears its IsSelected before
        /// marking the clicked one.
        /// </summary>
        private DZSuperLable SelectMenuBtn;

        //聊天记录条件查询数据
        GuestFileterParam FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };

        /// <summary>
        /// Last client record loaded for the selected row by SetClientInfo or SetOrderInvent.
        /// </summary>
        MineTec.WeiXinModel.ClientModel.WeiXinClientInFo _currentClientInfo = null;

        /// <summary>
        /// Session shown in the history tab, set by SetChatContent on a worker thread. Playback,
        /// map files, QR code lookups and older-session loading all read its AppID, ClientID,
        /// StartTime or ClientName, so these actions depend on a session having been loaded first.
        /// </summary>
        MineTec.WeiXinModel.MessageModel.WeiXinHistorySessionInFo _currentHistoryInfo = null;

        /// <summary>
        /// Hosted in the invitation tab; SetOrderInvent fills it for the selected guest on a
        /// background task.
        /// </summary>
        MineTec.CommunicationModule.Controls.InventTaskViewForClient inventTaskView = new Controls.InventTaskViewForClient();
        // 全选状态
        bool _selectAll = false;

        /// <summary>
        /// One shared tooltip holds the full titles of menu labels that were shortened with "...".
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Top-down, auto-sized panel that holds every left-menu label. It becomes the scroller's
        /// content in CreatTagMenu, and SetTagDataToUI clears and refills it.
        /// </summary>
        FlowLayoutPanel fpanel = new FlowLayoutPanel();
        TabPage AppPage = new TabPage();
        /// <summary>
        /// Last splitter position saved by Spl_Main_SplitterMoved and restored when the history tab
        /// is chosen, because only that tab lets the user drag the splitter.
        /// </summary>
        int _splitterDistance;
        #endregion

        #endregion

        #region 事件

        /// <summary>
        /// Wires every event, restyles the designer controls, builds the three detail tabs and sets
        /// the splitter. No data is loaded here; Load does the first load.
        /// </summary>
        public ClientManageForm()
        {
            InitializeComponent();
            #region 控件初始化
            // Load runs after the constructor, once the form is shown, and starts the filter list,
            // the first search and the tag menu.
            this.Load += new EventHandler(ClientManageForm_Load);
            //
            this.Cmb_FilterList.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Btn_HistoryContactSearch_Click);
            // The pager reports a page chosen by its own buttons; the handler copies NewPageNum
            // and searches again.
            this.PTurn.PageTurnned += new EventHandler(PTurn_PageTurnned);
            //
            this.Cmb_FilterList.SelectedItemChanged += new EventHandler<Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs>(Cmb_FilterList_SelectedItemChanged);
            // While the filter dropdown is open, scrolling of the docked form is turned off, and
            // it is turned back on when the dropdown closes.
            this.Cmb_FilterList.IsExpandedChanged += new EventHandler(Cmb_FilterList_IsExpandedChanged);

            #region 基础控件样式初始化

            // The borders set to black in the designer are recoloured here to a light grey.
            this.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.Pan_Header.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Left.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Main.BorderColor =ColorTranslator.FromHtml("#e2e2e2");
            //
            this.DGV_Main.BackgroundColor = Color.White;
            this.DGV_Main.BorderStyle = BorderStyle.None;
            // Rows are selected whole so SelectionChanged and the custom row painting always deal
            // with the first selected row.
            this.DGV_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid must stay editable so the checkbox column can be ticked; every other column
            // is ReadOnly in the designer.
            this.DGV_Main.ReadOnly = false;
            //
            this.DGV_Main.RowHeadersVisible = false;
            // After each binding, every even-indexed row gets an AliceBlue default style.
            this.DGV_Main.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DGV_Main_DataBindingComplete);
            //框架自动添加新行时会出错。这个属性设置为false
            this.DGV_Main.AllowUserToAddRows = false;
            //禁止改变行高
            this.DGV_Main.AllowUserToResizeRows = false;

            // Only the designer's columns appear. The bound DataTable has extra fields, and each
            // one maps to a column through its DataPropertyName.
            this.DGV_Main.AutoGenerateColumns = false;
            this.DGV_Main.ColumnHeadersHeight = 30;
            this.DGV_Main.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 10F);
            this.DGV_Main.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#999999");
            this.DGV_Main.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            #endregion
            // Selecting a row clears the new-guest flag and reloads whichever detail tab is open.
            this.DGV_Main.SelectionChanged += new EventHandler(DGV_Main_SelectionChanged);

            // A click on column 0's header toggles the checkbox on every row; Sorted turns the
            // grid's local sort into a server query for the same field.
            this.DGV_Main.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(DGV_Main_ColumnHeaderMouseClick);
            this.DGV_Main.Sorted += new EventHandler(DGV_Main_Sorted);
            // Left and Right arrow keys page through results.
            this.DGV_Main.KeyDown += new KeyEventHandler(DGV_Main_KeyDown);
            this.DGV_Main.Paint += new PaintEventHandler(DGV_Main_Paint);

            // CellPainting draws every cell itself, RowPrePaint fills selected rows, and
            // RowPostPaint redraws contents across the full visible width.
            this.DGV_Main.CellPainting += new DataGridViewCellPaintingEventHandler(DGV_Main_CellPainting);
            this.DGV_Main.RowPrePaint += new DataGridViewRowPrePaintEventHandler(DGV_Main_RowPrePaint);
            this.DGV_Main.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DGV_Main_RowPostPaint);

            // Clicking a name link opens the full chat history window for that guest.
            this.DGV_Main.CellClick += new DataGridViewCellEventHandler(DGV_Main_CellClick);

            // When the player reports a clip has ended, the matching play icon in the history page
            // is reset.
            PlayerForm.PlayStopped += new EventHandler<PlayStoppedEventArgs>(PlayerForm_PlayStopped);

            // Download completion feeds images and playback into the history browser; it may be
            // raised off the UI thread, so the handler marshals each page update.
            historyManager.FileDownloadedEvent += new MineTec.CommunicationBLL.Manage.HistoryManager.FileDownloadedHandler(HistoryManager_FileDownloadedEvent);
            
            // Links inside the history HTML are routed to Web_Content_ElementClickEvent. The
            // built-in context menu and drag-drop are switched off.
            Web_ChatContent.ElementClickEvent += new DZWebBrowser.ElementClickHandler(Web_Content_ElementClickEvent);
            Web_ChatContent.IsWebBrowserContextMenuEnabled = false;
            Web_ChatContent.AllowWebBrowserDrop = false;
            // The custom context menu's copy and select-all items act on the history document.
            this.Menu_Web.ItemClicked += new ToolStripItemClickedEventHandler(Menu_Web_ItemClicked);

            //历史记录编辑区
            this.TabP_ChatContent.Text = "历史记录";
            // Tag first holds the tab icon; SetChatContent later replaces it with the loaded
            // session object.
            this.TabP_ChatContent.Tag = Resources.历史记录;
            this.Web_ChatContent.Dock = DockStyle.Fill;
            this.TabP_ChatContent.Controls.Add(this.Web_ChatContent);

            // ImageIndex is assigned three times while the tabs are set up; only the last value,
            // 0, stays.
            this.TabP_ClientInfo.ImageIndex = 1;
            //预约邀请编辑区
            this.TabP_OrderInvent.Text = "预约邀请";
            // The icon kept in Tag belongs to the invitation tab.
            this.TabP_OrderInvent.Tag = Resources.预约邀请;
            this.inventTaskView.Dock = DockStyle.Fill;
            this.TabP_OrderInvent.Controls.Add(this.inventTaskView);
            // 访客属性编辑区
            this.TabP_ClientInfo.ImageIndex = 2;
            this.TabP_ClientInfo.Text = "访客信息";
            // Tag first holds the tab icon; SetClientInfo later replaces it with the loaded client
            // record.
            this.TabP_ClientInfo.Tag = Resources.访客资料;
            // The full client detail view sits in the first tab, next to the smaller
            // clientInfoBasicView placed above Tab_Info by the designer.
            _clientInfoView = new ClientInfoView();
            this.TabP_ClientInfo.Controls.Add(_clientInfoView);
            _clientInfoView.Top = 0;
            _clientInfoView.Left = 1;
            // The page has not been laid out yet, so this height is only provisional; the Dock
            // setting below decides the final height.
            _clientInfoView.Height = TabP_ClientInfo.Height;
            // docked, not anchored: the page has no size yet (100 px), the view's MinimumSize keeps it 560 tall, so an
            // anchor held its bottom 460 px below the page's and it grew to its MaximumSize (860) whatever the page
            _clientInfoView.Dock = DockStyle.Left;

            this.TabP_ClientInfo.ImageIndex = 0;


            // Tabs are added in this order: client info, history, invitation.
            // Tab_Info_SelectPageChanged tells them apart by reference, not by index.
            this.Tab_Info.TabPages.Add(this.TabP_ClientInfo);
            this.Tab_Info.TabPages.Add(this.TabP_ChatContent);
            this.Tab_Info.TabPages.Add(this.TabP_OrderInvent);
            // Switching tabs changes the splitter rules and loads that tab's content for the
            // selected row.
            this.Tab_Info.SelectPageChanged += new EventHandler(Tab_Info_SelectPageChanged);
            //
            this.Tab_Info.ShowScrollButtons = false;

            //等待信息
            this.Lab_WaitingInfo.Image = MineTec.CommunicationModule.Properties.Resources.NewLoading;
            // The leading blank lines push the text below the centred loading image so the two do
            // not overlap.
            this.Lab_WaitingInfo.Text = "  \r\n   \r\n   \r\n   \r\n   \r\n正在加载中,请稍候...";
            this.Lab_WaitingInfo.ForeColor = ColorTranslator.FromHtml("#999999");
            this.Lab_WaitingInfo.TextAlign = ContentAlignment.MiddleCenter;
            //空数据时
            this.Lab_EmptyInfo.Image = MineTec.CommunicationModule.Properties.Resources.EmptyInfo;
            // Only the image is shown for an empty result.
            this.Lab_EmptyInfo.Text = "";
            this.Lab_EmptyInfo.TextAlign = ContentAlignment.MiddleCenter;
            //
            this.Btn_Export.Click += new EventHandler(Btn_Export_Click);
            // The mass message button is hidden in the designer and hidden again below for
            // non-admins, so in the code shown it never appears.
            this.Btn_MassMessage.Click += new EventHandler(Btn_MassMessage_Click);

            // Collapses or restores the detail panel on the right.
            this.Btn_ToggleDetails.Click += new EventHandler(Btn_ToggleDetails_Click);

            #region 设置标签栏操作

            //add the event handle for the client information button and setclient button     
            Spl_Main.SplitterMoved += new SplitterEventHandler(Spl_Main_SplitterMoved);
            // Leaves the right panel _clientInfoWidth wide. With the designer width of 709 this
            // gives 709 - 268 = 441. The SplitterMoved handler is attached first, so any
            // SplitterMoved raised by this assignment stores the starting distance in
            // _splitterDistance.
            Spl_Main.SplitterDistance=Spl_Main.Width - _clientInfoWidth;

            // Batch actions on checked rows: tag, service user, invitation.
            Btn_SetTag.Click += new EventHandler(Btn_SetTag_Click);
            Btn_SetUser.Click += new EventHandler(Btn_SetUser_Click);
            // Only admins see the tag and user buttons (ShowMoreSetting); the invitation button
            // stays visible for everyone.
            Btn_Invent.Click += new EventHandler(Btn_Invent_Click);
            //
            this.PTurn.Btn_Turn.Click += new EventHandler(Btn_Turn_Click);
            //
            ShowMoreSetting();

            // Export is limited to admin users; this reads the user's IsAdmin flag, while
            // ShowMoreSetting calls ShellBllGlobal.IsAdmin().
            if (!ShellBllGlobal.User.IsAdmin)
            {
                Btn_Export.Hide();
                Btn_MassMessage.Hide();
            }

            #endregion

            #endregion
        }

        void Btn_New_Click(object sender, EventArgs e)
        {
        }

        //点击访客名称列时打开历史聊天窗口
        void DGV_Main_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the name link column on a data row; a header click has RowIndex -1.
            if (e.ColumnIndex == this.DGV_Main.Columns["ClientName"].Index && e.RowIndex >= 0)
            {
                string openID = this.DGV_Main.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                string appID = this.DGV_Main.Rows[e.RowIndex].Cells["AppID"].Value.ToString();

                // Sends the guest ID and app ID joined with "#" as one string, for example
                // "abc#app1", to the command handler of this module.
                ModuleManager.Instance.SendCommand("CommunicationModule", "OpenHistoryChatWindow", openID + "#" + appID,false);
            }
        }

        /// <summary>
        /// 设置客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_SetUser_Click(object sender, EventArgs e)
        {
            //获取所有选中的客户编号
            Dictionary<string, string> selectDic = new Dictionary<string, string>();

            // Collects checked rows across the current page only. EditedFormattedValue is read so
            // a box just ticked but not yet committed still counts.
            foreach (DataGridViewRow dataGridViewRow in DGV_Main.Rows)
            {
                DataGridViewCheckBoxCell chbCell = (DataGridViewCheckBoxCell)dataGridViewRow.Cells["Chb_RowSelect"];
                if ((bool)chbCell.EditedFormattedValue == true)
                {
                    // Keys are row IDs, so each checked row must carry a distinct ID for Add to
                    // succeed; the value is that row's AppID.
                    selectDic.Add(dataGridViewRow.Cells["ID"].Value.ToString(), dataGridViewRow.Cells["AppID"].Value.ToString());
                }
            }

            // Nothing is changed when no row is checked.
            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }

            UserSelectForm userSelect = new UserSelectForm(true, false, "", -1, true);
            // Only an OK result with at least one chosen user goes on to the update.
            if (userSelect.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string userids = userSelect.UserIDs;
                string username = userSelect.UserNames;

                // UserIDs and UserNames come back as single strings and are passed unchanged to
                // every guest.
                if (string.IsNullOrEmpty(userids))
                {
                    DZMessageBox.Show("请至少选择一个用户", "提示", MessageBoxButtons.OK, false);
                    return;
                }

                //开启异步处理
                Task.DoAsyncTask(() =>
                {
                    // Each selected guest is updated by its own call on a background task; the
                    // waiting text covers the grid panel until all calls return. The grid is not
                    // reloaded afterwards.
                    foreach (var eachIDinfo in selectDic)
                    {
                        MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().
                            SetWeixinLastUser(eachIDinfo.Key, eachIDinfo.Value, userids,username);
                    }
                }, Spl_Main.Panel1, "批量设置接待客服中，请稍候");
            }
        }

        /// <summary>
        /// 设置标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_SetTag_Click(object sender, EventArgs e)
        {
            //获取所有选中的客户编号
            Dictionary<string, string> selectDic = new Dictionary<string, string>();

            // Uses the same selection rule as Btn_SetUser_Click: ticked rows of the current page,
            // keyed by ID.
            foreach (DataGridViewRow dataGridViewRow in DGV_Main.Rows)
            {
                DataGridViewCheckBoxCell chbCell = (DataGridViewCheckBoxCell)dataGridViewRow.Cells["Chb_RowSelect"];
                if ((bool)chbCell.EditedFormattedValue == true)
                {
                    selectDic.Add(dataGridViewRow.Cells["ID"].Value.ToString(), dataGridViewRow.Cells["AppID"].Value.ToString());
                }
            }

            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }

            // The group and tag lists are fetched on the UI thread so the tag dialog can show
            // every group.
            List<GuestTagGroupInFo> sessionTagGroupList = ConversationSettingManager.GetSessionTagGroupList();

            List<GuestTagInFo> sessionTagList = ConversationSettingManager.GetSessionTagList();
            //设置标签模态窗口
            SetSessionTagForm setSessionTagForm = new SetSessionTagForm(sessionTagGroupList, sessionTagList, string.Empty);

            if (setSessionTagForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                List<GuestTagInFo> tags = setSessionTagForm.SelectedTagList;
                // An OK with no tag chosen is refused before any background work starts.
                if (tags.Count == 0)
                {
                    DZMessageBox.Show("请至少选择一个标签", "提示", MessageBoxButtons.OK, false);
                    return;
                }

                //开启异步处理
                Task.DoAsyncTask(() =>
                {
                    // The full tag list is read again inside the task; it turns the merged ID
                    // string back into tag objects.
                    List<GuestTagInFo> allSessionTagList = ConversationSettingManager.GetSessionTagList();
                    // Computed once for all guests: every other tag in the single-choice groups of
                    // the chosen tags.
                    List<GuestTagInFo> rejectTags = findRejectTags(tags);
                    foreach (var eachIDinfo in selectDic)
                    {
                        // Called before the client lookup, in the same order used by SetClientInfo
                        // and SetOrderInvent.
                        this.weixinInfoManager.GetWeixinDomainCode(eachIDinfo.Value);

                        // The guest's current tags, as a comma-separated ID string.
                        string hasTagsStr = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(eachIDinfo.Key, eachIDinfo.Value,false).ClientTagID;
                        // Appends each chosen ID not already present. For example, "3,5" plus
                        // chosen 5 and 7 becomes "3,5,7". Starting from an empty string gives
                        // ",7"; the empty piece matches no tag later and is dropped.
                        foreach (var tag in tags)
                        {
                            if (Array.IndexOf(hasTagsStr.Split(','), tag.ID) < 0)
                            {
                                hasTagsStr += "," + tag.ID;
                            }
                        }
                        // Keeps only IDs that exist in the full tag list, in that list's order, so
                        // unknown IDs and empty pieces disappear.
                        List<GuestTagInFo> hasTagList = new List<GuestTagInFo>();
                        foreach (var tag in allSessionTagList)
                        {
                            if (Array.IndexOf(hasTagsStr.Split(','), tag.ID) >= 0)
                            {
                                hasTagList.Add(tag);
                            }
                        }
                        // Removes tags that conflict with the new choice. For example, if a
                        // single-choice group holds A and B, the guest has A and the user picks B,
                        // the merged set is A,B and A is removed, leaving B.
                        foreach (var taginfo in rejectTags)
                        {
                            hasTagList.RemoveAll(n => n.ID == taginfo.ID);
                        }
                        // Writes the complete resulting list, replacing the guest's stored tags
                        // rather than adding to them.
                        WeiXinInfoManager.CreateInstance().SetWeixinTagID(eachIDinfo.Key, eachIDinfo.Value, hasTagList);
                    }
                }, Spl_Main.Panel1, "批量设置访客标签中，请稍候");
            }
        }

        /// <summary>
        /// Opens the batch invitation dialog for the ticked rows, using the same selection rule as
        /// the other batch buttons.
        /// </summary>
        void Btn_Invent_Click(object sender, EventArgs e)
        {
            //获取所有选中的客户编号
            Dictionary<string, string> selectDic = new Dictionary<string, string>();

            foreach (DataGridViewRow dataGridViewRow in this.DGV_Main.Rows)
            {
                DataGridViewCheckBoxCell chbCell = (DataGridViewCheckBoxCell)dataGridViewRow.Cells["Chb_RowSelect"];
                if ((bool)chbCell.EditedFormattedValue == true)
                {
                    selectDic.Add(dataGridViewRow.Cells["ID"].Value.ToString(), dataGridViewRow.Cells["AppID"].Value.ToString());
                }
            }

            if (selectDic.Count == 0)
            {
                DZMessageBox.Show("请至少选择一个访客", "提示", MessageBoxButtons.OK, false);
                return;
            }

            MultiInventForm form = new MultiInventForm(selectDic);
            form.ShowDialog(this);
        }

        /// <summary>
        /// 获得与之冲突的标签
        /// </summary>
        /// <param name="tags"></param>
        List<GuestTagInFo> findRejectTags(List<GuestTagInFo> tags)
        {
            List<GuestTagGroupInFo> allTagGroup = ConversationSettingManager.GetSessionTagGroupList();
            List<GuestTagInFo> allTag = ConversationSettingManager.GetSessionTagList();
            List<GuestTagInFo> result = new List<GuestTagInFo>();
            foreach (var tag in tags)
            {
                GuestTagGroupInFo tagGroup = allTagGroup.Find(n => n.ID == tag.GroupID);
                if (tagGroup.IsOnly)
                {
                    // The chosen tag itself is excluded, so it survives the removal in
                    // Btn_SetTag_Click.
                    result.AddRange(allTag.FindAll(n => n.GroupID == tagGroup.ID && n.ID != tag.ID));
                }
            }
            return result;
        }

        /// <summary>
        /// 根据用户权限来显示其他设置按钮
        /// </summary>
        void ShowMoreSetting()
        {
            // Non-admins lose the tag and user buttons, and the grey strip behind them turns white
            // so the empty space blends in.
            bool isAdmin = ShellBllGlobal.IsAdmin();

            this.Btn_SetTag.Visible = isAdmin;
            this.Btn_SetUser.Visible = isAdmin;

            if (!isAdmin)
                this.Pan_Btns.BackColor = Color.White;
        }

        void Btn_MassMessage_Click(object sender, EventArgs e)
        {
            // Hands the current FilterParam object to another module's mass-message task.
            MineTec.ShellBLL.ModuleManager.Instance.SendCommand("MassSendingModule", "StartMassMessageTask", FilterParam,true);
        }

        void Btn_ToggleDetails_Click(object sender, EventArgs e)
        {
            // A null Tag means first use; the detail panel starts visible, so that counts as
            // expanded.
            if (this.Btn_ToggleDetails.Tag == null)
                this.Btn_ToggleDetails.Tag = "Expanded";

            if (this.Btn_ToggleDetails.Tag.ToString() == "Expanded")
            {
                // Collapsing shows a left arrow (panel can be opened), expanding shows a right
                // arrow.
                this.Spl_Main.Panel2Collapsed = true;
                this.Btn_ToggleDetails.Tag = "Collapsed";
                this.Btn_ToggleDetails.Image = Resources.arrow_point_left;
            }
            else
            {
                this.Spl_Main.Panel2Collapsed = false;
                this.Btn_ToggleDetails.Tag = "Expanded";
                this.Btn_ToggleDetails.Image = Resources.arrow_point_right;
            }
            // Forces an immediate repaint so the new arrow image shows at once.
            this.Btn_ToggleDetails.Refresh();
        }

        /// <summary>
        /// 取消导出将立即更改按钮状态为“导出”而后台线程仍在运行直到loop结束以后才彻底停止。
        /// 取消导出以后按钮将会禁用直到后台线程彻底停止以后才启用。
        /// </summary>
        bool _cancelExportPending = false;
        /// <summary>
        /// 导出记录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_Export_Click(object sender, EventArgs e)
        {
            // The button text is the export state: "取消" means an export is running. Cancel only
            // raises the flag and disables the button; the worker stops at its next page check,
            // and the completion callback re-enables the button.
            if (Btn_Export.Text == "取消")
            {
                _cancelExportPending = true;
                Btn_Export.Text = "导出";
                Btn_Export.Enabled = false;
                return;
            }
            // Counts rows on the screen page; an empty page stops the export even though the
            // export itself re-queries every page.
            if (this.DGV_Main.Rows.Count == 0)
            {
                DZMessageBox.Show("没有数据可供导出,请重新查询", "提示", MessageBoxButtons.OK, false);
                return;
            }
            if (this.saveFileDialog1.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The path is captured on the UI thread before the worker starts.
            string exportPath = this.saveFileDialog1.FileName;
            Btn_Export.Text = "取消";
            //创建导出DataTable，并设置表格式 
            Action<Object> action = p =>
            {
                // Starts from page 1 with the on-screen page count. The first query overwrites
                // totalPage, using the export page size of 50.
                int startPage = 1;
                int totalCount;
                int totalPage = this.PageTotal_HisContact;

                // Label updates go through SetTextAsync because this delegate runs off the UI
                // thread.
                SetTextAsync(this.Lab_ExportState, "正在导出...");
                // This local shadows the form's FilterParam and is taken once via MakeNewEntity;
                // every page request of the export passes this local.
                MineTec.ReportModel.FilterParam.GuestFileterParam FilterParam = this.FilterParam.MakeNewEntity<MineTec.ReportModel.FilterParam.GuestFileterParam>();
                
                // Pages of 50 rows. For example, 120 matching guests give totalPage 3, so the loop
                // below fetches pages 2 and 3.
                List<MineTec.CompanyModel.SessionModel.GuestInFo> list = ConversationCenter.Instance.GetGuestInfo(FilterParam, startPage, out totalCount, out totalPage, 50);
                System.Data.DataTable dt = SetDatatable(list);
                // The cancel flag is checked before each further page; on cancel the partial table
                // is disposed and nothing is written.
                for (int i = 2; i <= totalPage; i++)
                {
                    //20170803添加取消操作。
                    if (this._cancelExportPending)//如果操作了取消，loop将立即结束。
                    {
                        dt.Dispose();
                        return;
                    }
                    SetTextAsync(this.Lab_ExportState, string.Format("正在导出...", i));
                    list = ConversationCenter.Instance.GetGuestInfo(FilterParam, i, out totalCount, out totalPage, 50);
                    // Each page is converted with SetDatatable and copied in by value; a row whose
                    // Add throws is skipped and the export goes on.
                    foreach (DataRow dr in SetDatatable(list).Rows)
                    {
                        try
                        {
                            dt.Rows.Add(dr.ItemArray);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
                // Checked again because cancel can arrive while the last page is loading.
                if (!this._cancelExportPending)
                {
                    // Must run before ImportExcel: it masks phone numbers, drops hidden columns
                    // and renames the rest to their header text.
                    PrepareExportData(dt);
                    ExcelUtil helper = new ExcelUtil(exportPath);
                    helper.ImportExcel(dt, new List<string> { "ID", "AppID" });
                    helper.Save();
                }
            };
            // Runs on the UI thread after a successful or cancelled worker: it reports the
            // outcome, clears the flag and restores the button.
            System.Windows.Forms.MethodInvoker invoker = new MethodInvoker(delegate
            {
                if (this._cancelExportPending)
                {
                    this._cancelExportPending = false;
                    this.Lab_ExportState.Text = "导出已取消";
                    this.UpdatePageState();
                }
                else
                {
                    this.Lab_ExportState.Text = "导出完成。";
                    this.UpdatePageState();
                    // On Yes the file is opened through the shell; a failure there is logged and
                    // shown but does not change the export result.
                    if (DZMessageBox.Show("导出完成，是否要打开文件？", "提示", MessageBoxButtons.YesNo, false) == DialogResult.Yes)
                    {
                        try
                        {
                            Process.Start(exportPath);
                        }
                        catch (Exception ex)
                        {
                            MyException.Record(ex);
                            DZMessageBox.Show(ex.Message, "提示");
                        }
                    }
                }
                Btn_Export.Text = "导出";
                Btn_Export.Enabled = true;
            });
            // BeginInvoke runs the export on a thread-pool thread, and the callback runs there
            // too. EndInvoke rethrows any exception from the export, so the failure branch reports
            // it and restores the button through Invoke.
            action.BeginInvoke(null, x =>
            {
                try
                {
                    action.EndInvoke(x);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                    this.Btn_Export.Invoke(new MethodInvoker(delegate
                    {
                        this._cancelExportPending = false;
                        this.Lab_ExportState.Text = "导出失败";
                        this.UpdatePageState();
                        Btn_Export.Text = "导出";
                        Btn_Export.Enabled = true;
                    }));
                    return;
                }
                // Success and cancel both reach this point and are told apart inside invoker by
                // the cancel flag.
                this.Btn_Export.Invoke(invoker);
            }, null);
        }
        /// <summary>
        /// 准备导出的数据。
        /// </summary>
        /// <param name="dt"></param>
        void PrepareExportData(DataTable dt)
        {
            // Collects columns to drop while the loop below enumerates the columns; they are
            // removed afterwards, not during the enumeration.
            List<string> removeColList = new List<string>();

            // Masking matches columns by their data names, so it must run before the renaming
            // below changes them to header texts.
            HidePhoneNumber(dt, new string[] { "Remark", "Phone", "ClientName", "WeiXinCode" });

            // A data column stays only if a visible grid column binds to it, and it is renamed to
            // that column's header. For example, "Phone" becomes "电话", while hidden ones such as
            // "ID" and "AppID" are removed.
            foreach (DataColumn col in dt.Columns)
            {
                removeColList.Add(col.ColumnName);
                foreach (DataGridViewColumn dgvCol in this.DGV_Main.Columns)
                {
                    if (dgvCol.DataPropertyName == col.ColumnName && dgvCol.Visible == true)
                    {
                        removeColList.Remove(col.ColumnName);
                        col.ColumnName = dgvCol.HeaderText;
                    }
                }
            }
            // Columns that cannot be removed are left in place without an error.
            foreach (string col in removeColList)
            {
                try
                {
                    dt.Columns.Remove(col);
                }
                catch (Exception)
                {
                }
            }
            // "标签" exists only because the visible TagID column was renamed above; its
            // comma-separated IDs are replaced by tag titles.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["标签"] = GetTagNames(dt.Rows[i]["标签"].ToString());
            }
        }

        /// <summary>
        /// A null or empty column list means every column of the table is scanned.
        /// </summary>
        void HidePhoneNumber(DataTable dt, params string[] columns)
        {
            if (columns == null || columns.Length == 0)
                HidePhoneNumber(null, dt);
            else
                HidePhoneNumber(new List<string>(columns), dt);
        }

        /// <summary>
        /// Scans each chosen column in every row; null and empty cells are skipped.
        /// </summary>
        void HidePhoneNumber(List<string> columns, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    if (columns == null || columns.Contains(col.ColumnName))
                    {
                        string str = System.Convert.ToString(row[col]);
                        if (!string.IsNullOrEmpty(str))
                        {

                            // Finds 11-digit runs starting with 1, including runs inside longer
                            // text or numbers.
                            MatchCollection mcs = Regex.Matches(str, @"1[0-9]{10}");
                            foreach(Match mc in mcs)
                            {
                                if (!ShellBllGlobal.IsSuperAdmin())
                                {
                                    // Keeps the first 7 digits and masks the last 4, so
                                    // "13812345678" becomes "1381234****". Super admins get the
                                    // value written back unchanged.
                                    str = str.Replace(mc.Value, mc.Value.Substring(0, 7) + "****");
                                }
                            }
                            row[col] = str;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the export worker: Invoke blocks until the UI thread has set the text, so label
        /// updates stay in page order.
        /// </summary>
        void SetTextAsync(Label l, string text)
        {
            l.Invoke(new MethodInvoker(() =>
            {
                l.Text = text;
                this.UpdatePageState();
            }));
        }

        /// <summary>
        /// Redraws cell contents over the full visible width after the row is painted, so content
        /// stays on top of any background drawn earlier.
        /// </summary>
        void DGV_Main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                int totalDGVWidth = this.DGV_Main.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
                Rectangle r = new Rectangle(0, e.RowBounds.Top, totalDGVWidth, e.RowBounds.Height);

                e.PaintCellsContent(r);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

        }

        /// <summary>
        /// A selected row gets one light-blue fill across all visible columns. Its contents are
        /// then drawn, and Handled stops the default row painting.
        /// </summary>
        void DGV_Main_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                Color rowColorSelected = ColorTranslator.FromHtml("#e0eafa");
                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    int totalDGVWidth = this.DGV_Main.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);

                    Rectangle r = new Rectangle(0, e.RowBounds.Top, totalDGVWidth, e.RowBounds.Height);
                    using (SolidBrush backgroundBrush = new SolidBrush(rowColorSelected))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, r);
                        e.PaintCellsContent(r);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void SetFilterText(string text)
        {
            this.Lab_FilterText.Text = text;
        }

        /// <summary>
        /// Every cell, headers included, is drawn by drawColumnAndRow, and the default painting is
        /// suppressed. A painting error is logged and that cell is left as drawn so far.
        /// </summary>
        void DGV_Main_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                drawColumnAndRow(e);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// Draws one cell: background, new-guest highlight, tag chips or default content, then a
        /// one-pixel right edge.
        /// </summary>
        void drawColumnAndRow(DataGridViewCellPaintingEventArgs e)
        {
            Color cellColor = ColorTranslator.FromHtml("#ffffff");
            Color rowColor = ColorTranslator.FromHtml("#f7f7f7");
            Color rowColorNDSelected = ColorTranslator.FromHtml("#f7f7f7");
            Color newRoyalColor = ColorTranslator.FromHtml("#ffe7bc");

            // Backgrounds are painted only for cells outside the first selected row; that row's
            // fill comes from RowPrePaint.
            if (this.DGV_Main.SelectedRows.Count <= 0 || this.DGV_Main.SelectedRows[0].Index != e.RowIndex)
            {
                //如果是偶数行换色；然后画单元格
                if (e.RowIndex % 2 == 0 && e.RowIndex >= 0)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(cellColor))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                    }
                }
                else if (e.RowIndex < 0)//表头重绘
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(rowColorNDSelected))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                    }
                }
                else
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(rowColor))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                    }
                }

                // Marks rows that are still new (GuestState "0") and assigned to the current user.
                // DGV_Main_SelectionChanged sets GuestState to "1" once such a row is selected,
                // and the highlight disappears.
                if (e.RowIndex >= 0 && this.DGV_Main.Rows[e.RowIndex].Cells["GuestState"].Value.ToString() == "0"
                    && this.DGV_Main.Rows[e.RowIndex].Cells["UserID"].Value.ToString() == ShellBllGlobal.User.UserID)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(newRoyalColor))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height);
                    }
                }
            }
            //显示标签和标签的颜色
            int colIndex_Tag = this.DGV_Main.Columns["TagID"].Index;

            // Tag chips are drawn only in data rows whose TagID text is not empty; any other cell
            // falls to the default content painting.
            if (e.ColumnIndex == colIndex_Tag && !string.IsNullOrEmpty(e.Value as string) && e.RowIndex >= 0)
            {
                DataGridViewCell cell = this.DGV_Main.Rows[e.RowIndex].Cells["TagID"];

                string str = e.Value.ToString();
                //绘制选中的标签
                List<GuestTagInFo> tag = new List<GuestTagInFo>();
                StringBuilder sb = new StringBuilder();

                Graphics graphics = e.Graphics;

                float totalTitleWidth = 0;
                // Each ID is looked up in CacheTagList. Unknown and repeated IDs are skipped, and
                // the titles are gathered for the tooltip along with their total measured width.
                foreach (var TagID in str.Split(','))
                {
                    GuestTagInFo eachTag = this.CacheTagList.Find(x => x.ID == TagID);
                    //如果已经关联了该标签，就不再关联
                    if (eachTag != null && !tag.Contains(eachTag))
                    {
                        tag.Add(eachTag);
                        //
                        if (!string.IsNullOrEmpty(sb.ToString()))
                            sb.Append(",");
                        sb.Append(eachTag.Title);

                        //计算文本的宽度
                        SizeF newSize = graphics.MeasureString(eachTag.Title, _tagFont);

                        totalTitleWidth += newSize.Width;
                    }
                }
                if (tag.Count > 0)
                {
                    // The tooltip lists every tag title in full, since chips may be cut short.
                    cell.ToolTipText = sb.ToString();
                    Rectangle r = e.CellBounds;
                    // Each chip's share of the cell, less one pixel of gap. For example, a
                    // 100-pixel cell with 3 tags gives 100 / 3 - 1 = 32.
                    int tagWidth = r.Width / tag.Count - 1;

                    // A 22-pixel chip, 3 pixels down, inside the 30-pixel rows set by the row
                    // template.
                    r.Height = 22;
                    r.Y += 3;

                    int newLeft = e.CellBounds.X + 1;
                    //绘制矩形
                    foreach (var item in tag)
                    {
                        r.X = newLeft;

                        //测量文本本身可显示出来的宽度
                        SizeF newSize = graphics.MeasureString(item.Title, _tagFont);//测量文本

                        // The widths of one to four sample characters plus "..." set how many
                        // leading characters fit in a cut-down chip.
                        SizeF w1 = graphics.MeasureString("我...", _tagFont);//测量文本
                        SizeF w2 = graphics.MeasureString("我们...", _tagFont);//测量文本
                        SizeF w3 = graphics.MeasureString("我们的...", _tagFont);//测量文本
                        SizeF w4 = graphics.MeasureString("我们的爱...", _tagFont);//测量文本
                        string titleStr = string.Empty;
                        //文字总宽度小于绘制宽度时,显示全部
                        if (totalTitleWidth < r.Width)
                        {
                            r.Width = (int)newSize.Width;
                            titleStr = item.Title;
                        }
                        else if (newSize.Width < tagWidth)
                        {
                            // A title narrower than its share is drawn whole at its natural width.
                            r.Width = (int)newSize.Width;
                            titleStr = item.Title;
                        }
                        else
                        {
                            r.Width = tagWidth;
                            // Narrower than one character plus "..." draws an empty chip;
                            // otherwise 1 to 4 leading characters are kept, depending on which
                            // sample width tagWidth reaches.
                            if (tagWidth < w1.Width)
                            {
                                titleStr = string.Empty;
                            }
                            else if (tagWidth >= w1.Width && tagWidth <= w2.Width)
                            {
                                titleStr = item.Title.Substring(0, 1) + "...";
                            }
                            else if (tagWidth > w2.Width && tagWidth <= w3.Width)
                            {
                                titleStr = item.Title.Substring(0, 2) + "...";
                            }
                            else if (tagWidth > w3.Width && tagWidth <= w4.Width)
                            {
                                titleStr = item.Title.Substring(0, 3) + "...";
                            }
                            else
                            {
                                titleStr = item.Title.Substring(0, 4) + "...";
                            }
                        }
                        // The next chip starts one pixel after this one.
                        newLeft = newLeft + r.Width + 1;

                        // The tag's stored HTML colour fills the chip, and the text goes in black
                        // at its top-left corner.
                        using (SolidBrush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml(item.TagColor)))
                        {
                            e.Graphics.FillRectangle(backgroundBrush, r);
                            e.Graphics.DrawString(titleStr, _tagFont, Brushes.Black, r.Location);
                        }
                    }
                }
            }
            //默认画
            else
                e.PaintContent(e.CellBounds);

            // In ControlPaint.DrawBorder the sides come in the order left, top, right, bottom, so
            // only the right edge is drawn, as a 1-pixel grey line.
            Color borderColor = ColorTranslator.FromHtml("#e2e2e2");
            //默认画
            ControlPaint.DrawBorder(e.Graphics, e.CellBounds,
            borderColor, 0, ButtonBorderStyle.None,
            borderColor, 0, ButtonBorderStyle.None,
            borderColor, 1, ButtonBorderStyle.Solid,
            borderColor, 0, ButtonBorderStyle.None);
        }

        /// <summary>
        /// Every side uses ButtonBorderStyle.None with a transparent colour, so no visible border
        /// is drawn.
        /// </summary>
        void DGV_Main_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color color = Color.Transparent;
                ControlPaint.DrawBorder(e.Graphics, DGV_Main.ClientRectangle,
                                        Color.Transparent, 1, ButtonBorderStyle.None,
                                        color,             1, ButtonBorderStyle.None,
                                        Color.Transparent, 1, ButtonBorderStyle.None,
                                        Color.Transparent, 1, ButtonBorderStyle.None
                                        );
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        void ClientManageForm_Load(object sender, EventArgs e)
        {
            // The loading overlay covers the whole form until the tag menu finishes. The
            // empty-result label starts behind the grid in Pan_Main.
            this.Controls.Add(this.Lab_WaitingInfo);
            this.Pan_Main.Controls.Add(this.Lab_EmptyInfo);
            this.Lab_EmptyInfo.SendToBack();
            this.Lab_WaitingInfo.BringToFront();

            LoadSearchFilters();
            // This text matches, including its four leading spaces, the title
            // GenerateDefaultFilters gives to the "我的访客" filter that LoadSearchFilters has just
            // added.
            this.Cmb_FilterList.Text = "    我的访客";
            // Runs last; its background task removes the form-level loading overlay when done.
            CreatTagMenu();
        }

        /// <summary>
        /// Only "UpdateTagInfo" is handled: cached tag data is cleared, then the tag lists are
        /// fetched again and the left menu is rebuilt in the background. Other commands are
        /// ignored.
        /// </summary>
        public override void ExecuteCommand(string command, object parameter)
        {
            if (command == "UpdateTagInfo")
            {
                Task.DoAsyncTask(() =>
                {
                    MineTec.CommunicationBLL.Manage.ConversationSettingManager.ClearTagData();
                    this.SetTagDataToUI();
                }, null, "   加载中，请稍候...");
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 查询历史联系人
        /// </summary>
        void SearchHisContact(bool isClearSearckKey = false)
        {
            // Re-parents the loading overlay into Pan_Main so it covers only the list area.
            this.Pan_Main.Controls.Add(this.Lab_WaitingInfo);

            if (isClearSearckKey)
            {
                // Menu and filter changes clear the keyword; paging and sorting keep it.
                this.Cmb_FilterList.SearchKeyword = string.Empty;
            }
            //
            this.FilterParam.SelectValue = this.Cmb_FilterList.SearchKeyword;

            // Lets pending messages run before the overlay is docked and the combo disabled.
            System.Windows.Forms.Application.DoEvents();
            this.Lab_WaitingInfo.Dock = DockStyle.Fill;
            this.Lab_WaitingInfo.BringToFront();
            this.Lab_EmptyInfo.Dock = DockStyle.Fill;
            this.Lab_EmptyInfo.SendToBack();
            // The filter combo stays disabled until LoadGuestList re-enables it on either outcome,
            // so a second query cannot start from it meanwhile.
            this.Cmb_FilterList.Enabled = false;

            Task.DoAsyncTask(new TaskInvoker(LoadGuestList), null, "   加载中，请稍候...");

        }

        /// <summary>
        /// 按当前条件加载访客列表
        /// </summary>
        void LoadGuestList()
        {
            // Runs on a worker thread with page size 200. The out parameters write the total count
            // and page count fields directly, before the UI thread is involved.
            List<GuestInFo> list = ConversationCenter.Instance.GetGuestInfo(this.FilterParam.MakeNewEntity<GuestFileterParam>(), PageNum_HisContact, out totalHisContact, out PageTotal_HisContact, 200);
            if (list.Count > 0)
            {
                DataTable dt = SetDatatable(list);
                // Binding, pager update and re-enabling all run on the UI thread.
                Task.RunOnControlThread(this, () =>
                {
                    this.DGV_Main.DataSource = dt;
                    UpdatePageState(PageNum_HisContact, PageTotal_HisContact, totalHisContact);
                    this.Cmb_FilterList.Enabled = true;
                    this.Lab_WaitingInfo.SendToBack();
                });
                return;
            }
            // For an empty result the grid keeps its old DataSource; the empty label is brought in
            // front of it and the pager is reset to 0 of 0.
            Task.RunOnControlThread(this, () =>
            {
                this.Lab_EmptyInfo.BringToFront();
                UpdatePageState(0, 0, 0);
                this.Cmb_FilterList.Enabled = true;
                this.Lab_WaitingInfo.SendToBack();
            });
        }

        /// <summary>
        /// Replaces each known ID in the text with its tag title, so "3,5" with titles A and B
        /// gives "A,B". Unknown IDs stay as they are, and null or empty input is returned
        /// unchanged.
        /// </summary>
        private string GetTagNames(string tagIDs)
        {
            string result = tagIDs;
            if (!string.IsNullOrEmpty(tagIDs))
            {
                foreach (string tagID in tagIDs.Split(','))
                {
                    GuestTagInFo tagInfo = ConversationSettingManager.GetSessionTagList().Find(n => n.ID == tagID);
                    if (tagInfo != null)
                    {
                        result = result.Replace(tagID, tagInfo.Title);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns the guest list into a DataTable and adds the four text columns that the grid binds
        /// to. Row i of the table is filled from list[i].
        /// </summary>
        private DataTable SetDatatable(List<GuestInFo> list)
        {
            DataTable dt = list.ToDataTable();

            dt.Columns.Add(new DataColumn("AppName"));
            dt.Columns.Add("StatusStr");
            dt.Columns.Add("SubscribeStr");
            dt.Columns.Add("GuestTypeStr");

            for (int i = 0; i < list.Count; i++)
            {               
                #region 显示中文，需要统一方法
                GuestInFo guestinfo = list[i];
                // Used when the app ID matches no configured app, so the column is never empty.
                string appName = "未知公众号";
                //获取公众号名字，如果用户没有查询某个公众号的权限，也得显示公众号名字
                WeiXinMPConfigInFo mpinfo = this.weixinInfoManager.GetWeiXinMPInfoList().Find(n => n.AppID == guestinfo.AppID);

                if (mpinfo != null)
                    appName = mpinfo.Name;

                dt.Rows[i]["AppName"] = appName;

                // The source column shows the guest's SourceRemark text.
                dt.Rows[i]["GuestTypeStr"] = list[i].SourceRemark;

                if (list[i].Status)
                {
                    dt.Rows[i]["StatusStr"] = "关注中";
                }
                else
                {
                    dt.Rows[i]["StatusStr"] = "已取消";
                }

                //分配给客服
                if (!string.IsNullOrEmpty(list[i].UserID))
                {
                    // The assigned user's name replaces the UserName value from the list only when
                    // that user is found.
                    UserInFo userInfo = ShellBllGlobal.GetUserInfoByUserID(list[i].UserID);
                    if (userInfo != null)
                        dt.Rows[i]["UserName"] = userInfo.UserName;
                }

                // Each subscription type gets a fixed label. Any other value leaves SubscribeStr
                // empty, and continue simply moves to the next row.
                switch (list[i].Subscribe)
                {
                    case GuestSubscribeTypeOption.NotSubscribe:
                        dt.Rows[i]["SubscribeStr"] = "取关访客";
                        break;
                    case GuestSubscribeTypeOption.All:
                        dt.Rows[i]["SubscribeStr"] = "有效沟通";
                        break;
                    case GuestSubscribeTypeOption.GuestSubscribe:
                        dt.Rows[i]["SubscribeStr"] = "来访访客";
                        break;
                    case GuestSubscribeTypeOption.GuestMessage:
                        dt.Rows[i]["SubscribeStr"] = "留言访客";
                        break;
                    case GuestSubscribeTypeOption.MissGuest:
                        dt.Rows[i]["SubscribeStr"] = "错失访客";
                        break;
                    case GuestSubscribeTypeOption.InviteGuest:
                        dt.Rows[i]["SubscribeStr"] = "邀请访客";
                        break;
                    default:
                        continue;
                }
                #endregion
            }
            return dt;
        }

        #endregion

        #region 菜单筛选

        /// <summary>
        /// Every menu click starts from a fresh filter with all times, so earlier combo or search
        /// conditions are dropped.
        /// </summary>
        void Menubtn_Click(object sender, EventArgs e)
        {
            FilterParam = new GuestFileterParam() { GuestSubscribe = 5, FilterTime = FilterTimeOption.All };

            DZSuperLable btn = sender as DZSuperLable;

            if (SelectMenuBtn != null)
                SelectMenuBtn.IsSelected = false;
            SelectMenuBtn = btn;
            // Only the clicked label stays highlighted.
            btn.IsSelected = true;

            string tagname = string.Empty;
            //如果是标签，那么查找标签
            if (btn.Tag is GuestTagGroupInFo)
            {
                GuestTagGroupInFo groupInfo = btn.Tag as GuestTagGroupInFo;

                List<GuestTagInFo> tags = ConversationSettingManager.GetSessionTagList().FindAll(n => n.GroupID == groupInfo.ID);
                string tagIds = string.Empty;
                for (int i = 0; i < tags.Count; i++)
                {
                    if (i == 0)
                    {
                        tagIds += tags[i].ID;
                        tagname += tags[i].Title;
                    }
                    else
                    {
                        tagIds += "," + tags[i].ID;
                        tagname += "," + tags[i].Title;
                    }
                }
                FilterParam.TagID = tagIds;
            }
            else if (btn.Tag is GuestTagInFo)
            {
                GuestTagInFo tag = btn.Tag as GuestTagInFo;
                FilterParam.TagID = tag.ID;
                tagname = tag.Title;
            }
            else if (btn.Tag is string)
            {
                string str = btn.Tag as string;
                // The special string tags map to TagID "all" or "NoTag"; "allapp" clears the app
                // filter instead.
                if (str == "allapp")
                {
                    FilterParam.AppID = string.Empty;
                }
                else if (str == "all")
                {
                    FilterParam.TagID = "all";
                    tagname = "全部标签";
                }
                else if (str == "notag")
                {
                    FilterParam.TagID = "NoTag";
                    tagname = "无标签";
                }
            }

            // Always restarts at page 1 and clears the search keyword.
            PageNum_HisContact = 1;
            SearchHisContact(true);
            this.Lab_FilterText.Text = "搜索: " + tagname;
            //搜索完成后显示自定义查询
            this.Cmb_FilterList.Text = "自定义1";
        }

        /// <summary>
        /// 更新菜单
        /// </summary>
        void CreatTagMenu()
        {
            // Builds the scroller under the heading label in Pan_Left and puts fpanel in it; the
            // menu items are filled on a background task.
            AppPage.BackColor = System.Drawing.ColorTranslator.FromHtml("#f7f7f7");

            //滚动条
            DZScroller scroller = new DZScroller();
            scroller.Top = this.dzLable1.Height;
            scroller.Left = 0;
            scroller.Width = this.Pan_Left.Width;
            scroller.Height = this.Pan_Left.Height - this.dzLable1.Height;
            // Anchored top and bottom so the scroller's height follows Pan_Left.
            scroller.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.Pan_Left.Controls.Add(scroller);

            fpanel.Height = 10;
            fpanel.BackColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");
            fpanel.FlowDirection = FlowDirection.TopDown;
            // fpanel grows with its items, and the scroller scrolls it.
            fpanel.AutoSize = true;

            //不会影响滚动条
            fpanel.AutoScroll = false;
            fpanel.Width = 185;

            scroller.Content = fpanel;

            // SetTagDataToUI fetches on this worker and rebuilds on the UI thread; the form-level
            // loading overlay is removed only afterwards.
            Task.DoAsyncTask(() =>
            {
                this.SetTagDataToUI();

                Task.RunOnControlThread(this, () =>
                {
                    Controls.Remove(this.Lab_WaitingInfo);
                });
            }, null, "   加载中，请稍候...");
        }

        /// <summary>
        /// Fetches the tag list, groups and per-tag guest counts on the calling thread, stores the
        /// tag list in CacheTagList, then rebuilds the menu on the UI thread.
        /// </summary>
        void SetTagDataToUI()
        {
            List<GuestTagInFo> taglist = ConversationSettingManager.GetSessionTagList();
            List<GuestTagGroupInFo> taggrouplist = ConversationSettingManager.GetSessionTagGroupList();

            List<GuestTagReportInFo> tagReportinfolist = weixinInfoManager.GetTagReportInfo();

            this.CacheTagList = taglist;

            Task.RunOnControlThread(this, () =>
            {
                // The menu order is "无标签", "全部标签", then each group by OrderIndex followed by its
                // own tags by OrderIndex.
                fpanel.Controls.Clear();

                DZSuperLable dzlabAllTag = new DZSuperLable();

                dzlabAllTag.BackColor = ColorTranslator.FromHtml("#ffffff");
                dzlabAllTag.Text = "无标签";
                dzlabAllTag.ForeColor = ColorTranslator.FromHtml("#00a9ff");
                dzlabAllTag.Font = new System.Drawing.Font("微软雅黑", 10.5f);
                dzlabAllTag.Margin = new Padding(0, 0, 0, 1);
                dzlabAllTag.Padding = new Padding(2, 5, 0, 0);
                dzlabAllTag.Height = 28;
                dzlabAllTag.Width = 185;
                dzlabAllTag.Tag = "notag";


                dzlabAllTag.Click += new EventHandler(Menubtn_Click);

                this.fpanel.Controls.Add(dzlabAllTag);

                SortTagGroup(taggrouplist);

                DZSuperLable dzlabAll = new DZSuperLable();

                dzlabAll.BackColor = ColorTranslator.FromHtml("#ffffff");
                dzlabAll.Text = "全部标签";
                dzlabAll.ForeColor = ColorTranslator.FromHtml("#00a9ff");
                dzlabAll.Font = new System.Drawing.Font("微软雅黑", 10.5f);
                dzlabAll.Margin = new Padding(0, 0, 0, 1);
                dzlabAll.Padding = new Padding(2, 5, 0, 0);
                dzlabAll.Height = 28;
                dzlabAll.Width = 185;
                dzlabAll.Tag = "all";


                dzlabAll.Click += new EventHandler(Menubtn_Click);

                this.fpanel.Controls.Add(dzlabAll);

                SortTagGroup(taggrouplist);

                // Layout is suspended while the group and tag labels are added and resumed once at
                // the end.
                this.fpanel.SuspendLayout();
                for (int i = 0; i < taggrouplist.Count; i++)
                {
                    GuestTagGroupInFo taggroup = taggrouplist[i];

                    DZSuperLable dzlab = new DZSuperLable();
                    dzlab.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    dzlab.Margin = new Padding(0, 0, 0, 1);
                    dzlab.Padding = new Padding(2, 5, 0, 0);
                    dzlab.Height = 28;
                    dzlab.Width = 185;
                    dzlab.Tag = taggroup;


                    dzlab.Click += new EventHandler(Menubtn_Click);

                    // Group titles over 12 characters show their first 8 plus "...", with the full
                    // title in the tooltip. For example, a 15-character title shows 8 characters.
                    if (taggroup.Title.Length > 12)
                    {
                        dzlab.Text = taggroup.Title.Substring(0, 8) + "...";
                        this.tooltip.SetToolTip(dzlab, taggroup.Title);
                    }
                    else
                    {
                        dzlab.Text = taggroup.Title;
                    }

                    dzlab.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                    dzlab.Font = new System.Drawing.Font("微软雅黑", 10.5f);
                    //单选
                    if (taggroup.IsOnly)
                    {
                        dzlab.TextMore = string.Format("({0})", "单选");
                        dzlab.ForeColroMore = ColorTranslator.FromHtml("#1ca3fd");
                        dzlab.FontMore = new System.Drawing.Font("微软雅黑", 9f);
                    }

                    this.fpanel.Controls.Add(dzlab);

                    int guestTotal = 0;

                    List<GuestTagInFo> tgpinfolist = taglist.FindAll(n => n.GroupID == taggroup.ID);

                    SortTag(tgpinfolist);

                    for (int k = 0; k < tgpinfolist.Count; k++)
                    {
                        GuestTagInFo tagInfo = tgpinfolist[k];
                        //判断报表数据取出此标签下访客数
                        GuestTagReportInFo tagReport = tagReportinfolist.Find(n => n.ID == tagInfo.ID);

                        DZSuperLable dzlabtag = new DZSuperLable();
                        dzlabtag.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

                        // Tag titles use a lower limit of 10 characters before being cut to 8 plus
                        // "...".
                        if (tagInfo.Title.Length > 10)
                        {
                            dzlabtag.Text = tagInfo.Title.Substring(0, 8) + "...";
                            this.tooltip.SetToolTip(dzlabtag, tagInfo.Title);
                        }
                        else
                        {
                            dzlabtag.Text = tagInfo.Title;
                        }
                        dzlabtag.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666666");
                        dzlabtag.Font = new System.Drawing.Font("微软雅黑", 9f);

                        // Guest counts are shown only when a report entry exists and the user may
                        // view all guests.
                        if (tagReport != null && AuthMange.CanViewAll(false))//如果对全部访客可以查看
                        {
                            dzlabtag.TextMore = string.Format("({0})", tagReport.GuestTotal);
                            dzlabtag.ForeColroMore = ColorTranslator.FromHtml("#1ca3fd");
                            dzlabtag.FontMore = new System.Drawing.Font("微软雅黑", 9f);
                            guestTotal += tagReport.GuestTotal;
                        }

                        dzlabtag.IsShowTag = true;
                        dzlabtag.TagWidth = 16;
                        // Tags with no colour get light green.
                        if (string.IsNullOrEmpty(tagInfo.TagColor))
                        {
                            dzlabtag.TagColor = Color.LightGreen;
                        }
                        else
                        {
                            dzlabtag.TagColor = System.Drawing.ColorTranslator.FromHtml(tagInfo.TagColor);
                        }
                        dzlabtag.Margin = new Padding(0, 0, 0, 1);
                        dzlabtag.Padding = new Padding(15, 6, 0, 0);
                        // The tag object is kept in Tag so Menubtn_Click can filter by its ID.
                        dzlabtag.Tag = tagInfo;
                        dzlabtag.Height = 28;
                        dzlabtag.Width = 185;

                        dzlabtag.Tag = tagInfo;
                        dzlabtag.Click += new EventHandler(Menubtn_Click);

                        this.fpanel.Controls.Add(dzlabtag);
                    }
                }
                this.fpanel.ResumeLayout();
            });
        }

        /// <summary>
        /// Sorts groups by ascending OrderIndex. List.Sort is not stable, so groups with equal
        /// indexes have no fixed order.
        /// </summary>
        private void SortTagGroup(List<GuestTagGroupInFo> list)
        {
            list.Sort(delegate(GuestTagGroupInFo x, GuestTagGroupInFo y)
            {
                if (x.OrderIndex != y.OrderIndex)
                    return x.OrderIndex > y.OrderIndex ? 1 : -1;
                return 0;
            });
        }

        /// <summary>
        /// Same ascending OrderIndex sort as SortTagGroup, applied to the tags of one group.
        /// </summary>
        private void SortTag(List<GuestTagInFo> list)
        {
            list.Sort(delegate(GuestTagInFo x, GuestTagInFo y)
            {
                if (x.OrderIndex != y.OrderIndex)
                    return x.OrderIndex > y.OrderIndex ? 1 : -1;
                return 0;
            });
        }

        #endregion


        #region 筛选设置

        /// <summary>
        /// 选择过滤条件后，开始历史记录查询
        /// </summary>
        void Cmb_FilterList_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            // Acts on the chosen filter entry by its title. Header rows send the selection back to
            // index 0, "自定义" opens the filter dialog, and any other entry decodes its stored
            // filter and searches.
            FilterConfigInFo filterInfo = this.Cmb_FilterList.SelectedItem as FilterConfigInFo;

            if (filterInfo != null)
            {
                string str = filterInfo.Title;

                switch (str)
                {
                    case "请选择过滤条件":
                        //查询新的过滤条件
                        FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
                        break;
                    case "自定义":
                        this.Btn_HisContactFilter_Click(null, null);
                        break;
                    // These titles are header rows in the list built by LoadSearchFilters, not
                    // filters.
                    case "我的收藏":          //取消改变查询
                    case "共享收藏": 
                    case "默认收藏": //取消改变查询
                        this.Cmb_FilterList.SelectedIndex = 0;
                        break;
                    case "新建过滤条件":          //取消改变查询
                        this.Cmb_FilterList.SelectedIndex = 0;
                        FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
                        this.Btn_HisContactFilter_Click(null, null);
                        break;
                    default:
                        //改变查询
                        GuestFileterParam info = new GuestFileterParam();
                        // The saved Content is decoded into a new filter that fully replaces the
                        // current one.
                        info.ToDecode<GuestFileterParam>(filterInfo.Content);
                        if (info != null)
                        {
                            #region 有些查询值必须在此设置

                            // These two entries are forced to ascending LastTime order.
                            if (filterInfo.Title == "    两天以内的访客")
                            {
                                info.OrderByName = "LastTime ASC";//时间急切的访客靠前
                            }
                            if (filterInfo.Title == "    留言访客")//时间急切的访客靠前
                            {
                                info.OrderByName = "LastTime ASC";
                            }
                            #endregion

                            FilterParam = info;

                            // The entry's Remark describes the filter above the grid and in the
                            // combo tooltip.
                            this.Lab_FilterText.Text = filterInfo.Remark;
                            this.Cmb_FilterList.ToolTip = filterInfo.Remark;
                            PageNum_HisContact = 1;
                            SearchHisContact(true);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 修改过滤条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Btn_HisContactFilter_Click(object sender, EventArgs e)
        {
            // Opens the filter dialog on the current FilterParam object.
            HisContactFilterForm filterForm = new HisContactFilterForm(this.FilterParam);

            // When the combo shows a real saved filter rather than a header or "自定义", the dialog
            // preselects it; Trim removes the four-space indent.
            if (Cmb_FilterList.Text != "请选择过滤条件" && Cmb_FilterList.Text != "我的收藏" && Cmb_FilterList.Text != "共享收藏"
                && Cmb_FilterList.Text != "默认收藏" && Cmb_FilterList.Text != "自定义")
            {
                filterForm.SelectedFavoriteItem = Cmb_FilterList.Text.Trim();
            }

            DialogResult dr = filterForm.ShowDialog(this);

            // The dialog may have added or changed saved filters, so the list is rebuilt whatever
            // the dialog result.
            if (filterForm.ValueChanged)
                LoadSearchFilters();

            if (dr == DialogResult.OK)
            {
                Lab_FilterText.Text = filterForm.FilterText;
                //加上预防了程序的先后执行导致错位现象
                this.Cmb_FilterList.SelectedItemChanged -= Cmb_FilterList_SelectedItemChanged;

                this.FilterParam = filterForm.Filter;
                if (!string.IsNullOrEmpty(filterForm.SelectedFavoriteItem))
                    this.Cmb_FilterList.Text = "    " + filterForm.SelectedFavoriteItem;
                else
                {
                    this.Cmb_FilterList.Text = "自定义";
                }
                //加上预防了程序的先后执行导致错位现象
                this.Cmb_FilterList.SelectedItemChanged += Cmb_FilterList_SelectedItemChanged;

                // Only a dialog that asks for a search restarts at page 1 and queries.
                if (filterForm.SearchRequired)
                {
                    PageNum_HisContact = 1;
                    SearchHisContact(true);
                    this.Cmb_FilterList.ToolTip = filterForm.FilterText;
                }
            }
        }

        /// <summary>
        /// 设置+ 加载过滤分类列表(我的收藏)
        /// </summary>
        void LoadSearchFilters()
        {
            // List order: "自定义", the "默认收藏" header and the built-in filters, then "我的收藏" with the
            // user's own filters, then "共享收藏" with other users' shared filters.
            this.Cmb_FilterList.Items.Clear();

            #region 分类显示:我的收藏

            List<FilterConfigInFo> FilterConfigInFoList = new SearchFilterManager().GetSearchFilters();
            //基础链表
            List<FilterConfigInFo> list = new List<FilterConfigInFo>();
            list.Add(new FilterConfigInFo() { Title = "自定义" });
            list.Add(new FilterConfigInFo() { Title = "默认收藏" });
            GenerateDefaultFilters(list);

            if (FilterConfigInFoList != null && FilterConfigInFoList.Count > 0)
            {
                //根据“类型”循环
                FilterConfigInFoList = FilterConfigInFoList.FindAll(x => x.FilterConfigType == FilterConfigTypeOption.Guest);
                 
                FilterConfigInFo lstConfig = null;
                //我的收藏
                lstConfig = FilterConfigInFoList.Find(x => x.BelongUserID == ShellBllGlobal.User.UserID);

                if (lstConfig != null)
                {
                    list.Add(new FilterConfigInFo() { Title = "我的收藏" });
                    //根据当前用户显示相应的分类
                    foreach (FilterConfigInFo conInfo in FilterConfigInFoList.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID))
                    {
                        // The title of each returned object is changed in place to the indented
                        // form that the rest of the form matches against.
                        conInfo.Title = "    " + conInfo.Title;//搜索分类边距
                        list.Add(conInfo);
                    }
                }
                //设置共享
                lstConfig = FilterConfigInFoList.Find(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare == true);
                if (lstConfig != null)
                {
                    list.Add(new FilterConfigInFo() { Title = "共享收藏" });
                    //根据当前用户显示相应的分类
                    foreach (FilterConfigInFo conInfo in FilterConfigInFoList.FindAll(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare == true))
                    {
                        conInfo.Title = "    " + conInfo.Title; //搜索分类边距
                        list.Add(conInfo);
                    }
                }
            }

            this.Cmb_FilterList.DisplayMember = "Title";
            // DisplayMember is set before DataSource so items show their Title.
            this.Cmb_FilterList.DataSource = list;
            #endregion
        }

        //更新过滤条件
        void GenerateDefaultFiltersOld(List<FilterConfigInFo> list)
        {
            FilterConfigInFo kq = new FilterConfigInFo();
            kq.Title = "    今日的访客";
            kq.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Today }.ToEncode();
            kq.Remark = "搜索：来访时间：今天";
            list.Add(kq);

            FilterConfigInFo kq4 = new FilterConfigInFo();
            kq4.Title = "    昨日的访客";
            kq4.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Yesterday }.ToEncode();
            kq4.Remark = "搜索：来访时间：昨日";
            list.Add(kq4);

            FilterConfigInFo kq2 = new FilterConfigInFo();
            kq2.Title = "    48小时内的访客";
            kq2.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Custom, StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now }.ToEncode();
            kq2.Remark = "搜索：来访时间距离当前小于48小时";
            list.Add(kq2);

            FilterConfigInFo kq28 = new FilterConfigInFo();
            kq28.Title = "    48小时可邀请访客";
            kq28.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Custom, StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now, GuestStatus = 1 }.ToEncode();
            kq28.Remark = "搜索：48小时之内可以邀请的访客";
            list.Add(kq28);

            FilterConfigInFo kq3 = new FilterConfigInFo();
            kq3.Title = "    本周的访客";
            kq3.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Week }.ToEncode();
            kq3.Remark = "搜索：来访时间：本周";
            list.Add(kq3);
            //
            FilterConfigInFo kq5 = new FilterConfigInFo();
            kq5.Title = "    本月的访客";
            kq5.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Month }.ToEncode();
            kq5.Remark = "搜索：来访时间：本月";
            list.Add(kq5);

            FilterConfigInFo kq7 = new FilterConfigInFo();
            kq7.Title = "    今年的访客";
            kq7.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Year }.ToEncode();
            kq7.Remark = "搜索：来访时间：今年";
            list.Add(kq7);
            //需要跟进的访客
            FilterConfigInFo kqync = new FilterConfigInFo();
            kqync.Title = "    需要跟进的访客";
            kqync.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Custom, StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now.AddDays(-2).AddHours(2) }.ToEncode();
            kqync.Remark = "搜索：来访时间距离当前46小时到48小时";
            list.Add(kqync);

            FilterConfigInFo kq6 = new FilterConfigInFo();
            kq6.Title = "    留过电话的访客";
            kq6.Content = new GuestFileterParam() { Contact = 1 }.ToEncode();
            kq6.Remark = "搜索：联系方式：手机";
            list.Add(kq6);

            FilterConfigInFo filter = new FilterConfigInFo();
            filter.Title = "    打过标签的访客";
            filter.Content = new GuestFileterParam() { TagID = "all" }.ToEncode();
            filter.Remark = "搜索：标签：所有";
            list.Add(filter);
        }

        //更新过滤条件
        void GenerateDefaultFilters(List<FilterConfigInFo> list)
        {
            FilterConfigInFo info = new FilterConfigInFo();
            info.Title = "    我的访客";
            info.Content = new GuestFileterParam() { UserID = ShellBllGlobal.User.UserID, ShareGuest = false }.ToEncode();
            info.Remark = "搜索：我的访客";
            list.Add(info);

            FilterConfigInFo info1 = new FilterConfigInFo();
            info1.Title = "    我的新分配访客";
            info1.Content = new GuestFileterParam() { UserID = ShellBllGlobal.User.UserID, ShareGuest = false,GuestStatus=6 }.ToEncode();
            info1.Remark = "搜索：我的新分配访客";
            list.Add(info1);

            if (AuthMange.CanViewPublic())
            {
                FilterConfigInFo info2 = new FilterConfigInFo();
                info2.Title = "    公共访客";
                info2.Content = new GuestFileterParam() { ShareGuest = true }.ToEncode();
                info2.Remark = "搜索：公共访客";
                list.Add(info2);
            }

            FilterConfigInFo info11 = new FilterConfigInFo();
            info11.Title = "    关注中的访客";
            info11.Content = new GuestFileterParam() { GuestStatus = 1 }.ToEncode();
            info11.Remark = "搜索：关注中的访客";
            list.Add(info11);

            FilterConfigInFo info12 = new FilterConfigInFo();
            info12.Title = "    取关访客";
            info12.Content = new GuestFileterParam() { GuestStatus = 2 }.ToEncode();
            info12.Remark = "搜索：取消关注的访客";
            list.Add(info12);

            FilterConfigInFo info21 = new FilterConfigInFo();
            info21.Title = "    留电话访客";
            info21.Content = new GuestFileterParam() { Contact = 1 }.ToEncode();
            info21.Remark = "搜索：留电话的访客";
            list.Add(info21);
        }

        /// <summary>
        /// SetScrollEnable is given false while the dropdown list is open and true once it closes.
        /// </summary>
        void Cmb_FilterList_IsExpandedChanged(object sender, EventArgs e)
        {
            if (this.Cmb_FilterList.IsExpanded)
            {
                SetScrollEnable(false);
            }
            else
            {
                SetScrollEnable(true);
            }
        }

        #endregion

        #region 所有模块的查询方法
        /// <summary>
        /// 选择行改变后做的事件
        /// </summary>
        void DGV_Main_SelectionChanged(object sender, EventArgs e)
        {
            // Works on the first selected row only.
            if (DGV_Main.SelectedRows.Count > 0)
            {
                if (this.DGV_Main.SelectedRows[0].Cells["GuestState"].Value.ToString() == "0"
                    && this.DGV_Main.SelectedRows[0].Cells["UserID"].Value.ToString() == ShellBllGlobal.User.UserID)
                {
                    string appID = this.DGV_Main.SelectedRows[0].Cells["AppID"].Value.ToString();
                    string openID = this.DGV_Main.SelectedRows[0].Cells["ID"].Value.ToString();
                    // The flag is changed locally before the report so it is sent only once per
                    // row and the new-guest highlight clears at once.
                    this.DGV_Main.SelectedRows[0].Cells["GuestState"].Value = "1";//避免重复刷
                    //上报取消新访客状态
                    Task.DoAsyncTask(new TaskInvoker(() =>
                    {
                        this.reportReadNewGuest(appID, openID);
                    }), null, "   加载中，请稍候...");
                }

                // Only the open detail tab is reloaded; the client info is refreshed for every
                // selection, on the UI thread.
                if (this.Tab_Info.SelectedTab == this.TabP_ChatContent)
                {
                    SetChatContent();
                }
                else if (this.Tab_Info.SelectedTab == this.TabP_OrderInvent)
                {
                    SetOrderInvent();
                }
                SetClientInfo();
            }
        }
        /// <summary>
        /// 上报新访客已被查看
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="openID"></param>
        void reportReadNewGuest(string appID, string openID)
        {
            //修改访客状态
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("OpenID", openID);
            param.Add("UserID", ShellBllGlobal.User.UserID);
            param.Add("UserName", ShellBllGlobal.User.UserName);
            WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientGuestStatus", param, appID);
            //会话
            param = new Dictionary<string, string>();
            param.Add("AppID", appID);
            param.Add("GuestID", openID);
            ReportServiceProxy.Instance.Post("API/GuestDataAPI/SetGuestStatus", param);
        }

        /// <summary>
        /// Stores every splitter move, including ones made by code while the handler is attached.
        /// </summary>
        void Spl_Main_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this._splitterDistance = this.Spl_Main.SplitterDistance;
        }

        /// <summary>
        /// Matches the designer width of clientInfoBasicView, so the detail panel fits it exactly.
        /// </summary>
        int _clientInfoWidth = 268;
        /// <summary>
        /// Client info and invitation tabs fix the splitter at _clientInfoWidth from the right; the
        /// history tab lets it move and restores the saved position.
        /// </summary>
        void Tab_Info_SelectPageChanged(object sender, EventArgs e)
        {
            if (this.Tab_Info.SelectedTab == this.TabP_ClientInfo)
            {
                // Removing before adding leaves exactly one subscription. The move below happens
                // with the handler attached, so it overwrites _splitterDistance with Width - 268.
                this.Spl_Main.SplitterMoved -= Spl_Main_SplitterMoved;
                this.Spl_Main.SplitterMoved += Spl_Main_SplitterMoved;
                this.Spl_Main.IsSplitterFixed = true;
                if (this.Spl_Main.SplitterDistance != this.Spl_Main.Width - this._clientInfoWidth)
                    this.Spl_Main.SplitterDistance = this.Spl_Main.Width - this._clientInfoWidth;

                SetClientInfo();
            }
            else if (this.Tab_Info.SelectedTab == this.TabP_ChatContent)
            {
                this.Spl_Main.IsSplitterFixed = false;
                // Restores the last stored position; the invitation branch detaches the handler
                // while moving so this value survives.
                this.Spl_Main.SplitterDistance = this._splitterDistance;

                SetChatContent();
            }
            else
            {
                // Detached while moving so the history tab's saved position is not overwritten.
                this.Spl_Main.SplitterMoved -= Spl_Main_SplitterMoved;
                this.Spl_Main.SplitterDistance = this.Spl_Main.Width - this._clientInfoWidth;
                this.Spl_Main.SplitterMoved += Spl_Main_SplitterMoved;
                this.Spl_Main.IsSplitterFixed = true;
                SetOrderInvent();
            }
        }

        /// <summary>
        /// With no last session, a fixed message is shown instead. Otherwise the session and its
        /// HTML are loaded on a background task, _currentHistoryInfo is set there, and only the
        /// HTML assignment runs on the UI thread.
        /// </summary>
        void SetChatContent()
        {
            if (this.DGV_Main.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = this.DGV_Main.SelectedRows[0];
                string SessionID = selectedRow.Cells["LastSessionID"].Value.ToString();
                string clientID = selectedRow.Cells["ID"].Value.ToString();
                if (string.IsNullOrEmpty(SessionID))
                {
                    this.Web_ChatContent.HtmlContent = "    此访客没有历史记录";
                    return;
                }
                string AppID = selectedRow.Cells["AppID"].Value.ToString();

                Task.DoAsyncTask(() =>
                {
                    MineTec.CommunicationModule.Controls.DZWebBrowser webBrowser = this.Web_ChatContent;
                    _currentHistoryInfo = MineTec.CommunicationBLL.Manage.HistoryManager.GetWeiXinSessionByID(AppID, SessionID, clientID,false);
                    string htmlToShow = this.historyManager.GetSessionHtml(_currentHistoryInfo, false);

                    Task.RunOnControlThread(this, () =>
                    {
                        webBrowser.HtmlContent = htmlToShow;
                    });

                    // The tab's Tag now holds the session object instead of its icon.
                    this.TabP_ChatContent.Tag = _currentHistoryInfo;
                }, this.TabP_ChatContent, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// Loads the selected guest's client record on the UI thread, passes it to both detail
        /// views, and keeps it in the tab's Tag.
        /// </summary>
        void SetClientInfo()
        {
            if (this.DGV_Main.SelectedRows.Count > 0)
            {
                int idNum = this.DGV_Main.Columns["ID"].Index;
                string clientID = this.DGV_Main.SelectedRows[0].Cells[idNum].Value.ToString();
                //
                int appNum = this.DGV_Main.Columns["AppID"].Index;
                string AppID = this.DGV_Main.SelectedRows[0].Cells[appNum].Value.ToString();

                this.weixinInfoManager.GetWeixinDomainCode(AppID);
                _currentClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(clientID, AppID,false);

                UpdateWeiXinInfo(_currentClientInfo,AppID);
                this.TabP_ClientInfo.Tag = _currentClientInfo;
            }
        }

        /// <summary>
        /// Refreshes the client record synchronously, then loads the invitation view in the
        /// background, but only when the app still has its settings; otherwise a message box is
        /// shown.
        /// </summary>
        void SetOrderInvent()
        {
            if (this.DGV_Main.SelectedRows.Count == 0)
                return;

            int idNum = this.DGV_Main.Columns["ID"].Index;
            string clientid = this.DGV_Main.SelectedRows[0].Cells[idNum].Value.ToString();

            int appNum = this.DGV_Main.Columns["AppID"].Index;
            string appid = this.DGV_Main.SelectedRows[0].Cells[appNum].Value.ToString();

            //重新获取最新的访客资料
            weixinInfoManager.GetWeixinDomainCode(appid);
            _currentClientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(clientid, appid,false);

            var appInfo = MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinInfo(appid);
            if (appInfo != null)
            {
                Task.DoAsyncTask(() =>
                {
                    inventTaskView.SetData(clientid, appid,false);
                }, inventTaskView, "   加载中，请稍候...");
            }
            else
            {
                DZMessageBox.Show("此记录对应的公众号无法正常工作。", "", MessageBoxButtons.OK, false);
            }
        }

        bool canOrderInvent(WeiXinMPConfigInFo appInfo, string userID)
        {
            //如果不是服务号，不能发起预约
            if (appInfo.WeiXinMPType == WeiXinMPConfigTypeOption.Subscribe)
                return false;
            if (string.IsNullOrEmpty(userID))
            {
                if (AuthMange.CanChatPublic())
                    return true;
                return false;
            }
            if (AuthMange.CanChatFriends() && UserManager.Instance.IsMyFriend(userID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finishes a download requested by the history page. Images get their size and link set
        /// through page scripts, voice switches to the stop icon and plays, and video opens the
        /// player.
        /// </summary>
        void HistoryManager_FileDownloadedEvent(object sender, MineTec.CommunicationBLL.Manage.FileDownloadedEventArgs e)
        {
            if (e.ExtandName == "jpg")
            {
                try
                {
                    // Measured on the raising thread; only the script calls are marshalled to the
                    // UI thread.
                    int[] imgsize = MineTec.CommunicationBLL.Manage.MediaMsgManager.GetImgSize(e.path);

                    object[] objects = new object[] { e.key, e.path, imgsize[0], imgsize[1] };
                    object[] objectsLink = new object[] { (e.key + "Link"), e.path };

                    Task.RunOnControlThread(this, () =>
                    {
                        this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                        this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                    });
                }
                catch (Exception )
                {
                    {
                        // When the image cannot be measured, the local ImgError.jpg is shown at
                        // 150 x 100 instead.
                        int[] imgsize = new int[] { 150, 100 };

                        string path = AppDomain.CurrentDomain.BaseDirectory + @"img\ImgError.jpg";

                        object[] objects = new object[] { e.key, path, imgsize[0], imgsize[1] };
                        object[] objectsLink = new object[] { (e.key + "Link"), path };


                        Task.RunOnControlThread(this, () =>
                        {
                            this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                            this.Web_ChatContent.Document.InvokeScript("setLink", objectsLink);
                        });
                    }
                }
            }
            if (e.ExtandName == "wav")
            {
                string stopIconPath = AppDomain.CurrentDomain.BaseDirectory + @"img\stop.png";

                // The arguments are the element key, the stop icon, the text element key
                // ("<key>Text") and true for playing.
                object[] objects = new object[] { e.key, stopIconPath, e.key + "Text", true };

                Task.RunOnControlThread(this, () =>
                {
                    PlayerForm.Play(e.path, e.key + ".voice", false);
                    this.Web_ChatContent.Document.InvokeScript("setTimeFun", objects);
                });

            }
            if (e.ExtandName == "mp4")
            {
                Task.RunOnControlThread(this, () =>
                {
                    PlayerForm.Play(e.path, e.key + ".video", true);
                });
            }
        }

        /// <summary>
        ///播放文件结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            // Ignores any clip except the one this form started.
            if (e.PlayKey != PlayingMediaKey)
                return;
            if (PlayingMediaKey.EndsWith(".voice"))
            {
                string playIconPath = AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                object[] objects = new object[] { PlayingMediaKey.Replace(".voice", ""), playIconPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };

                Task.RunOnControlThread(this, () =>
                {
                    // The key is cleared only when the page script returns true; the result is
                    // cast to bool, so the script must return a boolean.
                    if ((bool)this.Web_ChatContent.Document.InvokeScript("setTimeFun", objects))
                    {
                        PlayingMediaKey = string.Empty;
                    }
                });
                return;
            }
            else if (PlayingMediaKey.EndsWith(".video"))
            {
                PlayingMediaKey = string.Empty;
            }
        }

        /// <summary>
        ///播放文件结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MediaPlayer_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (e.newState == 8)
            {
                if (PlayingMediaKey.EndsWith(".voice"))
                {
                    string playIconPath = AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                    object[] objects = new object[] { PlayingMediaKey.Replace(".voice", ""), playIconPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };

                    Task.RunOnControlThread(this, () =>
                    {
                        this.Web_ChatContent.Document.InvokeScript("setTimeFun", objects);
                    });

                    PlayingMediaKey = string.Empty;
                    return;
                }
                else if (PlayingMediaKey.EndsWith(".video"))
                {
                    PlayingMediaKey = string.Empty;

                    Task.RunOnControlThread(this, () =>
                    {
                    });
                }
            }
        }

        /// <summary>
        /// Routes a clicked link by its suffix. Links take the form
        /// "about:&lt;key&gt;.&lt;kind&gt;", and stripping "about:" gives the playback key.
        /// </summary>
        void Web_Content_ElementClickEvent(object sender, MineTec.CommunicationModule.Controls.ElementClickEventArgs e)
        {
            if (e.Url.EndsWith(".jpg"))
            {
                Process.Start(e.Url);
            }
            if (e.Url.EndsWith(".voice"))//点开一个文件时上一个文件关闭。
            {
                string playKey = e.Url.Replace("about:", "");
                // Clicking the playing clip stops it; clicking another stops the current one first
                // and then starts the new one.
                if (!string.IsNullOrEmpty(PlayingMediaKey))
                {
                    if (PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        this.StopPlay(playKey);
                    }
                    else
                    {
                        this.StopPlay(PlayingMediaKey);
                        StartPlay(playKey);
                    }
                }
                else
                    StartPlay(playKey);
            }
            if (e.Url.EndsWith(".video"))
            {
                string playKey = e.Url.Replace("about:", "");
                if (!string.IsNullOrEmpty(PlayingMediaKey))
                {
                    if (PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        this.StopPlay(playKey);
                    }
                    else
                    {
                        this.StopPlay(PlayingMediaKey);
                        this.StartPlay(playKey);
                    }
                }
                else
                    StartPlay(playKey);
            }
            if (e.Url.EndsWith(".history"))
            {
                // Loads an older session of the same guest and puts its HTML above the current
                // content. It is added only if it belongs to the same client as
                // _currentHistoryInfo.
                Task.DoAsyncTask(() =>
                {
                    // Reads the selected row on the background task, so a row must still be
                    // selected.
                    DataGridViewRow selectedRow = this.DGV_Main.SelectedRows[0];
                    string sessionid = e.Url.Replace("about:", "").Replace(".history", "");
                    string iAppID = selectedRow.Cells["AppID"].Value.ToString();
                    string clientid = selectedRow.Cells["ID"].Value.ToString();
                    WeiXinHistorySessionInFo sessionInfo = MineTec.CommunicationBLL.Manage.HistoryManager.GetWeiXinSessionByID(iAppID, sessionid, clientid,false);
                    string htmlToShow = this.historyManager.GetSessionHtml(sessionInfo,false);

                    if (sessionInfo.ClientID == _currentHistoryInfo.ClientID)
                    {
                        _currentHistoryInfo.MessageList.AddRange(sessionInfo.MessageList);
                        Task.RunOnControlThread(this, () =>
                        {
                            this.Web_ChatContent.Document.InvokeScript("displayCont");
                            this.Web_ChatContent.AppendToTop(htmlToShow + this.Web_ChatContent.HtmlContent);
                        });
                    }
                }, null, "   加载中，请稍候...");
            }
            #region 地理位置
            if (e.Url.EndsWith(".location"))
            {
                // The key holds longitude, latitude and place name joined by "&", ending in
                // ".location", for example "1.5&2.5&X.location".
                string key = e.Url.Replace("about:", "");

                ShowMap(key);
            }
            #endregion
            #region 二维码

            if (e.Url.EndsWith(".qrcode"))
            {
                // Strips the scheme and both suffixes, so "about:12.perpetual.qrcode" gives ID
                // "12" with isPerpetual true.
                string qrcodeID = e.Url.Replace("about:blank", "").Replace("about:", "").Replace(".qrcode", "").Replace(".perpetual", "");

                ShowQRCodeDetail(qrcodeID, e.Url.Contains(".perpetual"));
            }
            #endregion
            // Web links open in the default browser.
            if (e.Url.StartsWith("http://") || e.Url.StartsWith("https://"))
            {
                Process.Start(e.Url);
            }
        }


        /// <summary>
        /// Only one map tab exists at a time: an old one is removed before a new one is built.
        /// </summary>
        void ShowMap(string key)
        {
            if (this.Tab_Info.TabPages.ContainsKey("TabPage_Map"))
            {
                this.Tab_Info.TabPages.RemoveByKey("TabPage_Map");
            }
            //
            string log = key.Split('&')[0];
            string lat = key.Split('&')[1];
            string location = key.Split('&')[2].Replace(".location", "");

            // The file name built from longitude and latitude must pass IsPlainFileName, so values
            // with path characters stop here.
            if (!IsPlainFileName(log + "+" + lat + ".html"))
                return;

            string content = FileHelper.ReadFile(FileHelper.PathCombine(AppDomain.CurrentDomain.BaseDirectory, @"\Template\BaiduMap.config"));

            // Nothing is shown when the template file is empty or missing.
            if (!string.IsNullOrEmpty(content))
            {
                DZTabPage abmap = new DZTabPage();
                abmap.Name = "TabPage_Map";
                abmap.Text = "地理位置";
                abmap.Title = location;
                WebBrowser browser = new WebBrowser();
                abmap.Content = browser;
                abmap.Tag = key;

                // The page is added before its size is read, so the placeholders get the size it
                // takes in Tab_Info.
                this.Tab_Info.TabPages.Add(abmap);
                //动态改变地图长宽，注意可能与BaiduMap.config有重名，所以是mywidth。
                abmap.SizeChanged += new EventHandler(MapPage_SizeChanged);

                string strContent = content.Replace("#mywith#", abmap.Width.ToString())
                    .Replace("#myheight#", abmap.Height.ToString())
                    .Replace("#Log", log).Replace("#Lat", lat).Replace("#Address", location);

                // Maps are stored per company, app, and the session's start year and month, for
                // example ...\Map\1.5+2.5.html.
                string path = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(),
                "\\" + ShellBllGlobal.CompanyInfo.ID + "\\" + _currentHistoryInfo.AppID + "\\History\\" + _currentHistoryInfo.StartTime.Year.ToString() + "\\" + _currentHistoryInfo.StartTime.Month.ToString() + "\\MediaData\\");
                path = FileHelper.PathCombine(path, "\\Map\\" + log + "+" + lat + ".html");
                // An existing file is reused here, while MapPage_SizeChanged rewrites it on every
                // resize.
                if (!File.Exists(path))
                {
                    FileHelper.SaveNewFile(path, strContent);
                }
                browser.Navigate(path);

                Tab_Info.SelectedTab = abmap;
            }
        }
        /// <summary>
        /// Rebuilds the map HTML at the page's new size from the same template and key, overwrites
        /// the file and reloads it.
        /// </summary>
        void MapPage_SizeChanged(object sender, EventArgs e)
        {
            //
            DZTabPage abmap = sender as DZTabPage;
            string content = FileHelper.ReadFile(FileHelper.PathCombine(AppDomain.CurrentDomain.BaseDirectory,
                                                                        @"\Template\BaiduMap.config"));
            WebBrowser browser = abmap.Content as WebBrowser;

            string key = abmap.Tag as string;
            //
            string log = key.Split('&')[0];
            string lat = key.Split('&')[1];
            string location = key.Split('&')[2].Replace(".location", "");

            if (!IsPlainFileName(log + "+" + lat + ".html"))
                return;

            string strContent = content.Replace("#mywith#", abmap.Width.ToString())
                .Replace("#myheight#", abmap.Height.ToString())
                .Replace("#Log", log).Replace("#Lat", lat).Replace("#Address", location);

            string path = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(),
            "\\" + ShellBllGlobal.CompanyInfo.ID + "\\" + _currentHistoryInfo.AppID + "\\History\\" + _currentHistoryInfo.StartTime.Year.ToString() + "\\" + _currentHistoryInfo.StartTime.Month.ToString() + "\\MediaData\\");
            path = FileHelper.PathCombine(path, "\\Map\\" + log + "+" + lat + ".html");
            //每次都覆盖
            FileHelper.SaveNewFile(path, strContent);

            browser.Navigate(path);
        }
        void ShowVideo(string path)
        {
        }

        /// <summary>
        /// 文件名只能是单独的一级名称，不能包含目录。
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 展示二维码关注地址。
        /// </summary>
        /// <param name="qrcodeID"></param>
        void ShowQRCodeDetail(string qrcodeID,bool isPerpetual)
        {
            //本地缓存，避免重复查询
            string key = _currentHistoryInfo.AppID + "|" + qrcodeID;
            QrcodeInFo qrCodeInfo = CacheContainerManage.GetCache<QrcodeInFo>(key);
            if (qrCodeInfo != null)
            {
                QRCodeDetailForm qrForm = new QRCodeDetailForm(qrcodeID, _currentHistoryInfo.AppID);

                qrForm.ShowDialog(this);
                return;
            }
            Task.DoAsyncTask(() =>
            {
                //加载二维码详情
                WeiXinServiceProxy wxProxy = WeiXinServiceProxy.Instance;
                RequestResultParam rrparam = wxProxy.Post("/API/QrcodeDataAPI/Find", qrcodeID, _currentHistoryInfo.AppID);
                // A found code is decoded and cached before its detail dialog opens; any other
                // result opens the create dialog with the perpetual flag.
                if (rrparam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                {
                    qrCodeInfo = new QrcodeInFo();
                    qrCodeInfo.ToDecode<QrcodeInFo>(rrparam.Result);
                    CacheContainerManage.InitCache<QrcodeInFo>(key, qrCodeInfo);
                    Task.RunOnControlThread(this, () =>
                    {

                        QRCodeDetailForm qrForm = new QRCodeDetailForm(qrcodeID, _currentHistoryInfo.AppID);

                        qrForm.ShowDialog(this);
                    }
                    );
                }
                else//二维码未找到，弹出创建窗口
                    Task.RunOnControlThread(this, () =>
                    {
                        var newForm=new QRCodeCreatForm(_currentHistoryInfo.AppID, qrcodeID, isPerpetual);
                        newForm.ShowDialog(this);
                    });
            }, null, "   加载中，请稍候...");
        }

        void Webbrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser wb = sender as WebBrowser;
            string url = wb.Tag as string;
            wb.Document.Body.InnerHtml = url;
        }

        /// <summary>
        /// Voice shows a loading image and requests the file; playback starts later in
        /// HistoryManager_FileDownloadedEvent. Video shows a waiting window and requests the file.
        /// Either way the key is recorded at once.
        /// </summary>
        void StartPlay(string key)
        {
            if (string.IsNullOrEmpty(key)) return;
            if (key.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + @"img\audioloading.gif";

                object[] objects = new object[] { key.Replace(".voice", ""), path, null, null };

                Task.RunOnControlThread(this, () =>
                {
                    this.Web_ChatContent.Document.InvokeScript("setImgSrc", objects);
                });
                this.historyManager.GetVoice(_currentHistoryInfo, key.Replace(".voice", ""), _currentHistoryInfo.AppID);

                PlayingMediaKey = key;

                return;
            }
            if (key.EndsWith(".video"))
            {
                PlayerForm.ShowVideoWaiting(key, String.Format("来自[{0}]的视频", _currentHistoryInfo.ClientName));
                this.historyManager.GetVideo(_currentHistoryInfo, key.Replace(".video", ""), _currentHistoryInfo.AppID);

                PlayingMediaKey = key;
            }
        }
        /// <summary>
        /// key only picks the branch. The icon reset and the player stop both use PlayingMediaKey,
        /// and the key is then cleared.
        /// </summary>
        void StopPlay(string key)
        {
            if (string.IsNullOrEmpty(key)) return;
            if (key.EndsWith(".voice"))
            {
                string playIconPath = AppDomain.CurrentDomain.BaseDirectory + @"img\play.png";

                object[] tempobjects = new object[] { PlayingMediaKey.Replace(".voice", ""), playIconPath, PlayingMediaKey.Replace(".voice", "") + "Text", false };

                Task.RunOnControlThread(this, () =>
                {
                    this.Web_ChatContent.Document.InvokeScript("setTimeFun", tempobjects);
                });

                PlayerForm.Stop(PlayingMediaKey);

                PlayingMediaKey = string.Empty;
            }
            if (key.EndsWith(".video"))
            {
                PlayingMediaKey = string.Empty;
            }
        }

        /// <summary>
        /// Menu items are matched by their display text.
        /// </summary>
        void Menu_Web_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "复制")
            {
                this.Web_ChatContent.Document.ExecCommand("Copy", false, null);
            }
            else if (e.ClickedItem.Text == "全选")
            {
                this.Web_ChatContent.Document.ExecCommand("SelectAll", false, null);
            }
        }

        /// <summary>
        /// 更新微信顾客
        /// </summary>
        /// <param name="info"></param>
        void UpdateWeiXinInfo(WeiXinClientInFo info, string appid )
        {
            if (info != null)
            {
                _clientInfoView.Update(info, appid);
                //控件设置
                clientInfoBasicView.Update(info.OpenID, appid);
            }
        }

        /// <summary>
        /// Every even-indexed row gets an AliceBlue default back colour after binding.
        /// </summary>
        void DGV_Main_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (this.DGV_Main.Rows.Count == 0)
                return;
            for (int i = 0; i < this.DGV_Main.Rows.Count; i += 2)
            {
                this.DGV_Main.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
            }
        }

        /// <summary>
        /// Left and Right move one page, bounded by the paging handlers.
        /// </summary>
        void DGV_Main_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                Btn_PPage_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.Right)
            {
                Btn_NPage_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// After the grid's local sort, the column's field is sent to the server as the sort order
        /// and the page is queried again.
        /// </summary>
        void DGV_Main_Sorted(object sender, EventArgs e)
        {
            string newSortedColumnName = this.DGV_Main.SortedColumn.DataPropertyName;
            // Display-only columns are mapped to the fields they were built from.
            if (newSortedColumnName.ToLower() == "appname")
            {
                newSortedColumnName = "AppID";
            }
            else if (newSortedColumnName.ToLower() == "guesttypestr")
            {
                newSortedColumnName = "GuestType";
            }
            else if (newSortedColumnName == "StatusStr")
            {
                newSortedColumnName = "Status";
            }
            else if (newSortedColumnName == "SubscribeStr")
            {
                newSortedColumnName = "Subscribe";
            }


            // The first click on a field sorts DESC and a repeat click sorts ASC. For example,
            // Status twice gives "Status DESC" then "Status ASC".
            if (this.FilterParam.OrderByName != newSortedColumnName + " DESC")
            {
                this.FilterParam.OrderByName = newSortedColumnName + " DESC";
            }
            else
            {
                this.FilterParam.OrderByName = newSortedColumnName + " ASC";
            }

            SearchHisContact(false);
        }

        void DGV_Main_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the checkbox column header flips every row on the bound page. _selectAll
            // is not reset when new data loads, so the next click inverts the last state.
            if (e.ColumnIndex == 0)
            {
                this._selectAll = !this._selectAll;
                DataTable dt = this.DGV_Main.DataSource as DataTable;
                if (dt == null)
                    return;
                // Adds the column that Chb_RowSelect binds to when the data has none.
                if (!dt.Columns.Contains("GuestSelect"))
                {
                    dt.Columns.Add(new DataColumn("GuestSelect", typeof(bool)));
                }
                foreach (var newRow in dt.Rows)
                {
                    ((DataRow)newRow)["GuestSelect"] = this._selectAll;
                }
                this.DGV_Main.Refresh();
            }
        }
        #endregion

        #region 历史联系人

        /// <summary>
        /// Total row count and page count are written by LoadGuestList's worker through its out
        /// parameters.
        /// </summary>
        int totalHisContact;
        int PageTotal_HisContact;
        int PageNum_HisContact = 1;

        /// <summary>
        /// An empty keyword goes back to the "我的访客" text. Otherwise a fresh filter (dropping other
        /// conditions) is searched at page 1 with the keyword kept.
        /// </summary>
        void Btn_HistoryContactSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Cmb_FilterList.SearchKeyword))
            {
                this.Cmb_FilterList.Text = "    我的访客";
                return;
            }
            PageNum_HisContact = 1;
            this.FilterParam = new GuestFileterParam();
            SearchHisContact(false);
            this.Lab_FilterText.Text = string.Format("搜索 : {0}" ,this.Cmb_FilterList.SearchKeyword);
        }

        void Btn_LPage_Click(object sender, EventArgs e)
        {
            PageNum_HisContact = this.PageTotal_HisContact;
            SearchHisContact(false);
        }

        /// <summary>
        /// Stops at the last page but still queries again.
        /// </summary>
        void Btn_NPage_Click(object sender, EventArgs e)
        {
            if (PageNum_HisContact < PageTotal_HisContact)
                PageNum_HisContact++;
            SearchHisContact(false);
        }

        /// <summary>
        /// Stops at page 1 but still queries again.
        /// </summary>
        void Btn_PPage_Click(object sender, EventArgs e)
        {
            if (PageNum_HisContact > 1)
                PageNum_HisContact--;
            SearchHisContact(false);
        }

        void Btn_FPage_Click(object sender, EventArgs e)
        {
            PageNum_HisContact = 1;
            SearchHisContact(false);
        }

        /// <summary>
        /// Takes the pager's page number as given.
        /// </summary>
        void PTurn_PageTurnned(object sender, EventArgs e)
        {
            PageNum_HisContact = this.PTurn.NewPageNum;
            SearchHisContact(false);
        }

        /// <summary>
        /// A typed page is used only when it is between 1 and the page count and differs from the
        /// current page.
        /// </summary>
        void Btn_Turn_Click(object sender, EventArgs e)
        {
            int n = this.PTurn.GetPageNum();
            if (n == PageNum_HisContact)
                return;
            else if (n > PageTotal_HisContact)
                return;
            else if (n < 1)
                return;
            else
                PageNum_HisContact = n;

            SearchHisContact(false);
        }
        #endregion

        #region 分页
        private void UpdatePageState()
        {
        }
        /// <summary>
        /// Shows the total count, updates the pager, and places the count label 2 pixels right of
        /// the pager, for example at 7 + 252 + 2 = 261.
        /// </summary>
        void UpdatePageState(int currentPage, int totalPage, int totalRows)
        {
            this.Lab_Page.Text = string.Format("共{0}个访客", totalRows);
            PTurn.SetPageData(currentPage, totalPage);
            this.Lab_Page.Left = this.PTurn.Left + this.PTurn.Width + 2;

            UpdatePageState();
        }
        #endregion


    }
}
