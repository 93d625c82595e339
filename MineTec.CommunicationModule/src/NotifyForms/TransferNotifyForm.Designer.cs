namespace MineTec.CommunicationModule.NotifyForms
{
    partial class TransferNotifyForm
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
            this.Lab_Reason = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_ClientPhoto = new System.Windows.Forms.PictureBox();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_AppName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Accept = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Refuse = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pic_Tag = new System.Windows.Forms.PictureBox();
            this.Pan_Btn = new System.Windows.Forms.Panel();
            this.Pan_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).BeginInit();
            this.Pan_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_CloseNotify
            // 
            this.Btn_CloseNotify.FlatAppearance.BorderSize = 0;
            this.Btn_CloseNotify.Location = new System.Drawing.Point(370, 0);
            // 
            // Pan_Content
            // 
            this.Pan_Content.Controls.Add(this.Pic_Tag);
            this.Pan_Content.Controls.Add(this.Lab_AppName);
            this.Pan_Content.Controls.Add(this.Lab_ClientName);
            this.Pan_Content.Controls.Add(this.Pic_ClientPhoto);
            this.Pan_Content.Controls.Add(this.Lab_Reason);
            this.Pan_Content.Size = new System.Drawing.Size(400, 138);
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
            // Lab_Reason
            // 
            this.Lab_Reason.AutoEllipsis = true;
            this.Lab_Reason.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Reason.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Reason.IsRight = false;
            this.Lab_Reason.Location = new System.Drawing.Point(19, 11);
            this.Lab_Reason.Name = "Lab_Reason";
            this.Lab_Reason.Size = new System.Drawing.Size(361, 17);
            this.Lab_Reason.TabIndex = 0;
            this.Lab_Reason.Text = "理由";
            // 
            // Pic_ClientPhoto
            // 
            this.Pic_ClientPhoto.Location = new System.Drawing.Point(20, 35);
            this.Pic_ClientPhoto.Name = "Pic_ClientPhoto";
            this.Pic_ClientPhoto.Size = new System.Drawing.Size(44, 44);
            this.Pic_ClientPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_ClientPhoto.TabIndex = 4;
            this.Pic_ClientPhoto.TabStop = false;
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoEllipsis = true;
            this.Lab_ClientName.AutoSize = true;
            this.Lab_ClientName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ClientName.IsRight = false;
            this.Lab_ClientName.Location = new System.Drawing.Point(78, 35);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(37, 20);
            this.Lab_ClientName.TabIndex = 5;
            this.Lab_ClientName.Text = "理由";
            // 
            // Lab_AppName
            // 
            this.Lab_AppName.AutoEllipsis = true;
            this.Lab_AppName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_AppName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_AppName.IsRight = false;
            this.Lab_AppName.Location = new System.Drawing.Point(78, 59);
            this.Lab_AppName.Name = "Lab_AppName";
            this.Lab_AppName.Size = new System.Drawing.Size(297, 17);
            this.Lab_AppName.TabIndex = 6;
            this.Lab_AppName.Text = "理由";
            // 
            // Btn_Accept
            // 
            this.Btn_Accept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatAppearance.BorderSize = 0;
            this.Btn_Accept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Accept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Accept.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Accept.ForeColor = System.Drawing.Color.White;
            this.Btn_Accept.IsSelected = false;
            this.Btn_Accept.Location = new System.Drawing.Point(0, 1);
            this.Btn_Accept.MouseHoverBackground = null;
            this.Btn_Accept.MousePressedBackground = null;
            this.Btn_Accept.Name = "Btn_Accept";
            this.Btn_Accept.Size = new System.Drawing.Size(199, 46);
            this.Btn_Accept.TabIndex = 7;
            this.Btn_Accept.TabStop = false;
            this.Btn_Accept.Text = "接受";
            this.Btn_Accept.UseVisualStyleBackColor = false;
            // 
            // Btn_Refuse
            // 
            this.Btn_Refuse.BackColor = System.Drawing.Color.White;
            this.Btn_Refuse.FlatAppearance.BorderSize = 0;
            this.Btn_Refuse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Refuse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Refuse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Refuse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Refuse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Btn_Refuse.IsSelected = false;
            this.Btn_Refuse.Location = new System.Drawing.Point(200, 1);
            this.Btn_Refuse.MouseHoverBackground = null;
            this.Btn_Refuse.MousePressedBackground = null;
            this.Btn_Refuse.Name = "Btn_Refuse";
            this.Btn_Refuse.Size = new System.Drawing.Size(198, 46);
            this.Btn_Refuse.TabIndex = 8;
            this.Btn_Refuse.TabStop = false;
            this.Btn_Refuse.Text = "拒绝";
            this.Btn_Refuse.UseVisualStyleBackColor = false;
            // 
            // Pic_Tag
            // 
            this.Pic_Tag.Location = new System.Drawing.Point(121, 40);
            this.Pic_Tag.Name = "Pic_Tag";
            this.Pic_Tag.Size = new System.Drawing.Size(24, 12);
            this.Pic_Tag.TabIndex = 12;
            this.Pic_Tag.TabStop = false;
            // 
            // Pan_Btn
            // 
            this.Pan_Btn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.Pan_Btn.Controls.Add(this.Btn_Accept);
            this.Pan_Btn.Controls.Add(this.Btn_Refuse);
            this.Pan_Btn.Location = new System.Drawing.Point(0, 122);
            this.Pan_Btn.Name = "Pan_Btn";
            this.Pan_Btn.Size = new System.Drawing.Size(398, 48);
            this.Pan_Btn.TabIndex = 13;
            // 
            // TransferNotifyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 168);
            this.Controls.Add(this.Pan_Btn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TransferNotifyForm";
            this.Text = "TransferNotifyForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Content, 0);
            this.Controls.SetChildIndex(this.Pan_Btn, 0);
            this.Pan_Content.ResumeLayout(false);
            this.Pan_Content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ClientPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tag)).EndInit();
            this.Pan_Btn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZLable Lab_Reason;
        private System.Windows.Forms.PictureBox Pic_ClientPhoto;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;
        private Minetec.BaseUI.BaseControl.DZLable Lab_AppName;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Accept;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Refuse;
        private System.Windows.Forms.PictureBox Pic_Tag;
        private System.Windows.Forms.Panel Pan_Btn;
    }
}
