namespace MineTec.CommunicationModule.Controls
{
    partial class VoiceCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceCard));
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Play = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Del = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Edit = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Download = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Stop = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_Playing = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Download)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Stop)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoEllipsis = true;
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(4, 8);
            this.Lab_Name.MaximumSize = new System.Drawing.Size(320, 21);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(0, 17);
            this.Lab_Name.TabIndex = 0;
            // 
            // Btn_Play
            // 
            this.Btn_Play.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Play.BackgroundImage")));
            this.Btn_Play.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Play.Img_Normal")));
            this.Btn_Play.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Play.Img_Over")));
            this.Btn_Play.Img_Selected = null;
            this.Btn_Play.IsSelected = false;
            this.Btn_Play.Location = new System.Drawing.Point(413, 8);
            this.Btn_Play.Name = "Btn_Play";
            this.Btn_Play.Size = new System.Drawing.Size(12, 12);
            this.Btn_Play.TabIndex = 1;
            this.Btn_Play.TabStop = false;
            // 
            // Btn_Del
            // 
            this.Btn_Del.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Del.BackgroundImage")));
            this.Btn_Del.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Normal")));
            this.Btn_Del.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Over")));
            this.Btn_Del.Img_Selected = null;
            this.Btn_Del.IsSelected = false;
            this.Btn_Del.Location = new System.Drawing.Point(453, 8);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(12, 12);
            this.Btn_Del.TabIndex = 2;
            this.Btn_Del.TabStop = false;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.BackgroundImage")));
            this.Btn_Edit.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.Img_Normal")));
            this.Btn_Edit.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.Img_Over")));
            this.Btn_Edit.Img_Selected = null;
            this.Btn_Edit.IsSelected = false;
            this.Btn_Edit.Location = new System.Drawing.Point(495, 8);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(12, 12);
            this.Btn_Edit.TabIndex = 3;
            this.Btn_Edit.TabStop = false;
            // 
            // Btn_Download
            // 
            this.Btn_Download.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Download.BackgroundImage")));
            this.Btn_Download.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Download.Img_Normal")));
            this.Btn_Download.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Download.Img_Over")));
            this.Btn_Download.Img_Selected = null;
            this.Btn_Download.IsSelected = false;
            this.Btn_Download.Location = new System.Drawing.Point(536, 8);
            this.Btn_Download.Name = "Btn_Download";
            this.Btn_Download.Size = new System.Drawing.Size(12, 12);
            this.Btn_Download.TabIndex = 4;
            this.Btn_Download.TabStop = false;
            // 
            // Lab_Time
            // 
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(565, 6);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(36, 21);
            this.Lab_Time.TabIndex = 5;
            this.Lab_Time.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Stop.BackgroundImage")));
            this.Btn_Stop.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Stop.Img_Normal")));
            this.Btn_Stop.Img_Over = null;
            this.Btn_Stop.Img_Selected = null;
            this.Btn_Stop.IsSelected = false;
            this.Btn_Stop.Location = new System.Drawing.Point(395, 8);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(12, 12);
            this.Btn_Stop.TabIndex = 6;
            this.Btn_Stop.TabStop = false;
            this.Btn_Stop.Visible = false;
            // 
            // Lab_Playing
            // 
            this.Lab_Playing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Playing.Image = ((System.Drawing.Image)(resources.GetObject("Lab_Playing.Image")));
            this.Lab_Playing.IsRight = false;
            this.Lab_Playing.Location = new System.Drawing.Point(342, 8);
            this.Lab_Playing.Name = "Lab_Playing";
            this.Lab_Playing.Size = new System.Drawing.Size(14, 14);
            this.Lab_Playing.TabIndex = 7;
            this.Lab_Playing.Visible = false;
            // 
            // VoiceCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Lab_Playing);
            this.Controls.Add(this.Btn_Stop);
            this.Controls.Add(this.Lab_Time);
            this.Controls.Add(this.Btn_Download);
            this.Controls.Add(this.Btn_Edit);
            this.Controls.Add(this.Btn_Del);
            this.Controls.Add(this.Btn_Play);
            this.Controls.Add(this.Lab_Name);
            this.Name = "VoiceCard";
            this.Size = new System.Drawing.Size(600, 29);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Download)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Stop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Play;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Del;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Edit;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Download;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Stop;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Playing;
    }
}
