namespace MineTec.CommunicationModule
{
    partial class NotifyForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyForm));
            this.Lab_NotifyTitle = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_NotifyContent = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Yes = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_No = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Ignore = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(276, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(236, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(256, 4);
            // 
            // Lab_NotifyTitle
            // 
            this.Lab_NotifyTitle.AutoSize = true;
            this.Lab_NotifyTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_NotifyTitle.Location = new System.Drawing.Point(10, 5);
            this.Lab_NotifyTitle.Name = "Lab_NotifyTitle";
            this.Lab_NotifyTitle.Size = new System.Drawing.Size(0, 17);
            this.Lab_NotifyTitle.TabIndex = 5;
            // 
            // Lab_NotifyContent
            // 
            this.Lab_NotifyContent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_NotifyContent.Location = new System.Drawing.Point(10, 27);
            this.Lab_NotifyContent.Name = "Lab_NotifyContent";
            this.Lab_NotifyContent.Size = new System.Drawing.Size(280, 38);
            this.Lab_NotifyContent.TabIndex = 6;
            // 
            // Btn_Yes
            // 
            this.Btn_Yes.BackColor = System.Drawing.Color.Azure;
            this.Btn_Yes.FlatAppearance.BorderSize = 0;
            this.Btn_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Yes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Yes.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Btn_Yes.IsSelected = false;
            this.Btn_Yes.Location = new System.Drawing.Point(0, 2);
            this.Btn_Yes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.Btn_Yes.Name = "Btn_Yes";
            this.Btn_Yes.Size = new System.Drawing.Size(149, 30);
            this.Btn_Yes.TabIndex = 7;
            this.Btn_Yes.TabStop = false;
            this.Btn_Yes.Text = "接受";
            this.Btn_Yes.UseVisualStyleBackColor = false;
            // 
            // Btn_No
            // 
            this.Btn_No.BackColor = System.Drawing.Color.Azure;
            this.Btn_No.FlatAppearance.BorderSize = 0;
            this.Btn_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_No.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_No.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Btn_No.IsSelected = false;
            this.Btn_No.Location = new System.Drawing.Point(151, 2);
            this.Btn_No.Name = "Btn_No";
            this.Btn_No.Size = new System.Drawing.Size(149, 30);
            this.Btn_No.TabIndex = 8;
            this.Btn_No.TabStop = false;
            this.Btn_No.Text = "拒绝";
            this.Btn_No.UseVisualStyleBackColor = false;
            // 
            // Btn_Ignore
            // 
            this.Btn_Ignore.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Ignore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Ignore.BackgroundImage")));
            this.Btn_Ignore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Ignore.FlatAppearance.BorderSize = 0;
            this.Btn_Ignore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Ignore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Ignore.IsSelected = false;
            this.Btn_Ignore.Location = new System.Drawing.Point(281, 2);
            this.Btn_Ignore.Name = "Btn_Ignore";
            this.Btn_Ignore.Size = new System.Drawing.Size(18, 18);
            this.Btn_Ignore.TabIndex = 9;
            this.Btn_Ignore.TabStop = false;
            this.Btn_Ignore.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel1.Controls.Add(this.Btn_Yes);
            this.panel1.Controls.Add(this.Btn_No);
            this.panel1.Location = new System.Drawing.Point(0, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 32);
            this.panel1.TabIndex = 10;
            // 
            // NotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Btn_Ignore);
            this.Controls.Add(this.Lab_NotifyContent);
            this.Controls.Add(this.Lab_NotifyTitle);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Name = "NotifyForm";
            this.Opacity = 1D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "NotifyForm";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.Lab_NotifyTitle, 0);
            this.Controls.SetChildIndex(this.Lab_NotifyContent, 0);
            this.Controls.SetChildIndex(this.Btn_Ignore, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZLable Lab_NotifyTitle;
        private Minetec.BaseUI.BaseControl.DZLable Lab_NotifyContent;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Yes;
        private Minetec.BaseUI.BaseControl.DZButton Btn_No;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Ignore;
        private System.Windows.Forms.Panel panel1;
    }
}
