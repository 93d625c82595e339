/*
 * Monitors live customer-service sessions in one window. Each company pack raised by
 * ShellBllGlobal.GotCompanyPack is merged into a cache of open sessions (CacheSessionList). The
 * sessions are then passed through the current filter, search keyword and permission check.
 * Visible sessions get one grid row each, tracked in DisplaySessionList, and their messages are
 * rendered as HTML and appended to the browser pane. Header labels show counts taken from the
 * cache, and a five-second timer refreshes the no-response column. Clicks inside the browser
 * request media through HistoryManager, whose download callback swaps image sources or starts
 * playback, and PlayingMediaKey tracks the one media item currently playing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.ShellBLL;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CompanyModel.SessionModel;
using Minetec.BaseUI;
using MineTec.WeiXinModel.MessageModel;
using MineTec.WeiXinModel.MessageModel.ReceiveMessageModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility;
using MineTec.WeiXinModel;
using static MineTec.BaseUI.BaseControl.SearchBox;
using MineTec.CommunicationModule.RealTimeData;
namespace MineTec.CommunicationModule
{
    public partial class MonitorForm : DockerForm
    {
        #region 成员

        /// <summary>
        /// Shared download service for images, voice and video; results come back through
        /// FileDownloadedEvent, handled in HistoryManager_FileDownloadedEvent.
        /// </summary>
        HistoryManager HistoryManager = HistoryManager.CreateInstance();
        /// <summary>
        /// WinForms timer whose Tick rewrites the no-response column every 5000 ms; it is started
        /// in the constructor and started again in MonitorForm_Load.
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// Structured filter applied by FilteSessions; null means no structured filtering. It is
        /// set from the combo selection or the filter dialog.
        /// </summary>
        SessionMonitoringFilterParam _filter=null;
        /// <summary>
        /// Every open session received so far, one entry per ClientID. CacheNewSession removes
        /// closed sessions. Full refreshes and the header counts read from this list.
        /// </summary>
        List<CompanySessionParam> CacheSessionList = new List<CompanySessionParam>();
        /// <summary>
        /// Sessions that currently have a grid row. RefreshView clears it together with the grid
        /// rows, and the remove paths drop the row and the list entry in the same UI delegate, so
        /// the two stay in step.
        /// </summary>
        List<CompanySessionParam> DisplaySessionList = new List<CompanySessionParam>();
        /// <summary>
        /// Decoded messages already rendered in the pane. StartPlay looks messages up here by ID to
        /// get the client and app IDs a media download needs; resuming monitoring clears it.
        /// </summary>
        List<WeiXinHistoryMessageInFo> CacheMsgList = new List<WeiXinHistoryMessageInFo>();
        /// <summary>
        /// Keyword from the combo's search box; null or empty turns keyword matching off in
        /// FilteSessions.
        /// </summary>
        string _searchKey = null;
        /// <summary>
        /// When false, incoming packs still update the cache but the grid, counts and message pane
        /// are left untouched.
        /// </summary>
        bool _isMonitorEnable = true;
        /// <summary>
        /// Key of the media item now playing, in the form "&lt;messageId&gt;.voice" or
        /// "&lt;messageId&gt;.video"; empty when nothing plays.
        /// </summary>
        string PlayingMediaKey = string.Empty;
        /// <summary>
        /// Lock object held for the whole handling of one company pack, so packs are processed one
        /// at a time.
        /// </summary>
        object lockflag=new object();
        /// <summary>
        /// Selects which message directions DisplayNewMsg shows; the three view checkboxes change
        /// it.
        /// </summary>
        MonitorViewType _MonitorViewType = MonitorViewType.OnlyContact;
        /// <summary>
        /// Splitter position saved when the conversation pane is collapsed, restored when it is
        /// shown again.
        /// </summary>
        int lastSplitterDistance = 0;

        #endregion

        #region 构造

        /// <summary>
        /// InitializeComponent must run first because every subscription below attaches to controls
        /// it creates. The constructor also subscribes to static or shared events: GotCompanyPack,
        /// PlayStopped and the HistoryManager download event.
        /// </summary>
        public MonitorForm()
        {
            this.InitializeComponent();
            // The Load handler builds the filter list and performs the first refresh, after the
            // controls exist.
            this.Load += new EventHandler(MonitorForm_Load);
            //监控相关
            ShellBllGlobal.GotCompanyPack += new ShellBLL.ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);


            // Initializes the broadcast manager before the broadcast button can open its window.
            BroadcastManager.Instance.Initialize();

            // Custom painting covers every data cell; single clicks on the message column and
            // double clicks anywhere on a row open the chat window.
            this.DGV.CellPainting += new DataGridViewCellPaintingEventHandler(DGV_CellPainting);
            this.DGV.CellClick += new DataGridViewCellEventHandler(DGV_CellClick);
            this.DGV.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(DGV_CellMouseDoubleClick);

            //过滤器
            this.Btn_Filter.Click += new EventHandler(Btn_Filter_Click);
            // Cmb_FilterList is set to UseExternalSearch, so the keyword reaches this form through
            // the Search event instead of filtering the combo items.
            this.Cmb_FilterList.Search += new EventHandler<SearchEventArgs>(_searcher_Search);
            // Picking an entry applies a built-in or saved filter, decoded from the entry's
            // Content.
            this.Cmb_FilterList.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_FilterList_SelectedItemChanged);
            //聊天记录 
            this.Chb_Hide.CheckedChanged += new EventHandler(Btn_ShowContent_Click);
            // Each change of the close checkbox flips the monitoring flag; see
            // Btn_StopMonitor_Click.
            this.Chb_Close.CheckedChanged += new EventHandler(Btn_StopMonitor_Click);
            this.Btn_ClearMsg.Click += new EventHandler(Btn_ClearMsg_Click);


            // Both the caption and the number of each header statistic are clickable and select
            // the matching built-in filter.
            Lab_Wait.Click += new EventHandler(Lab_Wait_Click);
            Lab_WaitCount.Click += new EventHandler(Lab_Wait_Click);

            Lab_Do.Click += new EventHandler(Lab_Do_Click);
            Lab_DoCount.Click += new EventHandler(Lab_Do_Click);

            Lab_Away.Click += new EventHandler(Lab_Away_Click);
            Lab_AwayCount.Click += new EventHandler(Lab_Away_Click);

            Lab_NoAnswer.Click += new EventHandler(Lab_NoAnswer_Click);
            Lab_NoAnswerCount.Click += new EventHandler(Lab_NoAnswer_Click);


            Lab_Online.Click += new EventHandler(Lab_Online_Click);
            Lab_OnlineCount.Click += new EventHandler(Lab_Online_Click);

            Lab_All.Click += new EventHandler(Lab_All_Click);
            Lab_AllCount.Click += new EventHandler(Lab_All_Click);


            // The broadcast listener count and its caption select the built-in broadcast filter.
            Lab_ListenerCount.Click += new EventHandler(Lab_ListenerCount_Click);
            Lab_InChanel.Click += new EventHandler(Lab_ListenerCount_Click);

            Btn_Broadcast.Click += new EventHandler(Btn_Broadcast_Click);

            // The two header buttons switch between the real-time data view and the conversation
            // view.
            Btn_Data.Click += new EventHandler(Btn_Data_Click);
            Btn_Conversation.Click += new EventHandler(Btn_Conversation_Click);

            // PlayerForm.PlayStopped is static, so it also fires for playback started elsewhere;
            // the handler filters by key.
            PlayerForm.PlayStopped += new EventHandler<PlayStoppedEventArgs>(PlayerForm_PlayStopped);

           
            // Download completions drive image replacement and playback of voice and video.
            this.HistoryManager.FileDownloadedEvent += new HistoryManager.FileDownloadedHandler(HistoryManager_FileDownloadedEvent);
                 
            // Clicks on elements of the rendered message HTML arrive here with a URL and are
            // dispatched by its prefix or suffix.
            this.Web_Content.ElementClickEvent += new DZWebBrowser.ElementClickHandler(Web_Content_ElementClickEvent);
            this.Web_Content.IsWebBrowserContextMenuEnabled = false;
            this.Web_Content.AllowWebBrowserDrop = false;

            // These borders replace the black borders set in the designer with #e2e2e2 for the
            // panels and #0090ff for the two toggle buttons.
            this.Pan_Header.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan_Header.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");

            this.Pan_Selecter.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan_Selecter.BorderColor = System.Drawing.ColorTranslator.FromHtml("#e2e2e2");

            this.Pan1.BorderColor = System.Drawing.ColorTranslator.FromHtml("#0090ff");
            this.Pan1.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan2.BorderColor = System.Drawing.ColorTranslator.FromHtml("#0090ff");
            this.Pan2.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 1, 1, 1);
            // Btn_Data starts highlighted to match the real-time data view, which is shown at
            // start.
            this.Btn_Data.BackColor = this.Btn_Data.FlatAppearance.BorderColor;
            this.Btn_Data.ForeColor = Color.White;


            // The three view checkboxes act as a radio group; each handler clears the other two.
            this.Chb_All.CheckedChanged += new EventHandler(Chb_All_CheckedChanged);

            Chb_OnlyContact.CheckedChanged += new EventHandler(Chb_OnlyContact_CheckedChanged);
            Chb_OnlyUser.CheckedChanged += new EventHandler(Chb_OnlyUser_CheckedChanged);


            // Users without function code KF0003 do not see the broadcast button.
            if (!AuthMange.CheckAuthFuncCode(MineTec.CompanyModel.FuncCodeRefer.KF0003))
            {
                this.Btn_Broadcast.Visible = false;
            }

            this.Btn_Data.Click += new EventHandler(Btn_Data_Click);

            // The no-response column is refreshed every 5 seconds.
            timer.Interval = 5000;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();
        }
         

        #endregion

        #region 右侧切换
        /// <summary>
        /// Highlights the conversation button, dims the data button and hides RTDV so the grid and
        /// browser beneath it show.
        /// </summary>
        void Btn_Conversation_Click(object sender, EventArgs e)
        {          
            this.Btn_Conversation.BackColor = this.Btn_Conversation.FlatAppearance.BorderColor;
            this.Btn_Conversation.ForeColor = Color.White;


            this.Btn_Data.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666");
            this.Btn_Data.BackColor = Color.Transparent;

            this.RTDV.Visible = false;
        }

        /// <summary>
        /// Reverses the conversation toggle. BringToFront keeps RTDV above the split container
        /// after it has been hidden and shown again.
        /// </summary>
        void Btn_Data_Click(object sender, EventArgs e)
        {
            this.Btn_Data.BackColor = this.Btn_Data.FlatAppearance.BorderColor;
            this.Btn_Data.ForeColor = Color.White;

            this.Btn_Conversation.ForeColor = System.Drawing.ColorTranslator.FromHtml("#666");
            this.Btn_Conversation.BackColor = Color.Transparent;

            this.RTDV.Visible = true;

            this.RTDV.BringToFront();
        }


        #endregion

        #region 广播

        /// <summary>
        /// Opens the broadcast window.
        /// </summary>
        void Btn_Broadcast_Click(object sender, EventArgs e)
        {
            BroadcastForm.ShowWindow();
        }

        #endregion

        #region 切换过滤器

        /// <summary>
        /// Each header click sets the combo text to a filter title and then calls the selection
        /// handler directly. That handler ignores its arguments and reads SelectedItem, so nulls
        /// are passed. The titles must match the ones built in LoadSearchFilters exactly, including
        /// the four leading spaces of the built-in entries.
        /// </summary>
        void Lab_All_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = "请选择过滤条件";
            Cmb_FilterList_SelectedItemChanged(null, null);
        }
        void Lab_Online_Click(object sender, EventArgs e)
        {
            // Four leading spaces match the indented titles created in GenerateDefaultFilters.
            this.Cmb_FilterList.Text = ("    在线访客");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }

        void Lab_NoAnswer_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = ("    未应答");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }
        void Lab_Away_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = ("    已离开");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }

        void Lab_Do_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = ("    正在接待");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }

        void Lab_Wait_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = ("    等待接待");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }


        #endregion

        #region 切换 Listebal


        /// <summary>
        /// Selects the built-in broadcast-listener filter, the same way as the other header labels.
        /// </summary>
        void Lab_ListenerCount_Click(object sender, EventArgs e)
        {
            this.Cmb_FilterList.Text = ("    收听广播");
            Cmb_FilterList_SelectedItemChanged(null, null);
        }



        #endregion

        #region 全部只看客服
        /// <summary>
        /// Acts only when the box becomes checked and the mode actually changes. Clearing the other
        /// two boxes raises their handlers, but those return at once because their IsCheck is then
        /// false. RefreshView(true, false) rebuilds only the message pane; grid rows do not depend
        /// on the view type.
        /// </summary>
        void Chb_All_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_All.IsCheck&&_MonitorViewType!=MonitorViewType.All)
            {
                _MonitorViewType = MonitorViewType.All;
                RefreshView(true, false);
                Chb_OnlyContact.IsCheck = false;
                Chb_OnlyUser.IsCheck = false;
            }
        }

        /// <summary>
        /// Same radio logic as Chb_All_CheckedChanged, selecting received messages only.
        /// </summary>
        void Chb_OnlyContact_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_OnlyContact.IsCheck && _MonitorViewType != MonitorViewType.OnlyContact)
            {
                _MonitorViewType = MonitorViewType.OnlyContact;
                RefreshView(true, false);
                Chb_All.IsCheck = false;
                Chb_OnlyUser.IsCheck = false;
            } 
        }

        /// <summary>
        /// Same radio logic, selecting sent messages only.
        /// </summary>
        void Chb_OnlyUser_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_OnlyUser.IsCheck&&_MonitorViewType!=MonitorViewType.OnlyUser)
            {
                _MonitorViewType = MonitorViewType.OnlyUser;
                RefreshView(true, false);
                Chb_All.IsCheck = false;
                Chb_OnlyContact.IsCheck = false;
            } 
        }

        #endregion

        #region 显示与隐藏内容
        /// <summary>
        /// Runs once the form loads. The filter list is built before the first refresh, the All
        /// view box is checked, then grid and message pane are rebuilt from the cache and the
        /// header counts are computed.
        /// </summary>
        void MonitorForm_Load(object sender, EventArgs e)
        {
            timer.Start();
            LoadSearchFilters();
            Chb_All.IsCheck = true;
            RefreshView(true);
            UpdataCountView();
        }
        /// <summary>
        /// When Chb_Hide reads unchecked, the current splitter position is saved and the left pane
        /// is collapsed to zero and locked. Panel1MinSize must drop to 0 before SplitterDistance is
        /// set to 0, because WinForms rejects a distance below the minimum size. The other branch
        /// restores the 350 minimum first and then the saved distance.
        /// </summary>
        void Btn_ShowContent_Click(object sender, EventArgs e)
        {  
            if (!Chb_Hide.IsCheck)
            {
                lastSplitterDistance = this.splitContainer.SplitterDistance;
                splitContainer.Panel1MinSize = 0;
                this.splitContainer.SplitterDistance = 0;
                this.splitContainer.IsSplitterFixed = true;
            }
            else
            {
                this.splitContainer.IsSplitterFixed = false;
                splitContainer.Panel1MinSize = 350;
                this.splitContainer.SplitterDistance = lastSplitterDistance;
            }
        }

        /// <summary>
        /// Toggles monitoring on every change of Chb_Close, whatever its checked state. The first
        /// call only pauses. The next call clears the message cache, recounts, rebuilds grid and
        /// pane from the cache, and only then sets the flag back to true.
        /// </summary>
        void Btn_StopMonitor_Click(object sender, EventArgs e)
        {
           

            if (_isMonitorEnable)
            {
                _isMonitorEnable = false;
                return;
            }
            else
            {
                this.CacheMsgList.Clear();
                this.UpdataCountView();
                RefreshView(true, true);
                _isMonitorEnable = true;
                 
            }
        }

        /// <summary>
        /// Empties the browser pane only; grid rows and the message cache stay as they are.
        /// </summary>
        void Btn_ClearMsg_Click(object sender, EventArgs e)
        {
            this.Web_Content.HtmlContent = string.Empty;
        }

        #endregion

        #region 会话过滤

        /// <summary>
        /// Applies the chosen combo entry. Group headers do nothing, "请选择过滤条件" clears the filter
        /// and its caption, "自定义" opens the filter dialog, and any other entry has its URL-encoded
        /// Content decoded into a new filter. A null selection leaves everything unchanged.
        /// </summary>
        void Cmb_FilterList_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            FilterConfigInFo model = this.Cmb_FilterList.SelectedItem as FilterConfigInFo;
            if (model==null)
            {
                return;
            }
            string command = model.Title;
            switch (command)
            {
                case "我的收藏":
                    return;
                case "共享收藏":
                    return;
                case "默认收藏":
                    return;
                case "请选择过滤条件":
                    this._filter = null;
                    this.Lab_FilterText.Text = string.Empty;
                    RefreshView();
                    return;
                case "自定义":
                    Btn_Filter_Click(null, null);
                    return;
            }

            // A fresh instance is decoded each time, so no criterion of the previous filter
            // carries over.
            SessionMonitoringFilterParam tempFilter = new SessionMonitoringFilterParam();
            tempFilter.ToDecode(model .Content, CodingTypeOption.UrlCoding);
            if (tempFilter != null)
            {
                this._filter = tempFilter;
                this.Lab_FilterText.Text = model.Remark;
                RefreshView();
            }
        }

        #endregion

        #region 搜索
        /// <summary>
        /// Stores the keyword and rebuilds the grid; the message pane is not re-rendered for a new
        /// keyword.
        /// </summary>
        void _searcher_Search(object sender, SearchEventArgs e)
        {
            this._searchKey = e.Keyword;
            RefreshView();
        }
        /// <summary>
        /// Opens the filter dialog seeded with the current filter. When the combo shows a saved or
        /// built-in entry rather than a fixed heading, its trimmed title is passed as the favourite
        /// to preselect. The combo is reloaded whenever the dialog changed saved favourites, even
        /// after Cancel, and only OK applies the new filter and caption.
        /// </summary>
        void Btn_Filter_Click(object sender, EventArgs e)
        {
            MonitorFilterForm filterForm = new MonitorFilterForm(this._filter);
            if (this.Cmb_FilterList.Text != "请选择过滤条件" && this.Cmb_FilterList.Text != "我的收藏" &&
                this.Cmb_FilterList.Text != "共享收藏" && this.Cmb_FilterList.Text != "默认收藏" && this.Cmb_FilterList.Text != "自定义")
            {
                filterForm.SelectedFavoriteItem = this.Cmb_FilterList.Text.Trim();
            }
            DialogResult result = filterForm.ShowDialog(this);
            if (filterForm.ValueChanged)
            {
                LoadSearchFilters();
            }
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this._filter = filterForm.MonitorFilter;
                this.Lab_FilterText.Text = filterForm.FilterText;
                RefreshView();
            }
        }

        #endregion

        #region 刷新会话序列

        /// <summary>
        /// Rebuilds the view from CacheSessionList. By default only the grid is rebuilt. Clearing
        /// rows and DisplaySessionList together lets DisplayNewSession add every filtered session
        /// as new. When isRefreshMsg is true, the pane is emptied and all messages of the filtered
        /// sessions are rendered again.
        /// </summary>
        void RefreshView(bool isRefreshMsg=false,bool isRefreshSession=true)
        {
            //1.先过滤
            List<CompanySessionParam> filterSessioList = FilteSessions(CacheSessionList);

            //2.再刷新导航条
            if (isRefreshSession)
            {
                this.DGV.Rows.Clear();
                this.DisplaySessionList.Clear();
                DisplayNewSession(filterSessioList);
            }
            //3.再刷新内容区
            if (isRefreshMsg)
            {
                Web_Content.HtmlContent = string.Empty;
                DisplayNewMsg(filterSessioList);
            }
        }
        /// <summary>
        /// Returns the input list itself when there is neither a filter nor a keyword. Otherwise it
        /// narrows the list returned by MakeNewEntity with successive FindAll calls. A zero or
        /// empty criterion is switched off; minimum bounds are inclusive and maximum bounds
        /// exclusive.
        /// </summary>
        List<CompanySessionParam> FilteSessions(List<CompanySessionParam> list)
        {
            if (_filter == null && string.IsNullOrEmpty(this._searchKey))
            {
                return list;
            }
            List<CompanySessionParam> newList = list.MakeNewEntity();
            if (_filter != null)
            {
                //按公众ID过滤
                if (!string.IsNullOrEmpty(_filter.AppIDList))
                {
                    // AppIDList is tested with string.Contains on its whole text, while UserIDList
                    // below is split on commas and matched item by item.
                    newList = newList.FindAll(n => _filter.AppIDList.Contains(n.AppID));
                }
                //按客服过滤
                if (!string.IsNullOrEmpty(_filter.UserIDList))
                {
                    newList = newList.FindAll(n => Array.IndexOf(_filter.UserIDList.Split(','), n.UserID) >= 0);
                }
                //按会话状态筛选
                if (_filter.SessionStatus != SessionStatusOption.Default)
                {
                    // NewClient and UserReception are not stored statuses. Both keep sessions
                    // outside the closed, transfer, back, new and leave states; NewClient then
                    // keeps those without a UserID (waiting), UserReception those with one (being
                    // served). UpdataCountView and ConvertSessionStatus use the same split.
                    if (_filter.SessionStatus == SessionStatusOption.NewClient)
                    {
                        newList = newList.FindAll(n => n.SessionStatus != SessionStatusOption.UserCloseSession
                            && n.SessionStatus != SessionStatusOption.ClientCloseSession && n.SessionStatus != SessionStatusOption.AutoCloseSession && n.SessionStatus != SessionStatusOption.TransferSession
                            && n.SessionStatus != SessionStatusOption.BackSession&& n.SessionStatus != SessionStatusOption.NewSession
                            && n.SessionStatus != SessionStatusOption.LeaveSession);
                        newList = newList.FindAll(n => string.IsNullOrEmpty (n.UserID));
                    }
                    else if (_filter.SessionStatus == SessionStatusOption.UserReception)
                    {
                        newList = newList.FindAll(n => n.SessionStatus != SessionStatusOption.UserCloseSession
                            && n.SessionStatus != SessionStatusOption.ClientCloseSession && n.SessionStatus != SessionStatusOption.AutoCloseSession && n.SessionStatus != SessionStatusOption.TransferSession
                            && n.SessionStatus != SessionStatusOption.BackSession && n.SessionStatus != SessionStatusOption.NewSession
                            && n.SessionStatus != SessionStatusOption.LeaveSession);                        
                        newList = newList.FindAll(n => !string.IsNullOrEmpty (n.UserID));
                    }
                    else
                    {
                        // Any other status is matched exactly.
                        newList = newList.FindAll(n => n.SessionStatus == _filter.SessionStatus);
                    }
                }
                //按会话次数筛选
                if (_filter.MinSessionCount > 0 && _filter.MaxSessionCount > 0)
                {
                    // Applies only when both bounds are set. With Min 2 and Max 5, sessions whose
                    // SessionTotal is 2, 3 or 4 stay.
                    newList = newList.FindAll(n => n.SessionTotal >= _filter.MinSessionCount && n.SessionTotal < _filter.MaxSessionCount);
                }
                //按收到消息筛选
                if (_filter.MinReceiveMessageCount > 0)
                {
                    // Counts only ReceiveMessage entries. With MinReceiveMessageCount 1, sessions
                    // with at least one received message stay.
                    newList = newList.FindAll(n => n.MessageList.FindAll(m=>m.MsgActionType==MsgActionTypeOption.ReceiveMessage).Count>=_filter.MinReceiveMessageCount);
                }
                if (_filter.MaxReceiveMessageCount > 0)
                {
                    // Exclusive upper bound: with a maximum of 3, sessions with 0 to 2 received
                    // messages stay.
                    newList = newList.FindAll(n => n.MessageList.FindAll(m=>m.MsgActionType==MsgActionTypeOption.ReceiveMessage).Count<_filter.MaxReceiveMessageCount);
                }
                //按发送消息筛选
                if (_filter.MinSendMessageCount > 0)
                {
                    // Same bounds applied to SendMessage entries; the built-in "有效对话" entry sets
                    // both minimums to 1, requiring at least one message each way.
                    newList = newList.FindAll(n => n.MessageList.FindAll(m => m.MsgActionType == MsgActionTypeOption.SendMessage).Count >= _filter.MinSendMessageCount);
                }
                if (_filter.MaxSendMessageCount > 0)
                {
                    newList = newList.FindAll(n => n.MessageList.FindAll(m => m.MsgActionType == MsgActionTypeOption.SendMessage).Count < _filter.MaxSendMessageCount);
                }
                //按是否留下联系方式筛选
                if (_filter.IsPhone)
                {
                    // A session counts as having left contact details when any message carries
                    // MsgKey "Phone".
                    newList = newList.FindAll(n => n.MessageList.Exists(m => m.MsgKey == "Phone"));
                }
                //按未答筛选
                if (_filter.ResponseMessageCount > 0)
                {
                    // Keeps sessions with at least this many unanswered messages; the built-in
                    // "未应答" entry uses 1.
                    newList = newList.FindAll(n => n.NotResponseCount >= _filter.ResponseMessageCount);
                }
                //按应答时间筛选
                if (_filter.ResponseTime > 0)
                {
                    // Compares the stored ResponseTime total, not the per-response average that
                    // SetValueToUI shows in the grid.
                    newList = newList.FindAll(n => n.ResponseTime >= _filter.ResponseTime);
                }
                //按地址筛选
                if (!string.IsNullOrEmpty(_filter.Location))
                {
                    // Substring match on the client address.
                    newList = newList.FindAll(n => n.ClientAddress.Contains(_filter.Location));
                }
            }
            //按关键字搜索
            if (!string.IsNullOrEmpty(this._searchKey))
            {
                // Keeps a session when its client name, or the decoded content of any of its
                // messages, contains the keyword. string.Contains here is ordinal and
                // case-sensitive.
                newList = newList.FindAll(n => n.ClientName.Contains(this._searchKey)
                    || n.MessageList.Exists(m => m.MessageContent.ToDecode().Contains(_searchKey)));
            }
            //按收听广播会话
            if (_filter != null && _filter.SubscribeBroadcast)
            {
                // The broadcast criterion is applied after the keyword search and only when a
                // filter exists.
                newList = newList.FindAll(n => n.SubscribeBroadcast);
            }
            return newList;

        }

        #endregion

        #region 重绘导航条

        /// <summary>
        /// 重绘单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DGV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {  
            // Order matters. The background is filled first, the two custom drawers may paint text
            // and set Handled, and DrawBorder adds the right edge and paints default content only
            // when nothing else has.
            DrawBackground(e);
            DrawMsgCount(e);
            DrawMsgConent(e);
            DrawBorder(e);
        }

        /// <summary>
        /// Paints the "received/sent" text written by SetValueToUI in three colours, centred in the
        /// cell: blue received count, grey slash, red sent count. For "12/3", "12" is blue, "/"
        /// grey and "3" red. Values without "/" are left to the default content painting.
        /// </summary>
        void DrawMsgCount(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == DGV.Columns["MsgCount"].Index)
            {
                #region 对话记录
                if (e.Value == null || !e.Value.ToString().Contains("/"))
                {
                    return;
                }
                DrawBackground(e);


                Font newFont = this.DGV.DefaultCellStyle.Font;
                //计算总的宽度
                float w = e.Graphics.MeasureString(e.Value.ToString(), newFont).Width;
                // Horizontal centring: a 30-pixel text in an 80-pixel cell starts (80 - 30) / 2 =
                // 25 pixels from the cell's left edge; text wider than the cell starts at the
                // edge.
                int wstart = e.CellBounds.Width > w ? (int)(e.CellBounds.Width - w) / 2 : 0;
                wstart = wstart + e.CellBounds.Left;
                int hstart = e.CellBounds.Top + (int)((e.CellBounds.Height - e.Graphics.MeasureString(e.Value.ToString(), newFont).Height) / 2);

                // Index 0 is the received count and index 1 the sent count, as formatted in
                // SetValueToUI.
                string MsgUserCountStr = e.Value.ToString().Split('/')[0];
                string VErStr = "/";
                string MsgContactCountStr = e.Value.ToString().Split('/')[1];
                float MsgUserCountWidth = e.Graphics.MeasureString(MsgUserCountStr, newFont).Width;
                float VErWidth = e.Graphics.MeasureString(VErStr, newFont).Width;
                float MsgContactCountWidth = e.Graphics.MeasureString(MsgContactCountStr, newFont).Width;

                Rectangle MsgUserCountrect = new Rectangle();
                MsgUserCountrect.X = wstart;
                MsgUserCountrect.Y = hstart;
                MsgUserCountrect.Width = (int)MsgUserCountWidth + 1;
                MsgUserCountrect.Height = e.CellBounds.Height;

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 168, 255)))
                {
                    e.Graphics.DrawString(MsgUserCountStr, newFont, brush, MsgUserCountrect);
                }

                // Each piece starts where the previous one ends, using its measured width.
                wstart = wstart + (int)MsgUserCountWidth;

                Rectangle VErrect = new Rectangle();
                VErrect.X = wstart;
                VErrect.Y = hstart;
                VErrect.Width = (int)VErWidth + 1;
                VErrect.Height = e.CellBounds.Height;


                using (SolidBrush brush = new SolidBrush(Color.FromArgb(51, 51, 51)))
                {
                    e.Graphics.DrawString(VErStr, newFont, brush, VErrect);
                }

                wstart = wstart + VErrect.Width;

                Rectangle MsgContactCountrect = new Rectangle();
                MsgContactCountrect.X = wstart;
                MsgContactCountrect.Y = hstart;
                MsgContactCountrect.Width = (int)MsgContactCountWidth + 1;
                MsgContactCountrect.Height = e.CellBounds.Height;



                using (SolidBrush brush = new SolidBrush(Color.FromArgb(251, 87, 87)))
                {
                    e.Graphics.DrawString(MsgContactCountStr, newFont, brush, MsgContactCountrect);
                }

                // Marks the cell handled so DrawBorder does not paint the default content over the
                // coloured parts.
                e.Handled = true; 
                #endregion
            }
        }


        /// <summary>
        /// Paints the last-message preview in blue, on one line and vertically centred, when the
        /// session's latest sent or received message was received. Otherwise the cell stays
        /// unhandled and DrawBorder paints it normally.
        /// </summary>
        void DrawMsgConent(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == DGV.Columns["LastMsg"].Index)
            {
                CompanySessionParam session = this.DGV.Rows[e.RowIndex].Tag as CompanySessionParam;
                if (session != null)
                {
                    TickMessageParam lastMsg = session.MessageList.FindLast(n => n.MsgActionType == MsgActionTypeOption.SendMessage || n.MsgActionType == MsgActionTypeOption.ReceiveMessage);
                    if (lastMsg != null && lastMsg.MsgActionType == MsgActionTypeOption.ReceiveMessage)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 168, 255)))
                        using (StringFormat format = new StringFormat()
                                        { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                        {
                            e.Graphics.DrawString(e.Value.ToString(), this.DGV.DefaultCellStyle.Font, brush, e.CellBounds, format);
                        }

                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the cell for data rows only, leaving the header row alone. Selected rows use the
        /// alternating style's selection colour, even rows the default back colour and odd rows the
        /// alternating back colour.
        /// </summary>
        void DrawBackground(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Color color; 
                if(this.DGV.Rows[e.RowIndex].Selected)
                {                
                    color = this.DGV.AlternatingRowsDefaultCellStyle.SelectionBackColor;
                }
                else if (e.RowIndex % 2 == 0)
                {
                    color = this.DGV.DefaultCellStyle.BackColor;
                }
                else
                {
                    color = this.DGV.AlternatingRowsDefaultCellStyle.BackColor;
                }
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
            }
        }

        /// <summary>
        /// The designer sets CellBorderStyle to None, so this draws the only visible separator, a
        /// 1-pixel #e2e2e2 right edge. Any cell not painted by the custom drawers gets its default
        /// content here, so every data cell ends up handled.
        /// </summary>
        void DrawBorder(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0) //仅绘制数据行的边框
            {
                Color color = ColorTranslator.FromHtml("#e2e2e2");
                ControlPaint.DrawBorder(e.Graphics, e.CellBounds,
                    color , 0, ButtonBorderStyle.None,//左边线颜色及线宽。
                    color, 0, ButtonBorderStyle.None,//顶部边线颜色及线宽。
                    color, 1, ButtonBorderStyle.Solid,//右边线颜色及线宽。
                    color, 0, ButtonBorderStyle.None);//底部边线颜色及线宽。

                if (!e.Handled) //没有进行绘制的默认操作则绘制。
                {
                    e.PaintContent(e.CellBounds); //绘制单元格。
                    e.Handled = true; //表示不再执行默认操作。
                }
            }
        }
        #endregion

        #region 定时
        /// <summary>
        /// tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Timer_Tick(object sender, EventArgs e)
        {

            // The Rows collection is used as the lock object. Each row whose Tag is a session has
            // its no-response text recomputed from the session's NotResponseTime, so the seconds
            // shown keep growing between packs.
            lock (this.DGV.Rows)
            {
                foreach (DataGridViewRow item in this.DGV.Rows)
                {
                    CompanySessionParam model = item.Tag as CompanySessionParam;
                    if (model != null)
                    {
                        item.Cells["NotResponseTime"].Value = GetNoAnswerStr(model.NotResponseTime);
                    }
                }
            }
        }
        #endregion

        #region 缓存

        /// <summary>
        /// Handles one pack at a time under lockflag; an empty pack is ignored. The cache is
        /// updated even while monitoring is paused. With monitoring on, rows are dropped for
        /// sessions that no longer match, then rows are added or updated, counts refreshed and new
        /// messages rendered. UI changes are passed to Task.RunOnControlThread. Exceptions are
        /// recorded and not rethrown.
        /// </summary>
        void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            lock (lockflag)
            {
                try
                {
                    if (e.CompanyPackeModel.SessionList.Count > 0)
                    {
                        List<CompanySessionParam> allSessions = e.CompanyPackeModel.SessionList.MakeNewEntity();

                        //缓存最新会话
                        CacheNewSession(allSessions);
                        // newSessions holds the pack's own session objects that pass the filter,
                        // not the merged cache entries.
                        List<CompanySessionParam> newSessions = FilteSessions(allSessions);

                        if (this._isMonitorEnable)
                        {
                            //移除不再符合过滤条件的会话
                            List<CompanySessionParam> leftSessions = FilteSessions(this.CacheSessionList.FindAll(n => allSessions.Exists(m => m.ClientID == n.ClientID)));
                            // leftSessions are the cached sessions in this pack that still pass
                            // the filter. Any displayed session in the pack that is not among them
                            // is removed; this also covers sessions that just closed, because
                            // CacheNewSession has already dropped those from the cache.
                            foreach (CompanySessionParam item in this.DisplaySessionList.FindAll(n => allSessions.Exists(m => m.ClientID == n.ClientID) && !leftSessions.Exists(m => m.ClientID == n.ClientID)))
                            {
                                // The grid row and the list entry are removed in the same
                                // delegate, which keeps DisplaySessionList matching the rows.
                                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                                {
                                    RemoveRow(item);
                                    this.DisplaySessionList.Remove(item);
                                }));
                            }

                            //刷新导航条
                            DisplayNewSession(newSessions);

                            //刷新浏览绑定数
                            UpdataCountView();

                            //刷新消息列表
                            DisplayNewMsg(newSessions);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failure; the rest of this pack is skipped.
                    MyException.Record(ex);

                }
            }

        }




        #endregion

        #region 添加会话
        /// <summary>
        /// Adds or updates grid rows for sessions this user may see. A session already displayed is
        /// merged into its displayed object and then, in a UI delegate, removed if it is auto, user
        /// or client closed, or otherwise redrawn. A session not yet displayed is added only while
        /// open.
        /// </summary>
        void DisplayNewSession(List<CompanySessionParam> newSessions)
        {
            foreach (CompanySessionParam item in newSessions)
            {
                if (!CanView(item))
                {
                    continue;
                }

                // Sessions are identified by ClientID across the pack, the cache and the display
                // list.
                if (DisplaySessionList.Exists(n => n.ClientID == item.ClientID))
                {
                    CompanySessionParam oldsession = DisplaySessionList.Find(n => n.ClientID == item.ClientID);
                    MargeSessions(oldsession, item);

                    //刷新当前会话
                    Task.RunOnControlThread(this, new MethodInvoker(delegate()
                    {
                        // The status is read inside the delegate, after the merge, so it reflects
                        // the latest pack.
                        if (oldsession.SessionStatus == SessionStatusOption.AutoCloseSession || oldsession.SessionStatus == SessionStatusOption.UserCloseSession || oldsession.SessionStatus == SessionStatusOption.ClientCloseSession)
                        {
                            //删会话记录
                            RemoveRow(oldsession);
                            this.DisplaySessionList.Remove(oldsession);
                        }
                        else
                        {
                            UpdataRow(oldsession);
                        }
                    }));
                }
                else
                {
                    // Closed sessions that were never displayed are not added.
                    if (item.SessionStatus != SessionStatusOption.AutoCloseSession && item.SessionStatus != SessionStatusOption.UserCloseSession && item.SessionStatus != SessionStatusOption.ClientCloseSession)
                    {
                        // The cached instance is preferred, so the row Tag, DisplaySessionList and
                        // CacheSessionList share one object and later merges into the cache show
                        // up in the row.
                        CompanySessionParam cached = this.CacheSessionList.Find(n => n.ClientID == item.ClientID) ?? item;
                        this.DisplaySessionList.Add(cached);
                        Task.RunOnControlThread(this, new MethodInvoker(delegate()
                        {
                            AddRow(cached);
                        }));
                    }
                }

            }

        }
        #endregion

        #region 添加消息

        /// <summary>
        /// Collects the messages of visible sessions, keeps those allowed by the view type, sorts
        /// them by TickTime and decodes each one. ResultCode is set to the owning ClientID and
        /// SessionID to the ClientName. The batch is rendered to HTML, added to CacheMsgList,
        /// appended to the pane, and image and video thumbnail downloads are requested.
        /// </summary>
        void DisplayNewMsg(List<CompanySessionParam> newSessions)
        {
            List<WeiXinHistoryMessageInFo> newWeiXinMsgs = new List<WeiXinHistoryMessageInFo>();
            List<TickMessageParam> newMsgs = new List<TickMessageParam>();


            //1.获取消息压入一个List，再排序输出
            foreach (CompanySessionParam item in newSessions)
            {
                if (CanView(item))
                {
                    newMsgs.AddRange(item.MessageList);
                }
            }

            // Messages that are neither sent nor received are dropped in every view type.
            switch (this._MonitorViewType)
            {
                case MonitorViewType.All:
                    newMsgs = newMsgs.FindAll(n => n.MsgActionType == MsgActionTypeOption.SendMessage || n.MsgActionType == MsgActionTypeOption.ReceiveMessage);
                    break;
                case MonitorViewType.OnlyContact:
                    newMsgs = newMsgs.FindAll(n => n.MsgActionType == MsgActionTypeOption.ReceiveMessage);
                    break;
                case MonitorViewType.OnlyUser:
                    newMsgs = newMsgs.FindAll(n => n.MsgActionType == MsgActionTypeOption.SendMessage);
                    break; 
            } 

            // Ascending by TickTime: for ticks 100 and 200 the comparer returns -1, so the 100
            // message is rendered first. List.Sort is not stable, so messages with equal ticks may
            // change order.
            newMsgs.Sort(delegate(TickMessageParam x, TickMessageParam y)
            {
                long a= x.TickTime;
                long b = y.TickTime;
                if (a == b)
                {
                    return 0;
                }
                else if (a > b)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            });

            for (int i = 0; i < newMsgs.Count; i++)
            {
                TickMessageParam tickmsg = newMsgs[i];
                WeiXinHistoryMessageInFo newMsg = new WeiXinHistoryMessageInFo();
                newMsg.ToDecode(tickmsg.MessageContent, CodingTypeOption.UrlCoding);
                // The owner is the first session in the batch holding a message with the same
                // TickTime.
                CompanySessionParam parentSession = newSessions.Find(n => n.MessageList.Exists(m => m.TickTime == tickmsg.TickTime));
                // ResultCode carries the ClientID, which StartPlay and the download requests below
                // later use as the client ID.
                newMsg.ResultCode = parentSession.ClientID;
                newMsg.SessionID = parentSession.ClientName;

                newWeiXinMsgs.Add(newMsg);
            }

            //3.缓存消息
            if (newWeiXinMsgs.Count > 0)
            {
                // The HTML is built once for the whole batch, before the UI delegate runs.
                string html = MsgHtmlConverter.WeiXinHtml.ConvertMonitorView(newWeiXinMsgs);
                this.CacheMsgList.AddRange(newWeiXinMsgs);
                // The newest message of the sorted batch feeds the footer block.
                WeiXinHistoryMessageInFo lastMsg = newWeiXinMsgs[newWeiXinMsgs.Count - 1];

                //4.追加内容
                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    //判定用户是否手动拖拽过滚动条
                    bool canUpdataScroll = !Web_Content.IsScrollBottom();
                    // The flag is taken before the append and is true when the view is not at the
                    // bottom; in that case a FootMsgBlock for the newest message is shown.
                    Web_Content.HtmlContent += html;
                    //追加脚注
                    if (canUpdataScroll)
                    {
                        FootMsgBlock footBlock = new FootMsgBlock(this.Web_Content);
                        footBlock.Show(lastMsg);
                    }
                }));

                //5.下载消息附件：图片、视频缩略图
                foreach (WeiXinHistoryMessageInFo item in newWeiXinMsgs)
                {
                    // For images the message Content is passed as the media identifier; the file
                    // arrives later through FileDownloadedEvent.
                    if (item.MsgType == MsgTypeOption.image)
                    {
                        HistoryManager.GetImg(new List<string>() { item.Content }, item.AppID, item.ResultCode);
                    }

                    if (item.MsgType == MsgTypeOption.video || item.MsgType == MsgTypeOption.shortvideo)
                    {
                        // Video Content is parsed as a ReceiveVideoMessageRecordModel, and its
                        // thumbnail is requested under VideoThumbID plus ".videoImg".
                        ReceiveVideoMessageRecordModel rvrmr = item.Content.ToEntity<ReceiveVideoMessageRecordModel>();

                        HistoryManager.GetImg(new List<string>() { rvrmr.VideoThumbID + ".videoImg" }, item.AppID, item.ResultCode);
                    }
                }
            }
        }

        #endregion

        #region 过滤器
        /// <summary>
        /// Decides whether the current user may see a session. Admins see all. An unassigned
        /// session is visible only when it has a FromUserID, viewing friends is allowed and that
        /// user is a friend. Assigned sessions are visible when assigned to the current user, or to
        /// a friend when viewing friends is allowed.
        /// </summary>
        bool CanView(CompanySessionParam compnaySession)
        {
            //1.管理员拥有一切看的权限
            if (ShellBllGlobal.IsAdmin())
            {
                return true;
            }
            //2.没有分配到客服
            if (string.IsNullOrEmpty(compnaySession.UserID))
            {
                //2.1 进入会话并没有对话
                if (string.IsNullOrEmpty(compnaySession.FromUserID))
                {
                    // An unassigned session with no FromUserID is hidden from non-admins.
                    return false;
                }
                //2.2 进入的用户是我的好友
                else if (AuthMange.CanViewFriends() && UserManager.Instance.IsMyFriend(compnaySession.FromUserID))
                {
                    return true;
                }

            }
            //3.分配到自己
            else if (compnaySession.UserID == ShellBllGlobal.User.UserID)
            {
                return true;
            }
            //4.分配到好友且允许看好友
            else if (AuthMange.CanViewFriends() && UserManager.Instance.IsMyFriend(compnaySession.UserID))
            {
                return true;
            }

            // Unassigned sessions whose FromUserID is not a viewable friend also end here.
            return false;
        }
        #endregion

        #region 缓存会话
        /// <summary>
        /// 缓存新会话
        /// </summary>
        /// <param name="newSessions"></param>
        void CacheNewSession(List<CompanySessionParam> newSessions)
        {
            // Keeps only open sessions. A known session that is still open is merged in place, a
            // known one that closed is removed, a new open one is added, and a new closed one is
            // ignored.
            foreach (CompanySessionParam item in newSessions)
            {
                if (this.CacheSessionList.Exists(n => n.ClientID == item.ClientID))
                {
                    CompanySessionParam one = this.CacheSessionList.Find(n => n.ClientID == item.ClientID);
                    if (item.SessionStatus != SessionStatusOption.AutoCloseSession && item.SessionStatus != SessionStatusOption.UserCloseSession && item.SessionStatus != SessionStatusOption.ClientCloseSession)
                    {
                        MargeSessions(one, item);
                    }
                    else
                    {
                        this.CacheSessionList.Remove(one);
                    }

                }
                else
                {
                    if (item.SessionStatus != SessionStatusOption.AutoCloseSession && item.SessionStatus != SessionStatusOption.UserCloseSession && item.SessionStatus != SessionStatusOption.ClientCloseSession)
                    {

                        this.CacheSessionList.Add(item);
                    }
                }
            }
        }
        #endregion

        #region 导航条操作


        /// <summary>
        /// 直接从UI线程下刷新
        /// </summary>
        void UpdataRow(CompanySessionParam newsession)
        {

            // Must run on the UI thread. Finds the first row whose Tag has the same ClientID and
            // rewrites its cells from that Tag object, which callers have already merged.
            foreach (var row in this.DGV.Rows)
            {
                CompanySessionParam item = (row as DataGridViewRow).Tag as CompanySessionParam;
                if (item != null && item.ClientID == newsession.ClientID)
                {
                    SetValueToUI(row as DataGridViewRow, item);
                    break;
                }
            }
        }

        void AddRow(CompanySessionParam session)
        {
            // Rows.Add returns the new row's index, which is then filled and tagged by
            // SetValueToUI.
            int index = this.DGV.Rows.Add();
            SetValueToUI(this.DGV.Rows[index], session);
        }

        void RemoveRow(CompanySessionParam removesession)
        {
            // -100 marks "not found"; any real row index is zero or more.
            int rowindex = -100;
            foreach (var item in this.DGV.Rows)
            {
                CompanySessionParam session = (item as DataGridViewRow).Tag as CompanySessionParam;
                if (session != null && session.ClientID == removesession.ClientID)
                {
                    rowindex = (item as DataGridViewRow).Index;
                    break;
                }
            }
            if (rowindex > -100)
            {
                this.DGV.Rows.RemoveAt(rowindex);
            }
        }

        /// <summary>
        /// 设置当前表格行的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="session"></param>
        void SetValueToUI(DataGridViewRow row, CompanySessionParam session)
        {
            // Writes all columns of one row from a session and stores the session in Tag, which
            // the painting, timer and click handlers read back.
            row.Cells["ClientNum"].Value = session.ClientNumber;
            row.Cells["ClientName"].Value = session.ClientName;
            row.Cells["ClientAddress"].Value = session.ClientAddress;
            row.Cells["AppName"].Value = session.AppName;
            row.Cells["StartTime"].Value = session.StartTime.ToString();
            // "received/sent": 5 received and 2 sent messages give "5/2", which DrawMsgCount
            // paints in three colours.
            row.Cells["MsgCount"].Value = string.Format("{0}/{1}",session.MessageList.FindAll(n=>n.MsgActionType==MsgActionTypeOption.ReceiveMessage).Count
                , session.MessageList.FindAll(n => n.MsgActionType == MsgActionTypeOption.SendMessage).Count);
            row.Cells["SessionStatus"].Value = ConvertSessionStatus(session);
            row.Cells["NotResponseTime"].Value = GetNoAnswerStr(session.NotResponseTime);
            // Average response time in whole seconds: ResponseTime 95 over 4 responses gives 95 /
            // 4 = 23.75, shown as "23s"; with no responses "-" is shown and no division happens.
            row.Cells["ResponseTime"].Value = session.ResponseCount == 0 ? "-" : ((int)(session.ResponseTime / session.ResponseCount)).ToString() + "s";
            row.Cells["UserName"].Value = session.UserName.ToString();
            // First-time visitors show "首次"; others show their visit total.
            row.Cells["SessionCount"].Value = session.IsFirst ? "首次" : session.SessionTotal.ToString();
            row.Cells["IsInChanel"].Value = session.SubscribeBroadcast ? "收听中" : "-";

            // The preview uses the latest sent or received message, skipping other action types.
            TickMessageParam lastMsg = session.MessageList.FindLast(n => n.MsgActionType == MsgActionTypeOption.SendMessage || n.MsgActionType == MsgActionTypeOption.ReceiveMessage);

            row.Cells["LastMsg"].Value = GetSessionMsg(lastMsg);

            row.Tag = session;
        }


        /// <summary>
        /// Copies the scalar fields of the new snapshot onto the existing object and appends only
        /// messages newer than the old TickTime. The filter must use the old TickTime before it is
        /// overwritten. Example: old TickTime 500 and incoming ticks 400, 600 and 700 append 600
        /// and 700.
        /// </summary>
        void MargeSessions(CompanySessionParam oldone, CompanySessionParam newone)
        {
            oldone.ID = newone.ID;
            oldone.ClientNumber = newone.ClientNumber;
            oldone.ClientAddress = newone.ClientAddress;
            oldone.ClientName = newone.ClientName;
            oldone.DomainCode = newone.DomainCode;
            oldone.EndTime = newone.EndTime;
            oldone.ExpiresTime = newone.ExpiresTime;
            oldone.FromUserID = newone.FromUserID;
            oldone.FromUserName = newone.FromUserName;
            oldone.IsFirst = newone.IsFirst;
            oldone.LastActionType = newone.LastActionType;
            oldone.LastRecieveTime = newone.LastRecieveTime;
            oldone.LastSendTime = newone.LastSendTime;
            oldone.LastSysTime = newone.LastSysTime;
            oldone.LastTime = newone.LastTime;
            oldone.NewClient = newone.NewClient;
            oldone.NotResponseCount = newone.NotResponseCount;
            oldone.NotResponseTime = newone.NotResponseTime;
            oldone.ResponseCount = newone.ResponseCount;
            oldone.ResponseTime = newone.ResponseTime;
            oldone.SessionRemark = newone.SessionRemark;
            oldone.SessionSource = newone.SessionSource;
            oldone.SessionStatus = newone.SessionStatus;
            oldone.SessionTagID = newone.SessionTagID;
            oldone.SessionTotal = newone.SessionTotal;
            oldone.SessionType = newone.SessionType;
            oldone.StartTime = newone.StartTime;
            oldone.UserID = newone.UserID;
            oldone.UserName = newone.UserName;
            oldone.SubscribeBroadcast = newone.SubscribeBroadcast;

            oldone.MessageList.AddRange(newone.MessageList.FindAll(n => n.TickTime > oldone.TickTime));
            oldone.TickTime = newone.TickTime;
        }

        /// <summary>
        /// Gives explicit statuses their own label. All other statuses are split by UserID into
        /// waiting and being served, the same split as the NewClient and UserReception filters.
        /// </summary>
        string ConvertSessionStatus(CompanySessionParam session)
        {

            switch (session.SessionStatus)
            {
                case SessionStatusOption.TransferSession:
                    return "转接会话";
                case SessionStatusOption.BackSession:
                    return "退回会话";
                case SessionStatusOption.UserCloseSession:
                    return "客户关闭";
                case SessionStatusOption.ClientCloseSession:
                    return "用户关闭";
                case SessionStatusOption.AutoCloseSession:
                    return "自动关闭";
                case SessionStatusOption.LeaveSession:
                    return "已离开";
                case SessionStatusOption.NewSession:
                    return "在线访客";
                default:
                    if (string.IsNullOrEmpty(session.UserID))
                    {
                        return "等待接待";
                    }
                    else
                    {
                        return "正在接待";
                    }
            }
        }

        /// <summary>
        /// Returns an empty string for no message. Otherwise the content is decoded; media and
        /// event types become a sentence naming the sender, 客服 for sent and 访客 for received, and
        /// any other type returns the decoded text content.
        /// </summary>
        string GetSessionMsg(TickMessageParam tickmsg)
        {
            if (tickmsg == null)
            {
                return string.Empty;
            }
            WeiXinHistoryMessageInFo newMsg = new WeiXinHistoryMessageInFo();
            newMsg.ToDecode(tickmsg.MessageContent, CodingTypeOption.UrlCoding);
            MsgTypeOption type = newMsg.MsgType;
            switch (type)
            {
                case MsgTypeOption.image:
                    return string.Format("{0}发送了 一张图片", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.voice:
                    return string.Format("{0}发送了 一段语音", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.video:
                    return string.Format("{0}发送了 一段视频", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.location:
                    return string.Format("{0}发送了地理位置", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.link:
                    return string.Format("{0}发送了一个链接", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");

                case MsgTypeOption.news:
                    return string.Format("{0}发送了一个图文", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.music:
                    return string.Format("{0}发送了一段音乐", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.Event:
                    return string.Format("{0}发送了一个事件", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.thumb:
                    return string.Format("{0}发送了一个缩略图", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");

                case MsgTypeOption.shortvideo:
                    return string.Format("{0}发送了一个小视频", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.mpnews:
                    return string.Format("{0}发送了一个群图文", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.mpvideo:
                    return string.Format("{0}发送了一个群视频", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.wxcard:
                    return string.Format("{0}发送了一个微信卡卷", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.RedPacket:
                    return string.Format("{0}发送了一个微信卡卷", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");

                case MsgTypeOption.CustomMass:
                    return string.Format("{0}发送了一个自定义批量邀请消息", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.AutoAnswer:
                    return string.Format("{0}发送了一个自动应答", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.SubscribeEvent:
                    return string.Format("{0}发送了一个关注事件", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.UnSubscribeEvent:
                    return string.Format("{0}发送了一个取消关注事件", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.ScanEvent:
                    return string.Format("{0}发送了一个重复关注", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.LocationEvent:
                    return string.Format("{0}上报了地理位置", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.WifiConnectedEvent:
                    return string.Format("{0}发送了一个wifi接入事件", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");
                case MsgTypeOption.WXRedPack:
                    return string.Format("{0}发送了一个微信红包", tickmsg.MsgActionType == MsgActionTypeOption.SendMessage ? "客服" : "访客");


                default:
                    return newMsg.Content;
            }
        }

        /// <summary>
        /// DateTime.MinValue means nothing is pending and gives "0". Otherwise the whole seconds
        /// since that time are shown: a time 90.7 seconds ago gives "90s".
        /// </summary>
        string GetNoAnswerStr(DateTime lastAnswerTime)
        {  
            if (lastAnswerTime == DateTime.MinValue)
            {
                return "0";
            }
            else
            {
                return ((int)(DateTime.Now - lastAnswerTime).TotalSeconds).ToString() + "s";
            }
        }

        #endregion

        #region 搜索历史
        /// <summary>
        /// Rebuilds the combo. The fixed entries and the seven built-in filters come first. Then a
        /// "我的收藏" heading with the user's own session-monitoring favourites, and a "共享收藏" heading
        /// with other users' shared ones. Each heading appears only when it has items, and saved
        /// titles get four leading spaces like the built-in ones. DisplayMember is set before
        /// DataSource.
        /// </summary>
        void LoadSearchFilters()
        {
            this.Cmb_FilterList.Items.Clear();
            List<FilterConfigInFo> list = new MineTec.CommunicationBLL.Manage.SearchFilterManager().GetSearchFilters();

            List<FilterConfigInFo> comboboxItems = new List<FilterConfigInFo>();
            comboboxItems.Add(new FilterConfigInFo() { Title = "请选择过滤条件" });
            comboboxItems.Add(new FilterConfigInFo() { Title = "自定义" });
            comboboxItems.Add(new FilterConfigInFo() { Title = "默认收藏" });
            GenerateDefaultFilters(comboboxItems);


            if (list != null && list.Count != 0)
            {
                // Only favourites of the session-monitoring type are offered.
                list = list.FindAll(x => x.FilterConfigType == FilterConfigTypeOption.SessionMonitoring);
                if (list.Find(x => x.BelongUserID == ShellBllGlobal.User.UserID) != null)
                {
                    comboboxItems.Add(new FilterConfigInFo() { Title = "我的收藏" });
                    foreach (var item in list.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID))
                    {
                        item.Title = "    " + item.Title;
                        comboboxItems.Add(item);
                    }
                }
            
                if (list.Find(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare) != null)
                {
                    comboboxItems.Add(new FilterConfigInFo() { Title = "共享收藏" });
                    foreach (var item in list.FindAll(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare))
                    {
                        item.Title = "    " + item.Title;
                        comboboxItems.Add(item);
                    }
                }
            

            }

            this.Cmb_FilterList.DisplayMember = "Title";
            this.Cmb_FilterList.DataSource = comboboxItems;
        }

        /// <summary>
        /// Adds the seven built-in filters. Each Content is a URL-encoded
        /// SessionMonitoringFilterParam that Cmb_FilterList_SelectedItemChanged decodes, and each
        /// Remark becomes the filter caption. Their titles are the ones the header labels set.
        /// </summary>
        void GenerateDefaultFilters(List<FilterConfigInFo> list)
        {
            FilterConfigInFo filter = new FilterConfigInFo();
            filter.Title = "    等待接待";
            filter.Content = new SessionMonitoringFilterParam() { SessionStatus = SessionStatusOption.NewClient }.ToEncode(CodingTypeOption.UrlCoding);
            filter.Remark = "搜索：会话状态：等待接待";
            list.Add(filter);

            FilterConfigInFo filter2 = new FilterConfigInFo();
            filter2.Title = "    未应答";
            filter2.Content = new SessionMonitoringFilterParam() { ResponseMessageCount = 1 }.ToEncode(CodingTypeOption.UrlCoding);
            filter2.Remark = "搜索：未回复消息超过：1条";
            list.Add(filter2);

            FilterConfigInFo filter3 = new FilterConfigInFo();
            filter3.Title = "    正在接待";
            filter3.Content = new SessionMonitoringFilterParam() { SessionStatus = SessionStatusOption.UserReception }.ToEncode(CodingTypeOption.UrlCoding);
            filter3.Remark = "搜索：会话状态：正在接待";
            list.Add(filter3);

            FilterConfigInFo filter4 = new FilterConfigInFo();
            filter4.Title = "    在线访客";
            filter4.Content = new SessionMonitoringFilterParam() { SessionStatus = SessionStatusOption.NewSession }.ToEncode(CodingTypeOption.UrlCoding);
            filter4.Remark = "搜索：会话状态：在线访客";
            list.Add(filter4);

            FilterConfigInFo filter5 = new FilterConfigInFo();
            filter5.Title = "    已离开";
            filter5.Content = new SessionMonitoringFilterParam() { SessionStatus = SessionStatusOption.LeaveSession }.ToEncode(CodingTypeOption.UrlCoding);
            filter5.Remark = "搜索：会话状态：已离开";
            list.Add(filter5);

            FilterConfigInFo filter6 = new FilterConfigInFo();
            filter6.Title = "    有效对话";
            filter6.Content = new SessionMonitoringFilterParam() { MinSendMessageCount = 1, MinReceiveMessageCount = 1 }.ToEncode(CodingTypeOption.UrlCoding);
            filter6.Remark = "搜索：会话类型：有效会话";
            list.Add(filter6);

            FilterConfigInFo filter7 = new FilterConfigInFo();
            filter7.Title = "    收听广播";
            filter7.Content = new SessionMonitoringFilterParam() { SubscribeBroadcast = true }.ToEncode(CodingTypeOption.UrlCoding);
            filter7.Remark = "搜索：会话类型：收听广播";
            list.Add(filter7);
        }


        #endregion

        #region 导航条计数

        /// <summary>
        /// Counts sessions in CacheSessionList, ignoring the current filter, keyword and view
        /// permissions. Values are computed on the calling thread and written to the labels in a UI
        /// delegate. The "正在接待" label shows being-served plus left sessions: 3 being served and 2
        /// left show 5.
        /// </summary>
        void UpdataCountView()
        {
            int allcount = this.CacheSessionList.Count;
            List<CompanySessionParam> dosessions = this.CacheSessionList.FindAll(n => n.SessionStatus != SessionStatusOption.UserCloseSession
                            && n.SessionStatus != SessionStatusOption.ClientCloseSession && n.SessionStatus != SessionStatusOption.AutoCloseSession && n.SessionStatus != SessionStatusOption.TransferSession
                            && n.SessionStatus != SessionStatusOption.BackSession && n.SessionStatus != SessionStatusOption.NewSession
                            && n.SessionStatus != SessionStatusOption.LeaveSession);

            // Among open, non-transfer, non-back, non-new, non-leave sessions, those without a
            // UserID count as waiting and the rest as being served.
            int waitcount = dosessions.FindAll(n => string.IsNullOrEmpty( n.UserID)).Count;
            int docount = dosessions.FindAll(n => !string.IsNullOrEmpty (n.UserID)).Count;

            int awaycount = this.CacheSessionList.FindAll(n => n.SessionStatus == SessionStatusOption.LeaveSession).Count;
            int onlinecount = this.CacheSessionList.FindAll(n => n.SessionStatus == SessionStatusOption.NewSession).Count;
            // Counts sessions with at least one unanswered message that are not closed.
            int noanswercount = this.CacheSessionList.FindAll(n => n.NotResponseCount > 0 && !isClosed(n)).Count;

            int listenercount = this.CacheSessionList.FindAll(n => n.SubscribeBroadcast).Count;

            Task.RunOnControlThread(this, new MethodInvoker(delegate()
            {
                this.Lab_AllCount.Text = allcount.ToString();
                this.Lab_WaitCount.Text = waitcount.ToString();
                this.Lab_DoCount.Text = (docount + awaycount).ToString();

                this.Lab_AwayCount.Text = awaycount.ToString();
                this.Lab_OnlineCount.Text = onlinecount.ToString();
                this.Lab_NoAnswerCount.Text = noanswercount.ToString();
                this.Lab_ListenerCount.Text = listenercount.ToString();
            }));
        }

        /// <summary>
        /// True for the three closing statuses: auto, user and client close.
        /// </summary>
        bool isClosed(CompanySessionParam companySession)
        {
            return companySession.SessionStatus == SessionStatusOption.AutoCloseSession ||
                                companySession.SessionStatus == SessionStatusOption.UserCloseSession || companySession.SessionStatus == SessionStatusOption.ClientCloseSession;
        }
        #endregion

        #region 打开会话
        /// <summary>
        /// Double-clicking any data row opens the chat window for that row's ClientID.
        /// </summary>
        void DGV_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                CompanySessionParam session = this.DGV.Rows[e.RowIndex].Tag as CompanySessionParam;
                ShowChatForm(session.ClientID);
            }
        }

        /// <summary>
        /// A single click opens the chat only in the last-message column.
        /// </summary>
        void DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == DGV.Columns["LastMsg"].Index)
            {
                CompanySessionParam session = this.DGV.Rows[e.RowIndex].Tag as CompanySessionParam;
                ShowChatForm(session.ClientID);
            }
        }

        /// <summary>
        /// Asks the module manager to run OpenChatWindow in CommunicationModule for the given
        /// client ID, with false as the last argument.
        /// </summary>
        void ShowChatForm(string clientid)
        {
            ModuleManager.Instance.SendCommand("CommunicationModule", "OpenChatWindow", clientid, false);
        }
        #endregion

        #region 媒体资源下载回调
        /// <summary>
        /// Handles finished downloads by extension. For jpg the placeholder image and link are
        /// pointed at the file, or at ImgError.jpg sized 150 by 100 when reading the size throws.
        /// For wav the voice plays and its icon switches to stop. For mp4 the video plays. Page
        /// scripts run inside Task.RunOnControlThread delegates.
        /// </summary>
        void HistoryManager_FileDownloadedEvent(object sender, FileDownloadedEventArgs e)
        {


            #region 放大原图

            if (e.ExtandName == "jpg")
            {
                try
                {
                    // GetImgSize gives a two-element size that is passed to setImgSrc with the key
                    // and path.
                    int[] imgWH = MediaMsgManager.GetImgSize(e.path);

                    object[] objects = { e.key, e.path, imgWH[0], imgWH[1] };

                    // The link element's ID is the media key plus "Link", so clicking the image
                    // opens the downloaded file.
                    object[] objectsLink = { e.key + "Link", e.path };

                    Task.RunOnControlThread(this, new MethodInvoker(delegate()
                    {
                        this.Web_Content.Document.InvokeScript("setImgSrc", objects);
                        this.Web_Content.Document.InvokeScript("setLink", objectsLink);
                        string currentHtml = this.Web_Content.HtmlContent;
                    }));

                }
                catch (Exception)
                {
                    // Fallback size and error image used when the downloaded file cannot be
                    // measured.
                    int[] imgWH = { 150, 100 };

                    string path = AppDomain.CurrentDomain.BaseDirectory + "img\\ImgError.jpg";

                    object[] objects = { e.key, path, imgWH[0], imgWH[1] };
                    object[] objectsLink = { e.key + "Link", path };
                    Task.RunOnControlThread(this, new MethodInvoker(delegate()
                    {
                        this.Web_Content.Document.InvokeScript("setImgSrc", objects);
                        this.Web_Content.Document.InvokeScript("setLink", objectsLink);
                        string currentHtml = this.Web_Content.HtmlContent;
                    }));
                }


            }

            #endregion

            #region 播放语音消息 开启占位符播放

            if (e.ExtandName == "wav")
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\stop.png";
                bool isFromMonStatucIco = e.key.StartsWith("blank");

                // setTimeFun receives the element key, the stop icon path, the ID of the element's
                // text part and true to start the playing state.
                object[] scriptArgs = { e.key, path, e.key + "Text", true };

                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    // The playback key adds ".voice" to the download key so PlayerForm_PlayStopped
                    // can compare it with PlayingMediaKey.
                    PlayerForm.Play(e.path, e.key + ".voice", false);
                    this.Web_Content.Document.InvokeScript("setTimeFun", scriptArgs);
                }));
            }


            #endregion

            #region 播放视频消息 开启占位符播放

            if (e.ExtandName == "mp4")
            {
                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    // Videos play under the download key plus ".video"; true is passed where voice
                    // playback passes false.
                    PlayerForm.Play(e.path, e.key + ".video", true);
                }));


            }
            #endregion
        }

        #endregion

        #region 播放结束
        /// <summary>
        /// 播放结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PlayerForm_PlayStopped(object sender, PlayStoppedEventArgs e)
        {
            // PlayStopped is static, so stops for other keys are ignored. When a voice ends, its
            // icon is reset to play.png and the key is cleared only if the script returns true.
            // When a video ends, the key is cleared at once.
            if (e.PlayKey != this.PlayingMediaKey)//忽视其他地方停止播放
            {
                return;
            }

            //语音结束后，停止目前的消息播放状态
            if (this.PlayingMediaKey.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";

                object[] scriptArgs = { this.PlayingMediaKey.Replace(".voice", ""),
                                        path, this.PlayingMediaKey.Replace(".voice", "")+"Text", false };
                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    // The page script's return value is cast to bool, so setTimeFun has to return
                    // a boolean here.
                    bool success = (bool)this.Web_Content.Document.InvokeScript("setTimeFun", scriptArgs);
                    if (success)
                    {
                        PlayingMediaKey = string.Empty;
                    }
                })); 
            }
            else if (this.PlayingMediaKey.EndsWith(".video"))
            {
                PlayingMediaKey = string.Empty;
            }

        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 处理js事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Web_Content_ElementClickEvent(object sender, ElementClickEventArgs e)
        {
            #region 图片
            if (e.Url.EndsWith(".jpg"))
            {
                try
                {
                    if (e.Url.Contains("file:///"))
                    {
                        e.Url = e.Url.Replace("file:///", string.Empty).Replace("/", "\\");
                    }
                    ImageViewer.ShowImage("monitor", "监控", e.Url, "", "");
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            #endregion

            #region 语音
            // Uses the URL without its "about:" prefix as the key. Clicking the item that is
            // playing stops it; clicking another item stops the current one and starts this one;
            // with nothing playing it just starts. For example, with "m1.voice" playing, a click
            // on "m2.voice" stops m1 and starts m2.
            if (e.Url.EndsWith(".voice"))
            {
                string key = e.Url.Replace("about:", "");
                if (!string.IsNullOrEmpty(this.PlayingMediaKey))
                {
                    if (this.PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(key);
                    }
                    else
                    {
                        StopPlay(this.PlayingMediaKey);
                        StartPlay(key);
                    }
                }
                else
                {
                    StartPlay(key);
                }
            }
            #endregion

            #region 视频
            // Video clicks follow the same play, stop and switch rules as voice clicks.
            if (e.Url.EndsWith(".video"))
            {
                string key = e.Url.Replace("about:", "");
                if (!string.IsNullOrEmpty(this.PlayingMediaKey))
                {
                    if (this.PlayingMediaKey == e.Url.Replace("about:", ""))
                    {
                        StopPlay(key);
                    }
                    else
                    {
                        StopPlay(this.PlayingMediaKey);
                        StartPlay(key);
                    }
                }
                else
                {
                    StartPlay(key);
                }
            }
            #endregion

            #region 地理位置
            // Location elements pass their key to the map viewer.
            if (e.Url.EndsWith(".location"))
            {
                string path = e.Url.Replace("about:", "");
                ShowMap(path);
            }
            #endregion

            #region 链接
            // Plain http and https links are opened with the system's default handler through
            // Process.Start.
            if (e.Url.StartsWith("http://") || e.Url.StartsWith("https://"))
            {
                Process.Start(e.Url);
            }
            #endregion
            #region 打开会话
            // ".view" URLs carry a ClientID and open that chat window.
            if (e.Url.EndsWith(".view"))
            {
                ShowChatForm(e.Url.Replace(".view", ""));
            }
            #endregion

        }
        /// <summary>
        /// Opens the map viewer for a location key.
        /// </summary>
        private void ShowMap(string key)
        {
            MapViewer.Create(key);
        }
        #endregion

        #region 播放语音
        /// <summary>
        /// 开始播放
        /// </summary>
        /// <param name="key"></param>
        private void StartPlay(string key)
        {
            // Empty keys are ignored.
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            if (key.EndsWith(".voice"))
            {

                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\audioloading.gif";
                // Shows the loading animation on the voice element while the audio downloads.
                object[] objects = { key.Replace("voice", ""), path, null, null };

                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    this.Web_Content.Document.InvokeScript("setImgSrc", objects);
                }));


                string msgid = key.Replace(".voice", "");
                // The message must be in CacheMsgList; its ResultCode holds the ClientID set in
                // DisplayNewMsg. A one-message history session is built for the download request,
                // and the audio returns through FileDownloadedEvent as "wav".
                WeiXinHistoryMessageInFo msg = this.CacheMsgList.Find(n => n.ID == msgid);
                WeiXinHistorySessionInFo session = new WeiXinHistorySessionInFo()
                {
                    MessageList = new List<WeiXinHistoryMessageInFo>() { msg },
                    ClientID = msg.ResultCode,
                    AppID = msg.AppID
                };
                
                HistoryManager.GetVoice(session, key.Replace(".voice", ""), session.AppID);

                // The key is stored when the download is requested, before playback begins, so a
                // second click on the same element is handled as a stop.
                this.PlayingMediaKey = key;
            }

            if (key.EndsWith(".video"))
            {
                string msgid = key.Replace(".video", "");
                WeiXinHistoryMessageInFo msg = this.CacheMsgList.Find(n => n.ID == msgid);
                WeiXinHistorySessionInFo session = new WeiXinHistorySessionInFo()
                {
                    MessageList = new List<WeiXinHistoryMessageInFo>() { msg },
                    ClientID = msg.ResultCode,
                    AppID = msg.AppID
                };

                // A waiting window is shown under this key, then the video is requested; the mp4
                // callback starts playback.
                PlayerForm.ShowVideoWaiting(key, string.Format("来自[{0}]的视频", "监控"));
                HistoryManager.GetVideo(session, key.Replace(".video", ""), session.AppID);
                this.PlayingMediaKey = key;
            }
        }
        /// <summary>
        /// 结束播放
        /// </summary>
        /// <param name="key"></param>
        private void StopPlay(string key)
        {
            // Empty keys are ignored. For voice, the icon and the player stop use PlayingMediaKey
            // rather than the key argument; callers pass either that key or one equal to it. For
            // video only the key is cleared.
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (key.EndsWith(".voice"))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "img\\play.png";

                object[] scriptArgs = { this.PlayingMediaKey.Replace(".voice", ""), path, this.PlayingMediaKey.Replace(".voice", "") + "Text", false };
                Task.RunOnControlThread(this, new MethodInvoker(delegate()
                {
                    this.Web_Content.Document.InvokeScript("setTimeFun", scriptArgs);
                }));


                PlayerForm.Stop(PlayingMediaKey);
                this.PlayingMediaKey = string.Empty;
            }
            if (key.EndsWith(".video"))
            {
                this.PlayingMediaKey = string.Empty;
            }
        }
        #endregion

        #region 资源释放

        /// <summary>
        /// Standard dispose: releases the designer's component container when disposing, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
