/*
 * Drives a two-pane customer-chat window: the left side switches between three contact views (live
 * conversation groups, recent contacts, and a paged and filtered history search), and the
 * right-side ChatPanel shows whichever contact card is selected. The constructor builds four fixed
 * ContactCardList groups in MyContactGroupList and subscribes to ConversationCenter and
 * ShellBllGlobal events, which arrive off the UI thread and are marshalled back with
 * Task.RunOnControlThread. History searches run in the background through Task.DoAsyncTask, and
 * their results fill the single list in HistoryContactCardList[0]. A process-wide message filter
 * sends mouse-wheel input to the card list under the cursor. Commands from other modules come in
 * through ExecuteCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MineTec.ShellBLL;
using MineTec.CompanyModel.ConfigModel;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.WeiXinModel.ClientModel;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.ReportModel.FilterParam;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using Minetec.BaseUI.BaseControl.Cmb;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// Docked form that also registers itself as an application message filter, so PreFilterMessage
    /// sees every queued message of the UI thread for as long as it is registered. Registration is
    /// toggled by the constructor and SetScrollEnable.
    /// </summary>
    public class CommunicationForm : DockerForm, IMessageFilter
    {
        #region Win32 Message Code Definition

        /// <summary>
        /// Win32 mouse-move message id; PreFilterMessage raises MouseMoveHere whenever one passes
        /// through the filter.
        /// </summary>
        private const int WM_MOUSEMOVE = 0x0200;

        [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(Point pt);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern Int32 GetClassName(IntPtr hWnd, StringBuilder lpClassName, Int32 nMaxCount);

        /// <summary>
        /// SendMessage delivers a mouse-wheel message directly to a list's scroll window, so that
        /// list scrolls even when it does not have focus.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);
        #endregion

        /// <summary>
        /// Static, so every subscriber hears mouse moves from any instance's filter; it is raised
        /// with this form as sender and null event args.
        /// </summary>
        public static event EventHandler MouseMoveHere;

        #region Private properties

        /// <summary>
        /// True while the conversation-group panel is in front; PreFilterMessage and the search
        /// handler use it to choose which lists they work on.
        /// </summary>
        private bool IsMyContactShow = true;

        Image img_Check = Properties.Resources.Check;
        Image img_CheckNotify = Properties.Resources.CheckNotify;
        Image img_Notifyed = Properties.Resources.Notify;

        /// <summary>
        /// Fill-docked container that holds groups 1 to 3 of MyContactGroupList under the
        /// Top-docked waiting group; its height is the basis of the layout arithmetic in
        /// MyContactSubTitle_Btn_TitleClick.
        /// </summary>
        Panel temppanel = new Panel();
        private Panel tempHisPanel = new Panel();

        /// <summary>
        /// Fixed order set by the constructor and relied on by index everywhere: 0 waiting, 1 being
        /// served by this user, 2 online visitors, 3 visitors who left messages.
        /// </summary>
        List<ContactCardList> MyContactGroupList = new List<ContactCardList>();
        /// <summary>
        /// Holds exactly one header-less list; every history query clears and refills element 0.
        /// </summary>
        List<ContactCardList> HistoryContactCardList = new List<ContactCardList>();
        List<ContactCardList> OtherContactCardList = new List<ContactCardList>();
        List<ContactCardList> SearchContactCardList = new List<ContactCardList>();
        /// <summary>
        /// Cache of cards built by GetTempContactCard, searched by ClientID so the same contact
        /// reuses its card.
        /// </summary>
        List<ContactCard> TempContactCardList = new List<ContactCard>();
        ToolTip tooltip = new ToolTip();
        MineTec.ReportModel.FilterParam.GuestFileterParam _filterParam;
        /// <summary>
        /// Total number of matching history rows, written by the background query through its out
        /// parameter and used for the page count and the total label.
        /// </summary>
        int totalHisContact = 0;
        /// <summary>
        /// 1-based page number; the paging handlers keep it between 1 and PageTotal_HisContact,
        /// except PTurn_PageTurnned, which copies the pager's value as given.
        /// </summary>
        int PageNum_HisContact = 1;
        int PageTotal_HisContact;

        /// <summary>
        /// Card currently highlighted and shown in ChatPanel; OpenContact is the only place that
        /// changes it.
        /// </summary>
        ContactCard SelectContactCard;
        /// <summary>
        /// ClientID that an OpenContactCard command could not find yet; CardList_CardChanged opens
        /// it as soon as a matching card is added, then clears it.
        /// </summary>
        string _waittingForOpenClientID;
        /// <summary>
        /// Makes the first switch to the history view run one search; later switches keep the
        /// results already shown.
        /// </summary>
        bool _hisContactLoaded = false;
        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Pan_Contact;
        private System.Windows.Forms.Panel Pan_MyContact;
        private System.Windows.Forms.Panel Pan_HistoryContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DZImgButton Btn_HisContactFilter;
        private System.Windows.Forms.Panel Pan_Filter;
        private System.Windows.Forms.ContextMenuStrip Menu_SortList;
        private System.Windows.Forms.ToolStripMenuItem 来访时间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地理位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 性别ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关注状态ToolStripMenuItem;
        private System.Windows.Forms.Panel Pan_SearchContact;
        private ComboBoxEx Cmb_FilterList;
        private DZButton Btn_OrderType;
        private System.Windows.Forms.ToolTip Tip_OrderButton;
        private BorderPanel Pan_Pager;
        private DZLable Lab_TotalCount;
        private System.Windows.Forms.Label Lab_NoResult;
        private System.Windows.Forms.Panel Pan_PagerNew;
        private DZLable Lab_TotalCountNew;
        private DZLable Lab_HisContactInfoNew;
        private DZButton Btn_LPageNew;
        private DZButton Btn_FPageNew;
        private DZButton Btn_PPageNew;
        private DZButton Btn_NPageNew;
        private System.Windows.Forms.Panel Pan_RecentContact;
        private ContactCardList RecentContactCardList;
        private DZImgButton Btn_MyContact;
        private DZImgButton Btn_RecentContact;
        private DZImgButton Btn_OnlineContact;
        private ChatPanel ChatPanel;
        private DZPageTurnner PTurn;
        #endregion

        #region Constructors
        /// <summary>
        /// Wires events, builds the four conversation groups and the hidden scroll lists, and
        /// starts background initialization. Everything after InitializeComponent sits in one try
        /// block, so an exception is only recorded and every step after it is skipped.
        /// </summary>
        public CommunicationForm()
        {
            InitializeComponent();
           
            try
            {
                // Load fires after construction, when the groups built below exist, so
                // CommunicationForm_Load can index MyContactGroupList safely.
                Load += CommunicationForm_Load;
                #region Event Register

                Btn_MyContact.Click += Btn_MyContact_Click;
                // The button stored as Btn_OnlineContact opens the history view, not an online
                // list.
                Btn_OnlineContact.Click += Btn_HisContact_Click;
                Btn_RecentContact.Click += Btn_RecentContact_Click;
                Pan_MyContact.SizeChanged += Pan_MyContact_SizeChanged;
                

                #endregion

                #region SkinChanged
                BackColor = ColorTranslator.FromHtml("#e2e2e2");
                Pan_HistoryContact.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                Pan_MyContact.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                Pan_RecentContact.BackColor = ColorTranslator.FromHtml("#f7f7f7");
                #endregion

                #region HisContact Events
                Cmb_FilterList.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Btn_HistoryContactSearch_Click);
                Btn_HisContactFilter.Click += new EventHandler(Btn_HisContactFilter_Click);
                PTurn.PageTurnned += new EventHandler(PTurn_PageTurnned);
                PTurn.Btn_Turn.Click += new EventHandler(Btn_Turn_Click);
                Btn_OrderType.Click += new EventHandler(Btn_OrderType_Click);
                // Starting filter used until a preset or custom filter replaces it.
                FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
                #endregion
                
                //当鼠标移动时，发送鼠标位置，根据此位置，再判断是否需要滚动滚动条
                Application.RemoveMessageFilter(this);
                // Removing first keeps this instance registered at most once, since adding the
                // same filter twice would deliver each message to it twice.
                Application.AddMessageFilter(this);

                // These events are raised by the conversation layer; both handlers marshal back to
                // the UI thread before touching controls.
                ConversationCenter.Instance.GotNewTransferConversation += new EventHandler<ConversationEventArg>(Instance_GotNewTransferConversation);
                ConversationCenter.Instance.ConversationAdded += new EventHandler<ConversationEventArg>(Instance_ConversationAdded);
                ShellBllGlobal.UserLogOff += new EventHandler(ShellBllGlobal_UserLogOff);
                ShellBllGlobal.GetNotifyEvent += new EventHandler(ShellBllGlobal_GetNotifyEvent);


                RecentContactCardList.Btn_ContactTitle.Text = "最近联系";
                // Clicks on any card list, this one included, go to Cclist_Card_Click, which makes
                // the card the selected conversation.
                RecentContactCardList.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);

                #region Tooltip
                tooltip.SetToolTip(Btn_MyContact, "我的对话");
                tooltip.SetToolTip(Btn_RecentContact, "最近联系");
                tooltip.SetToolTip(Btn_OnlineContact, "联系人");
                #endregion

                // User and conversation data load off the UI thread while a waiting message is
                // shown; the groups built below fill in as that data arrives.
                Task.DoAsyncTask(delegate
                {
                    UserManager.Instance.Initialize();
                    ConversationCenter.Instance.Initialize();
                },null,"   加载中，请稍候...");
                #region temppanel component

                ContactCardList waitingGuest = new ContactCardList();
                // MyContactGroupList is still empty here, so this is 0 * 30 = 0; the Top docking
                // set later decides the real position anyway.
                waitingGuest.Top =  MyContactGroupList.Count * 30 ;
                waitingGuest.Left = 0;
                waitingGuest.Width = this.Pan_MyContact.Width;
                waitingGuest.Height = 30;
                waitingGuest.MaximumSize = new System.Drawing.Size(280, 192);
                // Must be added first: index 0 is the waiting group in every lookup by index.
                MyContactGroupList.Add(waitingGuest);
                waitingGuest.Btn_TitleClick += MyContactSubTitle_Btn_TitleClick;
                waitingGuest.Card_Click += Cclist_Card_Click;
                waitingGuest.Btn_ContactTitle.Text = "等待接待";
                waitingGuest.Lab_ContactCount.ForeColor = ColorTranslator.FromHtml("#f63030");
                waitingGuest.Pic_State.Visible = true;
                waitingGuest.GroupType = ConversationState.Waitting;
                waitingGuest.GroupUserID = string.Empty;
                // The same flag is set on groups 0, 1 and 2 but not on the message group; it is
                // passed through to ContactCardList.
                waitingGuest.IsDealNotify = true;
                
                // Index 1; the group that notifications, OpenContactCard and CardChanged work on.
                // Its Top of 1 sits just under temppanel's upper edge.
                ContactCardList opened = new ContactCardList();
                opened.Width = this.Pan_MyContact.Width;
                opened.Height = 30;
                opened.Top = 1;
                opened.Left = 0;
                MyContactGroupList.Add(opened);
                opened.Btn_TitleClick += MyContactSubTitle_Btn_TitleClick;
                opened.Btn_ContactTitle.Text = "正在接待";
                opened.Card_Click += Cclist_Card_Click;
                opened.GroupType = ConversationState.Doing;
                opened.GroupUserID = ShellBllGlobal.User.UserID;
                opened.IsDealNotify = true;
                // Only this group reports added cards, so a pending _waittingForOpenClientID is
                // only resolved when the contact appears among the conversations being served.
                opened.CardChanged += new EventHandler<CardChangeEventArgs>(CardList_CardChanged);
                
                // Index 2, with its header placed 31 px below group 1's header (Top 32 against 1).
                ContactCardList onlineGuest = new ContactCardList();
                onlineGuest.Width = this.Pan_MyContact.Width;
                onlineGuest.Width = this.Pan_MyContact.Width;
                onlineGuest.Height = 30;
                onlineGuest.Top = 32;
                onlineGuest.Left = 0;
                MyContactGroupList.Add(onlineGuest);
                onlineGuest.Btn_TitleClick += MyContactSubTitle_Btn_TitleClick;
                onlineGuest.Btn_ContactTitle.Text = "在线访客";
                onlineGuest.Card_Click += Cclist_Card_Click;
                onlineGuest.GroupType = ConversationState.Online;
                onlineGuest.GroupUserID = string.Empty;
                onlineGuest.IsDealNotify = true;

                // Index 3, header at Top 63, one more 31 px step down. It is flagged as the
                // left-message group and has no GroupType set.
                ContactCardList leaveMessageContact = new ContactCardList();
                leaveMessageContact.Width = this.Pan_MyContact.Width;
                leaveMessageContact.Height = 30;
                leaveMessageContact.Top = 63;
                leaveMessageContact.Left = 0;
                MyContactGroupList.Add(leaveMessageContact);
                leaveMessageContact.Btn_TitleClick += MyContactSubTitle_Btn_TitleClick;
                leaveMessageContact.Btn_ContactTitle.Text = "留言访客"; //只需要展示数量
                leaveMessageContact.Card_Click += Cclist_Card_Click;
                leaveMessageContact.GroupUserID = string.Empty;
                leaveMessageContact.IsIsLeaveMessage = true;
                leaveMessageContact.GetAllLeaveMessageContact();
               
               

                // Groups 1 to 3 live inside temppanel and are positioned by explicit Top values;
                // group 0 stays outside it.
                temppanel.Controls.Add(opened);
                temppanel.Controls.Add(leaveMessageContact);
                temppanel.Controls.Add(onlineGuest);
                Pan_MyContact.Controls.Add(temppanel);
                // Added after temppanel, the waiting group sits behind it in z-order, and WinForms
                // docks controls from the back forward. So the Top dock is laid out first and
                // temppanel's Fill takes the space left below it.
                Pan_MyContact.Controls.Add(waitingGuest);
               
                waitingGuest.Dock = DockStyle.Top;
                temppanel.Dock = DockStyle.Fill;
                #endregion


                // The recent list behaves like the served group (Doing state, current user) but
                // loads the recent-contact set instead.
                RecentContactCardList.GroupType = ConversationState.Doing;
                RecentContactCardList.GroupUserID = ShellBllGlobal.User.UserID;
                RecentContactCardList.IsShowRecentContact = true;
                RecentContactCardList.GetAllRecentContact();
                #region tempHisPanel component

                //此面板是隐藏的，只是为了能滚动
                ContactCardList tempHisCList = new ContactCardList();
                // Header-less list used to show history search results; Top and Bottom anchors let
                // it stretch with the panel's height.
                tempHisCList.Width = this.Pan_HistoryContact.Width;
                tempHisCList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                tempHisCList.HideHeader();
                tempHisCList.Left = 0;
                HistoryContactCardList.Add(tempHisCList);
                tempHisCList.Btn_TitleClick += OnlineContactSubTitle_Btn_TitleClick;
                tempHisCList.Card_Click += Cclist_Card_Click;
                this.Pan_HistoryContact.Controls.Add(tempHisCList);
                // Works out to Pan_Filter.Height: with the designer's 40 px filter bar, -30 + 40 +
                // 30 = 40, so the list starts just below the bar.
                tempHisCList.Top = -30 + Pan_Filter.Height + 30; //30 代表隐藏了tempHisPanel的标题栏是30px的高
                // The filter bar is kept above the result list in z-order so the list never covers
                // it.
                this.Pan_Filter.BringToFront();
                #endregion

                #region temppanel component

                //此面板是隐藏的，只是为了能滚动
                ContactCardList searchCClist = new ContactCardList();
                // Same pattern as the history list: a single header-less list that fills the
                // search panel and is reached through SearchContactCardList[0].
                searchCClist.Width = this.Pan_SearchContact.Width;
                searchCClist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                searchCClist.HideHeader();
                searchCClist.Left = 0;
                SearchContactCardList.Add(searchCClist);
                searchCClist.Card_Click += Cclist_Card_Click;

                Pan_SearchContact.Controls.Add(searchCClist);
                searchCClist.Top = 0;
                #endregion


                #region 右侧聊天窗口
                // ChatPanel is set up synchronously before the background initialization below
                // runs.
                this.ChatPanel.Initialize();
                Task.DoAsyncTask(delegate
                {
                    ConversationCenter.Instance.Initialize();
                },null,"   加载中，请稍候...");
                #endregion
            }
            catch (Exception ex)
            {
                // Failures during construction are only recorded; the form still opens, possibly
                // partly wired.
                MyException.Record(ex);
            }
        }

        #endregion

        private void CardList_CardChanged(object sender, CardChangeEventArgs e)
        {
            // Fires for cards added to the served group (index 1). A card is opened only when it
            // is being added, a ClientID is pending, and it matches; clearing the pending id first
            // makes this happen once.
            if (e.IsAdd && !string.IsNullOrEmpty(_waittingForOpenClientID) && (e.Card.Tag as Conversation).ClientID == _waittingForOpenClientID)
            {
                _waittingForOpenClientID = string.Empty;
                OpenContact(e.Card);
            }
        }

        private void CommunicationForm_Load(object sender, EventArgs e)
        {
            // Selects the conversation view, expands the waiting group (index 0) and lays out the
            // served group (index 1). Null event args mean the waiting group is only expanded,
            // never collapsed, by this call. Then the history filter list is loaded.
            Btn_MyContact_Click(null, null);
            MyContactSubTitle_Btn_TitleClick(MyContactGroupList[0], null);
            MyContactSubTitle_Btn_TitleClick(MyContactGroupList[1], null);
            LoadSearchFilters();
        }

        private GuestFileterParam FilterParam
        {
            get { return _filterParam; }
            set { _filterParam = value; }
        }

        #region CommandExecute
        public override void ExecuteCommand(string command, object parameter)
        {
            // Commands are matched by exact name; unknown commands do nothing. The three Open
            // commands ignore a null, non-string or empty parameter.
            if (command == "OpenContactCard")
            {
                if (parameter != null && parameter is string && !string.IsNullOrEmpty((string)parameter))
                {
                    string contactId = (string)parameter;
                    // In mini mode the chat opens in its own window for a conversation that
                    // already exists; an unknown id does nothing.
                    if (ShellBllGlobal.IsMiniMode) {
                        Conversation conversation = ConversationCenter.Instance.Conversations.Find(n => n.ClientID == contactId);
                        if (conversation == null) return;

                         ChatFormContainer.OpenChatForm(conversation);
                         return;
                    }
                    bool isOpened = false;
                    // Defaults to the served group, so that group is expanded when no group owns
                    // the contact yet.
                    ContactCardList targetCardList = MyContactGroupList[1];
                    // Groups are tried in index order and the first one that finds and clicks a
                    // card with this id wins.
                    foreach (ContactCardList cardList in MyContactGroupList) {
                        if (cardList.InvokeContactCardClick(contactId)) {
                            targetCardList = cardList;
                            isOpened = true;
                            break;
                        }
                    }

                    if (!isOpened) {
                        // The contact has no card yet, so its id is parked until
                        // CardList_CardChanged sees it added to the served group.
                        _waittingForOpenClientID = contactId;
                    }

                    // Modal dialogs are closed first because they would block the main window that
                    // is about to be shown and focused.
                    closeAllDialog();
                    ShellBllGlobal.AddCacheCommand("Shell", "show", null);//无论如何都要显示
                    if (!IsMyContactShow) {
                        Btn_MyContact_Click(null, null);
                    }
                    // Expands the group that owns the card; with null event args the waiting group
                    // is only expanded, never collapsed.
                    MyContactSubTitle_Btn_TitleClick(targetCardList, null); 
                }
            }
            else if (command == "OpenChatWindow")
            {
                if (parameter != null && parameter is string && !string.IsNullOrEmpty((string)parameter))
                {
                    string contactId = (string)parameter;
                    // Reuses the live conversation when one exists; otherwise it builds one from
                    // the visitor data. Each call opens a new ChatForm.
                    Conversation conversation = ConversationCenter.Instance.Conversations.Find(n => n.ClientID == contactId);
                    if (conversation == null)
                    {
                        conversation = new Conversation(ConversationCenter.Instance.GetWeiXinClientInfo(contactId));
                    }

                    ChatForm chatForm = new ChatForm(conversation);
                    chatForm.Show();
                }
            }
            else if (command == "OpenHistoryChatWindow")
            {
                if (parameter != null && parameter is string && !string.IsNullOrEmpty((string)parameter))
                {
                    // The parameter takes the form "clientId#appId": "abc#wx1" gives contactId
                    // "abc" and appID "wx1".
                    string contactId = ((string)parameter).Split('#')[0];
                    string appID = ((string)parameter).Split('#')[1];
                    Conversation conversation = ConversationCenter.Instance.Conversations.Find(n => n.ClientID == contactId);
                    if (conversation == null)
                    {
                        // Only reached when no live conversation exists. A null lookup shows a
                        // message box and stops before any window opens.
                        WeiXinClientInFo clientInfo = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(contactId, appID, false);
                        if (clientInfo != null)
                        {
                            conversation = new Conversation(clientInfo,appID);
                        }
                        else {
                            DZMessageBox.Show("无法打开聊天窗口,因为查不到此访客信息", "", MessageBoxButtons.OK, false);
                            return;
                        }
                    }

                    ChatFormContainer.OpenChatForm(conversation);
                }
            }
            else if (command == "UpdateReply")
            {
               
                // The reply list is refreshed on this form's UI thread because the command can
                // come from another thread.
                Task.RunOnControlThread(this, delegate {
                    ReplyView.RefreshReplys();
                });

            }
        }

        /// <summary>
        /// 关闭弹出的对话框
        /// </summary>
        private void closeAllDialog()
        {
            // Closing a form removes it from Application.OpenForms, so modal forms are gathered
            // first and closed in a second loop rather than while that collection is being
            // enumerated.
            List<Form> formList = new List<Form>();
            foreach (Form frmOpen in Application.OpenForms)
            {
                if (frmOpen.Modal)
                {
                    formList.Add(frmOpen);
                }
            }

            foreach (Form form in formList)
            {
                form.Close();
            }
        }
        #endregion

        #region FlowChanged

        void ShellBllGlobal_FlowChanged(object sender, FlowChangedEventArgs e)
        {
        }
        #endregion

        #region Notify Events

        //通过聊天模块点击新访客通知
        void ShellBllGlobal_GetNotifyEvent(object sender, EventArgs e)
        {
            // Takes the top card of the served group (index 1). When there is one, the view
            // switches to conversations, that group is expanded and the card opened. The shell
            // notification is stopped in every case, even when the group is empty.
            ContactCard newContact = MyContactGroupList[1].GetTopCard();
            if (newContact != null) {
                if (!IsMyContactShow) {
                    Btn_MyContact_Click(null,null);
                }

                MyContactSubTitle_Btn_TitleClick(MyContactGroupList[1], null);
                OpenContact(newContact);
            }

            ShellBllGlobal.StopNotify();
        }
        #endregion
        
        void ShellBllGlobal_UserLogOff(object sender, EventArgs e)
        {
        }

       

        void Instance_GotNewTransferConversation(object sender, ConversationEventArg e)
        {
            // One notification per transferred conversation; each is created on the UI thread
            // because the event may be raised elsewhere.
            foreach (Conversation conversation in e.Conversations)
            {
                Task.RunOnControlThread(this, delegate
                {
                    NotifyForms.NotifyFormManager.CreatNotify(conversation);
                });
            }
        }

        void Instance_ConversationAdded(object sender, ConversationEventArg e)
        {
            foreach (Conversation conversation in e.Conversations)
            {
                
                // Only the open conversation matters: when a conversation with the selected card's
                // ClientID is added, ChatPanel is given the new instance on the UI thread.
                if (SelectContactCard != null && (SelectContactCard.Tag as Conversation).ClientID ==  conversation.ClientID) {
                    Task.RunOnControlThread(this, delegate
                    {
                         ChatPanel.SetConversation(conversation);
                    });
                }
            }
        }

        #region HisContactEvents

        /// <summary>
        /// 处理收到的筛选文件改变事件
        /// </summary>
        private void Cmb_FilterList_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // Picks an action by the item's title. "自定义" opens the filter dialog; the three
            // favorites headers only reset the selection to index 0; "新建过滤条件" resets the filter
            // and opens the dialog; the teamwork preset lists locally known contacts. Any other
            // item has its encoded Content decoded into a filter.
            FilterConfigInFo selectedValue = Cmb_FilterList.SelectedItem as FilterConfigInFo;
            if (selectedValue == null) return;
            if (selectedValue.Title == "自定义")
            {
                Btn_HisContactFilter_Click(null, null);
                return;
            }
            if (selectedValue.Title == "我的收藏" || selectedValue.Title == "共享收藏" || selectedValue.Title == "默认收藏")
            {
                Cmb_FilterList.SelectedIndex = 0;
                return;
            }
            if (selectedValue.Title == "新建过滤条件") {
                Cmb_FilterList.SelectedIndex = 0;
                FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
                Btn_HisContactFilter_Click(null, null);
                return;
            }

            // Preset titles carry four leading spaces, as built in GenerateDefaultFilters, so the
            // comparison has to include them.
            if (selectedValue.Title == "    协作的访客") {
                showTeamworkContact();
                return;
            }

            GuestFileterParam fileterParam = new MineTec.ReportModel.FilterParam.GuestFileterParam();
            fileterParam.ToDecode(selectedValue.Content);
            if (fileterParam != null)
            {
                // This preset's window is the two hours starting 48 hours ago: at 10:00 now it
                // runs from 10:00 to 12:00 two days earlier.
                if (selectedValue.Title == "    需要现在邀请的访客") {
                    fileterParam.StartTime = DateTime.Now.AddDays(-2);
                    fileterParam.EndTime = DateTime.Now.AddDays(-2).AddHours(2);
                }
                FilterParam = fileterParam;
                Cmb_FilterList.ToolTip = selectedValue.Remark;
                UpdateOrderState(fileterParam.OrderByName);
                // A null sender, as in the call from LoadSearchFilters, only sets the filter,
                // tooltip and sort icon. Any real selection also resets to page 1 and searches
                // with the keyword cleared.
                if (sender != null)
                {
                    PageNum_HisContact = 1;
                    SearchHisContact(true);
                }
            }
        }

        private void showTeamworkContact() {
            // Filled from the in-memory recent contacts whose UserIDList is not empty, with no
            // server query and no paging update.
            Lab_NoResult.Hide();
            HistoryContactCardList[0].RemoveAll();
            List<Conversation> teamworkContacts = ConversationCenter.Instance.GetAllRecentContact().FindAll(n => !string.IsNullOrEmpty(n.UserIDList));
            HistoryContactCardList[0].AddContacts(teamworkContacts);
            // The list height is the panel height less 80 px: with the designer's 555 px panel
            // that is 475.
            HistoryContactCardList[0].ShowContent(this.Pan_HistoryContact.Height - 35 - 45, false);
        }

        /// <summary>
        /// 打开过滤窗口
        /// </summary>
        private void Btn_HisContactFilter_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current filter. It is told the current favorite name
            // unless the combo shows the prompt, a favorites header or "自定义".
            HisContactFilterForm filterForm = new HisContactFilterForm(FilterParam);
            //下拉框在应用默认过滤后，若点击"过滤"，不应该显示"默认过滤"
            if (Cmb_FilterList.Text != "请选择过滤条件" && Cmb_FilterList.Text != "我的收藏" && Cmb_FilterList.Text != "共享收藏"
                && Cmb_FilterList.Text != "默认收藏" && Cmb_FilterList.Text != "自定义")
            {
                filterForm.SelectedFavoriteItem = Cmb_FilterList.Text.Trim();
            }
            DialogResult dr = filterForm.ShowDialog(this);    
            //若过滤条件改变了，则重新加载收藏条目
            if (filterForm.ValueChanged)
            {
                // Favorites may have been saved or deleted in the dialog even when it was
                // cancelled, so the list is reloaded whenever ValueChanged is set.
                LoadSearchFilters();
            }
            if (dr == DialogResult.OK)
            {
                //选择过滤条件时,若选择的不是收藏，而是自定义时会刷新一次数据，此时显示默认访客。
                Cmb_FilterList.SelectedItemChanged -= Cmb_FilterList_SelectedItemChanged;
                // The handler is detached while Text changes so any SelectedItemChanged this
                // raises does not decode a preset over the filter just taken from the dialog.
                FilterParam = filterForm.Filter;
                if (!string.IsNullOrEmpty(filterForm.SelectedFavoriteItem))
                {
                    Cmb_FilterList.Text = "    " + filterForm.SelectedFavoriteItem;
                }
                else
                {
                    Cmb_FilterList.Text = "自定义";
                }
                Cmb_FilterList.SelectedItemChanged += Cmb_FilterList_SelectedItemChanged;
                // A search runs only when the dialog asks for one, starting at page 1 with the
                // keyword cleared; the tooltip then shows the dialog's summary text.
                if (filterForm.SearchRequired)
                {
                    PageNum_HisContact = 1;
                    SearchHisContact(true);
                    Cmb_FilterList.ToolTip = filterForm.FilterText;
                }
            }

        }

        /// <summary>
        /// 重新加载搜索筛选
        /// </summary>
        private void LoadSearchFilters()
        {
            #region 收藏过滤条件
            //清空选择项
            Cmb_FilterList.Items.Clear();

            // The items are cleared on the UI thread; the new list is built in the background in
            // this order: "自定义", the "默认收藏" header, the built-in presets, then this user's
            // favorites under "我的收藏" and other users' shared favorites under "共享收藏". Saved
            // favorites are indented with four spaces to sit under their header.
            Task.DoAsyncTask(delegate
           {
               List<FilterConfigInFo> filters = new SearchFilterManager().GetSearchFilters();
               List<FilterConfigInFo> dataSource = new List<FilterConfigInFo>();
               dataSource.Add(new FilterConfigInFo() { Title = "自定义" });
               dataSource.Add(new FilterConfigInFo() { Title = "默认收藏" });
               GenerateDefaultFilters(dataSource);

               if (filters != null && filters.Count > 0) {
                
                   // Only saved filters of the WeiXinHistory type are offered. A header is added
                   // only when at least one favorite falls under it.
                   filters = filters.FindAll(x => x.FilterConfigType == FilterConfigTypeOption.WeiXinHistory);
                   //列出我的收藏
                   if (filters.Find(x => x.BelongUserID == ShellBllGlobal.User.UserID) != null)
                    {
                       dataSource.Add(new FilterConfigInFo() { Title = "我的收藏" });
                       foreach (FilterConfigInFo conItem in filters.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID)) {
                           conItem.Title = "    " + conItem.Title;

                           dataSource.Add(conItem); ;
                       }
                   }

                   //列出共享收藏
                   if (filters.Find(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare == true) != null) {
                       dataSource.Add(new FilterConfigInFo() { Title = "共享收藏" });
                       foreach (FilterConfigInFo conItem in filters.FindAll(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare == true)) {
                           conItem.Title = "    " + conItem.Title;
                           dataSource.Add(conItem); 
                       }
                   }
               }

               // Binding and selection happen back on the UI thread. The default preset is applied
               // with a null sender, so the filter is set without a search.
               Task.RunOnControlThread(this, delegate { 
                   Cmb_FilterList.DisplayMember = "Title";
                   Cmb_FilterList.DataSource = dataSource;
                   Cmb_FilterList.Text = "    今日我的访客";
                   Cmb_FilterList_SelectedItemChanged(null, null); //默认展示今日我的访客

                   // Removing before adding keeps exactly one subscription per event however many
                   // times this method runs.
                   Cmb_FilterList.SelectedItemChanged -= Cmb_FilterList_SelectedItemChanged;
                   Cmb_FilterList.IsExpandedChanged -= Cmb_FilterList_IsExpandedChanged;
                   Cmb_FilterList.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_FilterList_SelectedItemChanged);
                   Cmb_FilterList.IsExpandedChanged += Cmb_FilterList_IsExpandedChanged;
                   
               });
           },null,"   加载中，请稍候...");


            #endregion
        }
        //将建议的检索条件生成conditionModel，并添加到list中
        void GenerateDefaultFiltersOld(List<FilterConfigInFo> list)
        {
            #region 常用条件
            //今日访客
            FilterConfigInFo condition1 = new FilterConfigInFo();
            // Builds nine preset filters, each storing an encoded GuestFileterParam in Content and
            // a display text in Remark. Times are fixed when this runs, so the 48-hour windows are
            // relative to that moment, not to when the preset is picked.
            condition1.Title = "    今日我的访客";
            condition1.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Today, UserID = ShellBllGlobal.User.UserID }.ToEncode();
            condition1.Remark = "搜索：来访时间：今天 | 用户：" + ShellBllGlobal.User.UserName;

            //48小时内留言访客
            FilterConfigInFo condition2 = new FilterConfigInFo();
            condition2.Title = "    48小时内留言访客";
            condition2.Content = new GuestFileterParam() { GuestSubscribe = 4, StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now, FilterTime = FilterTimeOption.Custom }.ToEncode();
            condition2.Remark = "搜索：来访时间距离当前小于48小时 | 访客类型：留言访客";

            //48小时内错失访客
            FilterConfigInFo condition3 = new FilterConfigInFo();
            condition3.Title = "    48小时内错失访客";
            condition3.Content = new GuestFileterParam() { GuestSubscribe = 6, StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now, FilterTime = FilterTimeOption.Custom }.ToEncode();
            condition3.Remark = "搜索：来访时间距离当前小于48小时 | 访客类型：错失访客";

            //48小时以上留言访客
            FilterConfigInFo condition4 = new FilterConfigInFo();
            condition4.Title = "    48小时外留言访客";
            // The lower bound of 1900-01-01 makes this window open-ended into the past, ending 48
            // hours before now.
            condition4.Content = new GuestFileterParam() { GuestSubscribe = 4, StartTime = DateTime.Parse("1900-01-01"), EndTime = DateTime.Now.AddDays(-2), FilterTime = FilterTimeOption.Custom }.ToEncode();
            condition4.Remark = "搜索：来访时间距离当前大于48小时 | 访客类型：留言访客";


            //48小时可邀请访客
            FilterConfigInFo condition5 = new FilterConfigInFo();
            condition5.Title = "    48小时可邀请访客";
            condition5.Content = new GuestFileterParam() { GuestStatus = 1, FilterTime = FilterTimeOption.All, GuestSubscribe = 1 }.ToEncode();
            condition5.Remark = "搜索：48小时之内可以邀请的访客";

            //点了菜单错失访客
            FilterConfigInFo condition6 = new FilterConfigInFo();
            condition6.Title = "    点了菜单错失访客";
            condition6.Content = new GuestFileterParam() { GuestSubscribe = 3 }.ToEncode();
            condition6.Remark = "搜索：访客类型：意向访客";

            //首次来访错失访客
            FilterConfigInFo condition7 = new FilterConfigInFo();
            condition7.Title = "    首次来访错失访客";
            condition7.Content = new GuestFileterParam() { GuestSubscribe = 6,MinSessionTotal=1 }.ToEncode();
            condition7.Remark = "搜索：访客类型：首次访问";


            //两天以内的访客 
            FilterConfigInFo condition8 = new FilterConfigInFo();
            condition8.Title = "    两天以内的访客";
            condition8.Content = new GuestFileterParam() { StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now, FilterTime = FilterTimeOption.Custom }.ToEncode();
            condition8.Remark = "搜索：来访时间距离当前小于48小时";

            //我的跟进访客
            FilterConfigInFo condition9 = new FilterConfigInFo();
            condition9.Title = "    我要跟进访客";
            condition9.Content = new GuestFileterParam() { StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now.AddDays(-2).AddHours(2), FilterTime = FilterTimeOption.Custom }.ToEncode();
            condition9.Remark = "搜索：来访时间距离当前46小时到48小时";
            #endregion

            // Presets appear in the drop-down in this order.
            list.Add(condition1);
            list.Add(condition2);
            list.Add(condition3);
            list.Add(condition4);
            list.Add(condition5);
            list.Add(condition6);
            list.Add(condition7);
            list.Add(condition8);
            list.Add(condition9);
        }

        /// <summary>
        /// 将建议的检索条件生成conditionModel，并添加到list中
        /// </summary>
        /// <param name="list"></param>
        void GenerateDefaultFilters(List<FilterConfigInFo> list)
        {
            #region 常用条件
            //今日访客
            FilterConfigInFo condition1 = new FilterConfigInFo();
            // Adds the built-in presets to the drop-down source. Titles start with four spaces,
            // and Cmb_FilterList_SelectedItemChanged matches several of them by that exact text.
            condition1.Title = "    今日我的访客";
            // Only this preset is limited to the logged-in user and to today, and
            // LoadSearchFilters selects it by default.
            condition1.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Today, UserID = ShellBllGlobal.User.UserID }.ToEncode();
            condition1.Remark = "搜索：来访时间：今天 | 用户：" + ShellBllGlobal.User.UserName;

            //今日访客 有预分配 未邀请
            FilterConfigInFo condition0 = new FilterConfigInFo();
            condition0.Title = "    我的新分配访客";
            condition0.Content = new GuestFileterParam() { UserID = ShellBllGlobal.User.UserID, ShareGuest = false, GuestStatus = 6 }.ToEncode();
            condition0.Remark = "搜索：我的新分配访客"; 

            //未沟通访客
            FilterConfigInFo condition19 = new FilterConfigInFo();
            condition19.Title = "    未沟通访客";
            condition19.Content = new GuestFileterParam() { GuestSubscribe = 2 }.ToEncode();
            condition19.Remark = "搜索：访客关注公众号到现在，访客和客服双方都没有说过话 | 访客类型：未沟通访客";


            //留言访客
            FilterConfigInFo condition14 = new FilterConfigInFo();
            condition14.Title = "    留言访客";
            condition14.Content = new GuestFileterParam() { GuestSubscribe = 4, }.ToEncode();
            condition14.Remark = "搜索：客说话或呼叫客服，不论有没有所属 | 访客类型：留言访客";

            //48小时可邀请访客 
            FilterConfigInFo condition17 = new FilterConfigInFo();
            condition17.Title = "    可邀请访客";
            condition17.Content = new GuestFileterParam() { GuestStatus = 3, FilterTime = FilterTimeOption.All, GuestSubscribe = -1 }.ToEncode();
            condition17.Remark = "搜索：48小时之内有通信的访客";

            //48小时以内需要跟进的访客
            FilterConfigInFo condition20 = new FilterConfigInFo();
            // Only the last two presets set an ID; both store the same GuestStatus 5 content.
            // Selection of either is handled by title, not by this ID.
            condition20.ID = "needForward";
            condition20.Title = "    需要现在邀请的访客";
            condition20.Content = new GuestFileterParam() {GuestStatus = 5 }.ToEncode();
            condition20.Remark = "搜索：上次来访时间距当前46至48小时的访客 ";
            #endregion

            //协同的列表

            FilterConfigInFo condition21 = new FilterConfigInFo();
            condition21.ID = "teamwork";
            condition21.Title = "    协作的访客";
            condition21.Content = new GuestFileterParam() { GuestStatus = 5 }.ToEncode();
            condition21.Remark = "搜索：上次来访时间距当前46至48小时的访客 ";
            // The list order here sets the drop-down order, and condition1 comes first even though
            // condition0 was built before it.
            list.Add(condition1);
            list.Add(condition0);
            list.Add(condition19); 
            list.Add(condition14);
            list.Add(condition17);
            list.Add(condition20);
            list.Add(condition21);
          
        }
        
        private void Cmb_FilterList_IsExpandedChanged(object sender, EventArgs e)
        {
            // While the drop-down is open the wheel filter is removed, so wheel input reaches the
            // drop-down instead of being forwarded to a contact list.
            if (Cmb_FilterList.IsExpanded)
            {
                SetScrollEnable(false);
            }
            else
                SetScrollEnable(true);
        }

        /// <summary>
        /// 排序图标点击时，显示出排序菜单
        /// </summary>
        private void Btn_OrderType_Click(object sender, EventArgs e)
        {
            // The sort menu opens directly under the button, its top-left corner at the button's
            // bottom-left.
            Menu_SortList.Show(this.Btn_OrderType, new Point(0, Btn_OrderType.Height));
        }
        //尾页

        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            // Jumps straight to the last known page; after a search with no results that is page
            // 0.
            PageNum_HisContact = PageTotal_HisContact;
            SearchHisContact(false);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            // Moves forward only while below the page count, but searches again even at the last
            // page.
            if (PageNum_HisContact < PageTotal_HisContact)
                PageNum_HisContact++;
            SearchHisContact(false);
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            // Stops at page 1 but still searches again.
            if (PageNum_HisContact > 1)
                PageNum_HisContact--;
            SearchHisContact(false);
        }

        /// <summary>
        /// 首页
        /// </summary>
        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            PageNum_HisContact = 1;
            SearchHisContact(false);
        }

        //跳转页
        private void Btn_Turn_Click(object sender, EventArgs e)
        {
            // Ignores a requested page equal to the current one or outside
            // 1..PageTotal_HisContact, so no needless or empty query is made.
            int tmpCurrentPage = PTurn.GetPageNum();
            if (tmpCurrentPage == PageNum_HisContact)
            { return; }
            if (tmpCurrentPage > PageTotal_HisContact)
            { return; }
            if (tmpCurrentPage < 1)
            { return; }
            PageNum_HisContact = tmpCurrentPage;
            SearchHisContact(false);
        }

        private void PTurn_PageTurnned(object sender, EventArgs e)
        {
            // Takes the pager's new page number as given and searches without clearing the
            // keyword.
            PageNum_HisContact = PTurn.NewPageNum;
            SearchHisContact(false);
        }

        /// <summary>
        /// 点击搜索图标，按关键字搜索访客
        /// </summary>
        private void Btn_HistoryContactSearch_Click(object sender, EventArgs e)
        {
            // The conversation view hands off to SearchSessionContact. In the history view an
            // empty keyword falls back to the "    留言访客" preset, which searches when sender is not
            // null. Otherwise the search starts at page 1 with a broad all-time filter and keeps
            // the keyword.
            if (IsMyContactShow){
                SearchSessionContact();
            }else {
                if(string.IsNullOrEmpty(Cmb_FilterList.SearchKeyword)){
                    Cmb_FilterList.Text = "    留言访客";
                    Cmb_FilterList_SelectedItemChanged(sender, null);
                    return;
                }
                PageNum_HisContact = 1;
                FilterParam = new GuestFileterParam{GuestSubscribe = 5, FilterTime = FilterTimeOption.All };
                SearchHisContact(false);
            }
           
        }

        /// <summary>
        /// Steps are ordered: the keyword is copied into the filter, the combo is disabled so no
        /// second search starts during the load, and the list is cleared before the background
        /// query. Results are matched on the UI thread, and the combo is enabled again once the
        /// list and pager are updated.
        /// </summary>
        private void SearchHisContact(bool isClearSearchKey = false)
        {
            if (isClearSearchKey) {
                Cmb_FilterList.SearchKeyword = string.Empty;
            }

            FilterParam.SelectValue = Cmb_FilterList.SearchKeyword;
            Lab_NoResult.Hide();
            // Lets the hidden no-result label and other pending paint messages be processed before
            // the load starts.
            Application.DoEvents();
            Cmb_FilterList.Enabled = false;
            HistoryContactCardList[0].RemoveAll();
            Task.DoAsyncTask(delegate {
                // Runs off the UI thread; totalHisContact is written here through the out
                // parameter and read in the UI callback below.
                List<Conversation> conversations = ConversationCenter.Instance.GetHistoryContact(FilterParam.MakeNewEntity(), PageNum_HisContact, out totalHisContact);
                Task.RunOnControlThread(this, delegate {
                    // A copied list of live conversations; any fetched row with the same ClientID
                    // is replaced by its live object, so the card shows current state.
                    List<Conversation> cs = new List<Conversation>( ConversationCenter.Instance.Conversations);
                    for (int i = 0; i < conversations.Count; i++) {
                            Conversation c = cs.Find(n => n.ClientID == conversations[i].ClientID);
                            if (c != null) {
                                HistoryContactCardList[0].AddContactToEnd(c);
                            }
                            else {
                                HistoryContactCardList[0].AddContactToEnd(conversations[i]);
                            }
                    }
                    HistoryContactCardList[0].ShowContent(this.Pan_HistoryContact.Height - 35 - 45, false);
                    if (totalHisContact > 0)
                    {
                        // Ceiling of total / 20, so 20 rows per page: 45 rows gives 45 / 20 + 1 =
                        // 3 pages and 40 rows gives exactly 2.
                        PageTotal_HisContact = totalHisContact % 20 == 0 ? totalHisContact / 20 : totalHisContact / 20 + 1;
                    }
                    else
                    {
                        // With no rows the page count is 0 and the no-result label is raised above
                        // the list.
                        PageTotal_HisContact = 0;
                        Lab_NoResult.Show();
                        Lab_NoResult.BringToFront();
                    }
                    UpdatePaginationInfo();
                    Cmb_FilterList.Enabled = true;
                });
            },Pan_HistoryContact,"   加载中，请稍候...");

        }

        private void UpdatePaginationInfo()
        {
            // Refreshes the total label and hands the current page and page count to the pager
            // control.
            this.Lab_TotalCount.Text =string.Format ("共{0}位访客", totalHisContact);
            PTurn.SetPageData(PageNum_HisContact, PageTotal_HisContact);
        }

        /// <summary>
        /// 搜索会话记录
        /// </summary>
        private void SearchSessionContact()
        {
        }

        /// <summary>
        /// 更新排序菜单
        /// </summary>
        /// <param name="statement"></param>
        private void UpdateOrderState(string statement)
        {
            // The order statement must be "Field DIRECTION". Anything else, empty included, falls
            // back to "LastTime DESC".
            if (string.IsNullOrEmpty(statement) || statement.Split(' ').Length != 2)
            {
                statement = "LastTime DESC";
            }
            string fieldName = statement.Split(' ')[0];
            string orderType = statement.Split(' ')[1];
            string orderstate = string.Empty;
            foreach (object item in Menu_SortList.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem conItem = item as ToolStripMenuItem;
                    // Each menu item's Tag holds the field name. Only the matching item gets an
                    // arrow icon, and the others are cleared. The tooltip becomes the item text,
                    // ", " and the direction word; it is empty when no item matches.
                    if (fieldName == conItem.Tag.ToString())
                    {
                        orderstate = conItem.Text + ", ";
                        if (orderType == "DESC")
                        {
                            conItem.Image = MineTec.CommunicationModule.Properties.Resources.order_desc;
                            Btn_OrderType.Image = MineTec.CommunicationModule.Properties.Resources.order_desc_large;
                            orderstate += "降序";
                        }
                        else
                        {
                            conItem.Image = MineTec.CommunicationModule.Properties.Resources.order_asc;
                            Btn_OrderType.Image = MineTec.CommunicationModule.Properties.Resources.order_asc_large;
                            orderstate += "升序";
                        }
                    }
                    else
                    {
                        conItem.Image = null;
                    }
                }
            }
            //重新设置浮动说明
            Tip_OrderButton.SetToolTip(Btn_OrderType, orderstate);
        }

        /// <summary>
        /// 排序菜单单击时触发
        /// </summary>
        private void FilterOrderTypeMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the field already in use flips its direction: "LastTime DESC" becomes
            // "LastTime ASC", and any other direction becomes DESC. A different field always
            // starts as DESC, so "Sex" becomes "Sex DESC".
            string newOrderByName = string.Empty;
            //获取触发事件的控件
            ToolStripMenuItem selectItem = sender as ToolStripMenuItem;
            if (selectItem.Tag == null)
            {
                return;
            }
            string selectedMenuItemName = selectItem.Tag.ToString();
            string oldFieldName = null;
            string oldOrderType = null;
            // The old field and direction are read only from a well-formed two-part OrderByName;
            // otherwise the click counts as a new field.
            if (!string.IsNullOrEmpty(FilterParam.OrderByName) && FilterParam.OrderByName.Split(' ').Length == 2)
            {
                oldFieldName = FilterParam.OrderByName.Split(' ')[0];
                oldOrderType = FilterParam.OrderByName.Split(' ')[1];
            }
            if (oldFieldName != null && oldFieldName == selectedMenuItemName)
            {
                newOrderByName = oldFieldName;
                if (oldOrderType == "DESC")
                {
                    newOrderByName += " ASC";
                }
                else
                {
                    newOrderByName += " DESC";
                }
            }
            else
            {
                //升序还是降序
                newOrderByName = selectedMenuItemName + " DESC";
            }
            //设置Tooltip
            UpdateOrderState(newOrderByName);
            // The new order is stored in the shared filter, and the search that follows stays on
            // the current page and keeps the keyword.
            FilterParam.OrderByName = newOrderByName;

            //执行搜索，显示数据列表
            SearchHisContact(false);
        }


        #endregion

        #region ContactEvents

        public override void SetScrollEnable(bool isEnable)
        {
            // Besides the base behaviour, this turns wheel forwarding on or off. Removing before
            // adding keeps a single registration when it is enabled twice.
            base.SetScrollEnable(isEnable);
            if (isEnable) {
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
            }else {
                Application.RemoveMessageFilter(this);
            }
        }

        /// <summary>
        /// Returning true swallows a message after it has been forwarded to a list; false lets
        /// normal dispatch go on.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == WM_MOUSEMOVE)
            {
                if (MouseMoveHere != null)
                {
                    MouseMoveHere(this, null);
                }
            }
            // 0x20A is the Win32 mouse-wheel message. Its LParam carries the cursor position in
            // screen coordinates.
            if (msg.Msg == 0x20A)
            {
                try
                {
                    // Low and high words are read as signed 16-bit values so negative positions on
                    // multi-monitor setups survive: LParam 0x00C8FFF6 gives x = -10 and y = 200.
                    int xPos = unchecked((short)(msg.LParam.ToInt64() & 0xFFFF));
                    int yPos = unchecked((short)((msg.LParam.ToInt64() >> 16) & 0xFFFF));
                    Point pos = new Point(xPos, yPos);

                    // In the conversation view the four groups are checked in index order and the
                    // first one whose scroll zone holds the point gets the message. In the other
                    // views only the list of the selected button is checked.
                    if (IsMyContactShow)
                    {
                        foreach (ContactCardList clist in MyContactGroupList)
                        {
                            if (clist.IsInScrollZone(pos))
                            {
                                SendMessage(clist.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                                return true;
                            }
                        }
                        
                    }
                    else
                    {
                        if(Btn_OnlineContact.IsSelected  && HistoryContactCardList[0].IsInScrollZone(pos)){
                            SendMessage(HistoryContactCardList[0].GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                            return true;
                        }

                        if (Btn_RecentContact.IsSelected && RecentContactCardList. IsInScrollZone(pos))
                        {
                            SendMessage(RecentContactCardList.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                            return true;
                        }
                    }
                  
                }
                catch
                { }
            }
            return false;
        }


        private void MyContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            // Finds which of the four groups was clicked. Every branch except the waiting group's
            // runs only when the group is collapsed, that is at its 30 px header height, so
            // clicking an open group does nothing.
            ContactCardList cclist = sender as ContactCardList;
            int id = MyContactGroupList.FindIndex(n => n.Equals(cclist));

            int thirdHeight = 0;
            // The room left in temppanel after three 30 px headers: a 510 px temppanel leaves 420
            // px.
            thirdHeight = this.temppanel.Height - 90;
            if (id == 0)
            {
                // The waiting group toggles, but collapses only on a real click; calls with null
                // event args only expand it.
                if (!MyContactGroupList[id].IsExpand)
                    MyContactGroupList[id].ShowContent();
                else
                    if(e!=null)
                      MyContactGroupList[id].UnShowContent();
            }
            if (id == 1 &&  MyContactGroupList[id].Height == 30)
            {
                // The served group opens to the remaining height. The next two headers are stacked
                // below using its resulting Height: at 420 they land at 422 and 453, and they are
                // anchored to the bottom so they follow resizing.
                MyContactGroupList[id].ShowContent(thirdHeight,true);
                MyContactGroupList[id].Anchor = AnchorStyles.Top | AnchorStyles.Bottom;

                MyContactGroupList[id + 1].Top = MyContactGroupList[id].Height + 2;
                MyContactGroupList[id + 1].Anchor = AnchorStyles.Bottom;
                MyContactGroupList[id + 1].UnShowContent();
                MyContactGroupList[id + 2].Top = MyContactGroupList[id].Height + 30 + 3;
                MyContactGroupList[id + 2].Anchor = AnchorStyles.Bottom;
                MyContactGroupList[id + 2].UnShowContent();
                Pan_PagerNew.Visible = false;
            }
            if (id == 2 && MyContactGroupList[id].Height == 30)
            {
                // Opening the online group collapses the served group above it and puts this
                // group's header at 32. The message group's header goes below this group's new
                // height, plus 33 px.
                MyContactGroupList[id-1].Anchor = AnchorStyles.Top;
                MyContactGroupList[id - 1].UnShowContent();

                MyContactGroupList[id].Top = 32;
                MyContactGroupList[id].ShowContent(thirdHeight,false);
                MyContactGroupList[id].Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
          
                MyContactGroupList[id + 1].Top = MyContactGroupList[id].Height + 30 + 3;
                MyContactGroupList[id + 1].Anchor = AnchorStyles.Bottom;
                MyContactGroupList[id + 1].UnShowContent();
                Pan_PagerNew.Visible = false;

            }
            if (id == 3 && MyContactGroupList[id].Height == 30)
            {
                // Opening the message group collapses both groups above it and restores their
                // header positions at 1 and 32 before it expands at 63.
                MyContactGroupList[id - 2].Anchor = AnchorStyles.Top;
                MyContactGroupList[id - 2].UnShowContent();

                MyContactGroupList[id - 1].Top = 32;
                MyContactGroupList[id - 1].Anchor = AnchorStyles.Top;
                MyContactGroupList[id - 1].UnShowContent();

                MyContactGroupList[id].Top = 63;
                MyContactGroupList[id].ShowContent(thirdHeight, false);
                MyContactGroupList[id].Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            }
        }

        private void OtherContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            // Lists in OtherContactCardList are stacked by hand; expanding or collapsing one moves
            // every later list by 43 px per card: a list of 3 cards shifts them by 129 px. A list
            // with no cards does not expand.
            ContactCardList cclist = sender as ContactCardList;
            int id = OtherContactCardList.FindIndex(n => n.Equals(cclist));

            if (cclist.IsExpand)
            {
                cclist.UnShowContent();
                for (int i = 0; i < OtherContactCardList.Count; i ++ )
                {
                    if (i > id)
                    {
                        OtherContactCardList[i].Top -= cclist.CList.Count * 43;
                    }
                }
            }
            else
            {
                if (cclist.CList.Count > 0)
                {
                    for (int i = 0; i < OtherContactCardList.Count; i++)
                    {
                        if (i > id)
                        {
                            OtherContactCardList[i].Top += cclist.CList.Count * 43;
                        }
                    }
                    cclist.ShowContent();
                }
            }
        }

        private void OnlineContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            ContactCardList cclist = sender as ContactCardList;
            // The history list has no visible header; a title click only expands it.
            cclist.ShowContent();        
        }

        
        #endregion

        private void Pan_MyContact_SizeChanged(object sender, EventArgs e)
        {
            // Runs only when the served group is open and the online group's header has been
            // pushed below temppanel's bottom. It then redoes the same layout as opening the
            // served group, with the new temppanel height.
            if (MyContactGroupList[1].IsExpand && MyContactGroupList[2].Top >  temppanel.Height  )
            {
                int height =temppanel.Height - 90 ;
                MyContactGroupList[1].ShowContent(height,true);
                MyContactGroupList[1].Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                      
                    MyContactGroupList[2].Top =MyContactGroupList[1].Height+2;
                    MyContactGroupList[2].Anchor = AnchorStyles.Bottom;
                    MyContactGroupList[2].UnShowContent();
                    MyContactGroupList[3].Top = MyContactGroupList[1].Height + 30+3;
                    MyContactGroupList[3].Anchor = AnchorStyles.Bottom;
                    MyContactGroupList[3].UnShowContent();
             }
        }
        

        private void ShowMyContactHeadNotify()
        {
            // Swaps in the notify images; Btn_MyContact_Click restores the normal pair.
            Btn_MyContact.Img_Normal = Properties.Resources.MyContactNotify_Normal;
            Btn_MyContact.Img_Over = Properties.Resources.MyContactNotify_Over;
        }

        

        /// <summary>
        /// Returns a card for a contact, or null with a reason in msg. A History conversation whose
        /// user is a friend is handed to the admin module's chat window and returns null with an
        /// empty msg. One owned by this user gets a fresh card, and one owned by anyone else is
        /// refused. Other contacts reuse a cached card, or get one built from guest data, or from
        /// WeiXin client data when no guest record exists.
        /// </summary>
        private ContactCard GetTempContactCard(string contactid,string appID,out string msg)
        {
            ContactCard card = null;
            // Default failure text; it is replaced on every path that succeeds or hands the
            // contact off.
            msg ="您暂时无法联系此访客";

            Conversation con = ConversationCenter.Instance.Conversations.Find(n => n.ClientID == contactid);
            if (con != null && con.ConversationState == ConversationState.History) {
                
                //看是否已经在我的好友
                if (ShellBllGlobal.UserFriendList.Exists(n => n.UserID == con.UserID)) {
                    ShellBLL.ModuleManager.Instance.SendCommand("CommunicationAdminModule", "OpenChatWindow",
                        con.ClientID,false); 
                    msg = string.Empty;
                    return null;
                }
                else if (con.UserID == ShellBllGlobal.User.UserID){//本人历史访客
                    card = new ContactCard(con);
                    card.Tag = con;
                    TempContactCardList.Add(card);
                    return card;
                }
                msg ="此访客正在由其他客服接待，接待客服不在您的好友列表中，所以您无法查看此会话";
                return null;
            }


            
            // Cached cards are matched by the ClientID of the Conversation in their Tag, so a
            // contact built here once is returned from the cache afterwards.
            if (TempContactCardList.Exists(n => (n.Tag as Conversation).ClientID == contactid)) {
                card = TempContactCardList.Find(n => (n.Tag as Conversation).ClientID == contactid);
            }else {
                GuestInFo guest = ConversationCenter.Instance.GetWeiXinClientInfo(contactid);
                if (guest != null)
                {//以前是在谈，现在不再会话列表中的情形
                    //外面签到过来的客户
                    ContactInfo info = new ContactInfo();
                    info.AppID = guest.AppID;
                    info.ContactID = guest.ID; 
                    info.ContactImg = guest.HeadImgUrl;
                    info.ContactName = guest.Name;
                    info.GuestInfo = guest;
                    info.ContactWords = guest.Remark;
                    info.ClientVisitCount = guest.SessionTotal;
                    info.ContactState = ContactState.History;

                    card = new ContactCard(con);
                    card.Tag = info;
                    TempContactCardList.Add(card);
                }
                else//以前没有接待过，投信发过来的访客
                {
                    WeiXinClientInFo clientWeiXin = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo(contactid,appID,false);
                    guest = new GuestInFo();
                    guest.ID = clientWeiXin.OpenID;
                    guest.AppID = appID;
                    guest.GuestType = GuestTypeOption.WeiXin;
                    guest.Name = clientWeiXin.Remark;
                    guest.Remark = clientWeiXin.Comment;
                    guest.Phone = clientWeiXin.Phone;
                    guest.TagID = clientWeiXin.ClientTagID;
                    guest.UserID = clientWeiXin.LastUserID;
                    guest.UserName = clientWeiXin.LastUserName;
                    guest.FirstTime = clientWeiXin.SubscribeTime;
                    guest.LastTime = clientWeiXin.LastReceiveTime;
                    guest.ClientID = clientWeiXin.ClientID;
                    guest.Address = clientWeiXin.Address;
                    guest.Status = clientWeiXin.SubscribeStatus;
                    guest.HeadImgUrl = clientWeiXin.HeadImgUrl;
                    guest.LastSessionID = clientWeiXin.LastSessionID;
                    guest.SessionTotal = clientWeiXin.SessionTotal;
                    guest.WeiXinCode = clientWeiXin.WeiXinCode;
                    guest.Age = clientWeiXin.Age;
                    guest.Sex = clientWeiXin.Sex;
                    guest.TagQuotientTotal = clientWeiXin.TagQuotientTotal;
                    guest.SourceKey = clientWeiXin.SubscribeKey;
                    guest.SourceRemark = clientWeiXin.SubscribeKeyRemark;
                    guest.LastReceiveTime = clientWeiXin.LastReceiveTime;
                    GuestSubscribeTypeOption subscribeType = GuestSubscribeTypeOption.NoSubscribe;
                    // The subscribe type starts from the subscribed flag and is replaced by
                    // SubscribeGuest whenever that number is a defined member of
                    // GuestSubscribeTypeOption.
                    if (guest.Status) {
                        subscribeType = GuestSubscribeTypeOption.GuestSubscribe;
                    }
                    else {
                        subscribeType = GuestSubscribeTypeOption.NoSubscribe;
                    }
                    if (Enum.IsDefined(typeof(GuestSubscribeTypeOption), clientWeiXin.SubscribeGuest)) {
                        subscribeType = (GuestSubscribeTypeOption)Enum.Parse(typeof(GuestSubscribeTypeOption), clientWeiXin.SubscribeGuest.ToString());
                    }
                    guest.Subscribe = subscribeType;

                    ContactInfo info = new ContactInfo();
                    info.AppID = guest.AppID;
                    info.ContactID = guest.ID;
                    info.ContactImg = guest.HeadImgUrl;
                    info.ContactName = guest.Name;
                    info.GuestInfo = guest;
                    info.ContactWords = guest.Remark;
                    info.ClientVisitCount = guest.SessionTotal;
                    info.ContactState = ContactState.History;

                    card = new ContactCard(con);
                    card.Tag = info;
                    TempContactCardList.Add(card);
                }//投信的情况

            }
           

            return card;

        }
        

        private ContactCard FindContactCardByID(string contactid)
        {
            // Searches the four groups in index order and returns the first card found; null when
            // no group holds the id.
            foreach (ContactCardList clist in MyContactGroupList) {
                ContactCard card = clist.FindContactCardByID(contactid);
                if (card != null) {
                    return card;
                }
            }
            return null;
        }

        private void OpenChatForm(ContactCard card)
        {
        }
        
        

        void OpenContact(ContactCard card)
        {
            // Selecting the current card again does nothing, so ChatPanel is not reloaded.
            if (SelectContactCard == card) {
                return;
            }

            if (SelectContactCard != null) {
                SelectContactCard.IsSelected = false;
            }
            card.IsSelected = true;
            SelectContactCard = card;
            // ChatPanel receives the Tag as a Conversation, which is null when the Tag holds some
            // other type.
            ChatPanel.SetConversation(SelectContactCard.Tag as Conversation);
        }

        void Cclist_Card_Click(object sender, EventArgs e)
        {
            ContactCard card = sender as ContactCard;
            // Cards without a Tag carry no conversation and are ignored, as is a click on the card
            // already selected.
            if (card.Tag != null && SelectContactCard != card)
            {
                OpenContact(card);
            }
        }

        
        
        #region Contact Control Events


        /// <summary>
        /// 显示我的对话
        /// </summary>
        private void Btn_MyContact_Click(object sender, EventArgs e)
        {
            // The three view buttons act as a radio group: each click selects one and clears the
            // others. This one also restores the normal images the notify state may have replaced.
            IsMyContactShow = true;
            Pan_MyContact.BringToFront();
            Btn_MyContact.Img_Normal = MineTec.CommunicationModule.Properties.Resources.MyContact_Normal;
            Btn_MyContact.Img_Over = MineTec.CommunicationModule.Properties.Resources.MyContact_Over;
            Btn_MyContact.IsSelected = true;
            Btn_RecentContact.IsSelected = false;
            Btn_OnlineContact.IsSelected = false;
        }

        /// <summary>
        /// 显示历史访客
        /// </summary>
        private void Btn_HisContact_Click(object sender, EventArgs e)
        {
            IsMyContactShow = false;
            // The history list is searched only the first time this view is shown; later visits
            // keep the results as they were left.
            Pan_HistoryContact.BringToFront();
            Btn_MyContact.IsSelected = false;
            Btn_RecentContact.IsSelected = false;
            Btn_OnlineContact.IsSelected = true;

            if (!_hisContactLoaded) {
                _hisContactLoaded = true;
                SearchHisContact(false);
            }
        }

        /// <summary>
        /// 显示最近联系
        /// </summary>
        private void Btn_RecentContact_Click(object sender, EventArgs e) {
            IsMyContactShow = false;
            // Only brings the recent panel to the front; the list was loaded once in the
            // constructor.
            Pan_RecentContact.BringToFront();
            Btn_MyContact.IsSelected = false;
            Btn_RecentContact.IsSelected = true;
            Btn_OnlineContact.IsSelected = false;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-owned components (the sort menu and tooltip), then the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left column is 250 px wide and the chat panel fills the rest. The
        /// four view panels are stacked at y = 45 beneath the three view buttons, and only the one
        /// in front is visible. The sort menu items keep their field names in Tag ("LastTime",
        /// "Address", "Sex", "Subscribe"), and the order code splits and compares those against
        /// OrderByName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationForm));
            this.Pan_Contact = new System.Windows.Forms.Panel();
            this.Btn_OnlineContact = new DZImgButton();
            this.Btn_RecentContact = new DZImgButton();
            this.Btn_MyContact = new DZImgButton();
            this.Pan_RecentContact = new System.Windows.Forms.Panel();
            this.RecentContactCardList = new ContactCardList();
            this.Pan_HistoryContact = new System.Windows.Forms.Panel();
            this.Pan_Pager = new BorderPanel();
            this.PTurn = new DZPageTurnner();
            this.Lab_TotalCount = new DZLable();
            this.Pan_Filter = new System.Windows.Forms.Panel();
            this.Btn_HisContactFilter = new DZImgButton();
            this.Btn_OrderType = new DZButton();
            this.Cmb_FilterList = new ComboBoxEx();
            this.Lab_NoResult = new System.Windows.Forms.Label();
            this.Pan_MyContact = new System.Windows.Forms.Panel();
            this.Pan_PagerNew = new System.Windows.Forms.Panel();
            this.Lab_TotalCountNew = new DZLable();
            this.Lab_HisContactInfoNew = new DZLable();
            this.Btn_LPageNew = new DZButton();
            this.Btn_FPageNew = new DZButton();
            this.Btn_PPageNew = new DZButton();
            this.Btn_NPageNew = new DZButton();
            this.Pan_SearchContact = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Menu_SortList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.来访时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地理位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.性别ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关注状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tip_OrderButton = new System.Windows.Forms.ToolTip(this.components);
            this.ChatPanel = new ChatPanel();
            this.Pan_Contact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_OnlineContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_RecentContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_MyContact)).BeginInit();
            this.Pan_RecentContact.SuspendLayout();
            this.Pan_HistoryContact.SuspendLayout();
            this.Pan_Pager.SuspendLayout();
            this.Pan_Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_HisContactFilter)).BeginInit();
            this.Pan_MyContact.SuspendLayout();
            this.Pan_PagerNew.SuspendLayout();
            this.Menu_SortList.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Contact
            // 
            this.Pan_Contact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Contact.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Contact.Controls.Add(this.Btn_OnlineContact);
            this.Pan_Contact.Controls.Add(this.Btn_RecentContact);
            this.Pan_Contact.Controls.Add(this.Btn_MyContact);
            this.Pan_Contact.Controls.Add(this.Pan_RecentContact);
            this.Pan_Contact.Controls.Add(this.Pan_HistoryContact);
            this.Pan_Contact.Controls.Add(this.Pan_MyContact);
            this.Pan_Contact.Controls.Add(this.Pan_SearchContact);
            this.Pan_Contact.Location = new System.Drawing.Point(0, 0);
            this.Pan_Contact.Name = "Pan_Contact";
            this.Pan_Contact.Size = new System.Drawing.Size(250, 599);
            this.Pan_Contact.TabIndex = 0;
            // 
            // Btn_OnlineContact
            // 
            this.Btn_OnlineContact.BackColor = System.Drawing.Color.White;
            this.Btn_OnlineContact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_OnlineContact.BackgroundImage")));
            this.Btn_OnlineContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_OnlineContact.Img_Disabled = null;
            this.Btn_OnlineContact.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_OnlineContact.Img_Normal")));
            this.Btn_OnlineContact.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_OnlineContact.Img_Over")));
            this.Btn_OnlineContact.Img_Selected = ((System.Drawing.Image)(resources.GetObject("Btn_OnlineContact.Img_Selected")));
            this.Btn_OnlineContact.IsMouseHover = false;
            this.Btn_OnlineContact.IsSelected = false;
            this.Btn_OnlineContact.Location = new System.Drawing.Point(166, 1);
            this.Btn_OnlineContact.Name = "Btn_OnlineContact";
            this.Btn_OnlineContact.Size = new System.Drawing.Size(84, 43);
            this.Btn_OnlineContact.TabIndex = 18;
            this.Btn_OnlineContact.TabStop = false;
            // 
            // Btn_RecentContact
            // 
            this.Btn_RecentContact.BackColor = System.Drawing.Color.White;
            this.Btn_RecentContact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_RecentContact.BackgroundImage")));
            this.Btn_RecentContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_RecentContact.Img_Disabled = null;
            this.Btn_RecentContact.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_RecentContact.Img_Normal")));
            this.Btn_RecentContact.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_RecentContact.Img_Over")));
            this.Btn_RecentContact.Img_Selected = ((System.Drawing.Image)(resources.GetObject("Btn_RecentContact.Img_Selected")));
            this.Btn_RecentContact.IsMouseHover = false;
            this.Btn_RecentContact.IsSelected = false;
            this.Btn_RecentContact.Location = new System.Drawing.Point(83, 1);
            this.Btn_RecentContact.Name = "Btn_RecentContact";
            this.Btn_RecentContact.Size = new System.Drawing.Size(83, 43);
            this.Btn_RecentContact.TabIndex = 17;
            this.Btn_RecentContact.TabStop = false;
            // 
            // Btn_MyContact
            // 
            this.Btn_MyContact.BackColor = System.Drawing.Color.White;
            this.Btn_MyContact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_MyContact.BackgroundImage")));
            this.Btn_MyContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_MyContact.Img_Disabled = null;
            this.Btn_MyContact.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_MyContact.Img_Normal")));
            this.Btn_MyContact.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_MyContact.Img_Over")));
            this.Btn_MyContact.Img_Selected = ((System.Drawing.Image)(resources.GetObject("Btn_MyContact.Img_Selected")));
            this.Btn_MyContact.IsMouseHover = false;
            this.Btn_MyContact.IsSelected = false;
            this.Btn_MyContact.Location = new System.Drawing.Point(0, 1);
            this.Btn_MyContact.Name = "Btn_MyContact";
            this.Btn_MyContact.Size = new System.Drawing.Size(83, 43);
            this.Btn_MyContact.TabIndex = 16;
            this.Btn_MyContact.TabStop = false;
            // 
            // Pan_RecentContact
            // 
            this.Pan_RecentContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_RecentContact.Controls.Add(this.RecentContactCardList);
            this.Pan_RecentContact.Location = new System.Drawing.Point(0, 45);
            this.Pan_RecentContact.Name = "Pan_RecentContact";
            this.Pan_RecentContact.Size = new System.Drawing.Size(250, 555);
            this.Pan_RecentContact.TabIndex = 14;
            // 
            // RecentContactCardList
            // 
            this.RecentContactCardList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RecentContactCardList.BackColor = System.Drawing.Color.White;
            this.RecentContactCardList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RecentContactCardList.IsExpand = false;
            this.RecentContactCardList.IsFromMiniMode = false;
            this.RecentContactCardList.IsIsLeaveMessage = false;
            this.RecentContactCardList.IsShowRecentContact = false;
            this.RecentContactCardList.Location = new System.Drawing.Point(0, -30);
            this.RecentContactCardList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RecentContactCardList.Name = "RecentContactCardList";
            this.RecentContactCardList.Size = new System.Drawing.Size(250, 585);
            this.RecentContactCardList.StaticCount = -1;
            this.RecentContactCardList.TabIndex = 0;
            // 
            // Pan_HistoryContact
            // 
            this.Pan_HistoryContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_HistoryContact.Controls.Add(this.Pan_Pager);
            this.Pan_HistoryContact.Controls.Add(this.Pan_Filter);
            this.Pan_HistoryContact.Controls.Add(this.Lab_NoResult);
            this.Pan_HistoryContact.Location = new System.Drawing.Point(0, 45);
            this.Pan_HistoryContact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pan_HistoryContact.Name = "Pan_HistoryContact";
            this.Pan_HistoryContact.Size = new System.Drawing.Size(250, 555);
            this.Pan_HistoryContact.TabIndex = 4;
            // 
            // Pan_Pager
            // 
            this.Pan_Pager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Pager.BackColor = System.Drawing.Color.White;
            this.Pan_Pager.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Pager.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Pager.BorderThicknessString = "1, 0, 0, 0";
            this.Pan_Pager.Controls.Add(this.PTurn);
            this.Pan_Pager.Controls.Add(this.Lab_TotalCount);
            this.Pan_Pager.Location = new System.Drawing.Point(0, 516);
            this.Pan_Pager.Name = "Pan_Pager";
            this.Pan_Pager.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.Pan_Pager.Size = new System.Drawing.Size(250, 44);
            this.Pan_Pager.TabIndex = 11;
            // 
            // PTurn
            // 
            this.PTurn.Location = new System.Drawing.Point(5, 1);
            this.PTurn.Name = "PTurn";
            this.PTurn.Size = new System.Drawing.Size(241, 20);
            this.PTurn.TabIndex = 11;
            // 
            // Lab_TotalCount
            // 
            this.Lab_TotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TotalCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TotalCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TotalCount.IsRight = false;
            this.Lab_TotalCount.Location = new System.Drawing.Point(8, 20);
            this.Lab_TotalCount.Name = "Lab_TotalCount";
            this.Lab_TotalCount.Size = new System.Drawing.Size(102, 15);
            this.Lab_TotalCount.TabIndex = 10;
            this.Lab_TotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Pan_Filter
            // 
            this.Pan_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Filter.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Filter.Controls.Add(this.Btn_HisContactFilter);
            this.Pan_Filter.Controls.Add(this.Btn_OrderType);
            this.Pan_Filter.Controls.Add(this.Cmb_FilterList);
            this.Pan_Filter.Location = new System.Drawing.Point(0, 0);
            this.Pan_Filter.Name = "Pan_Filter";
            this.Pan_Filter.Size = new System.Drawing.Size(250, 40);
            this.Pan_Filter.TabIndex = 10;
            // 
            // Btn_HisContactFilter
            // 
            this.Btn_HisContactFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.BackgroundImage")));
            this.Btn_HisContactFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_HisContactFilter.Img_Disabled = null;
            this.Btn_HisContactFilter.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.Img_Normal")));
            this.Btn_HisContactFilter.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.Img_Over")));
            this.Btn_HisContactFilter.Img_Selected = null;
            this.Btn_HisContactFilter.IsMouseHover = false;
            this.Btn_HisContactFilter.IsSelected = false;
            this.Btn_HisContactFilter.Location = new System.Drawing.Point(5, 7);
            this.Btn_HisContactFilter.Name = "Btn_HisContactFilter";
            this.Btn_HisContactFilter.Size = new System.Drawing.Size(26, 26);
            this.Btn_HisContactFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Btn_HisContactFilter.TabIndex = 11;
            this.Btn_HisContactFilter.TabStop = false;
            this.Btn_HisContactFilter.Visible = false;
            // 
            // Btn_OrderType
            // 
            this.Btn_OrderType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Btn_OrderType.FlatAppearance.BorderSize = 0;
            this.Btn_OrderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OrderType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OrderType.Image = MineTec.CommunicationModule.Properties.Resources.order_desc_large;
            this.Btn_OrderType.IsSelected = false;
            this.Btn_OrderType.Location = new System.Drawing.Point(217, 5);
            this.Btn_OrderType.MouseHoverBackground = null;
            this.Btn_OrderType.MousePressedBackground = null;
            this.Btn_OrderType.Name = "Btn_OrderType";
            this.Btn_OrderType.Size = new System.Drawing.Size(30, 30);
            this.Btn_OrderType.TabIndex = 3;
            this.Btn_OrderType.TabStop = false;
            this.Btn_OrderType.UseVisualStyleBackColor = false;
            // 
            // Cmb_FilterList
            // 
            this.Cmb_FilterList.AllowEmptySearchKeyword = true;
            this.Cmb_FilterList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_FilterList.CustomDropDownButton = MineTec.CommunicationModule.Properties.Resources.search_magnifier;
            this.Cmb_FilterList.CustomPopupWidth = false;
            this.Cmb_FilterList.DataSource = resources.GetObject("Cmb_FilterList.DataSource");
            this.Cmb_FilterList.DisplayMember = null;
            this.Cmb_FilterList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_FilterList.FlatAppearance.BorderSize = 0;
            this.Cmb_FilterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_FilterList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_FilterList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_FilterList.HideSearch = false;
            this.Cmb_FilterList.IsExpanded = false;
            this.Cmb_FilterList.ItemHeight = 28;
            this.Cmb_FilterList.Location = new System.Drawing.Point(6, 5);
            this.Cmb_FilterList.MaxHeight = 400;
            this.Cmb_FilterList.Name = "Cmb_FilterList";
            this.Cmb_FilterList.PopupWidth = 0;
            this.Cmb_FilterList.SearchHint = "搜索访客名称,备注,电话";
            this.Cmb_FilterList.SearchKeyword = "";
            this.Cmb_FilterList.SelectedIndex = 0;
            this.Cmb_FilterList.SelectedItem = null;
            this.Cmb_FilterList.Size = new System.Drawing.Size(205, 30);
            this.Cmb_FilterList.TabIndex = 2;
            this.Cmb_FilterList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_FilterList.UseExternalSearch = true;
            this.Cmb_FilterList.UseVisualStyleBackColor = false;
            // 
            // Lab_NoResult
            // 
            this.Lab_NoResult.Image = MineTec.CommunicationModule.Properties.Resources.no_result;
            this.Lab_NoResult.Location = new System.Drawing.Point(46, 225);
            this.Lab_NoResult.Name = "Lab_NoResult";
            this.Lab_NoResult.Size = new System.Drawing.Size(156, 18);
            this.Lab_NoResult.TabIndex = 14;
            // 
            // Pan_MyContact
            // 
            this.Pan_MyContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_MyContact.BackColor = System.Drawing.Color.White;
            this.Pan_MyContact.Controls.Add(this.Pan_PagerNew);
            this.Pan_MyContact.Location = new System.Drawing.Point(0, 45);
            this.Pan_MyContact.Name = "Pan_MyContact";
            this.Pan_MyContact.Size = new System.Drawing.Size(250, 555);
            this.Pan_MyContact.TabIndex = 3;
            // 
            // Pan_PagerNew
            // 
            this.Pan_PagerNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_PagerNew.BackColor = System.Drawing.Color.White;
            this.Pan_PagerNew.Controls.Add(this.Lab_TotalCountNew);
            this.Pan_PagerNew.Controls.Add(this.Lab_HisContactInfoNew);
            this.Pan_PagerNew.Controls.Add(this.Btn_LPageNew);
            this.Pan_PagerNew.Controls.Add(this.Btn_FPageNew);
            this.Pan_PagerNew.Controls.Add(this.Btn_PPageNew);
            this.Pan_PagerNew.Controls.Add(this.Btn_NPageNew);
            this.Pan_PagerNew.Location = new System.Drawing.Point(0, 509);
            this.Pan_PagerNew.Name = "Pan_PagerNew";
            this.Pan_PagerNew.Size = new System.Drawing.Size(250, 44);
            this.Pan_PagerNew.TabIndex = 13;
            this.Pan_PagerNew.Visible = false;
            // 
            // Lab_TotalCountNew
            // 
            this.Lab_TotalCountNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TotalCountNew.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TotalCountNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TotalCountNew.IsRight = false;
            this.Lab_TotalCountNew.Location = new System.Drawing.Point(144, 24);
            this.Lab_TotalCountNew.Name = "Lab_TotalCountNew";
            this.Lab_TotalCountNew.Size = new System.Drawing.Size(102, 15);
            this.Lab_TotalCountNew.TabIndex = 10;
            this.Lab_TotalCountNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_HisContactInfoNew
            // 
            this.Lab_HisContactInfoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_HisContactInfoNew.BorderColor = System.Drawing.Color.Empty;
            this.Lab_HisContactInfoNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_HisContactInfoNew.IsRight = false;
            this.Lab_HisContactInfoNew.Location = new System.Drawing.Point(144, 5);
            this.Lab_HisContactInfoNew.Name = "Lab_HisContactInfoNew";
            this.Lab_HisContactInfoNew.Size = new System.Drawing.Size(102, 15);
            this.Lab_HisContactInfoNew.TabIndex = 9;
            this.Lab_HisContactInfoNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_LPageNew
            // 
            this.Btn_LPageNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_LPageNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPageNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_LPageNew.BackgroundImage")));
            this.Btn_LPageNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_LPageNew.FlatAppearance.BorderSize = 0;
            this.Btn_LPageNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_LPageNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_LPageNew.IsSelected = false;
            this.Btn_LPageNew.Location = new System.Drawing.Point(95, 14);
            this.Btn_LPageNew.MouseHoverBackground = null;
            this.Btn_LPageNew.MousePressedBackground = null;
            this.Btn_LPageNew.Name = "Btn_LPageNew";
            this.Btn_LPageNew.Size = new System.Drawing.Size(22, 20);
            this.Btn_LPageNew.TabIndex = 8;
            this.Btn_LPageNew.TabStop = false;
            this.Btn_LPageNew.UseVisualStyleBackColor = false;
            // 
            // Btn_FPageNew
            // 
            this.Btn_FPageNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPageNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_FPageNew.BackgroundImage")));
            this.Btn_FPageNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_FPageNew.FlatAppearance.BorderSize = 0;
            this.Btn_FPageNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_FPageNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_FPageNew.IsSelected = false;
            this.Btn_FPageNew.Location = new System.Drawing.Point(5, 14);
            this.Btn_FPageNew.MouseHoverBackground = null;
            this.Btn_FPageNew.MousePressedBackground = null;
            this.Btn_FPageNew.Name = "Btn_FPageNew";
            this.Btn_FPageNew.Size = new System.Drawing.Size(22, 20);
            this.Btn_FPageNew.TabIndex = 5;
            this.Btn_FPageNew.TabStop = false;
            this.Btn_FPageNew.UseVisualStyleBackColor = false;
            // 
            // Btn_PPageNew
            // 
            this.Btn_PPageNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_PPageNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPageNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_PPageNew.BackgroundImage")));
            this.Btn_PPageNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_PPageNew.FlatAppearance.BorderSize = 0;
            this.Btn_PPageNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_PPageNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPageNew.IsSelected = false;
            this.Btn_PPageNew.Location = new System.Drawing.Point(35, 14);
            this.Btn_PPageNew.MouseHoverBackground = null;
            this.Btn_PPageNew.MousePressedBackground = null;
            this.Btn_PPageNew.Name = "Btn_PPageNew";
            this.Btn_PPageNew.Size = new System.Drawing.Size(22, 20);
            this.Btn_PPageNew.TabIndex = 7;
            this.Btn_PPageNew.TabStop = false;
            this.Btn_PPageNew.UseVisualStyleBackColor = false;
            // 
            // Btn_NPageNew
            // 
            this.Btn_NPageNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_NPageNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPageNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_NPageNew.BackgroundImage")));
            this.Btn_NPageNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_NPageNew.FlatAppearance.BorderSize = 0;
            this.Btn_NPageNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NPageNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPageNew.IsSelected = false;
            this.Btn_NPageNew.Location = new System.Drawing.Point(65, 14);
            this.Btn_NPageNew.MouseHoverBackground = null;
            this.Btn_NPageNew.MousePressedBackground = null;
            this.Btn_NPageNew.Name = "Btn_NPageNew";
            this.Btn_NPageNew.Size = new System.Drawing.Size(22, 20);
            this.Btn_NPageNew.TabIndex = 6;
            this.Btn_NPageNew.TabStop = false;
            this.Btn_NPageNew.UseVisualStyleBackColor = false;
            // 
            // Pan_SearchContact
            // 
            this.Pan_SearchContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_SearchContact.Location = new System.Drawing.Point(0, 45);
            this.Pan_SearchContact.Name = "Pan_SearchContact";
            this.Pan_SearchContact.Size = new System.Drawing.Size(250, 555);
            this.Pan_SearchContact.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "NewSession";
            this.dataGridViewTextBoxColumn1.HeaderText = "NewSession";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Menu_SortList
            // 
            this.Menu_SortList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.来访时间ToolStripMenuItem,
            this.地理位置ToolStripMenuItem,
            this.性别ToolStripMenuItem,
            this.关注状态ToolStripMenuItem});
            this.Menu_SortList.Name = "Menu_SortList";
            this.Menu_SortList.Size = new System.Drawing.Size(125, 92);
            // 
            // 来访时间ToolStripMenuItem
            // 
            this.来访时间ToolStripMenuItem.Image = MineTec.CommunicationModule.Properties.Resources.order_desc;
            this.来访时间ToolStripMenuItem.Name = "来访时间ToolStripMenuItem";
            this.来访时间ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.来访时间ToolStripMenuItem.Tag = "LastTime";
            this.来访时间ToolStripMenuItem.Text = "来访时间";
            this.来访时间ToolStripMenuItem.Click += new System.EventHandler(this.FilterOrderTypeMenuItem_Click);
            // 
            // 地理位置ToolStripMenuItem
            // 
            this.地理位置ToolStripMenuItem.Name = "地理位置ToolStripMenuItem";
            this.地理位置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.地理位置ToolStripMenuItem.Tag = "Address";
            this.地理位置ToolStripMenuItem.Text = "地理位置";
            this.地理位置ToolStripMenuItem.Click += new System.EventHandler(this.FilterOrderTypeMenuItem_Click);
            // 
            // 性别ToolStripMenuItem
            // 
            this.性别ToolStripMenuItem.Name = "性别ToolStripMenuItem";
            this.性别ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.性别ToolStripMenuItem.Tag = "Sex";
            this.性别ToolStripMenuItem.Text = "性别";
            this.性别ToolStripMenuItem.Click += new System.EventHandler(this.FilterOrderTypeMenuItem_Click);
            // 
            // 关注状态ToolStripMenuItem
            // 
            this.关注状态ToolStripMenuItem.Name = "关注状态ToolStripMenuItem";
            this.关注状态ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关注状态ToolStripMenuItem.Tag = "Subscribe";
            this.关注状态ToolStripMenuItem.Text = "关注状态";
            this.关注状态ToolStripMenuItem.Click += new System.EventHandler(this.FilterOrderTypeMenuItem_Click);
            // 
            // ChatPanel
            // 
            this.ChatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChatPanel.Location = new System.Drawing.Point(251, 1);
            this.ChatPanel.Name = "ChatPanel";
            this.ChatPanel.Size = new System.Drawing.Size(650, 598);
            this.ChatPanel.TabIndex = 10;
            // 
            // CommunicationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.ChatPanel);
            this.Controls.Add(this.Pan_Contact);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommunicationForm";
            this.Text = "CommunicationForm";
            this.Pan_Contact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_OnlineContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_RecentContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_MyContact)).EndInit();
            this.Pan_RecentContact.ResumeLayout(false);
            this.Pan_HistoryContact.ResumeLayout(false);
            this.Pan_Pager.ResumeLayout(false);
            this.Pan_Filter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_HisContactFilter)).EndInit();
            this.Pan_MyContact.ResumeLayout(false);
            this.Pan_PagerNew.ResumeLayout(false);
            this.Menu_SortList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }


}
