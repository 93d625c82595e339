/*
 * Draws one conversation in a contact list as a custom-painted card, and keeps that drawing in
 * step with a Conversation object. The constructor subscribes to the conversation's events. When a
 * new message, photo or state change arrives, the matching handler moves the card, notifies the
 * shell or swaps in the updated conversation, then repaints. Painting runs five zone methods in a
 * fixed order. Mouse overrides handle the hover colour, the accept button and selection. A
 * one-second System.Timers.Timer repaints the card while a client waits for a reply, and its
 * lifetime is bounded by startCount and stopCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using static MineTec.CommunicationModule.ChatForm;
using MineTec.CommunicationModule.Properties;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.CommunicationModule.Controls
{

    public class ContactCard : System.Windows.Forms.Control
    {

        #region static members
        /// <summary>
        /// Static, so one list is shared by every card instance.
        /// </summary>
        public static List<ContactCard> ToNotifyCards = new List<ContactCard>();
        #endregion

        #region events
        public event EventHandler CardStateChanged;
        public event EventHandler TopStateChanged;
        #endregion

        #region members
        /// <summary>
        /// Stays null unless a waiting-reply count is running. drawRightZone checks for null to
        /// choose between the last-message time and the live elapsed counter.
        /// </summary>
        private System.Timers.Timer _timeCounter;
        private System.Drawing.Color _textColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        private System.Drawing.Color _textColorLight = System.Drawing.ColorTranslator.FromHtml("#839daa");
        private System.Drawing.Color _textColorUnRead = System.Drawing.ColorTranslator.FromHtml("#e24405");
        private System.Drawing.Font _textFont = new System.Drawing.Font("微软雅黑", 10.5f);
        private System.Drawing.Font _textFontSmall = new System.Drawing.Font("微软雅黑", 9f);
        /// <summary>
        /// Holds the client photo already scaled to HEAD_IMAGE_WIDTH square and masked to a circle
        /// by creatRoundImg. It may be set from a background task in setClientPhoto.
        /// </summary>
        private System.Drawing.Bitmap _headImg = null;
        private DateTime startCountTime;
        private bool isSelected = false;
        private bool isTop = false;
        private Image _sessionTypeImg = null;
        /// <summary>
        /// Swapped between the normal and hover button images by OnMouseMove, and drawn by
        /// drawRightZone whenever the conversation can be accepted.
        /// </summary>
        private System.Drawing.Image btnImg = global::MineTec.CommunicationModule.Properties.Resources.BlueBtn;
        private Conversation _conversation = null;
        #endregion

        #region property members

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ContextMenuStrip CardMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Remove;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_RemoveAllProxied;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Top;
        private Image _clientTagImg;
        #endregion

        #region const
        private const int IMAGESIZE = 34;
        private const int CONTROL_HEIGHT = 54;
        private const int LEFTZONE_WIDTH = 54;
        private const int RIGHTZONE_WIDTH = 54;
        private const int CLIENT_TAG_HEIGHT = 12;
        private const int CLIENT_TAG_WIDTH = 24;
        private const int CLIENT_TAG_WIDTH_BIG = 37;
        /// <summary>
        /// Side length, in pixels, used when scaling the photo, when masking it round and when
        /// drawing its white outline. Changing it changes all three together.
        /// </summary>
        private const int HEAD_IMAGE_WIDTH = 38;
        #endregion

        /// <summary>
        /// The setter colours the card and marks the conversation read. Selecting it always calls
        /// Read in the background. Deselecting calls Read only if the conversation is still unread,
        /// and then restores the top or plain background.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                this.isSelected = value;
                if (isSelected)
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0eafa");
                    Task.DoAsyncTask(new TaskInvoker(() =>
                    {
                        this._conversation.Read();
                    }), null, "   加载中，请稍候...");
                }
                else
                {
                    this.BackColor = isTop ? System.Drawing.ColorTranslator.FromHtml("#eaf1fc") : System.Drawing.Color.White;
                    if (_conversation.IsUnRead)
                    {
                        Task.DoAsyncTask(new TaskInvoker(() => 
                        {
                            this._conversation.Read();
                        }), null, "   加载中，请稍候...");
                    }
                }
            }
        }

        /// <summary>
        /// The setter sets the background colour and raises TopStateChanged with null event args,
        /// so the owner can reorder the cards.
        /// </summary>
        public bool IsTop
        {
            get { return isTop; }
            set 
            {
                isTop = value;
                this.BackColor = isTop ? System.Drawing.ColorTranslator.FromHtml("#eaf1fc") : System.Drawing.Color.White;
                if (TopStateChanged != null)
                {
                    TopStateChanged(this, null);
                }
            }
        }

        public Conversation Conversation
        {
            get { return _conversation; }
        }

        /// <summary>
        /// Style flags make the control paint itself with double buffering and repaint on resize,
        /// which the hand-drawn zones need. The card starts its timer straight away if the
        /// conversation already has unanswered messages and is in the Doing or Others state.
        /// </summary>
        public ContactCard(Conversation conversation)
        {
            InitializeComponent();
            CommunicationForm.MouseMoveHere += new EventHandler(CommunicationForm_MouseMoveHere);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.ContextMenuStrip = CardMenu;
            this._conversation = conversation;
            // Only these handlers are attached here. SetUI later re-attaches just StateChanged and
            // GotNewClientMessage to a replacement conversation.
            conversation.StateChanged += new EventHandler(Conversation_StateChanged);
            conversation.GotNewClientMessage += new EventHandler<NewMessageEventArgs>(Conversation_GotNewClientMessage);
            conversation.GotNewUserMessage += new EventHandler<NewMessageEventArgs>(Conversation_GotNewUserMessage);
            conversation.GotNewClientPhoto += new EventHandler(Conversation_GotNewClientPhoto);
            conversation.GotNewMessage += new EventHandler<NewMessageEventArgs>(Conversation_GotNewMessage);
            this.Click += new EventHandler(ContactCard_Click);
            this.BackColor = System.Drawing.Color.White;
            this.Paint += new PaintEventHandler(ContactCard_Paint);
            // The tag and session-type images are chosen once here, but SetUI recomputes the tag
            // image when the conversation changes.
            this._clientTagImg = this.getClientTagImage();
            switch (_conversation.SessionType)
            {
                case SessionTypeOption.WeiXinWebApp:
                    this._sessionTypeImg = global::MineTec.CommunicationModule.Properties.Resources.SessionType_WeixinWebApp;
                    break;
                case SessionTypeOption.SmallApp:
                    this._sessionTypeImg = global::MineTec.CommunicationModule.Properties.Resources.SessionType_SmallApp;
                    break;
                default :
                    this._sessionTypeImg = global::MineTec.CommunicationModule.Properties.Resources.SessionType_Weixin;
                    break;
            }
            this.setClientPhoto();
            if (_conversation.NotResponseCount > 0)
            {
                if (_conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others)
                {
                    this.startCount();
                }
            }
        }

        #region event handler

        /// <summary>
        /// A guest still marked "0" and owned by the current user is flipped to "1" locally first,
        /// so the highlight from drawBG goes away on the next repaint. The server calls then run in
        /// the background.
        /// </summary>
        void ContactCard_Click(object sender, EventArgs e)
        {
            if (this._conversation.GuestState == "0" && this._conversation.UserID == ShellBllGlobal.User.UserID)
            {
                this._conversation.GuestState = "1";
                Task.DoAsyncTask(new TaskInvoker(() => 
                {
                    reportReadNewGuest(_conversation.AppID, _conversation.ClientID);
                }), null, "   加载中，请稍候...");
            }
        }

        /// <summary>
        /// Sends two posts one after the other: the guest status goes to the WeiXin client service
        /// for the given app, then to the report service. The guest is identified by openID in
        /// both, under different key names.
        /// </summary>
        private void reportReadNewGuest(string appID, string openID)
        {
            Dictionary<string, string> pair = new Dictionary<string, string>();
            pair.Add("OpenID", openID);
            pair.Add("UserID", ShellBllGlobal.User.UserID);
            pair.Add("UserName", ShellBllGlobal.User.UserName);
            WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientGuestStatus", pair, appID);
            pair = new Dictionary<string, string>();
            pair.Add("AppID", appID);
            pair.Add("GuestID", openID);
            ReportServiceProxy.Instance.Post("API/GuestDataAPI/SetGuestStatus", pair);
        }

        /// <summary>
        /// Raised by the communication form on mouse movement. Marks the conversation read if it is
        /// unread and this card is the selected one.
        /// </summary>
        void CommunicationForm_MouseMoveHere(object sender, EventArgs e)
        {
            if (_conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others && !string.IsNullOrEmpty(_conversation.UserIDList) && _conversation.UserIDList.Contains(ShellBllGlobal.User.UserID))
            {
                if (_conversation.IsUnRead && isSelected)
                {
                    _conversation.Read();
                }
            }
        }

        /// <summary>
        /// The null check keeps a single timer per card, so a repeat call while one is running does
        /// nothing. The interval is 1000 ms, so the displayed elapsed time updates once a second.
        /// </summary>
        private void startCount()
        {
            if (this._timeCounter == null && _conversation.NotResponseCount > 0)
            {
                if (_conversation.ConversationState == ConversationState.Doing || _conversation.ConversationState == ConversationState.Others)
                {
                    startCountTime = DateTime.Now;
                    _timeCounter = new System.Timers.Timer();
                    _timeCounter.Interval = 1000;
                    _timeCounter.Elapsed += new System.Timers.ElapsedEventHandler(_timeCounter_Elapsed);
                    _timeCounter.Start();
                }
            }
        }

        /// <summary>
        /// The timer is stopped only once nothing is left unanswered or the conversation has become
        /// History. Otherwise it keeps running. After stopping, Refresh makes drawRightZone go back
        /// to showing the last time.
        /// </summary>
        private void stopCount()
        {
            if (_timeCounter != null)
            {
                if (_conversation.NotResponseCount == 0 || _conversation.ConversationState == ConversationState.History)
                {
                    _timeCounter.Stop();
                    _timeCounter.Dispose();
                    _timeCounter = null;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the repaint is marshalled
        /// onto the control's thread.
        /// </summary>
        void _timeCounter_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Task.RunOnControlThread(this, () =>
            {
                this.Refresh();
            });
        }
        /// <summary>
        /// A reply from the user side may clear the unanswered count, so the timer is asked to
        /// stop. Each message is decoded from JSON. Once an InformMessage from another user is
        /// seen, the flag stays true, so the module notify is queued for that item and for every
        /// later item in the batch while the conversation is Doing.
        /// </summary>
        void Conversation_GotNewUserMessage(object sender, NewMessageEventArgs e)
        {
            Task.RunOnControlThread(this, () =>
            {
                this.stopCount();
            });
            bool hasNewPlusNumber = false;
            foreach (var item in e.NewMessages)
            {
                WeiXinHistoryMessageInFo message = new WeiXinHistoryMessageInFo();
                message.ToDecode<WeiXinHistoryMessageInFo>(item.MessageContent, CodingTypeOption.Json);
                if (message.ActionType == ActionTypeOption.InformMessage && message.UserID != ShellBllGlobal.User.UserID)
                {
                    hasNewPlusNumber = true;
                }
                if (hasNewPlusNumber && this._conversation.ConversationState == ConversationState.Doing)
                {
                    ShellBllGlobal.AddCacheCommand("Shell", "showModuleNotify", "CommunicationModule");
                }
            }
        }

        /// <summary>
        /// Runs the full photo load again, either the local cache or a background download, for the
        /// updated client head image.
        /// </summary>
        void Conversation_GotNewClientPhoto(object sender, EventArgs e)
        {
            this.setClientPhoto();
        }

        /// <summary>
        /// All work runs on the control's thread. The card is moved to the top of its
        /// ContactCardList, found four Parent levels up, only while it is still in its parent's
        /// Controls. The method then queues the chat notify and starts the waiting timer.
        /// </summary>
        void Conversation_GotNewClientMessage(object sender, EventArgs e)
        {
            Task.RunOnControlThread(this, () =>
            {
                if (Parent != null && Parent.Controls.Contains(this))
                {
                    ((Parent.Parent.Parent.Parent as ContactCardList)).MoveToCurrentTop(this);
                }
                ChatFormContainer.TryAddNotify(this._conversation);
                this.startCount();
                if (this._conversation.ConversationState == ConversationState.Doing)
                {
                    ShellBllGlobal.AddCacheCommand("Shell", "showModuleNotify", "CommunicationModule");
                }
            });
        }
        /// <summary>
        /// Handles only the first InformMessage event from another user in the batch. It moves the
        /// card up, notifies, then returns, so later items are not examined.
        /// </summary>
        void Conversation_GotNewMessage(object sender, NewMessageEventArgs e)
        {
            foreach (var item in e.NewMessages)
            {
                if (item.MsgActionType == MsgActionTypeOption.EventMessage)
                {
                    WeiXinHistoryMessageInFo message = item.MessageContent.ToDecode<WeiXinHistoryMessageInFo>(CodingTypeOption.Json);
                    if (message.ActionType == ActionTypeOption.InformMessage && message.UserID != ShellBllGlobal.User.UserID)
                    {
                        Task.RunOnControlThread(this, () =>
                        {
                            if (this.Parent.Controls.Contains(this))
                            {
                                ((this.Parent.Parent.Parent.Parent as ContactCardList)).MoveToCurrentTop(this);
                            }
                            ChatFormContainer.TryAddNotify(this._conversation);
                            ShellBllGlobal.AddCacheCommand("Shell", "showModuleNotify", "CommunicationModule");
                        });
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stopping the timer for History is queued before SetUI, so the control thread stops the
        /// count and then repaints with the new state. CardStateChanged is raised on the calling
        /// thread, not on the control thread.
        /// </summary>
        void Conversation_StateChanged(object sender, EventArgs e)
        {
            if (_conversation.ConversationState == ConversationState.History)
            {
                Task.RunOnControlThread(this, () =>
                {
                    this.stopCount();
                });
            }
            Task.RunOnControlThread(this, () =>
            {
                this.SetUI(sender as Conversation);
            });
            if (CardStateChanged != null)
            {
                CardStateChanged(this, e);
            }
        }

        /// <summary>
        /// Switches the card to another Conversation. It detaches from the old instance first, so
        /// events from both are not handled, then recomputes the tag image and menu and repaints.
        /// </summary>
        public void SetUI(Conversation conversation)
        {
            this._conversation.StateChanged -= new EventHandler(Conversation_StateChanged);
            this._conversation.GotNewClientMessage -= new EventHandler<NewMessageEventArgs>(Conversation_GotNewClientMessage);
            this._conversation = conversation;
            this._conversation.StateChanged += new EventHandler(Conversation_StateChanged);
            this._conversation.GotNewClientMessage += new EventHandler<NewMessageEventArgs>(Conversation_GotNewClientMessage);
            this._clientTagImg = this.getClientTagImage();
            this.SetMenu();
            this.Refresh();
        }

        /// <summary>
        /// Item indices follow the order in InitializeComponent: 0 is Remove, 1 is Remove All
        /// Proxied, 2 is Top. Every item is made visible again first, so each call starts from a
        /// clean state.
        /// </summary>
        public void SetMenu()
        {
            foreach (ToolStripItem item in CardMenu.Items) item.Visible = true;
            if (_conversation.ConversationState == ConversationState.Doing || _conversation.IsMyTeamConversation)
            {
                this.ContextMenuStrip = CardMenu;
                CardMenu.ItemClicked -= new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                CardMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                CardMenu.Items[1].Visible = false;
                CardMenu.Items[0].Visible = false;
            }
            else if (_conversation.IsRecentContact)
            {
                this.ContextMenuStrip = CardMenu;
                CardMenu.ItemClicked -= new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                CardMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                // Recent contacts show both remove items but not Top.
                CardMenu.Items[2].Visible = false;
            }
            else if (_conversation.isLeaveMessageContact)
            {
                // Leave-message contacts get a menu holding only Remove, and only for the owner or
                // a user allowed to operate on other conversations. Everyone else gets no context
                // menu.
                if (ShellBllGlobal.User.UserID == _conversation.UserID || _conversation.CanOperateOtherConversation(""))
                {
                    this.ContextMenuStrip = CardMenu;
                    CardMenu.ItemClicked -= new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                    CardMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(CardMenu_ItemClicked);
                    CardMenu.Items[1].Visible = false;
                    CardMenu.Items[2].Visible = false;
                }
                else
                {
                    this.ContextMenuStrip = null;
                }
            }
            else
            {
                this.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Items are told apart by their displayed text, so this must match the Text set in
        /// InitializeComponent and the toggled Top labels.
        /// </summary>
        void CardMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "删除此联系人")
            {
                _conversation.Delete(false);
            }
            if (e.ClickedItem.Text == "删除所有代接联系人")
            {
                _conversation.Delete(true);
            }
            if (e.ClickedItem.Text == "置顶")
            {
                // The Top item's caption is toggled so the next click does the opposite.
                this.IsTop = true;
                e.ClickedItem.Text = "取消置顶";
            }
            else
            {
                this.IsTop = false;
                e.ClickedItem.Text = "置顶";
            }
            
        }

        #endregion

        /// <summary>
        /// Maps each VisitorType to its small tag resource. None and unknown values give null,
        /// which makes drawMidZone start the name at x=54 with no tag. Invalid has two images
        /// depending on whether the session is a WeiXin web app.
        /// </summary>
        private Image getClientTagImage()
        {
            switch (this._conversation.VisitorType)
            {
                case VisitorType.None:
                    return null;
                case VisitorType.Visit:
                    return global::MineTec.CommunicationModule.Properties.Resources.来访;
                case VisitorType.Invent:
                    return global::MineTec.CommunicationModule.Properties.Resources.邀请;
                case VisitorType.Back:
                    return global::MineTec.CommunicationModule.Properties.Resources.退回;
                case VisitorType.First:
                    return global::MineTec.CommunicationModule.Properties.Resources.首次;
                case VisitorType.Replace:
                    return global::MineTec.CommunicationModule.Properties.Resources.代接;
                case VisitorType.LeaveMessage:
                    return global::MineTec.CommunicationModule.Properties.Resources.留言;
                case VisitorType.Miss:
                    return global::MineTec.CommunicationModule.Properties.Resources.错失;
                case VisitorType.Valid:
                    return global::MineTec.CommunicationModule.Properties.Resources.有效;
                case VisitorType.Invalid:
                    if (_conversation.SessionType == SessionTypeOption.WeiXinWebApp)
                    {
                        return global::MineTec.CommunicationModule.Properties.Resources.未关注;
                    }
                    else
                    {
                        return global::MineTec.CommunicationModule.Properties.Resources.取关;
                    }
                case VisitorType.OnlyVisit:
                    return global::MineTec.CommunicationModule.Properties.Resources.仅访问;
                case VisitorType.NoRespond:
                    return global::MineTec.CommunicationModule.Properties.Resources.未应答;
                case VisitorType.NoContact:
                    return global::MineTec.CommunicationModule.Properties.Resources.未沟通;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tries the local headshot cache first and loads it synchronously. Otherwise it downloads
        /// in the background and falls back to the default photo for the session type when the
        /// download is empty. Errors in either path are swallowed, leaving _headImg unchanged.
        /// </summary>
        private void setClientPhoto()
        {
            string path = DownloadManager.TryGetLocalHeadShot(this._conversation.AppID, this._conversation.ClientID, this._conversation.ClientHeadImgUrl, false);
            if (string.IsNullOrEmpty(path))
            {
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    try
                    {
                        string path1 = DownloadManager.GetClientHeadShot(this._conversation.AppID, this._conversation.ClientID, this._conversation.ClientHeadImgUrl, false);
                        if (!string.IsNullOrEmpty(path1) && WeldeRio.Utility.FileHelper.GetFileLength(path1) > 0)
                        {
                            // The loaded image is copied into a new scaled Bitmap and then
                            // disposed, so only the 38×38 copy is kept and the source image no
                            // longer holds the file.
                            var bmp = System.Drawing.Image.FromFile(path1);
                            _headImg = new System.Drawing.Bitmap(bmp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                            bmp.Dispose();
                        }
                        else
                        {
                            switch (this._conversation.SessionType)
                            {
                                case SessionTypeOption.WeiXinWebApp:
                                    _headImg = new System.Drawing.Bitmap(global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto_WebApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                case SessionTypeOption.SmallApp:
                                    _headImg = new System.Drawing.Bitmap(global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto_SmallApp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                                default:
                                    _headImg = new System.Drawing.Bitmap(global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                                    break;
                            }
                        }
                        this.creatRoundImg();
                        // The handle may not exist yet if the card was just built, so the method
                        // waits 500 ms once. If the handle still does not exist, it skips the
                        // repaint, and the photo appears on the next paint.
                        if (!this.IsHandleCreated)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        if (this.IsHandleCreated)
                        {
                            Task.RunOnControlThread(this, () =>
                            {
                                this.Refresh();
                                
                            });
                        }
                    }
                    catch { }
                }), null, "   加载中，请稍候...");
            }
            else
            {
                try
                {
                    var bmp = System.Drawing.Image.FromFile(path);
                    _headImg = new System.Drawing.Bitmap(bmp, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    bmp.Dispose();
                    this.creatRoundImg();
                }
                catch { }
            }
        }

        /// <summary>
        /// Detaches from conversation events, disposes the cached images and then disposes the
        /// control.
        /// </summary>
        public void Kill()
        {
            this._conversation.StateChanged -= new EventHandler(Conversation_StateChanged);
            this._conversation.GotNewClientMessage -= new EventHandler<NewMessageEventArgs>(Conversation_GotNewClientMessage);
            this._conversation.StateChanged -= new EventHandler(Conversation_StateChanged);
            this._conversation.GotNewClientPhoto -= new EventHandler(Conversation_GotNewClientPhoto);
            if (_headImg != null)
            {
                _headImg.Dispose();
            }
            if (this._sessionTypeImg != null)
            {
                this._sessionTypeImg.Dispose();
            }
            if (btnImg != null)
            {
                btnImg.Dispose();
            }
            if (this._clientTagImg != null)
            {
                this._clientTagImg.Dispose();
            }
            base.Dispose();
        }

        /// <summary>
        /// Order matters because each step draws over the last: background, photo and unread bar,
        /// name and last word, time or button, and finally the bottom separator.
        /// </summary>
        void ContactCard_Paint(object sender, PaintEventArgs e)
        {
            drawBG(e);
            drawLeftZone(e);
            drawMidZone(e);
            drawRightZone(e);
            drawLine(e);
        }

        #region Paint

        private void drawBG(PaintEventArgs e)
        {
            // Same test as ContactCard_Click, so the highlight shows only for an unacknowledged
            // guest owned by the current user.
            if (_conversation.GuestState == "0" && _conversation.UserID == ShellBllGlobal.User.UserID)
            {
                using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#ffe7bc")))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
        }

        private void drawLine(PaintEventArgs e)
        {
            // A 1-pixel line along the bottom row (Height - 1) separates stacked cards.
            e.Graphics.DrawLine(new System.Drawing.Pen(ColorTranslator.FromHtml("#f1f1f1"), 1), 0, Height - 1, Width - 1, Height - 1);
        }

        private void drawLeftZone(PaintEventArgs e)
        {
            try
            {
                // A 5-pixel-wide full-height bar on the left edge marks an unread conversation.
                if (_conversation.IsUnRead)
                {
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(ColorTranslator.FromHtml("#e24405")), 0, 0, 5, Height);
                }
                if (_headImg != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.DrawImage(_headImg, new System.Drawing.Point(8, 8));
                    Rectangle rect = new Rectangle(8, 8, HEAD_IMAGE_WIDTH, HEAD_IMAGE_WIDTH);
                    // The white circle is drawn over the masked photo's edge, at the same 8,8
                    // origin and 38 size, to hide the jagged border left by the per-pixel mask.
                    e.Graphics.DrawEllipse(System.Drawing.Pens.White, rect);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// Makes every pixel outside the inscribed circle transparent. With r = 19, the corner
        /// (0,0) gives 361 + 361 = 722 &gt; 361 and is cleared, while (19,0) gives exactly 361 and
        /// is kept. The test is symmetric in x and y, so the swapped SetPixel arguments give the
        /// same mask.
        /// </summary>
        private void creatRoundImg()
        {
            if (_headImg != null)
            {
                int r = HEAD_IMAGE_WIDTH / 2;
                for (int x = 0; x < HEAD_IMAGE_WIDTH; ++x)
                {
                    for (int y = 0; y < HEAD_IMAGE_WIDTH; ++y)
                    {
                        if (((y - r) * (y - r)) + ((x - r) * (x - r)) > r * r)
                            _headImg.SetPixel(y, x, System.Drawing.Color.FromArgb(0, 0xff, 0xff, 0xff));
                    }
                }
            }
        }

        /// <summary>
        /// Rectangles under 10 pixels on either side are filled as plain rectangles. Otherwise the
        /// path adds four corner arcs of diameter d, in order top-left, top-right, bottom-right,
        /// bottom-left, and the fill closes the straight edges between them.
        /// </summary>
        private void fillRoundedRectangle(System.Drawing.Graphics g, System.Drawing.Rectangle r, int d, System.Drawing.Brush b)
        {
            if (r.Height < 10 || r.Width < 10)
            {
                g.FillRectangle(b, r);
                return;
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(r.X, r.Y, d, d, 180, 90);
            gp.AddArc(r.X + r.Width - d, r.Y, d, d, 270, 90);
            gp.AddArc(r.X + r.Width - d, r.Y + r.Height - d, d, d, 0, 90);
            gp.AddArc(r.X, r.Y + r.Height - d, d, d, 90, 90);
            g.FillPath(b, gp);
        }

        private void drawMidZone(PaintEventArgs e)
        {
            // Text starts at x=54, just right of the 54-pixel left zone. A tag pushes it right by
            // the tag width plus 2: a 24-pixel tag gives textX = 80.
            int textX = 54;
            int clientTagWidth = 0;
            if (this._clientTagImg != null)
            {
                e.Graphics.DrawImage(this._clientTagImg, 54, CLIENT_TAG_HEIGHT, _clientTagImg.Width, _clientTagImg.Height);
                clientTagWidth = _clientTagImg.Width;
                textX = 54 + clientTagWidth + 2;
            }
            // The name width budget removes the tag width, the left and right zones (108) and 11
            // pixels of padding. For Width 260 and a 24-pixel tag, that leaves 117 pixels.
            string drawString = getDisplayText(_conversation.ClientName, _textFont, Width - clientTagWidth - 108 - 11);
            e.Graphics.DrawString(drawString, _textFont, new System.Drawing.SolidBrush(_textColor), textX, 8);
            int userFlag = 0;
            if (!string.IsNullOrEmpty(_conversation.UserIDList))
            {
                // userFlag reserves 22 pixels on the second line for the 18×14 icon at x=54, so
                // the last word is shifted right to x = 52 + 22.
                userFlag = 22;
                e.Graphics.DrawImage(global::MineTec.CommunicationModule.Properties.Resources.teamwork, 54, 30, 18, 14);
            }
            else if (!string.IsNullOrEmpty(_conversation.UserID) && this._conversation.ConversationState == ConversationState.History)
            {
                userFlag = 22;
                if (!string.IsNullOrEmpty(this._conversation.UserIDList))
                {
                    e.Graphics.DrawImage(global::MineTec.CommunicationModule.Properties.Resources.teamwork, 54, 30, 18, 14);
                }
                if (this._conversation.UserID == ShellBllGlobal.User.UserID)
                {
                    e.Graphics.DrawImage(global::MineTec.CommunicationModule.Properties.Resources.userFlagBlue, 54, 30, 18, 14);
                   
                }
                else
                {
                    e.Graphics.DrawImage(global::MineTec.CommunicationModule.Properties.Resources.userFlagGray, 54, 30, 18, 14);
                }
            }
            if (!string.IsNullOrEmpty(_conversation.LastWord))
            {
                string lastWord = getDisplayText(_conversation.LastWord, _textFontSmall, Width - 108 - userFlag);
                // The draft prefix is drawn in red, and the remaining text is drawn 33 pixels
                // further right in the light colour. The truncation width was measured on the full
                // string, prefix included.
                if (lastWord.StartsWith("[草稿]"))
                {
                    e.Graphics.DrawString("[草稿]", _textFontSmall, Brushes.Red, 52 + userFlag, 29);
                    using (SolidBrush brush = new SolidBrush(_textColorLight))
                        e.Graphics.DrawString(lastWord.Replace("[草稿]", ""), _textFontSmall, brush, 52 + userFlag + 33, 30);
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(_textColorLight))
                        e.Graphics.DrawString(lastWord, _textFontSmall, brush, 52 + userFlag, 29);
                }
            }
        }

        /// <summary>
        /// Shows the accept button while the conversation can be accepted. Otherwise it shows
        /// either the last time or the live elapsed time at the top right, plus an unanswered-count
        /// badge unless the session is being transferred.
        /// </summary>
        private void drawRightZone(PaintEventArgs e)
        {
            if (_conversation.CanAccept)
            {
                e.Graphics.DrawImage(btnImg, Width - 54, (Height - 23) / 2);
                this.drawBtnText(e.Graphics);
            }
            else
            {
                string lastTimeString = string.Empty;
                SizeF size;
                if (_timeCounter == null)
                {
                    lastTimeString = _conversation.DisplayLastTime;
                    size = e.Graphics.MeasureString(lastTimeString, new System.Drawing.Font("微软雅黑", 9F));
                    e.Graphics.DrawString(_conversation.DisplayLastTime, new System.Drawing.Font("微软雅黑", 9F), new System.Drawing.SolidBrush(_textColor), Width - 10 - size.Width + 5, 8);
                }
                else
                {
                    // Elapsed time is measured from NotResponseTime, not from startCountTime, and
                    // shown as two-digit Minutes:Seconds components. For example, 2 min 7 s shows
                    // "02:07".
                    TimeSpan ts = System.DateTime.Now - _conversation.NotResponseTime;
                    string min = ts.Minutes < 10 ? "0" + ts.Minutes.ToString() : ts.Minutes.ToString();
                    string sec = ts.Seconds < 10 ? "0" + ts.Seconds.ToString() : ts.Seconds.ToString();
                    lastTimeString = string.Format("{0}:{1}", min, sec);
                    size = e.Graphics.MeasureString(lastTimeString, new System.Drawing.Font("微软雅黑", 9F));
                    e.Graphics.DrawString(lastTimeString, new System.Drawing.Font("微软雅黑", 9F), new System.Drawing.SolidBrush(System.Drawing.Color.Red), Width - 10 - size.Width + 2, 8);
                }
                if (_conversation.NotResponseCount > 0 && _conversation.SessionStatus != SessionStatusOption.TransferSession)
                {
                    e.Graphics.DrawImage(global::MineTec.CommunicationModule.Properties.Resources.NotifySmall, Width - 21 - 10, 23);
                    lastTimeString = _conversation.NotResponseCount.ToString();
                    size = e.Graphics.MeasureString(lastTimeString, new System.Drawing.Font("微软雅黑", 9F));
                    // Centres the count inside the 21-pixel badge. Text measuring 9 pixels wide
                    // gives an offset of (21 - 9) / 2 = 6.
                    int x = (21 - (int)size.Width) / 2;
                    int y = (21 - (int)size.Height) / 2;
                    e.Graphics.DrawString(_conversation.NotResponseCount.ToString(), new System.Drawing.Font("微软雅黑", 9F), new System.Drawing.SolidBrush(System.Drawing.Color.White), Width - 21 - 10 + x, 23 + y);
                }
            }
        }

        /// <summary>
        /// Newlines become spaces so the text stays on one line. If the full text fits in maxWidth
        /// it is returned unchanged. Otherwise, longer prefixes are measured until one reaches
        /// maxWidth, and the last prefix that stayed under it gets "....".
        /// </summary>
        private string getDisplayText(string text, System.Drawing.Font font, int maxWidth)
        {
            try
            {
                text = text.Replace("\r\n", " ");
                text = text.Replace("\n", " ");
                System.Drawing.Graphics g = this.CreateGraphics();
                if (g.MeasureString(text, font).Width <= maxWidth)
                {
                    return text;
                }
                int loop = 1;
                int textWidth = 0;
                // Example: if the 5-character prefix is the first to reach maxWidth, loop is 6
                // when the loop exits, and Substring(0, 4) keeps the 4-character prefix that fit.
                while (textWidth < maxWidth)
                {
                    textWidth = (int)g.MeasureString(text.Substring(0, loop), font).Width;
                    loop++;
                }
                return text.Substring(0, loop - 2) + "....";
            }
            catch (Exception ex)
            {
                // When maxWidth is zero or negative, the loop never runs and Substring(0, -1)
                // throws, so this path returns at most six characters followed by "....".
                if (text.Length > 6)
                {
                    return text.Substring(0, 6) + "....";
                }
                else
                {
                    return text;
                }
            }
        } 

        #endregion

        #region Mouse Event
        #region Hover Leave
        /// <summary>
        /// Selected cards keep their selection colour. Any other card turns light grey while
        /// hovered.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (!this.IsSelected)
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1f1f1");
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!this.IsSelected)
            {
                // Restores the same top or plain colour that IsSelected and IsTop use.
                this.BackColor = isTop ? System.Drawing.ColorTranslator.FromHtml("#eaf1fc") : System.Drawing.Color.White;
            }
        }
        #endregion
        #region Mouse Move
        /// <summary>
        /// While the accept button is shown, every mouse move picks the hover or normal image from
        /// isInButtonZone and repaints, so the hover state follows the pointer.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_conversation.CanAccept)
            {
                if (isInButtonZone(e.X, e.Y))
                {
                    btnImg = global::MineTec.CommunicationModule.Properties.Resources.BlutBtnOver;
                }
                else
                {
                    btnImg = global::MineTec.CommunicationModule.Properties.Resources.BlueBtn;
                }
                this.Refresh();
            }
        } 

        /// <summary>
        /// The label depends on the state: the Waitting and Online states each have their own text,
        /// and any other state draws an empty string. It sits 8 pixels in from the button's left
        /// edge and 3 pixels below its top.
        /// </summary>
        private void drawBtnText(System.Drawing.Graphics g)
        {
            string message = string.Empty;
            if (_conversation.ConversationState == ConversationState.Waitting)
            {
                message = "接待";
            }
            else if (_conversation.ConversationState == ConversationState.Online)
            {
                message = "邀请";
            }
            g.DrawString(message, new System.Drawing.Font("微软雅黑", 9F), new System.Drawing.SolidBrush(System.Drawing.Color.White), Width - 54 + 8, (Height - 23) / 2 + 3);
        }
        #endregion
        /// <summary>
        /// A left click inside the button calls Accept and, if it returns true, asks the module to
        /// open the card for this client. A left click anywhere else selects the card, which also
        /// marks it read.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                if (isInButtonZone(e.X, e.Y))
                {
                    if (_conversation.Accept())
                    {
                        ModuleManager.Instance.SendCommand("CommunicationModule", "OpenContactCard", _conversation.ClientID, true);
                    }
                }
                else
                {
                    this.IsSelected = true;
                }
            }
        }
        /// <summary>
        /// The hit area runs strictly between Width - 45 and Width horizontally and is 23 pixels
        /// tall, centred vertically. At Height 54 that is y between 15 and 38, the same top used to
        /// draw btnImg.
        /// </summary>
        private bool isInButtonZone(int x, int y)
        {
            if (x > this.Width - 54 + 9 && x < this.Width - 54 + 9 + 45 && y > (Height - 23) / 2 && y < (Height - 23) / 2 + 23)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region other
        /// <summary>
        /// The order of the three AddRange items sets the indices SetMenu hides by number. Their
        /// Text values are the strings CardMenu_ItemClicked compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CardMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_RemoveAllProxied = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Top = new System.Windows.Forms.ToolStripMenuItem();
            this.CardMenu.SuspendLayout();
            this.SuspendLayout();
            this.CardMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Remove,
            this.MenuItem_RemoveAllProxied,
            this.MenuItem_Top});
            this.CardMenu.Name = "CardMenu";
            this.CardMenu.Size = new System.Drawing.Size(185, 70);
            this.MenuItem_Remove.Name = "MenuItem_Remove";
            this.MenuItem_Remove.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Remove.Text = "删除此联系人";
            this.MenuItem_RemoveAllProxied.Name = "MenuItem_RemoveAllProxied";
            this.MenuItem_RemoveAllProxied.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_RemoveAllProxied.Text = "删除所有代接联系人";
            this.MenuItem_Top.Name = "MenuItem_Top";
            this.MenuItem_Top.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Top.Text = "置顶";
            this.CardMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
