/*
 * Builds the communication admin view: a left column that switches between a visitor list
 * (Group_Mix) and a staff list, plus a ChatPanel on the right. The constructor creates one
 * collapsible ContactCardList per UserManager group, stores the group in its Tag and keeps the
 * lists in OtherContactCardList in the same order as Pan_OtherContact's children. Search input,
 * the state filter popup, Load and user-state events all end in setHideUsers, which recomputes
 * each list's visibility and the staff count. An application-wide message filter sends wheel
 * messages to the list under the cursor, and CScrollBar follows Pan_POtherContact's scroll offset.
 * Clicking a card selects it and passes its Conversation to ChatPanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationBLL.Model;
using System.Drawing;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System.Runtime.InteropServices;
using MineTec.CommunicationBLL.Manage;
using MineTec.BaseUI.BaseControl;
using System.Threading.Tasks;

namespace MineTec.CommunicationModule
{
    public partial class CommunicationAdminForm : DockerForm,IMessageFilter
    {
        #region WinAPI
        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point pt);
        /// <summary>
        /// Used by PreFilterMessage to re-send a wheel message directly to the handle of the list
        /// under the cursor.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        #endregion
        #region 状态
        Image img_Clist_Show = Properties.Resources.CList_Show;
        Image img_Clist_UnShow = Properties.Resources.CList_Unshow;
        Image img_Selected = Properties.Resources.Check;
        Image img_UnSelected = Properties.Resources.CheckNotify;
        Image img_Notify = Properties.Resources.Notify;
        #endregion
        /// <summary>
        /// 当前选中的联系人卡片
        /// </summary>
        Controls.ContactCard SelectContactCard;
        /// <summary>
        /// 暂存搜索联系人客户端的面板
        /// </summary>
        Panel temppanel = new Panel();

        /// <summary>
        /// 暂存选中联系人的客户端面板
        /// </summary>
        Panel tempHisPanel = new Panel();
        /// <summary>
        /// 协同同事列表
        /// </summary>
        List<ContactCardList> OtherContactCardList = new List<ContactCardList>();
        /// <summary>
        /// 聊天窗口列表
        /// </summary>
        List<ChatForm> ChatFormList = new List<ChatForm>();
        /// <summary>
        /// 需要提示新消息的好友
        /// </summary>
        List<ContactCard> NotifyCardList = new List<ContactCard>();
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// 其他用户状态过滤器
        /// </summary>
        OtherUserStateFilter _stateFilter = new OtherUserStateFilter();
        /// <summary>
        /// form构造函数
        /// </summary>
        public CommunicationAdminForm()
        {
            // Runs first because every later line reads or hooks controls that InitializeComponent
            // creates.
            InitializeComponent();

            this.Load += new EventHandler(CommunicationAdminForm_Load);
            this.Pan_POtherContact.SizeChanged += new EventHandler(Pan_POtherContact_SizeChanged);
            this.Pan_OtherContact.SizeChanged += new EventHandler(Pan_OtherContact_SizeChanged);
            
            this.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Contact.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            
            // Replaces the designer's "1, 1, 1, 1" border so Pan_Count draws only its left and
            // bottom edges.
            this.Pan_Count.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(1, 0, 0, 1);
            this.Pan_Count.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan1.BorderColor = ColorTranslator.FromHtml("#0090ff");
            this.Pan1.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(0x1, 1, 1, 1);
            this.Pan2.BorderColor = ColorTranslator.FromHtml("#0090ff");
            this.Pan2.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(0x1, 1, 1, 1);
            this.Btn_UserState.Click += new EventHandler(Btn_UserState_Click);
            this.Btn_ContactView.Click += new EventHandler(Btn_ContactView_Click);
            this.Btn_UserView.Click += new EventHandler(Btn_UserView_Click);

            this.DGV_HeaderDetail.RowHeadersVisible = false;
            this.DGV_HeaderDetail.BorderStyle = BorderStyle.None;
            this.DGV_HeaderDetail.AllowUserToAddRows = false;
            this.DGV_HeaderDetail.AllowUserToResizeRows = false;
            this.DGV_HeaderDetail.ReadOnly = true;

            this.CScrollBar.BackColor = Color.Transparent;
            this.CScrollBar.ChannelColor = Color.Transparent;
            this.CScrollBar.Visible = false;
            this.CScrollBar.Scroll += new EventHandler(CScrollBar_Scroll);

            this.Pan_POtherContact.BorderThickness = new Minetec.BaseUI.BaseControl.BorderPanel.Thickness(0x0, 0, 0, 0);
            this.Pan_POtherContact.MouseWheel += new MouseEventHandler(Pan_POtherContact_MouseWheel);
            // Removing before adding keeps this form registered as a message filter only once;
            // SetScrollEnable follows the same pattern.
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);

            // Initialize is called before GroupList is read below and before the state-changed
            // event is hooked.
            UserManager.Instance.Initialize();
            UserManager.Instance.UserStateChanged += new EventHandler<UserStateChangedArg>(Instance_UserStateChanged);

            this.Search_User.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Search_User_Search);
            //协同
            if (this.Pan_OtherContact.Controls.Count == 0)
            {
                // The designer adds no children to Pan_OtherContact, so in the constructor this
                // branch always runs and builds the staff lists from GroupList.
                List<ContactGroupInfo> SubGrouplist = UserManager.Instance.GroupList;
                for (int i = 0; i < SubGrouplist.Count; i++)
                {
                    // Each group starts as a 30px-high, 250px-wide header in the top-down flow
                    // panel; its Tag holds the group, which setHideUsers, FindContactCardByID and
                    // the reorder in Instance_UserStateChanged all read.
                    ContactCardList cclist = new ContactCardList();
                    cclist.Tag = SubGrouplist[i];
                    cclist.Pan_PContactCard.AutoScroll = false;
                    cclist.Margin = new Padding(0, 0, 0, 1);
                    cclist.Left = 0;
                    cclist.Height = 30;
                    cclist.Width = 250;
                    cclist.AutoScroll = false;
                    cclist.Pic_State.Visible = true;
                    this.Pan_OtherContact.Controls.Add(cclist);
                    OtherContactCardList.Add(cclist);
                    cclist.Pic_State.BackgroundImage = img_Clist_Show;
                    cclist.Btn_ContactTitle.BackColor = ColorTranslator.FromHtml("#eeeeee");
                    cclist.Btn_TitleClick += new EventHandler<EventArgs>(OtherContactSubTitle_Btn_TitleClick);
                    cclist.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);
                    cclist.SetUI(SubGrouplist[i]);
                }
            }
            // Group_Mix is the visitor list; its CardChanged event keeps the visitor button text
            // current, and its card clicks share the staff lists' handler.
            this.Group_Mix.GroupType = ConversationState.Others;
            this.Group_Mix.GroupUserID = string.Empty;
            this.Group_Mix.CardChanged += new EventHandler<CardChangeEventArgs>(Group_Mix_CardChanged);
            this.Group_Mix.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);
            this._stateFilter.OnStateChagne += new EventHandler(_stateFilter_OnStateChagne);
            // Pan_Count sits at the top of Pan_Contact and overlaps Group_Mix, which starts at Y
            // 16, so it must be in front.
            this.Pan_Count.BringToFront();
            this.ChatPanel.Initialize();
            // Starts in the staff view: Group_Mix is hidden, the staff panel is shown and
            // Pan_Count is 84px high.
            Btn_UserView_Click(null, null);

            this.setHideUsers();
        }

        

        void Search_User_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            setHideUsers();
        }

        void _stateFilter_OnStateChagne(object sender, EventArgs e)
        {
            setHideUsers();
        }

        /// <summary>
        /// Sets the visibility of every staff group list and writes the count to Btn_UserView. A
        /// list is shown when the filter allows both its state and its device kind: "pc" uses
        /// ShowPCState, every other DeviceName uses ShowOtherState. The keyword check can only hide
        /// a list. It does not change `show`, so the count ignores the search. Example: an online
        /// pc user passes ShowOnline and ShowPCState but does not match the keyword; the list is
        /// hidden but still counted. A GroupState outside the four cases leaves Visible unchanged
        /// and is not counted.
        /// </summary>
        void setHideUsers()
        {
            // Layout is suspended so the many Visible changes cause one relayout at ResumeLayout.
            // The outer catch still lets ResumeLayout run.
            this.Pan_OtherContact.SuspendLayout();
            try
            {
                int onlineUserCount = 0;

                foreach (Controls.ContactCardList card in this.OtherContactCardList)
                {
                    // The per-list catch means a null Tag, Name or Dep only skips that list. The
                    // exception is recorded and the remaining lists are still processed.
                    try
                    {
                        ContactGroupInfo group = card.Tag as ContactGroupInfo;
                        var show = false;

                        switch (group.GroupState)
                        {
                            case (int)UserState.Online:
                                if (group.DeviceName == "pc")
                                    show = card.Visible = (_stateFilter.ShowOnline && _stateFilter.ShowPCState);
                                else
                                    show = card.Visible = (_stateFilter.ShowOnline && _stateFilter.ShowOtherState);
                                break;
                            case (int)UserState.Away:
                                if (group.DeviceName == "pc")
                                    show = card.Visible = (_stateFilter.ShowAway && _stateFilter.ShowPCState);
                                else
                                    show = card.Visible = (_stateFilter.ShowAway && _stateFilter.ShowOtherState);
                                break;
                            case (int)UserState.Busy:
                                if (group.DeviceName == "pc")
                                    show = card.Visible = (_stateFilter.ShowBusy && _stateFilter.ShowPCState);
                                else
                                    show = card.Visible = (_stateFilter.ShowBusy && _stateFilter.ShowOtherState);
                                break;
                            case (int)UserState.Offline:
                                if (group.DeviceName == "pc")
                                    show = card.Visible = (_stateFilter.ShowOffline && _stateFilter.ShowPCState);
                                else
                                    show = card.Visible = (_stateFilter.ShowOffline && _stateFilter.ShowOtherState);
                                break;
                        }

                        // string.Contains returns true for an empty keyword, so an empty search
                        // box hides nothing.
                        if (!(group.Name.Contains(this.Search_User.Keyword) || group.Dep.Contains(this.Search_User.Keyword)))
                        {
                            card.Visible = false;
                        }

                        if (show)
                        {
                            onlineUserCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                }

                this.Btn_UserView.Text = string.Format("客服:{0}", onlineUserCount);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            this.Pan_OtherContact.ResumeLayout();
        }

        void Group_Mix_CardChanged(object sender, CardChangeEventArgs e)
        {
            // Driven by Group_Mix's CardChanged event, so the visitor count is refreshed only when
            // that list reports a change.
            Btn_ContactView.Text = string.Format("访客:{0}", Group_Mix.CardCount);
        }

        /// <summary>
        /// Uses the button's flat border colour as its fill to mark it selected. The 84px height
        /// leaves room for Search_User, which spans Y 46 to 76.
        /// </summary>
        void Btn_UserView_Click(object sender, EventArgs e)
        {
            Btn_UserView.BackColor = Btn_UserView.FlatAppearance.BorderColor;
            Btn_UserView.ForeColor = Color.White;
            Btn_ContactView.ForeColor = ColorTranslator.FromHtml("#666666");
            Btn_ContactView.BackColor = Color.Transparent;
            Group_Mix.Visible = false;
            Pan_SOtherContact.Visible = true;
            Btn_UserState.Visible = true;

            Pan_Count.Height = 84;
        }
        /// <summary>
        /// At 44px Pan_Count clips Search_User at Y 46, so the visitor view shows only the two
        /// count buttons.
        /// </summary>
        void Btn_ContactView_Click(object sender, EventArgs e)
        {
            Btn_ContactView.BackColor = Btn_UserView.FlatAppearance.BorderColor;
            Btn_ContactView.ForeColor = Color.White;
            Btn_UserView.ForeColor = ColorTranslator.FromHtml("#666666");
            Btn_UserView.BackColor = Color.Transparent;
            Group_Mix.Visible = true;
            Pan_SOtherContact.Visible = false;
            Btn_UserState.Visible = false;

            Pan_Count.Height = 44;
        }
        /// <summary>
        /// PointToScreen of (0,0) gives the form's client origin in screen coordinates. Example: an
        /// origin of (300, 200) places the popup at (414, 244). The location is assigned both
        /// before and after Show.
        /// </summary>
        void Btn_UserState_Click(object sender, EventArgs e)
        {
            Point p = this.PointToScreen(new Point());

            _stateFilter.Location = new Point(p.X + 114, p.Y + 44);
            _stateFilter.Show();
            _stateFilter.Location = new Point(p.X + 114, p.Y + 44);
        }

        /// <summary>
        /// Refreshes each staff list from its Tag once the form loads, then reapplies the filter
        /// and the count.
        /// </summary>
        void CommunicationAdminForm_Load(object sender, EventArgs e)
        {
            foreach (var cclist in OtherContactCardList)
            {
                cclist.SetUI(cclist.Tag as ContactGroupInfo);
            }
            this.setHideUsers();
        }

        /// <summary>
        /// The group list in the event is sorted, then each staff list is refreshed and moved on
        /// the UI thread. The target index comes from UserManager.Instance.GroupList, not from the
        /// sorted event list. It is computed before the UI work is queued, and the moved list is
        /// found by Tag equality.
        /// </summary>
        void Instance_UserStateChanged(object sender, UserStateChangedArg e)
        {
            //状态改变后排序状态列表
            e.GroupList.Sort(new Comparison<ContactGroupInfo>(delegate(ContactGroupInfo x, ContactGroupInfo y)
            {
                // Orders by GroupState ascending, then by the user's OnlineTime ascending.
                // Example: with equal states, OnlineTime 5 sorts before OnlineTime 9. Equal states
                // and equal times compare as 0.
                if (x.GroupState != y.GroupState)
                    return x.GroupState < y.GroupState ? -1 : 1;

                if (x.User.OnlineTime != y.User.OnlineTime)
                {
                    return x.User.OnlineTime < y.User.OnlineTime ? -1 : 1;
                }

                return 0;
            }));

            foreach (var item in e.GroupList)
            {

                var newindex = UserManager.Instance.GroupList.FindIndex(n => { return n.ID == item.ID; });

                // Groups whose user has no staff list are skipped, so the update only changes
                // lists built in the constructor.
                if (OtherContactCardList.Exists((n) => 
                {
                    return n.Tag != null && (n.Tag as ContactGroupInfo).User.UserID == item.User.UserID;
                }))
                {
                    MineTec.ShellBLL.Task.RunOnControlThread(this, delegate()
                    {
                        var cclist = OtherContactCardList.Find((n) => 
                        {
                            return n.Tag != null && n.Tag.Equals(item);
                        });

                        cclist.SetUI(item);

                        var originindex = Pan_OtherContact.Controls.GetChildIndex(cclist);

                        // SetChildIndex is called only when the position differs, which avoids an
                        // extra relayout of the flow panel.
                        if (newindex != originindex)
                        {
                            Pan_OtherContact.Controls.SetChildIndex(cclist, newindex);
                        }
                        
                    });
                }
            }

            // Queued after the per-item updates so the filter and count are recomputed after the
            // refresh.
            MineTec.ShellBLL.Task.RunOnControlThread(this, delegate()
            {
                this.setHideUsers();
            });
        }

        /// <summary>
        /// 0x20A is WM_MOUSEWHEEL, whose LParam carries the cursor's screen position. X is the low
        /// 16 bits and Y the high 16 bits. Each is cast to short to keep negative values on
        /// multi-monitor setups. Example: 0x00C8FFF6 gives X -10 and Y 200.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == 0x20A)
            {
                try
                {
                    Point pt = new Point((short)(msg.LParam.ToInt64() & 0xFFFF), (short)((msg.LParam.ToInt64() >> 16) & 0xFFFF));
                    if (this.Pan_SOtherContact.Visible)
                    {
                        Point Filterpt = Pan_POtherContact.PointToClient(pt);

                        // The rightmost 10px of the panel are excluded from the hit area. A hit
                        // re-sends the message to the panel, and returning true stops the original
                        // message from being dispatched.
                        if (Filterpt.X >= 0 && Filterpt.Y >= 0 && Filterpt.X <= (Pan_POtherContact.Width - 10) && Filterpt.Y <= Pan_POtherContact.Height)
                        {
                            SendMessage(Pan_POtherContact.Handle, msg.Msg, msg.WParam, msg.LParam);
                            return true;
                        }
                    }
                    // Checked second; when both views are visible, the staff panel takes the
                    // message first.
                    if (this.Group_Mix.Visible)
                    {
                        Point Filterpt = this.Group_Mix.PointToClient(pt);

                        if (Filterpt.X >= 0 && Filterpt.Y >= 0 && Filterpt.X <= (Group_Mix.Width - 10) && Filterpt.Y <= Group_Mix.Height)
                        {
                            // Wheel messages go to the handle that Group_Mix returns for
                            // scrolling, not to Group_Mix itself.
                            SendMessage(this.Group_Mix.GetScrollHandel(), msg.Msg, msg.WParam, msg.LParam);
                            return true;
                        }
                    }
                }
                catch
                {
                    ;
                }
            }
            return false;
        }

        /// <summary>
        /// Lets the host turn wheel forwarding on or off. Disabling removes the form from the
        /// application's message filters, so PreFilterMessage stops receiving messages.
        /// </summary>
        public override void SetScrollEnable(bool isEnable)
        {
            base.SetScrollEnable(isEnable);

            if (isEnable)
            {
                Application.RemoveMessageFilter(this);
                Application.AddMessageFilter(this);
            }
            else
            {
                Application.RemoveMessageFilter(this);
            }
        }


        #region 控件事件
        void CScrollBar_Scroll(object sender, EventArgs e)
        {
            // The setter takes a positive offset while the getter returns a negative one;
            // Pan_POtherContact_MouseWheel undoes the sign with Math.Abs.
            this.Pan_POtherContact.AutoScrollPosition = new System.Drawing.Point(0, this.CScrollBar.Value);
            this.CScrollBar.Invalidate();
        }
        void Pan_POtherContact_MouseWheel(object sender, MouseEventArgs e)
        {
            // Copies the panel's new scroll offset back into the custom bar so the thumb follows
            // wheel scrolling.
            this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
            // Processes the pending messages before the handler returns.
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Shows the custom scrollbar only when the inner flow panel is taller than its container.
        /// Maximum is the content height. LargeChange is the integer ratio plus the viewport
        /// height. Example: content 900 and viewport 516 give 900 / 516 = 1, so LargeChange is 517.
        /// Keep this handler the same as Pan_OtherContact_SizeChanged.
        /// </summary>
        void Pan_POtherContact_SizeChanged(object sender, EventArgs e)
        {
            if (this.Pan_POtherContact.Height < this.Pan_OtherContact.Height)
            {
                this.CScrollBar.Height = this.Pan_POtherContact.Height;
                // The check for a height above zero also keeps the LargeChange division from
                // dividing by zero.
                if (this.Pan_POtherContact.Height > 0)
                {
                    Point p = new Point(this.Pan_POtherContact.AutoScrollPosition.X, this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Minimum = 0;
                    this.CScrollBar.Maximum = this.Pan_OtherContact.Height;
                    this.CScrollBar.LargeChange = this.CScrollBar.Maximum / this.Pan_POtherContact.Height + this.Pan_POtherContact.Height;
                    this.CScrollBar.SmallChange = 15;
                    this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
                    CScrollBar.Visible = true;
                    this.CScrollBar.BringToFront();
                }
            }
            else
            {
                this.CScrollBar.Visible = false;
            }
        }
        /// <summary>
        /// Runs the same calculation when lists expand, collapse or change visibility and the flow
        /// panel's AutoSize height changes.
        /// </summary>
        void Pan_OtherContact_SizeChanged(object sender, EventArgs e)
        {
            if (this.Pan_POtherContact.Height < this.Pan_OtherContact.Height)
            {
                this.CScrollBar.Height = this.Pan_POtherContact.Height;
                if (this.Pan_POtherContact.Height > 0)
                {
                    Point p = new Point(this.Pan_POtherContact.AutoScrollPosition.X, this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Minimum = 0;
                    this.CScrollBar.Maximum = this.Pan_OtherContact.Height;
                    this.CScrollBar.LargeChange = this.CScrollBar.Maximum / this.Pan_POtherContact.Height + this.Pan_POtherContact.Height;
                    this.CScrollBar.SmallChange = 15;
                    this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
                    CScrollBar.Visible = true;
                    this.CScrollBar.BringToFront();
                }
            }
            else
            {
                this.CScrollBar.Visible = false;
            }
        }

        /// <summary>
        /// 执行外部命令
        /// </summary>
        /// <param name="command"></param>
        /// <param name="parameter">命令参数</param>
        public override void ExecuteCommand(string command, object parameter)
        {
            // Only "OpenChatWindow" with a non-empty string parameter is acted on. An ID matching
            // no staff card does nothing.
            if (command == "OpenChatWindow" && 
                parameter != null && 
                parameter is string &&
                (!string.IsNullOrEmpty(parameter as string)))
            {
                string contactId = (string)parameter;
                ContactCard card = this.FindContactCardByID(contactId);
                if (card != null)
                {
                    this.OpenChatForm(card);
                }
            }
        }

        /// <summary>
        /// 根据id查询是否存在联系人
        /// </summary>
        /// <param name="contactid"></param>
        /// <returns></returns>
        ContactCard FindContactCardByID(string contactid)
        {
            foreach (var item in this.OtherContactCardList)
            {
                var card = item.FindContactCardByID(contactid);
                if (card != null)
                {
                    return card;
                }
            }

            return null;
        }
        /// <summary>
        /// 打开联系人对应窗口
        /// </summary>
        /// <param name="card"></param>
        void OpenContact(Controls.ContactCard card)
        {
            if (this.SelectContactCard == card)
            {
                return;
            }
            if (SelectContactCard != null)
            {
                this.SelectContactCard.IsSelected = false;
            }

            card.IsSelected = true;
            this.SelectContactCard = card;

            this.ChatPanel.SetConversation(this.SelectContactCard.Tag as Conversation);
        }
        /// <summary>
        /// 打开联系人聊天窗口(已弃用)
        /// </summary>
        /// <param name="card"></param>
        void OpenChatForm(Controls.ContactCard card)
        {
        }
        /// <summary>
        /// 当消息专线窗口关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Chatform_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChatForm form = sender as ChatForm;
            ChatFormList.Remove(form);
        }
        /// <summary>
        /// 联系人项的单击消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Cclist_Card_Click(object sender, EventArgs e)
        {
            // A card with a null Tag is not a user card and is ignored. Every other card goes
            // through OpenContact.
            ContactCard card = sender as ContactCard;
            if (card.Tag != null)//用户卡片
            {
                if (SelectContactCard != card)
                {
                    OpenContact(card);
                }
            }
        }  
        /// <summary>
        /// 协同同事列表分组列表单击展开列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OtherContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            // Clicking a header toggles its list. Collapsing always runs, while expanding happens
            // only when the list has at least one contact.
            ContactCardList cclist = sender as ContactCardList;
            ContactGroupInfo group = cclist.Tag as ContactGroupInfo;
            var index = OtherContactCardList.FindIndex(n => n.Equals(cclist));

            if (cclist.IsExpand)
            {
                cclist.UnShowContent();
            }
            else
            {
                if (cclist.CList.Count > 0)
                {
                    cclist.ShowContent();
                }
            }
        }
        #endregion
    }
}
