/*
 * Shows one scheduled mass-send task as a fixed-width row and turns the user's actions on it into
 * option events for the hosting view. The constructor builds the controls, stores the task, wires
 * the switch, the options button and the menu, then calls init to fill every label from the task.
 * Nothing in the card rewrites those labels after construction. The switch and the menu both
 * report through AutoMassCardOptionEvent, passing the same task object and the requested action,
 * so the host decides what actually happens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;

namespace MineTec.CommunicationModule.AutoMassInvent
{
    public class AutoMassInventCard : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DZLable Lab_Time;
        private DZLable Lab_Content;
        private DZLable Lab_App;
        private DZLable Lab_WeekDay;
        private DZLable Lab_SendCount;
        private DZLable Lab_ClientCount;
        private DZLable Lab_SuccessCount;
        private DZButton Btn_Option;
        private ContextMenuStrip Menu_Option;
        private ToolStripMenuItem 停用ToolStripMenuItem;
        private ToolStripMenuItem 启用ToolStripMenuItem;
        private ToolStripMenuItem 编辑ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private DZLable Lab_Result;
        private DZSwitch Switcher;

        public AutoMassInventCard(AutoMassTaskInfo info)
        {
            InitializeComponent();
            // Model must be assigned before init runs, because init reads every displayed value
            // from it.
            Model = info;
            Btn_Option.Click += Btn_Option_Click;
            Menu_Option.ItemClicked += Menu_Option_ItemClicked;
            Switcher.SwitchStateChanged += Switcher_SwitchStateChanged;
            init();
        }

        /// <summary>
        /// Turning the switch on raises Start and turning it off raises Stop. Nothing is raised
        /// when no handler is attached.
        /// </summary>
        void Switcher_SwitchStateChanged(object sender, EventArgs e)
        {
            if ((sender as DZSwitch).SwitchOn)
            {
                if (AutoMassCardOptionEvent != null)
                {
                    AutoMassCardOptionEvent(this, new AutoMassCardOptionEventargs() { Model = Model, OptionType = AutoMassOptionType.Start });
                }
            }
            else
            {
                if (AutoMassCardOptionEvent != null)
                {
                    AutoMassCardOptionEvent(this, new AutoMassCardOptionEventargs() { Model = Model, OptionType = AutoMassOptionType.Stop });
                }
            }
        }

        /// <summary>
        /// Items[0] is the stop entry and Items[1] the start entry, following the AddRange order in
        /// InitializeComponent, so reordering the menu breaks this. Status 未开启 shows only start;
        /// every other status shows only stop. The menu opens at the cursor's screen position.
        /// </summary>
        void Btn_Option_Click(object sender, EventArgs e)
        {
            if (Model.Status == AutoMassTaskStatusOption.Stop)
            {
                Menu_Option.Items[0].Visible = false;
                Menu_Option.Items[1].Visible = true;
            }
            else
            {
                Menu_Option.Items[0].Visible = true;
                Menu_Option.Items[1].Visible = false;
            }
            Menu_Option.Show(System.Windows.Forms.Control.MousePosition);
        }

        /// <summary>
        /// Set only in the constructor and handed unchanged to every event raised by the card.
        /// </summary>
        public AutoMassTaskInfo Model { get; private set; }

        private void init()
        {
            if (string.IsNullOrEmpty(Model.AppID))
            {
                Lab_App.Text = "全部公众号";
            }
            else
            {
                Lab_App.Text = WeiXinInfoManager.CreateInstance().GetAppNameById(Model.AppID);
            }
            // Pads single digits by hand, so hour 7 and minute 5 display as "07:05", while 14 and
            // 30 give "14:30".
            string hourStr = Model.SendTimeHour > 9 ? Model.SendTimeHour.ToString() : string.Format("0{0}", Model.SendTimeHour);
            string minuteStr = Model.SendTimeMinute > 9 ? Model.SendTimeMinute.ToString() : string.Format("0{0}", Model.SendTimeMinute);
            Lab_Time.Text = string.Format("{0}:{1}", hourStr, minuteStr);
            // Every status other than 未开启 shows the switch as on.
            Switcher.SwitchOn = Model.Status != AutoMassTaskStatusOption.Stop;
            Lab_Content.Text = getDisplayContent(Model.MsgType, Model.MessageContent);
            Lab_SendCount.Text = Model.SendTotalCount.ToString();
            Lab_ClientCount.Text = Model.SendCompleteCount.ToString();
            Lab_SuccessCount.Text = Model.InviteCompleteCount.ToString();
            Lab_WeekDay.Text = getDisplayWeekDay(Model.SendWeek);
            Lab_Result.Text = getDisplayResult();
        }

        /// <summary>
        /// Text messages show their own content, other known types show a fixed type name, and
        /// unknown types show nothing.
        /// </summary>
        private string getDisplayContent(CompanyMsgTypeOption msgType, string content)
        {
            switch (msgType)
            {
                case CompanyMsgTypeOption.Text: return content;
                case CompanyMsgTypeOption.Image: return "图片素材";
                case CompanyMsgTypeOption.Voice: return "音频素材";
                case CompanyMsgTypeOption.Video: return "视频素材";
                case CompanyMsgTypeOption.News: return "图文素材";
                case CompanyMsgTypeOption.Template: return "模板消息";
                case CompanyMsgTypeOption.File: return "文件";
                default: return string.Empty;

            }
        }

        /// <summary>
        /// Each digit 1 to 7 found anywhere in the string adds Monday to Sunday in fixed order,
        /// whatever the input order. The trailing comma is then cut, and full sets collapse to a
        /// short word, e.g. "7,6" gives "每周六,日" and then "周末".
        /// </summary>
        private string getDisplayWeekDay(string content)
        {
            string tempStr = "每周";
            if (content.Contains("1")) tempStr += "一,";
            if (content.Contains("2")) tempStr += "二,";
            if (content.Contains("3")) tempStr += "三,";
            if (content.Contains("4")) tempStr += "四,";
            if (content.Contains("5")) tempStr += "五,";
            if (content.Contains("6")) tempStr += "六,";
            if (content.Contains("7")) tempStr += "日,";
            tempStr = tempStr.Substring(0, tempStr.Length - 1);
            if (tempStr == "每周一,二,三,四,五,六,日") tempStr = "每天";
            if (tempStr == "每周一,二,三,四,五") tempStr = "工作日";
            if (tempStr == "每周六,日") tempStr = "周末";
            return tempStr;
        }

        private string getDisplayResult()
        {
            if (Model == null)
            {
                return string.Empty;
            }
            else
            {
                string result = string.Empty;
                switch (Model.Status)
                {
                    case AutoMassTaskStatusOption.Loser:
                    case AutoMassTaskStatusOption.Wait:
                        DateTime sendTime = DateTime.Now.Date.AddHours(Model.SendTimeHour).AddMinutes(Model.SendTimeMinute);
                        // A non-negative span means the last send happened today, counted from
                        // midnight.
                        TimeSpan span = Model.LastSendTime - DateTime.Now.Date;
                        if (span.TotalMinutes >= 0)
                        {
                            if (Model.Status == AutoMassTaskStatusOption.Loser)
                            {
                                result = string.Format("发送失败     {0}", Model.SendResult);
                            }
                            else
                            {
                                result = "发送成功";
                            }
                        }
                        else
                        {
                            // Not sent yet today: more than one minute past today's scheduled time
                            // counts as missed, while anything earlier waits. For a 09:00
                            // schedule, 09:05 gives 5 minutes and 未发送, and 08:30 gives -30 and
                            // 等待发送.
                            span = DateTime.Now - sendTime;
                            if (span.TotalMinutes > 1)
                            {
                                result = "未发送";
                            }
                            else
                            {
                                result = "等待发送";
                            }
                        }
                        break;
                    case AutoMassTaskStatusOption.Sending:
                        result = "发送中";
                        break;
                    case AutoMassTaskStatusOption.Stop:
                        result = "停止发送";
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// The action is chosen by the clicked item's text, which must match the texts set in
        /// InitializeComponent. If none matches, OptionType keeps its default value and the event
        /// is still raised.
        /// </summary>
        void Menu_Option_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            AutoMassCardOptionEventargs args = new AutoMassCardOptionEventargs();
            args.Model = Model;
            if (e.ClickedItem.Text == "启用")
            {
                args.OptionType = AutoMassOptionType.Start;
            }
            if (e.ClickedItem.Text == "停用")
            {
                args.OptionType = AutoMassOptionType.Stop;
            }
            if (e.ClickedItem.Text == "编辑")
            {
                args.OptionType = AutoMassOptionType.Edit;
            }
            if (e.ClickedItem.Text == "删除")
            {
                args.OptionType = AutoMassOptionType.Del;
            }
            if (AutoMassCardOptionEvent != null)
            {
                AutoMassCardOptionEvent(this, args);
            }
        }

        /// <summary>
        /// Lab_Result sits at the same position as Lab_WeekDay and spans the weekday and count
        /// columns. It was added to Controls first, so it lies on top of them while visible.
        /// </summary>
        public void SetResultDisplay(bool isShow)
        {
            Lab_Result.Visible = isShow;
        }

        public  event EventHandler<AutoMassCardOptionEventargs> AutoMassCardOptionEvent;

        /// <summary>
        /// Disposing components also disposes Menu_Option, because the menu was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Lab_Content is anchored both left and right, so widening the 888-pixel row
        /// stretches the content column while the other columns stay pinned to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoMassInventCard));
            Lab_Time = new DZLable();
            Lab_Content = new DZLable();
            Lab_App = new DZLable();
            Lab_WeekDay = new DZLable();
            Lab_SendCount = new DZLable();
            Lab_ClientCount = new DZLable();
            Lab_SuccessCount = new DZLable();
            Btn_Option = new DZButton();
            Menu_Option = new ContextMenuStrip(components);
            停用ToolStripMenuItem = new ToolStripMenuItem();
            启用ToolStripMenuItem = new ToolStripMenuItem();
            编辑ToolStripMenuItem = new ToolStripMenuItem();
            删除ToolStripMenuItem = new ToolStripMenuItem();
            Lab_Result = new DZLable();
            Switcher = new DZSwitch();
            Menu_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab_Time
            // 
            Lab_Time.AutoSize = true;
            Lab_Time.BorderColor = Color.Empty;
            Lab_Time.Font = new Font("微软雅黑", 9F);
            Lab_Time.IsRight = false;
            Lab_Time.Location = new Point(4, 12);
            Lab_Time.Name = "Lab_Time";
            Lab_Time.Size = new Size(60, 17);
            Lab_Time.TabIndex = 0;
            Lab_Time.Text = "dzLable1";
            // 
            // Lab_Content
            // 
            Lab_Content.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Lab_Content.AutoEllipsis = true;
            Lab_Content.BorderColor = Color.Empty;
            Lab_Content.Font = new Font("微软雅黑", 9F);
            Lab_Content.IsRight = false;
            Lab_Content.Location = new Point(62, 12);
            Lab_Content.Name = "Lab_Content";
            Lab_Content.Size = new Size(213, 17);
            Lab_Content.TabIndex = 1;
            Lab_Content.Text = "dzLable1";
            // 
            // Lab_App
            // 
            Lab_App.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_App.AutoEllipsis = true;
            Lab_App.BorderColor = Color.Empty;
            Lab_App.Font = new Font("微软雅黑", 9F);
            Lab_App.IsRight = false;
            Lab_App.Location = new Point(285, 12);
            Lab_App.Name = "Lab_App";
            Lab_App.Size = new Size(150, 17);
            Lab_App.TabIndex = 2;
            Lab_App.Text = "dzLable1";
            // 
            // Lab_WeekDay
            // 
            Lab_WeekDay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_WeekDay.AutoEllipsis = true;
            Lab_WeekDay.BorderColor = Color.Empty;
            Lab_WeekDay.Font = new Font("微软雅黑", 9F);
            Lab_WeekDay.IsRight = false;
            Lab_WeekDay.Location = new Point(442, 12);
            Lab_WeekDay.Name = "Lab_WeekDay";
            Lab_WeekDay.Size = new Size(117, 17);
            Lab_WeekDay.TabIndex = 3;
            Lab_WeekDay.Text = "dzLable1";
            // 
            // Lab_SendCount
            // 
            Lab_SendCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_SendCount.AutoSize = true;
            Lab_SendCount.BorderColor = Color.Empty;
            Lab_SendCount.Font = new Font("微软雅黑", 9F);
            Lab_SendCount.IsRight = false;
            Lab_SendCount.Location = new Point(565, 12);
            Lab_SendCount.Name = "Lab_SendCount";
            Lab_SendCount.Size = new Size(60, 17);
            Lab_SendCount.TabIndex = 4;
            Lab_SendCount.Text = "dzLable1";
            // 
            // Lab_ClientCount
            // 
            Lab_ClientCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_ClientCount.AutoSize = true;
            Lab_ClientCount.BorderColor = Color.Empty;
            Lab_ClientCount.Font = new Font("微软雅黑", 9F);
            Lab_ClientCount.IsRight = false;
            Lab_ClientCount.Location = new Point(641, 12);
            Lab_ClientCount.Name = "Lab_ClientCount";
            Lab_ClientCount.Size = new Size(60, 17);
            Lab_ClientCount.TabIndex = 5;
            Lab_ClientCount.Text = "dzLable1";
            // 
            // Lab_SuccessCount
            // 
            Lab_SuccessCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_SuccessCount.AutoSize = true;
            Lab_SuccessCount.BorderColor = Color.Empty;
            Lab_SuccessCount.Font = new Font("微软雅黑", 9F);
            Lab_SuccessCount.IsRight = false;
            Lab_SuccessCount.Location = new Point(713, 12);
            Lab_SuccessCount.Name = "Lab_SuccessCount";
            Lab_SuccessCount.Size = new Size(60, 17);
            Lab_SuccessCount.TabIndex = 6;
            Lab_SuccessCount.Text = "dzLable1";
            // 
            // Btn_Option
            // 
            Btn_Option.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Btn_Option.BackColor = Color.Transparent;
            Btn_Option.BackgroundImage = (Image)resources.GetObject("Btn_Option.BackgroundImage");
            Btn_Option.FlatAppearance.BorderSize = 0;
            Btn_Option.FlatStyle = FlatStyle.Flat;
            Btn_Option.Font = new Font("微软雅黑", 9F);
            Btn_Option.IsSelected = false;
            Btn_Option.Location = new Point(842, 12);
            Btn_Option.MouseHoverBackground = null;
            Btn_Option.MousePressedBackground = null;
            Btn_Option.Name = "Btn_Option";
            Btn_Option.Size = new Size(16, 16);
            Btn_Option.TabIndex = 9;
            Btn_Option.TabStop = false;
            Btn_Option.UseVisualStyleBackColor = false;
            // 
            // Menu_Option
            // 
            Menu_Option.Items.AddRange(new ToolStripItem[] {
                停用ToolStripMenuItem,
                启用ToolStripMenuItem,
                编辑ToolStripMenuItem,
                删除ToolStripMenuItem});
            Menu_Option.Name = "Menu_Option";
            Menu_Option.Size = new Size(101, 92);
            // 
            // 停用ToolStripMenuItem
            // 
            停用ToolStripMenuItem.Name = "停用ToolStripMenuItem";
            停用ToolStripMenuItem.Size = new Size(100, 22);
            停用ToolStripMenuItem.Text = "停用";
            // 
            // 启用ToolStripMenuItem
            // 
            启用ToolStripMenuItem.Name = "启用ToolStripMenuItem";
            启用ToolStripMenuItem.Size = new Size(100, 22);
            启用ToolStripMenuItem.Text = "启用";
            // 
            // 编辑ToolStripMenuItem
            // 
            编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            编辑ToolStripMenuItem.Size = new Size(100, 22);
            编辑ToolStripMenuItem.Text = "编辑";
            // 
            // 删除ToolStripMenuItem
            // 
            删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            删除ToolStripMenuItem.Size = new Size(100, 22);
            删除ToolStripMenuItem.Text = "删除";
            // 
            // Lab_Result
            // 
            Lab_Result.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Lab_Result.BorderColor = Color.Empty;
            Lab_Result.Font = new Font("微软雅黑", 9F);
            Lab_Result.IsRight = false;
            Lab_Result.Location = new Point(442, 12);
            Lab_Result.Name = "Lab_Result";
            Lab_Result.Size = new Size(440, 20);
            Lab_Result.TabIndex = 10;
            Lab_Result.Text = "频率";
            // 
            // Switcher
            // 
            Switcher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Switcher.Location = new Point(782, 12);
            Switcher.Name = "Switcher";
            Switcher.Size = new Size(40, 20);
            Switcher.SwitchOn = false;
            Switcher.TabIndex = 11;
            Switcher.Text = "dzSwitch1";
            // 
            // AutoMassInventCard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(Lab_Result);
            this.Controls.Add(Btn_Option);
            this.Controls.Add(Lab_SuccessCount);
            this.Controls.Add(Lab_ClientCount);
            this.Controls.Add(Lab_SendCount);
            this.Controls.Add(Lab_WeekDay);
            this.Controls.Add(Lab_App);
            this.Controls.Add(Lab_Content);
            this.Controls.Add(Lab_Time);
            this.Controls.Add(Switcher);
            this.Name = "AutoMassInventCard";
            this.Size = new Size(888, 40);
            Menu_Option.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Carries the task and the requested action to subscribers of AutoMassCardOptionEvent.
    /// </summary>
    public class AutoMassCardOptionEventargs : EventArgs
    {
        public AutoMassTaskInfo Model;
        public AutoMassOptionType OptionType;
    }
}
