namespace MineTec.CommunicationModule.NotifyForms
{
    partial class TeamworkNotifyForm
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
            this.Pic_Tag = new System.Windows.Forms.PictureBox();
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_ClientPhoto = new System.Windows.Forms.PictureBox();
            this.Btn_Known = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Creater = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_CloseNotify
            // 
            this.Btn_CloseNotify.FlatAppearance.BorderSize = 0;
            // 
            // Pan_Content
            // 
            this.Pan_Content.Controls.Add(this.Lab_Creater);
            this.Pan_Content.Controls.Add(this.Btn_Known);
            this.Pan_Content.Controls.Add(this.Pic_Tag);
            this.Pan_Content.Controls.Add(this.Lab_AppName);
            this.Pan_Content.Controls.Add(this.Lab_ClientName);
            this.Pan_Content.Controls.Add(this.Pic_ClientPhoto);
            this.Pan_Content.Size = new System.Drawing.Size(399, 136);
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
            // Pic_Tag
            // 
            this.Pic_Tag.Location = new System.Drawing.Point(107, 41);
            this.Pic_Tag.Name = "Pic_Tag";
            this.Pic_Tag.Size = new System.Drawing.Size(38, 14);
            this.Pic_Tag.TabIndex = 17;
            this.Pic_Tag.TabStop = false;
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.AutoEllipsis = true;
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(68, 62);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(301, 17);
            this.Lab_AppName.TabIndex = 16;
            this.Lab_AppName.Text = "理由";
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoEllipsis = true;
            this.Lab_ClientName.AutoSize = true;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(68, 38);
            this.Lab_ClientName.MaximumSize = new System.Drawing.Size(180, 20);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(37, 20);
            this.Lab_ClientName.TabIndex = 15;
            this.Lab_ClientName.Text = "理由";
            // 
            // Pic_ClientPhoto
            // 
            this.Pic_ClientPhoto.Location = new System.Drawing.Point(15, 38);
            this.Pic_ClientPhoto.Name = "Pic_ClientPhoto";
            this.Pic_ClientPhoto.Size = new System.Drawing.Size(44, 44);
            this.Pic_ClientPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_ClientPhoto.TabIndex = 14;
            this.Pic_ClientPhoto.TabStop = false;
            // 
            // Btn_Known
            // 
            this.Btn_Known.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Btn_Known.FlatAppearance.BorderSize = 0;
            this.Btn_Known.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Known.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Known.IsSelected = false;
            this.Btn_Known.Location = new System.Drawing.Point(113, 88);
            this.Btn_Known.MouseHoverBackground = null;
            this.Btn_Known.MousePressedBackground = null;
            this.Btn_Known.Name = "Btn_Known";
            this.Btn_Known.Size = new System.Drawing.Size(170, 39);
            this.Btn_Known.TabIndex = 18;
            this.Btn_Known.TabStop = false;
            this.Btn_Known.Text = "知道了";
            this.Btn_Known.UseVisualStyleBackColor = false;
            // 
            // Lab_Creater
            // 
            this.Lab_Creater.AutoSize = true;
            this.Lab_Creater.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Creater.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Creater.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Creater.IsRight = false;
            this.Lab_Creater.Location = new System.Drawing.Point(15, 11);
            this.Lab_Creater.Name = "Lab_Creater";
            this.Lab_Creater.Size = new System.Drawing.Size(0, 17);
            this.Lab_Creater.TabIndex = 19;
            // 
            // TeamworkNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 167);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TeamworkNotifyForm";
            this.Text = "TeamworkNotify";
            this.Pan_Content.ResumeLayout(false);
            this.Pan_Content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox Pic_Tag;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AppName;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;
        private System.Windows.Forms.PictureBox Pic_ClientPhoto;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Known;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Creater;
    }
}
