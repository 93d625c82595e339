namespace MineTec.CommunicationModule
{
    partial class ClientManageForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientManageForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Pan_Header = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_Btns = new System.Windows.Forms.Panel();
            this.Btn_Invent = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SetUser = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_SetTag = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_ToggleDetails = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_FilterText = new System.Windows.Forms.Label();
            this.Btn_Export = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_MassMessage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_FilterList = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_Left = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Spl_Main = new System.Windows.Forms.SplitContainer();
            this.PTurn = new Minetec.BaseUI.BaseControl.DZPageTurnner();
            this.Lab_ExportState = new System.Windows.Forms.Label();
            this.Lab_Page = new Minetec.BaseUI.BaseControl.DZLable();
            this.DGV_Main = new System.Windows.Forms.DataGridView();
            this.clientInfoBasicView = new MineTec.CommunicationModule.Controls.ClientInfoBasicView();
            this.Tab_Info = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Menu_Web = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Chb_RowSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GuestState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeiXinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SessionTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subscribe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TagID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastSessionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeadImgUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pan_Header.SuspendLayout();
            this.Pan_Btns.SuspendLayout();
            this.Pan_Left.SuspendLayout();
            this.Pan_Main.SuspendLayout();
            this.Spl_Main.Panel1.SuspendLayout();
            this.Spl_Main.Panel2.SuspendLayout();
            this.Spl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Main)).BeginInit();
            this.Menu_Web.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Header
            // 
            this.Pan_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Header.BackColor = System.Drawing.Color.White;
            this.Pan_Header.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Header.BorderColor = System.Drawing.Color.Black;
            this.Pan_Header.BorderThicknessString = "0, 0, 0, 1";
            this.Pan_Header.Controls.Add(this.Pan_Btns);
            this.Pan_Header.Controls.Add(this.Btn_ToggleDetails);
            this.Pan_Header.Controls.Add(this.Lab_FilterText);
            this.Pan_Header.Location = new System.Drawing.Point(0, 0);
            this.Pan_Header.Margin = new System.Windows.Forms.Padding(0);
            this.Pan_Header.Name = "Pan_Header";
            this.Pan_Header.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Pan_Header.Size = new System.Drawing.Size(523, 41);
            this.Pan_Header.TabIndex = 0;
            // 
            // Pan_Btns
            // 
            this.Pan_Btns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Btns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Btns.Controls.Add(this.Btn_Invent);
            this.Pan_Btns.Controls.Add(this.Btn_SetUser);
            this.Pan_Btns.Controls.Add(this.Btn_SetTag);
            this.Pan_Btns.Location = new System.Drawing.Point(306, 8);
            this.Pan_Btns.Name = "Pan_Btns";
            this.Pan_Btns.Size = new System.Drawing.Size(200, 25);
            this.Pan_Btns.TabIndex = 28;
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
            // Btn_ToggleDetails
            // 
            this.Btn_ToggleDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ToggleDetails.BackColor = System.Drawing.Color.White;
            this.Btn_ToggleDetails.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Btn_ToggleDetails.FlatAppearance.BorderSize = 0;
            this.Btn_ToggleDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ToggleDetails.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_ToggleDetails.Image = ((System.Drawing.Image)(resources.GetObject("Btn_ToggleDetails.Image")));
            this.Btn_ToggleDetails.IsSelected = false;
            this.Btn_ToggleDetails.Location = new System.Drawing.Point(509, 8);
            this.Btn_ToggleDetails.MouseHoverBackground = null;
            this.Btn_ToggleDetails.MousePressedBackground = null;
            this.Btn_ToggleDetails.Name = "Btn_ToggleDetails";
            this.Btn_ToggleDetails.Size = new System.Drawing.Size(15, 23);
            this.Btn_ToggleDetails.TabIndex = 26;
            this.Btn_ToggleDetails.TabStop = false;
            this.Btn_ToggleDetails.UseVisualStyleBackColor = false;
            // 
            // Lab_FilterText
            // 
            this.Lab_FilterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_FilterText.AutoEllipsis = true;
            this.Lab_FilterText.BackColor = System.Drawing.Color.Transparent;
            this.Lab_FilterText.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.Lab_FilterText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(157)))), ((int)(((byte)(253)))));
            this.Lab_FilterText.Location = new System.Drawing.Point(4, 2);
            this.Lab_FilterText.Name = "Lab_FilterText";
            this.Lab_FilterText.Size = new System.Drawing.Size(304, 36);
            this.Lab_FilterText.TabIndex = 25;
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
            this.Btn_Export.Location = new System.Drawing.Point(436, 562);
            this.Btn_Export.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_Export.MouseHoverBackground = null;
            this.Btn_Export.MousePressedBackground = null;
            this.Btn_Export.Name = "Btn_Export";
            this.Btn_Export.Size = new System.Drawing.Size(80, 28);
            this.Btn_Export.TabIndex = 22;
            this.Btn_Export.TabStop = false;
            this.Btn_Export.Text = "导出";
            this.Btn_Export.UseVisualStyleBackColor = false;
            // 
            // Btn_MassMessage
            // 
            this.Btn_MassMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_MassMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_MassMessage.FlatAppearance.BorderSize = 0;
            this.Btn_MassMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_MassMessage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_MassMessage.ForeColor = System.Drawing.Color.White;
            this.Btn_MassMessage.IsSelected = false;
            this.Btn_MassMessage.Location = new System.Drawing.Point(90, 563);
            this.Btn_MassMessage.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_MassMessage.MouseHoverBackground = null;
            this.Btn_MassMessage.MousePressedBackground = null;
            this.Btn_MassMessage.Name = "Btn_MassMessage";
            this.Btn_MassMessage.Size = new System.Drawing.Size(80, 28);
            this.Btn_MassMessage.TabIndex = 24;
            this.Btn_MassMessage.TabStop = false;
            this.Btn_MassMessage.Text = "批量邀请";
            this.Btn_MassMessage.UseVisualStyleBackColor = false;
            this.Btn_MassMessage.Visible = false;
            // 
            // Cmb_FilterList
            // 
            this.Cmb_FilterList.AllowEmptySearchKeyword = true;
            this.Cmb_FilterList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_FilterList.CustomDropDownButton = global::MineTec.CommunicationModule.Properties.Resources.search_magnifier;
            this.Cmb_FilterList.CustomPopupWidth = false;
            this.Cmb_FilterList.DataSource = resources.GetObject("Cmb_FilterList.DataSource");
            this.Cmb_FilterList.DisableRiseSameValueChoosed = false;
            this.Cmb_FilterList.DisplayMember = null;
            this.Cmb_FilterList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_FilterList.FlatAppearance.BorderSize = 0;
            this.Cmb_FilterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_FilterList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_FilterList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_FilterList.HideSearch = false;
            this.Cmb_FilterList.IsExpanded = false;
            this.Cmb_FilterList.ItemHeight = 28;
            this.Cmb_FilterList.Location = new System.Drawing.Point(9, 5);
            this.Cmb_FilterList.MaxHeight = 400;
            this.Cmb_FilterList.Name = "Cmb_FilterList";
            this.Cmb_FilterList.PopupWidth = 0;
            this.Cmb_FilterList.SearchHint = "搜索访客名称或备注信息";
            this.Cmb_FilterList.SearchKeyword = "";
            this.Cmb_FilterList.SelectedIndex = 0;
            this.Cmb_FilterList.SelectedItem = null;
            this.Cmb_FilterList.Size = new System.Drawing.Size(180, 30);
            this.Cmb_FilterList.TabIndex = 14;
            this.Cmb_FilterList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_FilterList.UseExternalSearch = true;
            this.Cmb_FilterList.UseVisualStyleBackColor = false;
            // 
            // Pan_Left
            // 
            this.Pan_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Left.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Left.BorderColor = System.Drawing.Color.Black;
            this.Pan_Left.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Left.Controls.Add(this.dzLable1);
            this.Pan_Left.Location = new System.Drawing.Point(0, 40);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Left.Size = new System.Drawing.Size(190, 560);
            this.Pan_Left.TabIndex = 1;
            // 
            // dzLable1
            // 
            this.dzLable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(0, 1);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(189, 30);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "标签";
            this.dzLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pan_Main
            // 
            this.Pan_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.Black;
            this.Pan_Main.BorderThicknessString = "0, 0, 1, 1";
            this.Pan_Main.Controls.Add(this.Spl_Main);
            this.Pan_Main.Location = new System.Drawing.Point(190, 0);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.Pan_Main.Size = new System.Drawing.Size(710, 600);
            this.Pan_Main.TabIndex = 0;
            // 
            // Spl_Main
            // 
            this.Spl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spl_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Spl_Main.IsSplitterFixed = true;
            this.Spl_Main.Location = new System.Drawing.Point(0, 0);
            this.Spl_Main.Name = "Spl_Main";
            // 
            // Spl_Main.Panel1
            // 
            this.Spl_Main.Panel1.Controls.Add(this.PTurn);
            this.Spl_Main.Panel1.Controls.Add(this.Btn_Export);
            this.Spl_Main.Panel1.Controls.Add(this.Pan_Header);
            this.Spl_Main.Panel1.Controls.Add(this.Lab_ExportState);
            this.Spl_Main.Panel1.Controls.Add(this.Lab_Page);
            this.Spl_Main.Panel1.Controls.Add(this.DGV_Main);
            this.Spl_Main.Panel1MinSize = 400;
            // 
            // Spl_Main.Panel2
            // 
            this.Spl_Main.Panel2.Controls.Add(this.Btn_MassMessage);
            this.Spl_Main.Panel2.Controls.Add(this.clientInfoBasicView);
            this.Spl_Main.Panel2.Controls.Add(this.Tab_Info);
            this.Spl_Main.Size = new System.Drawing.Size(709, 599);
            this.Spl_Main.SplitterDistance = 525;
            this.Spl_Main.SplitterWidth = 1;
            this.Spl_Main.TabIndex = 0;
            // 
            // PTurn
            // 
            this.PTurn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PTurn.Location = new System.Drawing.Point(7, 569);
            this.PTurn.Name = "PTurn";
            this.PTurn.Size = new System.Drawing.Size(252, 20);
            this.PTurn.TabIndex = 23;
            // 
            // Lab_ExportState
            // 
            this.Lab_ExportState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_ExportState.AutoSize = true;
            this.Lab_ExportState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ExportState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_ExportState.Location = new System.Drawing.Point(379, 568);
            this.Lab_ExportState.Name = "Lab_ExportState";
            this.Lab_ExportState.Size = new System.Drawing.Size(0, 17);
            this.Lab_ExportState.TabIndex = 21;
            // 
            // Lab_Page
            // 
            this.Lab_Page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_Page.AutoSize = true;
            this.Lab_Page.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Page.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Page.IsRight = false;
            this.Lab_Page.Location = new System.Drawing.Point(337, 572);
            this.Lab_Page.Name = "Lab_Page";
            this.Lab_Page.Size = new System.Drawing.Size(0, 17);
            this.Lab_Page.TabIndex = 13;
            // 
            // DGV_Main
            // 
            this.DGV_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_Main.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Main.ColumnHeadersHeight = 30;
            this.DGV_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chb_RowSelect,
            this.GuestState,
            this.AppName,
            this.ClientName,
            this.Sex,
            this.Phone,
            this.WeiXinCode,
            this.QQ,
            this.Remark,
            this.UserName,
            this.SessionTotal,
            this.Status,
            this.Subscribe,
            this.TagID,
            this.GuestType,
            this.Address,
            this.FirstTime,
            this.LastTime,
            this.Age,
            this.UserID,
            this.AppID,
            this.ID,
            this.ClientID,
            this.LastSessionID,
            this.HeadImgUrl});
            this.DGV_Main.EnableHeadersVisualStyles = false;
            this.DGV_Main.Location = new System.Drawing.Point(0, 41);
            this.DGV_Main.Margin = new System.Windows.Forms.Padding(0);
            this.DGV_Main.Name = "DGV_Main";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Main.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Main.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DGV_Main.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.DGV_Main.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.DGV_Main.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.DGV_Main.RowTemplate.Height = 30;
            this.DGV_Main.Size = new System.Drawing.Size(526, 508);
            this.DGV_Main.TabIndex = 0;
            // 
            // clientInfoBasicView
            // 
            this.clientInfoBasicView.BackColor = System.Drawing.Color.White;
            this.clientInfoBasicView.Location = new System.Drawing.Point(0, 0);
            this.clientInfoBasicView.Name = "clientInfoBasicView";
            this.clientInfoBasicView.Size = new System.Drawing.Size(268, 70);
            this.clientInfoBasicView.TabIndex = 1;
            // 
            // Tab_Info
            // 
            this.Tab_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Info.Location = new System.Drawing.Point(0, 70);
            this.Tab_Info.Name = "Tab_Info";
            this.Tab_Info.SelectedIndex = -1;
            this.Tab_Info.SelectedTab = null;
            this.Tab_Info.ShowScrollButtons = false;
            this.Tab_Info.Size = new System.Drawing.Size(181, 529);
            this.Tab_Info.TabIndex = 0;
            this.Tab_Info.TitleWidth = 38;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档|*.xls";
            // 
            // Menu_Web
            // 
            this.Menu_Web.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制ToolStripMenuItem,
            this.全选ToolStripMenuItem});
            this.Menu_Web.Name = "Menu_Web";
            this.Menu_Web.Size = new System.Drawing.Size(101, 48);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.全选ToolStripMenuItem.Text = "全选";
            // 
            // Chb_RowSelect
            // 
            this.Chb_RowSelect.DataPropertyName = "GuestSelect";
            this.Chb_RowSelect.HeaderText = "全选";
            this.Chb_RowSelect.Name = "Chb_RowSelect";
            this.Chb_RowSelect.Width = 60;
            // 
            // GuestState
            // 
            this.GuestState.DataPropertyName = "GuestStatus";
            this.GuestState.HeaderText = "GuestState";
            this.GuestState.Name = "GuestState";
            this.GuestState.Visible = false;
            // 
            // AppName
            // 
            this.AppName.DataPropertyName = "AppName";
            this.AppName.HeaderText = "公众号";
            this.AppName.Name = "AppName";
            this.AppName.ReadOnly = true;
            // 
            // ClientName
            // 
            this.ClientName.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(70)))), ((int)(((byte)(225)))));
            this.ClientName.DataPropertyName = "Name";
            this.ClientName.HeaderText = "访客名称";
            this.ClientName.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(70)))), ((int)(((byte)(225)))));
            this.ClientName.Name = "ClientName";
            this.ClientName.ReadOnly = true;
            this.ClientName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClientName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Sex
            // 
            this.Sex.DataPropertyName = "Sex";
            this.Sex.HeaderText = "性别";
            this.Sex.Name = "Sex";
            this.Sex.ReadOnly = true;
            this.Sex.Width = 70;
            // 
            // Phone
            // 
            this.Phone.DataPropertyName = "Phone";
            this.Phone.HeaderText = "电话";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Width = 90;
            // 
            // WeiXinCode
            // 
            this.WeiXinCode.DataPropertyName = "WeiXinCode";
            this.WeiXinCode.HeaderText = "微信号";
            this.WeiXinCode.Name = "WeiXinCode";
            this.WeiXinCode.ReadOnly = true;
            this.WeiXinCode.Width = 90;
            // 
            // QQ
            // 
            this.QQ.DataPropertyName = "QQ";
            this.QQ.HeaderText = "QQ";
            this.QQ.Name = "QQ";
            this.QQ.ReadOnly = true;
            this.QQ.Width = 90;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "所属客服";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 83;
            // 
            // SessionTotal
            // 
            this.SessionTotal.DataPropertyName = "SessionTotal";
            this.SessionTotal.HeaderText = "会话次数";
            this.SessionTotal.Name = "SessionTotal";
            this.SessionTotal.ReadOnly = true;
            this.SessionTotal.Width = 83;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "StatusStr";
            this.Status.HeaderText = "访客状态";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 83;
            // 
            // Subscribe
            // 
            this.Subscribe.DataPropertyName = "SubscribeStr";
            this.Subscribe.HeaderText = "访客类型";
            this.Subscribe.Name = "Subscribe";
            this.Subscribe.ReadOnly = true;
            this.Subscribe.Width = 83;
            // 
            // TagID
            // 
            this.TagID.DataPropertyName = "TagID";
            this.TagID.HeaderText = "标签";
            this.TagID.Name = "TagID";
            this.TagID.ReadOnly = true;
            // 
            // GuestType
            // 
            this.GuestType.DataPropertyName = "GuestTypeStr";
            this.GuestType.HeaderText = "访客来源";
            this.GuestType.Name = "GuestType";
            this.GuestType.ReadOnly = true;
            this.GuestType.Width = 83;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "地址";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // FirstTime
            // 
            this.FirstTime.DataPropertyName = "FirstTime";
            this.FirstTime.HeaderText = "首次来访时间";
            this.FirstTime.Name = "FirstTime";
            this.FirstTime.ReadOnly = true;
            this.FirstTime.Width = 83;
            // 
            // LastTime
            // 
            this.LastTime.DataPropertyName = "LastTime";
            this.LastTime.HeaderText = "最后来访时间";
            this.LastTime.Name = "LastTime";
            this.LastTime.ReadOnly = true;
            this.LastTime.Width = 83;
            // 
            // Age
            // 
            this.Age.DataPropertyName = "Age";
            this.Age.HeaderText = "年龄";
            this.Age.Name = "Age";
            this.Age.ReadOnly = true;
            this.Age.Visible = false;
            this.Age.Width = 83;
            // 
            // UserID
            // 
            this.UserID.DataPropertyName = "UserID";
            this.UserID.HeaderText = "客服ID";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            this.UserID.Visible = false;
            this.UserID.Width = 83;
            // 
            // AppID
            // 
            this.AppID.DataPropertyName = "AppID";
            this.AppID.HeaderText = "公众号ID";
            this.AppID.Name = "AppID";
            this.AppID.ReadOnly = true;
            this.AppID.Visible = false;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // ClientID
            // 
            this.ClientID.DataPropertyName = "ClientID";
            this.ClientID.HeaderText = "访客ID";
            this.ClientID.Name = "ClientID";
            this.ClientID.ReadOnly = true;
            this.ClientID.Visible = false;
            // 
            // LastSessionID
            // 
            this.LastSessionID.DataPropertyName = "LastSessionID";
            this.LastSessionID.HeaderText = "最后会话ID";
            this.LastSessionID.Name = "LastSessionID";
            this.LastSessionID.ReadOnly = true;
            this.LastSessionID.Visible = false;
            // 
            // HeadImgUrl
            // 
            this.HeadImgUrl.DataPropertyName = "HeadImgUrl";
            this.HeadImgUrl.HeaderText = "访客头像地址";
            this.HeadImgUrl.Name = "HeadImgUrl";
            this.HeadImgUrl.ReadOnly = true;
            this.HeadImgUrl.Visible = false;
            // 
            // ClientManageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.Pan_Left);
            this.Controls.Add(this.Cmb_FilterList);
            this.Controls.Add(this.Pan_Main);
            this.Name = "ClientManageForm";
            this.Text = "、";
            this.Pan_Header.ResumeLayout(false);
            this.Pan_Btns.ResumeLayout(false);
            this.Pan_Left.ResumeLayout(false);
            this.Pan_Main.ResumeLayout(false);
            this.Spl_Main.Panel1.ResumeLayout(false);
            this.Spl_Main.Panel1.PerformLayout();
            this.Spl_Main.Panel2.ResumeLayout(false);
            this.Spl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Main)).EndInit();
            this.Menu_Web.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Left;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private System.Windows.Forms.SplitContainer Spl_Main;
        private System.Windows.Forms.DataGridView DGV_Main;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Header;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_FilterList;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Page;
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_Info;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Export;
        private System.Windows.Forms.Label Lab_ExportState;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip Menu_Web;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.Label Lab_FilterText;
        private Minetec.BaseUI.BaseControl.DZButton Btn_MassMessage;
        private MineTec.CommunicationModule.Controls.ClientInfoBasicView clientInfoBasicView;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ToggleDetails;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private System.Windows.Forms.Panel Pan_Btns;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SetTag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SetUser;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Invent;
        private Minetec.BaseUI.BaseControl.DZPageTurnner PTurn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chb_RowSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestState;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppName;
        private System.Windows.Forms.DataGridViewLinkColumn ClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeiXinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn QQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SessionTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subscribe;
        private System.Windows.Forms.DataGridViewTextBoxColumn TagID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Age;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastSessionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeadImgUrl;
    }
}
