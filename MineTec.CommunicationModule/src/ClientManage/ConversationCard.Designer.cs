namespace MineTec.CommunicationModule.ClientManage
{
    partial class ConversationCard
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
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Tag = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Tag = new System.Windows.Forms.LinkLabel();
            this.Btn_Remark = new System.Windows.Forms.LinkLabel();
            this.Lab_Remark = new Minetec.BaseUI.BaseControl.DZLable();
            this.FPan_Tags = new System.Windows.Forms.FlowLayoutPanel();
            this.Lab_Type = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Lab_Tag);
            this.borderPanel1.Controls.Add(this.Btn_Tag);
            this.borderPanel1.Controls.Add(this.Btn_Remark);
            this.borderPanel1.Controls.Add(this.Lab_Remark);
            this.borderPanel1.Controls.Add(this.FPan_Tags);
            this.borderPanel1.Controls.Add(this.Lab_Type);
            this.borderPanel1.Controls.Add(this.Lab_Time);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(225, 100);
            this.borderPanel1.TabIndex = 0;
            // 
            // Lab_Tag
            // 
            this.Lab_Tag.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Tag.AutoEllipsis = true;
            this.Lab_Tag.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Tag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Tag.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Lab_Tag.IsRight = false;
            this.Lab_Tag.Location = new System.Drawing.Point(9, 52);
            this.Lab_Tag.Name = "Lab_Tag";
            this.Lab_Tag.Size = new System.Drawing.Size(172, 17);
            this.Lab_Tag.TabIndex = 7;
            this.Lab_Tag.Text = "请添加会话标签";
            // 
            // Btn_Tag
            // 
            this.Btn_Tag.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Tag.AutoSize = true;
            this.Btn_Tag.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Tag.LinkColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Tag.Location = new System.Drawing.Point(189, 51);
            this.Btn_Tag.Name = "Btn_Tag";
            this.Btn_Tag.Size = new System.Drawing.Size(32, 17);
            this.Btn_Tag.TabIndex = 6;
            this.Btn_Tag.TabStop = true;
            this.Btn_Tag.Text = "添加";
            // 
            // Btn_Remark
            // 
            this.Btn_Remark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Remark.AutoSize = true;
            this.Btn_Remark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Remark.LinkColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Remark.Location = new System.Drawing.Point(189, 28);
            this.Btn_Remark.Name = "Btn_Remark";
            this.Btn_Remark.Size = new System.Drawing.Size(32, 17);
            this.Btn_Remark.TabIndex = 5;
            this.Btn_Remark.TabStop = true;
            this.Btn_Remark.Text = "添加";
            // 
            // Lab_Remark
            // 
            this.Lab_Remark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Remark.AutoEllipsis = true;
            this.Lab_Remark.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Remark.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Lab_Remark.IsRight = false;
            this.Lab_Remark.Location = new System.Drawing.Point(8, 28);
            this.Lab_Remark.Name = "Lab_Remark";
            this.Lab_Remark.Size = new System.Drawing.Size(175, 17);
            this.Lab_Remark.TabIndex = 4;
            this.Lab_Remark.Text = "请添加会话备注";
            // 
            // FPan_Tags
            // 
            this.FPan_Tags.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.FPan_Tags.Location = new System.Drawing.Point(1, 50);
            this.FPan_Tags.Name = "FPan_Tags";
            this.FPan_Tags.Size = new System.Drawing.Size(176, 45);
            this.FPan_Tags.TabIndex = 3;
            // 
            // Lab_Type
            // 
            this.Lab_Type.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Lab_Type.AutoSize = true;
            this.Lab_Type.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Type.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Type.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Type.IsRight = false;
            this.Lab_Type.Location = new System.Drawing.Point(165, 6);
            this.Lab_Type.Name = "Lab_Type";
            this.Lab_Type.Size = new System.Drawing.Size(56, 17);
            this.Lab_Type.TabIndex = 1;
            this.Lab_Type.Text = "访客发起";
            // 
            // Lab_Time
            // 
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(3, 6);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(142, 17);
            this.Lab_Time.TabIndex = 0;
            this.Lab_Time.Text = "2018.3.21 12:23 - 12:36";
            // 
            // ConversationCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.borderPanel1);
            this.Name = "ConversationCard";
            this.Size = new System.Drawing.Size(225, 100);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Type;
        private System.Windows.Forms.FlowLayoutPanel FPan_Tags;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Remark;
        private System.Windows.Forms.LinkLabel Btn_Remark;
        private System.Windows.Forms.LinkLabel Btn_Tag;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Tag;
    }
}
