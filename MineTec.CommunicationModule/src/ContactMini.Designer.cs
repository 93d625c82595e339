namespace MineTec.CommunicationModule
{
    partial class ContactMini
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactMini));
            this.Pan_HistoryContact = new System.Windows.Forms.Panel();
            this.Lab_HistoryContactLoading = new System.Windows.Forms.Label();
            this.Lab_HistoryContactState = new System.Windows.Forms.Label();
            this.Pan_Pager = new System.Windows.Forms.Panel();
            this.Lab_TotalCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_HisContactInfo = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_FPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Filter = new System.Windows.Forms.Panel();
            this.Btn_HisContactFilter = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_OrderType = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_FilterList = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Lab_NoResult = new System.Windows.Forms.Label();
            this.Menu_SortList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.来访时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地理位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.性别ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关注状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tip_OrderButton = new System.Windows.Forms.ToolTip(this.components);
            this.Pan_SearchContact = new System.Windows.Forms.Panel();
            this.Pan_HistoryContact.SuspendLayout();
            this.Pan_Pager.SuspendLayout();
            this.Pan_Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_HisContactFilter)).BeginInit();
            this.Menu_SortList.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_HistoryContact
            // 
            this.Pan_HistoryContact.Controls.Add(this.Lab_HistoryContactLoading);
            this.Pan_HistoryContact.Controls.Add(this.Lab_HistoryContactState);
            this.Pan_HistoryContact.Controls.Add(this.Pan_Pager);
            this.Pan_HistoryContact.Controls.Add(this.Pan_Filter);
            this.Pan_HistoryContact.Controls.Add(this.Lab_NoResult);
            this.Pan_HistoryContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_HistoryContact.Location = new System.Drawing.Point(0, 0);
            this.Pan_HistoryContact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pan_HistoryContact.Name = "Pan_HistoryContact";
            this.Pan_HistoryContact.Size = new System.Drawing.Size(250, 436);
            this.Pan_HistoryContact.TabIndex = 5;
            // 
            // Lab_HistoryContactLoading
            // 
            this.Lab_HistoryContactLoading.Image = global::MineTec.CommunicationModule.Properties.Resources.NewLoading;
            this.Lab_HistoryContactLoading.Location = new System.Drawing.Point(52, 209);
            this.Lab_HistoryContactLoading.Name = "Lab_HistoryContactLoading";
            this.Lab_HistoryContactLoading.Size = new System.Drawing.Size(50, 50);
            this.Lab_HistoryContactLoading.TabIndex = 13;
            // 
            // Lab_HistoryContactState
            // 
            this.Lab_HistoryContactState.AutoSize = true;
            this.Lab_HistoryContactState.Location = new System.Drawing.Point(108, 227);
            this.Lab_HistoryContactState.Name = "Lab_HistoryContactState";
            this.Lab_HistoryContactState.Size = new System.Drawing.Size(101, 12);
            this.Lab_HistoryContactState.TabIndex = 12;
            this.Lab_HistoryContactState.Text = "加载中,请稍候...";
            // 
            // Pan_Pager
            // 
            this.Pan_Pager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Pager.BackColor = System.Drawing.Color.White;
            this.Pan_Pager.Controls.Add(this.Lab_TotalCount);
            this.Pan_Pager.Controls.Add(this.Lab_HisContactInfo);
            this.Pan_Pager.Controls.Add(this.Btn_LPage);
            this.Pan_Pager.Controls.Add(this.Btn_FPage);
            this.Pan_Pager.Controls.Add(this.Btn_PPage);
            this.Pan_Pager.Controls.Add(this.Btn_NPage);
            this.Pan_Pager.Location = new System.Drawing.Point(0, 393);
            this.Pan_Pager.Name = "Pan_Pager";
            this.Pan_Pager.Size = new System.Drawing.Size(250, 44);
            this.Pan_Pager.TabIndex = 11;
            // 
            // Lab_TotalCount
            // 
            this.Lab_TotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_TotalCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TotalCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TotalCount.IsRight = false;
            this.Lab_TotalCount.Location = new System.Drawing.Point(144, 24);
            this.Lab_TotalCount.Name = "Lab_TotalCount";
            this.Lab_TotalCount.Size = new System.Drawing.Size(102, 15);
            this.Lab_TotalCount.TabIndex = 10;
            this.Lab_TotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_HisContactInfo
            // 
            this.Lab_HisContactInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_HisContactInfo.BorderColor = System.Drawing.Color.Empty;
            this.Lab_HisContactInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_HisContactInfo.IsRight = false;
            this.Lab_HisContactInfo.Location = new System.Drawing.Point(144, 5);
            this.Lab_HisContactInfo.Name = "Lab_HisContactInfo";
            this.Lab_HisContactInfo.Size = new System.Drawing.Size(102, 15);
            this.Lab_HisContactInfo.TabIndex = 9;
            this.Lab_HisContactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.BackgroundImage")));
            this.Btn_LPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_LPage.FlatAppearance.BorderSize = 0;
            this.Btn_LPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_LPage.IsSelected = false;
            this.Btn_LPage.Location = new System.Drawing.Point(95, 14);
            this.Btn_LPage.MouseHoverBackground = null;
            this.Btn_LPage.MousePressedBackground = null;
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_LPage.TabIndex = 8;
            this.Btn_LPage.TabStop = false;
            this.Btn_LPage.UseVisualStyleBackColor = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.BackgroundImage")));
            this.Btn_FPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_FPage.FlatAppearance.BorderSize = 0;
            this.Btn_FPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_FPage.IsSelected = false;
            this.Btn_FPage.Location = new System.Drawing.Point(5, 14);
            this.Btn_FPage.MouseHoverBackground = null;
            this.Btn_FPage.MousePressedBackground = null;
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_FPage.TabIndex = 5;
            this.Btn_FPage.TabStop = false;
            this.Btn_FPage.UseVisualStyleBackColor = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.BackgroundImage")));
            this.Btn_PPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_PPage.FlatAppearance.BorderSize = 0;
            this.Btn_PPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPage.IsSelected = false;
            this.Btn_PPage.Location = new System.Drawing.Point(35, 14);
            this.Btn_PPage.MouseHoverBackground = null;
            this.Btn_PPage.MousePressedBackground = null;
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_PPage.TabIndex = 7;
            this.Btn_PPage.TabStop = false;
            this.Btn_PPage.UseVisualStyleBackColor = false;
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.BackgroundImage")));
            this.Btn_NPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_NPage.FlatAppearance.BorderSize = 0;
            this.Btn_NPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPage.IsSelected = false;
            this.Btn_NPage.Location = new System.Drawing.Point(65, 14);
            this.Btn_NPage.MouseHoverBackground = null;
            this.Btn_NPage.MousePressedBackground = null;
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_NPage.TabIndex = 6;
            this.Btn_NPage.TabStop = false;
            this.Btn_NPage.UseVisualStyleBackColor = false;
            // 
            // Pan_Filter
            // 
            this.Pan_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Filter.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Filter.Controls.Add(this.Btn_HisContactFilter);
            this.Pan_Filter.Controls.Add(this.Btn_OrderType);
            this.Pan_Filter.Controls.Add(this.Cmb_FilterList);
            this.Pan_Filter.Location = new System.Drawing.Point(0, 0);
            this.Pan_Filter.Name = "Pan_Filter";
            this.Pan_Filter.Size = new System.Drawing.Size(250, 40);
            this.Pan_Filter.TabIndex = 10;
            // 
            // Btn_HisContactFilter
            // 
            this.Btn_HisContactFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.BackgroundImage")));
            this.Btn_HisContactFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_HisContactFilter.Img_Disabled = null;
            this.Btn_HisContactFilter.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.Img_Normal")));
            this.Btn_HisContactFilter.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_HisContactFilter.Img_Over")));
            this.Btn_HisContactFilter.Img_Selected = null;
            this.Btn_HisContactFilter.IsMouseHover = false;
            this.Btn_HisContactFilter.IsSelected = false;
            this.Btn_HisContactFilter.Location = new System.Drawing.Point(5, 7);
            this.Btn_HisContactFilter.Name = "Btn_HisContactFilter";
            this.Btn_HisContactFilter.Size = new System.Drawing.Size(26, 26);
            this.Btn_HisContactFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Btn_HisContactFilter.TabIndex = 11;
            this.Btn_HisContactFilter.TabStop = false;
            // 
            // Btn_OrderType
            // 
            this.Btn_OrderType.BackColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Btn_OrderType.FlatAppearance.BorderSize = 0;
            this.Btn_OrderType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OrderType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OrderType.Image = global::MineTec.CommunicationModule.Properties.Resources.order_desc_large;
            this.Btn_OrderType.IsSelected = false;
            this.Btn_OrderType.Location = new System.Drawing.Point(217, 5);
            this.Btn_OrderType.MouseHoverBackground = null;
            this.Btn_OrderType.MousePressedBackground = null;
            this.Btn_OrderType.Name = "Btn_OrderType";
            this.Btn_OrderType.Size = new System.Drawing.Size(30, 30);
            this.Btn_OrderType.TabIndex = 3;
            this.Btn_OrderType.TabStop = false;
            this.Btn_OrderType.UseVisualStyleBackColor = false;
            // 
            // Cmb_FilterList
            // 
            this.Cmb_FilterList.AllowEmptySearchKeyword = true;
            this.Cmb_FilterList.BackColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Cmb_FilterList.CustomDropDownButton = null;
            this.Cmb_FilterList.CustomPopupWidth = false;
            this.Cmb_FilterList.DataSource = resources.GetObject("Cmb_FilterList.DataSource");
            this.Cmb_FilterList.DisplayMember = null;
            this.Cmb_FilterList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Cmb_FilterList.FlatAppearance.BorderSize = 0;
            this.Cmb_FilterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_FilterList.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_FilterList.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Cmb_FilterList.IsExpanded = false;
            this.Cmb_FilterList.ItemHeight = 28;
            this.Cmb_FilterList.Location = new System.Drawing.Point(36, 5);
            this.Cmb_FilterList.MaxHeight = 400;
            this.Cmb_FilterList.Name = "Cmb_FilterList";
            this.Cmb_FilterList.PopupWidth = 0;
            this.Cmb_FilterList.SearchHint = "搜索访客名称,备注,电话";
            this.Cmb_FilterList.SearchKeyword = "";
            this.Cmb_FilterList.SelectedIndex = 0;
            this.Cmb_FilterList.SelectedItem = null;
            this.Cmb_FilterList.Size = new System.Drawing.Size(175, 30);
            this.Cmb_FilterList.TabIndex = 2;
            this.Cmb_FilterList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_FilterList.UseExternalSearch = true;
            this.Cmb_FilterList.UseVisualStyleBackColor = false;
            // 
            // Lab_NoResult
            // 
            this.Lab_NoResult.Image = global::MineTec.CommunicationModule.Properties.Resources.no_result;
            this.Lab_NoResult.Location = new System.Drawing.Point(46, 225);
            this.Lab_NoResult.Name = "Lab_NoResult";
            this.Lab_NoResult.Size = new System.Drawing.Size(156, 18);
            this.Lab_NoResult.TabIndex = 14;
            // 
            // Menu_SortList
            // 
            this.Menu_SortList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.来访时间ToolStripMenuItem,
            this.地理位置ToolStripMenuItem,
            this.性别ToolStripMenuItem,
            this.关注状态ToolStripMenuItem});
            this.Menu_SortList.Name = "Menu_SortList";
            this.Menu_SortList.Size = new System.Drawing.Size(125, 92);
            // 
            // 来访时间ToolStripMenuItem
            // 
            this.来访时间ToolStripMenuItem.Image = global::MineTec.CommunicationModule.Properties.Resources.order_desc;
            this.来访时间ToolStripMenuItem.Name = "来访时间ToolStripMenuItem";
            this.来访时间ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.来访时间ToolStripMenuItem.Tag = "LastTime";
            this.来访时间ToolStripMenuItem.Text = "来访时间";
            // 
            // 地理位置ToolStripMenuItem
            // 
            this.地理位置ToolStripMenuItem.Name = "地理位置ToolStripMenuItem";
            this.地理位置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.地理位置ToolStripMenuItem.Tag = "Address";
            this.地理位置ToolStripMenuItem.Text = "地理位置";
            // 
            // 性别ToolStripMenuItem
            // 
            this.性别ToolStripMenuItem.Name = "性别ToolStripMenuItem";
            this.性别ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.性别ToolStripMenuItem.Tag = "Sex";
            this.性别ToolStripMenuItem.Text = "性别";
            // 
            // 关注状态ToolStripMenuItem
            // 
            this.关注状态ToolStripMenuItem.Name = "关注状态ToolStripMenuItem";
            this.关注状态ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关注状态ToolStripMenuItem.Tag = "Subscribe";
            this.关注状态ToolStripMenuItem.Text = "关注状态";
            // 
            // Pan_SearchContact
            // 
            this.Pan_SearchContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_SearchContact.Location = new System.Drawing.Point(0, 0);
            this.Pan_SearchContact.Name = "Pan_SearchContact";
            this.Pan_SearchContact.Size = new System.Drawing.Size(250, 436);
            this.Pan_SearchContact.TabIndex = 12;
            // 
            // ContactMini
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(250, 436);
            this.Controls.Add(this.Pan_HistoryContact);
            this.Controls.Add(this.Pan_SearchContact);
            this.Name = "ContactMini";
            this.Text = "ContactMini";
            this.Pan_HistoryContact.ResumeLayout(false);
            this.Pan_HistoryContact.PerformLayout();
            this.Pan_Pager.ResumeLayout(false);
            this.Pan_Filter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_HisContactFilter)).EndInit();
            this.Menu_SortList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel Pan_HistoryContact;
        private System.Windows.Forms.Label Lab_HistoryContactLoading;
        private System.Windows.Forms.Label Lab_HistoryContactState;
        private System.Windows.Forms.Panel Pan_Pager;
        private Minetec.BaseUI.BaseControl.DZLable Lab_TotalCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_HisContactInfo;
        private Minetec.BaseUI.BaseControl.DZButton Btn_LPage;
        private Minetec.BaseUI.BaseControl.DZButton Btn_FPage;
        private Minetec.BaseUI.BaseControl.DZButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NPage;
        private System.Windows.Forms.Panel Pan_Filter;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_HisContactFilter;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OrderType;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_FilterList;
        private System.Windows.Forms.Label Lab_NoResult;
        private System.Windows.Forms.ContextMenuStrip Menu_SortList;
        private System.Windows.Forms.ToolStripMenuItem 来访时间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地理位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 性别ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关注状态ToolStripMenuItem;
        private System.Windows.Forms.ToolTip Tip_OrderButton;
        private System.Windows.Forms.Panel Pan_SearchContact;
    }
}
