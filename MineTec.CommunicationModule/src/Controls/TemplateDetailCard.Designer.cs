namespace MineTec.CommunicationModule.Controls
{
    partial class TemplateDetailCard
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Content = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.White;
            this.Pan_Main.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Lab_Content);
            this.Pan_Main.Controls.Add(this.Lab_Time);
            this.Pan_Main.Controls.Add(this.Lab_Title);
            this.Pan_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Main.Location = new System.Drawing.Point(0, 0);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(216, 218);
            this.Pan_Main.TabIndex = 0;
            // 
            // Lab_Content
            // 
            this.Lab_Content.BackColor = System.Drawing.Color.White;
            this.Lab_Content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lab_Content.DisplayName = null;
            this.Lab_Content.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Content.FontColor = System.Drawing.Color.Black;
            this.Lab_Content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Content.Hint = null;
            this.Lab_Content.Location = new System.Drawing.Point(14, 76);
            this.Lab_Content.MaxTextLength = 0;
            this.Lab_Content.Multiline = true;
            this.Lab_Content.Name = "Lab_Content";
            this.Lab_Content.ReadOnly = true;
            this.Lab_Content.Size = new System.Drawing.Size(192, 128);
            this.Lab_Content.TabIndex = 2;
            this.Lab_Content.TextS = "";
            // 
            // Lab_Time
            // 
            this.Lab_Time.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Time.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(10, 38);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(196, 23);
            this.Lab_Time.TabIndex = 1;
            this.Lab_Time.Text = "Lab_Time";
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoEllipsis = true;
            this.Lab_Title.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(10, 10);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(196, 23);
            this.Lab_Title.TabIndex = 0;
            this.Lab_Title.Text = "Lab_Title";
            // 
            // TemplateDetailCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pan_Main);
            this.Name = "TemplateDetailCard";
            this.Size = new System.Drawing.Size(216, 218);
            this.Pan_Main.ResumeLayout(false);
            this.Pan_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Content;
    }
}
