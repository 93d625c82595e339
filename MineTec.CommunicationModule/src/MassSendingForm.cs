/*
 * Shows a paged list of mass-message tasks with a detail pane, and switches between three tab
 * views: the mass view (either a create panel or the task list), an order-invitation view and an
 * auto view, the last two built on first use. BeginSearch copies the search keyword into the
 * shared paging parameter, fetches a page on a pool thread and hands the result back to the UI
 * thread with Invoke, where the grid is bound and the pager updated. Selecting exactly one row
 * calls LoadTaskDetails, which fetches that task's per-app sub-tasks and previews the message of
 * the first one by its type. While a search runs, the detail handler is unhooked from
 * SelectionChanged.
 */
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationModule.Controls;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using MineTec.WeiXinModel.ReturnModel;
using MineTec.WeiXinModel;
using Newtonsoft.Json;
using MineTec.WeiXinModel.MessageModel.MessageTemplateModel;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.CompanyModel;

namespace MineTec.CommunicationModule
{
    /// <summary>
    /// Dockable form. The create panel and the two lazily built views are placed over the same area
    /// as the list and details, and a view is chosen by toggling Visible and z-order, not by adding
    /// and removing controls.
    /// </summary>
    public class MassSendingForm : DockerForm
    {
        /// <summary>
        /// Page count from the last successful search. The last-page link jumps here, and
        /// UpdatePageState compares the current index against it.
        /// </summary>
        private int _totalPage;

        /// <summary>
        /// Serves both the paged task query (run off the UI thread) and the sub-task query in
        /// LoadTaskDetails (run on the UI thread).
        /// </summary>
        MassMessageManager _massMessageManager = new MassMessageManager();
        /// <summary>
        /// Created on the first Btn_Order_Click and then kept, so later clicks only toggle its
        /// visibility.
        /// </summary>
        MineTec.CommunicationModule.Controls.InventTaskView _orderInventView;
        /// <summary>
        /// Created on the first Btn_AutoMass_Click and then kept.
        /// </summary>
        MineTec.CommunicationModule.AutoMassInvent.AutoMassInventPanel _autoMassInventPanel;
        /// <summary>
        /// The one paging state shared by all searches. Page links, keyword search and task
        /// creation change PageIndex, and BeginSearch writes Content and passes this same instance
        /// to the background query.
        /// </summary>
        PagingParam _pagingParam = new PagingParam();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BorderPanel borderPanel2;
        private BorderPanel borderPanel3;
        private BorderPanel Pan_MessageContent;
        private BorderPanel borderPanel5;
        private BorderPanel Pan_AppList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label Lab_TaskName;
        private System.Windows.Forms.Label Lab_FilterText;
        private System.Windows.Forms.Label Lab_SendTime;
        private DZButton Btn_CreateTask;
        private MineTec.BaseUI.BaseControl.SearchBox Sbx_Keyword;
        private System.Windows.Forms.Panel Pan_PagerControls;
        private System.Windows.Forms.LinkLabel Btn_LPage;
        private System.Windows.Forms.LinkLabel Btn_NPage;
        private System.Windows.Forms.LinkLabel Btn_PPage;
        private System.Windows.Forms.LinkLabel Btn_FPage;
        private DZLable Lab_PageState;
        private System.Windows.Forms.DataGridView Dgv_Tasks;
        private System.Windows.Forms.Label Lab_Waiting;
        private System.Windows.Forms.DataGridView Dgv_SubTasks;
        private MineTec.CommunicationModule.Controls.MessageEditor Msg_Content;
        private DZButton Btn_Order;
        private DZButton Btn_Mass;
        private BorderPanel Pan1;
        private BorderPanel Pan2;
        private DZButton Btn_Refresh;
        private BorderPanel Pan3;
        private DZButton Btn_AutoMass;
        private MineTec.CommunicationModule.MassInvent.MassInventPanel massInventPanel1;
        private BorderPanel borderPanel4;
        private DZStrButton Btn_ListView;
        private DZStrButton Btn_CreatNew;
        private System.Windows.Forms.Label label6;
        private BorderPanel Border_Search;
        private BorderPanel borderPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstimateCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SentCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TitleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatorColumn;

        /// <summary>
        /// Handlers are wired before the first BeginSearch because that search finishes on another
        /// thread and then calls into them. The page size is fixed at 30 rows, starting on page 1.
        /// </summary>
        public MassSendingForm()
        {
            InitializeComponent();
            this.Load += MassSendingForm_Load;

            this.Btn_CreateTask.Click += Btn_CreateTask_Click;

            Dgv_Tasks.AutoGenerateColumns = false;
            this.Btn_Mass.Click += new EventHandler(Btn_Mass_Click);
            Btn_Order.Click += Btn_Order_Click;
            this.Btn_AutoMass.Click += new EventHandler(Btn_AutoMass_Click);
            this.Btn_FPage.Click += Btn_Page_Click;
            this.Btn_PPage.Click += Btn_Page_Click;
            this.Btn_NPage.Click += Btn_Page_Click;
            this.Btn_LPage.Click += Btn_Page_Click;
            Btn_Refresh.Click += Btn_Refresh_Click;

            this.Sbx_Keyword.Search += Sbx_Keyword_Search;
            Dgv_Tasks.SelectionChanged += DGV_Tasks_SelectionChanged;
            Dgv_Tasks.CellFormatting += Dgv_Tasks_CellFormatting;

            Dgv_SubTasks.AutoGenerateColumns = false;

            _pagingParam.PageIndex = 1;
            _pagingParam.PageSize = 30;

            Msg_Content.EnterPreviewState("#F5F7FB");

            // Starts loading the first page during construction, before Load. BeginSearch creates
            // the handle itself if needed so that the later Invoke can succeed.
            BeginSearch();

            // The auto tab (Pan3) stays visible only if the user has this function code and is
            // also an admin. Failing either check hides it.
            if (!AuthMange.CheckAuthFuncCode(FuncCodeRefer.FW0002))
            {
                this.Pan3.Visible = false;
            }
            if (!ShellBllGlobal.IsAdmin())
            {
                this.Pan3.Visible = false;
            }

            Btn_CreatNew.Click += Btn_CreatNew_Click;
            Btn_ListView.Click += Btn_ListView_Click;
            // Starts the mass view on the create panel. Btn_Mass_Click later reads the link colour
            // set here to remember which sub-view was active.
            Btn_CreatNew_Click(null, null);

            this.massInventPanel1.TaskCreated += new EventHandler(MassInventPanel1_TaskCreated);
        }

