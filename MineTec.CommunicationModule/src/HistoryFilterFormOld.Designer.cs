namespace MineTec.CommunicationModule
{
    partial class HistoryFilterFormOld
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Clear = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Tab_FilterDetail = new System.Windows.Forms.TabControl();
            this.TabP_User = new System.Windows.Forms.TabPage();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.CLB_Owner = new System.Windows.Forms.CheckedListBox();
            this.Txb_User = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.CLB_User = new System.Windows.Forms.CheckedListBox();
            this.TabP_App = new System.Windows.Forms.TabPage();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_App = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.CLB_App = new System.Windows.Forms.CheckedListBox();
            this.TabP_Source = new System.Windows.Forms.TabPage();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_SourceResult = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Txb_Source = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.CLB_Source = new System.Windows.Forms.CheckedListBox();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.CMB_AppOfSource = new System.Windows.Forms.ComboBox();
            this.TabP_Group = new System.Windows.Forms.TabPage();
            this.Txb_GroupResult = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Txb_Group = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.CLB_Group = new System.Windows.Forms.CheckedListBox();
            this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_AppofGroup = new System.Windows.Forms.ComboBox();
            this.TabP_ClientInfo = new System.Windows.Forms.TabPage();
            this.dzTextBox1 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Txb_LocationOfCLient = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_NameOfCLient = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable8 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_SexOfClient = new System.Windows.Forms.ComboBox();
            this.TabP_MsgCount = new System.Windows.Forms.TabPage();
            this.Num_MaxVisitCount = new System.Windows.Forms.NumericUpDown();
            this.dzLable18 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MaxUserMsg = new System.Windows.Forms.NumericUpDown();
            this.dzLable17 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MaxClientMsg = new System.Windows.Forms.NumericUpDown();
            this.dzLable16 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable14 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_SessionType = new System.Windows.Forms.ComboBox();
            this.Cbh_IsPhone = new System.Windows.Forms.CheckBox();
            this.dzTextBox2 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable12 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Num_MinUserMsg = new System.Windows.Forms.NumericUpDown();
            this.Num_MinVisitCount = new System.Windows.Forms.NumericUpDown();
            this.Num_MinClientMsg = new System.Windows.Forms.NumericUpDown();
            this.TabP_SessionType = new System.Windows.Forms.TabPage();
            this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_MediaType = new System.Windows.Forms.ComboBox();
            this.dzTextBox3 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_User = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_App = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Source = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Group = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_ClientInfo = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_MsgCount = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SessionType = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Title = new System.Windows.Forms.Panel();
            this.dzButton8 = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel1.SuspendLayout();
            this.Tab_FilterDetail.SuspendLayout();
            this.TabP_User.SuspendLayout();
            this.TabP_App.SuspendLayout();
            this.TabP_Source.SuspendLayout();
            this.TabP_Group.SuspendLayout();
            this.TabP_ClientInfo.SuspendLayout();
            this.TabP_MsgCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxVisitCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxUserMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxClientMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinUserMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinVisitCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinClientMsg)).BeginInit();
            this.TabP_SessionType.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Pan_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(576, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(536, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(556, 4);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Btn_Clear);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.Tab_FilterDetail);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.Pan_Title);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 399);
            this.panel1.TabIndex = 5;
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Clear.FlatAppearance.BorderSize = 0;
            this.Btn_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Clear.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Clear.IsSelected = false;
            this.Btn_Clear.Location = new System.Drawing.Point(109, 372);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(87, 23);
            this.Btn_Clear.TabIndex = 22;
            this.Btn_Clear.TabStop = false;
            this.Btn_Clear.Text = "清空选中条件";
            this.Btn_Clear.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(510, 372);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 21;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(423, 372);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 20;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Tab_FilterDetail
            // 
            this.Tab_FilterDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_FilterDetail.Controls.Add(this.TabP_User);
            this.Tab_FilterDetail.Controls.Add(this.TabP_App);
            this.Tab_FilterDetail.Controls.Add(this.TabP_Source);
            this.Tab_FilterDetail.Controls.Add(this.TabP_Group);
            this.Tab_FilterDetail.Controls.Add(this.TabP_ClientInfo);
            this.Tab_FilterDetail.Controls.Add(this.TabP_MsgCount);
            this.Tab_FilterDetail.Controls.Add(this.TabP_SessionType);
            this.Tab_FilterDetail.Location = new System.Drawing.Point(100, 2);
            this.Tab_FilterDetail.Name = "Tab_FilterDetail";
            this.Tab_FilterDetail.SelectedIndex = 0;
            this.Tab_FilterDetail.Size = new System.Drawing.Size(497, 367);
            this.Tab_FilterDetail.TabIndex = 19;
            // 
            // TabP_User
            // 
            this.TabP_User.Controls.Add(this.dzLable2);
            this.TabP_User.Controls.Add(this.dzLable1);
            this.TabP_User.Controls.Add(this.CLB_Owner);
            this.TabP_User.Controls.Add(this.Txb_User);
            this.TabP_User.Controls.Add(this.CLB_User);
            this.TabP_User.Location = new System.Drawing.Point(4, 22);
            this.TabP_User.Name = "TabP_User";
            this.TabP_User.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_User.Size = new System.Drawing.Size(489, 341);
            this.TabP_User.TabIndex = 0;
            this.TabP_User.Text = "tabPage1";
            this.TabP_User.UseVisualStyleBackColor = true;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.Location = new System.Drawing.Point(267, 28);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(83, 17);
            this.dzLable2.TabIndex = 4;
            this.dzLable2.Text = "会话所属客服:";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(41, 28);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(83, 17);
            this.dzLable1.TabIndex = 3;
            this.dzLable1.Text = "参与接待客服:";
            // 
            // CLB_Owner
            // 
            this.CLB_Owner.CheckOnClick = true;
            this.CLB_Owner.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLB_Owner.FormattingEnabled = true;
            this.CLB_Owner.Location = new System.Drawing.Point(270, 54);
            this.CLB_Owner.Name = "CLB_Owner";
            this.CLB_Owner.Size = new System.Drawing.Size(154, 184);
            this.CLB_Owner.TabIndex = 2;
            // 
            // Txb_User
            // 
            this.Txb_User.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_User.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_User.Location = new System.Drawing.Point(0, 277);
            this.Txb_User.Multiline = true;
            this.Txb_User.Name = "Txb_User";
            this.Txb_User.ReadOnly = true;
            this.Txb_User.Size = new System.Drawing.Size(489, 64);
            this.Txb_User.TabIndex = 1;
            // 
            // CLB_User
            // 
            this.CLB_User.CheckOnClick = true;
            this.CLB_User.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLB_User.FormattingEnabled = true;
            this.CLB_User.Location = new System.Drawing.Point(44, 54);
            this.CLB_User.Name = "CLB_User";
            this.CLB_User.Size = new System.Drawing.Size(154, 184);
            this.CLB_User.TabIndex = 0;
            // 
            // TabP_App
            // 
            this.TabP_App.Controls.Add(this.dzLable3);
            this.TabP_App.Controls.Add(this.Txb_App);
            this.TabP_App.Controls.Add(this.CLB_App);
            this.TabP_App.Location = new System.Drawing.Point(4, 22);
            this.TabP_App.Name = "TabP_App";
            this.TabP_App.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_App.Size = new System.Drawing.Size(489, 341);
            this.TabP_App.TabIndex = 1;
            this.TabP_App.Text = "tabPage2";
            this.TabP_App.UseVisualStyleBackColor = true;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.Location = new System.Drawing.Point(68, 45);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(143, 17);
            this.dzLable3.TabIndex = 3;
            this.dzLable3.Text = "请选择您要查询的公众号:";
            // 
            // Txb_App
            // 
            this.Txb_App.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_App.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_App.Location = new System.Drawing.Point(0, 277);
            this.Txb_App.Multiline = true;
            this.Txb_App.Name = "Txb_App";
            this.Txb_App.ReadOnly = true;
            this.Txb_App.Size = new System.Drawing.Size(489, 64);
            this.Txb_App.TabIndex = 2;
            // 
            // CLB_App
            // 
            this.CLB_App.CheckOnClick = true;
            this.CLB_App.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLB_App.FormattingEnabled = true;
            this.CLB_App.Location = new System.Drawing.Point(68, 67);
            this.CLB_App.Name = "CLB_App";
            this.CLB_App.Size = new System.Drawing.Size(354, 166);
            this.CLB_App.TabIndex = 0;
            // 
            // TabP_Source
            // 
            this.TabP_Source.Controls.Add(this.dzLable5);
            this.TabP_Source.Controls.Add(this.Txb_SourceResult);
            this.TabP_Source.Controls.Add(this.Txb_Source);
            this.TabP_Source.Controls.Add(this.CLB_Source);
            this.TabP_Source.Controls.Add(this.dzLable4);
            this.TabP_Source.Controls.Add(this.CMB_AppOfSource);
            this.TabP_Source.Location = new System.Drawing.Point(4, 22);
            this.TabP_Source.Name = "TabP_Source";
            this.TabP_Source.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_Source.Size = new System.Drawing.Size(489, 341);
            this.TabP_Source.TabIndex = 2;
            this.TabP_Source.Text = "tabPage3";
            this.TabP_Source.UseVisualStyleBackColor = true;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.Location = new System.Drawing.Point(220, 35);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(71, 17);
            this.dzLable5.TabIndex = 5;
            this.dzLable5.Text = "请选择来源:";
            // 
            // Txb_SourceResult
            // 
            this.Txb_SourceResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_SourceResult.Location = new System.Drawing.Point(0, 230);
            this.Txb_SourceResult.Multiline = true;
            this.Txb_SourceResult.Name = "Txb_SourceResult";
            this.Txb_SourceResult.Size = new System.Drawing.Size(489, 48);
            this.Txb_SourceResult.TabIndex = 4;
            // 
            // Txb_Source
            // 
            this.Txb_Source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Source.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Source.Location = new System.Drawing.Point(0, 277);
            this.Txb_Source.Multiline = true;
            this.Txb_Source.Name = "Txb_Source";
            this.Txb_Source.ReadOnly = true;
            this.Txb_Source.Size = new System.Drawing.Size(489, 64);
            this.Txb_Source.TabIndex = 3;
            // 
            // CLB_Source
            // 
            this.CLB_Source.CheckOnClick = true;
            this.CLB_Source.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLB_Source.FormattingEnabled = true;
            this.CLB_Source.Location = new System.Drawing.Point(220, 60);
            this.CLB_Source.Name = "CLB_Source";
            this.CLB_Source.Size = new System.Drawing.Size(201, 148);
            this.CLB_Source.TabIndex = 2;
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.Location = new System.Drawing.Point(50, 35);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(83, 17);
            this.dzLable4.TabIndex = 1;
            this.dzLable4.Text = "请选择公众号:";
            // 
            // CMB_AppOfSource
            // 
            this.CMB_AppOfSource.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CMB_AppOfSource.FormattingEnabled = true;
            this.CMB_AppOfSource.Location = new System.Drawing.Point(50, 60);
            this.CMB_AppOfSource.Name = "CMB_AppOfSource";
            this.CMB_AppOfSource.Size = new System.Drawing.Size(121, 25);
            this.CMB_AppOfSource.TabIndex = 0;
            // 
            // TabP_Group
            // 
            this.TabP_Group.Controls.Add(this.Txb_GroupResult);
            this.TabP_Group.Controls.Add(this.Txb_Group);
            this.TabP_Group.Controls.Add(this.dzLable6);
            this.TabP_Group.Controls.Add(this.CLB_Group);
            this.TabP_Group.Controls.Add(this.dzLable7);
            this.TabP_Group.Controls.Add(this.Cmb_AppofGroup);
            this.TabP_Group.Location = new System.Drawing.Point(4, 22);
            this.TabP_Group.Name = "TabP_Group";
            this.TabP_Group.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_Group.Size = new System.Drawing.Size(489, 341);
            this.TabP_Group.TabIndex = 3;
            this.TabP_Group.Text = "tabPage4";
            this.TabP_Group.UseVisualStyleBackColor = true;
            // 
            // Txb_GroupResult
            // 
            this.Txb_GroupResult.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_GroupResult.Location = new System.Drawing.Point(0, 230);
            this.Txb_GroupResult.Multiline = true;
            this.Txb_GroupResult.Name = "Txb_GroupResult";
            this.Txb_GroupResult.Size = new System.Drawing.Size(489, 48);
            this.Txb_GroupResult.TabIndex = 11;
            // 
            // Txb_Group
            // 
            this.Txb_Group.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Group.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Group.Location = new System.Drawing.Point(0, 277);
            this.Txb_Group.Multiline = true;
            this.Txb_Group.Name = "Txb_Group";
            this.Txb_Group.ReadOnly = true;
            this.Txb_Group.Size = new System.Drawing.Size(489, 64);
            this.Txb_Group.TabIndex = 10;
            // 
            // dzLable6
            // 
            this.dzLable6.AutoSize = true;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.Location = new System.Drawing.Point(220, 35);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(71, 17);
            this.dzLable6.TabIndex = 9;
            this.dzLable6.Text = "请选择分组:";
            // 
            // CLB_Group
            // 
            this.CLB_Group.CheckOnClick = true;
            this.CLB_Group.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLB_Group.FormattingEnabled = true;
            this.CLB_Group.Location = new System.Drawing.Point(220, 60);
            this.CLB_Group.Name = "CLB_Group";
            this.CLB_Group.Size = new System.Drawing.Size(201, 148);
            this.CLB_Group.TabIndex = 8;
            // 
            // dzLable7
            // 
            this.dzLable7.AutoSize = true;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable7.Location = new System.Drawing.Point(50, 35);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(83, 17);
            this.dzLable7.TabIndex = 7;
            this.dzLable7.Text = "请选择公众号:";
            // 
            // Cmb_AppofGroup
            // 
            this.Cmb_AppofGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_AppofGroup.FormattingEnabled = true;
            this.Cmb_AppofGroup.Location = new System.Drawing.Point(50, 60);
            this.Cmb_AppofGroup.Name = "Cmb_AppofGroup";
            this.Cmb_AppofGroup.Size = new System.Drawing.Size(121, 25);
            this.Cmb_AppofGroup.TabIndex = 6;
            // 
            // TabP_ClientInfo
            // 
            this.TabP_ClientInfo.Controls.Add(this.dzTextBox1);
            this.TabP_ClientInfo.Controls.Add(this.Txb_LocationOfCLient);
            this.TabP_ClientInfo.Controls.Add(this.dzLable10);
            this.TabP_ClientInfo.Controls.Add(this.Txb_NameOfCLient);
            this.TabP_ClientInfo.Controls.Add(this.dzLable9);
            this.TabP_ClientInfo.Controls.Add(this.dzLable8);
            this.TabP_ClientInfo.Controls.Add(this.Cmb_SexOfClient);
            this.TabP_ClientInfo.Location = new System.Drawing.Point(4, 22);
            this.TabP_ClientInfo.Name = "TabP_ClientInfo";
            this.TabP_ClientInfo.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_ClientInfo.Size = new System.Drawing.Size(489, 341);
            this.TabP_ClientInfo.TabIndex = 4;
            this.TabP_ClientInfo.Text = "tabPage5";
            this.TabP_ClientInfo.UseVisualStyleBackColor = true;
            // 
            // dzTextBox1
            // 
            this.dzTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dzTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox1.Location = new System.Drawing.Point(0, 277);
            this.dzTextBox1.Multiline = true;
            this.dzTextBox1.Name = "dzTextBox1";
            this.dzTextBox1.ReadOnly = true;
            this.dzTextBox1.Size = new System.Drawing.Size(489, 64);
            this.dzTextBox1.TabIndex = 8;
            // 
            // Txb_LocationOfCLient
            // 
            this.Txb_LocationOfCLient.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_LocationOfCLient.Location = new System.Drawing.Point(89, 82);
            this.Txb_LocationOfCLient.Name = "Txb_LocationOfCLient";
            this.Txb_LocationOfCLient.Size = new System.Drawing.Size(156, 23);
            this.Txb_LocationOfCLient.TabIndex = 7;
            // 
            // dzLable10
            // 
            this.dzLable10.AutoSize = true;
            this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable10.Location = new System.Drawing.Point(48, 85);
            this.dzLable10.Name = "dzLable10";
            this.dzLable10.Size = new System.Drawing.Size(35, 17);
            this.dzLable10.TabIndex = 6;
            this.dzLable10.Text = "位置:";
            // 
            // Txb_NameOfCLient
            // 
            this.Txb_NameOfCLient.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_NameOfCLient.Location = new System.Drawing.Point(89, 42);
            this.Txb_NameOfCLient.Name = "Txb_NameOfCLient";
            this.Txb_NameOfCLient.Size = new System.Drawing.Size(156, 23);
            this.Txb_NameOfCLient.TabIndex = 5;
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.Location = new System.Drawing.Point(48, 45);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(35, 17);
            this.dzLable9.TabIndex = 4;
            this.dzLable9.Text = "名称:";
            // 
            // dzLable8
            // 
            this.dzLable8.AutoSize = true;
            this.dzLable8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable8.Location = new System.Drawing.Point(48, 125);
            this.dzLable8.Name = "dzLable8";
            this.dzLable8.Size = new System.Drawing.Size(35, 17);
            this.dzLable8.TabIndex = 3;
            this.dzLable8.Text = "性别:";
            // 
            // Cmb_SexOfClient
            // 
            this.Cmb_SexOfClient.FormattingEnabled = true;
            this.Cmb_SexOfClient.Location = new System.Drawing.Point(89, 125);
            this.Cmb_SexOfClient.Name = "Cmb_SexOfClient";
            this.Cmb_SexOfClient.Size = new System.Drawing.Size(121, 20);
            this.Cmb_SexOfClient.TabIndex = 2;
            // 
            // TabP_MsgCount
            // 
            this.TabP_MsgCount.Controls.Add(this.Num_MaxVisitCount);
            this.TabP_MsgCount.Controls.Add(this.dzLable18);
            this.TabP_MsgCount.Controls.Add(this.Num_MaxUserMsg);
            this.TabP_MsgCount.Controls.Add(this.dzLable17);
            this.TabP_MsgCount.Controls.Add(this.Num_MaxClientMsg);
            this.TabP_MsgCount.Controls.Add(this.dzLable16);
            this.TabP_MsgCount.Controls.Add(this.dzLable14);
            this.TabP_MsgCount.Controls.Add(this.Cmb_SessionType);
            this.TabP_MsgCount.Controls.Add(this.Cbh_IsPhone);
            this.TabP_MsgCount.Controls.Add(this.dzTextBox2);
            this.TabP_MsgCount.Controls.Add(this.dzLable13);
            this.TabP_MsgCount.Controls.Add(this.dzLable12);
            this.TabP_MsgCount.Controls.Add(this.dzLable11);
            this.TabP_MsgCount.Controls.Add(this.Num_MinUserMsg);
            this.TabP_MsgCount.Controls.Add(this.Num_MinVisitCount);
            this.TabP_MsgCount.Controls.Add(this.Num_MinClientMsg);
            this.TabP_MsgCount.Location = new System.Drawing.Point(4, 22);
            this.TabP_MsgCount.Name = "TabP_MsgCount";
            this.TabP_MsgCount.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_MsgCount.Size = new System.Drawing.Size(489, 341);
            this.TabP_MsgCount.TabIndex = 5;
            this.TabP_MsgCount.Text = "tabPage6";
            this.TabP_MsgCount.UseVisualStyleBackColor = true;
            // 
            // Num_MaxVisitCount
            // 
            this.Num_MaxVisitCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MaxVisitCount.Location = new System.Drawing.Point(242, 162);
            this.Num_MaxVisitCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MaxVisitCount.Name = "Num_MaxVisitCount";
            this.Num_MaxVisitCount.Size = new System.Drawing.Size(69, 23);
            this.Num_MaxVisitCount.TabIndex = 20;
            // 
            // dzLable18
            // 
            this.dzLable18.AutoSize = true;
            this.dzLable18.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable18.Location = new System.Drawing.Point(210, 164);
            this.dzLable18.Name = "dzLable18";
            this.dzLable18.Size = new System.Drawing.Size(20, 17);
            this.dzLable18.TabIndex = 19;
            this.dzLable18.Text = "到";
            // 
            // Num_MaxUserMsg
            // 
            this.Num_MaxUserMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MaxUserMsg.Location = new System.Drawing.Point(242, 122);
            this.Num_MaxUserMsg.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MaxUserMsg.Name = "Num_MaxUserMsg";
            this.Num_MaxUserMsg.Size = new System.Drawing.Size(69, 23);
            this.Num_MaxUserMsg.TabIndex = 18;
            // 
            // dzLable17
            // 
            this.dzLable17.AutoSize = true;
            this.dzLable17.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable17.Location = new System.Drawing.Point(210, 124);
            this.dzLable17.Name = "dzLable17";
            this.dzLable17.Size = new System.Drawing.Size(20, 17);
            this.dzLable17.TabIndex = 17;
            this.dzLable17.Text = "到";
            // 
            // Num_MaxClientMsg
            // 
            this.Num_MaxClientMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MaxClientMsg.Location = new System.Drawing.Point(242, 81);
            this.Num_MaxClientMsg.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MaxClientMsg.Name = "Num_MaxClientMsg";
            this.Num_MaxClientMsg.Size = new System.Drawing.Size(69, 23);
            this.Num_MaxClientMsg.TabIndex = 16;
            // 
            // dzLable16
            // 
            this.dzLable16.AutoSize = true;
            this.dzLable16.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable16.Location = new System.Drawing.Point(210, 83);
            this.dzLable16.Name = "dzLable16";
            this.dzLable16.Size = new System.Drawing.Size(20, 17);
            this.dzLable16.TabIndex = 15;
            this.dzLable16.Text = "到";
            // 
            // dzLable14
            // 
            this.dzLable14.AutoSize = true;
            this.dzLable14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable14.Location = new System.Drawing.Point(34, 45);
            this.dzLable14.Name = "dzLable14";
            this.dzLable14.Size = new System.Drawing.Size(80, 17);
            this.dzLable14.TabIndex = 14;
            this.dzLable14.Text = "选择会话类型";
            // 
            // Cmb_SessionType
            // 
            this.Cmb_SessionType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_SessionType.FormattingEnabled = true;
            this.Cmb_SessionType.Location = new System.Drawing.Point(126, 42);
            this.Cmb_SessionType.Name = "Cmb_SessionType";
            this.Cmb_SessionType.Size = new System.Drawing.Size(121, 25);
            this.Cmb_SessionType.TabIndex = 13;
            // 
            // Cbh_IsPhone
            // 
            this.Cbh_IsPhone.AutoSize = true;
            this.Cbh_IsPhone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cbh_IsPhone.Location = new System.Drawing.Point(37, 205);
            this.Cbh_IsPhone.Name = "Cbh_IsPhone";
            this.Cbh_IsPhone.Size = new System.Drawing.Size(87, 21);
            this.Cbh_IsPhone.TabIndex = 12;
            this.Cbh_IsPhone.Text = "访客留电话";
            this.Cbh_IsPhone.UseVisualStyleBackColor = true;
            // 
            // dzTextBox2
            // 
            this.dzTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dzTextBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox2.Location = new System.Drawing.Point(0, 277);
            this.dzTextBox2.Multiline = true;
            this.dzTextBox2.Name = "dzTextBox2";
            this.dzTextBox2.ReadOnly = true;
            this.dzTextBox2.Size = new System.Drawing.Size(489, 64);
            this.dzTextBox2.TabIndex = 9;
            // 
            // dzLable13
            // 
            this.dzLable13.AutoSize = true;
            this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable13.Location = new System.Drawing.Point(33, 164);
            this.dzLable13.Name = "dzLable13";
            this.dzLable13.Size = new System.Drawing.Size(56, 17);
            this.dzLable13.TabIndex = 5;
            this.dzLable13.Text = "来访次数";
            // 
            // dzLable12
            // 
            this.dzLable12.AutoSize = true;
            this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable12.Location = new System.Drawing.Point(33, 124);
            this.dzLable12.Name = "dzLable12";
            this.dzLable12.Size = new System.Drawing.Size(68, 17);
            this.dzLable12.TabIndex = 4;
            this.dzLable12.Text = "客服消息数";
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable11.Location = new System.Drawing.Point(33, 83);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(68, 17);
            this.dzLable11.TabIndex = 3;
            this.dzLable11.Text = "访客消息数";
            // 
            // Num_MinUserMsg
            // 
            this.Num_MinUserMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MinUserMsg.Location = new System.Drawing.Point(126, 123);
            this.Num_MinUserMsg.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MinUserMsg.Name = "Num_MinUserMsg";
            this.Num_MinUserMsg.Size = new System.Drawing.Size(69, 23);
            this.Num_MinUserMsg.TabIndex = 2;
            // 
            // Num_MinVisitCount
            // 
            this.Num_MinVisitCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MinVisitCount.Location = new System.Drawing.Point(126, 162);
            this.Num_MinVisitCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MinVisitCount.Name = "Num_MinVisitCount";
            this.Num_MinVisitCount.Size = new System.Drawing.Size(69, 23);
            this.Num_MinVisitCount.TabIndex = 1;
            // 
            // Num_MinClientMsg
            // 
            this.Num_MinClientMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num_MinClientMsg.Location = new System.Drawing.Point(126, 81);
            this.Num_MinClientMsg.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_MinClientMsg.Name = "Num_MinClientMsg";
            this.Num_MinClientMsg.Size = new System.Drawing.Size(69, 23);
            this.Num_MinClientMsg.TabIndex = 0;
            // 
            // TabP_SessionType
            // 
            this.TabP_SessionType.Controls.Add(this.dzLable15);
            this.TabP_SessionType.Controls.Add(this.Cmb_MediaType);
            this.TabP_SessionType.Controls.Add(this.dzTextBox3);
            this.TabP_SessionType.Location = new System.Drawing.Point(4, 22);
            this.TabP_SessionType.Name = "TabP_SessionType";
            this.TabP_SessionType.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_SessionType.Size = new System.Drawing.Size(489, 341);
            this.TabP_SessionType.TabIndex = 6;
            this.TabP_SessionType.Text = "tabPage7";
            this.TabP_SessionType.UseVisualStyleBackColor = true;
            // 
            // dzLable15
            // 
            this.dzLable15.AutoSize = true;
            this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable15.Location = new System.Drawing.Point(28, 22);
            this.dzLable15.Name = "dzLable15";
            this.dzLable15.Size = new System.Drawing.Size(188, 17);
            this.dzLable15.TabIndex = 13;
            this.dzLable15.Text = "请选择会话中包含何种类型的内容";
            // 
            // Cmb_MediaType
            // 
            this.Cmb_MediaType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb_MediaType.FormattingEnabled = true;
            this.Cmb_MediaType.Location = new System.Drawing.Point(28, 45);
            this.Cmb_MediaType.Name = "Cmb_MediaType";
            this.Cmb_MediaType.Size = new System.Drawing.Size(188, 25);
            this.Cmb_MediaType.TabIndex = 12;
            // 
            // dzTextBox3
            // 
            this.dzTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dzTextBox3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox3.Location = new System.Drawing.Point(-1, 278);
            this.dzTextBox3.Multiline = true;
            this.dzTextBox3.Name = "dzTextBox3";
            this.dzTextBox3.ReadOnly = true;
            this.dzTextBox3.Size = new System.Drawing.Size(489, 64);
            this.dzTextBox3.TabIndex = 11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Btn_User);
            this.flowLayoutPanel1.Controls.Add(this.Btn_App);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Source);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Group);
            this.flowLayoutPanel1.Controls.Add(this.Btn_ClientInfo);
            this.flowLayoutPanel1.Controls.Add(this.Btn_MsgCount);
            this.flowLayoutPanel1.Controls.Add(this.Btn_SessionType);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(-3, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(100, 370);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // Btn_User
            // 
            this.Btn_User.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_User.FlatAppearance.BorderSize = 0;
            this.Btn_User.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_User.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_User.IsSelected = true;
            this.Btn_User.Location = new System.Drawing.Point(0, 0);
            this.Btn_User.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_User.Name = "Btn_User";
            this.Btn_User.Size = new System.Drawing.Size(100, 40);
            this.Btn_User.TabIndex = 0;
            this.Btn_User.TabStop = false;
            this.Btn_User.Text = "按客服接待";
            this.Btn_User.UseVisualStyleBackColor = false;
            // 
            // Btn_App
            // 
            this.Btn_App.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_App.FlatAppearance.BorderSize = 0;
            this.Btn_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_App.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_App.IsSelected = false;
            this.Btn_App.Location = new System.Drawing.Point(0, 40);
            this.Btn_App.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_App.Name = "Btn_App";
            this.Btn_App.Size = new System.Drawing.Size(100, 40);
            this.Btn_App.TabIndex = 1;
            this.Btn_App.TabStop = false;
            this.Btn_App.Text = "按公众号";
            this.Btn_App.UseVisualStyleBackColor = false;
            // 
            // Btn_Source
            // 
            this.Btn_Source.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Source.FlatAppearance.BorderSize = 0;
            this.Btn_Source.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Source.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Source.IsSelected = false;
            this.Btn_Source.Location = new System.Drawing.Point(0, 80);
            this.Btn_Source.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Source.Name = "Btn_Source";
            this.Btn_Source.Size = new System.Drawing.Size(100, 40);
            this.Btn_Source.TabIndex = 2;
            this.Btn_Source.TabStop = false;
            this.Btn_Source.Text = "按来源";
            this.Btn_Source.UseVisualStyleBackColor = false;
            // 
            // Btn_Group
            // 
            this.Btn_Group.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Group.FlatAppearance.BorderSize = 0;
            this.Btn_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Group.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Group.IsSelected = false;
            this.Btn_Group.Location = new System.Drawing.Point(0, 120);
            this.Btn_Group.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Group.Name = "Btn_Group";
            this.Btn_Group.Size = new System.Drawing.Size(100, 40);
            this.Btn_Group.TabIndex = 3;
            this.Btn_Group.TabStop = false;
            this.Btn_Group.Text = "按粉丝分组";
            this.Btn_Group.UseVisualStyleBackColor = false;
            // 
            // Btn_ClientInfo
            // 
            this.Btn_ClientInfo.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_ClientInfo.FlatAppearance.BorderSize = 0;
            this.Btn_ClientInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ClientInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ClientInfo.IsSelected = false;
            this.Btn_ClientInfo.Location = new System.Drawing.Point(0, 160);
            this.Btn_ClientInfo.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_ClientInfo.Name = "Btn_ClientInfo";
            this.Btn_ClientInfo.Size = new System.Drawing.Size(100, 40);
            this.Btn_ClientInfo.TabIndex = 4;
            this.Btn_ClientInfo.TabStop = false;
            this.Btn_ClientInfo.Text = "按访客信息";
            this.Btn_ClientInfo.UseVisualStyleBackColor = false;
            // 
            // Btn_MsgCount
            // 
            this.Btn_MsgCount.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_MsgCount.FlatAppearance.BorderSize = 0;
            this.Btn_MsgCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_MsgCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_MsgCount.IsSelected = false;
            this.Btn_MsgCount.Location = new System.Drawing.Point(0, 200);
            this.Btn_MsgCount.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_MsgCount.Name = "Btn_MsgCount";
            this.Btn_MsgCount.Size = new System.Drawing.Size(100, 40);
            this.Btn_MsgCount.TabIndex = 5;
            this.Btn_MsgCount.TabStop = false;
            this.Btn_MsgCount.Text = "按消息数目";
            this.Btn_MsgCount.UseVisualStyleBackColor = false;
            // 
            // Btn_SessionType
            // 
            this.Btn_SessionType.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SessionType.FlatAppearance.BorderSize = 0;
            this.Btn_SessionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SessionType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SessionType.IsSelected = false;
            this.Btn_SessionType.Location = new System.Drawing.Point(0, 240);
            this.Btn_SessionType.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_SessionType.Name = "Btn_SessionType";
            this.Btn_SessionType.Size = new System.Drawing.Size(100, 40);
            this.Btn_SessionType.TabIndex = 6;
            this.Btn_SessionType.TabStop = false;
            this.Btn_SessionType.Text = "按媒体类型";
            this.Btn_SessionType.UseVisualStyleBackColor = false;
            // 
            // Pan_Title
            // 
            this.Pan_Title.Controls.Add(this.dzButton8);
            this.Pan_Title.Location = new System.Drawing.Point(-3, -1);
            this.Pan_Title.Name = "Pan_Title";
            this.Pan_Title.Size = new System.Drawing.Size(600, 30);
            this.Pan_Title.TabIndex = 17;
            // 
            // dzButton8
            // 
            this.dzButton8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzButton8.BackColor = System.Drawing.SystemColors.Control;
            this.dzButton8.FlatAppearance.BorderSize = 0;
            this.dzButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton8.IsSelected = false;
            this.dzButton8.Location = new System.Drawing.Point(0, 0);
            this.dzButton8.Name = "dzButton8";
            this.dzButton8.Size = new System.Drawing.Size(800, 30);
            this.dzButton8.TabIndex = 8;
            this.dzButton8.TabStop = false;
            this.dzButton8.UseVisualStyleBackColor = false;
            // 
            // HistoryFilterFormOld
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.panel1);
            this.DZStyle = ((Minetec.BaseUI.BaseForm.DZFormStyle)(2));
            this.DZTitle = "精确搜索";
            this.MaximumSize = new System.Drawing.Size(600, 430);
            this.MinimumSize = new System.Drawing.Size(600, 430);
            this.Name = "HistoryFilterForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "HistoryFilterForm";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.panel1.ResumeLayout(false);
            this.Tab_FilterDetail.ResumeLayout(false);
            this.TabP_User.ResumeLayout(false);
            this.TabP_User.PerformLayout();
            this.TabP_App.ResumeLayout(false);
            this.TabP_App.PerformLayout();
            this.TabP_Source.ResumeLayout(false);
            this.TabP_Source.PerformLayout();
            this.TabP_Group.ResumeLayout(false);
            this.TabP_Group.PerformLayout();
            this.TabP_ClientInfo.ResumeLayout(false);
            this.TabP_ClientInfo.PerformLayout();
            this.TabP_MsgCount.ResumeLayout(false);
            this.TabP_MsgCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxVisitCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxUserMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MaxClientMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinUserMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinVisitCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Num_MinClientMsg)).EndInit();
            this.TabP_SessionType.ResumeLayout(false);
            this.TabP_SessionType.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.Pan_Title.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Clear;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.TabControl Tab_FilterDetail;
        private System.Windows.Forms.TabPage TabP_User;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private System.Windows.Forms.CheckedListBox CLB_Owner;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_User;
        private System.Windows.Forms.CheckedListBox CLB_User;
        private System.Windows.Forms.TabPage TabP_App;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_App;
        private System.Windows.Forms.CheckedListBox CLB_App;
        private System.Windows.Forms.TabPage TabP_Source;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_SourceResult;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Source;
        private System.Windows.Forms.CheckedListBox CLB_Source;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private System.Windows.Forms.ComboBox CMB_AppOfSource;
        private System.Windows.Forms.TabPage TabP_Group;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_GroupResult;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Group;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private System.Windows.Forms.CheckedListBox CLB_Group;
        private Minetec.BaseUI.BaseControl.DZLable dzLable7;
        private System.Windows.Forms.ComboBox Cmb_AppofGroup;
        private System.Windows.Forms.TabPage TabP_ClientInfo;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox1;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_LocationOfCLient;
        private Minetec.BaseUI.BaseControl.DZLable dzLable10;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_NameOfCLient;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private Minetec.BaseUI.BaseControl.DZLable dzLable8;
        private System.Windows.Forms.ComboBox Cmb_SexOfClient;
        private System.Windows.Forms.TabPage TabP_MsgCount;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable13;
        private Minetec.BaseUI.BaseControl.DZLable dzLable12;
        private Minetec.BaseUI.BaseControl.DZLable dzLable11;
        private System.Windows.Forms.NumericUpDown Num_MinUserMsg;
        private System.Windows.Forms.NumericUpDown Num_MinVisitCount;
        private System.Windows.Forms.NumericUpDown Num_MinClientMsg;
        private System.Windows.Forms.TabPage TabP_SessionType;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_User;
        private Minetec.BaseUI.BaseControl.DZButton Btn_App;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Source;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Group;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ClientInfo;
        private Minetec.BaseUI.BaseControl.DZButton Btn_MsgCount;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SessionType;
        private System.Windows.Forms.Panel Pan_Title;
        private Minetec.BaseUI.BaseControl.DZButton dzButton8;
        private Minetec.BaseUI.BaseControl.DZLable dzLable15;
        private System.Windows.Forms.ComboBox Cmb_MediaType;
        private Minetec.BaseUI.BaseControl.DZLable dzLable14;
        private System.Windows.Forms.ComboBox Cmb_SessionType;
        private System.Windows.Forms.CheckBox Cbh_IsPhone;
        private Minetec.BaseUI.BaseControl.DZLable dzLable16;
        private System.Windows.Forms.NumericUpDown Num_MaxClientMsg;
        private System.Windows.Forms.NumericUpDown Num_MaxVisitCount;
        private Minetec.BaseUI.BaseControl.DZLable dzLable18;
        private System.Windows.Forms.NumericUpDown Num_MaxUserMsg;
        private Minetec.BaseUI.BaseControl.DZLable dzLable17;
    }
}
