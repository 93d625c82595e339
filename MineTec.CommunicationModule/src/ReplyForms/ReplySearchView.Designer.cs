namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplySearchView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Btn_Back = new Minetec.BaseUI.BaseControl.DZButton();
            this.Scroll_Reply = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Menu_Reply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.直接发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.输入回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Reply.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Back
            // 
            this.Btn_Back.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Btn_Back.FlatAppearance.BorderSize = 0;
            this.Btn_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Back.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Back.IsSelected = false;
            this.Btn_Back.Location = new System.Drawing.Point(0, 0);
            this.Btn_Back.MouseHoverBackground = null;
            this.Btn_Back.MousePressedBackground = null;
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new System.Drawing.Size(270, 30);
            this.Btn_Back.TabIndex = 0;
            this.Btn_Back.TabStop = false;
            this.Btn_Back.Text = " 返回快捷回复";
            this.Btn_Back.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Back.UseVisualStyleBackColor = false;
            // 
            // Scroll_Reply
            // 
            this.Scroll_Reply.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Scroll_Reply.BackColor = System.Drawing.Color.Transparent;
            this.Scroll_Reply.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroll_Reply.BorderColor = System.Drawing.Color.Black;
            this.Scroll_Reply.Content = null;
            this.Scroll_Reply.Location = new System.Drawing.Point(0, 30);
            this.Scroll_Reply.Margin = new System.Windows.Forms.Padding(0);
            this.Scroll_Reply.Name = "Scroll_Reply";
            this.Scroll_Reply.Size = new System.Drawing.Size(270, 451);
            this.Scroll_Reply.TabIndex = 1;
            // 
            // Menu_Reply
            // 
            this.Menu_Reply.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.直接发送ToolStripMenuItem,
            this.输入回复ToolStripMenuItem,
            this.复制回复ToolStripMenuItem});
            this.Menu_Reply.Name = "Menu_Reply";
            this.Menu_Reply.Size = new System.Drawing.Size(125, 70);
            // 
            // 直接发送ToolStripMenuItem
            // 
            this.直接发送ToolStripMenuItem.Name = "直接发送ToolStripMenuItem";
            this.直接发送ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.直接发送ToolStripMenuItem.Text = "直接发送";
            // 
            // 输入回复ToolStripMenuItem
            // 
            this.输入回复ToolStripMenuItem.Name = "输入回复ToolStripMenuItem";
            this.输入回复ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.输入回复ToolStripMenuItem.Text = "输入回复";
            // 
            // 复制回复ToolStripMenuItem
            // 
            this.复制回复ToolStripMenuItem.Name = "复制回复ToolStripMenuItem";
            this.复制回复ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.复制回复ToolStripMenuItem.Text = "复制回复";
            // 
            // ReplySearchView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Scroll_Reply);
            this.Controls.Add(this.Btn_Back);
            this.Name = "ReplySearchView";
            this.Size = new System.Drawing.Size(270, 481);
            this.Menu_Reply.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZScroller Scroll_Reply;
        private System.Windows.Forms.ContextMenuStrip Menu_Reply;
        private System.Windows.Forms.ToolStripMenuItem 直接发送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 输入回复ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制回复ToolStripMenuItem;
        public Minetec.BaseUI.BaseControl.DZButton Btn_Back;

    }
}