        /// <summary>
        /// After the create panel reports a new task, switch to the list and reload it so the new
        /// task appears.
        /// </summary>
        void MassInventPanel1_TaskCreated(object sender, EventArgs e)
        {
            Btn_ListView_Click(null, null);
            Btn_Refresh_Click(null, null);
        }

        /// <summary>
        /// List sub-view: shows the search box and refresh button, marks the list link as active,
        /// and hides the create panel so the split container behind it shows.
        /// </summary>
        void Btn_ListView_Click(object sender, EventArgs e)
        {
            this.Border_Search.Visible = this.Btn_Refresh.Visible = true;
            this.Btn_ListView.LinkColor = ColorTranslator.FromHtml("#00a8ff");
            this.Btn_CreatNew.LinkColor = ColorTranslator.FromHtml("#333333");

            massInventPanel1.Visible = false;
        }

        /// <summary>
        /// Create sub-view: hides the search and refresh controls, marks the create link as active,
        /// and raises the create panel above the list. Layout is suspended around the change.
        /// </summary>
        void Btn_CreatNew_Click(object sender, EventArgs e)
        {
            this.Border_Search.Visible = this.Btn_Refresh.Visible = false;
            this.Btn_ListView.LinkColor = ColorTranslator.FromHtml("#333333");
            this.Btn_CreatNew.LinkColor = ColorTranslator.FromHtml("#00a8ff");

            this.massInventPanel1.SuspendLayout();
            this.massInventPanel1.Visible = true;
            this.massInventPanel1.BringToFront();
            this.massInventPanel1.ResumeLayout();
        }

        void Btn_Refresh_Click(object sender, EventArgs e)
        {
            this.BeginSearch();
        }

        /// <summary>
        /// With module rights, the form opens on the mass tab. Without them, the mass tab button
        /// (Pan1) is hidden, the order tab button is moved to the left edge and the order view is
        /// opened instead.
        /// </summary>
        void MassSendingForm_Load(object sender, EventArgs e)
        {
            if (AuthMange.CheckModuleAuth("MineTec.CommunicationModule.MassSendingForm"))
            {
                Btn_Mass_Click(null, null);
            }
            else
            {
                Pan2.Left = 10;
                Pan1.Visible = false;
                Btn_Order_Click(null, null);
            }
        }

        /// <summary>
        /// Builds the order view once, sized to cover the toolbar row and the split container
        /// (split height plus toolbar height) and anchored on all sides so it resizes with the
        /// form. It then hides the other views and highlights this tab.
        /// </summary>
        void Btn_Order_Click(object sender, EventArgs e)
        {
            if (this._orderInventView == null)
            {
                _orderInventView = new Controls.InventTaskView();
                _orderInventView.Top = this.borderPanel4.Top;
                _orderInventView.Left = splitContainer1.Left;
                _orderInventView.Height = splitContainer1.Height + this.borderPanel4.Height;
                _orderInventView.Width = splitContainer1.Width;
                _orderInventView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Controls.Add(_orderInventView);

                _orderInventView.BringToFront();
            }
            if (this._autoMassInventPanel != null)
            {
                this._autoMassInventPanel.Visible = false;
            }
            massInventPanel1.Visible = false;
            _orderInventView.Visible = true;

            // The active tab takes its border colour as background with white text; the other two
            // tabs are reset to grey text on a transparent background.
            this.Btn_Order.BackColor = this.Btn_Order.FlatAppearance.BorderColor;
            this.Btn_Order.ForeColor = Color.White;


            this.Btn_Mass.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_Mass.BackColor = Color.Transparent;

            this.Btn_AutoMass.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_AutoMass.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hides the order and auto views and then reopens whichever mass sub-view was last active.
        /// The create link's active colour is the only record of that choice.
        /// </summary>
        void Btn_Mass_Click(object sender, EventArgs e)
        {
            if (this._orderInventView != null)
            {
                this._orderInventView.Visible = false;
            }
            if (this._autoMassInventPanel != null)
            {
                this._autoMassInventPanel.Visible = false;
            }

            this.Btn_Mass.BackColor = this.Btn_Order.FlatAppearance.BorderColor;
            this.Btn_Mass.ForeColor = Color.White;

            this.Btn_Order.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_Order.BackColor = Color.Transparent;

            this.Btn_AutoMass.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_AutoMass.BackColor = Color.Transparent;
            // Compares against the same colour Btn_CreatNew_Click assigns, so a change to one
            // colour string must be made in both places.
            if (Btn_CreatNew.LinkColor == ColorTranslator.FromHtml("#00a8ff"))
            {
                Btn_CreatNew_Click(null, null);
            }
            else
            {
                Btn_ListView_Click(null, null);
            }
        }

        /// <summary>
        /// Same lazy build and overlay geometry as Btn_Order_Click, for the auto view.
        /// </summary>
        void Btn_AutoMass_Click(object sender, EventArgs e)
        {
            if (this._autoMassInventPanel == null)
            {
                this._autoMassInventPanel = new AutoMassInvent.AutoMassInventPanel();
                this._autoMassInventPanel.Top = this.borderPanel4.Top;
                this._autoMassInventPanel.Left = splitContainer1.Left;
                this._autoMassInventPanel.Height = splitContainer1.Height + this.borderPanel4.Height;
                this._autoMassInventPanel.Width = splitContainer1.Width;
                this._autoMassInventPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Controls.Add(_autoMassInventPanel);

                this._autoMassInventPanel.BringToFront();
            }
            if (this._orderInventView != null)
            {
                this._orderInventView.Visible = false;
            }
            massInventPanel1.Visible = false;
            this._autoMassInventPanel.Visible = true;

            this.Btn_AutoMass.BackColor = this.Btn_Order.FlatAppearance.BorderColor;
            this.Btn_AutoMass.ForeColor = Color.White;


            this.Btn_Mass.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_Mass.BackColor = Color.Transparent;

            this.Btn_Order.ForeColor = ColorTranslator.FromHtml("#666");
            this.Btn_Order.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Only "StartMassMessageTask" is handled. A GuestFileterParam sends the filter straight
        /// into the filter form's next step; any other parameter opens the filter form modally. In
        /// both cases the list goes back to page 1 and reloads.
        /// </summary>
        public override void ExecuteCommand(string command, object parameter)
        {
            if (command == "StartMassMessageTask")
            {
                var f = new MassSendingFilterForm();
                if (parameter is GuestFileterParam)
                {
                    var fileterparam = (GuestFileterParam)parameter;
                    f.SetFilterAndMoveNext(fileterparam);
                }
                else
                {
                    f.ShowDialog(this);
                    f.Dispose();
                }
                _pagingParam.PageIndex = 1;
                BeginSearch();

            }
        }
        /// <summary>
        /// Turns raw bound values into display text. If conversion throws, FormattingApplied is
        /// false and the grid shows the raw value.
        /// </summary>
        void Dgv_Tasks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv.Columns[e.ColumnIndex].DataPropertyName == "Status")
            {
                try
                {
                    // Status true shows the completed caption; false shows the in-progress caption
                    // in red. A null Status converts to false.
                    if (Convert.ToBoolean(e.Value))
                    {
                        e.Value = "发送完成";
                    }
                    else
                    {
                        e.Value = "发送中";
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    e.FormattingApplied = true;
                }
                catch
                {
                    e.FormattingApplied = false;
                }
            }
            if (dgv.Columns[e.ColumnIndex].DataPropertyName == "CreateUserID")
            {
                try
                {
                    // Looks up the creator's user name by ID for each formatted cell. A null value
                    // or a failed lookup throws and is caught below.
                    var userName = ShellBllGlobal.GetUserInfoByUserID(e.Value.ToString()).UserName;
                    e.Value = userName;
                    e.FormattingApplied = true;
                }
                catch
                {
                    e.FormattingApplied = false;
                }
            }
        }
        /// <summary>
        /// Collapses the right-hand detail panel of the split container.
        /// </summary>
        void HideDetails()
        {
            this.splitContainer1.Panel2Collapsed = true;
        }
        /// <summary>
        /// Details are shown only for exactly one selected row bound to a CustomMassTaskInFo. No
        /// selection, more than one row or a different bound type collapses the pane. BeginSearch
        /// also calls this with null arguments once a page is bound.
        /// </summary>
        void DGV_Tasks_SelectionChanged(object sender, EventArgs e)
        {
            if (Dgv_Tasks.SelectedRows.Count != 1)
            {
                HideDetails();
                return;
            }

            var task = Dgv_Tasks.SelectedRows[0].DataBoundItem as CustomMassTaskInFo;
            if (task == null)
            {
                HideDetails();
                return;
            }

            this.LoadTaskDetails(task);
        }
        void Sbx_Keyword_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            _pagingParam.PageIndex = 1;
            BeginSearch();
        }
        /// <summary>
        /// Tells the four pager links apart by their Text captions from InitializeComponent, so
        /// renaming a caption breaks its case. UpdatePageState disables links that would step
        /// outside 1 to the page total.
        /// </summary>
        private void Btn_Page_Click(object sender, EventArgs e)
        {
            string text = ((LinkLabel)sender).Text;
            switch (text)
            {
                case "首页":
                    this._pagingParam.PageIndex = 1;
                    break;
                case "上一页":
                    this._pagingParam.PageIndex--;
                    break;
                case "下一页":
                    this._pagingParam.PageIndex++;
                    break;
                case "末页":
                    this._pagingParam.PageIndex = this._totalPage;
                    break;
            }
            BeginSearch();
        }
        /// <summary>
        /// Reloads from page 1 only if the filter dialog returns OK; the dialog is disposed either
        /// way.
        /// </summary>
        void Btn_CreateTask_Click(object sender, EventArgs e)
        {
            var f = new MassSendingFilterForm();
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                _pagingParam.PageIndex = 1;
                BeginSearch();
            }
            f.Dispose();
        }

