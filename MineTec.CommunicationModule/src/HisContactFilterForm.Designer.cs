namespace MineTec.CommunicationModule
{
    partial class HisContactFilterForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HisContactFilterForm));
            this.dzAutoSaveCombox1 = new Minetec.BaseUI.BaseControl.DZAutoSaveCombox();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Cbx_Share = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Lab_Hint = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lab_SelectedFilter = new System.Windows.Forms.Label();
            this.Cmb_GuestType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_Controls = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_TimeType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Txb_QRCodeTitle = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Cmb_ClientState = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_ClientSource = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Txb_Location = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Cmb_Tags = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.Sel_QrCode = new MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector();
            this.Cmb_Contact = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Users = new Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.Dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.Dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.Cmb_AppList = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Count = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_ClientType = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Gender = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_Age = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Btn_Clear = new Minetec.BaseUI.BaseControl.DZTextImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.Btn_EditFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_DelFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Search = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_AddFavorite = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_Favorite = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.Pan_Main.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Pan_Controls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(546, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(506, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(526, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(104, 17);
            this.Lab_Title.Text = "历史访客筛选条件";
            // 
            // dzAutoSaveCombox1
            // 
            this.dzAutoSaveCombox1.IsShowBorder = false;
            this.dzAutoSaveCombox1.Location = new System.Drawing.Point(219, 137);
            this.dzAutoSaveCombox1.Name = "dzAutoSaveCombox1";
            this.dzAutoSaveCombox1.SelectValue = null;
            this.dzAutoSaveCombox1.Size = new System.Drawing.Size(213, 26);
            this.dzAutoSaveCombox1.TabIndex = 5;
            // 
            // Pan_Main
            // 
            this.Pan_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Main.BackColor = System.Drawing.Color.White;
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Txb_Title);
            this.Pan_Main.Controls.Add(this.Cbx_Share);
            this.Pan_Main.Controls.Add(this.Lab_Hint);
            this.Pan_Main.Controls.Add(this.panel2);
            this.Pan_Main.Controls.Add(this.Cmb_GuestType);
            this.Pan_Main.Controls.Add(this.Pan_Controls);
            this.Pan_Main.Controls.Add(this.Btn_EditFavorite);
            this.Pan_Main.Controls.Add(this.label2);
            this.Pan_Main.Controls.Add(this.Btn_DelFavorite);
            this.Pan_Main.Controls.Add(this.Btn_Search);
            this.Pan_Main.Controls.Add(this.Btn_AddFavorite);
            this.Pan_Main.Controls.Add(this.Cmb_Favorite);
            this.Pan_Main.Location = new System.Drawing.Point(0, 29);
            this.Pan_Main.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(570, 419);
            this.Pan_Main.TabIndex = 6;
            // 
            // Txb_Title
            // 
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(13, 35);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(339, 23);
            this.Txb_Title.TabIndex = 12;
            this.Txb_Title.TextS = "";
            this.Txb_Title.Visible = false;
            // 
            // Cbx_Share
            // 
            this.Cbx_Share.CustomImg = null;
            this.Cbx_Share.DisableUserUnCheck = false;
            this.Cbx_Share.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_Share.IsCheck = false;
            this.Cbx_Share.IsDisable = false;
            this.Cbx_Share.Location = new System.Drawing.Point(12, 387);
            this.Cbx_Share.Name = "Cbx_Share";
            this.Cbx_Share.PlainText = "";
            this.Cbx_Share.Size = new System.Drawing.Size(120, 20);
            this.Cbx_Share.TabIndex = 11;
            this.Cbx_Share.UseInheritProperties = false;
            // 
            // Lab_Hint
            // 
            this.Lab_Hint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Hint.AutoSize = true;
            this.Lab_Hint.Location = new System.Drawing.Point(280, 387);
            this.Lab_Hint.Name = "Lab_Hint";
            this.Lab_Hint.Size = new System.Drawing.Size(140, 17);
            this.Lab_Hint.TabIndex = 10;
            this.Lab_Hint.Text = "将搜索信息添加到收藏夹";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel2.Controls.Add(this.Lab_SelectedFilter);
            this.panel2.Location = new System.Drawing.Point(1, 303);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(568, 65);
            this.panel2.TabIndex = 9;
            // 
            // Lab_SelectedFilter
            // 
            this.Lab_SelectedFilter.Location = new System.Drawing.Point(12, 15);
            this.Lab_SelectedFilter.Name = "Lab_SelectedFilter";
            this.Lab_SelectedFilter.Size = new System.Drawing.Size(476, 41);
            this.Lab_SelectedFilter.TabIndex = 0;
            // 
            // Cmb_GuestType
            // 
            this.Cmb_GuestType.AllowEmptySearchKeyword = false;
            this.Cmb_GuestType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_GuestType.CustomDropDownButton = null;
            this.Cmb_GuestType.CustomPopupWidth = false;
            this.Cmb_GuestType.DataSource = resources.GetObject("Cmb_GuestType.DataSource");
            this.Cmb_GuestType.DisplayMember = null;
            this.Cmb_GuestType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_GuestType.FlatAppearance.BorderSize = 0;
            this.Cmb_GuestType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_GuestType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_GuestType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_GuestType.IsExpanded = false;
            this.Cmb_GuestType.ItemHeight = 28;
            this.Cmb_GuestType.Location = new System.Drawing.Point(361, 1);
            this.Cmb_GuestType.MaxHeight = 200;
            this.Cmb_GuestType.Name = "Cmb_GuestType";
            this.Cmb_GuestType.PopupWidth = 0;
            this.Cmb_GuestType.SearchHint = "";
            this.Cmb_GuestType.SearchKeyword = "";
            this.Cmb_GuestType.SelectedIndex = 0;
            this.Cmb_GuestType.SelectedItem = null;
            this.Cmb_GuestType.Size = new System.Drawing.Size(110, 30);
            this.Cmb_GuestType.TabIndex = 22;
            this.Cmb_GuestType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_GuestType.UseExternalSearch = false;
            this.Cmb_GuestType.UseVisualStyleBackColor = false;
            this.Cmb_GuestType.Visible = false;
            // 
            // Pan_Controls
            // 
            this.Pan_Controls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Controls.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Controls.BorderColor = System.Drawing.Color.Black;
            this.Pan_Controls.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Controls.Controls.Add(this.Cmb_TimeType);
            this.Pan_Controls.Controls.Add(this.Txb_QRCodeTitle);
            this.Pan_Controls.Controls.Add(this.Cmb_ClientState);
            this.Pan_Controls.Controls.Add(this.Cmb_ClientSource);
            this.Pan_Controls.Controls.Add(this.panel3);
            this.Pan_Controls.Controls.Add(this.Cmb_Tags);
            this.Pan_Controls.Controls.Add(this.Sel_QrCode);
            this.Pan_Controls.Controls.Add(this.Cmb_Contact);
            this.Pan_Controls.Controls.Add(this.Cmb_Users);
            this.Pan_Controls.Controls.Add(this.Cmb_Time);
            this.Pan_Controls.Controls.Add(this.label5);
            this.Pan_Controls.Controls.Add(this.Dtp_EndTime);
            this.Pan_Controls.Controls.Add(this.Dtp_StartTime);
            this.Pan_Controls.Controls.Add(this.Cmb_AppList);
            this.Pan_Controls.Controls.Add(this.Cmb_Count);
            this.Pan_Controls.Controls.Add(this.Cmb_ClientType);
            this.Pan_Controls.Controls.Add(this.Cmb_Gender);
            this.Pan_Controls.Controls.Add(this.Cmb_Age);
            this.Pan_Controls.Controls.Add(this.Btn_Clear);
            this.Pan_Controls.Controls.Add(this.label3);
            this.Pan_Controls.ForeColor = System.Drawing.SystemColors.Control;
            this.Pan_Controls.Location = new System.Drawing.Point(1, 74);
            this.Pan_Controls.Name = "Pan_Controls";
            this.Pan_Controls.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Controls.Size = new System.Drawing.Size(565, 229);
            this.Pan_Controls.TabIndex = 8;
            // 
            // Cmb_TimeType
            // 
            this.Cmb_TimeType.AllowEmptySearchKeyword = false;
            this.Cmb_TimeType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_TimeType.CustomDropDownButton = null;
            this.Cmb_TimeType.CustomPopupWidth = false;
            this.Cmb_TimeType.DataSource = resources.GetObject("Cmb_TimeType.DataSource");
            this.Cmb_TimeType.DisplayMember = null;
            this.Cmb_TimeType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_TimeType.FlatAppearance.BorderSize = 0;
            this.Cmb_TimeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_TimeType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_TimeType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_TimeType.IsExpanded = false;
            this.Cmb_TimeType.ItemHeight = 28;
            this.Cmb_TimeType.Location = new System.Drawing.Point(15, 38);
            this.Cmb_TimeType.MaxHeight = 200;
            this.Cmb_TimeType.Name = "Cmb_TimeType";
            this.Cmb_TimeType.PopupWidth = 0;
            this.Cmb_TimeType.SearchHint = "";
            this.Cmb_TimeType.SearchKeyword = "";
            this.Cmb_TimeType.SelectedIndex = 0;
            this.Cmb_TimeType.SelectedItem = null;
            this.Cmb_TimeType.Size = new System.Drawing.Size(130, 30);
            this.Cmb_TimeType.TabIndex = 47;
            this.Cmb_TimeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_TimeType.UseExternalSearch = false;
            this.Cmb_TimeType.UseVisualStyleBackColor = false;
            // 
            // Txb_QRCodeTitle
            // 
            this.Txb_QRCodeTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Txb_QRCodeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_QRCodeTitle.DisplayName = null;
            this.Txb_QRCodeTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txb_QRCodeTitle.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Txb_QRCodeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_QRCodeTitle.Hint = "请输入来源名称";
            this.Txb_QRCodeTitle.Location = new System.Drawing.Point(178, 118);
            this.Txb_QRCodeTitle.MaxTextLength = 0;
            this.Txb_QRCodeTitle.Name = "Txb_QRCodeTitle";
            this.Txb_QRCodeTitle.Size = new System.Drawing.Size(190, 19);
            this.Txb_QRCodeTitle.TabIndex = 46;
            this.Txb_QRCodeTitle.Text = "请输入来源名称";
            this.Txb_QRCodeTitle.TextS = "";
            this.Txb_QRCodeTitle.Visible = false;
            // 
            // Cmb_ClientState
            // 
            this.Cmb_ClientState.AllowEmptySearchKeyword = false;
            this.Cmb_ClientState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientState.CustomDropDownButton = null;
            this.Cmb_ClientState.CustomPopupWidth = false;
            this.Cmb_ClientState.DataSource = resources.GetObject("Cmb_ClientState.DataSource");
            this.Cmb_ClientState.DisplayMember = null;
            this.Cmb_ClientState.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientState.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientState.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_ClientState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientState.IsExpanded = false;
            this.Cmb_ClientState.ItemHeight = 28;
            this.Cmb_ClientState.Location = new System.Drawing.Point(16, 189);
            this.Cmb_ClientState.MaxHeight = 200;
            this.Cmb_ClientState.Name = "Cmb_ClientState";
            this.Cmb_ClientState.PopupWidth = 0;
            this.Cmb_ClientState.SearchHint = "";
            this.Cmb_ClientState.SearchKeyword = "";
            this.Cmb_ClientState.SelectedIndex = 0;
            this.Cmb_ClientState.SelectedItem = null;
            this.Cmb_ClientState.Size = new System.Drawing.Size(129, 30);
            this.Cmb_ClientState.TabIndex = 42;
            this.Cmb_ClientState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientState.UseExternalSearch = false;
            this.Cmb_ClientState.UseVisualStyleBackColor = false;
            // 
            // Cmb_ClientSource
            // 
            this.Cmb_ClientSource.AllowEmptySearchKeyword = false;
            this.Cmb_ClientSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientSource.CustomDropDownButton = null;
            this.Cmb_ClientSource.CustomPopupWidth = false;
            this.Cmb_ClientSource.DataSource = resources.GetObject("Cmb_ClientSource.DataSource");
            this.Cmb_ClientSource.DisplayMember = null;
            this.Cmb_ClientSource.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientSource.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientSource.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_ClientSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientSource.IsExpanded = false;
            this.Cmb_ClientSource.ItemHeight = 28;
            this.Cmb_ClientSource.Location = new System.Drawing.Point(16, 113);
            this.Cmb_ClientSource.MaxHeight = 200;
            this.Cmb_ClientSource.Name = "Cmb_ClientSource";
            this.Cmb_ClientSource.PopupWidth = 0;
            this.Cmb_ClientSource.SearchHint = "";
            this.Cmb_ClientSource.SearchKeyword = "";
            this.Cmb_ClientSource.SelectedIndex = 0;
            this.Cmb_ClientSource.SelectedItem = null;
            this.Cmb_ClientSource.Size = new System.Drawing.Size(150, 30);
            this.Cmb_ClientSource.TabIndex = 41;
            this.Cmb_ClientSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientSource.UseExternalSearch = false;
            this.Cmb_ClientSource.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panel3.Controls.Add(this.Txb_Location);
            this.panel3.Location = new System.Drawing.Point(152, 189);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 30);
            this.panel3.TabIndex = 40;
            // 
            // Txb_Location
            // 
            this.Txb_Location.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_Location.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Txb_Location.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Location.DisplayName = null;
            this.Txb_Location.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Txb_Location.FontColor = System.Drawing.Color.Empty;
            this.Txb_Location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Location.Hint = "输入访客位置";
            this.Txb_Location.Location = new System.Drawing.Point(7, 5);
            this.Txb_Location.MaxTextLength = 0;
            this.Txb_Location.Name = "Txb_Location";
            this.Txb_Location.Size = new System.Drawing.Size(386, 19);
            this.Txb_Location.TabIndex = 9;
            this.Txb_Location.Text = "输入访客位置";
            this.Txb_Location.TextS = "";
            // 
            // Cmb_Tags
            // 
            this.Cmb_Tags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Tags.CheckedItems = new object[0];
            this.Cmb_Tags.DataSource = null;
            this.Cmb_Tags.DisplayMember = null;
            this.Cmb_Tags.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Tags.FlatAppearance.BorderSize = 0;
            this.Cmb_Tags.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Tags.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Tags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Tags.GroupMember = null;
            this.Cmb_Tags.HintText = null;
            this.Cmb_Tags.IsExpanded = false;
            this.Cmb_Tags.ItemHeight = 28;
            this.Cmb_Tags.Location = new System.Drawing.Point(152, 151);
            this.Cmb_Tags.MaxHeight = 200;
            this.Cmb_Tags.Name = "Cmb_Tags";
            this.Cmb_Tags.SelectedIndex = 0;
            this.Cmb_Tags.SelectedItem = null;
            this.Cmb_Tags.ShowGroups = false;
            this.Cmb_Tags.Size = new System.Drawing.Size(179, 30);
            this.Cmb_Tags.SortMember = null;
            this.Cmb_Tags.TabIndex = 39;
            this.Cmb_Tags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Tags.UseVisualStyleBackColor = false;
            this.Cmb_Tags.ValueMember = null;
            // 
            // Sel_QrCode
            // 
            this.Sel_QrCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sel_QrCode.DisplayMember = "Title";
            this.Sel_QrCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sel_QrCode.FlatAppearance.BorderSize = 0;
            this.Sel_QrCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Sel_QrCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Sel_QrCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Sel_QrCode.HintText = "二维码";
            this.Sel_QrCode.Location = new System.Drawing.Point(174, 113);
            this.Sel_QrCode.Margin = new System.Windows.Forms.Padding(0);
            this.Sel_QrCode.Name = "Sel_QrCode";
            this.Sel_QrCode.SelectedItem = null;
            this.Sel_QrCode.Size = new System.Drawing.Size(196, 30);
            this.Sel_QrCode.TabIndex = 38;
            this.Sel_QrCode.Text = "二维码";
            this.Sel_QrCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Sel_QrCode.UseVisualStyleBackColor = false;
            // 
            // Cmb_Contact
            // 
            this.Cmb_Contact.AllowEmptySearchKeyword = false;
            this.Cmb_Contact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Contact.CustomDropDownButton = null;
            this.Cmb_Contact.CustomPopupWidth = false;
            this.Cmb_Contact.DataSource = resources.GetObject("Cmb_Contact.DataSource");
            this.Cmb_Contact.DisplayMember = null;
            this.Cmb_Contact.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Contact.FlatAppearance.BorderSize = 0;
            this.Cmb_Contact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Contact.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Contact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Contact.IsExpanded = false;
            this.Cmb_Contact.ItemHeight = 28;
            this.Cmb_Contact.Location = new System.Drawing.Point(379, 113);
            this.Cmb_Contact.MaxHeight = 200;
            this.Cmb_Contact.Name = "Cmb_Contact";
            this.Cmb_Contact.PopupWidth = 0;
            this.Cmb_Contact.SearchHint = "";
            this.Cmb_Contact.SearchKeyword = "";
            this.Cmb_Contact.SelectedIndex = 0;
            this.Cmb_Contact.SelectedItem = null;
            this.Cmb_Contact.Size = new System.Drawing.Size(173, 30);
            this.Cmb_Contact.TabIndex = 37;
            this.Cmb_Contact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Contact.UseExternalSearch = false;
            this.Cmb_Contact.UseVisualStyleBackColor = false;
            // 
            // Cmb_Users
            // 
            this.Cmb_Users.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.CheckedItems = new object[0];
            this.Cmb_Users.DataSource = null;
            this.Cmb_Users.DisplayMember = null;
            this.Cmb_Users.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.FlatAppearance.BorderSize = 0;
            this.Cmb_Users.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Users.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Users.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Users.GroupMember = null;
            this.Cmb_Users.HintText = null;
            this.Cmb_Users.IsExpanded = false;
            this.Cmb_Users.ItemHeight = 28;
            this.Cmb_Users.Location = new System.Drawing.Point(337, 151);
            this.Cmb_Users.MaxHeight = 200;
            this.Cmb_Users.Name = "Cmb_Users";
            this.Cmb_Users.SelectedIndex = 0;
            this.Cmb_Users.SelectedItem = null;
            this.Cmb_Users.ShowGroups = false;
            this.Cmb_Users.Size = new System.Drawing.Size(215, 30);
            this.Cmb_Users.SortMember = null;
            this.Cmb_Users.TabIndex = 36;
            this.Cmb_Users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Users.UseVisualStyleBackColor = false;
            this.Cmb_Users.ValueMember = null;
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = resources.GetObject("Cmb_Time.DataSource");
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(153, 38);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = 0;
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(91, 30);
            this.Cmb_Time.TabIndex = 35;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label5.Location = new System.Drawing.Point(396, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 17);
            this.label5.TabIndex = 34;
            this.label5.Text = "-";
            // 
            // Dtp_EndTime
            // 
            this.Dtp_EndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_EndTime.Location = new System.Drawing.Point(413, 41);
            this.Dtp_EndTime.Name = "Dtp_EndTime";
            this.Dtp_EndTime.Size = new System.Drawing.Size(138, 23);
            this.Dtp_EndTime.TabIndex = 33;
            // 
            // Dtp_StartTime
            // 
            this.Dtp_StartTime.CalendarFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Dtp_StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_StartTime.Location = new System.Drawing.Point(255, 41);
            this.Dtp_StartTime.Name = "Dtp_StartTime";
            this.Dtp_StartTime.Size = new System.Drawing.Size(138, 23);
            this.Dtp_StartTime.TabIndex = 32;
            // 
            // Cmb_AppList
            // 
            this.Cmb_AppList.AllowEmptySearchKeyword = false;
            this.Cmb_AppList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppList.CustomDropDownButton = null;
            this.Cmb_AppList.CustomPopupWidth = false;
            this.Cmb_AppList.DataSource = resources.GetObject("Cmb_AppList.DataSource");
            this.Cmb_AppList.DisplayMember = null;
            this.Cmb_AppList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppList.FlatAppearance.BorderSize = 0;
            this.Cmb_AppList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_AppList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_AppList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_AppList.IsExpanded = false;
            this.Cmb_AppList.ItemHeight = 28;
            this.Cmb_AppList.Location = new System.Drawing.Point(135, 75);
            this.Cmb_AppList.MaxHeight = 200;
            this.Cmb_AppList.Name = "Cmb_AppList";
            this.Cmb_AppList.PopupWidth = 0;
            this.Cmb_AppList.SearchHint = "";
            this.Cmb_AppList.SearchKeyword = "";
            this.Cmb_AppList.SelectedIndex = 0;
            this.Cmb_AppList.SelectedItem = null;
            this.Cmb_AppList.Size = new System.Drawing.Size(110, 30);
            this.Cmb_AppList.TabIndex = 23;
            this.Cmb_AppList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_AppList.UseExternalSearch = false;
            this.Cmb_AppList.UseVisualStyleBackColor = false;
            // 
            // Cmb_Count
            // 
            this.Cmb_Count.AllowEmptySearchKeyword = false;
            this.Cmb_Count.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Count.CustomDropDownButton = null;
            this.Cmb_Count.CustomPopupWidth = false;
            this.Cmb_Count.DataSource = resources.GetObject("Cmb_Count.DataSource");
            this.Cmb_Count.DisplayMember = null;
            this.Cmb_Count.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Count.FlatAppearance.BorderSize = 0;
            this.Cmb_Count.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Count.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Count.IsExpanded = false;
            this.Cmb_Count.ItemHeight = 28;
            this.Cmb_Count.Location = new System.Drawing.Point(16, 151);
            this.Cmb_Count.MaxHeight = 200;
            this.Cmb_Count.Name = "Cmb_Count";
            this.Cmb_Count.PopupWidth = 0;
            this.Cmb_Count.SearchHint = "";
            this.Cmb_Count.SearchKeyword = "";
            this.Cmb_Count.SelectedIndex = 0;
            this.Cmb_Count.SelectedItem = null;
            this.Cmb_Count.Size = new System.Drawing.Size(129, 30);
            this.Cmb_Count.TabIndex = 25;
            this.Cmb_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Count.UseExternalSearch = false;
            this.Cmb_Count.UseVisualStyleBackColor = false;
            // 
            // Cmb_ClientType
            // 
            this.Cmb_ClientType.AllowEmptySearchKeyword = false;
            this.Cmb_ClientType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientType.CustomDropDownButton = null;
            this.Cmb_ClientType.CustomPopupWidth = false;
            this.Cmb_ClientType.DataSource = resources.GetObject("Cmb_ClientType.DataSource");
            this.Cmb_ClientType.DisplayMember = null;
            this.Cmb_ClientType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_ClientType.FlatAppearance.BorderSize = 0;
            this.Cmb_ClientType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ClientType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_ClientType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_ClientType.IsExpanded = false;
            this.Cmb_ClientType.ItemHeight = 28;
            this.Cmb_ClientType.Location = new System.Drawing.Point(16, 75);
            this.Cmb_ClientType.MaxHeight = 200;
            this.Cmb_ClientType.Name = "Cmb_ClientType";
            this.Cmb_ClientType.PopupWidth = 0;
            this.Cmb_ClientType.SearchHint = "";
            this.Cmb_ClientType.SearchKeyword = "";
            this.Cmb_ClientType.SelectedIndex = 0;
            this.Cmb_ClientType.SelectedItem = null;
            this.Cmb_ClientType.Size = new System.Drawing.Size(110, 30);
            this.Cmb_ClientType.TabIndex = 23;
            this.Cmb_ClientType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_ClientType.UseExternalSearch = false;
            this.Cmb_ClientType.UseVisualStyleBackColor = false;
            // 
            // Cmb_Gender
            // 
            this.Cmb_Gender.AllowEmptySearchKeyword = false;
            this.Cmb_Gender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Gender.CustomDropDownButton = null;
            this.Cmb_Gender.CustomPopupWidth = false;
            this.Cmb_Gender.DataSource = resources.GetObject("Cmb_Gender.DataSource");
            this.Cmb_Gender.DisplayMember = null;
            this.Cmb_Gender.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Gender.FlatAppearance.BorderSize = 0;
            this.Cmb_Gender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Gender.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Gender.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Gender.IsExpanded = false;
            this.Cmb_Gender.ItemHeight = 28;
            this.Cmb_Gender.Location = new System.Drawing.Point(255, 75);
            this.Cmb_Gender.MaxHeight = 200;
            this.Cmb_Gender.Name = "Cmb_Gender";
            this.Cmb_Gender.PopupWidth = 0;
            this.Cmb_Gender.SearchHint = "";
            this.Cmb_Gender.SearchKeyword = "";
            this.Cmb_Gender.SelectedIndex = 0;
            this.Cmb_Gender.SelectedItem = null;
            this.Cmb_Gender.Size = new System.Drawing.Size(138, 30);
            this.Cmb_Gender.TabIndex = 21;
            this.Cmb_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Gender.UseExternalSearch = false;
            this.Cmb_Gender.UseVisualStyleBackColor = false;
            // 
            // Cmb_Age
            // 
            this.Cmb_Age.AllowEmptySearchKeyword = false;
            this.Cmb_Age.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Age.CustomDropDownButton = null;
            this.Cmb_Age.CustomPopupWidth = false;
            this.Cmb_Age.DataSource = resources.GetObject("Cmb_Age.DataSource");
            this.Cmb_Age.DisplayMember = null;
            this.Cmb_Age.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Age.FlatAppearance.BorderSize = 0;
            this.Cmb_Age.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Age.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Age.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Age.IsExpanded = false;
            this.Cmb_Age.ItemHeight = 28;
            this.Cmb_Age.Location = new System.Drawing.Point(401, 75);
            this.Cmb_Age.MaxHeight = 200;
            this.Cmb_Age.Name = "Cmb_Age";
            this.Cmb_Age.PopupWidth = 0;
            this.Cmb_Age.SearchHint = "";
            this.Cmb_Age.SearchKeyword = "";
            this.Cmb_Age.SelectedIndex = 0;
            this.Cmb_Age.SelectedItem = null;
            this.Cmb_Age.Size = new System.Drawing.Size(150, 30);
            this.Cmb_Age.TabIndex = 20;
            this.Cmb_Age.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Age.UseExternalSearch = false;
            this.Cmb_Age.UseVisualStyleBackColor = false;
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.BackColor = System.Drawing.Color.White;
            this.Btn_Clear.ForeColor = System.Drawing.Color.Gray;
            this.Btn_Clear.Image = global::MineTec.CommunicationModule.Properties.Resources.recycle_bin;
            this.Btn_Clear.IsMouseHover = false;
            this.Btn_Clear.IsMousePressed = false;
            this.Btn_Clear.IsTopDown = false;
            this.Btn_Clear.Location = new System.Drawing.Point(488, 11);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(42, 18);
            this.Btn_Clear.TabIndex = 19;
            this.Btn_Clear.Text = "清空";
            this.Btn_Clear.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label3.Location = new System.Drawing.Point(12, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "自定义筛选条件";
            // 
            // Btn_EditFavorite
            // 
            this.Btn_EditFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(145)))), ((int)(((byte)(219)))));
            this.Btn_EditFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_EditFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_EditFavorite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_EditFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_EditFavorite.IsSelected = false;
            this.Btn_EditFavorite.Location = new System.Drawing.Point(361, 33);
            this.Btn_EditFavorite.MouseHoverBackground = System.Drawing.Color.Wheat;
            this.Btn_EditFavorite.MousePressedBackground = System.Drawing.Color.CadetBlue;
            this.Btn_EditFavorite.Name = "Btn_EditFavorite";
            this.Btn_EditFavorite.Size = new System.Drawing.Size(60, 26);
            this.Btn_EditFavorite.TabIndex = 7;
            this.Btn_EditFavorite.TabStop = false;
            this.Btn_EditFavorite.Text = "修改";
            this.Btn_EditFavorite.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label2.Location = new System.Drawing.Point(10, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "筛选收藏夹";
            // 
            // Btn_DelFavorite
            // 
            this.Btn_DelFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.Btn_DelFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_DelFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DelFavorite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_DelFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_DelFavorite.IsSelected = false;
            this.Btn_DelFavorite.Location = new System.Drawing.Point(430, 33);
            this.Btn_DelFavorite.MouseHoverBackground = null;
            this.Btn_DelFavorite.MousePressedBackground = null;
            this.Btn_DelFavorite.Name = "Btn_DelFavorite";
            this.Btn_DelFavorite.Size = new System.Drawing.Size(60, 26);
            this.Btn_DelFavorite.TabIndex = 4;
            this.Btn_DelFavorite.TabStop = false;
            this.Btn_DelFavorite.Text = "删除";
            this.Btn_DelFavorite.UseVisualStyleBackColor = false;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(145)))), ((int)(((byte)(219)))));
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Search.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Search.ForeColor = System.Drawing.Color.White;
            this.Btn_Search.IsSelected = false;
            this.Btn_Search.Location = new System.Drawing.Point(498, 382);
            this.Btn_Search.MouseHoverBackground = null;
            this.Btn_Search.MousePressedBackground = null;
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(60, 26);
            this.Btn_Search.TabIndex = 5;
            this.Btn_Search.TabStop = false;
            this.Btn_Search.Text = "搜索";
            this.Btn_Search.UseVisualStyleBackColor = false;
            // 
            // Btn_AddFavorite
            // 
            this.Btn_AddFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_AddFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(185)))), ((int)(((byte)(73)))));
            this.Btn_AddFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_AddFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddFavorite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_AddFavorite.IsSelected = false;
            this.Btn_AddFavorite.Location = new System.Drawing.Point(429, 382);
            this.Btn_AddFavorite.MouseHoverBackground = null;
            this.Btn_AddFavorite.MousePressedBackground = null;
            this.Btn_AddFavorite.Name = "Btn_AddFavorite";
            this.Btn_AddFavorite.Size = new System.Drawing.Size(60, 26);
            this.Btn_AddFavorite.TabIndex = 4;
            this.Btn_AddFavorite.TabStop = false;
            this.Btn_AddFavorite.Text = "收藏";
            this.Btn_AddFavorite.UseVisualStyleBackColor = false;
            // 
            // Cmb_Favorite
            // 
            this.Cmb_Favorite.AllowEmptySearchKeyword = false;
            this.Cmb_Favorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.CustomDropDownButton = null;
            this.Cmb_Favorite.CustomPopupWidth = false;
            this.Cmb_Favorite.DataSource = resources.GetObject("Cmb_Favorite.DataSource");
            this.Cmb_Favorite.DisplayMember = null;
            this.Cmb_Favorite.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.FlatAppearance.BorderSize = 0;
            this.Cmb_Favorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Favorite.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Favorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Favorite.IsExpanded = false;
            this.Cmb_Favorite.ItemHeight = 28;
            this.Cmb_Favorite.Location = new System.Drawing.Point(13, 32);
            this.Cmb_Favorite.MaxHeight = 200;
            this.Cmb_Favorite.Name = "Cmb_Favorite";
            this.Cmb_Favorite.PopupWidth = 0;
            this.Cmb_Favorite.SearchHint = "";
            this.Cmb_Favorite.SearchKeyword = "";
            this.Cmb_Favorite.SelectedIndex = 0;
            this.Cmb_Favorite.SelectedItem = null;
            this.Cmb_Favorite.Size = new System.Drawing.Size(339, 30);
            this.Cmb_Favorite.TabIndex = 13;
            this.Cmb_Favorite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Favorite.UseExternalSearch = false;
            this.Cmb_Favorite.UseVisualStyleBackColor = false;
            // 
            // HisContactFilterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(570, 450);
            this.Controls.Add(this.Pan_Main);
            this.Controls.Add(this.dzAutoSaveCombox1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "历史访客筛选条件";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "HisContactFilterForm";
            this.Opacity = 0.5D;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.dzAutoSaveCombox1, 0);
            this.Controls.SetChildIndex(this.Pan_Main, 0);
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.Pan_Main.ResumeLayout(false);
            this.Pan_Main.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.Pan_Controls.ResumeLayout(false);
            this.Pan_Controls.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZAutoSaveCombox dzAutoSaveCombox1;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Search;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddFavorite;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DelFavorite;
        private System.Windows.Forms.Label label2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_EditFavorite;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Controls;
        private System.Windows.Forms.Label label3;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Location;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label Lab_SelectedFilter;
        private System.Windows.Forms.Label Lab_Hint;
        private Minetec.BaseUI.BaseControl.DZCheckbox Cbx_Share;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private Minetec.BaseUI.BaseControl.DZTextImageButton Btn_Clear;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Age;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Gender;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_GuestType;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientType;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Count;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Favorite;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_AppList;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker Dtp_EndTime;
        private System.Windows.Forms.DateTimePicker Dtp_StartTime;
        private System.Windows.Forms.Panel panel3;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Tags;
        private MineTec.CommunicationModule.Controls.QRCode.QRCodeSelector Sel_QrCode;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Contact;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Users;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientSource;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_ClientState;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_QRCodeTitle;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_TimeType;
    }
}
