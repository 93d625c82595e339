namespace MineTec.CommunicationModule.ClientManage
{
    partial class ConversationsViewBig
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

        private void InitializeComponent()
        {
            this.Pan_Content = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Web_Content = new MineTec.CommunicationModule.Controls.DZWebBrowser();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_AllCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new System.Windows.Forms.LinkLabel();
            this.Btn_NPage = new System.Windows.Forms.LinkLabel();
            this.Btn_PPage = new System.Windows.Forms.LinkLabel();
            this.Btn_FPage = new System.Windows.Forms.LinkLabel();
            this.FPan_Cards = new System.Windows.Forms.FlowLayoutPanel();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.searchBox1 = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Pan_Content.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Content.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Content.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.Pan_Content.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Content.Controls.Add(this.Web_Content);
            this.Pan_Content.Location = new System.Drawing.Point(240, 40);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Content.Size = new System.Drawing.Size(300, 559);
            this.Pan_Content.TabIndex = 2;
            // 
            // Web_Content
            // 
            this.Web_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Web_Content.HtmlContent = null;
            this.Web_Content.IsWebBrowserContextMenuEnabled = false;
            this.Web_Content.Location = new System.Drawing.Point(1, 1);
            this.Web_Content.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_Content.Name = "Web_Content";
            this.Web_Content.ScriptErrorsSuppressed = true;
            this.Web_Content.Size = new System.Drawing.Size(298, 557);
            this.Web_Content.TabIndex = 0;
            // 
            // borderPanel3
            // 
            this.borderPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel3.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel3.Controls.Add(this.Lab_AllCount);
            this.borderPanel3.Controls.Add(this.Btn_LPage);
            this.borderPanel3.Controls.Add(this.Btn_NPage);
            this.borderPanel3.Controls.Add(this.Btn_PPage);
            this.borderPanel3.Controls.Add(this.Btn_FPage);
            this.borderPanel3.Controls.Add(this.FPan_Cards);
            this.borderPanel3.Location = new System.Drawing.Point(1, 40);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel3.Size = new System.Drawing.Size(240, 558);
            this.borderPanel3.TabIndex = 1;
            // 
            // Lab_AllCount
            // 
            this.Lab_AllCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_AllCount.AutoSize = true;
            this.Lab_AllCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AllCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_AllCount.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Lab_AllCount.IsRight = false;
            this.Lab_AllCount.Location = new System.Drawing.Point(166, 533);
            this.Lab_AllCount.Name = "Lab_AllCount";
            this.Lab_AllCount.Size = new System.Drawing.Size(63, 17);
            this.Lab_AllCount.TabIndex = 31;
            this.Lab_AllCount.Text = "共0个会话";
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_LPage.AutoSize = true;
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_LPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_LPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_LPage.Location = new System.Drawing.Point(127, 533);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_LPage.TabIndex = 30;
            this.Btn_LPage.TabStop = true;
            this.Btn_LPage.Text = "末页";
            this.Btn_LPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_NPage.AutoSize = true;
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_NPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_NPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_NPage.Location = new System.Drawing.Point(82, 533);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(44, 17);
            this.Btn_NPage.TabIndex = 29;
            this.Btn_NPage.TabStop = true;
            this.Btn_NPage.Text = "下一页";
            this.Btn_NPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_PPage.AutoSize = true;
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_PPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_PPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_PPage.Location = new System.Drawing.Point(37, 533);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(44, 17);
            this.Btn_PPage.TabIndex = 28;
            this.Btn_PPage.TabStop = true;
            this.Btn_PPage.Text = "上一页";
            this.Btn_PPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_FPage.AutoSize = true;
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_FPage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.Btn_FPage.LinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            this.Btn_FPage.Location = new System.Drawing.Point(4, 533);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_FPage.TabIndex = 27;
            this.Btn_FPage.TabStop = true;
            this.Btn_FPage.Text = "首页";
            this.Btn_FPage.VisitedLinkColor = System.Drawing.Color.FromArgb(28, 157, 253);
            // 
            // FPan_Cards
            // 
            this.FPan_Cards.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FPan_Cards.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FPan_Cards.Location = new System.Drawing.Point(1, 1);
            this.FPan_Cards.Name = "FPan_Cards";
            this.FPan_Cards.Size = new System.Drawing.Size(238, 524);
            this.FPan_Cards.TabIndex = 0;
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.Lab_Count);
            this.borderPanel2.Location = new System.Drawing.Point(240, 1);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel2.Size = new System.Drawing.Size(300, 40);
            this.borderPanel2.TabIndex = 1;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(10, 11);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(60, 17);
            this.Lab_Count.TabIndex = 0;
            this.Lab_Count.Text = "dzLable1";
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.searchBox1);
            this.borderPanel1.Location = new System.Drawing.Point(1, 1);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(240, 40);
            this.borderPanel1.TabIndex = 0;
            // 
            // searchBox1
            // 
            this.searchBox1.AutoSearch = false;
            this.searchBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox1.Hint = "搜索会话备注";
            this.searchBox1.Keyword = "";
            this.searchBox1.Location = new System.Drawing.Point(4, 5);
            this.searchBox1.Name = "searchBox1";
            this.searchBox1.Size = new System.Drawing.Size(229, 32);
            this.searchBox1.TabIndex = 0;
            // 
            // ConversationsViewBig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Pan_Content);
            this.Controls.Add(this.borderPanel3);
            this.Controls.Add(this.borderPanel2);
            this.Controls.Add(this.borderPanel1);
            this.Name = "ConversationsViewBig";
            this.Size = new System.Drawing.Size(540, 599);
            this.Pan_Content.ResumeLayout(false);
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel3.PerformLayout();
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private System.Windows.Forms.FlowLayoutPanel FPan_Cards;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Content;
        private MineTec.BaseUI.BaseControl.SearchBox searchBox1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private System.Windows.Forms.LinkLabel Btn_LPage;
        private System.Windows.Forms.LinkLabel Btn_NPage;
        private System.Windows.Forms.LinkLabel Btn_PPage;
        private System.Windows.Forms.LinkLabel Btn_FPage;
        private MineTec.CommunicationModule.Controls.DZWebBrowser Web_Content;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AllCount;
    }
}
