namespace MineTec.CommunicationModule
{
    partial class ClientManageFormNew
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Pan_Right = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.PTurn = new Minetec.BaseUI.BaseControl.DZPageTurnner();
            this.Btn_Export = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Btns = new System.Windows.Forms.Panel();
            this.Btn_Invent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SetUser = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SetTag = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Searcher = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Lab_ExportState = new System.Windows.Forms.Label();
            this.Lab_Page = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_PagerState = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Clients = new Minetec.BaseUI.BaseControl.BorderPanelEx();
            this.Btn_Expand = new Minetec.BaseUI.BaseControl.DZButton();
            this.clientManageHeader1 = new MineTec.CommunicationModule.ClientManage.ClientManageHeader();
            this.Pan_Content = new System.Windows.Forms.FlowLayoutPanel();
            this.Scroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Pan_Left = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Scroll_Filter = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Btn_Search = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Fav = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Filter = new System.Windows.Forms.Panel();
            this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
            this.DT_End = new System.Windows.Forms.DateTimePicker();
            this.dzLable14 = new Minetec.BaseUI.BaseControl.DZLable();
            this.DT_Start = new System.Windows.Forms.DateTimePicker();
            this.Pan_FiltrMore = new System.Windows.Forms.Panel();
            this.borderPanel11 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Users = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel13 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_Location = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.borderPanel12 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Age = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable12 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel10 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_ClientState = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.SB_Sex = new Minetec.BaseUI.BaseControl.SelectBox.SelectBox();
            this.dzLable8 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel9 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_QRCodeTitle = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Sel_QrCode = new MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector();
            this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel8 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_ClientType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_TimeType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.borderPanel4 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_ClientSource = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.borderPanel7 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.borderPanel5 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_AppList = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.SB_Contact = new Minetec.BaseUI.BaseControl.SelectBox.SelectBox();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.SB_ComeCount = new Minetec.BaseUI.BaseControl.SelectBox.SelectBox();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel6 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Tags = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_MoreFilter = new System.Windows.Forms.LinkLabel();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Favorite = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_Right.SuspendLayout();
            this.Pan_Btns.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.Pan_Clients.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            this.Pan_Filter.SuspendLayout();
            this.Pan_FiltrMore.SuspendLayout();
            this.borderPanel11.SuspendLayout();
            this.borderPanel13.SuspendLayout();
            this.borderPanel12.SuspendLayout();
            this.borderPanel10.SuspendLayout();
            this.borderPanel9.SuspendLayout();
            this.borderPanel8.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel4.SuspendLayout();
            this.borderPanel7.SuspendLayout();
            this.borderPanel5.SuspendLayout();
            this.borderPanel6.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档|*.xls";
            // 
            // Pan_Right
            // 
            this.Pan_Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Right.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Right.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Right.BorderThicknessString = "0, 1, 1, 1";
            this.Pan_Right.Controls.Add(this.PTurn);
            this.Pan_Right.Controls.Add(this.Btn_Export);
            this.Pan_Right.Controls.Add(this.Pan_Btns);
            this.Pan_Right.Controls.Add(this.borderPanel1);
            this.Pan_Right.Controls.Add(this.Lab_ExportState);
            this.Pan_Right.Controls.Add(this.Lab_Page);
            this.Pan_Right.Controls.Add(this.Lab_PagerState);
            this.Pan_Right.Controls.Add(this.Pan_Clients);
            this.Pan_Right.Location = new System.Drawing.Point(195, 0);
            this.Pan_Right.Name = "Pan_Right";
            this.Pan_Right.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.Pan_Right.Size = new System.Drawing.Size(705, 600);
            this.Pan_Right.TabIndex = 1;
            // 
            // PTurn
            // 
            this.PTurn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PTurn.Location = new System.Drawing.Point(6, 571);
            this.PTurn.Name = "PTurn";
            this.PTurn.Size = new System.Drawing.Size(251, 20);
            this.PTurn.TabIndex = 34;
            // 
            // Btn_Export
            // 
            this.Btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Export.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Export.FlatAppearance.BorderSize = 0;
            this.Btn_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Export.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_Export.ForeColor = System.Drawing.Color.White;
            this.Btn_Export.IsSelected = false;
            this.Btn_Export.Location = new System.Drawing.Point(610, 563);
            this.Btn_Export.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_Export.MouseHoverBackground = null;
            this.Btn_Export.MousePressedBackground = null;
            this.Btn_Export.Name = "Btn_Export";
            this.Btn_Export.Size = new System.Drawing.Size(80, 28);
            this.Btn_Export.TabIndex = 33;
            this.Btn_Export.TabStop = false;
            this.Btn_Export.Text = "导出";
            this.Btn_Export.UseVisualStyleBackColor = false;
            // 
            // Pan_Btns
            // 
            this.Pan_Btns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Btns.Controls.Add(this.Btn_Invent);
            this.Pan_Btns.Controls.Add(this.Btn_SetUser);
            this.Pan_Btns.Controls.Add(this.Btn_SetTag);
            this.Pan_Btns.Location = new System.Drawing.Point(6, 11);
            this.Pan_Btns.Name = "Pan_Btns";
            this.Pan_Btns.Size = new System.Drawing.Size(200, 25);
            this.Pan_Btns.TabIndex = 32;
            // 
            // Btn_Invent
            // 
            this.Btn_Invent.BackColor = System.Drawing.Color.White;
            this.Btn_Invent.FlatAppearance.BorderSize = 0;
            this.Btn_Invent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Invent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Invent.IsSelected = false;
            this.Btn_Invent.Location = new System.Drawing.Point(152, 0);
            this.Btn_Invent.MouseHoverBackground = null;
            this.Btn_Invent.MousePressedBackground = null;
            this.Btn_Invent.Name = "Btn_Invent";
            this.Btn_Invent.Size = new System.Drawing.Size(48, 25);
            this.Btn_Invent.TabIndex = 2;
            this.Btn_Invent.TabStop = false;
            this.Btn_Invent.Text = "邀请";
            this.Btn_Invent.UseVisualStyleBackColor = false;
            // 
            // Btn_SetUser
            // 
            this.Btn_SetUser.BackColor = System.Drawing.Color.White;
            this.Btn_SetUser.FlatAppearance.BorderSize = 0;
            this.Btn_SetUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SetUser.IsSelected = false;
            this.Btn_SetUser.Location = new System.Drawing.Point(76, 0);
            this.Btn_SetUser.MouseHoverBackground = null;
            this.Btn_SetUser.MousePressedBackground = null;
            this.Btn_SetUser.Name = "Btn_SetUser";
            this.Btn_SetUser.Size = new System.Drawing.Size(75, 25);
            this.Btn_SetUser.TabIndex = 1;
            this.Btn_SetUser.TabStop = false;
            this.Btn_SetUser.Text = "设置客服";
            this.Btn_SetUser.UseVisualStyleBackColor = false;
            // 
            // Btn_SetTag
            // 
            this.Btn_SetTag.BackColor = System.Drawing.Color.White;
            this.Btn_SetTag.FlatAppearance.BorderSize = 0;
            this.Btn_SetTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetTag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SetTag.IsSelected = false;
            this.Btn_SetTag.Location = new System.Drawing.Point(0, 0);
            this.Btn_SetTag.MouseHoverBackground = null;
            this.Btn_SetTag.MousePressedBackground = null;
            this.Btn_SetTag.Name = "Btn_SetTag";
            this.Btn_SetTag.Size = new System.Drawing.Size(75, 25);
            this.Btn_SetTag.TabIndex = 0;
            this.Btn_SetTag.TabStop = false;
            this.Btn_SetTag.Text = "设置标签";
            this.Btn_SetTag.UseVisualStyleBackColor = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Searcher);
            this.borderPanel1.Location = new System.Drawing.Point(455, 7);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(240, 30);
            this.borderPanel1.TabIndex = 31;
            // 
            // Searcher
            // 
            this.Searcher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Searcher.AutoSearch = false;
            this.Searcher.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Searcher.Hint = "搜索名称，手机号，微信号";
            this.Searcher.Keyword = "";
            this.Searcher.Location = new System.Drawing.Point(1, 1);
            this.Searcher.Name = "Searcher";
            this.Searcher.Size = new System.Drawing.Size(239, 28);
            this.Searcher.TabIndex = 30;
            // 
            // Lab_ExportState
            // 
            this.Lab_ExportState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_ExportState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ExportState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_ExportState.Location = new System.Drawing.Point(483, 571);
            this.Lab_ExportState.Name = "Lab_ExportState";
            this.Lab_ExportState.Size = new System.Drawing.Size(111, 17);
            this.Lab_ExportState.TabIndex = 29;
            this.Lab_ExportState.Visible = false;
            // 
            // Lab_Page
            // 
            this.Lab_Page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_Page.AutoSize = true;
            this.Lab_Page.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Page.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Page.IsRight = false;
            this.Lab_Page.Location = new System.Drawing.Point(262, 573);
            this.Lab_Page.Name = "Lab_Page";
            this.Lab_Page.Size = new System.Drawing.Size(0, 17);
            this.Lab_Page.TabIndex = 28;
            // 
            // Lab_PagerState
            // 
            this.Lab_PagerState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_PagerState.AutoSize = true;
            this.Lab_PagerState.BorderColor = System.Drawing.Color.Empty;
            this.Lab_PagerState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_PagerState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_PagerState.IsRight = false;
            this.Lab_PagerState.Location = new System.Drawing.Point(277, 571);
            this.Lab_PagerState.Name = "Lab_PagerState";
            this.Lab_PagerState.Size = new System.Drawing.Size(0, 17);
            this.Lab_PagerState.TabIndex = 27;
            this.Lab_PagerState.Visible = false;
            // 
            // Pan_Clients
            // 
            this.Pan_Clients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Clients.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Clients.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Clients.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Clients.Controls.Add(this.Btn_Expand);
            this.Pan_Clients.Controls.Add(this.clientManageHeader1);
            this.Pan_Clients.Controls.Add(this.Pan_Content);
            this.Pan_Clients.Controls.Add(this.Scroller);
            this.Pan_Clients.Location = new System.Drawing.Point(-1, 44);
            this.Pan_Clients.Name = "Pan_Clients";
            this.Pan_Clients.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Clients.Size = new System.Drawing.Size(706, 509);
            this.Pan_Clients.TabIndex = 0;
            // 
            // Btn_Expand
            // 
            this.Btn_Expand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Expand.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Expand.FlatAppearance.BorderSize = 0;
            this.Btn_Expand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Expand.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Expand.Image = global::MineTec.CommunicationModule.Properties.Resources.展开访客信息;
            this.Btn_Expand.IsSelected = false;
            this.Btn_Expand.Location = new System.Drawing.Point(689, 213);
            this.Btn_Expand.MouseHoverBackground = null;
            this.Btn_Expand.MousePressedBackground = null;
            this.Btn_Expand.Name = "Btn_Expand";
            this.Btn_Expand.Size = new System.Drawing.Size(16, 44);
            this.Btn_Expand.TabIndex = 3;
            this.Btn_Expand.TabStop = false;
            this.Btn_Expand.UseVisualStyleBackColor = false;
            // 
            // clientManageHeader1
            // 
            this.clientManageHeader1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clientManageHeader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.clientManageHeader1.Location = new System.Drawing.Point(0, 0);
            this.clientManageHeader1.Name = "clientManageHeader1";
            this.clientManageHeader1.Size = new System.Drawing.Size(704, 30);
            this.clientManageHeader1.TabIndex = 2;
            // 
            // Pan_Content
            // 
            this.Pan_Content.AutoSize = true;
            this.Pan_Content.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Pan_Content.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_Content.Location = new System.Drawing.Point(0, 0);
            this.Pan_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(0, 0);
            this.Pan_Content.TabIndex = 1;
            // 
            // Scroller
            // 
            this.Scroller.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Scroller.BackColor = System.Drawing.Color.Transparent;
            this.Scroller.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroller.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Scroller.Content = null;
            this.Scroller.Location = new System.Drawing.Point(0, 30);
            this.Scroller.Margin = new System.Windows.Forms.Padding(0);
            this.Scroller.Name = "Scroller";
            this.Scroller.Size = new System.Drawing.Size(704, 476);
            this.Scroller.TabIndex = 0;
            // 
            // Pan_Left
            // 
            this.Pan_Left.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Left.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Left.Controls.Add(this.Scroll_Filter);
            this.Pan_Left.Controls.Add(this.Btn_Search);
            this.Pan_Left.Controls.Add(this.Btn_Fav);
            this.Pan_Left.Controls.Add(this.Pan_Filter);
            this.Pan_Left.Controls.Add(this.borderPanel2);
            this.Pan_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pan_Left.Location = new System.Drawing.Point(0, 0);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Left.Size = new System.Drawing.Size(195, 600);
            this.Pan_Left.TabIndex = 0;
            // 
            // Scroll_Filter
            // 
            this.Scroll_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Scroll_Filter.BackColor = System.Drawing.Color.Transparent;
            this.Scroll_Filter.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroll_Filter.BorderColor = System.Drawing.Color.Black;
            this.Scroll_Filter.Content = null;
            this.Scroll_Filter.Location = new System.Drawing.Point(1, 40);
            this.Scroll_Filter.Margin = new System.Windows.Forms.Padding(0);
            this.Scroll_Filter.Name = "Scroll_Filter";
            this.Scroll_Filter.Size = new System.Drawing.Size(193, 512);
            this.Scroll_Filter.TabIndex = 14;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Search.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_Search.ForeColor = System.Drawing.Color.White;
            this.Btn_Search.IsSelected = false;
            this.Btn_Search.Location = new System.Drawing.Point(100, 564);
            this.Btn_Search.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_Search.MouseHoverBackground = null;
            this.Btn_Search.MousePressedBackground = null;
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 35;
            this.Btn_Search.TabStop = false;
            this.Btn_Search.Text = "搜索";
            this.Btn_Search.UseVisualStyleBackColor = false;
            // 
            // Btn_Fav
            // 
            this.Btn_Fav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Fav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Fav.FlatAppearance.BorderSize = 0;
            this.Btn_Fav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Fav.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_Fav.ForeColor = System.Drawing.Color.White;
            this.Btn_Fav.IsSelected = false;
            this.Btn_Fav.Location = new System.Drawing.Point(11, 564);
            this.Btn_Fav.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_Fav.MouseHoverBackground = null;
            this.Btn_Fav.MousePressedBackground = null;
            this.Btn_Fav.Name = "Btn_Fav";
            this.Btn_Fav.Size = new System.Drawing.Size(80, 28);
            this.Btn_Fav.TabIndex = 34;
            this.Btn_Fav.TabStop = false;
            this.Btn_Fav.Text = "收藏";
            this.Btn_Fav.UseVisualStyleBackColor = false;
            // 
            // Pan_Filter
            // 
            this.Pan_Filter.Controls.Add(this.dzLable15);
            this.Pan_Filter.Controls.Add(this.DT_End);
            this.Pan_Filter.Controls.Add(this.dzLable14);
            this.Pan_Filter.Controls.Add(this.DT_Start);
            this.Pan_Filter.Controls.Add(this.Pan_FiltrMore);
            this.Pan_Filter.Controls.Add(this.borderPanel3);
            this.Pan_Filter.Controls.Add(this.borderPanel4);
            this.Pan_Filter.Controls.Add(this.borderPanel7);
            this.Pan_Filter.Controls.Add(this.borderPanel5);
            this.Pan_Filter.Controls.Add(this.dzLable6);
            this.Pan_Filter.Controls.Add(this.SB_Contact);
            this.Pan_Filter.Controls.Add(this.dzLable5);
            this.Pan_Filter.Controls.Add(this.SB_ComeCount);
            this.Pan_Filter.Controls.Add(this.dzLable4);
            this.Pan_Filter.Controls.Add(this.borderPanel6);
            this.Pan_Filter.Controls.Add(this.dzLable3);
            this.Pan_Filter.Controls.Add(this.Btn_MoreFilter);
            this.Pan_Filter.Controls.Add(this.dzLable2);
            this.Pan_Filter.Controls.Add(this.dzLable1);
            this.Pan_Filter.Location = new System.Drawing.Point(0, 0);
            this.Pan_Filter.Name = "Pan_Filter";
            this.Pan_Filter.Size = new System.Drawing.Size(190, 396);
            this.Pan_Filter.TabIndex = 36;
            // 
            // dzLable15
            // 
            this.dzLable15.BorderColor = System.Drawing.Color.Empty;
            this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable15.IsRight = false;
            this.dzLable15.Location = new System.Drawing.Point(8, 90);
            this.dzLable15.Name = "dzLable15";
            this.dzLable15.Size = new System.Drawing.Size(36, 17);
            this.dzLable15.TabIndex = 19;
            this.dzLable15.Text = "结束 ：";
            // 
            // DT_End
            // 
            this.DT_End.CalendarFont = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DT_End.CustomFormat = "yyyy/MM/dd HH:mm";
            this.DT_End.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.DT_End.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DT_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_End.Location = new System.Drawing.Point(46, 87);
            this.DT_End.Name = "DT_End";
            this.DT_End.Size = new System.Drawing.Size(138, 23);
            this.DT_End.TabIndex = 18;
            // 
            // dzLable14
            // 
            this.dzLable14.BorderColor = System.Drawing.Color.Empty;
            this.dzLable14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable14.IsRight = false;
            this.dzLable14.Location = new System.Drawing.Point(8, 61);
            this.dzLable14.Name = "dzLable14";
            this.dzLable14.Size = new System.Drawing.Size(36, 17);
            this.dzLable14.TabIndex = 17;
            this.dzLable14.Text = "开始 ：";
            // 
            // DT_Start
            // 
            this.DT_Start.CalendarFont = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DT_Start.CustomFormat = "yyyy/MM/dd HH:mm";
            this.DT_Start.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.DT_Start.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DT_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_Start.Location = new System.Drawing.Point(46, 58);
            this.DT_Start.Name = "DT_Start";
            this.DT_Start.Size = new System.Drawing.Size(138, 23);
            this.DT_Start.TabIndex = 16;
            // 
            // Pan_FiltrMore
            // 
            this.Pan_FiltrMore.Controls.Add(this.borderPanel11);
            this.Pan_FiltrMore.Controls.Add(this.dzLable13);
            this.Pan_FiltrMore.Controls.Add(this.borderPanel13);
            this.Pan_FiltrMore.Controls.Add(this.borderPanel12);
            this.Pan_FiltrMore.Controls.Add(this.dzLable12);
            this.Pan_FiltrMore.Controls.Add(this.dzLable11);
            this.Pan_FiltrMore.Controls.Add(this.borderPanel10);
            this.Pan_FiltrMore.Controls.Add(this.SB_Sex);
            this.Pan_FiltrMore.Controls.Add(this.dzLable8);
            this.Pan_FiltrMore.Controls.Add(this.dzLable9);
            this.Pan_FiltrMore.Controls.Add(this.borderPanel9);
            this.Pan_FiltrMore.Controls.Add(this.dzLable7);
            this.Pan_FiltrMore.Controls.Add(this.dzLable10);
            this.Pan_FiltrMore.Controls.Add(this.borderPanel8);
            this.Pan_FiltrMore.Location = new System.Drawing.Point(0, 390);
            this.Pan_FiltrMore.Name = "Pan_FiltrMore";
            this.Pan_FiltrMore.Size = new System.Drawing.Size(190, 470);
            this.Pan_FiltrMore.TabIndex = 3;
            // 
            // borderPanel11
            // 
            this.borderPanel11.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel11.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel11.Controls.Add(this.Cmb_Users);
            this.borderPanel11.Location = new System.Drawing.Point(6, 335);
            this.borderPanel11.Name = "borderPanel11";
            this.borderPanel11.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel11.Size = new System.Drawing.Size(178, 28);
            this.borderPanel11.TabIndex = 19;
            // 
            // Cmb_Users
            // 
            this.Cmb_Users.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_Users.BackColor = System.Drawing.Color.White;
            this.Cmb_Users.CheckedItems = new object[0];
            this.Cmb_Users.DataSource = null;
            this.Cmb_Users.DisplayMember = null;
            this.Cmb_Users.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.FlatAppearance.BorderSize = 0;
            this.Cmb_Users.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Users.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_Users.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Users.GroupMember = null;
            this.Cmb_Users.HintText = null;
            this.Cmb_Users.IsExpanded = false;
            this.Cmb_Users.ItemHeight = 28;
            this.Cmb_Users.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Users.MaxHeight = 200;
            this.Cmb_Users.MuteItemStr = null;
            this.Cmb_Users.Name = "Cmb_Users";
            this.Cmb_Users.SelectedIndex = 0;
            this.Cmb_Users.SelectedItem = null;
            this.Cmb_Users.ShowGroups = false;
            this.Cmb_Users.Size = new System.Drawing.Size(176, 26);
            this.Cmb_Users.SortMember = null;
            this.Cmb_Users.TabIndex = 0;
            this.Cmb_Users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Users.UseVisualStyleBackColor = false;
            this.Cmb_Users.ValueMember = null;
            // 
            // dzLable13
            // 
            this.dzLable13.AutoSize = true;
            this.dzLable13.BorderColor = System.Drawing.Color.Empty;
            this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable13.IsRight = false;
            this.dzLable13.Location = new System.Drawing.Point(9, 380);
            this.dzLable13.Name = "dzLable13";
            this.dzLable13.Size = new System.Drawing.Size(56, 17);
            this.dzLable13.TabIndex = 23;
            this.dzLable13.Text = "访客位置";
            // 
            // borderPanel13
            // 
            this.borderPanel13.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel13.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel13.Controls.Add(this.Txb_Location);
            this.borderPanel13.Location = new System.Drawing.Point(6, 399);
            this.borderPanel13.Name = "borderPanel13";
            this.borderPanel13.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel13.Size = new System.Drawing.Size(178, 28);
            this.borderPanel13.TabIndex = 22;
            // 
            // Txb_Location
            // 
            this.Txb_Location.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_Location.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Location.DisplayName = null;
            this.Txb_Location.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Location.FontColor = System.Drawing.Color.Black;
            this.Txb_Location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Location.Hint = null;
            this.Txb_Location.Location = new System.Drawing.Point(1, 1);
            this.Txb_Location.MaxTextLength = 0;
            this.Txb_Location.Multiline = true;
            this.Txb_Location.Name = "Txb_Location";
            this.Txb_Location.Size = new System.Drawing.Size(176, 26);
            this.Txb_Location.TabIndex = 0;
            this.Txb_Location.TextS = "";
            // 
            // borderPanel12
            // 
            this.borderPanel12.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel12.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel12.Controls.Add(this.Cmb_Age);
            this.borderPanel12.Location = new System.Drawing.Point(6, 208);
            this.borderPanel12.Name = "borderPanel12";
            this.borderPanel12.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel12.Size = new System.Drawing.Size(178, 30);
            this.borderPanel12.TabIndex = 19;
            // 
            // Cmb_Age
            // 
            this.Cmb_Age.AllowEmptySearchKeyword = false;
            this.Cmb_Age.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_Age.BackColor = System.Drawing.Color.White;
            this.Cmb_Age.CustomDropDownButton = null;
            this.Cmb_Age.CustomPopupWidth = false;
            this.Cmb_Age.DataSource = null;
            this.Cmb_Age.DisplayMember = null;
            this.Cmb_Age.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Age.FlatAppearance.BorderSize = 0;
            this.Cmb_Age.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Age.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_Age.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Age.HideSearch = false;
            this.Cmb_Age.IsExpanded = false;
            this.Cmb_Age.ItemHeight = 28;
            this.Cmb_Age.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Age.MaxHeight = 200;
            this.Cmb_Age.Name = "Cmb_Age";
            this.Cmb_Age.PopupWidth = 0;
            this.Cmb_Age.SearchHint = "";
            this.Cmb_Age.SearchKeyword = "";
            this.Cmb_Age.SelectedIndex = 0;
            this.Cmb_Age.SelectedItem = null;
            this.Cmb_Age.Size = new System.Drawing.Size(176, 28);
            this.Cmb_Age.TabIndex = 0;
            this.Cmb_Age.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Age.UseExternalSearch = false;
            this.Cmb_Age.UseVisualStyleBackColor = false;
            // 
            // dzLable12
            // 
            this.dzLable12.AutoSize = true;
            this.dzLable12.BorderColor = System.Drawing.Color.Empty;
            this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable12.IsRight = false;
            this.dzLable12.Location = new System.Drawing.Point(8, 316);
            this.dzLable12.Name = "dzLable12";
            this.dzLable12.Size = new System.Drawing.Size(56, 17);
            this.dzLable12.TabIndex = 21;
            this.dzLable12.Text = "所属客服";
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.BorderColor = System.Drawing.Color.Empty;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable11.IsRight = false;
            this.dzLable11.Location = new System.Drawing.Point(8, 251);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(56, 17);
            this.dzLable11.TabIndex = 19;
            this.dzLable11.Text = "访客状态";
            // 
            // borderPanel10
            // 
            this.borderPanel10.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel10.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel10.Controls.Add(this.Cmb_ClientState);
            this.borderPanel10.Location = new System.Drawing.Point(6, 270);
            this.borderPanel10.Name = "borderPanel10";
            this.borderPanel10.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel10.Size = new System.Drawing.Size(178, 28);
            this.borderPanel10.TabIndex = 18;
            // 
            // Cmb_ClientState
            // 
            this.Cmb_ClientState.AllowEmptySearchKeyword = false;
            this.Cmb_ClientState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_ClientState.BackColor = System.Drawing.Color.White;
            this.Cmb_ClientState.CustomDropDownButton = null;
            this.Cmb_ClientState.CustomPopupWidth = false;
            this.Cmb_ClientState.DataSource = null;
            this.Cmb_ClientState.DisplayMember = null;
            this.Cmb_ClientState.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientState.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_ClientState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientState.HideSearch = false;
            this.Cmb_ClientState.IsExpanded = false;
            this.Cmb_ClientState.ItemHeight = 28;
            this.Cmb_ClientState.Location = new System.Drawing.Point(1, 1);
            this.Cmb_ClientState.MaxHeight = 200;
            this.Cmb_ClientState.Name = "Cmb_ClientState";
            this.Cmb_ClientState.PopupWidth = 0;
            this.Cmb_ClientState.SearchHint = "";
            this.Cmb_ClientState.SearchKeyword = "";
            this.Cmb_ClientState.SelectedIndex = 0;
            this.Cmb_ClientState.SelectedItem = null;
            this.Cmb_ClientState.Size = new System.Drawing.Size(176, 26);
            this.Cmb_ClientState.TabIndex = 0;
            this.Cmb_ClientState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientState.UseExternalSearch = false;
            this.Cmb_ClientState.UseVisualStyleBackColor = false;
            // 
            // SB_Sex
            // 
            this.SB_Sex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SB_Sex.DisplayMember = null;
            this.SB_Sex.Location = new System.Drawing.Point(6, 147);
            this.SB_Sex.Name = "SB_Sex";
            this.SB_Sex.Size = new System.Drawing.Size(90, 30);
            this.SB_Sex.TabIndex = 14;
            // 
            // dzLable8
            // 
            this.dzLable8.AutoSize = true;
            this.dzLable8.BorderColor = System.Drawing.Color.Empty;
            this.dzLable8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable8.IsRight = false;
            this.dzLable8.Location = new System.Drawing.Point(8, 66);
            this.dzLable8.Name = "dzLable8";
            this.dzLable8.Size = new System.Drawing.Size(44, 17);
            this.dzLable8.TabIndex = 17;
            this.dzLable8.Text = "二维码";
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(4, 188);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(32, 17);
            this.dzLable9.TabIndex = 17;
            this.dzLable9.Text = "年龄";
            // 
            // borderPanel9
            // 
            this.borderPanel9.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel9.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel9.Controls.Add(this.Txb_QRCodeTitle);
            this.borderPanel9.Controls.Add(this.Sel_QrCode);
            this.borderPanel9.Location = new System.Drawing.Point(6, 85);
            this.borderPanel9.Name = "borderPanel9";
            this.borderPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel9.Size = new System.Drawing.Size(178, 28);
            this.borderPanel9.TabIndex = 16;
            // 
            // Txb_QRCodeTitle
            // 
            this.Txb_QRCodeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_QRCodeTitle.DisplayName = null;
            this.Txb_QRCodeTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_QRCodeTitle.FontColor = System.Drawing.Color.Black;
            this.Txb_QRCodeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_QRCodeTitle.Hint = null;
            this.Txb_QRCodeTitle.Location = new System.Drawing.Point(1, 1);
            this.Txb_QRCodeTitle.MaxTextLength = 0;
            this.Txb_QRCodeTitle.Multiline = true;
            this.Txb_QRCodeTitle.Name = "Txb_QRCodeTitle";
            this.Txb_QRCodeTitle.Size = new System.Drawing.Size(176, 26);
            this.Txb_QRCodeTitle.TabIndex = 16;
            this.Txb_QRCodeTitle.TextS = "";
            this.Txb_QRCodeTitle.Visible = false;
            // 
            // Sel_QrCode
            // 
            this.Sel_QrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Sel_QrCode.BackColor = System.Drawing.Color.White;
            this.Sel_QrCode.DisplayMember = null;
            this.Sel_QrCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sel_QrCode.FlatAppearance.BorderSize = 0;
            this.Sel_QrCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sel_QrCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sel_QrCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Sel_QrCode.HintText = null;
            this.Sel_QrCode.Location = new System.Drawing.Point(1, 1);
            this.Sel_QrCode.Name = "Sel_QrCode";
            this.Sel_QrCode.SelectedItem = null;
            this.Sel_QrCode.Size = new System.Drawing.Size(176, 26);
            this.Sel_QrCode.TabIndex = 0;
            this.Sel_QrCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Sel_QrCode.UseVisualStyleBackColor = false;
            // 
            // dzLable7
            // 
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = System.Drawing.Color.Empty;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new System.Drawing.Point(8, 6);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(56, 17);
            this.dzLable7.TabIndex = 15;
            this.dzLable7.Text = "访客类型";
            // 
            // dzLable10
            // 
            this.dzLable10.AutoSize = true;
            this.dzLable10.BorderColor = System.Drawing.Color.Empty;
            this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable10.IsRight = false;
            this.dzLable10.Location = new System.Drawing.Point(8, 127);
            this.dzLable10.Name = "dzLable10";
            this.dzLable10.Size = new System.Drawing.Size(32, 17);
            this.dzLable10.TabIndex = 16;
            this.dzLable10.Text = "性别";
            // 
            // borderPanel8
            // 
            this.borderPanel8.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel8.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel8.Controls.Add(this.Cmb_ClientType);
            this.borderPanel8.Location = new System.Drawing.Point(6, 25);
            this.borderPanel8.Name = "borderPanel8";
            this.borderPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel8.Size = new System.Drawing.Size(178, 28);
            this.borderPanel8.TabIndex = 14;
            // 
            // Cmb_ClientType
            // 
            this.Cmb_ClientType.AllowEmptySearchKeyword = false;
            this.Cmb_ClientType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_ClientType.BackColor = System.Drawing.Color.White;
            this.Cmb_ClientType.CustomDropDownButton = null;
            this.Cmb_ClientType.CustomPopupWidth = false;
            this.Cmb_ClientType.DataSource = null;
            this.Cmb_ClientType.DisplayMember = null;
            this.Cmb_ClientType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientType.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_ClientType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientType.HideSearch = false;
            this.Cmb_ClientType.IsExpanded = false;
            this.Cmb_ClientType.ItemHeight = 28;
            this.Cmb_ClientType.Location = new System.Drawing.Point(1, 1);
            this.Cmb_ClientType.MaxHeight = 200;
            this.Cmb_ClientType.Name = "Cmb_ClientType";
            this.Cmb_ClientType.PopupWidth = 0;
            this.Cmb_ClientType.SearchHint = "";
            this.Cmb_ClientType.SearchKeyword = "";
            this.Cmb_ClientType.SelectedIndex = 0;
            this.Cmb_ClientType.SelectedItem = null;
            this.Cmb_ClientType.Size = new System.Drawing.Size(176, 26);
            this.Cmb_ClientType.TabIndex = 0;
            this.Cmb_ClientType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientType.UseExternalSearch = false;
            this.Cmb_ClientType.UseVisualStyleBackColor = false;
            // 
            // borderPanel3
            // 
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel3.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel3.Controls.Add(this.Cmb_TimeType);
            this.borderPanel3.Location = new System.Drawing.Point(6, 24);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel3.Size = new System.Drawing.Size(96, 28);
            this.borderPanel3.TabIndex = 2;
            // 
            // Cmb_TimeType
            // 
            this.Cmb_TimeType.AllowEmptySearchKeyword = false;
            this.Cmb_TimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_TimeType.BackColor = System.Drawing.Color.White;
            this.Cmb_TimeType.CustomDropDownButton = null;
            this.Cmb_TimeType.CustomPopupWidth = false;
            this.Cmb_TimeType.DataSource = null;
            this.Cmb_TimeType.DisplayMember = null;
            this.Cmb_TimeType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_TimeType.FlatAppearance.BorderSize = 0;
            this.Cmb_TimeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_TimeType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_TimeType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_TimeType.HideSearch = false;
            this.Cmb_TimeType.IsExpanded = false;
            this.Cmb_TimeType.ItemHeight = 28;
            this.Cmb_TimeType.Location = new System.Drawing.Point(1, 1);
            this.Cmb_TimeType.MaxHeight = 200;
            this.Cmb_TimeType.Name = "Cmb_TimeType";
            this.Cmb_TimeType.PopupWidth = 0;
            this.Cmb_TimeType.SearchHint = "";
            this.Cmb_TimeType.SearchKeyword = "";
            this.Cmb_TimeType.SelectedIndex = 0;
            this.Cmb_TimeType.SelectedItem = null;
            this.Cmb_TimeType.Size = new System.Drawing.Size(94, 26);
            this.Cmb_TimeType.TabIndex = 0;
            this.Cmb_TimeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_TimeType.UseExternalSearch = false;
            this.Cmb_TimeType.UseVisualStyleBackColor = false;
            // 
            // borderPanel4
            // 
            this.borderPanel4.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel4.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel4.Controls.Add(this.Cmb_ClientSource);
            this.borderPanel4.Location = new System.Drawing.Point(6, 141);
            this.borderPanel4.Name = "borderPanel4";
            this.borderPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel4.Size = new System.Drawing.Size(178, 28);
            this.borderPanel4.TabIndex = 3;
            // 
            // Cmb_ClientSource
            // 
            this.Cmb_ClientSource.AllowEmptySearchKeyword = false;
            this.Cmb_ClientSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_ClientSource.BackColor = System.Drawing.Color.White;
            this.Cmb_ClientSource.CustomDropDownButton = null;
            this.Cmb_ClientSource.CustomPopupWidth = false;
            this.Cmb_ClientSource.DataSource = null;
            this.Cmb_ClientSource.DisplayMember = null;
            this.Cmb_ClientSource.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientSource.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientSource.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_ClientSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientSource.HideSearch = false;
            this.Cmb_ClientSource.IsExpanded = false;
            this.Cmb_ClientSource.ItemHeight = 28;
            this.Cmb_ClientSource.Location = new System.Drawing.Point(1, 1);
            this.Cmb_ClientSource.MaxHeight = 200;
            this.Cmb_ClientSource.Name = "Cmb_ClientSource";
            this.Cmb_ClientSource.PopupWidth = 0;
            this.Cmb_ClientSource.SearchHint = "";
            this.Cmb_ClientSource.SearchKeyword = "";
            this.Cmb_ClientSource.SelectedIndex = 0;
            this.Cmb_ClientSource.SelectedItem = null;
            this.Cmb_ClientSource.Size = new System.Drawing.Size(176, 26);
            this.Cmb_ClientSource.TabIndex = 0;
            this.Cmb_ClientSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientSource.UseExternalSearch = false;
            this.Cmb_ClientSource.UseVisualStyleBackColor = false;
            // 
            // borderPanel7
            // 
            this.borderPanel7.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel7.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel7.Controls.Add(this.Cmb_Time);
            this.borderPanel7.Location = new System.Drawing.Point(112, 24);
            this.borderPanel7.Name = "borderPanel7";
            this.borderPanel7.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel7.Size = new System.Drawing.Size(72, 28);
            this.borderPanel7.TabIndex = 6;
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_Time.BackColor = System.Drawing.Color.White;
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = null;
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.HideSearch = false;
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = 0;
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(70, 26);
            this.Cmb_Time.TabIndex = 0;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // borderPanel5
            // 
            this.borderPanel5.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel5.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel5.Controls.Add(this.Cmb_AppList);
            this.borderPanel5.Location = new System.Drawing.Point(6, 199);
            this.borderPanel5.Name = "borderPanel5";
            this.borderPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel5.Size = new System.Drawing.Size(178, 28);
            this.borderPanel5.TabIndex = 4;
            // 
            // Cmb_AppList
            // 
            this.Cmb_AppList.AllowEmptySearchKeyword = false;
            this.Cmb_AppList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_AppList.BackColor = System.Drawing.Color.White;
            this.Cmb_AppList.CustomDropDownButton = null;
            this.Cmb_AppList.CustomPopupWidth = false;
            this.Cmb_AppList.DataSource = null;
            this.Cmb_AppList.DisplayMember = null;
            this.Cmb_AppList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppList.FlatAppearance.BorderSize = 0;
            this.Cmb_AppList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_AppList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_AppList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_AppList.HideSearch = false;
            this.Cmb_AppList.IsExpanded = false;
            this.Cmb_AppList.ItemHeight = 28;
            this.Cmb_AppList.Location = new System.Drawing.Point(1, 1);
            this.Cmb_AppList.MaxHeight = 200;
            this.Cmb_AppList.Name = "Cmb_AppList";
            this.Cmb_AppList.PopupWidth = 0;
            this.Cmb_AppList.SearchHint = "";
            this.Cmb_AppList.SearchKeyword = "";
            this.Cmb_AppList.SelectedIndex = 0;
            this.Cmb_AppList.SelectedItem = null;
            this.Cmb_AppList.Size = new System.Drawing.Size(176, 26);
            this.Cmb_AppList.TabIndex = 0;
            this.Cmb_AppList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_AppList.UseExternalSearch = false;
            this.Cmb_AppList.UseVisualStyleBackColor = false;
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(9, 300);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(56, 17);
            this.dzLable6.TabIndex = 13;
            this.dzLable6.Text = "访客标签";
            // 
            // SB_Contact
            // 
            this.SB_Contact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SB_Contact.DisplayMember = null;
            this.SB_Contact.Location = new System.Drawing.Point(6, 259);
            this.SB_Contact.Name = "SB_Contact";
            this.SB_Contact.Size = new System.Drawing.Size(96, 30);
            this.SB_Contact.TabIndex = 5;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(114, 239);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(56, 17);
            this.dzLable5.TabIndex = 12;
            this.dzLable5.Text = "来访次数";
            // 
            // SB_ComeCount
            // 
            this.SB_ComeCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SB_ComeCount.DisplayMember = null;
            this.SB_ComeCount.Location = new System.Drawing.Point(115, 259);
            this.SB_ComeCount.Name = "SB_ComeCount";
            this.SB_ComeCount.Size = new System.Drawing.Size(66, 30);
            this.SB_ComeCount.TabIndex = 6;
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(9, 239);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(56, 17);
            this.dzLable4.TabIndex = 11;
            this.dzLable4.Text = "联系方式";
            // 
            // borderPanel6
            // 
            this.borderPanel6.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel6.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel6.Controls.Add(this.Cmb_Tags);
            this.borderPanel6.Location = new System.Drawing.Point(6, 319);
            this.borderPanel6.Name = "borderPanel6";
            this.borderPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel6.Size = new System.Drawing.Size(178, 28);
            this.borderPanel6.TabIndex = 5;
            // 
            // Cmb_Tags
            // 
            this.Cmb_Tags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_Tags.BackColor = System.Drawing.Color.White;
            this.Cmb_Tags.CheckedItems = new object[0];
            this.Cmb_Tags.DataSource = null;
            this.Cmb_Tags.DisplayMember = null;
            this.Cmb_Tags.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Tags.FlatAppearance.BorderSize = 0;
            this.Cmb_Tags.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Tags.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_Tags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Tags.GroupMember = null;
            this.Cmb_Tags.HintText = null;
            this.Cmb_Tags.IsExpanded = false;
            this.Cmb_Tags.ItemHeight = 28;
            this.Cmb_Tags.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Tags.MaxHeight = 200;
            this.Cmb_Tags.MuteItemStr = null;
            this.Cmb_Tags.Name = "Cmb_Tags";
            this.Cmb_Tags.SelectedIndex = 0;
            this.Cmb_Tags.SelectedItem = null;
            this.Cmb_Tags.ShowGroups = false;
            this.Cmb_Tags.Size = new System.Drawing.Size(176, 26);
            this.Cmb_Tags.SortMember = null;
            this.Cmb_Tags.TabIndex = 1;
            this.Cmb_Tags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Tags.UseVisualStyleBackColor = false;
            this.Cmb_Tags.ValueMember = null;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(10, 180);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(44, 17);
            this.dzLable3.TabIndex = 10;
            this.dzLable3.Text = "公众号";
            // 
            // Btn_MoreFilter
            // 
            this.Btn_MoreFilter.AutoSize = true;
            this.Btn_MoreFilter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_MoreFilter.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_MoreFilter.Location = new System.Drawing.Point(54, 363);
            this.Btn_MoreFilter.Name = "Btn_MoreFilter";
            this.Btn_MoreFilter.Size = new System.Drawing.Size(80, 17);
            this.Btn_MoreFilter.TabIndex = 7;
            this.Btn_MoreFilter.TabStop = true;
            this.Btn_MoreFilter.Text = "展开更多筛选";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(10, 121);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(56, 17);
            this.dzLable2.TabIndex = 9;
            this.dzLable2.Text = "访客来源";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(10, 4);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(56, 17);
            this.dzLable1.TabIndex = 8;
            this.dzLable1.Text = "时间筛选";
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.Cmb_Favorite);
            this.borderPanel2.Location = new System.Drawing.Point(6, 6);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel2.Size = new System.Drawing.Size(178, 28);
            this.borderPanel2.TabIndex = 1;
            // 
            // Cmb_Favorite
            // 
            this.Cmb_Favorite.AllowEmptySearchKeyword = false;
            this.Cmb_Favorite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_Favorite.BackColor = System.Drawing.Color.White;
            this.Cmb_Favorite.CustomDropDownButton = null;
            this.Cmb_Favorite.CustomPopupWidth = false;
            this.Cmb_Favorite.DataSource = null;
            this.Cmb_Favorite.DisplayMember = null;
            this.Cmb_Favorite.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.FlatAppearance.BorderSize = 0;
            this.Cmb_Favorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Favorite.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_Favorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Favorite.HideSearch = true;
            this.Cmb_Favorite.IsExpanded = false;
            this.Cmb_Favorite.ItemHeight = 28;
            this.Cmb_Favorite.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Favorite.MaxHeight = 200;
            this.Cmb_Favorite.Name = "Cmb_Favorite";
            this.Cmb_Favorite.PopupWidth = 0;
            this.Cmb_Favorite.SearchHint = "";
            this.Cmb_Favorite.SearchKeyword = "";
            this.Cmb_Favorite.SelectedIndex = 0;
            this.Cmb_Favorite.SelectedItem = null;
            this.Cmb_Favorite.Size = new System.Drawing.Size(176, 26);
            this.Cmb_Favorite.TabIndex = 0;
            this.Cmb_Favorite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Favorite.UseExternalSearch = false;
            this.Cmb_Favorite.UseVisualStyleBackColor = false;
            // 
            // ClientManageFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.Pan_Right);
            this.Controls.Add(this.Pan_Left);
            this.Name = "ClientManageFormNew";
            this.Text = "ClientManageFormNew";
            this.Pan_Right.ResumeLayout(false);
            this.Pan_Right.PerformLayout();
            this.Pan_Btns.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.Pan_Clients.ResumeLayout(false);
            this.Pan_Clients.PerformLayout();
            this.Pan_Left.ResumeLayout(false);
            this.Pan_Filter.ResumeLayout(false);
            this.Pan_Filter.PerformLayout();
            this.Pan_FiltrMore.ResumeLayout(false);
            this.Pan_FiltrMore.PerformLayout();
            this.borderPanel11.ResumeLayout(false);
            this.borderPanel13.ResumeLayout(false);
            this.borderPanel13.PerformLayout();
            this.borderPanel12.ResumeLayout(false);
            this.borderPanel10.ResumeLayout(false);
            this.borderPanel9.ResumeLayout(false);
            this.borderPanel9.PerformLayout();
            this.borderPanel8.ResumeLayout(false);
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel4.ResumeLayout(false);
            this.borderPanel7.ResumeLayout(false);
            this.borderPanel5.ResumeLayout(false);
            this.borderPanel6.ResumeLayout(false);
            this.borderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Right;
        private Minetec.BaseUI.BaseControl.BorderPanelEx Pan_Clients;
        private Minetec.BaseUI.BaseControl.DZLable Lab_PagerState;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Page;
        private System.Windows.Forms.Label Lab_ExportState;
        private Minetec.BaseUI.BaseControl.DZScroller Scroller;
        private System.Windows.Forms.FlowLayoutPanel Pan_Content;
        private MineTec.CommunicationModule.ClientManage.ClientManageHeader clientManageHeader1;
        private System.Windows.Forms.Panel Pan_Btns;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Invent;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SetUser;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SetTag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Export;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Favorite;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_TimeType;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel4;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientSource;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel5;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_AppList;
        private Minetec.BaseUI.BaseControl.SelectBox.SelectBox SB_Contact;
        private Minetec.BaseUI.BaseControl.SelectBox.SelectBox SB_ComeCount;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel6;
        private System.Windows.Forms.LinkLabel Btn_MoreFilter;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel7;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        private Minetec.BaseUI.BaseControl.DZScroller Scroll_Filter;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Fav;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Search;
        private System.Windows.Forms.Panel Pan_Filter;
        private System.Windows.Forms.Panel Pan_FiltrMore;
        private Minetec.BaseUI.BaseControl.DZLable dzLable7;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel8;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientType;
        private Minetec.BaseUI.BaseControl.DZLable dzLable8;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel9;
        private Minetec.BaseUI.BaseControl.SelectBox.SelectBox SB_Sex;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private Minetec.BaseUI.BaseControl.DZLable dzLable10;
        private Minetec.BaseUI.BaseControl.DZLable dzLable11;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel10;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientState;
        private Minetec.BaseUI.BaseControl.DZLable dzLable12;
        private MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector Sel_QrCode;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel12;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Age;
        private Minetec.BaseUI.BaseControl.DZLable dzLable13;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel13;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Location;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel11;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Users;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Tags;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_QRCodeTitle;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Expand;
        private System.Windows.Forms.DateTimePicker DT_Start;
        private Minetec.BaseUI.BaseControl.DZLable dzLable14;
        private Minetec.BaseUI.BaseControl.DZLable dzLable15;
        private System.Windows.Forms.DateTimePicker DT_End;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private MineTec.BaseUI.BaseControl.SearchBox Searcher;
        private Minetec.BaseUI.BaseControl.DZPageTurnner PTurn;
    }
}
