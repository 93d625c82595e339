namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplyView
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
            this.Pan_Head = new System.Windows.Forms.Panel();
            this.Pic_State = new System.Windows.Forms.PictureBox();
            this.Lab_Edit = new System.Windows.Forms.LinkLabel();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzScroll = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Menu_Reply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.直接发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.输入回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Pan_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).BeginInit();
            this.Menu_Reply.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Head
            // 
            this.Pan_Head.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Pan_Head.Controls.Add(this.Pic_State);
            this.Pan_Head.Controls.Add(this.Lab_Edit);
            this.Pan_Head.Controls.Add(this.Lab_Title);
            this.Pan_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pan_Head.Location = new System.Drawing.Point(0, 0);
            this.Pan_Head.Name = "Pan_Head";
            this.Pan_Head.Size = new System.Drawing.Size(296, 30);
            this.Pan_Head.TabIndex = 0;
            // 
            // Pic_State
            // 
            this.Pic_State.Location = new System.Drawing.Point(10, 10);
            this.Pic_State.Name = "Pic_State";
            this.Pic_State.Size = new System.Drawing.Size(12, 12);
            this.Pic_State.TabIndex = 2;
            this.Pic_State.TabStop = false;
            // 
            // Lab_Edit
            // 
            this.Lab_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Edit.AutoSize = true;
            this.Lab_Edit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Edit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_Edit.Location = new System.Drawing.Point(259, 7);
            this.Lab_Edit.Name = "Lab_Edit";
            this.Lab_Edit.Size = new System.Drawing.Size(32, 17);
            this.Lab_Edit.TabIndex = 1;
            this.Lab_Edit.TabStop = true;
            this.Lab_Edit.Text = "编辑";
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(23, 7);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.TabIndex = 0;
            this.Lab_Title.Text = "常用回复";
            // 
            // dzScroll
            // 
            this.dzScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzScroll.BackColor = System.Drawing.Color.Transparent;
            this.dzScroll.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroll.BorderColor = System.Drawing.Color.Black;
            this.dzScroll.Content = null;
            this.dzScroll.Location = new System.Drawing.Point(0, 30);
            this.dzScroll.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroll.Name = "dzScroll";
            this.dzScroll.Size = new System.Drawing.Size(296, 395);
            this.dzScroll.TabIndex = 1;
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
            // ReplyView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dzScroll);
            this.Controls.Add(this.Pan_Head);
            this.Name = "ReplyView";
            this.Size = new System.Drawing.Size(296, 425);
            this.Pan_Head.ResumeLayout(false);
            this.Pan_Head.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).EndInit();
            this.Menu_Reply.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Pan_Head;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        private System.Windows.Forms.LinkLabel Lab_Edit;
        private System.Windows.Forms.PictureBox Pic_State;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroll;
        private System.Windows.Forms.ContextMenuStrip Menu_Reply;
        private System.Windows.Forms.ToolStripMenuItem 直接发送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 输入回复ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制回复ToolStripMenuItem;

    }
}
