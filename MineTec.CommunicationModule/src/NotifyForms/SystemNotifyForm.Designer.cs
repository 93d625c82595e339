namespace MineTec.CommunicationModule.NotifyForms
{
    partial class SystemNotifyForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemNotifyForm));
            this.Lab_Content = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Pan_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_CloseNotify
            // 
            this.Btn_CloseNotify.FlatAppearance.BorderSize = 0;
            // 
            // Pan_Content
            // 
            this.Pan_Content.Controls.Add(this.pictureBox1);
            this.Pan_Content.Controls.Add(this.Btn_OK);
            this.Pan_Content.Controls.Add(this.Lab_Content);
            this.Pan_Content.Size = new System.Drawing.Size(400, 120);
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_Content
            // 
            this.Lab_Content.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Content.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Content.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Content.IsRight = false;
            this.Lab_Content.Location = new System.Drawing.Point(89, 15);
            this.Lab_Content.Name = "Lab_Content";
            this.Lab_Content.Size = new System.Drawing.Size(279, 45);
            this.Lab_Content.TabIndex = 1;
            this.Lab_Content.Text = "通知内容";
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(122, 77);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(158, 34);
            this.Btn_OK.TabIndex = 2;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "查看";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(30, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 42);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // SystemNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SystemNotifyForm";
            this.Text = "SystemNotifyForm";
            this.Pan_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZLable Lab_Content;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
