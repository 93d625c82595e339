namespace MineTec.CommunicationModule
{
    partial class MediaSelectForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSelectForm));
            this.pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.searchBox = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Scroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.pan_Voice = new System.Windows.Forms.Panel();
            this.Btn_Upload = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.dzPictureBox1 = new Minetec.BaseUI.BaseControl.DZPictureBox();
            this.Btn_Record = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_VoiceList = new System.Windows.Forms.FlowLayoutPanel();
            this.Pan_Bottom = new System.Windows.Forms.Panel();
            this.Lab_SeletedCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Single = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Combin = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Split = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_FPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_Group = new System.Windows.Forms.FlowLayoutPanel();
            this.Tab_Main = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.pan.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.pan_Voice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Upload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Record)).BeginInit();
            this.Pan_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(775, 0);
            this.Btn_Close.Size = new System.Drawing.Size(25, 25);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(672, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(710, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "媒体素材选择";
            // 
            // pan
            // 
            this.pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan.BackgroundColor = System.Drawing.Color.Empty;
            this.pan.BorderColor = System.Drawing.Color.Black;
            this.pan.BorderThicknessString = "1, 1, 1, 1";
            this.pan.Controls.Add(this.borderPanel1);
            this.pan.Controls.Add(this.Scroller);
            this.pan.Controls.Add(this.Cmb_App);
            this.pan.Controls.Add(this.pan_Voice);
            this.pan.Controls.Add(this.Pan_Bottom);
            this.pan.Controls.Add(this.Pan_Group);
            this.pan.Controls.Add(this.Tab_Main);
            this.pan.Location = new System.Drawing.Point(0, 26);
            this.pan.Name = "pan";
            this.pan.Padding = new System.Windows.Forms.Padding(1);
            this.pan.Size = new System.Drawing.Size(800, 584);
            this.pan.TabIndex = 5;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.searchBox);
            this.borderPanel1.Location = new System.Drawing.Point(600, 9);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(190, 25);
            this.borderPanel1.TabIndex = 34;
            // 
            // searchBox
            // 
            this.searchBox.AutoSearch = false;
            this.searchBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox.BackColor = System.Drawing.Color.White;
            this.searchBox.Hint = "";
            this.searchBox.Keyword = "";
            this.searchBox.Location = new System.Drawing.Point(1, 1);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(188, 23);
            this.searchBox.TabIndex = 3;
            // 
            // Scroller
            // 
            this.Scroller.BackColor = System.Drawing.Color.Transparent;
            this.Scroller.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroller.BorderColor = System.Drawing.Color.Black;
            this.Scroller.Content = null;
            this.Scroller.Location = new System.Drawing.Point(1, 46);
            this.Scroller.Margin = new System.Windows.Forms.Padding(0);
            this.Scroller.Name = "Scroller";
            this.Scroller.Size = new System.Drawing.Size(135, 482);
            this.Scroller.TabIndex = 0;
            // 
            // Cmb_App
            // 
            this.Cmb_App.AllowEmptySearchKeyword = false;
            this.Cmb_App.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_App.CustomDropDownButton = null;
            this.Cmb_App.CustomPopupWidth = false;
            this.Cmb_App.DataSource = null;
            this.Cmb_App.DisableRiseSameValueChoosed = false;
            this.Cmb_App.DisplayMember = null;
            this.Cmb_App.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_App.FlatAppearance.BorderSize = 0;
            this.Cmb_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_App.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_App.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_App.HideSearch = false;
            this.Cmb_App.IsExpanded = false;
            this.Cmb_App.ItemHeight = 28;
            this.Cmb_App.Location = new System.Drawing.Point(8, 9);
            this.Cmb_App.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(125, 30);
            this.Cmb_App.TabIndex = 33;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // pan_Voice
            // 
            this.pan_Voice.BackColor = System.Drawing.Color.Transparent;
            this.pan_Voice.Controls.Add(this.Btn_Upload);
            this.pan_Voice.Controls.Add(this.dzPictureBox1);
            this.pan_Voice.Controls.Add(this.Btn_Record);
            this.pan_Voice.Controls.Add(this.Pan_VoiceList);
            this.pan_Voice.Location = new System.Drawing.Point(140, 46);
            this.pan_Voice.Name = "pan_Voice";
            this.pan_Voice.Size = new System.Drawing.Size(660, 488);
            this.pan_Voice.TabIndex = 5;
            // 
            // Btn_Upload
            // 
            this.Btn_Upload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Upload.BackgroundImage")));
            this.Btn_Upload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Upload.Img_Disabled = null;
            this.Btn_Upload.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Upload.Img_Normal")));
            this.Btn_Upload.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Upload.Img_Over")));
            this.Btn_Upload.Img_Selected = null;
            this.Btn_Upload.IsMouseHover = false;
            this.Btn_Upload.IsSelected = false;
            this.Btn_Upload.Location = new System.Drawing.Point(3, 3);
            this.Btn_Upload.Name = "Btn_Upload";
            this.Btn_Upload.Size = new System.Drawing.Size(80, 25);
            this.Btn_Upload.TabIndex = 1;
            this.Btn_Upload.TabStop = false;
            // 
            // dzPictureBox1
            // 
            this.dzPictureBox1.DisplayWidth = 0;
            this.dzPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("dzPictureBox1.Image")));
            this.dzPictureBox1.IsRadio = false;
            this.dzPictureBox1.IsYuan = false;
            this.dzPictureBox1.Location = new System.Drawing.Point(0, 30);
            this.dzPictureBox1.Name = "dzPictureBox1";
            this.dzPictureBox1.Size = new System.Drawing.Size(662, 32);
            this.dzPictureBox1.TabIndex = 3;
            this.dzPictureBox1.TabStop = false;
            // 
            // Btn_Record
            // 
            this.Btn_Record.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Record.BackgroundImage")));
            this.Btn_Record.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Record.Img_Disabled = null;
            this.Btn_Record.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Record.Img_Normal")));
            this.Btn_Record.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Record.Img_Over")));
            this.Btn_Record.Img_Selected = null;
            this.Btn_Record.IsMouseHover = false;
            this.Btn_Record.IsSelected = false;
            this.Btn_Record.Location = new System.Drawing.Point(93, 3);
            this.Btn_Record.Name = "Btn_Record";
            this.Btn_Record.Size = new System.Drawing.Size(80, 25);
            this.Btn_Record.TabIndex = 2;
            this.Btn_Record.TabStop = false;
            // 
            // Pan_VoiceList
            // 
            this.Pan_VoiceList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pan_VoiceList.BackColor = System.Drawing.Color.Transparent;
            this.Pan_VoiceList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_VoiceList.Location = new System.Drawing.Point(24, 64);
            this.Pan_VoiceList.Name = "Pan_VoiceList";
            this.Pan_VoiceList.Size = new System.Drawing.Size(600, 420);
            this.Pan_VoiceList.TabIndex = 0;
            // 
            // Pan_Bottom
            // 
            this.Pan_Bottom.Controls.Add(this.Lab_SeletedCount);
            this.Pan_Bottom.Controls.Add(this.Btn_Single);
            this.Pan_Bottom.Controls.Add(this.Btn_Combin);
            this.Pan_Bottom.Controls.Add(this.Btn_Split);
            this.Pan_Bottom.Controls.Add(this.Btn_OK);
            this.Pan_Bottom.Controls.Add(this.Lab_Count);
            this.Pan_Bottom.Controls.Add(this.Btn_LPage);
            this.Pan_Bottom.Controls.Add(this.Btn_PPage);
            this.Pan_Bottom.Controls.Add(this.Btn_NPage);
            this.Pan_Bottom.Controls.Add(this.Btn_FPage);
            this.Pan_Bottom.Location = new System.Drawing.Point(0, 534);
            this.Pan_Bottom.Name = "Pan_Bottom";
            this.Pan_Bottom.Size = new System.Drawing.Size(800, 45);
            this.Pan_Bottom.TabIndex = 2;
            // 
            // Lab_SeletedCount
            // 
            this.Lab_SeletedCount.AutoSize = true;
            this.Lab_SeletedCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_SeletedCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SeletedCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_SeletedCount.IsRight = false;
            this.Lab_SeletedCount.Location = new System.Drawing.Point(450, 16);
            this.Lab_SeletedCount.Name = "Lab_SeletedCount";
            this.Lab_SeletedCount.Size = new System.Drawing.Size(0, 17);
            this.Lab_SeletedCount.TabIndex = 40;
            // 
            // Btn_Single
            // 
            this.Btn_Single.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Single.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Single.FlatAppearance.BorderSize = 0;
            this.Btn_Single.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Single.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Single.ForeColor = System.Drawing.Color.White;
            this.Btn_Single.IsSelected = false;
            this.Btn_Single.Location = new System.Drawing.Point(454, 11);
            this.Btn_Single.MouseHoverBackground = null;
            this.Btn_Single.MousePressedBackground = null;
            this.Btn_Single.Name = "Btn_Single";
            this.Btn_Single.Size = new System.Drawing.Size(70, 25);
            this.Btn_Single.TabIndex = 39;
            this.Btn_Single.TabStop = false;
            this.Btn_Single.Text = "单个发送";
            this.Btn_Single.UseVisualStyleBackColor = false;
            this.Btn_Single.Visible = false;
            // 
            // Btn_Combin
            // 
            this.Btn_Combin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Combin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Combin.FlatAppearance.BorderSize = 0;
            this.Btn_Combin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Combin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Combin.ForeColor = System.Drawing.Color.White;
            this.Btn_Combin.IsSelected = false;
            this.Btn_Combin.Location = new System.Drawing.Point(543, 11);
            this.Btn_Combin.MouseHoverBackground = null;
            this.Btn_Combin.MousePressedBackground = null;
            this.Btn_Combin.Name = "Btn_Combin";
            this.Btn_Combin.Size = new System.Drawing.Size(70, 25);
            this.Btn_Combin.TabIndex = 38;
            this.Btn_Combin.TabStop = false;
            this.Btn_Combin.Text = "组合发送";
            this.Btn_Combin.UseVisualStyleBackColor = false;
            this.Btn_Combin.Visible = false;
            // 
            // Btn_Split
            // 
            this.Btn_Split.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Split.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Split.FlatAppearance.BorderSize = 0;
            this.Btn_Split.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Split.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Split.ForeColor = System.Drawing.Color.White;
            this.Btn_Split.IsSelected = false;
            this.Btn_Split.Location = new System.Drawing.Point(628, 11);
            this.Btn_Split.MouseHoverBackground = null;
            this.Btn_Split.MousePressedBackground = null;
            this.Btn_Split.Name = "Btn_Split";
            this.Btn_Split.Size = new System.Drawing.Size(70, 25);
            this.Btn_Split.TabIndex = 37;
            this.Btn_Split.TabStop = false;
            this.Btn_Split.Text = "拆分";
            this.Btn_Split.UseVisualStyleBackColor = false;
            this.Btn_Split.Visible = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(715, 11);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 36;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(347, 16);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(0, 17);
            this.Lab_Count.TabIndex = 35;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.BackgroundImage")));
            this.Btn_LPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_LPage.Img_Disabled = null;
            this.Btn_LPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Normal")));
            this.Btn_LPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Over")));
            this.Btn_LPage.Img_Selected = null;
            this.Btn_LPage.IsMouseHover = false;
            this.Btn_LPage.IsSelected = false;
            this.Btn_LPage.Location = new System.Drawing.Point(287, 13);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_LPage.TabIndex = 34;
            this.Btn_LPage.TabStop = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.BackgroundImage")));
            this.Btn_PPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPage.Img_Disabled = null;
            this.Btn_PPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Normal")));
            this.Btn_PPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Over")));
            this.Btn_PPage.Img_Selected = null;
            this.Btn_PPage.IsMouseHover = false;
            this.Btn_PPage.IsSelected = false;
            this.Btn_PPage.Location = new System.Drawing.Point(182, 13);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_PPage.TabIndex = 33;
            this.Btn_PPage.TabStop = false;
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.BackgroundImage")));
            this.Btn_NPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPage.Img_Disabled = null;
            this.Btn_NPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Normal")));
            this.Btn_NPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Over")));
            this.Btn_NPage.Img_Selected = null;
            this.Btn_NPage.IsMouseHover = false;
            this.Btn_NPage.IsSelected = false;
            this.Btn_NPage.Location = new System.Drawing.Point(233, 13);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_NPage.TabIndex = 32;
            this.Btn_NPage.TabStop = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.BackgroundImage")));
            this.Btn_FPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_FPage.Img_Disabled = null;
            this.Btn_FPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Normal")));
            this.Btn_FPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Over")));
            this.Btn_FPage.Img_Selected = null;
            this.Btn_FPage.IsMouseHover = false;
            this.Btn_FPage.IsSelected = false;
            this.Btn_FPage.Location = new System.Drawing.Point(135, 13);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_FPage.TabIndex = 31;
            this.Btn_FPage.TabStop = false;
            // 
            // Pan_Group
            // 
            this.Pan_Group.AutoSize = true;
            this.Pan_Group.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Pan_Group.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_Group.Location = new System.Drawing.Point(8, 46);
            this.Pan_Group.Name = "Pan_Group";
            this.Pan_Group.Size = new System.Drawing.Size(0, 0);
            this.Pan_Group.TabIndex = 1;
            // 
            // Tab_Main
            // 
            this.Tab_Main.Location = new System.Drawing.Point(140, 0);
            this.Tab_Main.Name = "Tab_Main";
            this.Tab_Main.SelectedIndex = -1;
            this.Tab_Main.SelectedTab = null;
            this.Tab_Main.ShowScrollButtons = false;
            this.Tab_Main.Size = new System.Drawing.Size(660, 532);
            this.Tab_Main.TabIndex = 0;
            this.Tab_Main.TitleWidth = 65;
            // 
            // MediaSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 605);
            this.Controls.Add(this.pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "媒体素材选择";
            this.Name = "MediaSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "MediaSelectForm";
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.pan, 0);
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.pan_Voice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Upload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Record)).EndInit();
            this.Pan_Bottom.ResumeLayout(false);
            this.Pan_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel pan;
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_Main;
        private System.Windows.Forms.FlowLayoutPanel Pan_Group;
        private System.Windows.Forms.Panel Pan_Bottom;
        private BaseUI.BaseControl.SearchBox searchBox;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_LPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_NPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_FPage;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private System.Windows.Forms.Panel pan_Voice;
        private System.Windows.Forms.FlowLayoutPanel Pan_VoiceList;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Record;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Upload;
        private Minetec.BaseUI.BaseControl.DZPictureBox dzPictureBox1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Split;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Combin;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Single;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
        private Minetec.BaseUI.BaseControl.DZLable Lab_SeletedCount;
        private Minetec.BaseUI.BaseControl.DZScroller Scroller;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;

    }
}
