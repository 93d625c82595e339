namespace MineTec.CommunicationModule.MassInvent
{
    partial class MutiPickGroup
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Edit = new System.Windows.Forms.LinkLabel();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Content = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Empty = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Border.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Btn_Edit);
            this.Pan_Border.Controls.Add(this.Lab_Title);
            this.Pan_Border.Controls.Add(this.Pan_Content);
            this.Pan_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Border.Location = new System.Drawing.Point(0, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(400, 300);
            this.Pan_Border.TabIndex = 0;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Edit.AutoSize = true;
            this.Btn_Edit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Edit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Edit.Location = new System.Drawing.Point(361, 10);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(32, 17);
            this.Btn_Edit.TabIndex = 2;
            this.Btn_Edit.TabStop = true;
            this.Btn_Edit.Text = "选择";
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoSize = true;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(5, 10);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(60, 17);
            this.Lab_Title.TabIndex = 1;
            this.Lab_Title.Text = "dzLable1";
            // 
            // Pan_Content
            // 
            this.Pan_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Content.Location = new System.Drawing.Point(5, 30);
            this.Pan_Content.Name = "Pan_Content";
            this.Pan_Content.Size = new System.Drawing.Size(392, 265);
            this.Pan_Content.TabIndex = 0;
            // 
            // Btn_Empty
            // 
            this.Btn_Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Empty.FlatAppearance.BorderSize = 0;
            this.Btn_Empty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Empty.ForeColor = System.Drawing.Color.White;
            this.Btn_Empty.IsSelected = false;
            this.Btn_Empty.Location = new System.Drawing.Point(0, 0);
            this.Btn_Empty.MouseHoverBackground = null;
            this.Btn_Empty.MousePressedBackground = null;
            this.Btn_Empty.Name = "Btn_Empty";
            this.Btn_Empty.Size = new System.Drawing.Size(92, 28);
            this.Btn_Empty.TabIndex = 7;
            this.Btn_Empty.TabStop = false;
            this.Btn_Empty.Text = "收藏";
            this.Btn_Empty.UseVisualStyleBackColor = false;
            // 
            // MutiPickGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Btn_Empty);
            this.Controls.Add(this.Pan_Border);
            this.Name = "MutiPickGroup";
            this.Size = new System.Drawing.Size(400, 300);
            this.Pan_Border.ResumeLayout(false);
            this.Pan_Border.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        private System.Windows.Forms.FlowLayoutPanel Pan_Content;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        public System.Windows.Forms.LinkLabel Btn_Edit;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Empty;
    }
}
