/*
 * Shows the scheduled auto-message tasks as rows of cards in one of two modes: today's active
 * tasks, or every task setting. Both modes load the full list from MassMessageManager, and
 * loadData narrows it by today's weekday and by account, sorts it by send time, then rebuilds the
 * cards. Each account combo shows in one view only, and its handler loads into that view. Card
 * events save the changed task and reload
 * into the settings layout. The session flag AutoInviteOff decides the header look and whether the
 * today view can be chosen at all.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.ParamModel;
using MineTec.CompanyModel.SessionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.AutoMassInvent
{
    public partial class AutoMassInventPanel : UserControl
    {
        /// <summary>
        /// Wires the handlers and fills the combo boxes through init before Load runs, so both
        /// account combos already have a selected item when AutoMassInventPanel_Load first calls
        /// loadData.
        /// </summary>
        public AutoMassInventPanel()
        {
            InitializeComponent();
            Btn_Add.Click += Btn_Add_Click;
            Btn_StopAll.Click += Btn_StopAll_Click;
            Btn_Result.Click += Btn_Result_Click;
            Btn_Setting.Click += Btn_Setting_Click;
            Cmb_App.SelectedItemChanged += Cmb_App_SelectedItemChanged;
            Cmb_AppForResult.SelectedItemChanged += Cmb_AppForResult_SelectedItemChanged;
            Cmb_WeekDay.SelectedItemChanged += Cmb_WeekDay_SelectedItemChanged;
            this.Load += AutoMassInventPanel_Load;
            dzScroller1.BorderThickness = new Minetec.BaseUI.BaseControl.DZScroller.Thickness(0, 1, 1, 1);
            dzScroller1.BorderColor = ColorTranslator.FromHtml("#e1e1e1");
            init();
        }

        #region Events

        /// <summary>
        /// Switches to the settings layout: the week and add controls appear, and Cmb_App replaces
        /// Cmb_AppForResult at the same spot. Btn_Result's colours are reset only while it is
        /// enabled; once setStopAll disables it, its look is left as it was.
        /// </summary>
        private void Btn_Setting_Click(object sender, EventArgs e)
        {
            this.Btn_Setting.BackColor = this.Btn_Setting.FlatAppearance.BorderColor;
            this.Btn_Setting.ForeColor = Color.White;
            if (this.Btn_Result.Enabled)
            {
                this.Btn_Result.ForeColor = ColorTranslator.FromHtml("#666");
                this.Btn_Result.BackColor = Color.Transparent;
            }

            this.Btn_Add.Visible = true;
            this.Cmb_WeekDay.Visible = true;
            this.Cmb_AppForResult.Visible = false;
            this.Cmb_App.Visible = true;

            // Passing false to loadData skips the today and stopped-task filter, so every task for
            // the chosen account is listed.
            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            loadData(list, false);
        }

        /// <summary>
        /// Switches to the today layout.
        /// </summary>
        private void Btn_Result_Click(object sender, EventArgs e)
        {
            this.Btn_Result.BackColor = this.Btn_Result.FlatAppearance.BorderColor;
            this.Btn_Result.ForeColor = Color.White;
            this.Btn_Setting.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_Setting.BackColor = Color.Transparent;

            this.Cmb_WeekDay.Visible = false;
            this.Btn_Add.Visible = false;
            this.Cmb_AppForResult.Visible = true;
            this.Cmb_App.Visible = false;

            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            loadData(list);
        }

        /// <summary>
        /// Order matters here. The first load fills the grid, Btn_Result_Click selects the today
        /// view, and setStopAll runs last so that a switched-off feature can override that choice
        /// and force the settings view.
        /// </summary>
        private void AutoMassInventPanel_Load(object sender, EventArgs e)
        {
            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            loadData(list);
            // Attached only after the first load, so resizing keeps existing cards at the scroller
            // width minus 5, the same width loadData gives new cards.
            this.dzScroller1.SizeChanged += DzScroller1_SizeChanged;
            Btn_Result_Click(null, null);
            this.setStopAll();
        }

        private void DzScroller1_SizeChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            foreach (AutoMassInventCard c in this.Fpan.Controls)
            {
                c.Width = this.dzScroller1.Width - 5;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Maps the chosen label to a SendWeek test. 每天, 工作日 and 周末 need an exact match of the
        /// whole string, while the single-day items only check that the digit occurs. For example,
        /// "1,2,3,4,5" matches 每周三 through "3" but does not match 每天. A label that matches no
        /// branch leaves newData empty.
        /// </summary>
        private void Cmb_WeekDay_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            List<AutoMassTaskInfo> newData = new List<AutoMassTaskInfo>();
            if (e.Item.ToString() == "全部时间")
            {
                newData = list;
            }
            if (e.Item.ToString() == "每天")
            {
                newData = list.FindAll(n => n.SendWeek == "1,2,3,4,5,6,7");
            }
            if (e.Item.ToString() == "工作日")
            {
                newData = list.FindAll(n => n.SendWeek == "1,2,3,4,5");
            }
            if (e.Item.ToString() == "周末")
            {
                newData = list.FindAll(n => n.SendWeek == "6,7");
            }
            if (e.Item.ToString() == "每周一")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("1"));
            }
            if (e.Item.ToString() == "每周二")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("2"));
            }
            if (e.Item.ToString() == "每周三")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("3"));
            }
            if (e.Item.ToString() == "每周四")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("4"));
            }
            if (e.Item.ToString() == "每周五")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("5"));
            }
            if (e.Item.ToString() == "每周六")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("6"));
            }
            if (e.Item.ToString() == "每周日")
            {
                newData = list.FindAll(n => n.SendWeek.Contains("7"));
            }
            loadData(newData, false);
        }

        /// <summary>
        /// The "0" AppID belongs to the added 全部公众号 entry and means no account filter. loadData
        /// applies the account filter again from the combo matching the mode, so the pre-filter
        /// here only narrows its input.
        /// </summary>
        private void Cmb_App_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            List<AutoMassTaskInfo> newData = new List<AutoMassTaskInfo>();
            string appId = (e.Item as WeiXinMPConfigInFo).AppID;
            if (appId == "0")
            {
                newData = list;
            }
            else
            {
                newData = list.FindAll(n => n.AppID == appId);
            }
            // Cmb_App is visible only in the settings view (Btn_Result keeps its white foreground
            // when setStopAll disables it), so the list stays there, cut to the week combo's choice.
            loadData(filterByWeekDay(newData), false);
        }

        /// <summary>
        /// Applies the weekday choice shown in Cmb_WeekDay, using the same rules as
        /// Cmb_WeekDay_SelectedItemChanged.
        /// </summary>
        private List<AutoMassTaskInfo> filterByWeekDay(List<AutoMassTaskInfo> list)
        {
            string[] labels = { "全部时间", "每天", "工作日", "周末", "每周一", "每周二", "每周三", "每周四", "每周五", "每周六", "每周日" };
            string[] exact = { null, "1,2,3,4,5,6,7", "1,2,3,4,5", "6,7" };
            int i = Array.IndexOf(labels, this.Cmb_WeekDay.SelectedItem?.ToString());
            if (i <= 0)
            {
                return list;
            }
            return i < exact.Length ? list.FindAll(n => n.SendWeek == exact[i]) : list.FindAll(n => n.SendWeek.Contains((i - 3).ToString()));
        }

        /// <summary>
        /// Same filtering as Cmb_App_SelectedItemChanged, but the result always goes to the today
        /// view, since this combo is visible only there.
        /// </summary>
        private void Cmb_AppForResult_SelectedItemChanged(object sender, Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs e)
        {
            List<AutoMassTaskInfo> list = new MassMessageManager().GetAutoMassMessage(false);
            List<AutoMassTaskInfo> newData = new List<AutoMassTaskInfo>();
            string appId = (e.Item as WeiXinMPConfigInFo).AppID;
            if (appId == "0")
            {
                newData = list;
            }
            else
            {
                newData = list.FindAll(n => n.AppID == appId);
            }
            loadData(newData);
        }

        /// <summary>
        /// After the user confirms with Yes, the stored AutoInviteOff flag is flipped and saved,
        /// then the header and buttons are redrawn from the saved setting. Answering No changes
        /// nothing.
        /// </summary>
        private void Btn_StopAll_Click(object sender, EventArgs e)
        {
            var result = Minetec.BaseUI.BaseForm.DZMessageBox.Show($"是否要{Btn_StopAll.Text}自动撩粉功能？", "提示", MessageBoxButtons.YesNo, false);
            if (result == DialogResult.Yes)
            {
                SessionConfig config = ConversationSettingManager.GetSetting();
                config.AutoInviteOff = !config.AutoInviteOff;
                ConversationSettingManager.SetSessionConfig(config);
                setStopAll();
            }
        }

        /// <summary>
        /// The task is stored only when the dialog returns OK. The grid is then reloaded in the
        /// settings layout, so a new task shows even if it is not due today.
        /// </summary>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            AutoMassEditForm editForm = new AutoMassEditForm();
            if (editForm.ShowDialog(this) == DialogResult.OK)
            {
                var newModel = editForm.Model;
                MassMessageManager massMessageManager = new MassMessageManager();
                massMessageManager.AddAutoMassMessage(newModel);
                loadData(massMessageManager.GetAutoMassMessage(true), false);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds both account lists with a leading 全部公众号 entry whose AppID is "0". Both lists
        /// leave out WAPI accounts. Cmb_App keeps only enabled accounts, while Cmb_AppForResult
        /// keeps accounts of any status, so today's tasks of disabled accounts can still be picked.
        /// These texts must match the DataSource entries, because loadData reads SelectedItem.
        /// </summary>
        private void init()
        {
            SuspendLayout();
            List<WeiXinMPConfigInFo> accountList = new List<WeiXinMPConfigInFo>();
            accountList.Add(new WeiXinMPConfigInFo()
            {
                Name = "全部公众号",
                AppID = "0",
            });
            accountList.AddRange(WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().FindAll(n => n.WeiXinMPType != WeiXinMPConfigTypeOption.Unknown && n.WeiXinMPStatus == WeiXinMPStatusConfigOption.Open));
            this.Cmb_App.DataSource = accountList;
            this.Cmb_App.DisplayMember = "Name";

            List<WeiXinMPConfigInFo> resultAccountList = new List<WeiXinMPConfigInFo>();
            resultAccountList.Add(new WeiXinMPConfigInFo()
            {
                Name = "全部公众号",
                AppID = "0",
            });
            resultAccountList.AddRange(WeiXinInfoManager.CreateInstance().GetWeiXinMPInfoList().FindAll(n => n.WeiXinMPType != WeiXinMPConfigTypeOption.Unknown));
            this.Cmb_AppForResult.DataSource = resultAccountList;
            this.Cmb_AppForResult.DisplayMember = "Name";
            this.Cmb_AppForResult.Text = "全部公众号";
            this.Cmb_App.Text = "全部公众号";

            this.Cmb_WeekDay.DataSource = new System.Collections.Generic.List<string>()
            {
                "全部时间", "每天", "工作日", "周末", "每周一", "每周二", "每周三", "每周四", "每周五", "每周六", "每周日"
            };
            this.Cmb_WeekDay.Text = "全部时间";
            // The flow panel becomes the scroller's content, so cards are added to Fpan and the
            // scroller handles scrolling.
            this.dzScroller1.Content = this.Fpan;
            this.Fpan.Left = 1;
            ResumeLayout();
        }

        /// <summary>
        /// Reads the saved setting and styles the header from it. When AutoInviteOff is true, the
        /// labels use the dark colour on the light background and show 自动撩粉启用中. When it is false,
        /// the header uses the orange background and white text, the settings view is forced, and
        /// Btn_Result is disabled.
        /// </summary>
        private void setStopAll()
        {
            SessionConfig config = ConversationSettingManager.GetSetting();
            this.Btn_StopAll.Text = config.AutoInviteOff ? "停用" : "开启";
            this.Pan_Header.BackColor = config.AutoInviteOff ? ColorTranslator.FromHtml("#F4F4FE") : ColorTranslator.FromHtml("#F16043");
            this.Lab_State.ForeColor = config.AutoInviteOff ? ColorTranslator.FromHtml("#333333") : ColorTranslator.FromHtml("#ffffff");
            this.Lab_State.Text = config.AutoInviteOff ? "自动撩粉启用中....." : "自动撩粉停用中.....";
            this.Lab1.ForeColor = config.AutoInviteOff ? ColorTranslator.FromHtml("#333333") : ColorTranslator.FromHtml("#ffffff");
            this.Lab2.ForeColor = config.AutoInviteOff ? ColorTranslator.FromHtml("#333333") : ColorTranslator.FromHtml("#ffffff");
            if (!config.AutoInviteOff)
            {
                Btn_Setting_Click(null, null);
                this.Btn_Result.Enabled = false;
            }
            else
            {
                this.Btn_Result.Enabled = true;
            }
        }

        /// <summary>
        /// With isShowResult true, the list is cut to tasks whose SendWeek contains today's number
        /// and whose status is not Stop. In either mode, the list is then cut to the selected
        /// account of the combo that belongs to that mode. The method needs that combo to hold a
        /// WeiXinMPConfigInFo, because the cast result is used directly.
        /// </summary>
        private void loadData(List<AutoMassTaskInfo> list, bool isShowResult = true)
        {
            this.SuspendLayout();
            this.AutoMassHeader.SetResultDisplay(isShowResult);
            if (isShowResult)
            {
                // Traced: DayOfWeek Sunday is 0, so dayNumber is 1 and today is 7. Monday is 1, so
                // dayNumber is 2 and today is 1. Saturday is 6, so dayNumber is 7 and today is 6.
                var dayNumber = (int)DateTime.Now.DayOfWeek + 1;
                //0 表示星期天，任务中星期天记为 7
                var today = dayNumber == 1 ? 7 : dayNumber - 1;
                list = list.FindAll(n => n.SendWeek.Contains(today.ToString()) && (n.Status != AutoMassTaskStatusOption.Stop));
            }
            var item = isShowResult ? Cmb_AppForResult.SelectedItem : Cmb_App.SelectedItem;
            var appId = (item as WeiXinMPConfigInFo).AppID;
            if (appId != "0")
            {
                list = list.FindAll(n => n.AppID == appId);
            }

            #region 排序
            // Orders tasks by SendTimeHour and then SendTimeMinute, earliest first. For example,
            // 9:05 comes before 9:30, which comes before 10:00. Tasks at the same hour and minute
            // compare as 0, and List.Sort does not keep their input order.
            list.Sort(delegate (AutoMassTaskInfo x, AutoMassTaskInfo y)
                {
                    if (x.SendTimeHour > y.SendTimeHour)
                    {
                        return 1;
                    }
                    if (x.SendTimeHour < y.SendTimeHour)
                    {
                        return -1;
                    }
                    if (x.SendTimeMinute > y.SendTimeMinute)
                    {
                        return 1;
                    }
                    if (x.SendTimeMinute < y.SendTimeMinute)
                    {
                        return -1;
                    }
                    return 0;
                }
            );
            #endregion

            // The cards are built into an array first, so the flow panel is cleared and filled in
            // one AddRange, with layout suspended around it.
            AutoMassInventCard[] cards = new AutoMassInventCard[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                var task = list[i];
                var card = new AutoMassInventCard(task);
                card.Margin = new Padding(0, 0, 0, 0);
                card.Width = this.dzScroller1.Width - 5;
                card.Height = 40;
                // Even rows are white and odd rows are grey, counted after sorting, so the stripes
                // follow the visible order.
                card.BackColor = i % 2 == 0 ? Color.White : ColorTranslator.FromHtml("#f7f7f7");
                card.AutoMassCardOptionEvent += Card_AutoMassCardOptionEvent;
                card.SetResultDisplay(isShowResult);
                cards[i] = card;
            }

            Control[] oldCards = this.Fpan.Controls.Cast<Control>().ToArray();
            this.Fpan.Controls.Clear();
            foreach (Control c in oldCards)
            {
                c.Dispose();
            }
            this.Fpan.Controls.AddRange(cards);
            this.ResumeLayout();
        }

        /// <summary>
        /// Each action writes one task and then reloads the full list into the settings layout,
        /// whichever mode was showing before. Start sets the status to NotSendAnyThing rather than
        /// restoring an earlier value. Edit saves the dialog's Model only when the dialog returns
        /// OK.
        /// </summary>
        private void Card_AutoMassCardOptionEvent(object sender, AutoMassCardOptionEventargs e)
        {
            MassMessageManager manager = new MassMessageManager();
            switch (e.OptionType)
            {
                case AutoMassOptionType.Stop:
                    e.Model.Status = AutoMassTaskStatusOption.Stop;
                    manager.SetAutoMassMessge(new List<AutoMassTaskInfo>() { e.Model });
                    loadData(manager.GetAutoMassMessage(true), false);
                    break;

                case AutoMassOptionType.Start:
                    e.Model.Status = AutoMassTaskStatusOption.Wait;
                    manager.SetAutoMassMessge(new List<AutoMassTaskInfo>() { e.Model });
                    loadData(manager.GetAutoMassMessage(true), false);
                    break;

                case AutoMassOptionType.Del:
                    manager.DelAutoMassMessge(e.Model);
                    loadData(manager.GetAutoMassMessage(true), false);
                    break;

                case AutoMassOptionType.Edit:
                    AutoMassEditForm editForm = new AutoMassEditForm(e.Model);
                    if (editForm.ShowDialog(this) == DialogResult.OK)
                    {
                        var newModel = editForm.Model;
                        manager.SetAutoMassMessge(new List<AutoMassTaskInfo>() { newModel });
                        loadData(manager.GetAutoMassMessage(true), false);
                    }
                    break;

                default:
                    break;
            }
        }

        #endregion
    }
}
