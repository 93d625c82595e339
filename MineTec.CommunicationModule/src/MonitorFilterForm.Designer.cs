namespace MineTec.CommunicationModule
{
    partial class MonitorFilterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dzAutoSaveCombox1 = new  Minetec.BaseUI.BaseControl.DZAutoSaveCombox();
            panel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            Cbx_Share = new Minetec.BaseUI.BaseControl.DZCheckbox();
            Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            Lab_Hint = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            Lab_SelectedFilter = new System.Windows.Forms.Label();
            Pan_Controls = new Minetec.BaseUI.BaseControl.BorderPanel();
            Cmb_SessionStatus = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            panel3 = new System.Windows.Forms.Panel();
            Txb_Location = new  Minetec.BaseUI.BaseControl.DZTextBox();
            Cmb_AppList = new  Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            label7 = new System.Windows.Forms.Label();
            Cmb_SessionType = new  Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            Num_MinNoRespondTime = new  Minetec.BaseUI.BaseControl.DZNumericPicker();
            label6 = new System.Windows.Forms.Label();
            Cmb_Users = new  Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx();
            Btn_Clear = new  Minetec.BaseUI.BaseControl.DZTextImageButton();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            Btn_EditFavorite = new  Minetec.BaseUI.BaseControl.DZButton();
            label2 = new System.Windows.Forms.Label();
            Btn_DelFavorite = new  Minetec.BaseUI.BaseControl.DZButton();
            Btn_Search = new  Minetec.BaseUI.BaseControl.DZButton();
            Btn_AddFavorite = new  Minetec.BaseUI.BaseControl.DZButton();
            Cmb_Favorite = new  Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            label1 = new System.Windows.Forms.Label();
            Num_MinNoRespondCount = new  Minetec.BaseUI.BaseControl.DZNumericPicker();
            label4 = new System.Windows.Forms.Label();
            Num_MaxSessionCount = new  Minetec.BaseUI.BaseControl.DZNumericPicker();
            label8 = new System.Windows.Forms.Label();
            Num_MinSessionCount = new  Minetec.BaseUI.BaseControl.DZNumericPicker();
            label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Pan_Controls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(476, 4);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(0);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(436, 4);
            this.Btn_Min.Margin = new System.Windows.Forms.Padding(0);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(456, 4);
            this.Btn_Max.Margin = new System.Windows.Forms.Padding(0);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_Title.Size = new System.Drawing.Size(104, 17);
            this.Lab_Title.Text = "历史记录筛选条件";
            // 
            // Pic_Icon
            // 
            this.Pic_Icon.Margin = new System.Windows.Forms.Padding(0);
            // 
            // dzAutoSaveCombox1
            // 
            this.dzAutoSaveCombox1.IsShowBorder = false;
            this.dzAutoSaveCombox1.Location = new System.Drawing.Point(219, 137);
            this.dzAutoSaveCombox1.Margin = new System.Windows.Forms.Padding(0);
            this.dzAutoSaveCombox1.Name = "dzAutoSaveCombox1";
            this.dzAutoSaveCombox1.SelectValue = null;
            this.dzAutoSaveCombox1.Size = new System.Drawing.Size(213, 26);
            this.dzAutoSaveCombox1.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundColor = System.Drawing.Color.Empty;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.panel1.BorderThicknessString = "1, 1, 1, 1";
            this.panel1.Controls.Add(this.Cbx_Share);
            this.panel1.Controls.Add(this.Txb_Title);
            this.panel1.Controls.Add(this.Lab_Hint);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Pan_Controls);
            this.panel1.Controls.Add(this.Btn_EditFavorite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.Btn_DelFavorite);
            this.panel1.Controls.Add(this.Btn_Search);
            this.panel1.Controls.Add(this.Btn_AddFavorite);
            this.panel1.Controls.Add(this.Cmb_Favorite);
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(500, 472);
            this.panel1.TabIndex = 6;
            // 
            // Cbx_Share
            // 
            this.Cbx_Share.DisableUserUnCheck = false;
            this.Cbx_Share.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Cbx_Share.IsCheck = false;
            this.Cbx_Share.Location = new System.Drawing.Point(12, 436);
            this.Cbx_Share.Name = "Cbx_Share";
            this.Cbx_Share.PlainText = "";
            this.Cbx_Share.Size = new System.Drawing.Size(120, 20);
            this.Cbx_Share.TabIndex = 14;
            this.Cbx_Share.UseInheritProperties = false;
            // 
            // Txb_Title
            // 
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(13, 35);
            this.Txb_Title.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(339, 23);
            this.Txb_Title.TabIndex = 12;
            this.Txb_Title.TextS = "";
            this.Txb_Title.Visible = false;
            // 
            // Lab_Hint
            // 
            this.Lab_Hint.AutoSize = true;
            this.Lab_Hint.Location = new System.Drawing.Point(210, 439);
            this.Lab_Hint.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_Hint.Name = "Lab_Hint";
            this.Lab_Hint.Size = new System.Drawing.Size(140, 17);
            this.Lab_Hint.TabIndex = 10;
            this.Lab_Hint.Text = "将搜索信息添加到收藏夹";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel2.Controls.Add(this.Lab_SelectedFilter);
            this.panel2.Location = new System.Drawing.Point(1, 349);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(498, 65);
            this.panel2.TabIndex = 9;
            // 
            // Lab_SelectedFilter
            // 
            this.Lab_SelectedFilter.Location = new System.Drawing.Point(12, 15);
            this.Lab_SelectedFilter.Margin = new System.Windows.Forms.Padding(0);
            this.Lab_SelectedFilter.Name = "Lab_SelectedFilter";
            this.Lab_SelectedFilter.Size = new System.Drawing.Size(476, 41);
            this.Lab_SelectedFilter.TabIndex = 0;
            // 
            // Pan_Controls
            // 
            this.Pan_Controls.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Controls.BorderColor = System.Drawing.Color.Black;
            this.Pan_Controls.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Controls.Controls.Add(this.Num_MaxSessionCount);
            this.Pan_Controls.Controls.Add(this.label8);
            this.Pan_Controls.Controls.Add(this.Num_MinSessionCount);
            this.Pan_Controls.Controls.Add(this.label9);
            this.Pan_Controls.Controls.Add(this.label1);
            this.Pan_Controls.Controls.Add(this.Num_MinNoRespondCount);
            this.Pan_Controls.Controls.Add(this.label4);
            this.Pan_Controls.Controls.Add(this.Cmb_SessionStatus);
            this.Pan_Controls.Controls.Add(this.panel3);
            this.Pan_Controls.Controls.Add(this.Cmb_AppList);
            this.Pan_Controls.Controls.Add(this.label7);
            this.Pan_Controls.Controls.Add(this.Cmb_SessionType);
            this.Pan_Controls.Controls.Add(this.Num_MinNoRespondTime);
            this.Pan_Controls.Controls.Add(this.label6);
            this.Pan_Controls.Controls.Add(this.Cmb_Users);
            this.Pan_Controls.Controls.Add(this.Btn_Clear);
            this.Pan_Controls.Controls.Add(this.label5);
            this.Pan_Controls.Controls.Add(this.label3);
            this.Pan_Controls.ForeColor = System.Drawing.SystemColors.Control;
            this.Pan_Controls.Location = new System.Drawing.Point(1, 74);
            this.Pan_Controls.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_Controls.Name = "Pan_Controls";
            this.Pan_Controls.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Controls.Size = new System.Drawing.Size(498, 285);
            this.Pan_Controls.TabIndex = 8;
            // 
            // Cmb_SessionStatus
            // 
            this.Cmb_SessionStatus.AllowEmptySearchKeyword = false;
            this.Cmb_SessionStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_SessionStatus.CustomDropDownButton = null;
            this.Cmb_SessionStatus.CustomPopupWidth = false;
            this.Cmb_SessionStatus.DataSource = null;
            this.Cmb_SessionStatus.DisplayMember = null;
            this.Cmb_SessionStatus.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_SessionStatus.FlatAppearance.BorderSize = 0;
            this.Cmb_SessionStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SessionStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_SessionStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_SessionStatus.IsExpanded = false;
            this.Cmb_SessionStatus.ItemHeight = 28;
            this.Cmb_SessionStatus.Location = new System.Drawing.Point(248, 88);
            this.Cmb_SessionStatus.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_SessionStatus.MaxHeight = 200;
            this.Cmb_SessionStatus.Name = "Cmb_SessionStatus";
            this.Cmb_SessionStatus.PopupWidth = 0;
            this.Cmb_SessionStatus.SearchHint = "";
            this.Cmb_SessionStatus.SearchKeyword = "";
            this.Cmb_SessionStatus.SelectedIndex = 0;
            this.Cmb_SessionStatus.SelectedItem = null;
            this.Cmb_SessionStatus.Size = new System.Drawing.Size(231, 30);
            this.Cmb_SessionStatus.TabIndex = 43;
            this.Cmb_SessionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_SessionStatus.UseExternalSearch = false;
            this.Cmb_SessionStatus.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panel3.Controls.Add(this.Txb_Location);
            this.panel3.Location = new System.Drawing.Point(15, 231);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(472, 30);
            this.panel3.TabIndex = 39;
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
            this.Txb_Location.Location = new System.Drawing.Point(9, 5);
            this.Txb_Location.Margin = new System.Windows.Forms.Padding(0);
            this.Txb_Location.MaxTextLength = 0;
            this.Txb_Location.Name = "Txb_Location";
            this.Txb_Location.Size = new System.Drawing.Size(455, 19);
            this.Txb_Location.TabIndex = 9;
            this.Txb_Location.Text = "输入访客位置";
            this.Txb_Location.TextS = "";
            // 
            // Cmb_AppList
            // 
            this.Cmb_AppList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppList.CheckedItems = new object[0];
            this.Cmb_AppList.DataSource = null;
            this.Cmb_AppList.DisplayMember = null;
            this.Cmb_AppList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppList.FlatAppearance.BorderSize = 0;
            this.Cmb_AppList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_AppList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_AppList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_AppList.GroupMember = null;
            this.Cmb_AppList.HintText = "公众号";
            this.Cmb_AppList.IsExpanded = false;
            this.Cmb_AppList.ItemHeight = 28;
            this.Cmb_AppList.Location = new System.Drawing.Point(15, 39);
            this.Cmb_AppList.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_AppList.MaxHeight = 200;
            this.Cmb_AppList.Name = "Cmb_AppList";
            this.Cmb_AppList.SelectedIndex = 0;
            this.Cmb_AppList.SelectedItem = null;
            this.Cmb_AppList.ShowGroups = false;
            this.Cmb_AppList.Size = new System.Drawing.Size(221, 30);
            this.Cmb_AppList.SortMember = null;
            this.Cmb_AppList.TabIndex = 33;
            this.Cmb_AppList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_AppList.UseVisualStyleBackColor = false;
            this.Cmb_AppList.ValueMember = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label7.Location = new System.Drawing.Point(191, 142);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 36;
            this.label7.Text = "分钟";
            // 
            // Cmb_SessionType
            // 
            this.Cmb_SessionType.AllowEmptySearchKeyword = false;
            this.Cmb_SessionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_SessionType.CustomDropDownButton = null;
            this.Cmb_SessionType.CustomPopupWidth = false;
            this.Cmb_SessionType.DataSource = null;
            this.Cmb_SessionType.DisplayMember = null;
            this.Cmb_SessionType.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_SessionType.FlatAppearance.BorderSize = 0;
            this.Cmb_SessionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SessionType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_SessionType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_SessionType.IsExpanded = false;
            this.Cmb_SessionType.ItemHeight = 28;
            this.Cmb_SessionType.Location = new System.Drawing.Point(15, 88);
            this.Cmb_SessionType.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_SessionType.MaxHeight = 200;
            this.Cmb_SessionType.Name = "Cmb_SessionType";
            this.Cmb_SessionType.PopupWidth = 0;
            this.Cmb_SessionType.SearchHint = "";
            this.Cmb_SessionType.SearchKeyword = "";
            this.Cmb_SessionType.SelectedIndex = 0;
            this.Cmb_SessionType.SelectedItem = null;
            this.Cmb_SessionType.Size = new System.Drawing.Size(221, 30);
            this.Cmb_SessionType.TabIndex = 32;
            this.Cmb_SessionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_SessionType.UseExternalSearch = false;
            this.Cmb_SessionType.UseVisualStyleBackColor = false;
            // 
            // Num_MinNoRespondTime
            // 
            this.Num_MinNoRespondTime.BackColor = System.Drawing.Color.Transparent;
            this.Num_MinNoRespondTime.Location = new System.Drawing.Point(111, 137);
            this.Num_MinNoRespondTime.Margin = new System.Windows.Forms.Padding(0);
            this.Num_MinNoRespondTime.MaxValue = 100;
            this.Num_MinNoRespondTime.MinValue = 0;
            this.Num_MinNoRespondTime.Name = "Num_MinNoRespondTime";
            this.Num_MinNoRespondTime.Size = new System.Drawing.Size(73, 26);
            this.Num_MinNoRespondTime.TabIndex = 35;
            this.Num_MinNoRespondTime.Value = 99;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label6.Location = new System.Drawing.Point(12, 142);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 17);
            this.label6.TabIndex = 34;
            this.label6.Text = "未应答时间超过";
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
            this.Cmb_Users.HintText = "参与接待客服";
            this.Cmb_Users.IsExpanded = false;
            this.Cmb_Users.ItemHeight = 28;
            this.Cmb_Users.Location = new System.Drawing.Point(248, 39);
            this.Cmb_Users.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_Users.MaxHeight = 200;
            this.Cmb_Users.Name = "Cmb_Users";
            this.Cmb_Users.SelectedIndex = 0;
            this.Cmb_Users.SelectedItem = null;
            this.Cmb_Users.ShowGroups = false;
            this.Cmb_Users.Size = new System.Drawing.Size(231, 30);
            this.Cmb_Users.SortMember = null;
            this.Cmb_Users.TabIndex = 28;
            this.Cmb_Users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Users.UseVisualStyleBackColor = false;
            this.Cmb_Users.ValueMember = null;
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.BackColor = System.Drawing.Color.White;
            this.Btn_Clear.ForeColor = System.Drawing.Color.Gray;
            this.Btn_Clear.Image = global::MineTec.CommunicationModule.Properties.Resources.recycle_bin;
            this.Btn_Clear.IsMouseHover = false;
            this.Btn_Clear.IsMousePressed = false;
            this.Btn_Clear.IsTopDown = false;
            this.Btn_Clear.Location = new System.Drawing.Point(445, 10);
            this.Btn_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(42, 18);
            this.Btn_Clear.TabIndex = 19;
            this.Btn_Clear.Text = "清空";
            this.Btn_Clear.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label5.Location = new System.Drawing.Point(314, 39);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 17);
            this.label5.TabIndex = 15;
            this.label5.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label3.Location = new System.Drawing.Point(11, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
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
            this.Btn_EditFavorite.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_EditFavorite.MouseHoverBackground = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Wheat);
            this.Btn_EditFavorite.MousePressedBackground = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.CadetBlue);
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
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label2.Location = new System.Drawing.Point(10, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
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
            this.Btn_DelFavorite.Margin = new System.Windows.Forms.Padding(0);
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
            this.Btn_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(145)))), ((int)(((byte)(219)))));
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Search.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Search.ForeColor = System.Drawing.Color.White;
            this.Btn_Search.IsSelected = false;
            this.Btn_Search.Location = new System.Drawing.Point(428, 434);
            this.Btn_Search.Margin = new System.Windows.Forms.Padding(0);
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
            this.Btn_AddFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(185)))), ((int)(((byte)(73)))));
            this.Btn_AddFavorite.FlatAppearance.BorderSize = 0;
            this.Btn_AddFavorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddFavorite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddFavorite.ForeColor = System.Drawing.Color.White;
            this.Btn_AddFavorite.IsSelected = false;
            this.Btn_AddFavorite.Location = new System.Drawing.Point(359, 434);
            this.Btn_AddFavorite.Margin = new System.Windows.Forms.Padding(0);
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
            this.Cmb_Favorite.DataSource = null;
            this.Cmb_Favorite.DisplayMember = null;
            this.Cmb_Favorite.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Favorite.FlatAppearance.BorderSize = 0;
            this.Cmb_Favorite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Favorite.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Favorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Favorite.IsExpanded = false;
            this.Cmb_Favorite.ItemHeight = 28;
            this.Cmb_Favorite.Location = new System.Drawing.Point(13, 32);
            this.Cmb_Favorite.Margin = new System.Windows.Forms.Padding(0);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.Location = new System.Drawing.Point(436, 142);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 46;
            this.label1.Text = "条";
            // 
            // Num_MinNoRespondCount
            // 
            this.Num_MinNoRespondCount.BackColor = System.Drawing.Color.Transparent;
            this.Num_MinNoRespondCount.Location = new System.Drawing.Point(357, 137);
            this.Num_MinNoRespondCount.Margin = new System.Windows.Forms.Padding(0);
            this.Num_MinNoRespondCount.MaxValue = 100;
            this.Num_MinNoRespondCount.MinValue = 0;
            this.Num_MinNoRespondCount.Name = "Num_MinNoRespondCount";
            this.Num_MinNoRespondCount.Size = new System.Drawing.Size(73, 26);
            this.Num_MinNoRespondCount.TabIndex = 45;
            this.Num_MinNoRespondCount.Value = 99;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label4.Location = new System.Drawing.Point(245, 142);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 17);
            this.label4.TabIndex = 44;
            this.label4.Text = "未回复消息数超过";
            // 
            // Num_MaxSessionCount
            // 
            this.Num_MaxSessionCount.BackColor = System.Drawing.Color.Transparent;
            this.Num_MaxSessionCount.Location = new System.Drawing.Point(168, 187);
            this.Num_MaxSessionCount.Margin = new System.Windows.Forms.Padding(0);
            this.Num_MaxSessionCount.MaxValue = 100;
            this.Num_MaxSessionCount.MinValue = 0;
            this.Num_MaxSessionCount.Name = "Num_MaxSessionCount";
            this.Num_MaxSessionCount.Size = new System.Drawing.Size(73, 26);
            this.Num_MaxSessionCount.TabIndex = 50;
            this.Num_MaxSessionCount.Value = 99;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label8.Location = new System.Drawing.Point(151, 192);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 17);
            this.label8.TabIndex = 49;
            this.label8.Text = "-";
            // 
            // Num_MinSessionCount
            // 
            this.Num_MinSessionCount.BackColor = System.Drawing.Color.Transparent;
            this.Num_MinSessionCount.Location = new System.Drawing.Point(72, 187);
            this.Num_MinSessionCount.Margin = new System.Windows.Forms.Padding(0);
            this.Num_MinSessionCount.MaxValue = 100;
            this.Num_MinSessionCount.MinValue = 0;
            this.Num_MinSessionCount.Name = "Num_MinSessionCount";
            this.Num_MinSessionCount.Size = new System.Drawing.Size(73, 26);
            this.Num_MinSessionCount.TabIndex = 48;
            this.Num_MinSessionCount.Value = 99;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label9.Location = new System.Drawing.Point(12, 192);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 47;
            this.label9.Text = "来访次数";
            // 
            // MonitorFilterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(500, 502);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dzAutoSaveCombox1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "历史记录筛选条件";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MonitorFilterForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.dzAutoSaveCombox1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.Pan_Controls.ResumeLayout(false);
            this.Pan_Controls.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZAutoSaveCombox dzAutoSaveCombox1;
        private Minetec.BaseUI.BaseControl.BorderPanel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Search;
        private Minetec.BaseUI.BaseControl.DZButton Btn_AddFavorite;
        private Minetec.BaseUI.BaseControl.DZButton Btn_DelFavorite;
        private System.Windows.Forms.Label label2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_EditFavorite;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label Lab_SelectedFilter;
        private System.Windows.Forms.Label Lab_Hint;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Favorite;
        private Minetec.BaseUI.BaseControl.DZCheckbox Cbx_Share;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Controls;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_SessionStatus;
        private System.Windows.Forms.Panel panel3;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Location;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_AppList;
        private System.Windows.Forms.Label label7;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_SessionType;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_MinNoRespondTime;
        private System.Windows.Forms.Label label6;
        private Minetec.BaseUI.BaseControl.CheckableCmb.CheckableComboBoxEx Cmb_Users;
        private Minetec.BaseUI.BaseControl.DZTextImageButton Btn_Clear;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_MinNoRespondCount;
        private System.Windows.Forms.Label label4;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_MaxSessionCount;
        private System.Windows.Forms.Label label8;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Num_MinSessionCount;
        private System.Windows.Forms.Label label9;
              
    }
}
