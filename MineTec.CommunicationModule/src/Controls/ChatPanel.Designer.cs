namespace MineTec.CommunicationModule.Controls
{
    partial class ChatPanel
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatPanel));
            this.Spl_ChatOther = new System.Windows.Forms.SplitContainer();
            this.Pan_Bottom = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_OrderInvent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SendMsg = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Accept = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_ContactInfo = new System.Windows.Forms.Panel();
            this.Btn_ViewTeam = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pic_Sex = new System.Windows.Forms.PictureBox();
            this.Pic_ContactTag = new System.Windows.Forms.PictureBox();
            this.Btn_More = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Set = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Spc_Chat = new System.Windows.Forms.SplitContainer();
            this.Lab_Info = new Minetec.BaseUI.BaseControl.DZLable();
            this.Web_ChatContent = new MineTec.CommunicationModule.Controls.DZWebBrowser();
            this.Menu_ChatContent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询推荐回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换聊天模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Lab_WaittingInfo = new Minetec.BaseUI.BaseControl.DZLable();
            this.MsgEditer = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Tab_ChatExtand = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.TabP_ClientInfo = new System.Windows.Forms.TabPage();
            this.TabP_Reply = new System.Windows.Forms.TabPage();
            this.TabP_Track = new System.Windows.Forms.TabPage();
            this.TabP_InventTask = new System.Windows.Forms.TabPage();
            this.Menu_BackSession = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.理由1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.理由2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.理由3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.理由4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.理由5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_OtherReason = new System.Windows.Forms.ToolStripMenuItem();
            this.Spl_ChatOther.Panel1.SuspendLayout();
            this.Spl_ChatOther.Panel2.SuspendLayout();
            this.Spl_ChatOther.SuspendLayout();
            this.Pan_Bottom.SuspendLayout();
            this.Pan_ContactInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).BeginInit();
            this.Spc_Chat.Panel1.SuspendLayout();
            this.Spc_Chat.Panel2.SuspendLayout();
            this.Spc_Chat.SuspendLayout();
            this.Menu_ChatContent.SuspendLayout();
            this.Menu_BackSession.SuspendLayout();
            this.SuspendLayout();
            // 
            // Spl_ChatOther
            // 
            this.Spl_ChatOther.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spl_ChatOther.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Spl_ChatOther.Location = new System.Drawing.Point(0, 0);
            this.Spl_ChatOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Spl_ChatOther.Name = "Spl_ChatOther";
            // 
            // Spl_ChatOther.Panel1
            // 
            this.Spl_ChatOther.Panel1.Controls.Add(this.Pan_Bottom);
            this.Spl_ChatOther.Panel1.Controls.Add(this.Pan_ContactInfo);
            this.Spl_ChatOther.Panel1.Controls.Add(this.Spc_Chat);
            this.Spl_ChatOther.Panel1MinSize = 400;
            // 
            // Spl_ChatOther.Panel2
            // 
            this.Spl_ChatOther.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.Spl_ChatOther.Panel2.Controls.Add(this.Tab_ChatExtand);
            this.Spl_ChatOther.Size = new System.Drawing.Size(671, 570);
            this.Spl_ChatOther.SplitterDistance = 489;
            this.Spl_ChatOther.SplitterWidth = 1;
            this.Spl_ChatOther.TabIndex = 7;
            // 
            // Pan_Bottom
            // 
            this.Pan_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Bottom.BackColor = System.Drawing.Color.White;
            this.Pan_Bottom.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Bottom.BorderColor = System.Drawing.Color.White;
            this.Pan_Bottom.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Bottom.Controls.Add(this.Btn_OrderInvent);
            this.Pan_Bottom.Controls.Add(this.Btn_SendMsg);
            this.Pan_Bottom.Controls.Add(this.Btn_Accept);
            this.Pan_Bottom.Location = new System.Drawing.Point(-1, 534);
            this.Pan_Bottom.Name = "Pan_Bottom";
            this.Pan_Bottom.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Bottom.Size = new System.Drawing.Size(490, 36);
            this.Pan_Bottom.TabIndex = 10;
            // 
            // Btn_OrderInvent
            // 
            this.Btn_OrderInvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OrderInvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OrderInvent.FlatAppearance.BorderSize = 0;
            this.Btn_OrderInvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OrderInvent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OrderInvent.ForeColor = System.Drawing.Color.White;
            this.Btn_OrderInvent.IsSelected = false;
            this.Btn_OrderInvent.Location = new System.Drawing.Point(316, 5);
            this.Btn_OrderInvent.MouseHoverBackground = null;
            this.Btn_OrderInvent.MousePressedBackground = null;
            this.Btn_OrderInvent.Name = "Btn_OrderInvent";
            this.Btn_OrderInvent.Size = new System.Drawing.Size(76, 25);
            this.Btn_OrderInvent.TabIndex = 82;
            this.Btn_OrderInvent.TabStop = false;
            this.Btn_OrderInvent.Text = "预约邀请";
            this.Btn_OrderInvent.UseVisualStyleBackColor = false;
            this.Btn_OrderInvent.Visible = false;
            // 
            // Btn_SendMsg
            // 
            this.Btn_SendMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SendMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_SendMsg.FlatAppearance.BorderSize = 0;
            this.Btn_SendMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SendMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SendMsg.ForeColor = System.Drawing.Color.White;
            this.Btn_SendMsg.IsSelected = false;
            this.Btn_SendMsg.Location = new System.Drawing.Point(402, 5);
            this.Btn_SendMsg.MouseHoverBackground = null;
            this.Btn_SendMsg.MousePressedBackground = null;
            this.Btn_SendMsg.Name = "Btn_SendMsg";
            this.Btn_SendMsg.Size = new System.Drawing.Size(76, 25);
            this.Btn_SendMsg.TabIndex = 81;
            this.Btn_SendMsg.TabStop = false;
            this.Btn_SendMsg.Text = "发送";
            this.Btn_SendMsg.UseVisualStyleBackColor = false;
            this.Btn_SendMsg.Visible = false;
            // 
            // Btn_Accept
            // 
            this.Btn_Accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Accept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatAppearance.BorderSize = 0;
            this.Btn_Accept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Accept.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Accept.ForeColor = System.Drawing.Color.White;
            this.Btn_Accept.IsSelected = false;
            this.Btn_Accept.Location = new System.Drawing.Point(402, 3);
            this.Btn_Accept.MouseHoverBackground = null;
            this.Btn_Accept.MousePressedBackground = null;
            this.Btn_Accept.Name = "Btn_Accept";
            this.Btn_Accept.Size = new System.Drawing.Size(76, 25);
            this.Btn_Accept.TabIndex = 80;
            this.Btn_Accept.TabStop = false;
            this.Btn_Accept.Text = "接待";
            this.Btn_Accept.UseVisualStyleBackColor = false;
            this.Btn_Accept.Visible = false;
            // 
            // Pan_ContactInfo
            // 
            this.Pan_ContactInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_ContactInfo.BackColor = System.Drawing.Color.White;
            this.Pan_ContactInfo.Controls.Add(this.Btn_ViewTeam);
            this.Pan_ContactInfo.Controls.Add(this.Pic_Sex);
            this.Pan_ContactInfo.Controls.Add(this.Pic_ContactTag);
            this.Pan_ContactInfo.Controls.Add(this.Btn_More);
            this.Pan_ContactInfo.Controls.Add(this.Btn_Set);
            this.Pan_ContactInfo.Controls.Add(this.Lab_AppName);
            this.Pan_ContactInfo.Controls.Add(this.Lab_ClientName);
            this.Pan_ContactInfo.Location = new System.Drawing.Point(0, 0);
            this.Pan_ContactInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pan_ContactInfo.Name = "Pan_ContactInfo";
            this.Pan_ContactInfo.Size = new System.Drawing.Size(489, 43);
            this.Pan_ContactInfo.TabIndex = 0;
            // 
            // Btn_ViewTeam
            // 
            this.Btn_ViewTeam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ViewTeam.BackColor = System.Drawing.Color.White;
            this.Btn_ViewTeam.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.teamwork_start;
            this.Btn_ViewTeam.FlatAppearance.BorderSize = 0;
            this.Btn_ViewTeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ViewTeam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ViewTeam.IsSelected = false;
            this.Btn_ViewTeam.Location = new System.Drawing.Point(375, 12);
            this.Btn_ViewTeam.MouseHoverBackground = null;
            this.Btn_ViewTeam.MousePressedBackground = null;
            this.Btn_ViewTeam.Name = "Btn_ViewTeam";
            this.Btn_ViewTeam.Size = new System.Drawing.Size(24, 24);
            this.Btn_ViewTeam.TabIndex = 40;
            this.Btn_ViewTeam.TabStop = false;
            this.Btn_ViewTeam.UseVisualStyleBackColor = false;
            // 
            // Pic_Sex
            // 
            this.Pic_Sex.Location = new System.Drawing.Point(73, 7);
            this.Pic_Sex.Name = "Pic_Sex";
            this.Pic_Sex.Size = new System.Drawing.Size(17, 14);
            this.Pic_Sex.TabIndex = 39;
            this.Pic_Sex.TabStop = false;
            this.Pic_Sex.Visible = false;
            // 
            // Pic_ContactTag
            // 
            this.Pic_ContactTag.Location = new System.Drawing.Point(96, 7);
            this.Pic_ContactTag.Name = "Pic_ContactTag";
            this.Pic_ContactTag.Size = new System.Drawing.Size(37, 14);
            this.Pic_ContactTag.TabIndex = 38;
            this.Pic_ContactTag.TabStop = false;
            // 
            // Btn_More
            // 
            this.Btn_More.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_More.BackColor = System.Drawing.Color.White;
            this.Btn_More.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Btn_More.FlatAppearance.BorderSize = 0;
            this.Btn_More.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Btn_More.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_More.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_More.Image = ((System.Drawing.Image)(resources.GetObject("Btn_More.Image")));
            this.Btn_More.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_More.IsSelected = false;
            this.Btn_More.Location = new System.Drawing.Point(432, 12);
            this.Btn_More.MouseHoverBackground = null;
            this.Btn_More.MousePressedBackground = null;
            this.Btn_More.Name = "Btn_More";
            this.Btn_More.Size = new System.Drawing.Size(45, 23);
            this.Btn_More.TabIndex = 30;
            this.Btn_More.TabStop = false;
            this.Btn_More.Text = "操作";
            this.Btn_More.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_More.UseVisualStyleBackColor = false;
            // 
            // Btn_Set
            // 
            this.Btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Set.BackColor = System.Drawing.Color.White;
            this.Btn_Set.FlatAppearance.BorderSize = 0;
            this.Btn_Set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Set.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Set.Image = MineTec.CommunicationModule.Properties.Resources.conversation_Info;
            this.Btn_Set.IsSelected = false;
            this.Btn_Set.Location = new System.Drawing.Point(404, 12);
            this.Btn_Set.MouseHoverBackground = null;
            this.Btn_Set.MousePressedBackground = null;
            this.Btn_Set.Name = "Btn_Set";
            this.Btn_Set.Size = new System.Drawing.Size(23, 23);
            this.Btn_Set.TabIndex = 29;
            this.Btn_Set.TabStop = false;
            this.Btn_Set.UseVisualStyleBackColor = false;
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Lab_AppName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(11, 23);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(358, 17);
            this.Lab_AppName.TabIndex = 27;
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoSize = true;
            this.Lab_ClientName.BackColor = System.Drawing.Color.Transparent;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ClientName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(11, 3);
            this.Lab_ClientName.MaximumSize = new System.Drawing.Size(281, 20);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(0, 19);
            this.Lab_ClientName.TabIndex = 26;
            // 
            // Spc_Chat
            // 
            this.Spc_Chat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spc_Chat.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Spc_Chat.Location = new System.Drawing.Point(0, 44);
            this.Spc_Chat.Name = "Spc_Chat";
            this.Spc_Chat.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Spc_Chat.Panel1
            // 
            this.Spc_Chat.Panel1.Controls.Add(this.Lab_Info);
            this.Spc_Chat.Panel1.Controls.Add(this.Web_ChatContent);
            // 
            // Spc_Chat.Panel2
            // 
            this.Spc_Chat.Panel2.Controls.Add(this.Lab_WaittingInfo);
            this.Spc_Chat.Panel2.Controls.Add(this.MsgEditer);
            this.Spc_Chat.Size = new System.Drawing.Size(489, 492);
            this.Spc_Chat.SplitterDistance = 421;
            this.Spc_Chat.SplitterWidth = 1;
            this.Spc_Chat.TabIndex = 9;
            // 
            // Lab_Info
            // 
            this.Lab_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Lab_Info.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Info.IsRight = false;
            this.Lab_Info.Location = new System.Drawing.Point(0, 399);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(489, 23);
            this.Lab_Info.TabIndex = 13;
            this.Lab_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lab_Info.Visible = false;
            // 
            // Web_ChatContent
            // 
            this.Web_ChatContent.AllowWebBrowserDrop = false;
            this.Web_ChatContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Web_ChatContent.ContextMenuStrip = this.Menu_ChatContent;
            this.Web_ChatContent.HtmlContent = null;
            this.Web_ChatContent.IsWebBrowserContextMenuEnabled = false;
            this.Web_ChatContent.Location = new System.Drawing.Point(-1, -1);
            this.Web_ChatContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_ChatContent.Name = "Web_ChatContent";
            this.Web_ChatContent.ScriptErrorsSuppressed = true;
            this.Web_ChatContent.Size = new System.Drawing.Size(491, 423);
            this.Web_ChatContent.TabIndex = 12;
            // 
            // Menu_ChatContent
            // 
            this.Menu_ChatContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制ToolStripMenuItem,
            this.全选ToolStripMenuItem,
            this.查询推荐回复ToolStripMenuItem,
            this.切换聊天模式ToolStripMenuItem,
            this.刷新ToolStripMenuItem});
            this.Menu_ChatContent.Name = "Menu_ChatContent";
            this.Menu_ChatContent.Size = new System.Drawing.Size(149, 114);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.全选ToolStripMenuItem.Text = "全选";
            // 
            // 查询推荐回复ToolStripMenuItem
            // 
            this.查询推荐回复ToolStripMenuItem.Name = "查询推荐回复ToolStripMenuItem";
            this.查询推荐回复ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查询推荐回复ToolStripMenuItem.Text = "查询推荐回复";
            // 
            // 切换聊天模式ToolStripMenuItem
            // 
            this.切换聊天模式ToolStripMenuItem.Name = "切换聊天模式ToolStripMenuItem";
            this.切换聊天模式ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.切换聊天模式ToolStripMenuItem.Text = "切换聊天模式";
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            // 
            // Lab_WaittingInfo
            // 
            this.Lab_WaittingInfo.BackColor = System.Drawing.Color.White;
            this.Lab_WaittingInfo.BorderColor = System.Drawing.Color.Empty;
            this.Lab_WaittingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lab_WaittingInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_WaittingInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_WaittingInfo.IsRight = false;
            this.Lab_WaittingInfo.Location = new System.Drawing.Point(0, 0);
            this.Lab_WaittingInfo.Name = "Lab_WaittingInfo";
            this.Lab_WaittingInfo.Size = new System.Drawing.Size(489, 70);
            this.Lab_WaittingInfo.TabIndex = 1;
            this.Lab_WaittingInfo.Text = "Lab_WaittingInfo";
            this.Lab_WaittingInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab_WaittingInfo.Visible = false;
            // 
            // MsgEditer
            // 
            this.MsgEditer.AppID = null;
            this.MsgEditer.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MsgEditer.CanSendFile = false;
            this.MsgEditer.CellBtnMargin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.MsgEditer.ClientID = null;
            this.MsgEditer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MsgEditer.EnableCapture = true;
            this.MsgEditer.HtmlText = "";
            this.MsgEditer.IsShowTemplate = true;
            this.MsgEditer.IsSingleMaterial = false;
            this.MsgEditer.IsSmallAppMode = false;
            this.MsgEditer.IsTeamwork = false;
            this.MsgEditer.IsTemplateOnly = false;
            this.MsgEditer.Location = new System.Drawing.Point(0, 0);
            this.MsgEditer.Margin = new System.Windows.Forms.Padding(0);
            this.MsgEditer.Name = "MsgEditer";
            this.MsgEditer.Size = new System.Drawing.Size(489, 70);
            this.MsgEditer.TabIndex = 0;
            // 
            // Tab_ChatExtand
            // 
            this.Tab_ChatExtand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_ChatExtand.Location = new System.Drawing.Point(0, 0);
            this.Tab_ChatExtand.Margin = new System.Windows.Forms.Padding(0);
            this.Tab_ChatExtand.Name = "Tab_ChatExtand";
            this.Tab_ChatExtand.SelectedIndex = -1;
            this.Tab_ChatExtand.SelectedTab = null;
            this.Tab_ChatExtand.ShowScrollButtons = false;
            this.Tab_ChatExtand.Size = new System.Drawing.Size(181, 570);
            this.Tab_ChatExtand.TabIndex = 0;
            this.Tab_ChatExtand.TabStop = false;
            this.Tab_ChatExtand.TitleWidth = 38;
            // 
            // TabP_ClientInfo
            // 
            this.TabP_ClientInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TabP_ClientInfo.ImageIndex = 1;
            this.TabP_ClientInfo.Location = new System.Drawing.Point(4, 22);
            this.TabP_ClientInfo.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_ClientInfo.Name = "TabP_ClientInfo";
            this.TabP_ClientInfo.Size = new System.Drawing.Size(284, 544);
            this.TabP_ClientInfo.TabIndex = 0;
            this.TabP_ClientInfo.Tag = global::MineTec.CommunicationModule.Properties.Resources.访客资料;
            this.TabP_ClientInfo.Text = "访客信息";
            // 
            // TabP_Reply
            // 
            this.TabP_Reply.ImageIndex = 0;
            this.TabP_Reply.Location = new System.Drawing.Point(4, 22);
            this.TabP_Reply.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_Reply.Name = "TabP_Reply";
            this.TabP_Reply.Size = new System.Drawing.Size(284, 544);
            this.TabP_Reply.TabIndex = 1;
            this.TabP_Reply.Tag = global::MineTec.CommunicationModule.Properties.Resources.快捷回复;
            this.TabP_Reply.Text = "快捷回复";
            this.TabP_Reply.UseVisualStyleBackColor = true;
            // 
            // TabP_Track
            // 
            this.TabP_Track.ImageIndex = 3;
            this.TabP_Track.Location = new System.Drawing.Point(4, 22);
            this.TabP_Track.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_Track.Name = "TabP_Track";
            this.TabP_Track.Size = new System.Drawing.Size(284, 544);
            this.TabP_Track.TabIndex = 1;
            this.TabP_Track.Tag = global::MineTec.CommunicationModule.Properties.Resources.访客轨迹;
            this.TabP_Track.Text = "访客轨迹";
            this.TabP_Track.UseVisualStyleBackColor = true;
            // 
            // TabP_InventTask
            // 
            this.TabP_InventTask.ImageIndex = 2;
            this.TabP_InventTask.Location = new System.Drawing.Point(4, 22);
            this.TabP_InventTask.Margin = new System.Windows.Forms.Padding(0);
            this.TabP_InventTask.Name = "TabP_InventTask";
            this.TabP_InventTask.Size = new System.Drawing.Size(268, 544);
            this.TabP_InventTask.TabIndex = 1;
            this.TabP_InventTask.Tag = global::MineTec.CommunicationModule.Properties.Resources.预约邀请;
            this.TabP_InventTask.Text = "预约邀请";
            this.TabP_InventTask.UseVisualStyleBackColor = true;
            // 
            // Menu_BackSession
            // 
            this.Menu_BackSession.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.理由1ToolStripMenuItem,
            this.理由2ToolStripMenuItem,
            this.理由3ToolStripMenuItem,
            this.理由4ToolStripMenuItem,
            this.理由5ToolStripMenuItem,
            this.toolStripSeparator1,
            this.MenuItem_OtherReason});
            this.Menu_BackSession.Name = "Menu_BackSession";
            this.Menu_BackSession.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.Menu_BackSession.Size = new System.Drawing.Size(134, 142);
            // 
            // 理由1ToolStripMenuItem
            // 
            this.理由1ToolStripMenuItem.Name = "理由1ToolStripMenuItem";
            this.理由1ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.理由1ToolStripMenuItem.Text = "理由1";
            this.理由1ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 理由2ToolStripMenuItem
            // 
            this.理由2ToolStripMenuItem.Name = "理由2ToolStripMenuItem";
            this.理由2ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.理由2ToolStripMenuItem.Text = "理由2";
            this.理由2ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 理由3ToolStripMenuItem
            // 
            this.理由3ToolStripMenuItem.Name = "理由3ToolStripMenuItem";
            this.理由3ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.理由3ToolStripMenuItem.Text = "理由3";
            this.理由3ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 理由4ToolStripMenuItem
            // 
            this.理由4ToolStripMenuItem.Name = "理由4ToolStripMenuItem";
            this.理由4ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.理由4ToolStripMenuItem.Text = "理由4";
            this.理由4ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 理由5ToolStripMenuItem
            // 
            this.理由5ToolStripMenuItem.Name = "理由5ToolStripMenuItem";
            this.理由5ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.理由5ToolStripMenuItem.Text = "理由5";
            this.理由5ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(130, 6);
            // 
            // MenuItem_OtherReason
            // 
            this.MenuItem_OtherReason.Name = "MenuItem_OtherReason";
            this.MenuItem_OtherReason.Size = new System.Drawing.Size(133, 22);
            this.MenuItem_OtherReason.Text = "其他理由...";
            this.MenuItem_OtherReason.Click += new System.EventHandler(this.MenuItem_OtherReason_Click);
            // 
            // ChatPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Spl_ChatOther);
            this.Name = "ChatPanel";
            this.Size = new System.Drawing.Size(671, 570);
            this.Spl_ChatOther.Panel1.ResumeLayout(false);
            this.Spl_ChatOther.Panel2.ResumeLayout(false);
            this.Spl_ChatOther.ResumeLayout(false);
            this.Pan_Bottom.ResumeLayout(false);
            this.Pan_ContactInfo.ResumeLayout(false);
            this.Pan_ContactInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).EndInit();
            this.Spc_Chat.Panel1.ResumeLayout(false);
            this.Spc_Chat.Panel2.ResumeLayout(false);
            this.Spc_Chat.ResumeLayout(false);
            this.Menu_ChatContent.ResumeLayout(false);
            this.Menu_BackSession.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private System.Windows.Forms.SplitContainer Spl_ChatOther;
        private System.Windows.Forms.SplitContainer Spc_Chat;

        private DZWebBrowser Web_ChatContent;

        private System.Windows.Forms.Panel Pan_ContactInfo;
        private System.Windows.Forms.ContextMenuStrip Menu_BackSession;
        private System.Windows.Forms.ToolStripMenuItem 理由1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 理由2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 理由3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 理由4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 理由5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip Menu_ChatContent;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_OtherReason;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Bottom;
        private System.Windows.Forms.TabPage TabP_ClientInfo;
        private System.Windows.Forms.TabPage TabP_Reply;
        private System.Windows.Forms.TabPage TabP_Track;
        private System.Windows.Forms.TabPage TabP_InventTask;
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_ChatExtand;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;
        private System.Windows.Forms.ToolStripMenuItem 查询推荐回复ToolStripMenuItem;
        private MessageEditor MsgEditer;
        private Minetec.BaseUI.BaseControl.DZLable Lab_WaittingInfo;
        private System.Windows.Forms.ToolStripMenuItem 切换聊天模式ToolStripMenuItem;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Info;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AppName;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Set;
        private Minetec.BaseUI.BaseControl.DZButton Btn_More;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SendMsg;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Accept;
        private System.Windows.Forms.PictureBox Pic_Sex;
        private System.Windows.Forms.PictureBox Pic_ContactTag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ViewTeam;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OrderInvent;



    }
}
