/*
 * Shows a borderless, shadowed, topmost window with a search box, an owner-drawn list and pager
 * buttons, and fetches each page through its owning QRCodeSelector. Searching or paging sets
 * CurrentPage and calls RaiseDataSourceRequested. That method hides the list, runs the selector's
 * handlers on a thread-pool thread, then returns to the UI thread to bind the result and refresh
 * the pager. Picking a row hands it to the selector's SelectedItem and hides the window, and
 * losing activation also hides it.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using Minetec.BaseUI.BaseControl.Cmb;

namespace MineTec.CommunicationModule.Controls.QRCode
{
    /// <summary>
    /// 选择器的下拉部分
    /// </summary>
    public partial class DropDownOverlay : Form
    {
        /// <summary>
        /// 所属的选择器对象
        /// </summary>
        private QRCodeSelector _selector = null;

        /// <summary>
        /// Member name given to the list binding and to the text lookup used when drawing each row.
        /// </summary>
        public string DisplayMember { set; get; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrentPage { get; set; }
        /// <summary>
        /// 总共页数
        /// </summary>
        public int TotalPage { get; set; }
        /// <summary>
        /// 每页显示数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 数据源
        /// </summary>
        public object DataSource
        {
            get { return Lbx_Data.DataSource; }
            set { Lbx_Data.DataSource = value; }
        }

        /// <summary>
        /// Passes straight through to the list, so it only refers to rows on the current page.
        /// </summary>
        public object SelectedItem
        {
            get { return Lbx_Data.SelectedItem; }
            set { Lbx_Data.SelectedItem = value; }
        }

        /// <summary>
        /// Index of the row under the mouse, or -1 when there is none; drawing paints this row as
        /// hovered.
        /// </summary>
        private int _mouseIndex = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="selector">所属的选择器对象</param>
        public DropDownOverlay(QRCodeSelector selector)
        {
            _selector = selector;
            // Set before InitializeComponent, so the first request asks for page 1 with 10 rows.
            this.PageSize = 10;
            this.CurrentPage = 1;
            InitializeComponent();
            InitializeControls();
            // TopMost keeps the drop-down above the form that hosts the selector.
            this.TopMost = true;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Hiding on deactivation closes the drop-down when the user clicks elsewhere; the form
            // is kept for reuse, not disposed.
            this.Hide();
        }

        /// <summary>
        /// 添加阴影效果
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                //添加阴影效果
                const int CS_DROPSHADOW = 0x20000;
                CreateParams p = base.CreateParams;
                // CS_DROPSHADOW is the Win32 class style that draws a shadow under the window.
                p.ClassStyle |= CS_DROPSHADOW;//添加阴影
                return p;
            }
        }

        /// <summary>
        /// Must be called on the UI thread, because it touches controls before starting the
        /// background call, and the completion callback uses Invoke to return to this form's
        /// thread.
        /// </summary>
        public void RaiseDataSourceRequested()
        {
            Lab_Waiting.Visible = true;
            Lbx_Data.Visible = false;
            Pan_PagerControls.Visible = false;
            // Detached while loading so that rebinding and clearing the list cannot count as a
            // user pick, which would set the selector's item and hide the drop-down. It is
            // reattached only when the load is not cancelled.
            Lbx_Data.SelectedIndexChanged -= Lbx_Data_SelectedIndexChanged;
            // Hiding the pager and disabling search keep a second request from starting while this
            // one runs.
            Sbx_Title.Enabled = false;
            DataSourceRequestedEventArgs arg = new DataSourceRequestedEventArgs(CurrentPage, PageSize, Sbx_Title.Keyword);
            (new Action<object>(selector =>
            {
                // Runs every DataSourceRequested handler on a thread-pool thread, so handlers must
                // not touch UI controls directly.
                _selector.RaiseDataSourceRequested(arg);
            })).BeginInvoke(null, ir =>
            {
                // The completion callback runs on the pool thread; Invoke moves the updates back
                // to the UI thread and blocks until they finish.
                Exception error = null;
                try
                {
                    ((Action<object>)((AsyncResult)ir).AsyncDelegate).EndInvoke(ir);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                this.Invoke((MethodInvoker)delegate
                {
                    Lab_Waiting.Visible = false;
                    Lbx_Data.Visible = true;
                    Pan_PagerControls.Visible = true;
                    Sbx_Title.Enabled = true;
                    if (arg.Cancel || error != null)
                    {
                        // A cancelled or failed request leaves the previous data bound and just
                        // hides the drop-down.
                        this.Hide();
                        if (error != null)
                        {
                            MessageBox.Show(error.Message);
                        }
                    }
                    else
                    {
                        // Must be set before UpdatePagerState, which compares CurrentPage against
                        // it.
                        this.TotalPage = arg.TotalPage;
                        Lbx_Data.DataSource = arg.DataSource;
                        Lbx_Data.DisplayMember = DisplayMember;
                        // Binding a new source may leave a row selected; clearing it means no row
                        // starts selected, so the user's first click counts as the choice.
                        Lbx_Data.SelectedItems.Clear();
                        Lbx_Data.SelectedIndexChanged += Lbx_Data_SelectedIndexChanged;
                        UpdatePagerState(arg.TotalCount);
                        // Focus goes back to the search box so the user can refine the keyword at
                        // once.
                        Sbx_Title.Focus();
                    }
                });
            }, null);
        }

        /// <summary>
        /// 更新分页状态
        /// </summary>
        private void UpdatePagerState(int totalCount)
        {
            // Example: page 2 of 3 with 25 records shows 第2/3页 and 25条搜索记录, and all four buttons
            // stay enabled.
            Lab_TotalPage.Text = string.Format("第{0}/{1}页", this.CurrentPage, TotalPage);
            Lab_TotalCount.Text = string.Format("{0}条搜索记录", totalCount);

            // All buttons are enabled first and then switched off by the two checks, so both
            // checks can apply. With CurrentPage 1 and TotalPage 0 or 1, every button ends up
            // disabled.
            Btn_FirstPage.Enabled = true;
            Btn_PreviousPage.Enabled = true;
            Btn_NextPage.Enabled = true;
            Btn_LastPage.Enabled = true;

            if (CurrentPage <= 1)
            {
                Btn_FirstPage.Enabled = false;
                Btn_PreviousPage.Enabled = false;
            }
            // The next and previous handlers step CurrentPage with no limits of their own, so they
            // rely on these disabled states to stay in range.
            if (CurrentPage >= TotalPage)
            {
                Btn_NextPage.Enabled = false;
                Btn_LastPage.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化组件 
        /// </summary>
        private void InitializeControls()
        {
            Pan_PagerControls.BorderThickness = new BorderPanel.Thickness(1, 0, 0, 0);

            Lbx_Data.DrawItem += Lbx_Data_DrawItem;
            // This is the subscription that RaiseDataSourceRequested removes and restores around
            // each load.
            Lbx_Data.SelectedIndexChanged += Lbx_Data_SelectedIndexChanged;
            Lbx_Data.MouseMove += Lbx_Data_MouseMove;
            Lbx_Data.MouseLeave += Lbx_Data_MouseLeave;

            Btn_FirstPage.Click += Btn_FirstPage_Click;
            Btn_PreviousPage.Click += Btn_PreviousPage_Click;
            Btn_NextPage.Click += Btn_NextPage_Click;
            Btn_LastPage.Click += Btn_LastPage_Click;
            this.Sbx_Title.Search += Sbx_Title_Search;
        }

        void Sbx_Title_Search(object sender, MineTec.BaseUI.BaseControl.SearchBox.SearchEventArgs e)
        {
            // A new keyword restarts at page 1, because the old page number may be past the new
            // result's page count.
            CurrentPage = 1;
            RaiseDataSourceRequested();
        }

        /// <summary>
        /// 鼠标移出时引发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lbx_Data_MouseLeave(object sender, EventArgs e)
        {
            // Repaints only when a hover was showing, so leaving an already clear list costs
            // nothing.
            if (_mouseIndex > -1)
            {
                _mouseIndex = -1;
                Lbx_Data.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标移动时引发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lbx_Data_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives -1 below the last row, which clears the hover; repainting only
            // on a change avoids a redraw on every mouse move.
            int index = Lbx_Data.IndexFromPoint(e.Location);
            if (index != _mouseIndex)
            {
                _mouseIndex = index;
                Lbx_Data.Invalidate(false);
            }
        }

        void Btn_LastPage_Click(object sender, EventArgs e)
        {
            // Jumps to the page count taken from the last response.
            this.CurrentPage = this.TotalPage;
            this.RaiseDataSourceRequested();
        }

        void Btn_NextPage_Click(object sender, EventArgs e)
        {
            // The button is only enabled while CurrentPage is below TotalPage.
            this.CurrentPage++;
            this.RaiseDataSourceRequested();
        }

        void Btn_PreviousPage_Click(object sender, EventArgs e)
        {
            // The button is only enabled while CurrentPage is above 1.
            this.CurrentPage--;
            this.RaiseDataSourceRequested();
        }

        void Btn_FirstPage_Click(object sender, EventArgs e)
        {
            this.CurrentPage = 1;
            this.RaiseDataSourceRequested();
        }

        private void Lbx_Data_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared, so clearing never counts as a
            // pick.
            if (Lbx_Data.SelectedItem != null)
            {
                // Setting the selector's item updates its caption and raises its
                // SelectedItemChanged before the drop-down hides.
                _selector.SelectedItem = Lbx_Data.SelectedItem;
                this.Hide();
            }
        }

        /// <summary>
        /// 绘制项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Lbx_Data_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index arrives when the list has no rows, so there is nothing to draw.
            if (e.Index < 0)
            {
                return;
            }
            // Hover colour wins over selection colour, so a hovered selected row shows light grey.
            if (e.Index == _mouseIndex)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(Brushes.DarkGray, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            // Uses the same lookup as the selector's caption, so list rows and button text match
            // when both DisplayMember values agree.
            string text = ComboBoxEx.Operations.GetText(Lbx_Data.Items[e.Index], this.DisplayMember);
            SizeF size = e.Graphics.MeasureString(text, Lbx_Data.Font);
            // Text starts 5 pixels from the left and is centred vertically. For example, a
            // 24-pixel row with 18-pixel-high text starts 3 pixels below the row top.
            using (SolidBrush textBrush = new SolidBrush(Lbx_Data.ForeColor))
            {
                e.Graphics.DrawString(text, Lbx_Data.Font, textBrush,
                    5, e.Bounds.Y + (e.Bounds.Height - size.Height) / 2);
            }
        }
    }
}
