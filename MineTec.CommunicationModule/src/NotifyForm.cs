/*
 * Shows a small always-on-top popup in the bottom-right corner of the primary screen to announce a
 * conversation, without taking focus. The caller builds it with a NotifyType and a Conversation,
 * then calls Show(title, content), which positions it, plays the notify sound and lays out the
 * buttons by type. The buttons call Accept or Refuse on the shared Conversation and record the
 * choice in NotifyResult. For the None, NewToWaiting and NewToDoing types, a one-second timer
 * refuses the conversation and closes the popup if the agent does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.ShellBLL;
using MineTec.CommunicationBLL.Model;
using MineTec.WeiXinModel;

namespace MineTec.CommunicationModule
{
    public partial class NotifyForm : DZForm
    {
        public Conversation _conversation;
        public NotifyType Type;

        /// <summary>
        /// 自动关闭
        /// </summary>
        Timer AutoCloseTimer;

        /// <summary>
        /// 时间计数器
        /// </summary>
        Int32 timeCount = 0;
 

        #region 函数导入
        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="nCmdShow"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
        #endregion

        #region 重写属性
        /// <summary>
        /// 不获取焦点显示窗口
        /// </summary>
        private const Int32 WS_EX_NOACTIVATE = 0x08000000;
        /// <summary>
        /// 窗口置顶
        /// </summary>
        private const Int32 WS_EX_TOPMOST = 0x08;
        /// <summary>
        /// 重写父类属性
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Adding WS_EX_NOACTIVATE means showing the popup does not pull focus from the window
            // the agent is typing in, and WS_EX_TOPMOST keeps it above other windows;
            // ShowWithoutActivation below asks for the same no-focus behaviour.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE;        // 不获取焦点显示窗口
                cp.ExStyle |= WS_EX_TOPMOST;
                return cp;
            }
        }

        /// <summary>
        /// 设置不获焦点
        /// </summary>
        protected override Boolean ShowWithoutActivation
        {
            get { return true; }
        }
        #endregion
        /// <summary>
        /// 通知用户点击结果
        /// </summary>
        public DialogResult NotifyResult = DialogResult.Ignore;
        /// <summary>
        /// The buttons are wired here once; the per-type layout is applied later by
        /// NotifyForm_Load, which both the Load event and Show run.
        /// </summary>
        public NotifyForm(NotifyType type, Conversation conversation)
        {
            InitializeComponent();
            #region 事件绑定
            this.Btn_Yes.Click += new EventHandler(this.Btn_Yes_Click);
            this.Btn_No.Click += new EventHandler(this.Btn_No_Click);
            this.Btn_Ignore.Click += new EventHandler(this.Btn_Ignore_Click);
            #endregion
            Type = type;
            _conversation = conversation;
            this.Load += new EventHandler(NotifyForm_Load);
            this.FormClosed += new FormClosedEventHandler(NotifyForm_FormClosed);
        }




        #region 初始化
        private void NotifyForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            if (this.AutoCloseTimer != null)
            {
                this.AutoCloseTimer.Stop();
                this.AutoCloseTimer.Dispose();
            }
        }

        private void NotifyForm_Load(Object sender, EventArgs e)
        {
            if (this.AutoCloseTimer != null)
            {
                return;
            }
            // None, NewToWaiting and NewToDoing start the auto-refuse timer, and the two
            // new-session types relabel Yes and No as direct and temporary handling. None,
            // Transfer, NewMsg and SystemMsg collapse to a single 300-pixel confirm button. The
            // last three have no timer, so they stay until clicked.
            switch (Type)
            {
                case NotifyType.None:
                    this.AutoCloseTimer = new Timer();
                    this.AutoCloseTimer.Interval = 1000;
                    this.AutoCloseTimer.Tick += new EventHandler(AutoCloseTimer_Tick);
                    this.AutoCloseTimer.Start();
                    Btn_No.Text = "确认";
                    Btn_No.Left = 0;
                    Btn_No.Width = 300;
                    Btn_Yes.Visible = false;
                    Btn_Ignore.Visible = false;
                    break;
                case NotifyType.NewToWaiting:
                    this.AutoCloseTimer = new Timer();
                    this.AutoCloseTimer.Interval = 1000;
                    this.AutoCloseTimer.Tick += new EventHandler(AutoCloseTimer_Tick);
                    this.AutoCloseTimer.Start();
                    Btn_No.Text = "临时处理";
                    Btn_Yes.Text = "直接处理";
                    break;
                case NotifyType.NewToDoing:
                    this.AutoCloseTimer = new Timer();
                    this.AutoCloseTimer.Interval = 1000;
                    this.AutoCloseTimer.Tick += new EventHandler(AutoCloseTimer_Tick);
                    this.AutoCloseTimer.Start();
                    Btn_No.Text = "临时处理";
                    Btn_Yes.Text = "直接处理";
                    break;
                case NotifyType.Transfer:
                    Btn_No.Text = "确认";
                    Btn_No.Left = 0;
                    Btn_No.Width = 300;
                    Btn_Yes.Visible = false;
                    Btn_Ignore.Visible = false;
                    break;

                case NotifyType.NewMsg:
                    Btn_No.Text = "确认";
                    Btn_No.Left = 0;
                    Btn_No.Width = 300;
                    Btn_Yes.Visible = false;
                    Btn_Ignore.Visible = false;
                    break;
                case NotifyType.SystemMsg:
                    Btn_No.Text = "确认";
                    Btn_No.Left = 0;
                    Btn_No.Width = 300;
                    Btn_Yes.Visible = false;
                    Btn_Ignore.Visible = false;
                    break;

            }
        }
        private void AutoCloseTimer_Tick(Object sender, EventArgs e)
        {
            // timeCount starts at 0 and rises by one per one-second tick, so ticks 1 to 13 only
            // count and tick 14 sees 13, refuses the conversation and closes: about 14 seconds
            // after the timer starts.
            if (timeCount == 13)
            {
                this._conversation.Refuse();
                this.Close();
                return;
            }
            timeCount += 1;
        }
        #endregion

        #region 事件
        /// <summary>
        /// The small corner button always refuses, whatever the type, and leaves NotifyResult at
        /// Ignore.
        /// </summary>
        private void Btn_Ignore_Click(Object sender, EventArgs e)
        {
            this._conversation.Refuse();
            this.Close();
        }

        private void Btn_No_Click(Object sender, EventArgs e)
        {
            // Only a transfer is refused on No; for other types the popup just closes with
            // NotifyResult set to No, leaving the conversation as it was for the caller to act on.
            this.NotifyResult = DialogResult.No;
            if (Type == NotifyType.Transfer)
            {
                this._conversation.Refuse();
            }
            this.Close();
        }

        private void Btn_Yes_Click(Object sender, EventArgs e)
        {
            // NotifyResult is set before Close, so a caller reading it after the form closes sees
            // Yes.
            this.NotifyResult = DialogResult.Yes;
            this._conversation.Accept();
            this.Close();
        }
        #endregion

        public void Show(String title, String content = "")
        {
            // The form sits flush in the bottom-right of the primary working area, which excludes
            // the taskbar: with a 1920x1040 working area and this 300x100 form, Top is 940 and
            // Left is 1620.
            Int32 width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            Int32 heigh = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
            Int32 left = width - this.Width;

            this.Show();

            MineTec.ShellBLL.ShellBllGlobal.PlayAudio(AudioType.NewSysMsg, false);

            this.NotifyForm_Load(null, null);

            this.Top = heigh;
            this.Left = left;
            this.Lab_NotifyTitle.Text = title;
            // With no content given, the text comes from the last DOSOMETHING message whose MsgKey
            // is "transfersession" in any letter case, or else a fixed line saying a transferred
            // session was received.
            if (string.IsNullOrEmpty(content))
            {
                var item = _conversation.MessageList.FindLast(n => n.ActionType == ActionTypeOption.ReceiveEventMessage && n.MsgKey.ToLower() == "transfersession");
                if (item != null)
                {
                    this.Lab_NotifyContent.Text = item.Content;
                }
                else
                {
                    this.Lab_NotifyContent.Text = "您收到一个转接的会话";
                }
            }
            else
            {
                this.Lab_NotifyContent.Text = content;
            }

        }
    }
}