        /// <summary>
        /// Stretches the app-list panel to fill the height left over in its parent after its
        /// siblings. Example: a parent 586 high with siblings of 50, 81, 149 and 50 gives 586 − 330
        /// = 256. The field is null until InitializeComponent creates it, which is what the null
        /// check guards.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            var p = Pan_AppList;
            if (p != null)
            {
                this.SuspendLayout();
                p.Height = p.Parent.Height;
                foreach (var c in p.Parent.Controls)
                {
                    if (p != c)
                        p.Height -= (c as Control).Height;
                }
                this.ResumeLayout();
            }
        }
        /// <summary>
        /// Runs the query asynchronously through the delegate's BeginInvoke. The setup below runs
        /// first on the UI thread: it collapses details, shows the loading label, hides the grid
        /// and unhooks the selection handler so that rebinding does not load details from a
        /// half-updated grid.
        /// </summary>
        void BeginSearch()
        {
            Action<PagingParam> searchAction = (p) =>
            {
                try
                {
                    // Runs off the UI thread; every control access is routed through Invoke below.
                    var presult = _massMessageManager.GetMassMessageTasks(p);
                    var tasks = new List<CustomMassTaskInFo>();
                    tasks.ToDecode(presult.Content);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        Dgv_Tasks.DataSource = tasks;
                        Lab_Waiting.Hide();
                        Dgv_Tasks.Show();
                        // Removing the handler before adding it leaves exactly one subscription,
                        // even when searches overlap.
                        Dgv_Tasks.SelectionChanged -= DGV_Tasks_SelectionChanged;
                        Dgv_Tasks.SelectionChanged += DGV_Tasks_SelectionChanged;
                        splitContainer1.Panel2Collapsed = false;
                        this.UpdatePageState(presult.PageTotal, presult.TotalCount);
                        // Rebinding can leave a row selected without the handler having run, so
                        // details for the current selection are loaded explicitly here.
                        DGV_Tasks_SelectionChanged(null, null);
                    }));
                }
                catch
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Lab_Waiting.Hide();
                        Dgv_Tasks.Show();
                        Dgv_Tasks.SelectionChanged -= DGV_Tasks_SelectionChanged;
                        Dgv_Tasks.SelectionChanged += DGV_Tasks_SelectionChanged;
                    }));
                }
            };

            _pagingParam.Content = Sbx_Keyword.Keyword;
            this.splitContainer1.Panel2Collapsed = true;
            this.MoveToCenter(Lab_Waiting);
            Dgv_Tasks.Hide();
            this.Dgv_Tasks.SelectionChanged -= DGV_Tasks_SelectionChanged;
            // Invoke needs a window handle, and BeginSearch can run from the constructor before
            // one exists.
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
            searchAction.BeginInvoke(_pagingParam, null, null);
        }
        /// <summary>
        /// Example: page 1 of 3 disables first and previous and leaves next and last enabled; page
        /// 3 of 3 disables next and last. With 0 pages, index 1 meets both conditions, so all four
        /// links are disabled.
        /// </summary>
        private void UpdatePageState(int totalPage, int totalCount)
        {
            this._totalPage = totalPage;
            this.Lab_PageState.Text = string.Format("第{0}/{1}页  共{2}个任务", this._pagingParam.PageIndex, totalPage, totalCount);
            this.Btn_FPage.Enabled = true;
            this.Btn_PPage.Enabled = true;
            this.Btn_NPage.Enabled = true;
            this.Btn_LPage.Enabled = true;
            if (this._pagingParam.PageIndex <= 1)
            {
                this.Btn_FPage.Enabled = false;
                this.Btn_PPage.Enabled = false;
            }
            if (this._pagingParam.PageIndex >= totalPage)
            {
                this.Btn_NPage.Enabled = false;
                this.Btn_LPage.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the name, send-time-plus-status and filter labels. Sub-tasks are fetched with the
        /// task ID and the year of its creation time.
        /// </summary>
        void LoadTaskDetails(CustomMassTaskInFo task)
        {
            this.Lab_TaskName.Text = task.Title;
            this.Lab_SendTime.Text = task.StartTime.ToString("yyyy-MM-dd HH:mm:ss");
            this.Lab_FilterText.Text = task.FilterRemark;
            this.Lab_SendTime.Text += task.Status ? "  已完成" : "  发送中";
            var tasks = _massMessageManager.GetWeiXinTasks(task.ID, task.CreateTime.Year);

            // Overwrites each sub-task's AppID with the app's display name in place, because the
            // app column of the sub-task grid is bound to the AppID property.
            foreach (CustomWeiXinMassMessageInFo t in tasks)
            {
                t.AppID = WeiXinInfoManager.CreateInstance().GetAppNameById(t.AppID);
            }
            Dgv_SubTasks.DataSource = tasks;

            this.Msg_Content.Clear();

            // Only the first sub-task's message is previewed. An empty list, empty content or any
            // exception while decoding or loading media leaves the editor cleared.
            if (tasks != null && tasks.Count != 0)
            {
                CustomWeiXinMassMessageInFo mass = tasks[0];
                UploadMediaReturn mediModel = new UploadMediaReturn();
                if (!string.IsNullOrEmpty(mass.MessageContent))
                {
                    try
                    {
                        switch (mass.MsgType)
                        {
                            case MsgTypeOption.text:
                                if (!string.IsNullOrEmpty(mass.MessageContent))
                                {
                                    mass.MessageContent = ConvertWeiXinMessage.ReplaceWXSymbol(mass.MessageContent);
                                }
                                Msg_Content.HtmlText = mass.MessageContent;
                                break;
                            case MsgTypeOption.image:
                                mediModel.ToDecode(mass.MessageContent);

                                // Uses the parent task's AppID; the sub-task's AppID now holds a
                                // display name after the loop above.
                                string localUrl = DownloadManager.GetImgByKey(task.AppID, mediModel.Key);
                                Msg_Content.AddImgToEditor(localUrl);
                                break;
                            case MsgTypeOption.voice:
                                mediModel.ToDecode(mass.MessageContent);
                                string voiceurl = DownloadManager.GetVoiceByKey(task.AppID, mediModel.Key);
                                Msg_Content.AddVoiceToEditor(voiceurl);
                                break;
                            case MsgTypeOption.video:
                                // Decodes the stored video template, re-serializes it as the
                                // material Content and uses its title as MediaID. The editor's
                                // AppID is set before adding the media.
                                VideoMessageTemplateModel vmtm = new VideoMessageTemplateModel();
                                vmtm.ToDecode(mass.MessageContent);
                                var content = JsonConvert.SerializeObject(vmtm);
                                var videoInfo = new WeiXinMaterialInFo
                                {
                                    MediaID = vmtm.Title,
                                    Content = content,
                                    MaterialUrl = string.Empty,
                                    MaterialType = MaterialTypeOption.video
                                };
                                Msg_Content.AppID = task.AppID;
                                Msg_Content.AddMediaToEditor(videoInfo);

                                break;
                            case MsgTypeOption.news:
                                var news = new WeiXinMaterialInFo
                                {
                                    MaterialType = MaterialTypeOption.image,
                                    Content = mass.MessageContent
                                };

                                Msg_Content.AddMediaToEditor(news);
                                break;
                            case MsgTypeOption.miniprogrampage:
                                var smallPage = new WeiXinMaterialInFo
                                {
                                    MaterialType = MaterialTypeOption.other,
                                    Content = mass.MessageContent
                                };
                                Msg_Content.AddMediaToEditor(smallPage);
                                break;
                        }
                    }
                    catch
                    {
                        this.Msg_Content.Clear();
                    }
                }
                else
                {
                    this.Msg_Content.Clear();
                }
            }
            else
            {
                this.Msg_Content.Clear();
            }
            // The detail pane is expanded even when the preview is empty.
            this.splitContainer1.Panel2Collapsed = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a toolbar row (borderPanel4) above a split container with the task grid and
        /// pager on the left and a fixed-width detail column on the right. The create panel
        /// (massInventPanel1) sits over the same area as the split container, and the three tab
        /// buttons are wrapped in bordered panels Pan1 to Pan3.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Lab_Waiting = new System.Windows.Forms.Label();
            this.Pan_PagerControls = new System.Windows.Forms.Panel();
            this.Btn_LPage = new System.Windows.Forms.LinkLabel();
            this.Btn_NPage = new System.Windows.Forms.LinkLabel();
            this.Btn_PPage = new System.Windows.Forms.LinkLabel();
            this.Btn_FPage = new System.Windows.Forms.LinkLabel();
            this.Lab_PageState = new DZLable();
            this.Dgv_Tasks = new System.Windows.Forms.DataGridView();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.borderPanel2 = new BorderPanel();
            this.Lab_TaskName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.borderPanel3 = new BorderPanel();
            this.Lab_FilterText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Pan_MessageContent = new BorderPanel();
            this.Msg_Content = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.borderPanel5 = new BorderPanel();
            this.Lab_SendTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Pan_AppList = new BorderPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.Dgv_SubTasks = new System.Windows.Forms.DataGridView();
            this.AppNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstimateCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SentCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Refresh = new DZButton();
            this.Sbx_Keyword = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Btn_CreateTask = new DZButton();
            this.Btn_Order = new DZButton();
            this.Btn_Mass = new DZButton();
            this.Pan1 = new BorderPanel();
            this.Pan2 = new BorderPanel();
            this.Pan3 = new BorderPanel();
            this.Btn_AutoMass = new DZButton();
            this.borderPanel4 = new BorderPanel();
            this.borderPanel1 = new BorderPanel();
            this.Border_Search = new BorderPanel();
            this.Btn_ListView = new DZStrButton();
            this.Btn_CreatNew = new DZStrButton();
            this.massInventPanel1 = new MineTec.CommunicationModule.MassInvent.MassInventPanel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Pan_PagerControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Tasks)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.Pan_MessageContent.SuspendLayout();
            this.borderPanel5.SuspendLayout();
            this.Pan_AppList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_SubTasks)).BeginInit();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            this.Pan3.SuspendLayout();
            this.borderPanel4.SuspendLayout();
            this.Border_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 87);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.Lab_Waiting);
            this.splitContainer1.Panel1.Controls.Add(this.Pan_PagerControls);
            this.splitContainer1.Panel1.Controls.Add(this.Dgv_Tasks);
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 586);
            this.splitContainer1.SplitterDistance = 563;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // Lab_Waiting
            // 
            this.Lab_Waiting.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Waiting.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_Waiting.Image = global::MineTec.CommunicationModule.Properties.Resources.NewLoading;
            this.Lab_Waiting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lab_Waiting.Location = new System.Drawing.Point(207, 275);
            this.Lab_Waiting.Name = "Lab_Waiting";
            this.Lab_Waiting.Size = new System.Drawing.Size(195, 50);
            this.Lab_Waiting.TabIndex = 6;
            this.Lab_Waiting.Text = "正在加载中，请稍候...";
            this.Lab_Waiting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lab_Waiting.Visible = false;
            // 
            // Pan_PagerControls
            // 
            this.Pan_PagerControls.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Pan_PagerControls.BackColor = System.Drawing.Color.White;
            this.Pan_PagerControls.Controls.Add(this.Btn_LPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_NPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_PPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_FPage);
            this.Pan_PagerControls.Controls.Add(this.Lab_PageState);
            this.Pan_PagerControls.Location = new System.Drawing.Point(0, 556);
            this.Pan_PagerControls.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_PagerControls.Name = "Pan_PagerControls";
            this.Pan_PagerControls.Size = new System.Drawing.Size(616, 30);
            this.Pan_PagerControls.TabIndex = 4;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_LPage.AutoSize = true;
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_LPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_LPage.Location = new System.Drawing.Point(151, 7);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_LPage.TabIndex = 14;
            this.Btn_LPage.TabStop = true;
            this.Btn_LPage.Text = "末页";
            this.Btn_LPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_NPage.AutoSize = true;
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_NPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_NPage.Location = new System.Drawing.Point(101, 7);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(44, 17);
            this.Btn_NPage.TabIndex = 13;
            this.Btn_NPage.TabStop = true;
            this.Btn_NPage.Text = "下一页";
            this.Btn_NPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_PPage.AutoSize = true;
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_PPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_PPage.Location = new System.Drawing.Point(51, 7);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(44, 17);
            this.Btn_PPage.TabIndex = 12;
            this.Btn_PPage.TabStop = true;
            this.Btn_PPage.Text = "上一页";
            this.Btn_PPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Btn_FPage.AutoSize = true;
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_FPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_FPage.Location = new System.Drawing.Point(13, 7);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_FPage.TabIndex = 11;
            this.Btn_FPage.TabStop = true;
            this.Btn_FPage.Text = "首页";
            this.Btn_FPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Lab_PageState
            // 
            this.Lab_PageState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Lab_PageState.BorderColor = System.Drawing.Color.Empty;
            this.Lab_PageState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_PageState.IsRight = false;
            this.Lab_PageState.Location = new System.Drawing.Point(201, 7);
            this.Lab_PageState.Name = "Lab_PageState";
            this.Lab_PageState.Size = new System.Drawing.Size(368, 17);
            this.Lab_PageState.TabIndex = 7;
            // 
            // Dgv_Tasks
            // 
            this.Dgv_Tasks.AllowUserToAddRows = false;
            this.Dgv_Tasks.AllowUserToDeleteRows = false;
            this.Dgv_Tasks.AllowUserToResizeColumns = false;
            this.Dgv_Tasks.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.Dgv_Tasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_Tasks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Dgv_Tasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Dgv_Tasks.BackgroundColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Dgv_Tasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dgv_Tasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Dgv_Tasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Tasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_Tasks.ColumnHeadersHeight = 30;
            this.Dgv_Tasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_Tasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdColumn,
            this.TitleColumn,
            this.StartTimeColumn,
            this.AppCountColumn,
            this.StatusColumn,
            this.CreatorColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Dgv_Tasks.DefaultCellStyle = dataGridViewCellStyle3;
            this.Dgv_Tasks.EnableHeadersVisualStyles = false;
            this.Dgv_Tasks.GridColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.Dgv_Tasks.Location = new System.Drawing.Point(0, 0);
            this.Dgv_Tasks.Margin = new System.Windows.Forms.Padding(0);
            this.Dgv_Tasks.MultiSelect = false;
            this.Dgv_Tasks.Name = "Dgv_Tasks";
            this.Dgv_Tasks.ReadOnly = true;
            this.Dgv_Tasks.RowHeadersVisible = false;
            this.Dgv_Tasks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Dgv_Tasks.RowTemplate.Height = 28;
            this.Dgv_Tasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Dgv_Tasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Tasks.Size = new System.Drawing.Size(562, 556);
            this.Dgv_Tasks.TabIndex = 3;
            // 
            // IdColumn
            // 
            this.IdColumn.DataPropertyName = "ID";
            this.IdColumn.HeaderText = "编号";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            this.IdColumn.Visible = false;
            // 
            // TitleColumn
            // 
            this.TitleColumn.DataPropertyName = "Title";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.TitleColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.TitleColumn.FillWeight = 142.2256F;
            this.TitleColumn.HeaderText = " 任务名称";
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.ReadOnly = true;
            // 
            // StartTimeColumn
            // 
            this.StartTimeColumn.DataPropertyName = "StartTime";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StartTimeColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.StartTimeColumn.FillWeight = 114.2132F;
            this.StartTimeColumn.HeaderText = "开始时间";
            this.StartTimeColumn.Name = "StartTimeColumn";
            this.StartTimeColumn.ReadOnly = true;
            // 
            // AppCountColumn
            // 
            this.AppCountColumn.DataPropertyName = "AppCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.AppCountColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.AppCountColumn.FillWeight = 81.18709F;
            this.AppCountColumn.HeaderText = "公众号数量";
            this.AppCountColumn.Name = "AppCountColumn";
            this.AppCountColumn.ReadOnly = true;
            // 
            // StatusColumn
            // 
            this.StatusColumn.DataPropertyName = "Status";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StatusColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.StatusColumn.FillWeight = 81.18709F;
            this.StatusColumn.HeaderText = "任务状态";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            // 
            // CreatorColumn
            // 
            this.CreatorColumn.DataPropertyName = "CreateUserID";
            this.CreatorColumn.FillWeight = 81.18709F;
            this.CreatorColumn.HeaderText = "创建人";
            this.CreatorColumn.Name = "CreatorColumn";
            this.CreatorColumn.ReadOnly = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.borderPanel2);
            this.flowLayoutPanel1.Controls.Add(this.borderPanel3);
            this.flowLayoutPanel1.Controls.Add(this.Pan_MessageContent);
            this.flowLayoutPanel1.Controls.Add(this.borderPanel5);
            this.flowLayoutPanel1.Controls.Add(this.Pan_AppList);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(336, 586);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // borderPanel2
            // 
            this.borderPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.borderPanel2.BackColor = System.Drawing.Color.White;
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.borderPanel2.BorderThicknessString = "0, 0, 0, 0";
            this.borderPanel2.Controls.Add(this.Lab_TaskName);
            this.borderPanel2.Controls.Add(this.label2);
            this.borderPanel2.Location = new System.Drawing.Point(0, 0);
            this.borderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Size = new System.Drawing.Size(352, 50);
            this.borderPanel2.TabIndex = 0;
            // 
            // Lab_TaskName
            // 
            this.Lab_TaskName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Lab_TaskName.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            this.Lab_TaskName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_TaskName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_TaskName.Location = new System.Drawing.Point(4, 24);
            this.Lab_TaskName.Name = "Lab_TaskName";
            this.Lab_TaskName.Size = new System.Drawing.Size(348, 26);
            this.Lab_TaskName.TabIndex = 1;
            this.Lab_TaskName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "任务名称";
            // 
            // borderPanel3
            // 
            this.borderPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.borderPanel3.BackColor = System.Drawing.Color.White;
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.borderPanel3.BorderThicknessString = "0, 0, 0, 0";
            this.borderPanel3.Controls.Add(this.Lab_FilterText);
            this.borderPanel3.Controls.Add(this.label3);
            this.borderPanel3.Location = new System.Drawing.Point(0, 50);
            this.borderPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Size = new System.Drawing.Size(352, 81);
            this.borderPanel3.TabIndex = 1;
            // 
            // Lab_FilterText
            // 
            this.Lab_FilterText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Lab_FilterText.AutoEllipsis = true;
            this.Lab_FilterText.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            this.Lab_FilterText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FilterText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_FilterText.Location = new System.Drawing.Point(4, 24);
            this.Lab_FilterText.Name = "Lab_FilterText";
            this.Lab_FilterText.Size = new System.Drawing.Size(348, 52);
            this.Lab_FilterText.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "筛选条件";
            // 
            // Pan_MessageContent
            // 
            this.Pan_MessageContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Pan_MessageContent.BackColor = System.Drawing.Color.White;
            this.Pan_MessageContent.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_MessageContent.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.Pan_MessageContent.BorderThicknessString = "0, 0, 0, 0";
            this.Pan_MessageContent.Controls.Add(this.Msg_Content);
            this.Pan_MessageContent.Controls.Add(this.label4);
            this.Pan_MessageContent.Location = new System.Drawing.Point(0, 131);
            this.Pan_MessageContent.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_MessageContent.Name = "Pan_MessageContent";
            this.Pan_MessageContent.Size = new System.Drawing.Size(352, 149);
            this.Pan_MessageContent.TabIndex = 2;
            // 
            // Msg_Content
            // 
            this.Msg_Content.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.Msg_Content.CanSendFile = false;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Msg_Content.ClientID = null;
            this.Msg_Content.EnableCapture = true;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsEntreReturn = false;
            this.Msg_Content.IsForceInvent = false;
            this.Msg_Content.IsShowTemplate = true;
            this.Msg_Content.IsSingleMaterial = false;
            this.Msg_Content.IsSmallAppMode = false;
            this.Msg_Content.IsTeamwork = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(0, 30);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(352, 119);
            this.Msg_Content.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "消息内容";
            // 
            // borderPanel5
            // 
            this.borderPanel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.borderPanel5.BackColor = System.Drawing.Color.White;
            this.borderPanel5.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel5.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.borderPanel5.BorderThicknessString = "0, 0, 0, 0";
            this.borderPanel5.Controls.Add(this.Lab_SendTime);
            this.borderPanel5.Controls.Add(this.label5);
            this.borderPanel5.Location = new System.Drawing.Point(0, 280);
            this.borderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel5.Name = "borderPanel5";
            this.borderPanel5.Size = new System.Drawing.Size(355, 50);
            this.borderPanel5.TabIndex = 3;
            // 
            // Lab_SendTime
            // 
            this.Lab_SendTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Lab_SendTime.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            this.Lab_SendTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_SendTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Lab_SendTime.Location = new System.Drawing.Point(4, 24);
            this.Lab_SendTime.Name = "Lab_SendTime";
            this.Lab_SendTime.Size = new System.Drawing.Size(351, 26);
            this.Lab_SendTime.TabIndex = 2;
            this.Lab_SendTime.Text = "2016年5月12日 15:32";
            this.Lab_SendTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "发送时间和状态";
            // 
            // Pan_AppList
            // 
            this.Pan_AppList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Pan_AppList.BackColor = System.Drawing.Color.White;
            this.Pan_AppList.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_AppList.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.Pan_AppList.BorderThicknessString = "0, 0, 0, 0";
            this.Pan_AppList.Controls.Add(this.label6);
            this.Pan_AppList.Controls.Add(this.Dgv_SubTasks);
            this.Pan_AppList.Location = new System.Drawing.Point(0, 330);
            this.Pan_AppList.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_AppList.Name = "Pan_AppList";
            this.Pan_AppList.Size = new System.Drawing.Size(355, 250);
            this.Pan_AppList.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(152, 152, 152);
            this.label6.Location = new System.Drawing.Point(4, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = "群发公众号";
            // 
            // Dgv_SubTasks
            // 
            this.Dgv_SubTasks.AllowUserToAddRows = false;
            this.Dgv_SubTasks.AllowUserToDeleteRows = false;
            this.Dgv_SubTasks.AllowUserToResizeColumns = false;
            this.Dgv_SubTasks.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Dgv_SubTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.Dgv_SubTasks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Dgv_SubTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Dgv_SubTasks.BackgroundColor = System.Drawing.Color.White;
            this.Dgv_SubTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dgv_SubTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Dgv_SubTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Dgv_SubTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.Dgv_SubTasks.ColumnHeadersHeight = 30;
            this.Dgv_SubTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_SubTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AppNameColumn,
            this.EstimateCount,
            this.SentCount});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(245, 247, 251);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Dgv_SubTasks.DefaultCellStyle = dataGridViewCellStyle10;
            this.Dgv_SubTasks.EnableHeadersVisualStyles = false;
            this.Dgv_SubTasks.Location = new System.Drawing.Point(1, 33);
            this.Dgv_SubTasks.MultiSelect = false;
            this.Dgv_SubTasks.Name = "Dgv_SubTasks";
            this.Dgv_SubTasks.ReadOnly = true;
            this.Dgv_SubTasks.RowHeadersVisible = false;
            this.Dgv_SubTasks.RowTemplate.Height = 24;
            this.Dgv_SubTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Dgv_SubTasks.Size = new System.Drawing.Size(351, 211);
            this.Dgv_SubTasks.TabIndex = 0;
            // 
            // AppNameColumn
            // 
            this.AppNameColumn.DataPropertyName = "AppID";
            this.AppNameColumn.FillWeight = 165.5544F;
            this.AppNameColumn.HeaderText = "公众号";
            this.AppNameColumn.Name = "AppNameColumn";
            this.AppNameColumn.ReadOnly = true;
            // 
            // EstimateCount
            // 
            this.EstimateCount.DataPropertyName = "FilterCount";
            this.EstimateCount.FillWeight = 80.29388F;
            this.EstimateCount.HeaderText = "发送人数";
            this.EstimateCount.Name = "EstimateCount";
            this.EstimateCount.ReadOnly = true;
            // 
            // SentCount
            // 
            this.SentCount.DataPropertyName = "SentCount";
            this.SentCount.FillWeight = 80.29388F;
            this.SentCount.HeaderText = "成功人数";
            this.SentCount.Name = "SentCount";
            this.SentCount.ReadOnly = true;
            // 
            // Btn_Refresh
            // 
            this.Btn_Refresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_Refresh.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Refresh.FlatAppearance.BorderSize = 0;
            this.Btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Refresh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Refresh.ForeColor = System.Drawing.Color.White;
            this.Btn_Refresh.IsSelected = false;
            this.Btn_Refresh.Location = new System.Drawing.Point(832, 6);
            this.Btn_Refresh.MouseHoverBackground = null;
            this.Btn_Refresh.MousePressedBackground = null;
            this.Btn_Refresh.Name = "Btn_Refresh";
            this.Btn_Refresh.Size = new System.Drawing.Size(56, 29);
            this.Btn_Refresh.TabIndex = 45;
            this.Btn_Refresh.TabStop = false;
            this.Btn_Refresh.Text = "刷新";
            this.Btn_Refresh.UseVisualStyleBackColor = false;
            // 
            // Sbx_Keyword
            // 
            this.Sbx_Keyword.AutoSearch = false;
            this.Sbx_Keyword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Sbx_Keyword.BackColor = System.Drawing.Color.White;
            this.Sbx_Keyword.Hint = "";
            this.Sbx_Keyword.Keyword = "";
            this.Sbx_Keyword.Location = new System.Drawing.Point(1, 1);
            this.Sbx_Keyword.Name = "Sbx_Keyword";
            this.Sbx_Keyword.Size = new System.Drawing.Size(198, 28);
            this.Sbx_Keyword.TabIndex = 21;
            // 
            // Btn_CreateTask
            // 
            this.Btn_CreateTask.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Btn_CreateTask.BackColor = System.Drawing.Color.FromArgb(56, 141, 239);
            this.Btn_CreateTask.FlatAppearance.BorderSize = 0;
            this.Btn_CreateTask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CreateTask.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_CreateTask.ForeColor = System.Drawing.Color.White;
            this.Btn_CreateTask.IsSelected = false;
            this.Btn_CreateTask.Location = new System.Drawing.Point(521, 4);
            this.Btn_CreateTask.MouseHoverBackground = null;
            this.Btn_CreateTask.MousePressedBackground = null;
            this.Btn_CreateTask.Name = "Btn_CreateTask";
            this.Btn_CreateTask.Size = new System.Drawing.Size(100, 30);
            this.Btn_CreateTask.TabIndex = 20;
            this.Btn_CreateTask.TabStop = false;
            this.Btn_CreateTask.Text = "新建任务";
            this.Btn_CreateTask.UseVisualStyleBackColor = false;
            this.Btn_CreateTask.Visible = false;
            // 
            // Btn_Order
            // 
            this.Btn_Order.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Order.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Btn_Order.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Order.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Order.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Order.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Btn_Order.IsSelected = false;
            this.Btn_Order.Location = new System.Drawing.Point(0, 0);
            this.Btn_Order.MouseHoverBackground = null;
            this.Btn_Order.MousePressedBackground = null;
            this.Btn_Order.Name = "Btn_Order";
            this.Btn_Order.Size = new System.Drawing.Size(90, 30);
            this.Btn_Order.TabIndex = 9;
            this.Btn_Order.TabStop = false;
            this.Btn_Order.Text = "预约邀请";
            this.Btn_Order.UseVisualStyleBackColor = false;
            // 
            // Btn_Mass
            // 
            this.Btn_Mass.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Mass.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Btn_Mass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Mass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Mass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Mass.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Btn_Mass.IsSelected = false;
            this.Btn_Mass.Location = new System.Drawing.Point(0, 0);
            this.Btn_Mass.MouseHoverBackground = null;
            this.Btn_Mass.MousePressedBackground = null;
            this.Btn_Mass.Name = "Btn_Mass";
            this.Btn_Mass.Size = new System.Drawing.Size(90, 30);
            this.Btn_Mass.TabIndex = 10;
            this.Btn_Mass.TabStop = false;
            this.Btn_Mass.Text = "批量邀请";
            this.Btn_Mass.UseVisualStyleBackColor = false;
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_Mass);
            this.Pan1.Location = new System.Drawing.Point(10, 5);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(90, 30);
            this.Pan1.TabIndex = 19;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_Order);
            this.Pan2.Location = new System.Drawing.Point(99, 5);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(90, 30);
            this.Pan2.TabIndex = 20;
            // 
            // Pan3
            // 
            this.Pan3.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan3.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Pan3.BorderThicknessString = "1, 1, 1, 1";
            this.Pan3.Controls.Add(this.Btn_AutoMass);
            this.Pan3.Location = new System.Drawing.Point(188, 5);
            this.Pan3.Name = "Pan3";
            this.Pan3.Padding = new System.Windows.Forms.Padding(1);
            this.Pan3.Size = new System.Drawing.Size(90, 30);
            this.Pan3.TabIndex = 21;
            // 
            // Btn_AutoMass
            // 
            this.Btn_AutoMass.BackColor = System.Drawing.Color.Transparent;
            this.Btn_AutoMass.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Btn_AutoMass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_AutoMass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AutoMass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AutoMass.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Btn_AutoMass.IsSelected = false;
            this.Btn_AutoMass.Location = new System.Drawing.Point(0, 0);
            this.Btn_AutoMass.MouseHoverBackground = null;
            this.Btn_AutoMass.MousePressedBackground = null;
            this.Btn_AutoMass.Name = "Btn_AutoMass";
            this.Btn_AutoMass.Size = new System.Drawing.Size(90, 30);
            this.Btn_AutoMass.TabIndex = 9;
            this.Btn_AutoMass.TabStop = false;
            this.Btn_AutoMass.Text = "自动撩粉";
            this.Btn_AutoMass.UseVisualStyleBackColor = false;
            // 
            // borderPanel4
            // 
            this.borderPanel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.borderPanel4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.borderPanel4.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel4.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel4.BorderThicknessString = "0, 1, 0, 0";
            this.borderPanel4.Controls.Add(this.borderPanel1);
            this.borderPanel4.Controls.Add(this.Btn_CreateTask);
            this.borderPanel4.Controls.Add(this.Border_Search);
            this.borderPanel4.Controls.Add(this.Btn_Refresh);
            this.borderPanel4.Controls.Add(this.Btn_ListView);
            this.borderPanel4.Controls.Add(this.Btn_CreatNew);
            this.borderPanel4.Location = new System.Drawing.Point(0, 44);
            this.borderPanel4.Name = "borderPanel4";
            this.borderPanel4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.borderPanel4.Size = new System.Drawing.Size(900, 40);
            this.borderPanel4.TabIndex = 22;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.Black;
            this.borderPanel1.BorderThicknessString = "1, 0, 0, 0";
            this.borderPanel1.Location = new System.Drawing.Point(72, 14);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.borderPanel1.Size = new System.Drawing.Size(2, 16);
            this.borderPanel1.TabIndex = 47;
            // 
            // Border_Search
            // 
            this.Border_Search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Border_Search.BackgroundColor = System.Drawing.Color.Empty;
            this.Border_Search.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.Border_Search.BorderThicknessString = "1, 1, 1, 1";
            this.Border_Search.Controls.Add(this.Sbx_Keyword);
            this.Border_Search.Location = new System.Drawing.Point(626, 5);
            this.Border_Search.Name = "Border_Search";
            this.Border_Search.Padding = new System.Windows.Forms.Padding(1);
            this.Border_Search.Size = new System.Drawing.Size(200, 30);
            this.Border_Search.TabIndex = 46;
            // 
            // Btn_ListView
            // 
            this.Btn_ListView.AutoSize = true;
            this.Btn_ListView.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ListView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_ListView.LinkColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_ListView.Location = new System.Drawing.Point(77, 13);
            this.Btn_ListView.Name = "Btn_ListView";
            this.Btn_ListView.Size = new System.Drawing.Size(80, 17);
            this.Btn_ListView.TabIndex = 1;
            this.Btn_ListView.TabStop = true;
            this.Btn_ListView.Text = "发送任务列表";
            // 
            // Btn_CreatNew
            // 
            this.Btn_CreatNew.AutoSize = true;
            this.Btn_CreatNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CreatNew.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_CreatNew.LinkColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_CreatNew.Location = new System.Drawing.Point(16, 13);
            this.Btn_CreatNew.Name = "Btn_CreatNew";
            this.Btn_CreatNew.Size = new System.Drawing.Size(56, 17);
            this.Btn_CreatNew.TabIndex = 0;
            this.Btn_CreatNew.TabStop = true;
            this.Btn_CreatNew.Text = "新建任务";
            // 
            // massInventPanel1
            // 
            this.massInventPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.massInventPanel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.massInventPanel1.Location = new System.Drawing.Point(0, 87);
            this.massInventPanel1.Name = "massInventPanel1";
            this.massInventPanel1.Size = new System.Drawing.Size(900, 583);
            this.massInventPanel1.TabIndex = 7;
            // 
            // MassSendingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.ClientSize = new System.Drawing.Size(900, 673);
            this.Controls.Add(this.borderPanel4);
            this.Controls.Add(this.massInventPanel1);
            this.Controls.Add(this.Pan3);
            this.Controls.Add(this.Pan1);
            this.Controls.Add(this.Pan2);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "MassSendingForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.Pan_PagerControls.ResumeLayout(false);
            this.Pan_PagerControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Tasks)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel3.PerformLayout();
            this.Pan_MessageContent.ResumeLayout(false);
            this.Pan_MessageContent.PerformLayout();
            this.borderPanel5.ResumeLayout(false);
            this.borderPanel5.PerformLayout();
            this.Pan_AppList.ResumeLayout(false);
            this.Pan_AppList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_SubTasks)).EndInit();
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            this.Pan3.ResumeLayout(false);
            this.borderPanel4.ResumeLayout(false);
            this.borderPanel4.PerformLayout();
            this.Border_Search.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
