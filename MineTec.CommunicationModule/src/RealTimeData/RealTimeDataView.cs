/*
 * Shows today's statistics in three views: public accounts, customer-service agents and channels.
 * Each view has five summary cards, a data grid and a chart page hosted in a WebBrowser.
 * Statistics packs raised by ShellBllGlobal are merged under locks into two raw record lists, and
 * the handler only sets a flag. A System.Timers.Timer later checks that flag and the shell's
 * current view before rebuilding the cards, grid and chart. Every rebuild switches on
 * _currentViewType, so a view button must set it before calling ReSetDTColumns, setSummaryUI,
 * setGridUI and setGraphUI; chart data reaches page scripts as JSON strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.BaseUI.BaseControl;
using WeldeRio.Utility;
using WeldeRio.Utility.OfficeUtil;
using System.Runtime.InteropServices;
using MineTec.ShellBLL;
using System.Diagnostics;
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility.ConvertEntity;
using System.Drawing;
using Newtonsoft.Json;
using System.Threading;

namespace MineTec.CommunicationModule.RealTimeData
{
    [ComVisible(true)]
    public partial class RealTimeDataView : UserControl
    {
        /// <summary>
        /// 当前视图类型 0 公众号统计 1 客服统计  2 渠道统计
        /// </summary>
        private int _currentViewType = 0;

        /// <summary>
        /// 取消导出标志
        /// </summary>
        private bool _cancelExportPending = false;
        /// <summary>
        /// 模块名称，用于定时刷新判断
        /// </summary>
        private const string _currentModuleName = "MineTec.CommunicationModule.MonitorForm";
        /// <summary>
        /// 是否有新数据，用于定时刷新
        /// </summary>
        private bool _hasNewData = false;
        /// <summary>
        /// 排序保持
        /// </summary>
        private DataGridViewColumn _sortColumn = null;
        /// <summary>
        /// 排序保持
        /// </summary>
        private SortOrder _sortOrder = SortOrder.None;

        /// <summary>
        /// 公众号视图数据
        /// </summary>
        private List<AppDataItem> _appDatas = new List<AppDataItem>();
        /// <summary>
        /// 客服视图数据
        /// </summary>
        private List<UserDataItem> _userDatas = new List<UserDataItem>();
        /// <summary>
        /// 渠道视图数据
        /// </summary>
        private List<ChannelDataItem> _channelDatas = new List<ChannelDataItem>();
        /// <summary>
        /// 渠道视图原始数据列表
        /// </summary>
        private List<AppSessionStatisticsRecord> _originalChannelDatas = new List<AppSessionStatisticsRecord>();
        /// <summary>
        /// 客服视图原始数据列表
        /// </summary>
        private List<UserSessionStatisticsRecord> _originalUserDatas = new List<UserSessionStatisticsRecord>();
        /// <summary>
        /// 渠道视图数据更新互斥锁
        /// </summary>
        private object _channelDataLockFlag = new object();
        /// <summary>
        /// 客服数据更新互斥锁
        /// </summary>
        private object _userDataLockFlag = new object();

        /// <summary>
        /// 是否为表格视图
        /// </summary>
        private bool isGridView = true;
        /// <summary>
        /// 定时刷新定时器
        /// </summary>
        private System.Timers.Timer _refreshTimer = new System.Timers.Timer();
        /// <summary>
        /// 空数据提示
        /// </summary>
        private PictureBox _pic_empty = new PictureBox();

        /// <summary>
        /// 公众号表格视图默认值，按顺序显示
        /// </summary>
        private Dictionary<string, string> _appValues = new Dictionary<string, string>();
        /// <summary>
        /// 渠道表格视图默认值，按顺序显示
        /// </summary>
        private Dictionary<string, string> _channelValues = new Dictionary<string, string>();
        /// <summary>
        /// 客服表格视图默认值，按顺序显示
        /// </summary>
        private Dictionary<string, string> _userValues = new Dictionary<string, string>();

        /// <summary>
        /// 公众号头部指标说明
        /// </summary>
        private List<string> _appHelps = new List<string>();
        /// <summary>
        /// 渠道头部指标说明
        /// </summary>
        private List<string> _channelHelps = new List<string>();
        /// <summary>
        /// 客服头部指标说明
        /// </summary>
        private List<string> _userHelps = new List<string>();

        private string _appTotalHelp = "今日关注人数：早上00:00分到晚上23:59:59秒所有公众号新关注的用户数\r\n今日来访人数：早上00:00分到晚上23:59:59秒之前关注公众号的访客访问公众号去重的人数\r\n今日取关人数：早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数\r\n今日总访问人数：早上00:00分到晚上23:59:59秒所有公众号的访问人数\r\n今日总访问人数=今日关注人数+今日取关人数+今日来访人数\r\n今日转换人数：根据业务标签生成的转换访客人数";
        private string _userTotalHelp = "会话总数:今日每个客服完成会话的次数   \r\n有效会话数:今日客服与访客有问有答双方有交流的会话次数\r\n留电话数:今日客服与访客对话过程中系统检测处访客留电话的访客数量\r\n错失会话数:今日客服接待但是未理会的会话数\r\n未应答数:今日访客没说，客服说话的会话次数\r\n新关注会话数:今日新关注的访客数\r\n取关会话数:今日取消关注的访客数\r\n仅访问会话数:今日访客没说话，客服也没说话的会话数\r\n客服关闭会话数:今日客服主动关闭会话的次数\r\n客服邀请会话数:今日由客服或系统发起的会话次数\r\n退回会话数:今日有客服或系统退回的会话次数\r\n转接会话数:今日客服转接的会话数\r\n自动分配会话数:今日系统自动分配给客服的会话数\r\n手动接待会话数:今日不是自动分配而是手动接待的会话数\r\n平均响应时间:今日客服对客户所有消息的平均回复时间\r\n首次响应时间:今日客服对客户咨询的第一个消息的平均回复时间\r\n发送消息数:今日客服发送的消息数量\r\n接收消息数:今日客服收到的消息数量\r\n客服得分:今日客户的分数";
        private string _channelTotalHelp = "今日关注人数：早上00:00分到晚上23:59:59秒所有公众号新关注的用户数\r\n今日来访人数：早上00:00分到晚上23:59:59秒之前关注公众号的访客访问公众号去重的人数\r\n今日取关人数：早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数\r\n今日总访问人数：早上00:00分到晚上23:59:59秒所有公众号的访问人数\r\n今日总访问人数=今日关注人数+今日取关人数+今日来访人数\r\n今日转换人数：根据业务标签生成的转换访客人数";

        /// <summary>
        /// 公众号帮助弹出窗口
        /// </summary>
        private Dictionary<string, string> _appHelpDic = new Dictionary<string, string>();
        /// <summary>
        /// 客服帮助弹出窗口
        /// </summary>
        private Dictionary<string, string> _userHelpDic = new Dictionary<string, string>();
        /// <summary>
        /// 渠道帮助弹出窗口
        /// </summary>
        private Dictionary<string, string> _channelHelpDic = new Dictionary<string, string>();

        /// <summary>
        /// Wires every handler once and fills the lookup tables; nothing is shown or refreshed
        /// until the Load event selects the first view and starts the timer.
        /// </summary>
        public RealTimeDataView()
        {
            // InitializeComponent must run first because every control used below is created
            // there; creatGridDefaultValue then fills the header, help and detail dictionaries
            // that ReSetDTColumns, setSummaryUI and Pic_Help_Click read later.
            InitializeComponent();
            // 填充表格显示列
            creatGridDefaultValue();

            // The browser only shows local chart templates, so drag-drop, the context menu and
            // shortcuts are turned off and script errors are kept from raising dialogs.
            this.Web_Trend.AllowWebBrowserDrop = false;
            this.Web_Trend.IsWebBrowserContextMenuEnabled = false;
            this.Web_Trend.WebBrowserShortcutsEnabled = false;
            this.Web_Trend.ScriptErrorsSuppressed = true;
            // Exposing this control to page scripts is what requires the ComVisible attribute on
            // the class; without it WebBrowser rejects the assignment.
            this.Web_Trend.ObjectForScripting = this;
            // DocumentCompleted is where chart size, title and data are pushed, because
            // InvokeScript can only reach the template's functions once a page has loaded.
            this.Web_Trend.DocumentCompleted += Web_Trend_DocumentCompleted;
            this.Web_Trend.SizeChanged += Web_Trend_SizeChanged;

            // Without this, binding a DataTable would add its own columns beside the ones built by
            // creatColumn; columns come only from ReSetDTColumns and are matched to data by
            // DataPropertyName.
            this.DGV_Data.AutoGenerateColumns = false;

            // 切换视图的相关按钮
            this.Btn_App.Click += Btn_App_Click;
            this.Btn_Channel.Click += Btn_Channel_Click;
            this.Btn_User.Click += Btn_User_Click;
            this.Btn_Trend.Click += Btn_Trend_Click;
            this.Btn_Gird.Click += Btn_Gird_Click;
            // 汇总数据尺寸改变
            this.Pan_Summary.SizeChanged += Pan_Summary_SizeChanged;

            // 接受新数据
            ShellBllGlobal.GotCompanyPack += ShellBllGlobal_GotCompanyPack;

            // 加载完成事件
            this.Load += RealTimeDataView_Load;

            // 搜索
            this.Searcher.Search += Searcher_Search;

            // 导出
            this.Btn_Export.Click += Btn_Export_Click;

            // Datagridview表格线条设置
            DGV_Data.Paint += DGV_Main_Paint;
            // CellPainting draws backgrounds, content and borders itself and marks the cell
            // handled; RowPostPaint then paints cell contents again across the visible width of
            // the row.
            DGV_Data.CellPainting += DGV_Main_CellPainting;
            DGV_Data.RowPostPaint += DGV_Main_RowPostPaint;
            // Sorted stores the user's chosen column and direction so setGridUI can reapply them
            // after every refresh replaces the DataSource.
            this.DGV_Data.Sorted += DGV_Data_Sorted;

            this.DGV_Data.VirtualMode = false;

            // 定时刷新
            this.Btn_Auto1.Click += Btn_Auto1_Click;
            // All four refresh-mode buttons share one handler that tells them apart by sender.
            this.Btn_Auto2.Click += Btn_Auto1_Click;
            this.Btn_Auto3.Click += Btn_Auto1_Click;
            this.Btn_Manual.Click += Btn_Auto1_Click;

            this.Pic_Help.Click += Pic_Help_Click;

            // A System.Timers.Timer has no synchronizing object here, so Elapsed fires on a
            // thread-pool thread; the timer is first started by Btn_Auto1_Click when the Load
            // handler runs.
            _refreshTimer.Elapsed += Timer_Elapsed;
            // Starts at 2000 ms to match the 2s button that the Load handler selects.
            _refreshTimer.Interval = 2000;
        }

        /// <summary>
        /// 标题旁边帮助图标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pic_Help_Click(object sender, EventArgs e)
        {
            HelpWindow help = new HelpWindow();
            // Picks the detail dictionary that matches the current view; a view type outside 0 to
            // 2 leaves the window without any CreatContent call.
            switch (_currentViewType)
            {
                case 0:
                    help.CreatContent(_appHelpDic);
                    break;
                case 1:
                    help.CreatContent(_userHelpDic);
                    break;
                case 2:
                    help.CreatContent(_channelHelpDic);
                    break;
            }
            // Shown modally with this control as owner, so the dashboard stays blocked until the
            // help window closes.
            help.ShowDialog(this);
        }

        /// <summary>
        /// 表格数据排序后保存排序参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_Data_Sorted(object sender, EventArgs e)
        {
            // SortedColumn is an object from the current column set; view switches set _sortColumn
            // back to null because ReSetDTColumns replaces every column.
            _sortColumn = this.DGV_Data.SortedColumn;
            _sortOrder = this.DGV_Data.SortOrder;
        }

        /// <summary>
        /// 更新间隔变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Auto1_Click(object sender, EventArgs e)
        {
            // Highlights the clicked button in #00a8ff and greys the other three, so exactly one
            // refresh mode looks selected.
            Btn_Auto1.ForeColor = sender == Btn_Auto1 ? ColorTranslator.FromHtml("#00a8ff") : ColorTranslator.FromHtml("#333333");
            Btn_Auto2.ForeColor = sender == Btn_Auto2 ? ColorTranslator.FromHtml("#00a8ff") : ColorTranslator.FromHtml("#333333");
            Btn_Auto3.ForeColor = sender == Btn_Auto3 ? ColorTranslator.FromHtml("#00a8ff") : ColorTranslator.FromHtml("#333333");
            Btn_Manual.ForeColor = sender == Btn_Manual ? ColorTranslator.FromHtml("#00a8ff") : ColorTranslator.FromHtml("#333333");

            if (sender == Btn_Auto1)
            {
                // Setting Interval alone does not start the timer; the Start call in the else
                // branch does that for all three timed modes, including when leaving manual mode.
                _refreshTimer.Interval = 2000;
            }
            if (sender == Btn_Auto2)
            {
                _refreshTimer.Interval = 10 * 1000;
            }
            if (sender == Btn_Auto3)
            {
                _refreshTimer.Interval = 30 * 1000;
            }
            if (sender == Btn_Manual)
            {
                // Manual mode stops timed refresh and redraws at once without checking _hasNewData
                // or the shell's current view, so each click shows the latest merged records.
                _refreshTimer.Stop();
                Task.RunOnControlThread(this, () =>
                {
                    setSummaryUI();
                    setGridUI();
                    // Passing true lets the agent bar chart take new data through SetNewData
                    // instead of reloading its page; the line chart of views 0 and 2 reloads
                    // either way.
                    setGraphUI(true);
                });
            }
            else
            {
                _refreshTimer.Start();
            }
        }

        /// <summary>
        /// 定时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Redraws only when a pack arrived since the last refresh and the shell shows this
            // module; with a 10 s period and packs every second, the UI still redraws just once
            // per tick.
            if (_hasNewData && ShellBllGlobal.CurrentView == _currentModuleName)
            {
                // The flag is cleared before the UI work is queued, so a pack merged during the
                // redraw sets it again and is picked up on the next tick.
                _hasNewData = false;
                // Elapsed runs on a pool thread, so the rebuild is handed to
                // Task.RunOnControlThread with this control instead of touching controls here.
                Task.RunOnControlThread(this, () =>
                {
                    setSummaryUI();
                    setGridUI();
                    setGraphUI(true);
                });
            }
        }

        /// <summary>
        /// 视图加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealTimeDataView_Load(object sender, EventArgs e)
        {
            // Load order: the public-account view builds its columns and data first, the chart is
            // made visible, and then the 2 s mode highlights its button and starts the timer.
            this.Btn_App_Click(null, null);
            Btn_Trend_Click(null, null);
            Btn_Auto1_Click(Btn_Auto1, null);
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Export_Click(object sender, EventArgs e)
        {
            // 取消
            if (this.Btn_Export.Text == "取消")
            {
                // While the button reads 取消, a click only raises the flag and disables the button;
                // the completion callback later clears the flag and re-enables it, so a second
                // export cannot start before the first ends.
                this._cancelExportPending = true;
                this.Btn_Export.Text = "导出";
                this.Btn_Export.Enabled = false;
                return;
            }

            // 无数据无法导出
            if (this.DGV_Data.Rows.Count == 0)
            {
                // Checks the rows now in the grid, not the raw lists, so a keyword that matches
                // nothing also blocks export.
                DZMessageBox.Show("没有数据可供导出,请重新查询", "提示", MessageBoxButtons.OK);
                return;
            }

            // 文件名
            this.saveFileDialog1.FileName = getDefaultExportName();

            // 文件保存路径
            if (this.saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The path is read on the UI thread before the work moves to a pool thread.
            string exportPath = this.saveFileDialog1.FileName;

            // 开始导出
            this.Btn_Export.Text = "取消";
            // The delegate's BeginInvoke runs the export on a thread-pool thread. The flag is
            // checked only once, before the table is built, so a cancel that comes later still
            // lets the file be written and only skips the open prompt.
            new Action<object>(p =>
            {
                // 导出操作
                if (!_cancelExportPending)
                {
                    // getDgvToTable takes rows in the order the grid currently displays them,
                    // including any sort the user applied.
                    DataTable dtResult = (DataTable)this.Invoke(new Func<DataTable>(() => getDgvToTable(DGV_Data)));
                    ExcelUtil excelUtil = new ExcelUtil(exportPath);
                    excelUtil.ImportExcel(dtResult, new List<string>() { "ID", "AppID" });
                    excelUtil.Save();
                }

            }).BeginInvoke(null, r =>
            {
                Exception exportError = null;
                try
                {
                    ((Action<object>)((System.Runtime.Remoting.Messaging.AsyncResult)r).AsyncDelegate).EndInvoke(r);
                }
                catch (Exception ex)
                {
                    exportError = ex;
                }
                // The completion callback also runs on a pool thread, so all button and
                // message-box work is sent back through Invoke on Btn_Export.
                this.Btn_Export.Invoke(new MethodInvoker(() =>
                {
                    if (_cancelExportPending)
                    {
                        // A cancelled export resets the flag so the next export is not skipped,
                        // and no open prompt is shown.
                        _cancelExportPending = false;
                    }
                    else if (exportError != null)
                    {
                        MyException.Record(exportError);
                        DZMessageBox.Show("导出失败：" + exportError.Message, "提示", MessageBoxButtons.OK);
                    }
                    else if (DZMessageBox.Show("导出完成，是否要打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Process.Start with a file path opens the file with the program
                        // registered for its extension. This runs inside the pool thread's Invoke, which
                        // Application.ThreadException doesn't cover: a failure is recorded and shown here.
                        try
                        {
                            Process.Start(exportPath);
                        }
                        catch (Exception ex)
                        {
                            MyException.Record(ex);
                            DZMessageBox.Show(ex.Message, "提示");
                        }
                    }
                    // Both paths restore the button text to 导出 and enable it, undoing the disable
                    // made by a cancel click.
                    this.Btn_Export.Text = "导出";
                    this.Btn_Export.Enabled = true;
                }));
            }, null);
        }

        /// <summary>
        /// 获取默认导出excel名称
        /// </summary>
        /// <returns></returns>
        private string getDefaultExportName()
        {
            // Returns a base file name per view; with a view type outside 0 to 2 the name stays
            // empty.
            string baseName = string.Empty;
            switch (_currentViewType)
            {
                case 0:
                    baseName = string.Format("公众号数据统计");
                    break;
                case 1:
                    baseName = string.Format("客服数据统计");
                    break;
                case 2:
                    baseName = string.Format("渠道数据统计");
                    break;
            }
            return baseName;
        }

        /// <summary>
        /// 将DataGridView中的数据转化成DataSet中的DataTable
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataTable getDgvToTable(DataGridView dgv)
        {
            // Creates one DataColumn per grid column, named by header text. Within a view the
            // header texts are keys of one dictionary, so they are distinct, as DataTable column
            // names must be.
            DataTable table = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn column = new DataColumn(dgv.Columns[count].HeaderText.ToString());
                table.Columns.Add(column);
            }
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow row = table.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Every value becomes a string through Convert.ToString, and null cells become
                    // empty, so the sheet holds text. Response-time cells export as raw seconds,
                    // not the 分/秒 text drawn in the grid.
                    row[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Web_Trend尺寸改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Web_Trend_SizeChanged(object sender, EventArgs e)
        {
            // SetSize can only be called once a page is loaded; before that, DocumentCompleted
            // sends the size instead.
            if (this.Web_Trend.Document != null)
            {
                // The page gets the browser size minus a 40 px margin each way as a JSON array;
                // for example, 770 x 334 becomes "[730,294]".
                List<int> size = new List<int>()
                {
                    this.Web_Trend.Width - 40,
                    this.Web_Trend.Height - 40
                };
                Web_Trend.Document.InvokeScript("SetSize", new object[] { JsonConvert.SerializeObject(size) });
            }
        }

        private void Pan_Summary_SizeChanged(object sender, EventArgs e)
        {
            this.Pan_Summary.SuspendLayout();

            // Splits the panel width into five equal slots, one per summary card. At 770 px each
            // card is 154 px wide, placed at -1, 153, 307, 461 and 615.
            int cardWidth = this.Pan_Summary.Width / 5;
            // Cards are placed in collection order, the same index setSummaryUI uses when it gives
            // card i the i-th summary value.
            for (int i = 0; i < this.Pan_Summary.Controls.Count; i++)
            {
                this.Pan_Summary.Controls[i].Width = cardWidth;
                this.Pan_Summary.Controls[i].Left = (i) * cardWidth - 1;
            }

            this.Pan_Summary.ResumeLayout();
        }

        private void Btn_Gird_Click(object sender, EventArgs e)
        {
            // The grid and the browser sit at the same place in borderPanel2, so this toggle only
            // flips which one is visible; both keep receiving updates.
            isGridView = true;
            this.Btn_Gird.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_Trend.ForeColor = ColorTranslator.FromHtml("#333333");
            this.DGV_Data.Visible = isGridView;
            this.Web_Trend.Visible = !isGridView;
        }

        private void Btn_Trend_Click(object sender, EventArgs e)
        {
            isGridView = false;
            this.Btn_Gird.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Btn_Trend.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.DGV_Data.Visible = isGridView;
            this.Web_Trend.Visible = !isGridView;
        }

        private void Btn_App_Click(object sender, EventArgs e)
        {
            this.Lab_Title.Text = "今日所有公众号访问人数的重要数据";
            // The title label sizes itself to its text, so the help icon is moved to 5 px past the
            // new text's right edge.
            this.Pic_Help.Left = this.Lab_Title.Left + this.Lab_Title.Width + 5;
            // The saved sort column belongs to the column set that ReSetDTColumns is about to
            // discard, so it is dropped before the rebuild.
            _sortColumn = null;
            // The six public-account columns are stretched to fill the grid width.
            this.DGV_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Searcher.Keyword = string.Empty;
            // _currentViewType must be set before ReSetDTColumns and the three refresh calls, all
            // of which switch on it.
            this._currentViewType = 0;
            Searcher.Keyword = string.Empty;
            Searcher.Hint = "请输入公众号名称";
            this.Btn_App.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_User.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Btn_Channel.ForeColor = ColorTranslator.FromHtml("#333333");
            // Columns are built first so the table bound in setGridUI finds its DataPropertyName
            // matches; setGraphUI without true always loads the chart page afresh.
            ReSetDTColumns();
            setSummaryUI();
            setGridUI();
            setGraphUI();
        }

        private void Btn_User_Click(object sender, EventArgs e)
        {
            this.Lab_Title.Text = "今日所有客服的重要数据";
            this.Pic_Help.Left = this.Lab_Title.Left + this.Lab_Title.Width + 5;
            _sortColumn = null;
            // The 20 agent columns at 120 px each need 2400 px, so fill mode is off and the grid
            // keeps fixed widths, scrolling sideways when narrower.
            this.DGV_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            Searcher.Keyword = string.Empty;
            this._currentViewType = 1;
            Searcher.Keyword = string.Empty;
            Searcher.Hint = "请输入客服名称";
            this.Btn_App.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Btn_User.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_Channel.ForeColor = ColorTranslator.FromHtml("#333333");
            ReSetDTColumns();
            setSummaryUI();
            setGridUI();
            setGraphUI();
        }

        private void Btn_Channel_Click(object sender, EventArgs e)
        {
            this.Lab_Title.Text = "今日所有渠道访问人数的重要数据";
            this.Pic_Help.Left = this.Lab_Title.Left + this.Lab_Title.Width + 5;
            _sortColumn = null;
            // The channel view has seven columns and goes back to fill mode; its keyword matches
            // either channel or public-account names in creatDataForGridUI.
            this.DGV_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Searcher.Keyword = string.Empty;
            this._currentViewType = 2;
            Searcher.Keyword = string.Empty;
            Searcher.Hint = "请输入渠道或公众号名称";
            this.Btn_App.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Btn_User.ForeColor = ColorTranslator.FromHtml("#333333");
            this.Btn_Channel.ForeColor = ColorTranslator.FromHtml("#00a8ff");
            ReSetDTColumns();
            setSummaryUI();
            setGridUI();
            setGraphUI();
        }

        /// <summary>
        /// 搜索框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Searcher_Search(object sender, SearchBox.SearchEventArgs e)
        {
            // Only the grid and chart follow the keyword; the summary cards are totals over all
            // records and are left unchanged.
            setGridUI();
            setGraphUI();
        }

        /// <summary>
        /// 网页加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Web_Trend_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Fires after every navigation, including the reload that setGraphUI does on each
            // refresh of views 0 and 2, so size and data are pushed every time.
            List<int> size = new List<int>()
                {
                    this.Web_Trend.Width - 40,
                    this.Web_Trend.Height - 40
                };
            Web_Trend.Document.InvokeScript("SetSize", new object[] { JsonConvert.SerializeObject(size) });

            switch (_currentViewType)
            {
                case 0:
                    // Views 0 and 2 get the same hourly series from creatDataForGraphUI and differ
                    // only in their title.
                    Web_Trend.Document.InvokeScript("SetTitle", new object[] { "公众号统计" });
                    Web_Trend.Document.InvokeScript("SetData", new object[] { creatDataForGraphUI() });
                    break;
                case 2:
                    Web_Trend.Document.InvokeScript("SetTitle", new object[] { "渠道统计" });
                    Web_Trend.Document.InvokeScript("SetData", new object[] { creatDataForGraphUI() });
                    break;
                case 1:
                    // 动态计算宽度
                    size = new List<int>()
                    {
                        (_originalUserDatas.Count*40),
                        this.Web_Trend.Height - 40
                    };
                    Web_Trend.Document.InvokeScript("SetSize", new object[] { JsonConvert.SerializeObject(size) });
                    // The bar chart page receives a header row plus one row per agent whose name
                    // matches the keyword.
                    Web_Trend.Document.InvokeScript("SetData", new object[] { creatDataForGraphUI() });
                    break;
            }
        }

        /// <summary>
        /// 更新表格视图数据
        /// </summary>
        private void setGridUI()
        {
            // The table is built on the calling thread, and only the binding and sort are queued
            // to the control thread.
            var dt = creatDataForGridUI();
            Task.RunOnControlThread(this, () =>
            {
                // The empty-data picture is updated before binding, so a filter that matches
                // nothing shows it over the grid.
                this.setEmptyView(dt.Rows.Count == 0);
                // Assigning a new DataSource drops the current sort, so the remembered column and
                // direction are applied again below.
                DGV_Data.DataSource = dt;

                if (_sortColumn != null)
                {
                    // With SortOrder.None, the table keeps the order creatDataForGridUI gave it.
                    if (_sortOrder == SortOrder.Ascending)
                    {
                        DGV_Data.Sort(_sortColumn, System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (_sortOrder == SortOrder.Descending)
                    {
                        DGV_Data.Sort(_sortColumn, System.ComponentModel.ListSortDirection.Descending);
                    }
                }
            });
        }

        /// <summary>
        /// 根据数据更新走势图视图
        /// </summary>
        private void setGraphUI(bool isNew = false)
        {
            // Chart templates are loaded from the Template folder under the application base
            // directory.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            switch (_currentViewType)
            {
                case 0:
                case 2:
                    //走势图
                    string url = path + @"LineChatr.html";
                    // Views 0 and 2 always assign the line chart page, and DocumentCompleted then
                    // pushes size, title and fresh data, so each timed refresh of these views
                    // reloads the page.
                    this.Web_Trend.Url = new Uri(url);
                    break;
                case 1:
                    if (isNew)
                    {
                        // With isNew, the bar chart already in the browser gets fresh data through
                        // SetNewData, and no navigation happens.
                        this.Web_Trend.Document.InvokeScript("SetNewData", new object[] { creatDataForGraphUI() });
                    }
                    else
                    {
                        // 柱状图
                        string url1 = path + @"BarGraph.html";
                        this.Web_Trend.Url = new Uri(url1);
                    }
                    break;
            }
        }

        /// <summary>
        /// 更新顶部汇总数据
        /// </summary>
        private void setSummaryUI()
        {
            // Cards are filled in the order the keys were added in creatSummaryData, and card i
            // also gets help text i, so each help list must keep five entries in that same order.
            Dictionary<string, int> dataValues = creatSummaryData();
            List<string> keys = new List<string>(dataValues.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                string key = keys[i];
                int num = dataValues[keys[i]];
                // The cast expects every child of Pan_Summary to be a RealTimeDataCard and at
                // least as many cards as keys, which is five.
                RealTimeDataCard card = this.Pan_Summary.Controls[i] as RealTimeDataCard;
                card.UpdateData(num, key);
                switch (_currentViewType)
                {
                    case 0:
                        card.SetHelp(_appHelps[i]);
                        break;
                    case 1:
                        card.SetHelp(_userHelps[i]);
                        break;
                    case 2:
                        card.SetHelp(_channelHelps[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// 设置空数据提示
        /// </summary>
        /// <param name="visible">是否可见</param>
        private void setEmptyView(bool visible)
        {
            // The picture box is added to borderPanel2 and docked to fill on each call, so when
            // shown it covers the whole grid and chart area.
            _pic_empty.Image = Properties.Resources.EmptyInfo;
            _pic_empty.SizeMode = PictureBoxSizeMode.CenterImage;
            this.borderPanel2.Controls.Add(_pic_empty);
            _pic_empty.Dock = DockStyle.Fill;
            _pic_empty.Visible = visible;
            if (visible)
            {
                // Brought to the front only when shown, so it sits above both the grid and the
                // browser.
                _pic_empty.BringToFront();
            }
        }

        #region Gride数据获取

        /// <summary>
        /// 设置默认表格值
        /// </summary>
        private void creatGridDefaultValue()
        {
            #region 表格头信息
            //公众号视图
            _appValues.Add("公众号名称", "Name");
            // Header text is the key and the data property name is the value; ReSetDTColumns adds
            // columns by enumerating these dictionaries, relying on this insertion order.
            _appValues.Add("今日关注人数", "TodaySubscribeCount");
            _appValues.Add("今日取关人数", "TodayUnSubscribeCount");
            _appValues.Add("今日来访人数", "TodayVisitCount");
            _appValues.Add("今日总访问人数", "TodayTotalVisitCount");
            _appValues.Add("今日转换人数", "TodayValidCount");

            //客服视图
            _userValues.Add("客服名称", "Name");
            _userValues.Add("会话总数", "EndReceptionCount");
            _userValues.Add("有效会话数", "EfficaciousCount");
            _userValues.Add("留电话数", "PhoneCount");
            _userValues.Add("错失会话数", "MissCount");
            _userValues.Add("未应答数", "NoAnswerCount");
            _userValues.Add("新关注会话数", "TotalFirstCount");
            _userValues.Add("取关会话数", "GuestCloseCount");
            _userValues.Add("仅访问会话数", "OnlyAccessCount");
            _userValues.Add("客服关闭会话数", "UserCloseCount");
            _userValues.Add("客服邀请会话数", "InviteCount");
            _userValues.Add("退回会话数", "BackCount");
            _userValues.Add("转接会话数", "TransferCount");
            _userValues.Add("自动分配会话数", "AutoAllotCount");
            _userValues.Add("手动接待会话数", "ReceptionCount");
            // These two header texts are matched literally in drawColumnAndRow, which draws their
            // values as 分/秒 durations; renaming either header here removes that formatting.
            _userValues.Add("平均响应时间", "AverageRespondTime");
            _userValues.Add("首次响应时间", "AverageFirstRespondTime");
            _userValues.Add("发送消息数", "SendMessageCount");
            _userValues.Add("接收消息数", "ReceiveMessageCount");
            _userValues.Add("客服得分", "TotalGrade");

            //渠道视图
            _channelValues.Add("公众号名称", "AppName");
            _channelValues.Add("渠道名称", "Name");
            _channelValues.Add("今日关注人数", "TodaySubscribeCount");
            _channelValues.Add("今日取关人数", "TodayUnSubscribeCount");
            _channelValues.Add("今日来访人数", "TodayVisitCount");
            _channelValues.Add("今日总访问人数", "TodayTotalVisitCount");
            _channelValues.Add("今日转换人数", "TodayValidCount");

            #endregion

            #region 头部信息说明
            //公众号视图
            _appHelps.Add("早上00:00分到晚上23:59:59秒所有公众号新关注的用户数");
            // Five help texts per view, one per summary card, in the key order of
            // creatSummaryData: subscribe, unsubscribe, visit, total, converted.
            _appHelps.Add("早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数");
            _appHelps.Add("早上00:00分至晚上23:59:59之前关注公众号的访客今日访问公众号去重的人数");
            _appHelps.Add("早上00:00分到晚上23:59:59秒所有公众号的访问人数, 今日总访问人数 = 今日关注人数 + 今日取关人数 + 今日来访人数");
            _appHelps.Add("根据业务标签生成的转换访客人数");

            // 客服视图
            _userHelps.Add("今日每个客服完成会话次数的合计");
            // The agent help order follows the agent cards (total, valid, phone, invite, missed),
            // not the grid column order.
            _userHelps.Add("今日每个客服与访客有问有答的会话次数合计");
            _userHelps.Add("今日每个客服与访客对话过程中系统检测出访客留电话的访客数量");
            _userHelps.Add("今日由每个客服或系统发起会话次数合计");
            _userHelps.Add("今日每个客服接待但是未理会的会话数合计");

            //渠道视图
            _channelHelps.Add("早上00:00分到晚上23:59:59秒所有公众号新关注的用户数");
            _channelHelps.Add("早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数");
            _channelHelps.Add("早上00:00分至晚上23:59:59之前关注公众号的访客今日访问公众号去重的人数");
            _channelHelps.Add("早上00:00分到晚上23:59:59秒所有公众号的访问人数, 今日总访问人数 = 今日关注人数 + 今日取关人数 + 今日来访人数");
            _channelHelps.Add("根据业务标签生成的转换访客人数");
            #endregion

            #region 头部详细信息
            //公众号 详细 帮助
            _appHelpDic.Add("今日关注人数：", "早上00:00分到晚上23:59:59秒所有公众号新关注的用户数");
            // These dictionaries feed HelpWindow.CreatContent from Pic_Help_Click; each key is the
            // label shown beside its explanation.
            _appHelpDic.Add("今日取关人数：", "早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数");
            _appHelpDic.Add("今日来访人数：", "早上00:00分至晚上23:59:59之前关注公众号的访客今日访问公众号去重的人数");
            _appHelpDic.Add("今日总访问人数：", "早上00:00分到晚上23:59:59秒所有公众号的访问人数\r\n今日总访问人数=今日关注人数+今日取关人数+今日来访人数");
            _appHelpDic.Add("今日转换人数：", "根据业务标签生成的转换访客人数");

            //客服 详细 帮助
            _userHelpDic.Add("会话总数", "今日每个客服完成会话的次数");
            _userHelpDic.Add("有效会话数", "今日客服与访客有问有答双方有交流的会话次数");
            _userHelpDic.Add("留电话数", "今日客服与访客对话过程中系统检测处访客留电话的访客数量");
            _userHelpDic.Add("错失会话数", "今日客服接待但是未理会的会话数");
            _userHelpDic.Add("未应答数", "今日访客没说，客服说话的会话次数");
            _userHelpDic.Add("新关注会话数", "今日新关注的访客数");
            _userHelpDic.Add("取关会话数", "今日取消关注的访客数");
            _userHelpDic.Add("仅访问会话数", "今日访客没说话，客服也没说话的会话数");
            _userHelpDic.Add("客服关闭会话数", "今日客服主动关闭会话的次数");
            _userHelpDic.Add("客服邀请会话数", "今日由客服或系统发起的会话次数");
            _userHelpDic.Add("退回会话数", "今日有客服或系统退回的会话次数");
            _userHelpDic.Add("转接会话数", "今日客服转接的会话数");
            _userHelpDic.Add("自动分配会话数", "今日系统自动分配给客服的会话数");
            _userHelpDic.Add("手动接待会话数", "今日不是自动分配而是手动接待的会话数");
            _userHelpDic.Add("平均响应时间", "今日客服对客户所有消息的平均回复时间");
            _userHelpDic.Add("首次响应时间", "对话发起以后，客服说的第一句话到对话发起时间");
            _userHelpDic.Add("发送消息数", "今日客服发送的消息数量");
            _userHelpDic.Add("接收消息数", "今日客服收到的消息数量");
            _userHelpDic.Add("客服得分", "今日客户的分数");

            //渠道 详细 帮助
            _channelHelpDic.Add("今日关注人数：", "早上00:00分到晚上23:59:59秒所有公众号新关注的用户数");
            _channelHelpDic.Add("今日取关人数：", "早上00:00分到晚上23:59:59秒所有公众号的取消关注用户数");
            _channelHelpDic.Add("今日来访人数：", "早上00:00分到晚上23:59:59之前关注公众号的访客今日访问公众号去重的人数");
            _channelHelpDic.Add("今日总访问人数：", "早上00:00分到晚上23:59:59秒所有公众号的访问人数\r\n今日总访问人数=今日关注人数+今日取关人数+今日来访人数");
            _channelHelpDic.Add("今日转换人数：", "根据业务标签生成的转换访客人数");

            #endregion
        }
        /// <summary>
        /// 重置表格
        /// </summary>
        private void ReSetDTColumns()
        {
            // Removing all columns first means the next DataSource binding only matches the
            // current view's DataPropertyName values.
            this.DGV_Data.Columns.Clear();
            switch (_currentViewType)
            {
                case 0:
                    foreach (var value in _appValues)
                    {
                        this.DGV_Data.Columns.Add(creatColumn(value.Key, value.Value));
                    }
                    break;
                case 1:
                    foreach (var value in _userValues)
                    {
                        this.DGV_Data.Columns.Add(creatColumn(value.Key, value.Value));
                    }
                    break;
                case 2:
                    foreach (var value in _channelValues)
                    {
                        this.DGV_Data.Columns.Add(creatColumn(value.Key, value.Value));
                    }
                    break;
            }
        }
        /// <summary>
        /// 创建表格列
        /// </summary>
        /// <param name="name"></param>
        /// <param name="porpName"></param>
        /// <returns></returns>
        private DataGridViewColumn creatColumn(string name, string porpName)
        {

            // Automatic sort mode makes header clicks sort the grid, which raises Sorted and saves
            // the choice; the fixed 120 px width only shows in the agent view, since the others
            // fill the width.
            return new DataGridViewColumn()
            {
                HeaderText = name,
                DataPropertyName = porpName,
                CellTemplate = new DataGridViewTextBoxCell(),
                SortMode = DataGridViewColumnSortMode.Automatic,
                Width = 120
            };
        }
        /// <summary>
        /// 接受到新的数据事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            // A pack may carry either list; each non-empty list is merged into its raw store under
            // its own lock, and this handler never touches controls.
            if (e.CompanyPackeModel.AppSessionStatisticsList.Count > 0)
            {
                updateChannelData(e.CompanyPackeModel.AppSessionStatisticsList);
            }

            if (e.CompanyPackeModel.UserSessionStatistics.Count > 0)
            {
                updateUserData(e.CompanyPackeModel.UserSessionStatistics);
            }

            // The flag is only raised here; redrawing is left to Timer_Elapsed or a manual
            // refresh.
            if (e.CompanyPackeModel.AppSessionStatisticsList.Count > 0 || e.CompanyPackeModel.UserSessionStatistics.Count > 0)
            {
                _hasNewData = true;
            }
        }
        /// <summary>
        /// 渠道数据更新
        /// </summary>
        /// <param name="list"></param>
        private void updateChannelData(List<AppSessionStatisticsRecord> list)
        {
            // A channel record is identified by SourceKey, AppID and Hour. An incoming record
            // replaces every stored one with that key and is not added to it; for example, a later
            // (s1, a1, 9) record supersedes the earlier 9 o'clock figures for that source and app.
            lock (this._channelDataLockFlag)
            {
                foreach (var item in list)
                {
                    var model = _originalChannelDatas.Find(n => n.SourceKey == item.SourceKey && n.AppID == item.AppID && n.Hour == item.Hour);
                    if (model != null)
                    {
                        _originalChannelDatas.RemoveAll(n => n.SourceKey == item.SourceKey && n.AppID == item.AppID && n.Hour == item.Hour);
                    }
                    // The replacement goes to the end of the list, so stored order is arrival
                    // order, not hour order; consumers group or sort the records themselves.
                    _originalChannelDatas.Add(item);
                }
            }
        }
        /// <summary>
        /// Userid 数据更新
        /// </summary>
        /// <param name="list"></param>
        private void updateUserData(List<UserSessionStatisticsRecord> list)
        {
            lock (this._userDataLockFlag)
            {
                foreach (var item in list)
                {
                    // Agents are keyed by UserID alone, so each agent has at most one stored
                    // record: the latest one received.
                    var model = _originalUserDatas.Find(n => n.UserID == item.UserID);
                    if (model != null)
                    {
                        _originalUserDatas.RemoveAll(n => n.UserID == item.UserID);
                    }
                    _originalUserDatas.Add(item);
                }
            }
        }
        /// <summary>
        /// 根据数据源生成表格数据
        /// </summary>
        /// <returns></returns>
        private DataTable creatDataForGridUI()
        {
            DataTable dt = new DataTable();
            switch (_currentViewType)
            {
                case 0:
                    // Records of all hours and channels are rolled up per AppID. The first record
                    // for an AppID creates an AppDataItem, and later ones go through AddData.
                    List<AppDataItem> appData = new List<AppDataItem>();
                    lock (_channelDataLockFlag)
                    {
                        foreach (var item in _originalChannelDatas)
                        {
                            AppDataItem itemData = appData.Find(n => n.ID == item.AppID);
                            if (itemData == null)
                            {
                                appData.Add(new AppDataItem(item));
                            }
                            else
                            {
                                itemData.AddData(item);
                            }
                        }
                    }
                    // Contains with an empty keyword matches every name, so a cleared search shows
                    // all rows.
                    appData = appData.FindAll(n => n.Name.Contains(this.Searcher.Keyword));
                    // Busiest first: descending TodayTotalVisitCount, then ascending Name; for
                    // example, X 5, B 8 and A 8 come out as A, B, X.
                    appData.Sort((x, y) => { return x.TodayTotalVisitCount > y.TodayTotalVisitCount ? -1 : x.TodayTotalVisitCount < y.TodayTotalVisitCount ? 1 : x.Name.CompareTo(y.Name); });
                    dt = appData.ToDataTable();
                    break;
                case 1:
                    List<UserDataItem> userData = new List<UserDataItem>();
                    lock (_userDataLockFlag)
                    {
                        foreach (var item in _originalUserDatas)
                        {
                            userData.Add(new UserDataItem(item));
                        }
                    }
                    // One row per stored agent, filtered by agent name only.
                    userData = userData.FindAll(n => n.Name.Contains(this.Searcher.Keyword));
                    // Ordered by EndReceptionCount descending, with ties broken by Name ascending.
                    userData.Sort((x, y) => { return x.EndReceptionCount > y.EndReceptionCount ? -1 : x.EndReceptionCount < y.EndReceptionCount ? 1 : x.Name.CompareTo(y.Name); });
                    dt = userData.ToDataTable();
                    break;
                case 2:
                    List<ChannelDataItem> channelData = new List<ChannelDataItem>();
                    lock (_channelDataLockFlag)
                    {
                        foreach (var item in _originalChannelDatas)
                        {
                            var newChannelData = new ChannelDataItem(item);
                            // Channel rows are grouped by the ChannelDataItem's ID and Name pair,
                            // so records from different hours of one channel merge into one row.
                            ChannelDataItem itemData = channelData.Find(n => n.ID == newChannelData.ID && n.Name == newChannelData.Name);
                            if (itemData == null)
                            {
                                channelData.Add(new ChannelDataItem(item));
                            }
                            else
                            {
                                itemData.AddData(item);
                            }
                        }
                    }
                    // The channel search matches either the channel name or the name of its public
                    // account.
                    channelData = channelData.FindAll(n => n.Name.Contains(this.Searcher.Keyword) || n.AppName.Contains(Searcher.Keyword));
                    channelData.Sort((x, y) => { return x.TodayTotalVisitCount > y.TodayTotalVisitCount ? -1 : x.TodayTotalVisitCount < y.TodayTotalVisitCount ? 1 : x.Name.CompareTo(y.Name); });
                    dt = channelData.ToDataTable();
                    break;
            }

            return dt;
        }
        /// <summary>
        /// 走势图数据项
        /// </summary>
        /// <returns></returns>
        private string creatDataForGraphUI()
        {
            string jsonData = string.Empty;
            switch (_currentViewType)
            {
                case 0:
                case 2:
                    List<int> subscribeCount = new List<int>();
                    List<int> unsubscribeCount = new List<int>();
                    List<int> visitCount = new List<int>();
                    List<int> totalCount = new List<int>();
                    List<int> validCount = new List<int>();

                    List<List<int>> datas = new List<List<int>>()
                    {
                        subscribeCount,
                        unsubscribeCount,
                        visitCount,
                        totalCount,
                        validCount
                    };
                    // Builds 24 hourly buckets, 0 to 23; a record whose Hour lies outside that
                    // range counts in the summary cards but in no bucket.
                    for (int i = 0; i < 24; i++)
                    {
                        List<AppSessionStatisticsRecord> items;
                        lock (_channelDataLockFlag)
                        {
                            items = this._originalChannelDatas.FindAll(n => n.Hour == i);
                        }
                        int newSubscribeUserCount = 0;
                        int unsubscribeCustomerCount = 0;
                        int realVisitCount = 0;
                        int totalVisitCount = 0;
                        int validVisitCount = 0;
                        foreach (var item in items)
                        {
                            // Each record is wrapped in a ChannelDataItem just to read its five
                            // counts, which are summed across all apps and channels for that hour;
                            // the search keyword is not applied here.
                            var itemData = new ChannelDataItem(item);
                            newSubscribeUserCount += itemData.TodaySubscribeCount;
                            unsubscribeCustomerCount += itemData.TodayUnSubscribeCount;
                            realVisitCount += itemData.TodayVisitCount;
                            totalVisitCount += itemData.TodayTotalVisitCount;
                            validVisitCount += itemData.TodayValidCount;
                        }
                        subscribeCount.Add(newSubscribeUserCount);
                        unsubscribeCount.Add(unsubscribeCustomerCount);
                        visitCount.Add(realVisitCount);
                        totalCount.Add(totalVisitCount);
                        validCount.Add(validVisitCount);
                    }
                    // Serialised as five arrays of 24 integers in the order subscribe,
                    // unsubscribe, visit, total, converted, for example
                    // [[0,3,...],[...],[...],[...],[...]].
                    jsonData = JsonConvert.SerializeObject(datas);
                    break;
                case 1:
                    List<List<object>> values = new List<List<object>>();
                    // The first row holds the six column labels, and every data row added below
                    // follows the same field order.
                    List<object> labels = new List<object>()
                    {
                        "客服名称",
                        "总会话数",
                        "有效会话数",
                        "留电话数",
                        "主动邀请数",
                        "错失会话数"
                    };
                    values.Add(labels);
                    // Sorts the stored list itself by EndReceptionCount descending, so bars run
                    // from the busiest agent down; List.Sort gives equal counts no fixed order.
                    lock (_userDataLockFlag)
                    {
                        _originalUserDatas.Sort((x, y) =>
                        {
                            return x.EndReceptionCount > y.EndReceptionCount ? -1 : x.EndReceptionCount < y.EndReceptionCount ? 1 : 0;
                        });

                        foreach (var item in _originalUserDatas)
                        {
                            var itemData = new UserDataItem(item);
                            // Agents are filtered by name with the current keyword, the same way as
                            // the grid.
                            if (itemData.Name.Contains(Searcher.Keyword))
                            {
                                List<object> itemValue = new List<object>()
                                {
                                    itemData.Name,
                                    itemData.EndReceptionCount,
                                    itemData.EfficaciousCount,
                                    itemData.PhoneCount,
                                    itemData.InviteCount,
                                    itemData.MissCount
                                };
                                values.Add(itemValue);
                            }
                        }
                    }
                    // The result looks like [["客服名称","总会话数",...],["name",12,8,3,1,0]], with one
                    // inner array per bar.
                    jsonData = JsonConvert.SerializeObject(values);
                    break;
            }
            return jsonData;
        }
        /// <summary>
        /// 顶部数据
        /// </summary>
        private Dictionary<string, int> creatSummaryData()
        {
            // Totals always cover every stored record and ignore the search keyword, so views 0
            // and 2 show identical cards.
            Dictionary<string, int> result = new Dictionary<string, int>();
            switch (_currentViewType)
            {
                case 0:
                case 2:
                    result.Add("今日关注人数", 0);
                    result.Add("今日取关人数", 0);
                    result.Add("今日来访人数", 0);
                    result.Add("今日总访问人数", 0);
                    result.Add("今日转换人数", 0);
                    lock (_channelDataLockFlag)
                    {
                        for (int i = 0; i < _originalChannelDatas.Count; i++)
                        {
                            var itemData = new ChannelDataItem(_originalChannelDatas[i]);
                            result["今日关注人数"] += itemData.TodaySubscribeCount;
                            result["今日取关人数"] += itemData.TodayUnSubscribeCount;
                            result["今日来访人数"] += itemData.TodayVisitCount;
                            result["今日总访问人数"] += itemData.TodayTotalVisitCount;
                            result["今日转换人数"] += itemData.TodayValidCount;
                        }
                    }
                    break;
                case 1:
                    result.Add("今日总会话数", 0);
                    result.Add("今日有效会话数", 0);
                    result.Add("今日留电话数", 0);
                    result.Add("今日主动邀请数", 0);
                    result.Add("今日错失会话数", 0);
                    lock (_userDataLockFlag)
                    {
                        for (int i = 0; i < _originalUserDatas.Count; i++)
                        {
                            var itemData = new UserDataItem(_originalUserDatas[i]);
                            result["今日总会话数"] += itemData.EndReceptionCount;
                            result["今日有效会话数"] += itemData.EfficaciousCount;
                            result["今日留电话数"] += itemData.PhoneCount;
                            result["今日主动邀请数"] += itemData.InviteCount;
                            result["今日错失会话数"] += itemData.MissCount;
                        }
                    }
                    break;
            }
            return result;
        }
        #endregion
        #region 表格样式

        /// <summary>
        /// 自定义绘制表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_Main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Repaints the row's cell contents over a rectangle starting at x 0 and as wide as
                // all visible columns together.
                int visibleWidth = this.DGV_Data.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
                Rectangle rectangle = new Rectangle(0, e.RowBounds.Top, visibleWidth, e.RowBounds.Height);
                e.PaintCellsContent(rectangle);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private void DGV_Main_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                drawColumnAndRow(e);
                // Handled = true stops the grid's default cell painting, so only what
                // drawColumnAndRow draws appears.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // A painting error is recorded and not rethrown, so one bad cell does not stop the
                // rest of the grid from painting.
                MyException.Record(ex);
            }
        }

        private void drawColumnAndRow(DataGridViewCellPaintingEventArgs e)
        {
            Color cStart = ColorTranslator.FromHtml("#ffffff");
            Color cEnd = ColorTranslator.FromHtml("#f7f7f7");
            Color cTitle = ColorTranslator.FromHtml("#f7f7f7");
            // Row index -1 is the header row. Even data rows are white, while odd rows and the
            // header are #f7f7f7, which gives alternating stripes.
            if (e.RowIndex % 2 == 0 && e.RowIndex >= 0)
            {
                using (SolidBrush o_PenStyle = new SolidBrush(cStart))
                {
                    e.Graphics.FillRectangle(o_PenStyle, e.CellBounds);
                }
            }
            else if (e.RowIndex < 0)
            {
                using (SolidBrush o_PenStyle = new SolidBrush(cTitle))
                {
                    e.Graphics.FillRectangle(o_PenStyle, e.CellBounds);
                }
            }
            else
            {
                using (SolidBrush o_PenStyle = new SolidBrush(cEnd))
                {
                    e.Graphics.FillRectangle(o_PenStyle, e.CellBounds);
                }
            }

            if (e.RowIndex >= 0 && (this.DGV_Data.Columns[e.ColumnIndex].HeaderText == "平均响应时间" || this.DGV_Data.Columns[e.ColumnIndex].HeaderText == "首次响应时间"))
            {
                using (Brush sbrush = new SolidBrush(DGV_Data.DefaultCellStyle.ForeColor))
                {
                    // e.Value is unboxed as long, so the bound values of these two columns must be
                    // long; the text is drawn at the cell's top-left corner in the grid's default
                    // font and colour.
                    e.Graphics.DrawString(getDisplayTime((long)e.Value), DGV_Data.DefaultCellStyle.Font, sbrush, e.CellBounds.Left, e.CellBounds.Top);
                }
            }
            else
            {
                // All other cells use the grid's own content painting over the background just
                // filled.
                e.PaintContent(e.CellBounds);
            }

            Color color = ColorTranslator.FromHtml("#e2e2e2");
            // Only the right edge gets a 1 px #e2e2e2 line, so cells show vertical separators and
            // no horizontal ones.
            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, color, 0, ButtonBorderStyle.None,//左边
            color, 0, ButtonBorderStyle.None,//上边
            color, 1, ButtonBorderStyle.Solid,//右边
            color, 0, ButtonBorderStyle.None);//下边
        }

        private void DGV_Main_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, DGV_Data.ClientRectangle, Color.Transparent, 1, ButtonBorderStyle.None, //左边
                            Color.Transparent, 1, ButtonBorderStyle.None,//上边
                            Color.Transparent, 1, ButtonBorderStyle.None,//右边
                            Color.Transparent, 1, ButtonBorderStyle.None);//底边
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }
        string getDisplayTime(long second)
        {
            // Zero seconds is drawn as a blank cell, not as 0秒.
            if (second == 0)
            {
                return string.Empty;
            }
            // Values below 60 show as seconds only, for example 45秒; a negative value also lands
            // here.
            if (second < 60)
            {
                return string.Format("{0}秒", second);
            }
            else
            {
                // From 60 seconds up, shows whole minutes and the remaining seconds; for example,
                // 135 becomes 2分15秒 and 3600 becomes 60分0秒, since there is no hour unit.
                return string.Format("{0}分{1}秒", second / 60, second % 60);
            }
        }
        #endregion
    }
}
