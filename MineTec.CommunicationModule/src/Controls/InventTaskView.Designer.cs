namespace MineTec.CommunicationModule.Controls
{
    partial class InventTaskView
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventTaskView));
            this.Pan_Right = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.borderPanel8 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Del = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Send = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_State = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.borderPanel7 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_CreatTime = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.borderPanel6 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_SendTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Msg_Content = new MessageEditor();
            this.borderPanel5 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Remark = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.borderPanel4 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_DoUser = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_InventUser = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Inventer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Pan_Left = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.inventTaskTitle1 = new InventTaskTitle();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_FPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.DZScroll = new Minetec.BaseUI.BaseControl.DZScroller();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Refresh = new Minetec.BaseUI.BaseControl.DZButton();
            this.Dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.Dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.Searcher = new MineTec.BaseUI.BaseControl.SearchBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_State = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Right.SuspendLayout();
            this.borderPanel8.SuspendLayout();
            this.borderPanel7.SuspendLayout();
            this.borderPanel6.SuspendLayout();
            this.borderPanel5.SuspendLayout();
            this.borderPanel4.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).BeginInit();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Right
            // 
            this.Pan_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Right.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Right.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Right.BorderThicknessString = "1, 1, 0, 0";
            this.Pan_Right.Controls.Add(this.label1);
            this.Pan_Right.Controls.Add(this.borderPanel8);
            this.Pan_Right.Controls.Add(this.borderPanel7);
            this.Pan_Right.Controls.Add(this.borderPanel6);
            this.Pan_Right.Controls.Add(this.Msg_Content);
            this.Pan_Right.Controls.Add(this.borderPanel5);
            this.Pan_Right.Controls.Add(this.borderPanel4);
            this.Pan_Right.Controls.Add(this.borderPanel3);
            this.Pan_Right.Controls.Add(this.borderPanel2);
            this.Pan_Right.Location = new System.Drawing.Point(687, 0);
            this.Pan_Right.Name = "Pan_Right";
            this.Pan_Right.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.Pan_Right.Size = new System.Drawing.Size(273, 640);
            this.Pan_Right.TabIndex = 63;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label1.Location = new System.Drawing.Point(4, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "内容";
            // 
            // borderPanel8
            // 
            this.borderPanel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel8.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel8.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel8.Controls.Add(this.Btn_Del);
            this.borderPanel8.Controls.Add(this.Btn_Send);
            this.borderPanel8.Controls.Add(this.Lab_State);
            this.borderPanel8.Controls.Add(this.label13);
            this.borderPanel8.Location = new System.Drawing.Point(0, 530);
            this.borderPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel8.Name = "borderPanel8";
            this.borderPanel8.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel8.Size = new System.Drawing.Size(273, 110);
            this.borderPanel8.TabIndex = 6;
            // 
            // Btn_Del
            // 
            this.Btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Del.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Btn_Del.FlatAppearance.BorderSize = 0;
            this.Btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Del.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Del.ForeColor = System.Drawing.Color.White;
            this.Btn_Del.IsSelected = false;
            this.Btn_Del.Location = new System.Drawing.Point(8, 71);
            this.Btn_Del.MouseHoverBackground = null;
            this.Btn_Del.MousePressedBackground = null;
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(90, 30);
            this.Btn_Del.TabIndex = 43;
            this.Btn_Del.TabStop = false;
            this.Btn_Del.Text = "删除邀请";
            this.Btn_Del.UseVisualStyleBackColor = false;
            // 
            // Btn_Send
            // 
            this.Btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Send.FlatAppearance.BorderSize = 0;
            this.Btn_Send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Send.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Send.ForeColor = System.Drawing.Color.White;
            this.Btn_Send.IsSelected = false;
            this.Btn_Send.Location = new System.Drawing.Point(108, 71);
            this.Btn_Send.MouseHoverBackground = null;
            this.Btn_Send.MousePressedBackground = null;
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(90, 30);
            this.Btn_Send.TabIndex = 42;
            this.Btn_Send.TabStop = false;
            this.Btn_Send.Text = "立即发送";
            this.Btn_Send.UseVisualStyleBackColor = false;
            // 
            // Lab_State
            // 
            this.Lab_State.AutoEllipsis = true;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_State.Location = new System.Drawing.Point(4, 25);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(266, 43);
            this.Lab_State.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label13.Location = new System.Drawing.Point(4, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "状态";
            // 
            // borderPanel7
            // 
            this.borderPanel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel7.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel7.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel7.Controls.Add(this.Lab_CreatTime);
            this.borderPanel7.Controls.Add(this.label11);
            this.borderPanel7.Location = new System.Drawing.Point(0, 470);
            this.borderPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel7.Name = "borderPanel7";
            this.borderPanel7.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel7.Size = new System.Drawing.Size(273, 60);
            this.borderPanel7.TabIndex = 5;
            // 
            // Lab_CreatTime
            // 
            this.Lab_CreatTime.AutoSize = true;
            this.Lab_CreatTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_CreatTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_CreatTime.Location = new System.Drawing.Point(4, 25);
            this.Lab_CreatTime.Name = "Lab_CreatTime";
            this.Lab_CreatTime.Size = new System.Drawing.Size(0, 20);
            this.Lab_CreatTime.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "创建时间";
            // 
            // borderPanel6
            // 
            this.borderPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel6.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel6.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel6.Controls.Add(this.Lab_SendTime);
            this.borderPanel6.Controls.Add(this.label9);
            this.borderPanel6.Location = new System.Drawing.Point(0, 410);
            this.borderPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel6.Name = "borderPanel6";
            this.borderPanel6.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel6.Size = new System.Drawing.Size(273, 60);
            this.borderPanel6.TabIndex = 4;
            // 
            // Lab_SendTime
            // 
            this.Lab_SendTime.AutoSize = true;
            this.Lab_SendTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_SendTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_SendTime.Location = new System.Drawing.Point(4, 25);
            this.Lab_SendTime.Name = "Lab_SendTime";
            this.Lab_SendTime.Size = new System.Drawing.Size(0, 20);
            this.Lab_SendTime.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label9.Location = new System.Drawing.Point(4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "发送时间";
            // 
            // Msg_Content
            // 
            this.Msg_Content.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.Msg_Content.CanSendFile = false;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Msg_Content.ClientID = null;
            this.Msg_Content.EnableCapture = true;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsShowTemplate = true;
            this.Msg_Content.IsSingleMaterial = false;
            this.Msg_Content.IsSmallAppMode = false;
            this.Msg_Content.IsTeamwork = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(1, 300);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(273, 110);
            this.Msg_Content.TabIndex = 5;
            // 
            // borderPanel5
            // 
            this.borderPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel5.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel5.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel5.Controls.Add(this.Lab_Remark);
            this.borderPanel5.Controls.Add(this.label7);
            this.borderPanel5.Location = new System.Drawing.Point(0, 180);
            this.borderPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel5.Name = "borderPanel5";
            this.borderPanel5.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel5.Size = new System.Drawing.Size(273, 90);
            this.borderPanel5.TabIndex = 4;
            // 
            // Lab_Remark
            // 
            this.Lab_Remark.AutoSize = true;
            this.Lab_Remark.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_Remark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_Remark.Location = new System.Drawing.Point(4, 25);
            this.Lab_Remark.Name = "Lab_Remark";
            this.Lab_Remark.Size = new System.Drawing.Size(0, 20);
            this.Lab_Remark.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label7.Location = new System.Drawing.Point(4, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "主题";
            // 
            // borderPanel4
            // 
            this.borderPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel4.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel4.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel4.Controls.Add(this.Lab_DoUser);
            this.borderPanel4.Controls.Add(this.label5);
            this.borderPanel4.Location = new System.Drawing.Point(0, 120);
            this.borderPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel4.Name = "borderPanel4";
            this.borderPanel4.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel4.Size = new System.Drawing.Size(273, 60);
            this.borderPanel4.TabIndex = 3;
            // 
            // Lab_DoUser
            // 
            this.Lab_DoUser.AutoSize = true;
            this.Lab_DoUser.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_DoUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_DoUser.Location = new System.Drawing.Point(4, 25);
            this.Lab_DoUser.Name = "Lab_DoUser";
            this.Lab_DoUser.Size = new System.Drawing.Size(0, 20);
            this.Lab_DoUser.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "接待客服";
            // 
            // borderPanel3
            // 
            this.borderPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel3.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel3.Controls.Add(this.Lab_InventUser);
            this.borderPanel3.Controls.Add(this.label3);
            this.borderPanel3.Location = new System.Drawing.Point(0, 60);
            this.borderPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel3.Size = new System.Drawing.Size(273, 60);
            this.borderPanel3.TabIndex = 2;
            // 
            // Lab_InventUser
            // 
            this.Lab_InventUser.AutoSize = true;
            this.Lab_InventUser.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_InventUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_InventUser.Location = new System.Drawing.Point(4, 25);
            this.Lab_InventUser.Name = "Lab_InventUser";
            this.Lab_InventUser.Size = new System.Drawing.Size(0, 20);
            this.Lab_InventUser.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "邀请客服";
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.borderPanel2.BorderThicknessString = "1, 1, 0, 1";
            this.borderPanel2.Controls.Add(this.Lab_Inventer);
            this.borderPanel2.Controls.Add(this.label2);
            this.borderPanel2.Location = new System.Drawing.Point(0, 0);
            this.borderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.borderPanel2.Size = new System.Drawing.Size(273, 60);
            this.borderPanel2.TabIndex = 1;
            // 
            // Lab_Inventer
            // 
            this.Lab_Inventer.AutoSize = true;
            this.Lab_Inventer.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lab_Inventer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Lab_Inventer.Location = new System.Drawing.Point(4, 25);
            this.Lab_Inventer.Name = "Lab_Inventer";
            this.Lab_Inventer.Size = new System.Drawing.Size(0, 20);
            this.Lab_Inventer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "被邀请人";
            // 
            // Pan_Left
            // 
            this.Pan_Left.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Pan_Left.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Left.BorderThicknessString = "0, 1, 0, 0";
            this.Pan_Left.Controls.Add(this.inventTaskTitle1);
            this.Pan_Left.Controls.Add(this.Lab_Count);
            this.Pan_Left.Controls.Add(this.Btn_LPage);
            this.Pan_Left.Controls.Add(this.Btn_PPage);
            this.Pan_Left.Controls.Add(this.Btn_NPage);
            this.Pan_Left.Controls.Add(this.Btn_FPage);
            this.Pan_Left.Controls.Add(this.DZScroll);
            this.Pan_Left.Controls.Add(this.borderPanel1);
            this.Pan_Left.Location = new System.Drawing.Point(0, 0);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Pan_Left.Size = new System.Drawing.Size(688, 640);
            this.Pan_Left.TabIndex = 62;
            // 
            // inventTaskTitle1
            // 
            this.inventTaskTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inventTaskTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
            this.inventTaskTitle1.Location = new System.Drawing.Point(0, 60);
            this.inventTaskTitle1.Name = "inventTaskTitle1";
            this.inventTaskTitle1.Size = new System.Drawing.Size(688, 40);
            this.inventTaskTitle1.TabIndex = 51;
            // 
            // Lab_Count
            // 
            this.Lab_Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(228, 611);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(0, 17);
            this.Lab_Count.TabIndex = 50;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.Btn_LPage.Location = new System.Drawing.Point(168, 608);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_LPage.TabIndex = 49;
            this.Btn_LPage.TabStop = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.Btn_PPage.Location = new System.Drawing.Point(63, 608);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_PPage.TabIndex = 48;
            this.Btn_PPage.TabStop = false;
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.Btn_NPage.Location = new System.Drawing.Point(114, 608);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_NPage.TabIndex = 47;
            this.Btn_NPage.TabStop = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.Btn_FPage.Location = new System.Drawing.Point(16, 608);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_FPage.TabIndex = 46;
            this.Btn_FPage.TabStop = false;
            // 
            // DZScroll
            // 
            this.DZScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DZScroll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.DZScroll.BackgroundColor = System.Drawing.Color.Empty;
            this.DZScroll.BorderColor = System.Drawing.Color.Black;
            this.DZScroll.Content = null;
            this.DZScroll.Location = new System.Drawing.Point(0, 100);
            this.DZScroll.Margin = new System.Windows.Forms.Padding(0);
            this.DZScroll.Name = "DZScroll";
            this.DZScroll.Size = new System.Drawing.Size(688, 496);
            this.DZScroll.TabIndex = 5;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "0, 0, 0, 0";
            this.borderPanel1.Controls.Add(this.Btn_Refresh);
            this.borderPanel1.Controls.Add(this.Dtp_EndTime);
            this.borderPanel1.Controls.Add(this.Dtp_StartTime);
            this.borderPanel1.Controls.Add(this.Searcher);
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.Cmb_Time);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.Cmb_State);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Location = new System.Drawing.Point(0, 1);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(688, 60);
            this.borderPanel1.TabIndex = 3;
            // 
            // Btn_Refresh
            // 
            this.Btn_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Refresh.FlatAppearance.BorderSize = 0;
            this.Btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Refresh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Refresh.ForeColor = System.Drawing.Color.White;
            this.Btn_Refresh.IsSelected = false;
            this.Btn_Refresh.Location = new System.Drawing.Point(624, 18);
            this.Btn_Refresh.MouseHoverBackground = null;
            this.Btn_Refresh.MousePressedBackground = null;
            this.Btn_Refresh.Name = "Btn_Refresh";
            this.Btn_Refresh.Size = new System.Drawing.Size(56, 25);
            this.Btn_Refresh.TabIndex = 44;
            this.Btn_Refresh.TabStop = false;
            this.Btn_Refresh.Text = "刷新";
            this.Btn_Refresh.UseVisualStyleBackColor = false;
            // 
            // Dtp_EndTime
            // 
            this.Dtp_EndTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_EndTime.CustomFormat = "yyyy-MM-dd";
            this.Dtp_EndTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_EndTime.Location = new System.Drawing.Point(346, 19);
            this.Dtp_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.Dtp_EndTime.Name = "Dtp_EndTime";
            this.Dtp_EndTime.Size = new System.Drawing.Size(86, 23);
            this.Dtp_EndTime.TabIndex = 61;
            // 
            // Dtp_StartTime
            // 
            this.Dtp_StartTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.CustomFormat = "yyyy-MM-dd";
            this.Dtp_StartTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_StartTime.Location = new System.Drawing.Point(228, 19);
            this.Dtp_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.Dtp_StartTime.Name = "Dtp_StartTime";
            this.Dtp_StartTime.Size = new System.Drawing.Size(93, 23);
            this.Dtp_StartTime.TabIndex = 60;
            // 
            // Searcher
            // 
            this.Searcher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Searcher.AutoSearch = false;
            this.Searcher.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Searcher.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Searcher.Hint = "搜索主题";
            this.Searcher.Keyword = "";
            this.Searcher.Location = new System.Drawing.Point(462, 18);
            this.Searcher.Name = "Searcher";
            this.Searcher.Size = new System.Drawing.Size(152, 25);
            this.Searcher.TabIndex = 59;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(324, 21);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(20, 17);
            this.dzLable3.TabIndex = 58;
            this.dzLable3.Text = "到";
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = null;
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(135, 17);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = 0;
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(83, 25);
            this.Cmb_Time.TabIndex = 57;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(100, 21);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(32, 17);
            this.dzLable2.TabIndex = 56;
            this.dzLable2.Text = "时间";
            // 
            // Cmb_State
            // 
            this.Cmb_State.AllowEmptySearchKeyword = false;
            this.Cmb_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.CustomDropDownButton = null;
            this.Cmb_State.CustomPopupWidth = false;
            this.Cmb_State.DataSource = null;
            this.Cmb_State.DisplayMember = null;
            this.Cmb_State.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.FlatAppearance.BorderSize = 0;
            this.Cmb_State.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_State.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_State.IsExpanded = false;
            this.Cmb_State.ItemHeight = 28;
            this.Cmb_State.Location = new System.Drawing.Point(36, 17);
            this.Cmb_State.MaxHeight = 200;
            this.Cmb_State.Name = "Cmb_State";
            this.Cmb_State.PopupWidth = 0;
            this.Cmb_State.SearchHint = "";
            this.Cmb_State.SearchKeyword = "";
            this.Cmb_State.SelectedIndex = 0;
            this.Cmb_State.SelectedItem = null;
            this.Cmb_State.Size = new System.Drawing.Size(60, 25);
            this.Cmb_State.TabIndex = 55;
            this.Cmb_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_State.UseExternalSearch = false;
            this.Cmb_State.UseVisualStyleBackColor = false;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(4, 22);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(32, 17);
            this.dzLable1.TabIndex = 54;
            this.dzLable1.Text = "状态";
            // 
            // InventTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pan_Right);
            this.Controls.Add(this.Pan_Left);
            this.Name = "InventTaskView";
            this.Size = new System.Drawing.Size(960, 640);
            this.Pan_Right.ResumeLayout(false);
            this.Pan_Right.PerformLayout();
            this.borderPanel8.ResumeLayout(false);
            this.borderPanel8.PerformLayout();
            this.borderPanel7.ResumeLayout(false);
            this.borderPanel7.PerformLayout();
            this.borderPanel6.ResumeLayout(false);
            this.borderPanel6.PerformLayout();
            this.borderPanel5.ResumeLayout(false);
            this.borderPanel5.PerformLayout();
            this.borderPanel4.ResumeLayout(false);
            this.borderPanel4.PerformLayout();
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel3.PerformLayout();
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            this.Pan_Left.ResumeLayout(false);
            this.Pan_Left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_LPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_NPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_FPage;
        private Minetec.BaseUI.BaseControl.DZScroller DZScroll;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private System.Windows.Forms.DateTimePicker Dtp_EndTime;
        private System.Windows.Forms.DateTimePicker Dtp_StartTime;
        private MineTec.BaseUI.BaseControl.SearchBox Searcher;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_State;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Right;
        private InventTaskTitle inventTaskTitle1;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private System.Windows.Forms.Label Lab_Inventer;
        private System.Windows.Forms.Label label2;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private System.Windows.Forms.Label Lab_InventUser;
        private System.Windows.Forms.Label label3;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel4;
        private System.Windows.Forms.Label Lab_DoUser;
        private System.Windows.Forms.Label label5;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel5;
        private System.Windows.Forms.Label Lab_Remark;
        private System.Windows.Forms.Label label7;
        private MessageEditor Msg_Content;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel6;
        private System.Windows.Forms.Label Lab_SendTime;
        private System.Windows.Forms.Label label9;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel7;
        private System.Windows.Forms.Label Lab_CreatTime;
        private System.Windows.Forms.Label label11;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel8;
        private System.Windows.Forms.Label Lab_State;
        private System.Windows.Forms.Label label13;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Send;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Del;
        private System.Windows.Forms.Label label1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Refresh;
    }
}
