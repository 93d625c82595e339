/*
 * Keeps three lists of DataUnit rows (per channel, per app, per user) and shows one of them in the
 * grid, chosen by _currentViewType. Company packs go to updateChannelData and updateUserData,
 * which update or add rows by ID; the per-app list is rebuilt from the channel rows on every
 * channel update. The tab buttons set the view type, show or hide the current-count columns and
 * call setUI, which binds a new BindingList over the chosen list; later updates go through
 * updateUI, which refreshes rows that are already bound. When the user closes the form it is only
 * hidden, so the lists survive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using Task = MineTec.ShellBLL.Task;

namespace MineTec.CommunicationModule
{
    public partial class TempDataViewForm : DZFormNew
    {
        #region Inite
        // 0 app 1 user 2 channel

        private int _currentViewType;
        /// <summary>
        /// Per-app totals, rebuilt from _channelDatas on each channel update; these rows carry no
        /// Title.
        /// </summary>
        private List<DataUnit> _appDatas = new List<DataUnit>();
        /// <summary>
        /// Per-user rows keyed by UserID and changed in place, so the objects already bound to the
        /// grid stay the same.
        /// </summary>
        private List<DataUnit> _userDatas = new List<DataUnit>(); 
        /// <summary>
        /// Per-channel rows keyed by SourceKey; PID holds the owning AppID and is used to group
        /// rows into _appDatas.
        /// </summary>
        private List<DataUnit> _channelDatas = new List<DataUnit>();
        public TempDataViewForm()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Recomputes the live counts before rebinding the grid to the active view, so the current
        /// columns are up to date.
        /// </summary>
        private void Btn_Refresh_Click(object sender, EventArgs e)
        {
            refreshUserData();
            setUI();
        }

        #region Event

        private void TempDataViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is cancelled and turned into Hide; other close
            // reasons close the form normally.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Channel data is processed before user data, and each update redraws the grid only when
        /// its own view is showing.
        /// </summary>
        private void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            //appsession
            updateChannelData(e.CompanyPackeModel.AppSessionStatisticsList);
            //usersession
            updateUserData(e.CompanyPackeModel.UserSessionStatistics);
        }
        #endregion

        #region Data 更新

        /// <summary>
        /// Records whose AppID has no WeiXin info are skipped. DayData counts guests plus
        /// first-time guests, so TotalGuestCount 5 and TotalFirstCount 2 give DayData 7 and
        /// DayNewData 2. Values are overwritten, not added, so each pack must carry the full day
        /// totals.
        /// </summary>
        private void updateChannelData(List<AppSessionStatisticsRecord> list)
        {
            foreach (var statisticsRecord in list)
            {
                if (WeiXinInfoManager.CreateInstance().GetWeixinInfo(statisticsRecord.AppID) == null) continue;
                if (_channelDatas.Exists(n => n.ID == statisticsRecord.SourceKey))
                {
                    var dataUnit = _channelDatas.Find(n => n.ID == statisticsRecord.SourceKey);
                    dataUnit.DayData = statisticsRecord.TotalGuestCount + statisticsRecord.TotalFirstCount;
                    dataUnit.DayNewData = statisticsRecord.TotalFirstCount;
                }
                else
                {
                    var channelData = new DataUnit
                    {
                        DataType = 0,
                        PID = statisticsRecord.AppID,
                        ID = statisticsRecord.SourceKey,
                        Title = statisticsRecord.SourceRemark
                    };
                    channelData.DayData = statisticsRecord.TotalGuestCount + statisticsRecord.TotalFirstCount;
                    channelData.DayNewData = statisticsRecord.TotalFirstCount;
                    _channelDatas.Add(channelData);
                }
            }
            // Clearing before summing keeps totals from doubling: two channels under one AppID
            // with DayData 7 and 3 give one app row with DayData 10.
            _appDatas.Clear();
            foreach (var dataUnit in _channelDatas)
            {
                if (_appDatas.Exists(n => n.ID == dataUnit.PID))
                {
                    var appData = _appDatas.Find(n => n.ID == dataUnit.PID);
                    appData.DayData += dataUnit.DayData;
                    appData.DayNewData += dataUnit.DayNewData;
                }
                else
                {
                    var unit = new DataUnit { DataType = 0, ID = dataUnit.PID, DayData = dataUnit.DayData, DayNewData = dataUnit.DayNewData };
                    _appDatas.Add(unit);
                }
            }
            // App rows are new objects after the rebuild, so the app view is rebound; the channel
            // view keeps its objects and is refreshed row by row.
            if (_currentViewType == 0) setUI();
            if (_currentViewType == 2) updateUI(_channelDatas);
        }

        /// <summary>
        /// For each user row, counts conversations in state Doing or Others whose UserID matches;
        /// CurrentNewData counts only those with First set. Users without a row get no counts.
        /// </summary>
        private void refreshUserData()
        {
            foreach (var dataUnit in _userDatas)
            {
                dataUnit.CurrentData = ConversationCenter.Instance.Conversations.FindAll(
                    n =>
                        (n.ConversationState == ConversationState.Doing ||
                         n.ConversationState == ConversationState.Others) && n.UserID == dataUnit.ID).Count;
                dataUnit.CurrentNewData = ConversationCenter.Instance.Conversations.FindAll(n =>
                    (n.ConversationState == ConversationState.Doing ||
                     n.ConversationState == ConversationState.Others)
                    && n.UserID == dataUnit.ID &&
                    n.First == true).Count;
            }
        }

        /// <summary>
        /// Users that GetUserInfoByUserID cannot find are skipped. DayData and DayNewData follow
        /// the same sum rule as channels, and Title is set from UserName only when the row is first
        /// created.
        /// </summary>
        private void updateUserData(List<UserSessionStatisticsRecord> list)
        {
            foreach (var statisticsRecord in list)
            {
                var source = ShellBllGlobal.GetUserInfoByUserID(statisticsRecord.UserID);
                if (source == null)
                    continue;
                if (_userDatas.Exists(n => n.ID == statisticsRecord.UserID))
                {
                    var userData = _userDatas.Find(n => n.ID == statisticsRecord.UserID);
                    userData.DayData = statisticsRecord.TotalGuestCount + statisticsRecord.TotalFirstCount;
                    userData.DayNewData = statisticsRecord.TotalFirstCount;
                }
                else
                {
                    var userData = new DataUnit
                    {
                        DataType = 1,
                        ID = statisticsRecord.UserID,
                        Title = source.UserName
                    };
                    userData.DayData = statisticsRecord.TotalGuestCount + statisticsRecord.TotalFirstCount;
                    userData.DayNewData = statisticsRecord.TotalFirstCount;
                    _userDatas.Add(userData);
                }
            }
            //更新界面
            if (_currentViewType == 1) updateUI(_userDatas);
        }

        /// <summary>
        /// Works on the BindingList that is currently bound to DGV: a row already in it is reset,
        /// and a missing row is appended.
        /// </summary>
        private void updateUI(List<DataUnit> list)
        {
            var asDataSource = DGV.DataSource as BindingList<DataUnit>;
            foreach (var unit in list)
            {
                try
                {
                    // DataUnit does not override Equals, so IndexOf finds a row only if it is the
                    // same object.
                    var indexOf = asDataSource.IndexOf(unit);
                    if (indexOf > -1 && indexOf < asDataSource.Count)
                    {
                        asDataSource.ResetItem(indexOf); //刷新列表
                    }
                    else
                    {
                        asDataSource.Add(unit);
                    }
                }
                catch (Exception)
                {
                    // 线程并不安全
                }
            }
            // ResetBindings runs on the control thread and makes the grid redraw every row.
            if (asDataSource != null) Task.RunOnControlThread(this, () => asDataSource.ResetBindings());
        }

        #endregion

        #region 切换统计 标签

        /// <summary>
        /// A view type other than 0, 1 or 2 leaves source null, which clears the grid.
        /// </summary>
        private void setUI()
        {
            BindingList<DataUnit> source = null;
            switch (_currentViewType)
            {
                case 0:
                    source = new BindingList<DataUnit>(_appDatas);
                    break;
                case 1:
                    source = new BindingList<DataUnit>(_userDatas);
                    break;
                case 2:
                    source = new BindingList<DataUnit>(_channelDatas);
                    break;
            }
            // The assignment runs on the control thread because setUI is also called from the
            // data-update path.
            Task.RunOnControlThread(this, () => { DGV.DataSource = source; });
        }

        /// <summary>
        /// The channel view hides the live-count columns; only the user view shows them.
        /// </summary>
        private void Btn_Channel_Click(object sender, EventArgs e)
        {
            Btn_Channel.BackColor = Color.LightBlue;
            Btn_User.BackColor = Color.Silver;
            Btn_App.BackColor = Color.Silver;
            _currentViewType = 2;
            DGV.Columns["CurrentData"].Visible = false;
            DGV.Columns["CurrentNewData"].Visible = false;
            setUI();
        }

        private void Btn_User_Click(object sender, EventArgs e)
        {
            Btn_Channel.BackColor = Color.Silver;
            Btn_User.BackColor = Color.LightBlue;
            Btn_App.BackColor = Color.Silver;
            _currentViewType = 1;
            DGV.Columns["CurrentData"].Visible = true;
            DGV.Columns["CurrentNewData"].Visible = true;
            // Counts are refreshed before binding, so the user view opens with current values.
            refreshUserData();
            setUI();
        }

        private void Btn_App_Click(object sender, EventArgs e)
        {
            Btn_Channel.BackColor = Color.Silver;
            Btn_User.BackColor = Color.Silver;
            Btn_App.BackColor = Color.LightBlue;
            _currentViewType = 0;
            setUI();
        }

        #endregion

    }

    /// <summary>
    /// One grid row; the property names match the DataPropertyName values of the grid columns.
    /// </summary>
    public class DataUnit
    {
        /// <summary>
        /// 0 for channel and app rows, 1 for user rows.
        /// </summary>
        public int DataType { get; set; }
        /// <summary>
        /// 数据标识
        /// </summary>
        public string ID { get; set; }

        public string Title { get; set; }

        public string ExtraTitle { get; set; }
        /// <summary>
        /// 今日接入量
        /// </summary>
        public int DayData { get; set; }

        public int DayNewData { get; set; }
        /// <summary>
        /// 当前接入量
        /// </summary>
        public int CurrentData { get; set; }

        public int CurrentNewData { get; set; }
        /// <summary>
        /// pid
        /// </summary>
        public string PID { get; set; }
    }
}
