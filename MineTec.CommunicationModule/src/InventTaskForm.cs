/*
 * Shows scheduled invitation tasks as cards, one page at a time, filtered by state, date range and
 * keyword. The state and time combo handlers only store filter values in fields or move the date
 * pickers; nothing is queried until Searcher_Search copies the keyword and picker dates into
 * fields, returns to page 1 and calls GetPageView. GetPageView rebuilds the card list from
 * ConversationCenter.GetInventTask and enables the paging buttons from the returned page total.
 * Load sets the defaults (waiting tasks, today) and then runs one search. Card events edit,
 * reschedule or delete a task, and only a delete reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;
using Minetec.BaseUI.BaseForm;
using MineTec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;

namespace MineTec.CommunicationModule
{
    public partial class InventTaskForm : DZFormNew
    {
        #region 字段

        /// <summary>
        /// 微信业务管理
        /// </summary>
        private WeiXinInfoManager weixinmanager = WeiXinInfoManager.CreateInstance();

        /// <summary>
        /// 是否全部时间
        /// </summary>
        private bool _isAllDate;

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime _endTime = DateTime.MaxValue;

        /// <summary>
        /// 关键字
        /// </summary>
        private string _key = String.Empty;

        /// <summary>
        /// 状态
        /// </summary>
        private string _state;

        /// <summary>
        /// 页大小
        /// </summary>
        private int _pageSize = 11;

        /// <summary>
        /// 当前页
        /// </summary>
        private int _currentPage = 1;

        /// <summary>
        /// 总页数
        /// </summary>
        private int _totalPage;

        #endregion

        #region 窗体事件

        /// <summary>
        /// InitializeComponent must run first because every handler below is attached to
        /// designer-created controls.
        /// </summary>
        public InventTaskForm()
            : base()
        {
            InitializeComponent();

            this.Text = DZTitle;

            #region 注册事件

            this.Load += InventTaskForm_Load;

            this.Btn_OK.Click += new EventHandler(Btn_OK_Click);
            this.Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            this.Btn_FPage.Click += new EventHandler(Btn_FPage_Click);
            this.Btn_LPage.Click += new EventHandler(Btn_LPage_Click);
            this.Btn_NPage.Click += new EventHandler(Btn_NPage_Click);
            this.Btn_PPage.Click += new EventHandler(Btn_PPage_Click);
            // The combo handlers are attached before the data sources are set below, so any change
            // event those assignments raise already reaches the handlers.
            this.Cmb_State.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_State_SelectedItemChanged);
            this.Cmb_Time.SelectedItemChanged += new EventHandler<ComboBoxItemClickedEventArgs>(Cmb_Time_SelectedItemChanged);
            this.Searcher.Search += new EventHandler<MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs>(Searcher_Search);
            #endregion

            #region 初始化

            this.BackColor = ColorTranslator.FromHtml("#3e3e40");
            Pan.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            Pan.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan.BackColor = ColorTranslator.FromHtml("#f7f7f7");
            Searcher.BackColor = ColorTranslator.FromHtml("#e2e2e2");
            Pan_Main.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            Pan_Main.BorderColor = ColorTranslator.FromHtml("#e2e2e2");
            Fpan_List.BackColor = ColorTranslator.FromHtml("#e2e2e2");

            #endregion
            
            // Cmb_State_SelectedItemChanged and Cmb_Time_SelectedItemChanged compare against these
            // exact strings, so renaming an entry here needs the same change there.
            Cmb_State.DataSource = new string[] { "全部", "等待", "完成", "失败" };
            Cmb_State.SelectedIndex = 0;
            Cmb_Time.DataSource = new string[] { "全部", "自定义", "今天", "昨天", "本周", "上周", "本月", "上月", "今年" };
            Cmb_Time.SelectedIndex = 0;
        }

        #endregion

        #region 搜索

        /// <summary>
        /// 搜索
        /// </summary>
        private void Searcher_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            // The pickers are read only here, so a new time choice takes effect only when a search
            // runs. When "全部" is chosen the picker values are still copied, and _isAllDate carries
            // that choice to the query.
            _key = Searcher.Keyword.Trim();
            _currentPage = 1;
            _startTime = this.Dtp_StartTime.Value;
            _endTime = this.Dtp_EndTime.Value;

            GetPageView();
        }

        #endregion

        #region 获取任务列表

        /// <summary>
        /// 获取任务列表
        /// </summary>
        private void GetPageView()
        {
            // Walks backwards so the indices stay valid while each disposed card leaves the
            // collection. Clear then empties anything still left.
            for (int i = Fpan_List.Controls.Count - 1; i >= 0; i--)
            {
                Fpan_List.Controls[i].Dispose();
            }
            Fpan_List.Controls.Clear();

            // Every filter field is sent to the query, including whatever _state and _isAllDate
            // the combo handlers last set, even if no search has run since.
            PagingResult pageModel = ConversationCenter.Instance.GetInventTask(_currentPage,
                 _pageSize, _key, _startTime, _endTime, _state, _isAllDate);

            // The last-page and page-count values come from this result. With no results the label
            // reads "第1/0页" and the check below disables Next and Last.
            _totalPage = pageModel.PageTotal;
            Lab_Count.Text = string.Format("第{0}/{1}页", _currentPage, _totalPage);

            // Only page 1 disables First and Previous, so Btn_PPage_Click never goes below 1
            // through the UI.
            if (_currentPage == 1)
            {
                Btn_PPage.Enabled = false;
                Btn_FPage.Enabled = false;
            }
            else
            {
                Btn_PPage.Enabled = true;
                Btn_FPage.Enabled = true;
            }
            // For example, page 3 of 3 disables Next and Last. Using >= also covers a total of 0.
            if (_currentPage >= _totalPage)
            {
                Btn_NPage.Enabled = false;
                Btn_LPage.Enabled = false;

            }
            else
            {
                Btn_NPage.Enabled = true;
                Btn_LPage.Enabled = true;
            }

            List<AutoInviteGuestTaskInFo> tasklist = new List<AutoInviteGuestTaskInFo>();
            // ToDecode fills the list from the page's Content.
            tasklist.ToDecode(pageModel.Content);

            // Sorts by CallTime, latest first. This orders only the tasks on this page and does
            // not change which tasks the server put on it.
            tasklist.Sort((x, y) =>
            {
                if (x.CallTime == y.CallTime)
                    return 0;
                else if (x.CallTime > y.CallTime)
                    return -1;
                else
                    return 1;
            });

            foreach (var item in tasklist)
            {
                bool isCanEdit;

                // Admins may edit any task. Other users may edit a task only if its CreateUserID
                // matches the logged-in user's ID.
                if (!ShellBllGlobal.IsAdmin())
                {
                    if (item.CreateUserID != ShellBllGlobal.User.UserID)//非管理员只能编辑自己创建的任务
                    {
                        isCanEdit = false;
                    }
                    else
                    {
                        isCanEdit = true;
                    }
                }
                else
                {
                    isCanEdit = true;
                }

                InventTaskCard card = new InventTaskCard(item, isCanEdit);
                card.Margin = new Padding(0, 0, 0, 1);
                card.CardAction += Card_CardAction;
                card.CardSelected += new EventHandler(Card_CardSelected);
                // The task is kept in Tag so the card handlers can get it back from the sender.
                card.Tag = item;
                Fpan_List.Controls.Add(card);

            }

        }

        #endregion

        #region 窗体加载

        private void InventTaskForm_Load(object sender, EventArgs e)
        {
            // Sets _state directly to the waiting value, so the first query is filtered even if
            // setting Cmb_State.Text below raises no change event.
            _state = ((int)AutoInviteGuestStatusOption.Wait).ToString();
            // Builds today's midnight by parsing the short date with a zero time. The range runs
            // to the next midnight, so it covers exactly today.
            DateTime tempTime = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            Dtp_StartTime.Value = tempTime;
            Dtp_EndTime.Value = tempTime.AddDays(1);
            Cmb_State.Text = "等待";
            Cmb_Time.Text = "今天";
            // Runs the first search. The null arguments are fine because Searcher_Search reads
            // only controls and fields.
            Searcher_Search(null, null);
        }

        #endregion

        #region 卡片事件

        /// <summary>
        /// 卡片选中事件
        /// </summary>

        void Card_CardSelected(object sender, EventArgs e)
        {
            // Assumes the sender is an InventTaskCard whose Tag is the task set in GetPageView.
            AutoInviteGuestTaskInFo task = (sender as InventTaskCard).Tag as AutoInviteGuestTaskInFo;
            using (InventClientForm f = new InventClientForm(task, DateTime.MinValue))
            {
                if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // A non-empty result is treated as an error message. The list is not reloaded
                    // after a successful edit.
                    string result = ConversationCenter.Instance.UpdateInventTask(f.Task);
                    if (!String.IsNullOrEmpty(result))
                    {
                        DZMessageBox.Show(result, "修改预约邀请失败", MessageBoxButtons.OK, false);
                    }
                }
            }
        }

        /// <summary>
        /// 卡片操作任务
        /// </summary>
        private void Card_CardAction(object sender, CardEventArgs e)
        {
            // The sender and its Tag are the card and task wired in GetPageView.
            InventTaskCard card = sender as InventTaskCard;
            AutoInviteGuestTaskInFo task = card.Tag as AutoInviteGuestTaskInFo;
            switch (e.Action)
            {
                case TaskAction.Do:
                    // "Do" moves the task's CallTime to now after the user confirms.
                    if (DZMessageBox.Show(string.Format("是否确认将[{0}]的邀约时间修改为现在", task.Remark), "修改邀请时间确认", MessageBoxButtons.OKCancel, false) != DialogResult.OK)
                    {
                        return;
                    }
                    task.CallTime = DateTime.Now;
                    string updateResult = ConversationCenter.Instance.UpdateInventTask(task);
                    if (!String.IsNullOrEmpty(updateResult))
                    {
                        DZMessageBox.Show(updateResult, "修改预约邀请失败", MessageBoxButtons.OK, false);
                        return;
                    }
                    // This runs only after a successful update, so the card's send action stays
                    // enabled when the update fails.
                    card.SetSendEnable(false);
                    break;
                case TaskAction.Delete:
                    if (DZMessageBox.Show(string.Format("是否确认删除[{0}]", task.Remark), "删除邀请确认", MessageBoxButtons.OKCancel, false) != DialogResult.OK)
                    {
                        return;
                    }
                    // After deleting, the same page is reloaded with the current filters.
                    ConversationCenter.Instance.DelInventTask(task);
                    GetPageView();

                    break;
                default:
                    return;
            }
        }
        #endregion

        #region 翻页按钮

        /// <summary>
        /// 上一页
        /// </summary>
        void Btn_PPage_Click(object sender, EventArgs e)
        {
            // No range check is done here; this relies on GetPageView having disabled the button
            // on page 1.
            _currentPage = _currentPage - 1;
            GetPageView();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        void Btn_NPage_Click(object sender, EventArgs e)
        {
            // Relies on GetPageView having disabled this button on the last page.
            _currentPage = _currentPage + 1;
            GetPageView();
        }

        /// <summary>
        /// 末页
        /// </summary>
        void Btn_LPage_Click(object sender, EventArgs e)
        {
            // Uses the total from the last query, which may be out of date if tasks were added or
            // removed since then.
            _currentPage = _totalPage;
            GetPageView();
        }

        /// <summary>
        /// 首页
        /// </summary>
        void Btn_FPage_Click(object sender, EventArgs e)
        {
            _currentPage = 1;
            GetPageView();
        }

        #endregion

        #region 时间、状态

        /// <summary>
        /// 时间
        /// </summary>
        void Cmb_Time_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // Every computed range starts at a midnight and ends at a later midnight, with the end
            // one day past the last day included, matching the "今天" range set in Load.
            DateTime tempTime = DateTime.Parse(DateTime.Now.ToShortDateString() + " 00:00:00");
            _isAllDate = false;

            // "全部" sets _isAllDate and locks the pickers. It returns early, so the picker values
            // are left as they were.
            if (Cmb_Time.SelectedItem.ToString() == "全部") //全部
            {
                _isAllDate = true;
                Dtp_StartTime.Enabled = false;
                Dtp_EndTime.Enabled = false;
                return;
            }
            else if (Cmb_Time.SelectedItem.ToString() == "自定义") //自定义
            {
                Dtp_StartTime.Enabled = true;
                Dtp_EndTime.Enabled = true;
                return;
            }
            else
            {
                Dtp_StartTime.Enabled = false;
                Dtp_EndTime.Enabled = false;
            }

            if (Cmb_Time.SelectedItem.ToString() == "今天") //今天
            {
                Dtp_StartTime.Value = tempTime;
                Dtp_EndTime.Value = tempTime.AddDays(1);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "昨天") //昨天
            {
                Dtp_StartTime.Value = tempTime.AddDays(-1);
                Dtp_EndTime.Value = tempTime;
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本周") //本周
            {
                // DayOfWeek counts Sunday as 0. Mapping it to 7 makes the week start on Monday.
                // For example, on a Wednesday (3) the start is today − 2, which is Monday. On a
                // Sunday (0 → 7) the start is today − 6, the Monday before.
                int dayOfWeek = (int)tempTime.DayOfWeek; //获取现在是一周的第几天
                if (dayOfWeek == 0)
                {
                    dayOfWeek = 7; //加上周天
                }
                Dtp_StartTime.Value = tempTime.AddDays(1 - dayOfWeek);
                Dtp_EndTime.Value = tempTime.AddDays(1);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上周") //上周
            {
                int dayOfWeek = (int)tempTime.DayOfWeek; //获取现在是一周的第几天
                if (dayOfWeek == 0)
                {
                    dayOfWeek = 7; //加上周天
                }
                // Last week runs from the Monday seven days before this week's Monday up to this
                // week's Monday.
                Dtp_StartTime.Value = tempTime.AddDays(1 - dayOfWeek - 7);
                Dtp_EndTime.Value = tempTime.AddDays(1 - dayOfWeek);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "上月") //上月
            {
                // Uses the first day of this month as the end. For example, on March 15,
                // AddDays(−14) gives March 1, and AddMonths(−1) gives February 1.
                Dtp_StartTime.Value = tempTime.AddDays(1 - tempTime.Day).AddMonths(-1);
                Dtp_EndTime.Value = tempTime.AddDays(1 - tempTime.Day);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "本月") //本月
            {
                Dtp_StartTime.Value = tempTime.AddDays(1 - tempTime.Day);
                Dtp_EndTime.Value = tempTime.AddDays(1);
            }
            else if (Cmb_Time.SelectedItem.ToString() == "今年") //今年
            {
                // Starts on January 1 of the current year and ends at the next midnight.
                Dtp_StartTime.Value = DateTime.Parse(new DateTime(tempTime.Year, 1, 1).ToShortDateString() + " 00:00:00");
                Dtp_EndTime.Value = tempTime.AddDays(1);
            }



        }

        /// <summary>
        /// 状态
        /// </summary>
        void Cmb_State_SelectedItemChanged(object sender, ComboBoxItemClickedEventArgs e)
        {
            // "全部" gives an empty state string, and each other entry gives the enum's numeric
            // value as a string. The new value is used only by the next query.
            if (Cmb_State.SelectedItem.ToString() == "全部")
            {
                _state = string.Empty;
            }
            else if (Cmb_State.SelectedItem.ToString() == "等待")
            {
                _state = ((int)AutoInviteGuestStatusOption.Wait).ToString();
            }
            else if (Cmb_State.SelectedItem.ToString() == "完成")
            {
                _state = ((int)AutoInviteGuestStatusOption.Ok).ToString();
            }
            else if (Cmb_State.SelectedItem.ToString() == "失败")
            {
                _state = ((int)AutoInviteGuestStatusOption.Lose).ToString();
            }
        }

        #endregion

        #region 确定取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel and OK both just close the form. Changes were already saved by the card
            // actions.
            this.Close();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
