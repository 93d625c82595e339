namespace MineTec.CommunicationModule.Controls {
    partial class ContactCardList {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Minetec.BaseUI.BaseControl.DZButton Btn_ContactTitle;
        private System.Windows.Forms.FlowLayoutPanel Pan_ContactCards;
        public Minetec.BaseUI.BaseControl.BorderPanel Pan_PContactCard;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactCardList));
            this.Pic_State = new System.Windows.Forms.PictureBox();
            this.Pan_SContactCard = new System.Windows.Forms.Panel();
            this.CScrollBar = new Minetec.BaseUI.BaseControl.CustomScrollbar();
            this.Pan_PContactCard = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_ContactCards = new System.Windows.Forms.FlowLayoutPanel();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_ContactTitle = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Notify = new System.Windows.Forms.Panel();
            this.Lab_ContactCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Head = new Minetec.BaseUI.BaseControl.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).BeginInit();
            this.Pan_SContactCard.SuspendLayout();
            this.Pan_PContactCard.SuspendLayout();
            this.Pan_Head.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pic_State
            // 
            this.Pic_State.BackColor = System.Drawing.Color.Transparent;
            this.Pic_State.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pic_State.Enabled = false;
            this.Pic_State.Location = new System.Drawing.Point(226, 6);
            this.Pic_State.Name = "Pic_State";
            this.Pic_State.Size = new System.Drawing.Size(16, 16);
            this.Pic_State.TabIndex = 2;
            this.Pic_State.TabStop = false;
            this.Pic_State.Visible = false;
            // 
            // Pan_SContactCard
            // 
            this.Pan_SContactCard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_SContactCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Pan_SContactCard.Controls.Add(this.CScrollBar);
            this.Pan_SContactCard.Controls.Add(this.Pan_PContactCard);
            this.Pan_SContactCard.Location = new System.Drawing.Point(0, 30);
            this.Pan_SContactCard.Name = "Pan_SContactCard";
            this.Pan_SContactCard.Size = new System.Drawing.Size(250, 253);
            this.Pan_SContactCard.TabIndex = 5;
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
            this.CScrollBar.Size = new System.Drawing.Size(6, 253);
            this.CScrollBar.SmallChange = 1;
            this.CScrollBar.TabIndex = 5;
            this.CScrollBar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbBottomImage")));
            this.CScrollBar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbBottomSpanImage")));
            this.CScrollBar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbMiddleImage")));
            this.CScrollBar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbTopImage")));
            this.CScrollBar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("CScrollBar.ThumbTopSpanImage")));
            this.CScrollBar.Value = 0;
            // 
            // Pan_PContactCard
            // 
            this.Pan_PContactCard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_PContactCard.AutoScroll = true;
            this.Pan_PContactCard.BackColor = System.Drawing.Color.White;
            this.Pan_PContactCard.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_PContactCard.BorderColor = System.Drawing.Color.Black;
            this.Pan_PContactCard.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_PContactCard.Controls.Add(this.Pan_ContactCards);
            this.Pan_PContactCard.Location = new System.Drawing.Point(0, 0);
            this.Pan_PContactCard.Name = "Pan_PContactCard";
            this.Pan_PContactCard.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_PContactCard.Size = new System.Drawing.Size(270, 253);
            this.Pan_PContactCard.TabIndex = 0;
            // 
            // Pan_ContactCards
            // 
            this.Pan_ContactCards.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_ContactCards.AutoSize = true;
            this.Pan_ContactCards.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Pan_ContactCards.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_ContactCards.Location = new System.Drawing.Point(0, 0);
            this.Pan_ContactCards.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pan_ContactCards.Name = "Pan_ContactCards";
            this.Pan_ContactCards.Size = new System.Drawing.Size(0, 0);
            this.Pan_ContactCards.TabIndex = 3;
            // 
            // Lab_Time
            // 
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Time.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(160, 8);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(63, 17);
            this.Lab_Time.TabIndex = 6;
            this.Lab_Time.Text = "小于1分钟";
            this.Lab_Time.Visible = false;
            // 
            // Btn_ContactTitle
            // 
            this.Btn_ContactTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ContactTitle.BackColor = System.Drawing.Color.White;
            this.Btn_ContactTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_ContactTitle.FlatAppearance.BorderSize = 0;
            this.Btn_ContactTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ContactTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_ContactTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_ContactTitle.IsSelected = false;
            this.Btn_ContactTitle.Location = new System.Drawing.Point(50, 0);
            this.Btn_ContactTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_ContactTitle.MouseHoverBackground = null;
            this.Btn_ContactTitle.MousePressedBackground = null;
            this.Btn_ContactTitle.Name = "Btn_ContactTitle";
            this.Btn_ContactTitle.Size = new System.Drawing.Size(200, 30);
            this.Btn_ContactTitle.TabIndex = 0;
            this.Btn_ContactTitle.TabStop = false;
            this.Btn_ContactTitle.Text = "123";
            this.Btn_ContactTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_ContactTitle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_ContactTitle.UseVisualStyleBackColor = false;
            // 
            // Pan_Notify
            // 
            this.Pan_Notify.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.GroupNotify;
            this.Pan_Notify.Location = new System.Drawing.Point(220, 12);
            this.Pan_Notify.Name = "Pan_Notify";
            this.Pan_Notify.Size = new System.Drawing.Size(24, 6);
            this.Pan_Notify.TabIndex = 7;
            this.Pan_Notify.Visible = false;
            // 
            // Lab_ContactCount
            // 
            this.Lab_ContactCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ContactCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ContactCount.IsRight = false;
            this.Lab_ContactCount.Location = new System.Drawing.Point(0, 0);
            this.Lab_ContactCount.Name = "Lab_ContactCount";
            this.Lab_ContactCount.Size = new System.Drawing.Size(50, 29);
            this.Lab_ContactCount.TabIndex = 8;
            this.Lab_ContactCount.Text = "0";
            this.Lab_ContactCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pan_Head
            // 
            this.Pan_Head.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Head.BorderColor = System.Drawing.Color.Black;
            this.Pan_Head.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Head.Controls.Add(this.Lab_ContactCount);
            this.Pan_Head.Controls.Add(this.Lab_Time);
            this.Pan_Head.Controls.Add(this.Pan_Notify);
            this.Pan_Head.Controls.Add(this.Pic_State);
            this.Pan_Head.Controls.Add(this.Btn_ContactTitle);
            this.Pan_Head.Location = new System.Drawing.Point(0, 0);
            this.Pan_Head.Name = "Pan_Head";
            this.Pan_Head.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Head.Size = new System.Drawing.Size(250, 30);
            this.Pan_Head.TabIndex = 9;
            // 
            // ContactCardList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Pan_Head);
            this.Controls.Add(this.Pan_SContactCard);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ContactCardList";
            this.Size = new System.Drawing.Size(250, 283);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).EndInit();
            this.Pan_SContactCard.ResumeLayout(false);
            this.Pan_PContactCard.ResumeLayout(false);
            this.Pan_PContactCard.PerformLayout();
            this.Pan_Head.ResumeLayout(false);
            this.Pan_Head.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        public System.Windows.Forms.PictureBox Pic_State;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        private System.Windows.Forms.Panel Pan_Notify;
        public Minetec.BaseUI.BaseControl.DZLable Lab_ContactCount;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Head;
        public System.Windows.Forms.Panel Pan_SContactCard;
        private Minetec.BaseUI.BaseControl.CustomScrollbar CScrollBar;
    }
}
