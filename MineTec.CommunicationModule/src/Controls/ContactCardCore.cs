/*
 * Shows one conversation as a clickable card with a name, last message, avatar, visitor-type tag,
 * message count and an accept button. The constructor forwards child clicks and double-clicks to
 * the card itself, so a parent handles one MouseClick source. SetUI is the single refresh path:
 * Load calls it, and it can be called again with a newer Conversation to update the labels, tag,
 * avatar and context menu. A one-second timer recolours the time label and switches the count
 * badge between unanswered and received totals. Kill tears the whole card down and must be the
 * last call made on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using System.Threading;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.Controls
{
    public class ContactCardCore : UserControl
    {
        /// <summary>
        /// The conversation this card draws. SetUI replaces it, and the timer and accept button
        /// read it.
        /// </summary>
        Conversation _conversation;

        Image imgShine = Properties.Resources.Shine;

        /// <summary>
        /// The resting background colour, restored on mouse leave and on deselect. The constructor
        /// overwrites it with the card's initial BackColor.
        /// </summary>
        public Color defaultcolor = ColorTranslator.FromHtml("#f7f7f7");

        private bool isSelected = false;
        /// <summary>
        /// Setting this repaints immediately: true gives the selection colour, and false gives
        /// defaultcolor. While it is true, the hover and leave handlers leave the colour alone.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (isSelected)
                {
                    this.BackColor = ColorTranslator.FromHtml("#e0eafa");
                }
                else
                {
                    this.BackColor = defaultcolor;
                }
            }
        }

        /// <summary>
        /// Created in the Load handler rather than in the constructor, so it stays null until the
        /// card loads; Kill checks for that.
        /// </summary>
        System.Windows.Forms.Timer _countTimer;

        private IContainer components = null;
        public DZButton Btn_GetClient;
        private DZLable Lab_Time;
        private DZLable Lab_ContactWords;
        private DZLable Lab_ContactName;
        private MsgCountLable Lab_MsgCount;
        private DZPictureBox Pic_ContactPhoto;
        private PictureBox pictureBox1;
        private PictureBox Pic_Tag;
        private ToolStripMenuItem 置顶ToolStripMenuItem;
        /// <summary>
        /// Public, like the other menus, so code outside the card can reach their items.
        /// setMenuState decides whether this menu is attached.
        /// </summary>
        public ContextMenuStrip CardMenu;
        private ToolStripMenuItem 取消置顶ToolStripMenuItem;
        private ToolStripMenuItem 移除ToolStripMenuItem;
        public ContextMenuStrip CardMenuHistory;
        public ContextMenuStrip CardMenu_RecentContact;
        private ToolStripMenuItem MenuItem_Remove;
        private ToolStripMenuItem MenuItem_RemoveAllProxied;
        private ToolStripMenuItem 隐藏公共联系人ToolStripMenuItem;

        public ContactCardCore(Conversation conversation)
        {
            _conversation = conversation;

            InitializeComponent();
            this.MouseHover += ContactCard_MouseHover;
            this.MouseLeave += ContactCard_MouseLeave;
            this.BackColor = ColorTranslator.FromHtml("#f7f7f7");

            this.Lab_ContactName.ForeColor = ColorTranslator.FromHtml("#111");
            this.Lab_ContactWords.ForeColor = ColorTranslator.FromHtml("#999");
            this.Pic_ContactPhoto.Enabled = false;
            
            // Captures the colour just set, so defaultcolor matches whatever BackColor the card
            // starts with.
            defaultcolor = this.BackColor;

            Load += ContactCard_Load;
            this.DoubleBuffered = true;
            this.Lab_MsgCount.ForeColor = Color.Red;
            this.Lab_Time.ForeColor = Color.Red;

            // Child controls cover most of the card, so their clicks are re-raised as the card's
            // own MouseClick; without this, clicks on the labels or avatar would never reach the
            // parent.
            this.Lab_Time.MouseClick += Card_MouseClick;
            this.Lab_MsgCount.MouseClick += Card_MouseClick;
            this.Lab_ContactWords.MouseClick += Card_MouseClick;
            this.Lab_ContactName.MouseClick += Card_MouseClick;
            this.Pic_ContactPhoto.MouseClick += Card_MouseClick;
            
            this.Lab_Time.DoubleClick += Card_DoubleClick;
            this.Lab_MsgCount.DoubleClick += Card_DoubleClick;
            this.Lab_ContactWords.DoubleClick += Card_DoubleClick;
            this.Lab_ContactName.DoubleClick += Card_DoubleClick;
            this.Pic_ContactPhoto.DoubleClick += Card_DoubleClick;
            // Double-clicks from the children and the card end up as one synthetic MouseClick with
            // a click count of 2 (see Card_DoubleClick).
            this.DoubleClick += Card_DoubleClick;

            Btn_GetClient.MouseEnter += Btn_GetClient_MouseEnter;
            Btn_GetClient.MouseLeave += Btn_GetClient_MouseLeave;
            Lab_ContactName.MouseHover += ContactCard_MouseHover;
            Lab_ContactWords.MouseHover += ContactCard_MouseHover;
            Lab_Time.MouseHover += ContactCard_MouseHover;
            Lab_MsgCount.MouseHover += ContactCard_MouseHover;
            Btn_GetClient.MouseHover += ContactCard_MouseHover;
            Btn_GetClient.Click += Btn_GetClient_Click;
            // Hides the third item of the recent-contact menu.
            this.CardMenu_RecentContact.Items[2].Visible = false;
        }

        private void Btn_GetClient_Click(object sender, EventArgs e)
        {
            _conversation.Accept();
        }

        private void _conversation_StateChanged(object sender, EventArgs e)
        {
            Task.RunOnControlThread(this, () =>
            {
                SetUI(_conversation);
            });
        }

        /// <summary>
        /// Draws the card once its handle exists, then prepares the count timer at a one-second
        /// interval.
        /// </summary>
        void ContactCard_Load(object sender, EventArgs e)
        {
            SetUI(_conversation);
            _countTimer = new System.Windows.Forms.Timer();
            _countTimer.Tick += countTimer_Tick;
            _countTimer.Interval = 1000;// 1秒
            _countTimer.Start();
        }

        /// <summary>
        /// Stores the conversation in Tag so whoever holds the card can get back to its
        /// conversation. The layout is suspended around the updates so all of them are applied in
        /// one pass. The accept button appears only when the conversation reports CanAccept.
        /// </summary>
        public void SetUI(Conversation conversation)
        {
            _conversation = conversation;
            this.SuspendLayout();
            this.Tag = _conversation;
            this.Lab_ContactName.Text = _conversation.ClientName;
            this.Lab_ContactWords.Text = _conversation.LastWord;
            this.Btn_GetClient.Visible = _conversation.CanAccept;
            setClientTag();
            setClientHeadImg();
            setMenuState();
            this.ResumeLayout();
        }

        /// <summary>
        /// Only a conversation in the Talking state gets CardMenu; every other state removes the
        /// context menu entirely. This replaces the CardMenu that InitializeComponent attaches by
        /// default.
        /// </summary>
        private void setMenuState()
        {
            ConversationState state = _conversation.ConversationState;

            if(state == ConversationState.Doing)
            {
                this.ContextMenuStrip = CardMenu;
            }
            else
            {
                this.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Shows the default photo at once, then fetches the headshot path on a background task. If
        /// the handle is not yet created, the task waits 500 ms once. If the handle still does not
        /// exist after that, the default photo stays. Otherwise ImageLocation is set on the UI
        /// thread, and the PictureBox loads the file from that path.
        /// </summary>
        void setClientHeadImg()
        {
            this.Pic_ContactPhoto.Image = Properties.Resources.DefaultPhoto;
            Task.DoAsyncTask(() =>
            {
                string path = DownloadManager.GetClientHeadShot(_conversation.AppID, _conversation.ClientID, _conversation.ClientHeadImgUrl, false);
                //如果未初始化还不可以使用
                if (!this.IsHandleCreated)//如果未初始化
                {
                    //给与初始化时间
                    System.Threading.Thread.Sleep(500);
                }

                if (this.IsHandleCreated)//如果已初始化 
                {
                    Task.RunOnControlThread(this, () =>
                   {
                       this.Pic_ContactPhoto.ImageLocation = path;
                   });
                }
            }, null, "   加载中，请稍候...");
        }

        void setClientTag()
        {
            // Reset to visible first, so a card that earlier showed VisitorType.None gets its tag
            // back when the type changes.
            Pic_Tag.Visible = true;

            switch (_conversation.VisitorType)
            {
                case VisitorType.None:
                    Pic_Tag.Visible = false;
                    break;

                case VisitorType.Visit:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.来访;
                    break;

                case VisitorType.Invent:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.邀请;
                    break;

                case VisitorType.Back:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.退回;
                    break;

                case VisitorType.First:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.首次;
                    break;

                case VisitorType.Replace:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.代接;
                    break;

                case VisitorType.LeaveMessage:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.留言;
                    break;

                case VisitorType.Miss:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.错失;
                    break;

                case VisitorType.Invalid:
                    Pic_Tag.Image = global::MineTec.CommunicationModule.Properties.Resources.失效;
                    break;

                // An unlisted visitor type keeps the tag visible with whatever image it already
                // had.
                default:
                    break;
            }
        }

        void countTimer_Tick(object sender, EventArgs e)
        {
            bool isNotifyState = false;

            // The card counts as waiting when the visitor spoke last. For example, if a message
            // was received at t=5s and a reply was sent at t=3s, the state is notify. Equal times
            // count as answered.
            if (_conversation.LastRecieveTime > _conversation.LastSendTime)
            {
                isNotifyState = true;
            }
            else
            {
                isNotifyState = false;
            }

            if (this.IsHandleCreated)
            {
                // Notify shows a red time and the unanswered count. Otherwise the time turns gray
                // and the badge shows the total received count.
                Task.RunOnControlThread(this, () =>
                    {
                        if (Lab_Time != null)
                        {
                            if (isNotifyState)
                            {
                                Lab_Time.ForeColor = Color.Red;

                                Lab_MsgCount.State = MsgState.Notify;
                                Lab_MsgCount.MsgCount = _conversation.NotResponseCount;
                            }
                            else
                            {
                                Lab_Time.ForeColor = Color.Gray;

                                Lab_MsgCount.State = MsgState.Normal;
                                Lab_MsgCount.MsgCount = _conversation.ReceiveMessageCount;
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Stops and unhooks the timer, then removes and disposes every child along with its
        /// images, and finally disposes the card itself. Nothing on the card may be used after this
        /// call.
        /// </summary>
        public void Kill()
        {
            if (_countTimer != null)
            {
                _countTimer.Stop();
                _countTimer.Tick -= countTimer_Tick;
                _countTimer.Dispose();
                _countTimer = null;
            }


            // The children are copied to a separate list first, because removing them while
            // enumerating Controls would change the collection mid-loop.
            List<Control> controls = new List<Control>();
            foreach(Control c in Controls)
            {
                controls.Add(c);
            }

            foreach(Control c in controls)
            {
                this.Controls.Remove(c);
                if (c is PictureBox)
                {
                    PictureBox pic = c as PictureBox;
                    if (pic.Image != null)
                    {
                        pic.Image.Dispose();
                    }
                }
                if (c.BackgroundImage != null)
                {
                    c.BackgroundImage.Dispose();
                }
                c.Dispose();
            }

            this.Dispose();

            // Forces a full collection right away so the released images and controls are
            // reclaimed now.
            GC.Collect();
        }

        private void Card_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
        }

        private void Card_DoubleClick(object sender, EventArgs e)
        {
            // Reports a left-button event with a click count of 2, so a handler can tell a
            // double-click apart from a single click by reading Clicks.
            this.OnMouseClick(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 0, 0, 0));
        }

        void ContactCard_MouseLeave(object sender, EventArgs e)
        {
            if (!IsSelected)
            {
                this.BackColor = defaultcolor;
            }
        }

        /// <summary>
        /// Hover tint applies only when the card is not selected, so the selection colour always
        /// wins.
        /// </summary>
        void ContactCard_MouseHover(object sender, EventArgs e)
        {
            if (!IsSelected)
            {
                this.BackColor = ColorTranslator.FromHtml("#f1f1f1");
            }
        }

        private void Btn_GetClient_MouseLeave(object sender, EventArgs e)
        {
            Btn_GetClient.BackgroundImage = Properties.Resources.BlueBtn;
        }

        /// <summary>
        /// Entering and leaving the button swap between two background images to give it a hover
        /// look.
        /// </summary>
        private void Btn_GetClient_MouseEnter(object sender, EventArgs e)
        {
            Btn_GetClient.BackgroundImage = Properties.Resources.BlutBtnOver;
        }

        /// <summary>
        /// components owns the three context menus, so disposing it here releases them with the
        /// card.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 250x54 card: a 36x36 avatar at (10,10), with a 10x10 overlay in its
        /// bottom-right corner, and text to its right. The count, the button and the time are
        /// anchored right so they follow the right edge when the card is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactCardCore));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Pic_Tag = new System.Windows.Forms.PictureBox();
            this.CardMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.置顶ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消置顶ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CardMenuHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.移除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pic_ContactPhoto = new Minetec.BaseUI.BaseControl.DZPictureBox();
            this.Lab_MsgCount = new MsgCountLable();
            this.Btn_GetClient = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ContactWords = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ContactName = new Minetec.BaseUI.BaseControl.DZLable();
            this.CardMenu_RecentContact = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_RemoveAllProxied = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏公共联系人ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).BeginInit();
            this.CardMenu.SuspendLayout();
            this.CardMenuHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactPhoto)).BeginInit();
            this.CardMenu_RecentContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(36, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 10);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // Pic_Tag
            // 
            this.Pic_Tag.Location = new System.Drawing.Point(53, 13);
            this.Pic_Tag.Name = "Pic_Tag";
            this.Pic_Tag.Size = new System.Drawing.Size(24, 12);
            this.Pic_Tag.TabIndex = 24;
            this.Pic_Tag.TabStop = false;
            // 
            // CardMenu
            // 
            this.CardMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.置顶ToolStripMenuItem,
            this.取消置顶ToolStripMenuItem});
            this.CardMenu.Name = "CardMenu";
            this.CardMenu.Size = new System.Drawing.Size(149, 48);
            // 
            // 置顶ToolStripMenuItem
            // 
            this.置顶ToolStripMenuItem.Name = "置顶ToolStripMenuItem";
            this.置顶ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.置顶ToolStripMenuItem.Text = "访客置顶";
            // 
            // 取消置顶ToolStripMenuItem
            // 
            this.取消置顶ToolStripMenuItem.Name = "取消置顶ToolStripMenuItem";
            this.取消置顶ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.取消置顶ToolStripMenuItem.Text = "取消访客置顶";
            this.取消置顶ToolStripMenuItem.Visible = false;
            // 
            // CardMenuHistory
            // 
            this.CardMenuHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.移除ToolStripMenuItem});
            this.CardMenuHistory.Name = "CardMenuHistory";
            this.CardMenuHistory.Size = new System.Drawing.Size(101, 26);
            // 
            // 移除ToolStripMenuItem
            // 
            this.移除ToolStripMenuItem.Name = "移除ToolStripMenuItem";
            this.移除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.移除ToolStripMenuItem.Text = "移除";
            // 
            // Pic_ContactPhoto
            // 
            this.Pic_ContactPhoto.DisplayWidth = 0;
            this.Pic_ContactPhoto.ErrorImage = global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto;
            this.Pic_ContactPhoto.InitialImage = global::MineTec.CommunicationModule.Properties.Resources.DefaultPhoto;
            this.Pic_ContactPhoto.IsRadio = true;
            this.Pic_ContactPhoto.IsYuan = false;
            this.Pic_ContactPhoto.Location = new System.Drawing.Point(10, 10);
            this.Pic_ContactPhoto.Name = "Pic_ContactPhoto";
            this.Pic_ContactPhoto.Size = new System.Drawing.Size(36, 36);
            this.Pic_ContactPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_ContactPhoto.TabIndex = 22;
            this.Pic_ContactPhoto.TabStop = false;
            // 
            // Lab_MsgCount
            // 
            this.Lab_MsgCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_MsgCount.BackColor = System.Drawing.Color.Transparent;
            this.Lab_MsgCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Lab_MsgCount.Location = new System.Drawing.Point(220, 26);
            this.Lab_MsgCount.MsgCount = 0;
            this.Lab_MsgCount.Name = "Lab_MsgCount";
            this.Lab_MsgCount.Size = new System.Drawing.Size(20, 20);
            this.Lab_MsgCount.State = MsgState.None;
            this.Lab_MsgCount.TabIndex = 21;
            // 
            // Btn_GetClient
            // 
            this.Btn_GetClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_GetClient.BackColor = System.Drawing.Color.Transparent;
            this.Btn_GetClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_GetClient.BackgroundImage")));
            this.Btn_GetClient.FlatAppearance.BorderSize = 0;
            this.Btn_GetClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_GetClient.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_GetClient.ForeColor = System.Drawing.Color.White;
            this.Btn_GetClient.IsSelected = false;
            this.Btn_GetClient.Location = new System.Drawing.Point(195, 15);
            this.Btn_GetClient.MouseHoverBackground = null;
            this.Btn_GetClient.MousePressedBackground = null;
            this.Btn_GetClient.Name = "Btn_GetClient";
            this.Btn_GetClient.Size = new System.Drawing.Size(45, 23);
            this.Btn_GetClient.TabIndex = 20;
            this.Btn_GetClient.TabStop = false;
            this.Btn_GetClient.Text = "接待";
            this.Btn_GetClient.UseVisualStyleBackColor = false;
            // 
            // Lab_Time
            // 
            this.Lab_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lab_Time.IsRight = true;
            this.Lab_Time.Location = new System.Drawing.Point(244, 8);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(0, 17);
            this.Lab_Time.TabIndex = 18;
            // 
            // Lab_ContactWords
            // 
            this.Lab_ContactWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_ContactWords.AutoEllipsis = true;
            this.Lab_ContactWords.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ContactWords.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ContactWords.IsRight = false;
            this.Lab_ContactWords.Location = new System.Drawing.Point(50, 27);
            this.Lab_ContactWords.Name = "Lab_ContactWords";
            this.Lab_ContactWords.Size = new System.Drawing.Size(142, 17);
            this.Lab_ContactWords.TabIndex = 16;
            this.Lab_ContactWords.Text = "您好，我有问题要咨询asdfasdfasdf";
            // 
            // Lab_ContactName
            // 
            this.Lab_ContactName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_ContactName.AutoEllipsis = true;
            this.Lab_ContactName.AutoSize = true;
            this.Lab_ContactName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ContactName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ContactName.IsRight = false;
            this.Lab_ContactName.Location = new System.Drawing.Point(76, 8);
            this.Lab_ContactName.MaximumSize = new System.Drawing.Size(100, 17);
            this.Lab_ContactName.Name = "Lab_ContactName";
            this.Lab_ContactName.Size = new System.Drawing.Size(51, 17);
            this.Lab_ContactName.TabIndex = 15;
            this.Lab_ContactName.Text = "王小林";
            // 
            // CardMenu_RecentContact
            // 
            this.CardMenu_RecentContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Remove,
            this.MenuItem_RemoveAllProxied,
            this.隐藏公共联系人ToolStripMenuItem});
            this.CardMenu_RecentContact.Name = "CardMenu";
            this.CardMenu_RecentContact.Size = new System.Drawing.Size(185, 70);
            // 
            // MenuItem_Remove
            // 
            this.MenuItem_Remove.Name = "MenuItem_Remove";
            this.MenuItem_Remove.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Remove.Text = "删除此联系人";
            // 
            // MenuItem_RemoveAllProxied
            // 
            this.MenuItem_RemoveAllProxied.Name = "MenuItem_RemoveAllProxied";
            this.MenuItem_RemoveAllProxied.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_RemoveAllProxied.Text = "删除所有代接联系人";
            // 
            // 隐藏公共联系人ToolStripMenuItem
            // 
            this.隐藏公共联系人ToolStripMenuItem.Name = "隐藏公共联系人ToolStripMenuItem";
            this.隐藏公共联系人ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.隐藏公共联系人ToolStripMenuItem.Text = "隐藏公共联系人";
            // 
            // ContactCardCore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenuStrip = this.CardMenu;
            this.Controls.Add(this.Pic_Tag);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Pic_ContactPhoto);
            this.Controls.Add(this.Lab_MsgCount);
            this.Controls.Add(this.Btn_GetClient);
            this.Controls.Add(this.Lab_Time);
            this.Controls.Add(this.Lab_ContactWords);
            this.Controls.Add(this.Lab_ContactName);
            this.Name = "ContactCardCore";
            this.Size = new System.Drawing.Size(250, 54);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).EndInit();
            this.CardMenu.ResumeLayout(false);
            this.CardMenuHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactPhoto)).EndInit();
            this.CardMenu_RecentContact.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
