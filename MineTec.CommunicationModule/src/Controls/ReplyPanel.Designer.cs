namespace MineTec.CommunicationModule.Controls
{
    partial class ReplyPanel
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
            this.components = new System.ComponentModel.Container();
            this.Menu_Group = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Reply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Title = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Btn_RefreshReply = new Minetec.BaseUI.BaseControl.RefreshButton();
            this.searchBox1 = new MineTec.BaseUI.BaseControl.SearchBox();
            this.dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Tree_Reply = new Minetec.BaseUI.BaseControl.DZTreeView();
            this.Menu_Group.SuspendLayout();
            this.Menu_Reply.SuspendLayout();
            this.Menu_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // Menu_Group
            // 
            this.Menu_Group.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.删除分组ToolStripMenuItem,
            this.添加回复ToolStripMenuItem});
            this.Menu_Group.Name = "contextMenuStrip1";
            this.Menu_Group.Size = new System.Drawing.Size(125, 70);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "修改分组";
            // 
            // 删除分组ToolStripMenuItem
            // 
            this.删除分组ToolStripMenuItem.Name = "删除分组ToolStripMenuItem";
            this.删除分组ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除分组ToolStripMenuItem.Text = "删除分组";
            // 
            // 添加回复ToolStripMenuItem
            // 
            this.添加回复ToolStripMenuItem.Name = "添加回复ToolStripMenuItem";
            this.添加回复ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.添加回复ToolStripMenuItem.Text = "添加回复";
            // 
            // Menu_Reply
            // 
            this.Menu_Reply.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.Menu_Reply.Name = "contextMenuStrip1";
            this.Menu_Reply.Size = new System.Drawing.Size(125, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "输入回复";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "直接发送";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem3.Text = "修改回复";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem4.Text = "删除回复";
            // 
            // Menu_Title
            // 
            this.Menu_Title.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5});
            this.Menu_Title.Name = "contextMenuStrip1";
            this.Menu_Title.Size = new System.Drawing.Size(125, 26);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem5.Text = "添加分组";
            // 
            // Btn_RefreshReply
            // 
            this.Btn_RefreshReply.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_RefreshReply.FlatAppearance.BorderSize = 0;
            this.Btn_RefreshReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_RefreshReply.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_RefreshReply.ForeColor = System.Drawing.Color.White;
            this.Btn_RefreshReply.Location = new System.Drawing.Point(5, 8);
            this.Btn_RefreshReply.MaxClickInterval = 59;
            this.Btn_RefreshReply.Name = "Btn_RefreshReply";
            this.Btn_RefreshReply.Size = new System.Drawing.Size(49, 26);
            this.Btn_RefreshReply.TabIndex = 12;
            this.Btn_RefreshReply.Text = "同步";
            this.Btn_RefreshReply.UseVisualStyleBackColor = false;
            // 
            // searchBox1
            // 
            this.searchBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.searchBox1.AutoSearch = false;
            this.searchBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox1.Hint = "搜索常用语";
            this.searchBox1.Keyword = "";
            this.searchBox1.Location = new System.Drawing.Point(59, 8);
            this.searchBox1.Name = "searchBox1";
            this.searchBox1.Size = new System.Drawing.Size(236, 26);
            this.searchBox1.TabIndex = 10;
            // 
            // dzScroller1
            // 
            this.dzScroller1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dzScroller1.AutoScroll = true;
            this.dzScroller1.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller1.BorderColor = System.Drawing.Color.Black;
            this.dzScroller1.Content = null;
            this.dzScroller1.Location = new System.Drawing.Point(0, 41);
            this.dzScroller1.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller1.Name = "dzScroller1";
            this.dzScroller1.Size = new System.Drawing.Size(300, 354);
            this.dzScroller1.TabIndex = 11;
            // 
            // Tree_Reply
            // 
            this.Tree_Reply.AllowDrop = true;
            this.Tree_Reply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Tree_Reply.AutoHeight = false;
            this.Tree_Reply.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Tree_Reply.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tree_Reply.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.Tree_Reply.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Tree_Reply.FullRowSelect = true;
            this.Tree_Reply.HotTracking = true;
            this.Tree_Reply.Indent = 14;
            this.Tree_Reply.IsLocked = false;
            this.Tree_Reply.ItemHeight = 26;
            this.Tree_Reply.Location = new System.Drawing.Point(0, 50);
            this.Tree_Reply.Margin = new System.Windows.Forms.Padding(0);
            this.Tree_Reply.Name = "Tree_Reply";
            this.Tree_Reply.ShowNodeToolTips = true;
            this.Tree_Reply.Size = new System.Drawing.Size(300, 350);
            this.Tree_Reply.TabIndex = 9;
            // 
            // ReplyPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Controls.Add(this.Btn_RefreshReply);
            this.Controls.Add(this.searchBox1);
            this.Controls.Add(this.dzScroller1);
            this.Controls.Add(this.Tree_Reply);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ReplyPanel";
            this.Size = new System.Drawing.Size(300, 400);
            this.Menu_Group.ResumeLayout(false);
            this.Menu_Reply.ResumeLayout(false);
            this.Menu_Title.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip Menu_Group;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除分组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加回复ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip Menu_Reply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip Menu_Title;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private Minetec.BaseUI.BaseControl.DZTreeView Tree_Reply;
        private MineTec.BaseUI.BaseControl.SearchBox searchBox1;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller1;
        private Minetec.BaseUI.BaseControl.RefreshButton Btn_RefreshReply;
    }
}
