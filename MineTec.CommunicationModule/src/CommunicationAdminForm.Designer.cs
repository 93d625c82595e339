namespace MineTec.CommunicationModule
{
    partial class CommunicationAdminForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Pan_Contact;
        private System.Windows.Forms.FlowLayoutPanel Pan_OtherContact;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_POtherContact;
        private System.Windows.Forms.Panel Pan_HeadDetailInfo;
        private System.Windows.Forms.DataGridView DGV_HeaderDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private MineTec.CommunicationModule.Controls.ChatPanel ChatPanel;
        private System.Windows.Forms.Panel Pan_SOtherContact;
        private Minetec.BaseUI.BaseControl.CustomScrollbar CScrollBar;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Count;
        private Minetec.BaseUI.BaseControl.DZButton Btn_UserState;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_ContactView;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_UserView;
        private MineTec.CommunicationModule.Controls.ContactCardList Group_Mix;
        private MineTec.BaseUI.BaseControl.SearchBox Search_User;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationAdminForm));
            this.Pan_Contact = new System.Windows.Forms.Panel();
            this.Group_Mix = new MineTec.CommunicationModule.Controls.ContactCardList();
            this.Pan_Count = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Search_User = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_ContactView = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_UserView = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_UserState = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_SOtherContact = new System.Windows.Forms.Panel();
            this.CScrollBar = new Minetec.BaseUI.BaseControl.CustomScrollbar();
            this.Pan_POtherContact = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_OtherContact = new System.Windows.Forms.FlowLayoutPanel();
            this.Pan_HeadDetailInfo = new System.Windows.Forms.Panel();
            this.DGV_HeaderDetail = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChatPanel = new MineTec.CommunicationModule.Controls.ChatPanel();
            this.Pan_Contact.SuspendLayout();
            this.Pan_Count.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            this.Pan_SOtherContact.SuspendLayout();
            this.Pan_POtherContact.SuspendLayout();
            this.Pan_HeadDetailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_HeaderDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_Contact
            // 
            this.Pan_Contact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Contact.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Contact.Controls.Add(this.Group_Mix);
            this.Pan_Contact.Controls.Add(this.Pan_Count);
            this.Pan_Contact.Controls.Add(this.Pan_SOtherContact);
            this.Pan_Contact.Location = new System.Drawing.Point(0, 0);
            this.Pan_Contact.Name = "Pan_Contact";
            this.Pan_Contact.Size = new System.Drawing.Size(250, 600);
            this.Pan_Contact.TabIndex = 0;
            // 
            // Group_Mix
            // 
            this.Group_Mix.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Group_Mix.BackColor = System.Drawing.Color.White;
            this.Group_Mix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Group_Mix.IsExpand = false;
            this.Group_Mix.IsFromMiniMode = false;
            this.Group_Mix.IsIsLeaveMessage = false;
            this.Group_Mix.IsShowRecentContact = false;
            this.Group_Mix.Location = new System.Drawing.Point(0, 16);
            this.Group_Mix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Group_Mix.Name = "Group_Mix";
            this.Group_Mix.Size = new System.Drawing.Size(250, 586);
            this.Group_Mix.StaticCount = -1;
            this.Group_Mix.TabIndex = 100;
            // 
            // Pan_Count
            // 
            this.Pan_Count.BackColor = System.Drawing.Color.White;
            this.Pan_Count.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Count.BorderColor = System.Drawing.Color.Black;
            this.Pan_Count.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Count.Controls.Add(this.Search_User);
            this.Pan_Count.Controls.Add(this.Pan1);
            this.Pan_Count.Controls.Add(this.Pan2);
            this.Pan_Count.Controls.Add(this.Btn_UserState);
            this.Pan_Count.Location = new System.Drawing.Point(0, 0);
            this.Pan_Count.Name = "Pan_Count";
            this.Pan_Count.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Count.Size = new System.Drawing.Size(250, 84);
            this.Pan_Count.TabIndex = 2;
            // 
            // Search_User
            // 
            this.Search_User.AutoSearch = false;
            this.Search_User.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Search_User.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Search_User.Hint = "搜索客服名称，部门";
            this.Search_User.Keyword = "";
            this.Search_User.Location = new System.Drawing.Point(10, 46);
            this.Search_User.Name = "Search_User";
            this.Search_User.Size = new System.Drawing.Size(230, 30);
            this.Search_User.TabIndex = 24;
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.Black;
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_ContactView);
            this.Pan1.Location = new System.Drawing.Point(10, 9);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(72, 27);
            this.Pan1.TabIndex = 23;
            // 
            // Btn_ContactView
            // 
            this.Btn_ContactView.BackColor = System.Drawing.Color.Transparent;
            this.Btn_ContactView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_ContactView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_ContactView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ContactView.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_ContactView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_ContactView.IsSelected = false;
            this.Btn_ContactView.Location = new System.Drawing.Point(1, 1);
            this.Btn_ContactView.MouseHoverBackground = null;
            this.Btn_ContactView.MousePressedBackground = null;
            this.Btn_ContactView.Name = "Btn_ContactView";
            this.Btn_ContactView.Size = new System.Drawing.Size(70, 25);
            this.Btn_ContactView.TabIndex = 8;
            this.Btn_ContactView.TabStop = false;
            this.Btn_ContactView.Text = "访客:0";
            this.Btn_ContactView.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_ContactView.UseVisualStyleBackColor = false;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.Black;
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_UserView);
            this.Pan2.Location = new System.Drawing.Point(81, 9);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(72, 27);
            this.Pan2.TabIndex = 22;
            // 
            // Btn_UserView
            // 
            this.Btn_UserView.BackColor = System.Drawing.Color.Transparent;
            this.Btn_UserView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_UserView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_UserView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_UserView.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_UserView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_UserView.IsSelected = false;
            this.Btn_UserView.Location = new System.Drawing.Point(1, 1);
            this.Btn_UserView.MouseHoverBackground = null;
            this.Btn_UserView.MousePressedBackground = null;
            this.Btn_UserView.Name = "Btn_UserView";
            this.Btn_UserView.Size = new System.Drawing.Size(70, 25);
            this.Btn_UserView.TabIndex = 8;
            this.Btn_UserView.TabStop = false;
            this.Btn_UserView.Text = "客服:0";
            this.Btn_UserView.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_UserView.UseVisualStyleBackColor = false;
            // 
            // Btn_UserState
            // 
            this.Btn_UserState.BackColor = System.Drawing.Color.White;
            this.Btn_UserState.FlatAppearance.BorderSize = 0;
            this.Btn_UserState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_UserState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_UserState.Image = ((System.Drawing.Image)(resources.GetObject("Btn_UserState.Image")));
            this.Btn_UserState.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_UserState.IsSelected = false;
            this.Btn_UserState.Location = new System.Drawing.Point(165, 11);
            this.Btn_UserState.MouseHoverBackground = null;
            this.Btn_UserState.MousePressedBackground = null;
            this.Btn_UserState.Name = "Btn_UserState";
            this.Btn_UserState.Size = new System.Drawing.Size(75, 23);
            this.Btn_UserState.TabIndex = 0;
            this.Btn_UserState.TabStop = false;
            this.Btn_UserState.Text = "客服状态";
            this.Btn_UserState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_UserState.UseVisualStyleBackColor = false;
            // 
            // Pan_SOtherContact
            // 
            this.Pan_SOtherContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_SOtherContact.Controls.Add(this.CScrollBar);
            this.Pan_SOtherContact.Controls.Add(this.Pan_POtherContact);
            this.Pan_SOtherContact.Location = new System.Drawing.Point(0, 86);
            this.Pan_SOtherContact.Name = "Pan_SOtherContact";
            this.Pan_SOtherContact.Size = new System.Drawing.Size(250, 516);
            this.Pan_SOtherContact.TabIndex = 1;
            // 
            // CScrollBar
            // 
            this.CScrollBar.ChannelColor = System.Drawing.Color.Red;
            this.CScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.CScrollBar.LargeChange = 10;
            this.CScrollBar.Location = new System.Drawing.Point(244, 0);
            this.CScrollBar.Maximum = 100;
            this.CScrollBar.Minimum = 0;
            this.CScrollBar.Name = "CScrollBar";
            this.CScrollBar.Size = new System.Drawing.Size(6, 516);
            this.CScrollBar.SmallChange = 1;
            this.CScrollBar.TabIndex = 1;
            this.CScrollBar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbBottomImage")));
            this.CScrollBar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbBottomSpanImage")));
            this.CScrollBar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbMiddleImage")));
            this.CScrollBar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbTopImage")));
            this.CScrollBar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbTopSpanImage")));
            this.CScrollBar.Value = 0;
            // 
            // Pan_POtherContact
            // 
            this.Pan_POtherContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_POtherContact.AutoScroll = true;
            this.Pan_POtherContact.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_POtherContact.BorderColor = System.Drawing.Color.Black;
            this.Pan_POtherContact.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_POtherContact.Controls.Add(this.Pan_OtherContact);
            this.Pan_POtherContact.Location = new System.Drawing.Point(0, 0);
            this.Pan_POtherContact.Name = "Pan_POtherContact";
            this.Pan_POtherContact.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_POtherContact.Size = new System.Drawing.Size(270, 516);
            this.Pan_POtherContact.TabIndex = 0;
            // 
            // Pan_OtherContact
            // 
            this.Pan_OtherContact.AutoSize = true;
            this.Pan_OtherContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Pan_OtherContact.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_OtherContact.Location = new System.Drawing.Point(0, 0);
            this.Pan_OtherContact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pan_OtherContact.Name = "Pan_OtherContact";
            this.Pan_OtherContact.Size = new System.Drawing.Size(0, 0);
            this.Pan_OtherContact.TabIndex = 0;
            // 
            // Pan_HeadDetailInfo
            // 
            this.Pan_HeadDetailInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_HeadDetailInfo.Controls.Add(this.DGV_HeaderDetail);
            this.Pan_HeadDetailInfo.Location = new System.Drawing.Point(229, 30);
            this.Pan_HeadDetailInfo.Name = "Pan_HeadDetailInfo";
            this.Pan_HeadDetailInfo.Size = new System.Drawing.Size(671, 0);
            this.Pan_HeadDetailInfo.TabIndex = 9;
            this.Pan_HeadDetailInfo.Visible = false;
            // 
            // DGV_HeaderDetail
            // 
            this.DGV_HeaderDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_HeaderDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_HeaderDetail.Location = new System.Drawing.Point(0, 0);
            this.DGV_HeaderDetail.Name = "DGV_HeaderDetail";
            this.DGV_HeaderDetail.RowTemplate.Height = 23;
            this.DGV_HeaderDetail.Size = new System.Drawing.Size(671, 0);
            this.DGV_HeaderDetail.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "NewSession";
            this.dataGridViewTextBoxColumn1.HeaderText = "NewSession";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // ChatPanel
            // 
            this.ChatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ChatPanel.Location = new System.Drawing.Point(251, 1);
            this.ChatPanel.Name = "ChatPanel";
            this.ChatPanel.Size = new System.Drawing.Size(650, 600);
            this.ChatPanel.TabIndex = 10;
            // 
            // CommunicationAdminForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.ChatPanel);
            this.Controls.Add(this.Pan_HeadDetailInfo);
            this.Controls.Add(this.Pan_Contact);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommunicationAdminForm";
            this.Text = "CommunicationForm";
            this.Pan_Contact.ResumeLayout(false);
            this.Pan_Count.ResumeLayout(false);
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            this.Pan_SOtherContact.ResumeLayout(false);
            this.Pan_POtherContact.ResumeLayout(false);
            this.Pan_POtherContact.PerformLayout();
            this.Pan_HeadDetailInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_HeaderDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
