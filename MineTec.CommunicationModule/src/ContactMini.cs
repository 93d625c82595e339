/*
 * Shows a paged, filterable list of past visitor contacts and a second card list for search
 * results, and opens a chat when a card is double-clicked. The filter combo box, the filter dialog
 * and the sort menu all rewrite the shared FilterParam, and most of these paths end in
 * SearchHisContact. SearchHisContact fetches one page on a background task and fills the list back
 * on the UI thread. PageNum_HisContact, PageTotal_HisContact and totalHisContact carry paging
 * state between the pager buttons, the search and UpdatePaginationInfo. On Load the filter list is
 * built first, then a single initial search runs for today's visitors of the current user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.ReportModel.FilterParam;
using Minetec.BaseUI.BaseControl.Cmb;
using WeldeRio.Utility.ConvertEntity;
using System.Linq;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.ConfigModel;
using Minetec.BaseUI.BaseControl;
using System.Drawing;
using MineTec.CommunicationBLL;
using System.Runtime.InteropServices;

namespace MineTec.CommunicationModule
{
    public partial class ContactMini : DockerForm,IMessageFilter
    {

        /// <summary>
        /// Turns this form's application-wide message filter on or off together with the base
        /// scroll setting; the filter is what routes messages to PreFilterMessage.
        /// </summary>
        public override void SetScrollEnable(bool isEnable)
        {
            base.SetScrollEnable(isEnable);
            if (isEnable)
            {
                // Removing before adding keeps repeated enable calls from registering the same
                // filter twice, which would make PreFilterMessage run twice per message.
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
            }
            else
            {
                Application.RemoveMessageFilter(this);
            }
        }
        /// <summary>
        /// Called for every message in the application while the filter is registered; only
        /// messages with ID 0x20A are handled, and all others pass through untouched.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == 0x20A)
            {
                try
                {
                    // LParam packs x in the low 16 bits, cast through short so negative
                    // coordinates stay negative, and y in the bits above; the point is tested
                    // against the history list's scroll zone.
                    Point pos = new Point(unchecked((short)(msg.LParam.ToInt32() & 0xffff)), msg.LParam.ToInt32() >> 16);
                    if (HistoryContactCardList[0].IsInScrollZone(pos))
                    {
                        // The message is re-sent unchanged to the history list's scroll handle,
                        // and returning true consumes it so its original target never receives it.
                        SendMessage(HistoryContactCardList[0].GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                 
                }
                catch { }
            }
            return false;
        }
        /// <summary>
        /// 过滤器属性
        /// </summary>
        private GuestFileterParam FilterParam
        {
            get
            {
                return _filterParam;
            }
            set
            {
                _filterParam = value;
            }
        }
        /// <summary>
        /// 历史联系人卡片列表
        /// </summary>
        List<ContactCardList> HistoryContactCardList = new List<ContactCardList>();
        /// <summary>
        /// 搜索联系人卡片列表
        /// </summary>
        List<ContactCardList> SearchContactCardList = new List<ContactCardList>();
        /// <summary>
        /// 聊天窗口列表
        /// </summary>
        List<ChatForm> ChatFormList = new List<ChatForm>();

        /// <summary>
        /// Declared but not read or written by any method in this class.
        /// </summary>
        List<ContactCard> TempContactCardList = new List<ContactCard>();
        /// <summary>
        /// 历史联系人当前页数
        /// </summary>
        int PageNum_HisContact = 1; 
        
        /// <summary>
        /// Hooks the Load handler before InitializeComponent, so it is in place before the control
        /// tree exists.
        /// </summary>
        public ContactMini()
        {
            Load += ContactMini_Load;
            InitializeComponent();
            Cmb_FilterList.Search += Btn_HistoryContactSearch_Click;
            Btn_HisContactFilter.Click += Btn_HisContactFilter_Click;
            Btn_FPage.Click += Btn_FPage_Click;
            Btn_PPage.Click += Btn_PPage_Click;
            Btn_NPage.Click += Btn_NPage_Click;
            Btn_LPage.Click += Btn_LPage_Click;
            Btn_OrderType.Click += Btn_OrderType_Click;
            // Starting filter with GuestSubscribe 5; ContactMini_Load replaces it before the first
            // search.
            FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
            关注状态ToolStripMenuItem.Click += FilterOrderTypeMenuItem_Click;
            性别ToolStripMenuItem.Click += FilterOrderTypeMenuItem_Click;
            地理位置ToolStripMenuItem.Click += FilterOrderTypeMenuItem_Click;
            来访时间ToolStripMenuItem.Click += FilterOrderTypeMenuItem_Click;

            //历史联系人
            var ccl = new ContactCardList();
            // History card list: its header is hidden, and it is stored at index 0 of
            // HistoryContactCardList, which SearchHisContact and PreFilterMessage both rely on.
            ccl.Width = Pan_HistoryContact.Width;
            ccl.Anchor = AnchorStyles.Bottom | AnchorStyles.Top;
            ccl.HideHeader();
            ccl.Left = 0;


            HistoryContactCardList.Add(ccl);
            ccl.Btn_TitleClick += OnlineContactSubTitle_Btn_TitleClick;
            ccl.Card_Click += Cclist_Card_Click;
            Pan_HistoryContact.Controls.Add(ccl);
            // Evaluates to Pan_Filter.Height (40 in the designer), so the list starts just below
            // the filter bar.
            ccl.Top = -30 + Pan_Filter.Height + 30;
            // Keeps the filter bar above the newly added list in z-order.
            Pan_Filter.BringToFront();



            //搜索联系人
            var searchCardList = new ContactCardList();
            searchCardList.Width = Pan_SearchContact.Width;
            searchCardList.Anchor = AnchorStyles.Bottom | AnchorStyles.Top;
            searchCardList.HideHeader();
            searchCardList.Left = 0;
            SearchContactCardList.Add(searchCardList);
            searchCardList.Card_Click += Cclist_Card_Click;
            Pan_SearchContact.Controls.Add(searchCardList);
            searchCardList.Top = 0;
        }

        /// <summary>
        /// Guards the initial search so a repeated Load event does not reset the filter and search
        /// again.
        /// </summary>
        bool _hisContactLoaded = false;
        private void ContactMini_Load(object sender, EventArgs e)
        {
            // Rebuilds the filter combo on every Load; the history search below runs only on the
            // first one.
            LoadSearchFilters();
            if (!_hisContactLoaded)
            {
                // The first search uses today's visitors for the logged-in user, the same filter
                // as the default "今日我的访客" entry.
                FilterParam = new GuestFileterParam() { FilterTime = FilterTimeOption.Today, UserID = ShellBllGlobal.User.UserID };
                _hisContactLoaded = true;
                SearchHisContact();
            }
        }
        /// <summary>
        /// Keeps one card selected at a time by clearing the old card's IsSelected before setting
        /// the new one; a left double-click, where Clicks is 2 or more, also opens a chat.
        /// </summary>
        private void Cclist_Card_Click(object sender, MouseEventArgs e)
        {
            var cc = sender as ContactCard;
            if (_selectContactCard != cc)
            {
                if (_selectContactCard != null)
                {
                    _selectContactCard.IsSelected = false;
                }
                cc.IsSelected = true;
                _selectContactCard = cc;
            }
            if (e.Button == MouseButtons.Left && e.Clicks >= 2)
            {
                // The card's Tag is expected to hold the Conversation that was added to the list.
                OpenChatForm(cc.Tag as Conversation);
            }
        }

        ContactCard _selectContactCard = null;
        /// <summary>
        /// Leaves opening or reusing the chat window to ChatFormContainer.
        /// </summary>
        private void OpenChatForm(Conversation conversation)
        {
            ChatFormContainer.OpenChatForm(conversation);
        }

        /// <summary>
        /// 历史联系人标题点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnlineContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            // Expands the list whose title was clicked; only the history list subscribes to this
            // event.
            var ccl = sender as ContactCardList;
            ccl.ShowContent();
        }

        /// <summary>
        /// 点击排序按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OrderType_Click(object sender, EventArgs e)
        {
            //计算菜单应该显示的位置
            Menu_SortList.Show(Btn_OrderType, new Point(0, Btn_OrderType.Height));
        }

        /// <summary>
        /// Jumps to the last page computed by the previous search and reloads it while keeping the
        /// search keyword.
        /// </summary>
        private void Btn_LPage_Click(object sender, EventArgs e)
        {
            PageNum_HisContact = PageTotal_HisContact;
            SearchHisContact(false);
        }

        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            // Increments only while below the total, so the page never passes the last page; the
            // list is reloaded either way.
            if (PageNum_HisContact < PageTotal_HisContact)
            {
                PageNum_HisContact++;
            }
            SearchHisContact(false);

        }

        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            // Stays at 1 or above; with PageNum_HisContact at 1 the click just reloads page 1.
            if (PageNum_HisContact > 1)
            {
                PageNum_HisContact--;
            }
            SearchHisContact(false);
        }

        private void Btn_FPage_Click(object sender, EventArgs e)
        {
            PageNum_HisContact = 1;
            SearchHisContact(false);
        }

        /// <summary>
        /// Raised by the combo's Search event. With an empty keyword it switches to the "留言访客"
        /// entry and runs the selection handler with a non-null sender, so that handler resets the
        /// page and searches; otherwise it searches all time for the keyword from page 1.
        /// </summary>
        private void Btn_HistoryContactSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Cmb_FilterList.SearchKeyword))
            {
                Cmb_FilterList.Text = "    留言访客";
                Cmb_FilterList_SelectedItemChanged(sender, null);
                return;
            }
            PageNum_HisContact = 1;
            // Replaces any selected filter, so a keyword search is not combined with the current
            // combo filter or sort order.
            FilterParam = new GuestFileterParam() { GuestSubscribe = 5,FilterTime = FilterTimeOption.All };

            SearchHisContact(false);
        }
        /// <summary>
        /// Win32 SendMessage, used by PreFilterMessage to forward a message to another window
        /// handle synchronously.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);
        /// <summary>
        /// 查询历史联系人
        /// </summary>
        private void SearchHisContact(bool isClearSearchKey = false)
        {
            if (isClearSearchKey)
            {
                Cmb_FilterList.SearchKeyword = string.Empty;
            }
            // The keyword is always copied into the filter just before the query, whichever caller
            // changed the filter.
            FilterParam.SelectValue = Cmb_FilterList.SearchKeyword;
            Lab_NoResult.Hide();
            Lab_HistoryContactState.BringToFront();
            Lab_HistoryContactLoading.BringToFront();
            // Lets the loading labels paint before the list is cleared and the task starts.
            Application.DoEvents();
            // The combo stays disabled until the UI-thread callback finishes, so no new search can
            // start while one is running.
            Cmb_FilterList.Enabled = false;
            HistoryContactCardList[0].RemoveAll();
            Task.DoAsyncTask(new TaskInvoker(() =>
            {
                // Runs on the background task and passes the result of MakeNewEntity rather than
                // FilterParam itself; totalHisContact is written here through the out parameter
                // and read later on the UI thread.
                List<Conversation> conversations = ConversationCenter.Instance.GetHistoryContact(FilterParam.MakeNewEntity<GuestFileterParam>(), PageNum_HisContact, out totalHisContact);
                Task.RunOnControlThread(this, () =>
                {
                    // For each history row, a conversation in the live ConversationCenter list
                    // with the same ClientID is shown in its place; rows without a live match use
                    // the history record.
                    List<Conversation> onlineConversations = ConversationCenter.Instance.Conversations.ToList<Conversation>();
                    for (int i = 0; i < conversations.Count; i++)
                    {
                        Conversation online = onlineConversations.Find(n => n.ClientID == conversations[i].ClientID);
                        if (online != null)
                        {
                            HistoryContactCardList[0].AddContactToEnd(online);
                        }
                        else
                        {
                            HistoryContactCardList[0].AddContactToEnd(conversations[i]);
                        }
                    }
                    // Visible height leaves room for the filter bar and the pager; with the
                    // designer height of 436 this is 436 - 35 - 45 = 356.
                    HistoryContactCardList[0].ShowContent(Pan_HistoryContact.Height - 35 - 45, false);
                    if (totalHisContact > 0)
                    {
                        // Twenty contacts per page, rounded up: 45 contacts give 45 / 20 + 1 = 3
                        // pages, and 40 give exactly 2.
                        PageTotal_HisContact = totalHisContact % 20 == 0 ? totalHisContact / 20 : (totalHisContact / 20) + 1;
                    }
                    else
                    {
                        // With no results the total is 0, which leaves every pager button disabled
                        // and shows the no-result image.
                        PageTotal_HisContact = 0;
                        Lab_NoResult.Show();
                        Lab_NoResult.BringToFront();
                    }
                    UpdatePaginationInfo();
                    Cmb_FilterList.Enabled = true;
                });
            }), null, "   加载中，请稍候...");
        }

        int totalHisContact = 0;
        int PageTotal_HisContact;
        /// <summary>
        /// 根据当前页数设置上一页\下一页按钮状态，并根据总数和当前页数设置页数显示
        /// 在查询历史联系人后自动执行
        /// </summary>
        private void UpdatePaginationInfo()
        {
            #region 处理上一页、首页按钮状态
            // On page 1, the first-page and previous-page buttons are disabled and given the
            // disabled images.
            if (PageNum_HisContact == 1)
            {
                Btn_FPage.Enabled = false;
                Btn_FPage.BackColor = Color.Transparent;
                Btn_FPage.BackgroundImage = Properties.Resources.first_page_disable;
                Btn_PPage.Enabled = false;
                Btn_PPage.BackColor = Color.Transparent;
                Btn_PPage.BackgroundImage = Properties.Resources.previous_page_disable;
            }
            else
            {
                Btn_FPage.Enabled = true;
                Btn_FPage.BackColor = Color.Transparent;
                Btn_FPage.BackgroundImage = Properties.Resources.first_page_enable;
                Btn_PPage.Enabled = true;
                Btn_PPage.BackColor = Color.Transparent;
                Btn_PPage.BackgroundImage = Properties.Resources.previous_page_enable;
            }
            #endregion
            #region 处理下一页、尾页按钮状态
            // Uses >= so that a total of 0 also disables the next and last buttons, since
            // PageNum_HisContact is at least 1 after the first-page and previous-page actions.
            if (PageNum_HisContact >= PageTotal_HisContact)
            {
                Btn_NPage.Enabled = false;
                Btn_NPage.BackColor = Color.Transparent;
                Btn_NPage.BackgroundImage = Properties.Resources.next_page_disable;
                Btn_LPage.Enabled = false;
                Btn_LPage.BackColor = Color.Transparent;
                Btn_LPage.BackgroundImage = Properties.Resources.last_page_disable;
            }
            else
            {
                Btn_NPage.Enabled = true;
                Btn_NPage.BackColor = Color.Transparent;
                Btn_NPage.BackgroundImage = Properties.Resources.next_page_enable;
                Btn_LPage.Enabled = true;
                Btn_LPage.BackColor = Color.Transparent;
                Btn_LPage.BackgroundImage = Properties.Resources.last_page_enable;
            }
            #endregion
            #region 处理页数显示
            // Shows page 0 when there are no contacts, giving "第0/0页"; page 2 of 45 contacts shows
            // "第2/3页".
            Lab_HisContactInfo.Text = string.Format("第{0}/{1}页", totalHisContact == 0 ? 0 : PageNum_HisContact, PageTotal_HisContact);
            Lab_TotalCount.Text = string.Format("共{0}位访客", totalHisContact);
            #endregion
        }

        /// <summary>
        /// 查询当前会话联系人
        /// </summary>
        private void SearchSessionContact()
        {

        }

        /// <summary>
        /// 更新排序按钮文字
        /// </summary>
        /// <param name="statement">类似于"LastTime DESC"的字符串</param>
        private void UpdateOrderState(string statement)
        {
            // Expects "Field DIR"; anything empty or not exactly two space-separated words falls
            // back to "LastTime DESC".
            if (string.IsNullOrEmpty(statement) || statement.Split(' ').Length != 2)
            {
                statement = "LastTime DESC";
            }
            string orderByField = statement.Split(' ')[0];
            string orderByType = statement.Split(' ')[1];
            var tip = string.Empty;
            foreach (var item in Menu_SortList.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmItem = item as ToolStripMenuItem;
                    // Only the menu item whose Tag equals the field gets an arrow image; all
                    // others have theirs cleared. If no Tag matches, the tooltip becomes empty and
                    // the order button keeps its previous image.
                    if (orderByField == tsmItem.Tag.ToString())
                    {
                        tip = tsmItem.Text + ", ";
                        // Any direction other than exactly "DESC" is shown as ascending.
                        if (orderByType == "DESC")
                        {
                            tsmItem.Image = Properties.Resources.order_desc;
                            Btn_OrderType.Image = Properties.Resources.order_desc_large;
                            tip += "降序";
                        }
                        else
                        {
                            tsmItem.Image = Properties.Resources.order_asc;
                            Btn_OrderType.Image = Properties.Resources.order_asc_large;
                            tip += "升序";
                        }
                    }
                    else
                    {
                        tsmItem.Image = null;
                    }
                }
            }
            Tip_OrderButton.SetToolTip(Btn_OrderType, tip);
        }

        /// <summary>
        /// 排序项菜单的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterOrderTypeMenuItem_Click(object sender, EventArgs e)
        {
            string orderBy = string.Empty;
            ToolStripMenuItem tsmItem = sender as ToolStripMenuItem;
            if (tsmItem.Tag == null)
            {
                return;
            }
            string itemTag = tsmItem.Tag.ToString();
            string orderType = null, orderField = null;

            if (!string.IsNullOrEmpty(FilterParam.OrderByName) && FilterParam.OrderByName.Split(' ').Length == 2)
            {
                orderType = FilterParam.OrderByName.Split(' ')[0];
                orderField = FilterParam.OrderByName.Split(' ')[1];
            }
            #region 如果当前排序字段和选择的字段相同，则切换排序类型
            if (orderType != null && orderType == itemTag)
            {
                orderBy = orderType;
                if (orderField == "DESC")
                {
                    orderBy += " ASC";
                }
                else
                {
                    orderBy += " DESC";
                }
            }
            else
            {
                orderBy = itemTag + " DESC";
            }
            #endregion
            // Refreshes the menu arrows and tooltip, stores the order and reloads the current
            // page; the page number is not reset.
            UpdateOrderState(orderBy);
            FilterParam.OrderByName = orderBy;
            SearchHisContact(false);
        }

        /// <summary>
        /// 过滤器属性
        /// </summary>
        private GuestFileterParam _filterParam;

        /// <summary>
        /// A null sender applies the selected filter without searching, which LoadSearchFilters
        /// uses for its initial selection. Titles without leading spaces are group headers or
        /// actions, handled by the switch; indented titles carry an encoded filter.
        /// </summary>
        private void Cmb_FilterList_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            var item = Cmb_FilterList.SelectedItem as FilterConfigInFo;
            if (item == null) return;
            switch (item.Title)
            {
                case "自定义":
                    Btn_HisContactFilter_Click(null, null);
                    return;
                case "我的收藏":
                case "共享收藏":
                case "默认收藏":
                    // Headers are not filters, so choosing one snaps the selection back to the
                    // first entry.
                    Cmb_FilterList.SelectedIndex = 0;
                    return;
                case "新建过滤条件":
                    Cmb_FilterList.SelectedIndex = 0;
                    FilterParam = new GuestFileterParam() { GuestSubscribe = 5 };
                    Btn_HisContactFilter_Click(null, null);
                    return;
            }
            GuestFileterParam newFilter = new GuestFileterParam();
            //解码数据库获得的过滤器对象
            newFilter.ToDecode(item.Content, CodingTypeOption.Base64);
            if (newFilter != null)
            {
                // This entry's stored times were fixed when the list was built, so they are
                // recomputed from the current time: the window is 48 to 46 hours before now.
                if (item.Title== "    需要现在邀请的访客")
                {
                    newFilter.StartTime= DateTime.Now.AddDays(-2);
                    newFilter.EndTime = DateTime.Now.AddDays(-2).AddHours(2);
                }
                FilterParam = newFilter;
                Cmb_FilterList.ToolTip = item.Remark;
                // Syncs the sort menu and button with the filter's own OrderByName.
                UpdateOrderState(newFilter.OrderByName);
                if (sender != null)
                {
                    PageNum_HisContact = 1;
                    SearchHisContact(true);
                }
            }
        }
        /// <summary>
        /// 过滤搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_HisContactFilter_Click(object sender, EventArgs e)
        {


            // Opens the modal filter dialog on the current filter. The combo text is passed as the
            // preselected favourite only when it is not a placeholder or header title.
            HisContactFilterForm filterForm = new HisContactFilterForm(FilterParam);
            if (Cmb_FilterList.Text != "请选择过滤条件" && Cmb_FilterList.Text != "我的收藏" && Cmb_FilterList.Text != "共享收藏" && Cmb_FilterList.Text != "默认收藏" && Cmb_FilterList.Text != "自定义")
            {
                filterForm.SelectedFavoriteItem = Cmb_FilterList.Text.Trim();
            }
            DialogResult dialogResult = filterForm.ShowDialog(this);
            #region 处理过滤器是否有数据更改。
            // The dialog reports edits to stored filters through ValueChanged, and the combo is
            // then rebuilt; this is independent of OK or Cancel.
            if (filterForm.ValueChanged)
            {
                LoadSearchFilters();
            }
            #endregion
            if (dialogResult == DialogResult.OK)
            {
                // Detaches the selection handler around the Text assignment, so any
                // SelectedItemChanged it raises does not reapply a stored filter over the one just
                // taken from the dialog.
                Cmb_FilterList.SelectedItemChanged -= Cmb_FilterList_SelectedItemChanged;
                FilterParam = filterForm.Filter;

                if (!string.IsNullOrEmpty(filterForm.SelectedFavoriteItem))
                {
                    // Favourite titles are shown with the same four-space indent the combo uses
                    // for filter entries; otherwise the text is "自定义".
                    Cmb_FilterList.Text = "    " + filterForm.SelectedFavoriteItem;
                }
                else
                {
                    Cmb_FilterList.Text = "自定义";
                }
                Cmb_FilterList.SelectedItemChanged += Cmb_FilterList_SelectedItemChanged;

                // The search runs only when the dialog asks for it, and it starts from page 1 with
                // the keyword cleared.
                if (filterForm.SearchRequired)
                {
                    PageNum_HisContact = 1;

                    SearchHisContact(true);
                    Cmb_FilterList.ToolTip = filterForm.FilterText;
                }
            }
        }
        /// <summary>
        /// Clears the combo, then loads saved filters on a background task and builds the list:
        /// "自定义", the "默认收藏" header, the generated defaults, then optional "我的收藏" and "共享收藏"
        /// groups.
        /// </summary>
        private void LoadSearchFilters()
        {
            Cmb_FilterList.Items.Clear();
            Task.DoAsyncTask(new TaskInvoker(() =>
            {
                List<FilterConfigInFo> filterConfigInfos = new SearchFilterManager().GetSearchFilters();
                List<FilterConfigInFo> _historyQueryConfigInfoList = new List<FilterConfigInFo>();
                _historyQueryConfigInfoList.Add(new FilterConfigInFo() { Title = "自定义" });
                _historyQueryConfigInfoList.Add(new FilterConfigInFo() { Title = "默认收藏" });
                GenerateDefaultFilters(_historyQueryConfigInfoList);
                if (filterConfigInfos != null && filterConfigInfos.Count != 0)
                {
                    // Only WeiXinHistory filters are used. The user's own filters form "我的收藏", and
                    // other users' filters with IsShare set form "共享收藏"; each header is added only
                    // if its group has at least one entry.
                    filterConfigInfos = filterConfigInfos.FindAll(x => x.FilterConfigType == FilterConfigTypeOption.WeiXinHistory);
                    var configInfos = filterConfigInfos.Find(x => x.BelongUserID == ShellBllGlobal.User.UserID);
                    if (configInfos != null)
                    {
                        _historyQueryConfigInfoList.Add(new FilterConfigInFo() { Title = "我的收藏" });
                        foreach (var item in filterConfigInfos.FindAll(x => x.BelongUserID == ShellBllGlobal.User.UserID))
                        {
                            // Changes the fetched objects' titles in place; the four-space indent
                            // marks them as filters rather than headers in the selection handler.
                            item.Title = "    " + item.Title;
                            _historyQueryConfigInfoList.Add(item);
                        }
                    }
                    var configInfo = filterConfigInfos.Find(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare);
                    if (configInfo != null)
                    {
                        _historyQueryConfigInfoList.Add(new FilterConfigInFo() { Title = "共享收藏" });
                        foreach (var item in filterConfigInfos.FindAll(x => x.BelongUserID != ShellBllGlobal.User.UserID && x.IsShare))
                        {
                            item.Title = "    " + item.Title;
                            _historyQueryConfigInfoList.Add(item);
                        }
                    }
                }
                Task.RunOnControlThread(this, () =>
                {
                    Cmb_FilterList.DisplayMember = "Title";
                    // Binding and selection happen on the UI thread. The handler is called with a
                    // null sender, so FilterParam is set to today's visitors without starting a
                    // search.
                    Cmb_FilterList.DataSource = _historyQueryConfigInfoList;
                    Cmb_FilterList.Text = "    今日我的访客";
                    Cmb_FilterList_SelectedItemChanged(null, null);
                    // Removing before adding leaves each handler attached exactly once, however
                    // many times LoadSearchFilters runs.
                    Cmb_FilterList.SelectedItemChanged -= Cmb_FilterList_SelectedItemChanged;
                    Cmb_FilterList.IsExpandedChanged -= Cmb_FilterList_IsExpandedChanged;
                    Cmb_FilterList.SelectedItemChanged += Cmb_FilterList_SelectedItemChanged;
                    Cmb_FilterList.IsExpandedChanged += Cmb_FilterList_IsExpandedChanged;
                });
            }), null, "   加载中，请稍候...");
        }
        /// <summary>
        /// Appends five built-in filters, each stored as a Base64-encoded GuestFileterParam with a
        /// description in Remark. Times in the last entry are taken when the list is built, which
        /// is why the selection handler recomputes them.
        /// </summary>
        private void GenerateDefaultFilters(List<FilterConfigInFo> list)
        {
            var config = new FilterConfigInFo();
            config.Title = "    今日我的访客";
            config.Content = new GuestFileterParam() { FilterTime = FilterTimeOption.Today, UserID = ShellBllGlobal.User.UserID }.ToEncode(CodingTypeOption.Base64);
            config.Remark = "搜索：来访时间：今天 | 用户：" + ShellBllGlobal.User.UserName;
            list.Add(config);

            config = new FilterConfigInFo();
            config.Title = "    未沟通访客";
            config.Content = new GuestFileterParam() { GuestSubscribe = 2 }.ToEncode(CodingTypeOption.Base64);
            config.Remark = "搜索：访客关注公众号到现在，访客和客服双方都没有说过话 | 访客类型：未沟通访客";
            list.Add(config);

            config = new FilterConfigInFo();
            config.Title = "    留言访客";
            config.Content = new GuestFileterParam() { GuestSubscribe = 4 }.ToEncode(CodingTypeOption.Base64);
            config.Remark = "搜索：客说话或呼叫客服，不论有没有所属 | 访客类型：留言访客";
            list.Add(config);

            config = new FilterConfigInFo();
            config.Title = "    可邀请访客";
            config.Content = new GuestFileterParam() { GuestStatus = 3, FilterTime = FilterTimeOption.All, GuestSubscribe = -1 }.ToEncode(CodingTypeOption.Base64);
            config.Remark = "搜索：48小时之内有通信的访客";
            list.Add(config);

            config = new FilterConfigInFo();
            config.Title = "    需要现在邀请的访客";
            config.Content = new GuestFileterParam() { StartTime = DateTime.Now.AddDays(-2), EndTime = DateTime.Now.AddDays(-2).AddHours(2), FilterTime = FilterTimeOption.Custom, GuestStatus = 1 }.ToEncode(CodingTypeOption.Base64);
            config.Remark = "搜索：上次来访时间距当前46至48小时的访客 ";
            list.Add(config);
        }

        /// <summary>
        /// Turns the form's message filter off while the drop-down is open, so 0x20A messages are
        /// not redirected to the history list, and turns it back on when the drop-down closes.
        /// </summary>
        private void Cmb_FilterList_IsExpandedChanged(object sender, EventArgs e)
        {
            if (Cmb_FilterList.IsExpanded)
            {
                SetScrollEnable(false);
            }
            else
            {
                SetScrollEnable(true);
            }
        }
    }
}
