/*
 * Shows history sessions one page at a time, filtered by the current filter, next to the chat
 * transcript of the selected session. LoadPage runs the query through DoAsyncTask and then rebinds
 * the grid, page label and paging buttons inside RunOnControlThread. The filter and paging buttons
 * change _filter or _pageNum first and then call LoadPage. Selecting a row reads the AppID,
 * SessionID and ClientID cells and loads that session's HTML in the same two-step way. The page
 * fields are written by the query and read when the controls are refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.CommunicationBLL.Manage;
using MineTec.ReportModel.FilterParam;
using MineTec.WeiXinModel.MessageModel;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 历史记录模块：按筛选条件分页显示历史会话，选中一个会话时显示它的聊天记录
    /// </summary>
    public class HistoryMainForm : DockerForm
    {
        /// <summary>
        /// A single manager instance that runs the page queries, clones the filter for the dialog
        /// and renders the session HTML.
        /// </summary>
        HistoryManager historyManager = HistoryManager.CreateInstance();

        /// <summary>
        /// 当前的筛选条件
        /// </summary>
        WeiXinHistoryFilterParam _filter = new WeiXinHistoryFilterParam();

        /// <summary>
        /// Current page, counted from 1. _pageTotal and _totalCount are filled by the out
        /// parameters of GetViewByFilter on each load.
        /// </summary>
        int _pageNum = 1;
        int _pageTotal = 0;
        int _totalCount = 0;

        /// <summary>
        /// 会话列表中显示的列
        /// </summary>
        static readonly Dictionary<string, string> ShowColumns = new Dictionary<string, string>
        {
            { "ClientName", "访客名称" },
            { "AppName", "公众号名称" },
            { "UserName", "接待客服" },
            { "StartTime", "开始时间" },
            { "Duration", "持续时间" },
            { "SessionSource", "会话来源" }
        };

        private IContainer components = null;
        private Panel Pan_Tool;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Filter;
        private Minetec.BaseUI.BaseControl.DZButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NPage;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Page;
        private SplitContainer Spl_Main;
        private DataGridView DGV_Session;
        private Controls.DZWebBrowser Web_ChatContent;

        public HistoryMainForm()
        {
            InitializeComponent();
            // The list is always a session view; the filter dialog handler sets this again after
            // every change.
            _filter.ViewType = WeiXinHistoryViewTypeOption.SessionView;
            this.Load += HistoryMainForm_Load;
            this.Btn_Filter.Click += Btn_Filter_Click;
            this.Btn_PPage.Click += Btn_PPage_Click;
            this.Btn_NPage.Click += Btn_NPage_Click;
            this.DGV_Session.SelectionChanged += DGV_Session_SelectionChanged;
        }

        private void HistoryMainForm_Load(object sender, EventArgs e)
        {
            LoadPage();
        }

        /// <summary>
        /// 按当前的筛选条件和页码加载历史会话
        /// </summary>
        private void LoadPage()
        {
            MineTec.ShellBLL.Task.DoAsyncTask(() =>
            {
                // The out parameters write _pageTotal and _totalCount directly from inside the
                // task, before the UI step reads them.
                DataTable table = historyManager.GetViewByFilter(_filter, WeiXinHistoryViewTypeOption.SessionView, _pageNum, out _pageTotal, out _totalCount);
                MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                {
                    this.DGV_Session.DataSource = table;
                    foreach (DataGridViewColumn column in this.DGV_Session.Columns)
                    {
                        // Only columns named in ShowColumns are shown. AppID, SessionID and
                        // ClientID stay hidden, but they remain in the table, and the selection
                        // handler reads them by name.
                        column.Visible = ShowColumns.ContainsKey(column.Name);
                        if (column.Visible)
                        {
                            column.HeaderText = ShowColumns[column.Name];
                        }
                    }
                    // With no results _pageTotal is 0, so the label reads "第 0/0 页  共 0 条"; on
                    // page 2 of 3 it reads "第 2/3 页".
                    this.Lab_Page.Text = string.Format("第 {0}/{1} 页  共 {2} 条", _pageTotal == 0 ? 0 : _pageNum, _pageTotal, _totalCount);
                    this.Btn_PPage.Enabled = _pageNum > 1;
                    // When _pageTotal is 0 or 1, both paging buttons end up disabled.
                    this.Btn_NPage.Enabled = _pageNum < _pageTotal;
                });
            }, this.DGV_Session, "   加载中，请稍候...");
        }

        /// <summary>
        /// 打开筛选窗口，确认后从第一页重新加载
        /// </summary>
        private void Btn_Filter_Click(object sender, EventArgs e)
        {
            // The dialog gets a clone, so cancelling it leaves _filter untouched.
            HistoryFilterFormOld filterForm = new HistoryFilterFormOld(historyManager.CloneFilter(_filter), historyManager);
            if (filterForm.ShowDialog(this) == DialogResult.OK)
            {
                _filter = filterForm.HistoryFilter;
                _filter.ViewType = WeiXinHistoryViewTypeOption.SessionView;
                // A new filter can change the page count, so loading starts again from page 1.
                _pageNum = 1;
                LoadPage();
            }
        }

        private void Btn_PPage_Click(object sender, EventArgs e)
        {
            // Keeps _pageNum at 1 or above even if the click arrives while the button state is out
            // of date.
            if (_pageNum > 1)
            {
                _pageNum--;
                LoadPage();
            }
        }

        private void Btn_NPage_Click(object sender, EventArgs e)
        {
            if (_pageNum < _pageTotal)
            {
                _pageNum++;
                LoadPage();
            }
        }

        /// <summary>
        /// 显示选中会话的聊天记录
        /// </summary>
        private void DGV_Session_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged also fires with no row selected, for example while the grid is
            // being rebound, so there is nothing to load then.
            if (this.DGV_Session.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow selectedRow = this.DGV_Session.SelectedRows[0];
            // The bound table must have the columns AppID, SessionID and ClientID. A DBNull cell
            // turns into an empty string here.
            string appID = selectedRow.Cells["AppID"].Value.ToString();
            string sessionID = selectedRow.Cells["SessionID"].Value.ToString();
            string clientID = selectedRow.Cells["ClientID"].Value.ToString();
            // The IDs are copied into locals before the task starts, so the task never reads the
            // grid.
            MineTec.ShellBLL.Task.DoAsyncTask(() =>
            {
                WeiXinHistorySessionInFo sessionInfo = HistoryManager.GetWeiXinSessionByID(appID, sessionID, clientID, false);
                // When no session is found, a plain message is shown in place of the transcript.
                string htmlToShow = sessionInfo == null ? "    此会话没有聊天记录" : historyManager.GetSessionHtml(sessionInfo, true);
                MineTec.ShellBLL.Task.RunOnControlThread(this, () =>
                {
                    this.Web_ChatContent.HtmlContent = htmlToShow;
                });
            }, this.Web_ChatContent, "   加载中，请稍候...");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what the designer adds; it stays null when nothing was added.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Tool = new System.Windows.Forms.Panel();
            this.Btn_Filter = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Page = new Minetec.BaseUI.BaseControl.DZLable();
            this.Spl_Main = new System.Windows.Forms.SplitContainer();
            this.DGV_Session = new System.Windows.Forms.DataGridView();
            this.Web_ChatContent = new MineTec.CommunicationModule.Controls.DZWebBrowser();
            this.Pan_Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spl_Main)).BeginInit();
            this.Spl_Main.Panel1.SuspendLayout();
            this.Spl_Main.Panel2.SuspendLayout();
            this.Spl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Session)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_Tool
            // 
            this.Pan_Tool.BackColor = System.Drawing.Color.White;
            this.Pan_Tool.Controls.Add(this.Lab_Page);
            this.Pan_Tool.Controls.Add(this.Btn_NPage);
            this.Pan_Tool.Controls.Add(this.Btn_PPage);
            this.Pan_Tool.Controls.Add(this.Btn_Filter);
            this.Pan_Tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pan_Tool.Name = "Pan_Tool";
            this.Pan_Tool.Size = new System.Drawing.Size(900, 40);
            // 
            // Btn_Filter
            // 
            this.Btn_Filter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Filter.FlatAppearance.BorderSize = 0;
            this.Btn_Filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Filter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Filter.ForeColor = System.Drawing.Color.White;
            this.Btn_Filter.Location = new System.Drawing.Point(10, 7);
            this.Btn_Filter.Name = "Btn_Filter";
            this.Btn_Filter.Size = new System.Drawing.Size(80, 26);
            this.Btn_Filter.TabStop = false;
            this.Btn_Filter.Text = "筛选";
            this.Btn_Filter.UseVisualStyleBackColor = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.FlatAppearance.BorderSize = 0;
            this.Btn_PPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPage.Location = new System.Drawing.Point(100, 7);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(60, 26);
            this.Btn_PPage.TabStop = false;
            this.Btn_PPage.Text = "上一页";
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.FlatAppearance.BorderSize = 0;
            this.Btn_NPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPage.Location = new System.Drawing.Point(165, 7);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(60, 26);
            this.Btn_NPage.TabStop = false;
            this.Btn_NPage.Text = "下一页";
            // 
            // Lab_Page
            // 
            this.Lab_Page.AutoSize = true;
            this.Lab_Page.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Page.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Page.Location = new System.Drawing.Point(235, 12);
            this.Lab_Page.Name = "Lab_Page";
            // 
            // Spl_Main
            // 
            this.Spl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spl_Main.Name = "Spl_Main";
            this.Spl_Main.Panel1.Controls.Add(this.DGV_Session);
            this.Spl_Main.Panel2.Controls.Add(this.Web_ChatContent);
            this.Spl_Main.Size = new System.Drawing.Size(900, 560);
            this.Spl_Main.SplitterDistance = 500;
            // 
            // DGV_Session
            // 
            this.DGV_Session.AllowUserToAddRows = false;
            this.DGV_Session.AllowUserToDeleteRows = false;
            this.DGV_Session.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Session.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_Session.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Session.MultiSelect = false;
            this.DGV_Session.Name = "DGV_Session";
            this.DGV_Session.ReadOnly = true;
            this.DGV_Session.RowHeadersVisible = false;
            this.DGV_Session.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Web_ChatContent
            // 
            this.Web_ChatContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Web_ChatContent.Name = "Web_ChatContent";
            // 
            // HistoryMainForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.Spl_Main);
            this.Controls.Add(this.Pan_Tool);
            this.Name = "HistoryMainForm";
            this.Text = "历史记录";
            this.Pan_Tool.ResumeLayout(false);
            this.Pan_Tool.PerformLayout();
            this.Spl_Main.Panel1.ResumeLayout(false);
            this.Spl_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spl_Main)).EndInit();
            this.Spl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Session)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
