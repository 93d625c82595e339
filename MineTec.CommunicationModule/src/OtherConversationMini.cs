/*
 * Shows a side panel with two views: one collapsible card list per user group, or a single merged
 * list of conversations in the Others state. The constructor builds the group lists from
 * UserManager.Instance.GroupList. On Load it fills them from ConversationCenter and subscribes to
 * user state changes, which re-sort the group lists and refresh their cards. A shared
 * OtherUserStateFilter window decides which group lists are visible, and setHideUsers recounts
 * them after each filter change. A process-wide message filter sends mouse wheel messages over the
 * group area to the scrolling panel, and a custom scrollbar is kept in step with that panel's
 * scroll position and size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using System.Drawing;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Properties;
using System.Runtime.InteropServices;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule
{
    public partial class OtherConversationMini : DockerForm, IMessageFilter
    {
        /// <summary>
        /// The single selected card across all group lists and Group_Mix; Cclist_Card_Click clears
        /// the previous card's IsSelected before setting the new one.
        /// </summary>
        private ContactCard _selectContactCard = null;

        /// <summary>
        /// Set as the Pic_State background of every group list built in the constructor.
        /// </summary>
        private Image img_Clist_Show = Resources.CList_Show;
        private Image img_Clist_UnShow = Resources.CList_Unshow;
        private Image img_Selected = Resources.Check;
        private Image img_UnSelected = Resources.CheckNotify;

        private Image img_Notify = Resources.Notify;

        /// <summary>
        /// One entry per group, in the same order they are added to Pan_OtherContact. Title clicks
        /// use this order to find which lists sit below the clicked one.
        /// </summary>
        List<ContactCardList> OtherContactCardList = new List<ContactCardList>();
        /// <summary>
        /// One filter window is created per form and reused by every Btn_UserState click. Its
        /// OnStateChagne event re-runs setHideUsers.
        /// </summary>
        OtherUserStateFilter _stateFilter = new OtherUserStateFilter();

        public OtherConversationMini()
        {
            InitializeComponent();

            this.CScrollBar.BackColor = Color.Transparent;
            this.CScrollBar.ChannelColor = Color.Transparent;
            this.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan_Count.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 1);
            this.Pan_Count.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            this.Pan1.BorderColor = ColorTranslator.FromHtml("#0090ff");
            this.Pan1.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan2.BorderColor = ColorTranslator.FromHtml("#0090ff");
            this.Pan2.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            this.Pan_POtherContact.SizeChanged += new EventHandler(Pan_POtherContact_SizeChanged);
            this.Pan_OtherContact.SizeChanged += new EventHandler(Pan_OtherContact_SizeChanged);

            Pan_POtherContact.BorderThickness = new BorderPanel.Thickness(0, 0, 0, 0);

            this.Pan_POtherContact.MouseWheel += new MouseEventHandler(Pan_POtherContact_MouseWheel);

            // Removing before adding keeps the form from being registered twice as a message
            // filter; SetScrollEnable uses the same pair.
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);

            // Builds one ContactCardList per group, tagged with its ContactGroupInfo, 30 high and
            // 250 wide. Each list is added both to the flow panel and to OtherContactCardList, and
            // its title and card clicks go to this form.
            if (Pan_OtherContact.Controls.Count == 0)
            {
                var grouplist = UserManager.Instance.GroupList;
                for (int i = 0; i < grouplist.Count; i++)
                {
                    ContactCardList clist = new ContactCardList();
                    clist.Tag = grouplist[i];
                    clist.Pan_PContactCard.AutoScroll = false;
                    clist.Margin = new Padding(0, 0, 0, 1);
                    clist.Left = 0;
                    clist.Height = 30;
                    clist.Width = 250;
                    clist.AutoScroll = false;
                    clist.Pic_State.Visible = true;
                    Pan_OtherContact.Controls.Add(clist);

                    OtherContactCardList.Add(clist);

                    clist.Pic_State.BackgroundImage = img_Clist_Show;
                    clist.Btn_ContactTitle.BackColor = ColorTranslator.FromHtml("#eeeeee");

                    clist.Btn_TitleClick += OtherContactSubTitle_Btn_TitleClick;
                    clist.Card_Click += Cclist_Card_Click;

                    clist.SetUI(grouplist[i]);

                }
            }
            this.Load += new EventHandler(OtherConversationMini_Load);
            this.Btn_UserState.Click += new EventHandler(Btn_UserState_Click);
            this.Btn_ContactView.Click += new EventHandler(Btn_ContactView_Click);
            this.Btn_UserView.Click += new EventHandler(Btn_UserView_Click);

            // Group_Mix holds Others conversations from every group and shares the card click
            // handler, so selection is exclusive across both views.
            this.Group_Mix.GroupType = ConversationState.Others;
            this.Group_Mix.GroupUserID = string.Empty;
            this.Group_Mix.CardChanged += new EventHandler<CardChangeEventArgs>(Group_Mix_CardChanged);

            this.Group_Mix.Card_Click += new EventHandler<MouseEventArgs>(Cclist_Card_Click);


            this._stateFilter.OnStateChagne += new EventHandler(_stateFilter_OnStateChagne);

            this.Pan_Count.BringToFront();

            // Starts in the group view with the state button visible. Then setHideUsers applies
            // the current filter and fills in the group count.
            Btn_UserView_Click(null, null);

            this.setHideUsers();

        }

        void _stateFilter_OnStateChagne(object sender, EventArgs e)
        {
            setHideUsers();
        }

        /// <summary>
        /// Visibility depends on the group's state and on whether DeviceName is exactly "pc". A
        /// list is shown only when both its state flag and its device flag are set. Example: an
        /// Online group on "pc" with ShowOnline true and ShowPCState false is hidden. A GroupState
        /// outside the four cases leaves Visible as it was and is not counted. The counter i counts
        /// only lists made visible here, and its value goes into Btn_UserView.Text.
        /// </summary>
        private void setHideUsers()
        {
            int i = 0;
            foreach (ContactCardList clist in OtherContactCardList)
            {
                var item = clist.Tag as ContactGroupInfo;
                bool isshow=false; 
                switch (item.GroupState)
                {
                    case (int)UserState.Online:
                        if (item.DeviceName == "pc")
                        {
                            isshow = clist.Visible = _stateFilter.ShowOnline && _stateFilter.ShowPCState;
                        }
                        else
                        {
                            isshow = clist.Visible = _stateFilter.ShowOnline && _stateFilter.ShowOtherState;
                        }
                        break;
                    case (int)UserState.Away:
                        if (item.DeviceName == "pc")
                        {
                            isshow = clist.Visible = _stateFilter.ShowAway && _stateFilter.ShowPCState;
                        }
                        else
                        {
                            isshow = clist.Visible = _stateFilter.ShowAway && _stateFilter.ShowOtherState;
                        }
                        break;
                    case (int)UserState.Busy:
                        if (item.DeviceName == "pc")
                        {
                            isshow = clist.Visible = _stateFilter.ShowBusy && _stateFilter.ShowPCState;
                        }
                        else
                        {
                            isshow = clist.Visible = _stateFilter.ShowBusy && _stateFilter.ShowOtherState;
                        }
                        break;
                    case (int)UserState.Offline:
                        if (item.DeviceName == "pc")
                        {
                            isshow = clist.Visible = _stateFilter.ShowOffline && _stateFilter.ShowPCState;
                        }
                        else
                        {
                            isshow = clist.Visible = _stateFilter.ShowOffline && _stateFilter.ShowOtherState;
                        }
                        break;
                }
                if (isshow)
                {
                    i++;
                }
            }
            Btn_UserView.Text = string.Format("客服:{0}", i);
        }

        /// <summary>
        /// Keeps the visitor button's number equal to Group_Mix.CardCount whenever a card is added
        /// to or removed from the merged list.
        /// </summary>
        void Group_Mix_CardChanged(object sender, CardChangeEventArgs e)
        {
            this.Btn_ContactView.Text = string.Format("访客:{0}", Group_Mix.CardCount);
        }

        /// <summary>
        /// Switches to the group view: highlights Btn_UserView, shows the grouped panel and the
        /// filter button, and hides Group_Mix. Btn_ContactView_Click does the reverse.
        /// </summary>
        void Btn_UserView_Click(object sender, EventArgs e)
        {
            this.Btn_UserView.BackColor = Btn_UserView.FlatAppearance.BorderColor;

            this.Btn_UserView.ForeColor = Color.White;
            this.Btn_ContactView.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_ContactView.BackColor = Color.Transparent;
            this.Group_Mix.Visible = false;
            this.Pan_SOtherContact.Visible = true;
            this.Btn_UserState.Visible = true;
        }

        void Btn_ContactView_Click(object sender, EventArgs e)
        {
            this.Btn_ContactView.BackColor = Btn_UserView.FlatAppearance.BorderColor;

            this.Btn_ContactView.ForeColor = Color.White;
            this.Btn_UserView.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_UserView.BackColor = Color.Transparent;
            this.Group_Mix.Visible = true;
            this.Pan_SOtherContact.Visible = false;
            this.Btn_UserState.Visible = false;

        }

        /// <summary>
        /// Places the filter window at a fixed offset from the form's top-left screen point. With
        /// the form at (300, 200) it goes to (414, 244). The location is applied again after Show
        /// so the shown window ends up at that offset.
        /// </summary>
        void Btn_UserState_Click(object sender, EventArgs e)
        {
            Point pt = this.PointToScreen(new Point(0, 0));

            _stateFilter.Location = new Point(pt.X + 114, pt.Y + 44);
            _stateFilter.Show();
            _stateFilter.Location = new Point(pt.X + 114, pt.Y + 44);
        }

        /// <summary>
        /// The state change handler is subscribed only after the initial fill, so LoadConversations
        /// runs before any re-sorting triggered by those events.
        /// </summary>
        void OtherConversationMini_Load(object sender, EventArgs e)
        {

            LoadConversations();
            UserManager.Instance.UserStateChanged += new EventHandler<UserStateChangedArg>(Instance_UserStateChanged);
        }

        /// <summary>
        /// Copying into an array lets the loop run over a snapshot of ConversationCenter's
        /// collection. Only Others conversations whose UserID equals a group's ID are used; each is
        /// added to that group's list and to Group_Mix. Conversations without a matching group are
        /// skipped.
        /// </summary>
        private void LoadConversations()
        {
            Conversation[] convers = new Conversation[ConversationCenter.Instance.Conversations.Count];

            ConversationCenter.Instance.Conversations.CopyTo(convers);

            foreach (Conversation item in convers)
            {
                if (item.ConversationState == ConversationState.Others
                    && OtherContactCardList.Exists(n => n.Tag != null && (n.Tag as ContactGroupInfo).ID == item.UserID))
                {
                    var clist = OtherContactCardList.Find(n => n.Tag != null && (n.Tag as ContactGroupInfo).ID == item.UserID);

                    Task.RunOnControlThread(this, () => { clist.AddContact(item); this.Group_Mix.AddContact(item); });
                }
            }
        }

        /// <summary>
        /// The sort orders e.GroupList by GroupState, then by User.OnlineTime, both ascending. This
        /// only sets the order in which groups are handled below. Each list's target child index is
        /// its index in UserManager.Instance.GroupList. Lists are matched by Tag.Equals(item), not
        /// by ID as LoadConversations does. newindex is computed before the work is passed to
        /// Task.RunOnControlThread, and the lambda captures it.
        /// </summary>
        private void Instance_UserStateChanged(object sender, UserStateChangedArg e)
        {
            e.GroupList.Sort(new Comparison<ContactGroupInfo>(

                 delegate(ContactGroupInfo x, ContactGroupInfo y)
                 {
                     if (x.GroupState == y.GroupState)
                     {
                         if (x.User.OnlineTime == y.User.OnlineTime)
                         {
                             return 0;
                         }

                         return x.User.OnlineTime > y.User.OnlineTime ? 1 : -1;
                     }
                     return x.GroupState > y.GroupState ? 1 : -1;
                 }

                 ));
            foreach (var item in e.GroupList)
            {
                int newindex = UserManager.Instance.GroupList.FindIndex(n => n.ID == item.ID);
                if (OtherContactCardList.Exists(n => n.Tag != null && n.Tag.Equals(item)))
                {
                    Task.RunOnControlThread(this, () =>
                        {
                            var clist = OtherContactCardList.Find(n => n.Tag != null && n.Tag.Equals(item));
                            clist.SetUI(item);
                            int oldindex = Pan_OtherContact.Controls.GetChildIndex(clist);
                            // SetChildIndex is called only when the position differs, so
                            // refreshing a group that has not moved does not reorder the flow
                            // panel.
                            if (newindex != oldindex)
                            {
                                Pan_OtherContact.Controls.SetChildIndex(clist, newindex);
                            }
                        });
                }

            }
        }

        public override void ExecuteCommand(string command, object parameter)
        {

        }

        private ContactCard FindContactCardByID(string contactid)
        {
            foreach (ContactCardList item in OtherContactCardList)
            {
                ContactCard card = item.FindContactCardByID(contactid);
                if (card != null)
                    return card;
            }

            return null;

        }

        private void OpenChatForm(Conversation conversation)
        {
            ChatFormContainer.OpenChatForm(conversation);

        }


        /// <summary>
        /// The sender must be a ContactCard. Any click selects the card, and a left double click
        /// (Clicks of 2 or more) opens a chat for the Conversation in its Tag.
        /// </summary>
        void Cclist_Card_Click(object sender, MouseEventArgs e)
        {
            ContactCard card = sender as ContactCard;

            if (!object.ReferenceEquals(_selectContactCard, card))
            {
                if (_selectContactCard != null)
                    _selectContactCard.IsSelected = false;

                card.IsSelected = true;
                _selectContactCard = card;
            }
            if (e.Button == MouseButtons.Left && e.Clicks >= 2)
            {
                OpenChatForm(card.Tag as Conversation);
            }
        }

        /// <summary>
        /// Collapsing or expanding shifts every list after the clicked one by 43 per card in its
        /// CList. With 3 cards, later lists move 129 up on collapse or 129 down on expand. A list
        /// with no cards is never expanded. On collapse, UnShowContent runs before the shift; on
        /// expand, the shift comes before ShowContent.
        /// </summary>
        void OtherContactSubTitle_Btn_TitleClick(object sender, EventArgs e)
        {
            ContactCardList clist = sender as ContactCardList;
            var item = clist.Tag;

            int index = OtherContactCardList.FindIndex(n => n.Equals(clist));
            if (clist.IsExpand)
            {
                clist.UnShowContent();
                for (int i = 0; i < OtherContactCardList.Count; i++)
                {
                    if (i > index)
                    {
                        OtherContactCardList[i].Top -= clist.CList.Count * 43;

                    }
                }
            }
            else
            {
                if (clist.CList.Count > 0)
                {
                    for (int i = 0; i < OtherContactCardList.Count; i++)
                    {
                        if (i > index)
                        {
                            OtherContactCardList[i].Top += clist.CList.Count * 43;

                        }
                    }

                    clist.ShowContent();
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(System.Drawing.Point pt);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        /// <summary>
        /// Runs for every message in the application while the filter is registered. A wheel
        /// message whose screen point falls inside Pan_POtherContact, minus 10 pixels on the right,
        /// is sent to that panel. Returning true then drops the original message. Example: an
        /// LParam of 0x00C80064 gives the screen point (100, 200). Any exception is swallowed and
        /// the message is passed on unchanged.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
        {
            if (msg.Msg == 522)
            { // WM_MOUSEWHEEL, find the control at screen position m.LParam
                try
                {
                    Point p = new Point(unchecked((short)(msg.LParam.ToInt32() & 65535)), msg.LParam.ToInt32() >> 16); //低16位是横坐标，高16位是竖坐标
                    Point point = this.Pan_POtherContact.PointToClient(p);
                    if ((point.X >= 0) && (point.Y >= 0) && (point.X <= this.Pan_POtherContact.Width - 10) && (point.Y <= this.Pan_POtherContact.Height))
                    {
                        SendMessage(this.Pan_POtherContact.Handle, msg.Msg, msg.WParam, msg.LParam);
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Turning scrolling off unregisters the wheel filter; turning it on re-registers it
        /// without duplicating it.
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


        private void CScrollBar_Scroll(object sender, EventArgs e)
        {
            this.Pan_POtherContact.AutoScrollPosition = new Point(0, this.CScrollBar.Value);
            this.CScrollBar.Invalidate();
        }

        /// <summary>
        /// AutoScrollPosition.Y is zero or negative after scrolling, so its absolute value becomes
        /// the scrollbar value. DoEvents then handles pending messages so the change is painted
        /// straight away.
        /// </summary>
        private void Pan_POtherContact_MouseWheel(object sender, MouseEventArgs e)
        {
            this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
            Application.DoEvents();
        }

        /// <summary>
        /// The scrollbar is shown only when the inner flow panel is taller than its container.
        /// Maximum is the content height. LargeChange uses integer division: content 900 in a 480
        /// container gives 900 / 480 + 480 = 481. The Height &gt; 0 check keeps that division from
        /// dividing by zero.
        /// </summary>
        private void Pan_POtherContact_SizeChanged(object sender, EventArgs e)
        {
            if (this.Pan_POtherContact.Height < this.Pan_OtherContact.Height)
            {
                this.CScrollBar.Height = this.Pan_POtherContact.Height;
                if (this.Pan_POtherContact.Height > 0)
                {
                    Point p = new Point(this.Pan_POtherContact.AutoScrollPosition.X, this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Minimum = 0;
                    this.CScrollBar.Maximum = this.Pan_OtherContact.Height;
                    this.CScrollBar.LargeChange = this.CScrollBar.Maximum / Pan_POtherContact.Height + Pan_POtherContact.Height;
                    this.CScrollBar.SmallChange = 15;
                    this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Visible = true;
                    this.CScrollBar.BringToFront();
                }
            }
            else
            {
                this.CScrollBar.Visible = false;
            }
        }

        /// <summary>
        /// Same calculation as the container's handler, so the scrollbar updates when either the
        /// content or its container is resized.
        /// </summary>
        private void Pan_OtherContact_SizeChanged(object sender, EventArgs e)
        {
            if (this.Pan_POtherContact.Height < this.Pan_OtherContact.Height)
            {
                this.CScrollBar.Height = this.Pan_POtherContact.Height;
                if (this.Pan_POtherContact.Height > 0)
                {
                    Point p = new Point(this.Pan_POtherContact.AutoScrollPosition.X, this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Minimum = 0;
                    this.CScrollBar.Maximum = this.Pan_OtherContact.Height;
                    this.CScrollBar.LargeChange = this.CScrollBar.Maximum / Pan_POtherContact.Height + Pan_POtherContact.Height;
                    this.CScrollBar.SmallChange = 15;
                    this.CScrollBar.Value = Math.Abs(this.Pan_POtherContact.AutoScrollPosition.Y);
                    this.CScrollBar.Visible = true;
                    this.CScrollBar.BringToFront();
                }
            }
            else
            {
                this.CScrollBar.Visible = false;
            }
        }
    }
}
