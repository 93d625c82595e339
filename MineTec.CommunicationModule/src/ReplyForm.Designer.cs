using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule
{
    partial class ReplyForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tos_Group = new System.Windows.Forms.ToolStrip();
            this.Btn_AddGroup = new Minetec.BaseUI.BaseControl.DZButton();
            this.Dag_Reply = new System.Windows.Forms.DataGridView();
            this.Btn_NewReply = new Minetec.BaseUI.BaseControl.DZButton();
            this.btn_Save = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Menu_Reply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Group = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Dag_Reply)).BeginInit();
            this.Menu_Reply.SuspendLayout();
            this.Menu_Group.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tos_Group
            // 
            this.Tos_Group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tos_Group.AutoSize = false;
            this.Tos_Group.Dock = System.Windows.Forms.DockStyle.None;
            this.Tos_Group.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Tos_Group.Location = new System.Drawing.Point(0, 59);
            this.Tos_Group.Name = "Tos_Group";
            this.Tos_Group.Size = new System.Drawing.Size(538, 30);
            this.Tos_Group.Stretch = true;
            this.Tos_Group.TabIndex = 0;
            this.Tos_Group.Text = "toolStrip1";
            // 
            // Btn_AddGroup
            // 
            this.Btn_AddGroup.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_AddGroup.FlatAppearance.BorderSize = 0;
            this.Btn_AddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_AddGroup.IsSelected = false;
            this.Btn_AddGroup.Location = new System.Drawing.Point(554, 59);
            this.Btn_AddGroup.Name = "Btn_AddGroup";
            this.Btn_AddGroup.Size = new System.Drawing.Size(24, 30);
            this.Btn_AddGroup.TabIndex = 1;
            this.Btn_AddGroup.Text = "+";
            this.Btn_AddGroup.UseVisualStyleBackColor = false;
            // 
            // Dag_Reply
            // 
            this.Dag_Reply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Dag_Reply.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dag_Reply.Location = new System.Drawing.Point(0, 93);
            this.Dag_Reply.Name = "Dag_Reply";
            this.Dag_Reply.RowTemplate.Height = 23;
            this.Dag_Reply.Size = new System.Drawing.Size(600, 261);
            this.Dag_Reply.TabIndex = 2;
            // 
            // Btn_NewReply
            // 
            this.Btn_NewReply.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_NewReply.FlatAppearance.BorderSize = 0;
            this.Btn_NewReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NewReply.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NewReply.IsSelected = false;
            this.Btn_NewReply.Location = new System.Drawing.Point(504, 11);
            this.Btn_NewReply.Name = "Btn_NewReply";
            this.Btn_NewReply.Size = new System.Drawing.Size(73, 30);
            this.Btn_NewReply.TabIndex = 3;
            this.Btn_NewReply.Text = "新建回复";
            this.Btn_NewReply.UseVisualStyleBackColor = false;
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.PowderBlue;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_Save.IsSelected = false;
            this.btn_Save.Location = new System.Drawing.Point(401, 358);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(73, 30);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(490, 358);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(73, 30);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Menu_Reply
            // 
            this.Menu_Reply.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.Menu_Reply.Name = "Menu_Reply";
            this.Menu_Reply.Size = new System.Drawing.Size(101, 48);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            // 
            // Menu_Group
            // 
            this.Menu_Group.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem1,
            this.删除ToolStripMenuItem1});
            this.Menu_Group.Name = "Menu_Group";
            this.Menu_Group.Size = new System.Drawing.Size(101, 48);
            // 
            // 编辑ToolStripMenuItem1
            // 
            this.编辑ToolStripMenuItem1.Name = "编辑ToolStripMenuItem1";
            this.编辑ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.编辑ToolStripMenuItem1.Text = "编辑";
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem1.Text = "删除";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(3, 3);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(80, 17);
            this.dzLable1.TabIndex = 6;
            this.dzLable1.Text = "快捷回复编辑";
            // 
            // ReplyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 399);
            this.Controls.Add(this.dzLable1);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.Btn_NewReply);
            this.Controls.Add(this.Dag_Reply);
            this.Controls.Add(this.Btn_AddGroup);
            this.Controls.Add(this.Tos_Group);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "ReplyForm";
            this.Opacity = 1;
            this.Text = "ReplyForm";
            this.Load += new System.EventHandler(this.ReplyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dag_Reply)).EndInit();
            this.Menu_Reply.ResumeLayout(false);
            this.Menu_Group.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tos_Group;
        private DZButton Btn_AddGroup;
        private System.Windows.Forms.DataGridView Dag_Reply;
        private DZButton Btn_NewReply;
        private DZButton btn_Save;
        private DZButton Btn_Cancel;
        private System.Windows.Forms.ContextMenuStrip Menu_Reply;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip Menu_Group;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem1;
        private DZLable dzLable1;
    }
}
