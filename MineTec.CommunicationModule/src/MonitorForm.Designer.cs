namespace MineTec.CommunicationModule
{
    partial class MonitorForm
    {
        private System.ComponentModel.IContainer components = null;

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Pan_Header = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_ListenerCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_InChanel = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Broadcast = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_NoAnswerCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_NoAnswer = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_AwayCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Away = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_OnlineCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Online = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_DoCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Do = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_WaitCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Wait = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_AllCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_All = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Data = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Conversation = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_FilterList = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Btn_Filter = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_FilterText = new Minetec.BaseUI.BaseControl.DZLable();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.Pan_Selecter = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_ClearMsg = new Minetec.BaseUI.BaseControl.DZButton();
            this.Chb_All = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_OnlyUser = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_OnlyContact = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Web_Content = new MineTec.CommunicationModule.Controls.DZWebBrowser();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.ClientNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SessionCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SessionStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotResponseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResponseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsInChanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Chb_Hide = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_Close = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.RTDV = new MineTec.CommunicationModule.RealTimeData.RealTimeDataView();
            this.Pan_Header.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Filter)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.Pan_Selecter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_Header
            // 
            this.Pan_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Header.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Header.BorderColor = System.Drawing.Color.Black;
            this.Pan_Header.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Header.Controls.Add(this.Lab_ListenerCount);
            this.Pan_Header.Controls.Add(this.Lab_InChanel);
            this.Pan_Header.Controls.Add(this.Btn_Broadcast);
            this.Pan_Header.Controls.Add(this.Lab_NoAnswerCount);
            this.Pan_Header.Controls.Add(this.Lab_NoAnswer);
            this.Pan_Header.Controls.Add(this.Lab_AwayCount);
            this.Pan_Header.Controls.Add(this.Lab_Away);
            this.Pan_Header.Controls.Add(this.Lab_OnlineCount);
            this.Pan_Header.Controls.Add(this.Lab_Online);
            this.Pan_Header.Controls.Add(this.Lab_DoCount);
            this.Pan_Header.Controls.Add(this.Lab_Do);
            this.Pan_Header.Controls.Add(this.Lab_WaitCount);
            this.Pan_Header.Controls.Add(this.Lab_Wait);
            this.Pan_Header.Controls.Add(this.Lab_AllCount);
            this.Pan_Header.Controls.Add(this.Lab_All);
            this.Pan_Header.Controls.Add(this.Pan1);
            this.Pan_Header.Controls.Add(this.Pan2);
            this.Pan_Header.Location = new System.Drawing.Point(10, 0);
            this.Pan_Header.Name = "Pan_Header";
            this.Pan_Header.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Header.Size = new System.Drawing.Size(1066, 45);
            this.Pan_Header.TabIndex = 1;
            // 
            // Lab_ListenerCount
            // 
            this.Lab_ListenerCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_ListenerCount.AutoSize = true;
            this.Lab_ListenerCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ListenerCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_ListenerCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ListenerCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Lab_ListenerCount.IsRight = false;
            this.Lab_ListenerCount.Location = new System.Drawing.Point(630, 3);
            this.Lab_ListenerCount.Name = "Lab_ListenerCount";
            this.Lab_ListenerCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_ListenerCount.TabIndex = 103;
            this.Lab_ListenerCount.Text = "0";
            this.Lab_ListenerCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_InChanel
            // 
            this.Lab_InChanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_InChanel.AutoSize = true;
            this.Lab_InChanel.BorderColor = System.Drawing.Color.Empty;
            this.Lab_InChanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_InChanel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_InChanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_InChanel.IsRight = false;
            this.Lab_InChanel.Location = new System.Drawing.Point(630, 26);
            this.Lab_InChanel.Name = "Lab_InChanel";
            this.Lab_InChanel.Size = new System.Drawing.Size(48, 16);
            this.Lab_InChanel.TabIndex = 102;
            this.Lab_InChanel.Text = "收听广播";
            // 
            // Btn_Broadcast
            // 
            this.Btn_Broadcast.AutoEllipsis = true;
            this.Btn_Broadcast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Broadcast.FlatAppearance.BorderSize = 0;
            this.Btn_Broadcast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Broadcast.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Broadcast.ForeColor = System.Drawing.Color.White;
            this.Btn_Broadcast.IsSelected = false;
            this.Btn_Broadcast.Location = new System.Drawing.Point(162, 10);
            this.Btn_Broadcast.MaximumSize = new System.Drawing.Size(240, 25);
            this.Btn_Broadcast.MouseHoverBackground = null;
            this.Btn_Broadcast.MousePressedBackground = null;
            this.Btn_Broadcast.Name = "Btn_Broadcast";
            this.Btn_Broadcast.Size = new System.Drawing.Size(70, 25);
            this.Btn_Broadcast.TabIndex = 101;
            this.Btn_Broadcast.TabStop = false;
            this.Btn_Broadcast.Text = "广播";
            this.Btn_Broadcast.UseVisualStyleBackColor = false;
            // 
            // Lab_NoAnswerCount
            // 
            this.Lab_NoAnswerCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_NoAnswerCount.AutoSize = true;
            this.Lab_NoAnswerCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_NoAnswerCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_NoAnswerCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_NoAnswerCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Lab_NoAnswerCount.IsRight = false;
            this.Lab_NoAnswerCount.Location = new System.Drawing.Point(786, 3);
            this.Lab_NoAnswerCount.Name = "Lab_NoAnswerCount";
            this.Lab_NoAnswerCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_NoAnswerCount.TabIndex = 35;
            this.Lab_NoAnswerCount.Text = "0";
            this.Lab_NoAnswerCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_NoAnswer
            // 
            this.Lab_NoAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_NoAnswer.AutoSize = true;
            this.Lab_NoAnswer.BorderColor = System.Drawing.Color.Empty;
            this.Lab_NoAnswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_NoAnswer.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_NoAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_NoAnswer.IsRight = false;
            this.Lab_NoAnswer.Location = new System.Drawing.Point(786, 26);
            this.Lab_NoAnswer.Name = "Lab_NoAnswer";
            this.Lab_NoAnswer.Size = new System.Drawing.Size(38, 16);
            this.Lab_NoAnswer.TabIndex = 34;
            this.Lab_NoAnswer.Text = "未应答";
            // 
            // Lab_AwayCount
            // 
            this.Lab_AwayCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_AwayCount.AutoSize = true;
            this.Lab_AwayCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AwayCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_AwayCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_AwayCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
            this.Lab_AwayCount.IsRight = false;
            this.Lab_AwayCount.Location = new System.Drawing.Point(936, 3);
            this.Lab_AwayCount.Name = "Lab_AwayCount";
            this.Lab_AwayCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_AwayCount.TabIndex = 33;
            this.Lab_AwayCount.Text = "0";
            this.Lab_AwayCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lab_AwayCount.Visible = false;
            // 
            // Lab_Away
            // 
            this.Lab_Away.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Away.AutoSize = true;
            this.Lab_Away.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Away.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_Away.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Away.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Away.IsRight = false;
            this.Lab_Away.Location = new System.Drawing.Point(936, 26);
            this.Lab_Away.Name = "Lab_Away";
            this.Lab_Away.Size = new System.Drawing.Size(38, 16);
            this.Lab_Away.TabIndex = 32;
            this.Lab_Away.Text = "已离开";
            this.Lab_Away.Visible = false;
            // 
            // Lab_OnlineCount
            // 
            this.Lab_OnlineCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_OnlineCount.AutoSize = true;
            this.Lab_OnlineCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_OnlineCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_OnlineCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_OnlineCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
            this.Lab_OnlineCount.IsRight = false;
            this.Lab_OnlineCount.Location = new System.Drawing.Point(939, 3);
            this.Lab_OnlineCount.Name = "Lab_OnlineCount";
            this.Lab_OnlineCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_OnlineCount.TabIndex = 31;
            this.Lab_OnlineCount.Text = "0";
            this.Lab_OnlineCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Online
            // 
            this.Lab_Online.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Online.AutoSize = true;
            this.Lab_Online.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Online.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_Online.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Online.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Online.IsRight = false;
            this.Lab_Online.Location = new System.Drawing.Point(939, 26);
            this.Lab_Online.Name = "Lab_Online";
            this.Lab_Online.Size = new System.Drawing.Size(48, 16);
            this.Lab_Online.TabIndex = 30;
            this.Lab_Online.Text = "在线访客";
            // 
            // Lab_DoCount
            // 
            this.Lab_DoCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_DoCount.AutoSize = true;
            this.Lab_DoCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_DoCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_DoCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_DoCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
            this.Lab_DoCount.IsRight = false;
            this.Lab_DoCount.Location = new System.Drawing.Point(860, 3);
            this.Lab_DoCount.Name = "Lab_DoCount";
            this.Lab_DoCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_DoCount.TabIndex = 29;
            this.Lab_DoCount.Text = "0";
            this.Lab_DoCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Do
            // 
            this.Lab_Do.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Do.AutoSize = true;
            this.Lab_Do.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Do.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_Do.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Do.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Do.IsRight = false;
            this.Lab_Do.Location = new System.Drawing.Point(860, 26);
            this.Lab_Do.Name = "Lab_Do";
            this.Lab_Do.Size = new System.Drawing.Size(48, 16);
            this.Lab_Do.TabIndex = 28;
            this.Lab_Do.Text = "正在接待";
            // 
            // Lab_WaitCount
            // 
            this.Lab_WaitCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_WaitCount.AutoSize = true;
            this.Lab_WaitCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_WaitCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_WaitCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_WaitCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Lab_WaitCount.IsRight = false;
            this.Lab_WaitCount.Location = new System.Drawing.Point(701, 3);
            this.Lab_WaitCount.Name = "Lab_WaitCount";
            this.Lab_WaitCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_WaitCount.TabIndex = 27;
            this.Lab_WaitCount.Text = "0";
            this.Lab_WaitCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Wait
            // 
            this.Lab_Wait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Wait.AutoSize = true;
            this.Lab_Wait.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Wait.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_Wait.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Wait.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Wait.IsRight = false;
            this.Lab_Wait.Location = new System.Drawing.Point(701, 26);
            this.Lab_Wait.Name = "Lab_Wait";
            this.Lab_Wait.Size = new System.Drawing.Size(48, 16);
            this.Lab_Wait.TabIndex = 26;
            this.Lab_Wait.Text = "等待接待";
            // 
            // Lab_AllCount
            // 
            this.Lab_AllCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_AllCount.AutoSize = true;
            this.Lab_AllCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AllCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_AllCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_AllCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(176)))), ((int)(((byte)(253)))));
            this.Lab_AllCount.IsRight = false;
            this.Lab_AllCount.Location = new System.Drawing.Point(1008, 3);
            this.Lab_AllCount.Name = "Lab_AllCount";
            this.Lab_AllCount.Size = new System.Drawing.Size(19, 21);
            this.Lab_AllCount.TabIndex = 25;
            this.Lab_AllCount.Text = "0";
            this.Lab_AllCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_All
            // 
            this.Lab_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_All.AutoSize = true;
            this.Lab_All.BorderColor = System.Drawing.Color.Empty;
            this.Lab_All.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab_All.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_All.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_All.IsRight = false;
            this.Lab_All.Location = new System.Drawing.Point(1008, 26);
            this.Lab_All.Name = "Lab_All";
            this.Lab_All.Size = new System.Drawing.Size(48, 16);
            this.Lab_All.TabIndex = 24;
            this.Lab_All.Text = "总访客数";
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.Black;
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_Data);
            this.Pan1.Location = new System.Drawing.Point(1, 9);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(72, 27);
            this.Pan1.TabIndex = 21;
            // 
            // Btn_Data
            // 
            this.Btn_Data.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Data.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_Data.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Data.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Data.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_Data.IsSelected = false;
            this.Btn_Data.Location = new System.Drawing.Point(1, 1);
            this.Btn_Data.MouseHoverBackground = null;
            this.Btn_Data.MousePressedBackground = null;
            this.Btn_Data.Name = "Btn_Data";
            this.Btn_Data.Size = new System.Drawing.Size(70, 25);
            this.Btn_Data.TabIndex = 8;
            this.Btn_Data.TabStop = false;
            this.Btn_Data.Text = "实时数据";
            this.Btn_Data.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_Data.UseVisualStyleBackColor = false;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.Black;
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_Conversation);
            this.Pan2.Location = new System.Drawing.Point(72, 9);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(72, 27);
            this.Pan2.TabIndex = 20;
            // 
            // Btn_Conversation
            // 
            this.Btn_Conversation.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Conversation.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_Conversation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Conversation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Conversation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Conversation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_Conversation.IsSelected = false;
            this.Btn_Conversation.Location = new System.Drawing.Point(1, 1);
            this.Btn_Conversation.MouseHoverBackground = null;
            this.Btn_Conversation.MousePressedBackground = null;
            this.Btn_Conversation.Name = "Btn_Conversation";
            this.Btn_Conversation.Size = new System.Drawing.Size(70, 25);
            this.Btn_Conversation.TabIndex = 8;
            this.Btn_Conversation.TabStop = false;
            this.Btn_Conversation.Text = "实时对话";
            this.Btn_Conversation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_Conversation.UseVisualStyleBackColor = false;
            // 
            // Cmb_FilterList
            // 
            this.Cmb_FilterList.AllowEmptySearchKeyword = true;
            this.Cmb_FilterList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Cmb_FilterList.CustomDropDownButton = global::MineTec.CommunicationModule.Properties.Resources.search_magnifier;
            this.Cmb_FilterList.CustomPopupWidth = false;
            this.Cmb_FilterList.DataSource = resources.GetObject("Cmb_FilterList.DataSource");
            this.Cmb_FilterList.DisplayMember = null;
            this.Cmb_FilterList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_FilterList.FlatAppearance.BorderSize = 0;
            this.Cmb_FilterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_FilterList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_FilterList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_FilterList.HideSearch = false;
            this.Cmb_FilterList.IsExpanded = false;
            this.Cmb_FilterList.ItemHeight = 28;
            this.Cmb_FilterList.Location = new System.Drawing.Point(231, 56);
            this.Cmb_FilterList.MaxHeight = 400;
            this.Cmb_FilterList.Name = "Cmb_FilterList";
            this.Cmb_FilterList.PopupWidth = 0;
            this.Cmb_FilterList.SearchHint = "搜索访客名称或备注信息";
            this.Cmb_FilterList.SearchKeyword = "";
            this.Cmb_FilterList.SelectedIndex = 0;
            this.Cmb_FilterList.SelectedItem = null;
            this.Cmb_FilterList.Size = new System.Drawing.Size(201, 25);
            this.Cmb_FilterList.TabIndex = 16;
            this.Cmb_FilterList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_FilterList.UseExternalSearch = true;
            this.Cmb_FilterList.UseVisualStyleBackColor = false;
            // 
            // Btn_Filter
            // 
            this.Btn_Filter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Filter.BackgroundImage")));
            this.Btn_Filter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Filter.Img_Disabled = null;
            this.Btn_Filter.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Filter.Img_Normal")));
            this.Btn_Filter.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Filter.Img_Over")));
            this.Btn_Filter.Img_Selected = null;
            this.Btn_Filter.IsMouseHover = false;
            this.Btn_Filter.IsSelected = false;
            this.Btn_Filter.Location = new System.Drawing.Point(438, 55);
            this.Btn_Filter.Name = "Btn_Filter";
            this.Btn_Filter.Size = new System.Drawing.Size(25, 25);
            this.Btn_Filter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Btn_Filter.TabIndex = 15;
            this.Btn_Filter.TabStop = false;
            // 
            // Lab_FilterText
            // 
            this.Lab_FilterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_FilterText.AutoEllipsis = true;
            this.Lab_FilterText.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FilterText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FilterText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_FilterText.IsRight = false;
            this.Lab_FilterText.Location = new System.Drawing.Point(469, 57);
            this.Lab_FilterText.Name = "Lab_FilterText";
            this.Lab_FilterText.Size = new System.Drawing.Size(605, 23);
            this.Lab_FilterText.TabIndex = 98;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 97);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.Pan_Selecter);
            this.splitContainer.Panel1.Controls.Add(this.Web_Content);
            this.splitContainer.Panel1MinSize = 350;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.DGV);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(1062, 515);
            this.splitContainer.SplitterDistance = 350;
            this.splitContainer.TabIndex = 99;
            // 
            // Pan_Selecter
            // 
            this.Pan_Selecter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Selecter.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Selecter.BorderColor = System.Drawing.Color.Black;
            this.Pan_Selecter.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Selecter.Controls.Add(this.Btn_ClearMsg);
            this.Pan_Selecter.Controls.Add(this.Chb_All);
            this.Pan_Selecter.Controls.Add(this.Chb_OnlyUser);
            this.Pan_Selecter.Controls.Add(this.Chb_OnlyContact);
            this.Pan_Selecter.Location = new System.Drawing.Point(0, 0);
            this.Pan_Selecter.Name = "Pan_Selecter";
            this.Pan_Selecter.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Selecter.Size = new System.Drawing.Size(350, 30);
            this.Pan_Selecter.TabIndex = 1;
            // 
            // Btn_ClearMsg
            // 
            this.Btn_ClearMsg.AutoEllipsis = true;
            this.Btn_ClearMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_ClearMsg.FlatAppearance.BorderSize = 0;
            this.Btn_ClearMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ClearMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ClearMsg.ForeColor = System.Drawing.Color.White;
            this.Btn_ClearMsg.IsSelected = false;
            this.Btn_ClearMsg.Location = new System.Drawing.Point(277, 3);
            this.Btn_ClearMsg.MaximumSize = new System.Drawing.Size(240, 25);
            this.Btn_ClearMsg.MouseHoverBackground = null;
            this.Btn_ClearMsg.MousePressedBackground = null;
            this.Btn_ClearMsg.Name = "Btn_ClearMsg";
            this.Btn_ClearMsg.Size = new System.Drawing.Size(70, 24);
            this.Btn_ClearMsg.TabIndex = 100;
            this.Btn_ClearMsg.TabStop = false;
            this.Btn_ClearMsg.Text = "清空";
            this.Btn_ClearMsg.UseVisualStyleBackColor = false;
            // 
            // Chb_All
            // 
            this.Chb_All.CustomImg = null;
            this.Chb_All.DisableUserUnCheck = true;
            this.Chb_All.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_All.IsCheck = false;
            this.Chb_All.IsCircle = false;
            this.Chb_All.IsDisable = false;
            this.Chb_All.Location = new System.Drawing.Point(172, 6);
            this.Chb_All.Margin = new System.Windows.Forms.Padding(4);
            this.Chb_All.Name = "Chb_All";
            this.Chb_All.PlainText = "全部对话";
            this.Chb_All.Size = new System.Drawing.Size(72, 20);
            this.Chb_All.TabIndex = 2;
            this.Chb_All.UseInheritProperties = false;
            // 
            // Chb_OnlyUser
            // 
            this.Chb_OnlyUser.CustomImg = null;
            this.Chb_OnlyUser.DisableUserUnCheck = true;
            this.Chb_OnlyUser.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_OnlyUser.IsCheck = false;
            this.Chb_OnlyUser.IsCircle = false;
            this.Chb_OnlyUser.IsDisable = false;
            this.Chb_OnlyUser.Location = new System.Drawing.Point(85, 6);
            this.Chb_OnlyUser.Margin = new System.Windows.Forms.Padding(4);
            this.Chb_OnlyUser.Name = "Chb_OnlyUser";
            this.Chb_OnlyUser.PlainText = "只看客服";
            this.Chb_OnlyUser.Size = new System.Drawing.Size(72, 20);
            this.Chb_OnlyUser.TabIndex = 1;
            this.Chb_OnlyUser.UseInheritProperties = false;
            // 
            // Chb_OnlyContact
            // 
            this.Chb_OnlyContact.CustomImg = null;
            this.Chb_OnlyContact.DisableUserUnCheck = true;
            this.Chb_OnlyContact.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_OnlyContact.IsCheck = false;
            this.Chb_OnlyContact.IsCircle = false;
            this.Chb_OnlyContact.IsDisable = false;
            this.Chb_OnlyContact.Location = new System.Drawing.Point(6, 6);
            this.Chb_OnlyContact.Margin = new System.Windows.Forms.Padding(4);
            this.Chb_OnlyContact.Name = "Chb_OnlyContact";
            this.Chb_OnlyContact.PlainText = "只看访客";
            this.Chb_OnlyContact.Size = new System.Drawing.Size(72, 20);
            this.Chb_OnlyContact.TabIndex = 0;
            this.Chb_OnlyContact.UseInheritProperties = false;
            // 
            // Web_Content
            // 
            this.Web_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Web_Content.HtmlContent = null;
            this.Web_Content.IsWebBrowserContextMenuEnabled = false;
            this.Web_Content.Location = new System.Drawing.Point(0, 30);
            this.Web_Content.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_Content.Name = "Web_Content";
            this.Web_Content.ScriptErrorsSuppressed = true;
            this.Web_Content.Size = new System.Drawing.Size(350, 484);
            this.Web_Content.TabIndex = 0;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.DGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.ColumnHeadersHeight = 30;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClientNum,
            this.ClientName,
            this.ClientAddress,
            this.AppName,
            this.StartTime,
            this.MsgCount,
            this.SessionCount,
            this.SessionStatus,
            this.NotResponseTime,
            this.ResponseTime,
            this.UserName,
            this.LastMsg,
            this.IsInChanel});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(237)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle3;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.GridColor = System.Drawing.Color.LightGray;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowTemplate.Height = 30;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.Size = new System.Drawing.Size(708, 515);
            this.DGV.TabIndex = 1;
            // 
            // ClientNum
            // 
            this.ClientNum.HeaderText = "会话序号";
            this.ClientNum.Name = "ClientNum";
            this.ClientNum.ReadOnly = true;
            this.ClientNum.Width = 70;
            // 
            // ClientName
            // 
            this.ClientName.HeaderText = "访客名称";
            this.ClientName.Name = "ClientName";
            this.ClientName.ReadOnly = true;
            // 
            // ClientAddress
            // 
            this.ClientAddress.HeaderText = "地区";
            this.ClientAddress.Name = "ClientAddress";
            this.ClientAddress.ReadOnly = true;
            // 
            // AppName
            // 
            this.AppName.HeaderText = "公众号";
            this.AppName.Name = "AppName";
            this.AppName.ReadOnly = true;
            // 
            // StartTime
            // 
            this.StartTime.HeaderText = "开始时间";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.Width = 130;
            // 
            // MsgCount
            // 
            this.MsgCount.HeaderText = "对话数量";
            this.MsgCount.Name = "MsgCount";
            this.MsgCount.ReadOnly = true;
            this.MsgCount.Width = 80;
            // 
            // SessionCount
            // 
            this.SessionCount.HeaderText = "来访次数";
            this.SessionCount.Name = "SessionCount";
            this.SessionCount.ReadOnly = true;
            this.SessionCount.Width = 80;
            // 
            // SessionStatus
            // 
            this.SessionStatus.HeaderText = "访客状态";
            this.SessionStatus.Name = "SessionStatus";
            this.SessionStatus.ReadOnly = true;
            this.SessionStatus.Width = 80;
            // 
            // NotResponseTime
            // 
            this.NotResponseTime.HeaderText = "未应答时间";
            this.NotResponseTime.Name = "NotResponseTime";
            this.NotResponseTime.ReadOnly = true;
            this.NotResponseTime.Width = 80;
            // 
            // ResponseTime
            // 
            this.ResponseTime.HeaderText = "平均应答时间";
            this.ResponseTime.Name = "ResponseTime";
            this.ResponseTime.ReadOnly = true;
            this.ResponseTime.Width = 90;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "接待客服";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // LastMsg
            // 
            this.LastMsg.HeaderText = "会话";
            this.LastMsg.Name = "LastMsg";
            this.LastMsg.ReadOnly = true;
            this.LastMsg.Width = 200;
            // 
            // IsInChanel
            // 
            this.IsInChanel.HeaderText = "是否收听广播";
            this.IsInChanel.Name = "IsInChanel";
            this.IsInChanel.ReadOnly = true;
            // 
            // Chb_Hide
            // 
            this.Chb_Hide.CustomImg = null;
            this.Chb_Hide.DisableUserUnCheck = false;
            this.Chb_Hide.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Chb_Hide.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_Hide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Chb_Hide.IsCheck = false;
            this.Chb_Hide.IsCircle = false;
            this.Chb_Hide.IsDisable = false;
            this.Chb_Hide.Location = new System.Drawing.Point(11, 60);
            this.Chb_Hide.Name = "Chb_Hide";
            this.Chb_Hide.PlainText = "隐藏实时会话";
            this.Chb_Hide.Size = new System.Drawing.Size(100, 20);
            this.Chb_Hide.TabIndex = 100;
            this.Chb_Hide.UseInheritProperties = false;
            // 
            // Chb_Close
            // 
            this.Chb_Close.CustomImg = null;
            this.Chb_Close.DisableUserUnCheck = false;
            this.Chb_Close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Chb_Close.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Chb_Close.IsCheck = false;
            this.Chb_Close.IsCircle = false;
            this.Chb_Close.IsDisable = false;
            this.Chb_Close.Location = new System.Drawing.Point(117, 59);
            this.Chb_Close.Name = "Chb_Close";
            this.Chb_Close.PlainText = "关闭实时会话";
            this.Chb_Close.Size = new System.Drawing.Size(100, 20);
            this.Chb_Close.TabIndex = 101;
            this.Chb_Close.UseInheritProperties = false;
            // 
            // RTDV
            // 
            this.RTDV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.RTDV.Location = new System.Drawing.Point(11, 52);
            this.RTDV.Name = "RTDV";
            this.RTDV.Size = new System.Drawing.Size(1065, 576);
            this.RTDV.TabIndex = 102;
            // 
            // MonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1086, 640);
            this.Controls.Add(this.RTDV);
            this.Controls.Add(this.Chb_Close);
            this.Controls.Add(this.Chb_Hide);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.Lab_FilterText);
            this.Controls.Add(this.Cmb_FilterList);
            this.Controls.Add(this.Btn_Filter);
            this.Controls.Add(this.Pan_Header);
            this.Name = "MonitorForm";
            this.Text = "MonitorForm";
            this.Pan_Header.ResumeLayout(false);
            this.Pan_Header.PerformLayout();
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Filter)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.Pan_Selecter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Header;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_FilterList;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Filter;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FilterText;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView DGV;
        private MineTec.CommunicationModule.Controls.DZWebBrowser Web_Content;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Conversation;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Data;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Selecter;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_OnlyContact;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_OnlyUser;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_All;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AllCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_All;
        private Minetec.BaseUI.BaseControl.DZLable Lab_WaitCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Wait;
        private Minetec.BaseUI.BaseControl.DZLable Lab_DoCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Do;
        private Minetec.BaseUI.BaseControl.DZLable Lab_NoAnswerCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_NoAnswer;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AwayCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Away;
        private Minetec.BaseUI.BaseControl.DZLable Lab_OnlineCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Online;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ClearMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SessionCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SessionStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotResponseTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResponseTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsInChanel;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ListenerCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_InChanel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Broadcast;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Hide;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Close;
        private MineTec.CommunicationModule.RealTimeData.RealTimeDataView RTDV;
    }
}
