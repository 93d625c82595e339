/*
 * Shows the user's presence status as a flat button that paints a status icon, a label and a down
 * arrow, and opens a context menu of states when clicked. The IsNeedExit setter rebuilds that
 * menu, either three states or those plus change user, logout and exit behind a separator, and in
 * the second case starts a one-second idle timer. Menu picks, ChangeState calls and the idle timer
 * all go through menu_Click, which may ask for confirmation and then updates the icon, text and
 * State and raises StateChanged. A null EventArgs marks a programmatic pick, which skips the
 * informational message boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.Properties;
using System.Runtime.InteropServices;

namespace Minetec.BaseUI.BaseControl
{
    /// <summary>
    /// Windows状态按钮
    /// </summary>
    public class DZStateButton : Button
    {
        /// <summary>
        /// Raised by menu_Click only when State actually changes; it passes null EventArgs, so
        /// handlers read State from the sender.
        /// </summary>
        public event EventHandler StateChanged;
        
        #region 字段

        /// <summary>
        /// Menu shown by the button; its contents are replaced each time IsNeedExit is set, and
        /// each item's Tag holds its state number as a string.
        /// </summary>
        private ContextMenuStrip cm = new ContextMenuStrip();
        /// <summary>
        /// Polls idle time; it exists only after IsNeedExit is set to true or SetAutoAwayMin
        /// creates it, and SetAutoAwayMin sets it back to null when given zero or less.
        /// </summary>
        private Timer UserAwayTimer;
        
        private Image freeImage = Resources.ico_Free;
        private Image awayImage = Resources.ico_Away;
        private Image busyImage = Resources.ico_Busy;
        private Image changeUserImage = Resources.ico_ChangeUser;
        private Image logoutImage = Resources.ico_Logout;
        private Image exitImage = Resources.ico_Exit;


        private bool isNeedExit = false;

        /// <summary>
        /// True once the idle timer has switched to away, so the timer knows to switch back to
        /// online when input resumes.
        /// </summary>
        private bool isAutoAway = false;
        /// <summary>
        /// Tag of the last accepted menu item, in menu order: 0 online, 1 away, 2 busy, 3 change
        /// user, 4 logout, 5 exit.
        /// </summary>
        private int state = 0;

        //可配置
        private int _autoAwayMin = 3;
        #endregion
         
        #region 属性

        public bool IsNeedExit
        {
            get { return isNeedExit; }
            // Setting this, even to the same value, clears and rebuilds the menu; true also
            // replaces any existing timer with a new running one, while false leaves an existing
            // timer alone.
            set
            {
                isNeedExit = value;
                if (!isNeedExit)
                {
                    cm.Items.Clear();
                    cm.Items.Add("在线", freeImage, menu_Click);
                    cm.Items.Add("离开", awayImage, menu_Click);
                    cm.Items.Add("忙碌", busyImage, menu_Click);
                    cm.Items[0].Size = new Size(12, 12);
                    cm.Items[1].Size = new Size(12, 12);
                    cm.Items[2].Size = new Size(12, 12);
                    cm.Items[0].Tag = "0";
                    cm.Items[1].Tag = "1";
                    cm.Items[2].Tag = "2";
                    cm.Items[0].AutoSize = false;
                    cm.Items[1].AutoSize = false;
                    cm.Items[2].AutoSize = false;
                    cm.Items[0].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[1].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[2].ImageScaling = ToolStripItemImageScaling.None;

                }
                else
                {
                    cm.Items.Clear();
                    cm.Items.Add("在线", freeImage, menu_Click);
                    cm.Items.Add("离开", awayImage, menu_Click);
                    cm.Items.Add("忙碌", busyImage, menu_Click);
                    cm.Items.Add("切换用户", changeUserImage, menu_Click);
                    cm.Items.Add("注销", logoutImage, menu_Click);
                    cm.Items.Add("退出", exitImage, menu_Click);
                    cm.Items[0].Size = new Size(12, 12);
                    cm.Items[1].Size = new Size(12, 12);
                    cm.Items[2].Size = new Size(12, 12);
                    cm.Items[3].Size = new Size(12, 12);
                    cm.Items[4].Size = new Size(12, 12);
                    cm.Items[5].Size = new Size(12, 12);
                    cm.Items[0].Tag = "0";
                    cm.Items[1].Tag = "1";
                    cm.Items[2].Tag = "2";
                    cm.Items[3].Tag = "3";
                    cm.Items[4].Tag = "4";
                    cm.Items[5].Tag = "5";
                    cm.Items[0].AutoSize = false;
                    cm.Items[1].AutoSize = false;
                    cm.Items[2].AutoSize = false;
                    cm.Items[3].AutoSize = false;
                    cm.Items[4].AutoSize = false;
                    cm.Items[5].AutoSize = false;
                    cm.Items[0].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[1].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[2].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[3].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[4].ImageScaling = ToolStripItemImageScaling.None;
                    cm.Items[5].ImageScaling = ToolStripItemImageScaling.None;

                    // The separator shifts change user, logout and exit to indices 4 to 6 while
                    // their Tags stay 3 to 5; ChangeState relies on this offset.
                    cm.Items.Insert(3, new ToolStripSeparator());


                    if (UserAwayTimer != null)
                    {
                        UserAwayTimer.Dispose();
                    }
                    UserAwayTimer = new Timer();
                    UserAwayTimer.Tick += new EventHandler(UserAwayTimer_Tick);
                    UserAwayTimer.Interval = 1000;
                    UserAwayTimer.Start();
                }
            }
        }

        #endregion

        #region 自动设置 离开状态 相关代码

        //此Struct保存系统事件信息 
        struct LASTINPUTINFO
        {
            /// <summary>
            /// Both fields are 32-bit unsigned to match the Win32 layout; dwTime is the millisecond
            /// tick count at the last keyboard or mouse input.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(
                       ref LASTINPUTINFO plii);
       

       
        /// <summary>
        /// 返回自上次用户Input动作以来所耗费的TickCount时间  
        /// </summary>
        private Int64 GetLastInputTime()
        {

            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            // The API requires cbSize to hold the structure size before the call.
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo))
            {
                // On failure idle time reads as zero, which the tick handler treats as the user
                // being present.
                return 0;
            }
            // Both values are 32-bit millisecond counters that wrap, so the unchecked unsigned
            // subtraction still gives the right gap across a wrap: a TickCount of 100 after
            // wrapping minus a dwTime of 4294967196 yields 200.
            return unchecked((UInt32)Environment.TickCount - vLastInputInfo.dwTime);
            
            

        }

        private void UserAwayTimer_Tick(object sender, EventArgs e)
        {
            Int64 tick = GetLastInputTime();

            // A TimeSpan tick is 100 ns, so milliseconds are multiplied by 10,000; for example
            // 240,000 ms without input is 4 minutes, above the default of 3.
            TimeSpan idleTime = new TimeSpan(tick * 10000);

            //如果离开时间超过设置时间
            if (idleTime.TotalMinutes > _autoAwayMin) 
            {
                // Only an online user is moved to away automatically; busy or an already chosen
                // away is left as it is.
                if (State == 0)
                {
                    isAutoAway = true;
                    ToolStripItem awayItem = cm.Items[1];
                    // Null EventArgs marks the call as automatic, so menu_Click shows no away
                    // notice.
                    menu_Click(awayItem, null);
                }
            }
            //离开时间未超过设置时间
            else
            {
                // Returns to online only while isAutoAway is set, so an away chosen by the user
                // while the flag is clear is not undone on the next input.
                if (isAutoAway)
                {
                    ToolStripItem onlineItem = cm.Items[0];
                    menu_Click(onlineItem, null);
                    isAutoAway = false;
                }
            }
        }

        #endregion

        public int State { get { return state; } set { state = value; } }

        public DZStateButton()
        {
            // Assigning the property to itself runs its setter, building the three-item menu
            // because isNeedExit starts false; no timer is created here.
            IsNeedExit = IsNeedExit;

            Font = new Font("微软雅黑",9);

            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            // Keeps the button from taking keyboard focus when clicked.
            SetStyle(ControlStyles.Selectable, false);
            
            Click += new EventHandler(DZStateButton_Click);
            BackgroundImage = freeImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            Height = freeImage.Height;
            Width = freeImage.Width;
            // This later assignment replaces the Stretch set above; OnPaint draws the image itself
            // in any case.
            this.BackgroundImageLayout = ImageLayout.None;

            
            // Starts with no label; OnPaint draws whatever text menu_Click sets later.
            Text = "";
        }
        
        /// <summary>
        /// A positive value sets the idle threshold in minutes and starts a timer if exit items are
        /// shown and none exists. Zero or less disables auto-away: the threshold becomes
        /// Int32.MaxValue, which idle time cannot exceed because the 32-bit millisecond gap tops
        /// out near 71,583 minutes, and any timer is stopped and released.
        /// </summary>
        public void SetAutoAwayMin(int min)
        {
            if (min > 0)
            {
                _autoAwayMin = min;
                if (isNeedExit && UserAwayTimer == null)
                {
                    UserAwayTimer = new Timer();
                    UserAwayTimer.Tick += new EventHandler(UserAwayTimer_Tick);
                    UserAwayTimer.Interval = 1000;
                    UserAwayTimer.Start();
                }
            }
            else
            {
                _autoAwayMin = Int32.MaxValue;
                if (UserAwayTimer!=null)
                {
                    UserAwayTimer.Stop();
                    UserAwayTimer.Dispose();
                    UserAwayTimer = null;
                }
            }
        }

        private void DZStateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // PointToClient turns the screen-coordinate MousePosition into the button-relative
                // point Show expects; if Show throws, the exception is swallowed and the menu does
                // not appear.
                cm.Show(this, this.PointToClient(MousePosition));
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Shared by menu clicks, the idle timer and ChangeState. With exit items shown, states 3
        /// to 5 need a Yes in a confirmation box, while 1 and 2 show a notice only when e is not
        /// null, that is, on a real click. Answering No leaves icon, text and State unchanged.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem senderitem = sender as ToolStripItem;
                DialogResult result = DialogResult.Yes;
                // The Tag strings set when the menu was built give the state number.
                int newState = Convert.ToInt32(senderitem.Tag);
                if (IsNeedExit)
                {
                    if (newState== 3)
                    {
                        result = DZMessageBox.Show("如果您当前有正在接待的访客，\"切换用户\"会导致这些访客被退回，是否继续\"切换用户\"操作？", "\"切换用户\"确认", MessageBoxButtons.YesNo);
                    }
                    else if (newState == 4)
                    {
                        result = DZMessageBox.Show("如果您当前有正在接待的访客，\"注销\"不会使这些访客被退回，是否继续\"注销\"操作？", "\"注销\"确认", MessageBoxButtons.YesNo);
                    }
                    else if (newState == 5)
                    {
                        result = DZMessageBox.Show("如果您当前有正在接待的访客，\"退出\"会导致这些访客被退回，是否继续\"退出\"操作？", "\"退出\"确认", MessageBoxButtons.YesNo);
                    }
                    else if (newState == 1 && e!=null)
                    {
                        DZMessageBox.Show("离开状态下将不会分配任何访客。", "提示", MessageBoxButtons.OK);
                    }
                    else if (newState == 2&&e!=null)
                    {
                        DZMessageBox.Show("忙碌状态下将只接受属于我的访客和主动邀请的访客，不会分配新的访客。", "提示", MessageBoxButtons.OK);
                    }
                }

                if (result != DialogResult.Yes)
                {
                    return;
                }

                // The icon always follows the chosen item, but the label only changes for states 0
                // to 2, so change user, logout and exit keep the previous status text.
                BackgroundImage = senderitem.Image;
                if(newState != 3 && newState != 4 && newState != 5)
                {
                    Text = senderitem.Text;
                }

                //防止双击menu状态变化两次
                if (State != newState)
                {
                    State = newState;
                    if (StateChanged != null)
                    {
                        StateChanged(this, null);
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ChangeState(int stateNum)
        {
            // Maps a state number to its menu index: with exit items shown, the separator at index
            // 3 pushes states 3 to 5 one place down, so state 4 selects index 5. Null EventArgs
            // suppresses the away and busy notices, but the confirmation boxes for 3 to 5 still
            // appear. Without exit items the menu holds only states 0 to 2.
            menu_Click(cm.Items[isNeedExit && stateNum >= 3 ? stateNum + 1 : stateNum], null);
        }

        #region 控件效果实现
        /// <summary>
        /// Set by mouse enter and leave; OnPaint uses it to draw the hover border.
        /// </summary>
        public bool IsMouseHover { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsMouseHover = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseHover = false;
        }

        /// <summary>
        /// With an icon set, paints a background fill, a light gray border while hovered, the icon
        /// 5 px from the left, the text 2 px after it and the arrow 5 px from the right edge, each
        /// centred vertically; without an icon the default Button painting is used.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (BackgroundImage==null)
            {
                base.OnPaint(pevent);
                return;
            }
            
            Graphics g = pevent.Graphics;

            SizeF strSize = g.MeasureString(Text, Font);
            
            using (SolidBrush backBrush = new SolidBrush(BackColor))
            {
                g.FillRectangle(backBrush, pevent.ClipRectangle);
            }
            if (IsMouseHover)
            {
                using (SolidBrush borderBrush = new SolidBrush(Color.LightGray))
                using (Pen borderPen = new Pen(borderBrush, 1))
                {
                    // Width and height are reduced by one so the right and bottom edges of the 1
                    // px border fall inside the clip area.
                    g.DrawRectangle(borderPen, new Rectangle(pevent.ClipRectangle.X, pevent.ClipRectangle.Y, pevent.ClipRectangle.Width-1, pevent.ClipRectangle.Height-1));
                }
            }

            int startX = 5;
            g.DrawImage(BackgroundImage, startX, (Height - BackgroundImage.Height) / 2);
            // For a 16 px wide icon the text starts at 5 + 16 + 2 = 23.
            startX = startX + BackgroundImage.Width + 2;
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, textBrush, startX, (Height - strSize.Height) / 2);
            }

            // The arrow and ForeColor go to Utility.SetForegroundColor and the result is drawn;
            // with Width 100 and an 8 px arrow it lands at x = 100 - 8 - 5 = 87.
            using (Image arrow = Resources.down_arrow)
            using (Image coloredArrow = Utility.SetForegroundColor(arrow, ForeColor))
            {
                g.DrawImage(coloredArrow, Width - arrow.Width-5, (Height - arrow.Height) / 2);
            }
        }

        #endregion
    }
}
