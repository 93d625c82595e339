namespace MineTec.CommunicationModule
{
    partial class PlayerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerForm));
            this.Pan = new System.Windows.Forms.Panel();
            this.MediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.Btn_Play = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_DownLoad = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.PB_Play = new ProgressODoom.ProgressBarEx();
            this.Lab_CruttenLengh = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Lengh = new Minetec.BaseUI.BaseControl.DZLable();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.Btn_Turn = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_DownLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Turn)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(574, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(515, 2);
            this.Btn_Min.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(544, 2);
            this.Btn_Max.Size = new System.Drawing.Size(22, 22);
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan.Controls.Add(this.MediaPlayer);
            this.Pan.Location = new System.Drawing.Point(0, 25);
            this.Pan.Name = "Pan";
            this.Pan.Size = new System.Drawing.Size(600, 315);
            this.Pan.TabIndex = 5;
            // 
            // MediaPlayer
            // 
            this.MediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MediaPlayer.Enabled = true;
            this.MediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.MediaPlayer.Name = "MediaPlayer";
            this.MediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MediaPlayer.OcxState")));
            this.MediaPlayer.Size = new System.Drawing.Size(600, 315);
            this.MediaPlayer.TabIndex = 0;
            // 
            // Btn_Play
            // 
            this.Btn_Play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Play.Img_Disabled = null;
            this.Btn_Play.Img_Normal = null;
            this.Btn_Play.Img_Over = null;
            this.Btn_Play.Img_Selected = null;
            this.Btn_Play.IsMouseHover = false;
            this.Btn_Play.IsSelected = false;
            this.Btn_Play.Location = new System.Drawing.Point(23, 356);
            this.Btn_Play.Name = "Btn_Play";
            this.Btn_Play.Size = new System.Drawing.Size(30, 30);
            this.Btn_Play.TabIndex = 6;
            this.Btn_Play.TabStop = false;
            // 
            // Btn_DownLoad
            // 
            this.Btn_DownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_DownLoad.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.btn_down;
            this.Btn_DownLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_DownLoad.Enabled = false;
            this.Btn_DownLoad.Img_Disabled = null;
            this.Btn_DownLoad.Img_Normal = global::MineTec.CommunicationModule.Properties.Resources.btn_down;
            this.Btn_DownLoad.Img_Over = global::MineTec.CommunicationModule.Properties.Resources.btn_down_over;
            this.Btn_DownLoad.Img_Selected = null;
            this.Btn_DownLoad.IsMouseHover = false;
            this.Btn_DownLoad.IsSelected = false;
            this.Btn_DownLoad.Location = new System.Drawing.Point(560, 358);
            this.Btn_DownLoad.Name = "Btn_DownLoad";
            this.Btn_DownLoad.Size = new System.Drawing.Size(25, 25);
            this.Btn_DownLoad.TabIndex = 8;
            this.Btn_DownLoad.TabStop = false;
            // 
            // PB_Play
            // 
            this.PB_Play.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Play.Location = new System.Drawing.Point(148, 370);
            this.PB_Play.MarqueePercentage = 25;
            this.PB_Play.MarqueeSpeed = 30;
            this.PB_Play.MarqueeStep = 1;
            this.PB_Play.Maximum = 100;
            this.PB_Play.Minimum = 0;
            this.PB_Play.Name = "PB_Play";
            this.PB_Play.ProgressPadding = 0;
            this.PB_Play.ProgressType = ProgressODoom.ProgressType.Smooth;
            this.PB_Play.ShowPercentage = false;
            this.PB_Play.Size = new System.Drawing.Size(307, 6);
            this.PB_Play.TabIndex = 9;
            this.PB_Play.Value = 0;
            // 
            // Lab_CruttenLengh
            // 
            this.Lab_CruttenLengh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_CruttenLengh.AutoSize = true;
            this.Lab_CruttenLengh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CruttenLengh.ForeColor = System.Drawing.Color.White;
            this.Lab_CruttenLengh.IsRight = false;
            this.Lab_CruttenLengh.Location = new System.Drawing.Point(108, 364);
            this.Lab_CruttenLengh.Name = "Lab_CruttenLengh";
            this.Lab_CruttenLengh.Size = new System.Drawing.Size(39, 17);
            this.Lab_CruttenLengh.TabIndex = 10;
            this.Lab_CruttenLengh.Text = "00:00";
            // 
            // Lab_Lengh
            // 
            this.Lab_Lengh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Lengh.AutoSize = true;
            this.Lab_Lengh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Lengh.ForeColor = System.Drawing.Color.White;
            this.Lab_Lengh.IsRight = false;
            this.Lab_Lengh.Location = new System.Drawing.Point(461, 364);
            this.Lab_Lengh.Name = "Lab_Lengh";
            this.Lab_Lengh.Size = new System.Drawing.Size(39, 17);
            this.Lab_Lengh.TabIndex = 11;
            this.Lab_Lengh.Text = "00:00";
            // 
            // _timer
            // 
            this._timer.Interval = 200;
            // 
            // Btn_Turn
            // 
            this.Btn_Turn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Turn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Turn.BackgroundImage")));
            this.Btn_Turn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Turn.Img_Disabled = null;
            this.Btn_Turn.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Turn.Img_Normal")));
            this.Btn_Turn.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Turn.Img_Over")));
            this.Btn_Turn.Img_Selected = null;
            this.Btn_Turn.IsMouseHover = false;
            this.Btn_Turn.IsSelected = false;
            this.Btn_Turn.Location = new System.Drawing.Point(522, 358);
            this.Btn_Turn.Name = "Btn_Turn";
            this.Btn_Turn.Size = new System.Drawing.Size(25, 25);
            this.Btn_Turn.TabIndex = 12;
            this.Btn_Turn.TabStop = false;
            // 
            // PlayerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(29)))), ((int)(((byte)(37)))));
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.Btn_Turn);
            this.Controls.Add(this.Lab_Lengh);
            this.Controls.Add(this.Lab_CruttenLengh);
            this.Controls.Add(this.PB_Play);
            this.Controls.Add(this.Btn_DownLoad);
            this.Controls.Add(this.Btn_Play);
            this.Controls.Add(this.Pan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PlayerForm";
            this.Opacity = 1D;
            this.Text = "PlayerForm";
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Controls.SetChildIndex(this.Btn_Play, 0);
            this.Controls.SetChildIndex(this.Btn_DownLoad, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.PB_Play, 0);
            this.Controls.SetChildIndex(this.Lab_CruttenLengh, 0);
            this.Controls.SetChildIndex(this.Lab_Lengh, 0);
            this.Controls.SetChildIndex(this.Btn_Turn, 0);
            this.Pan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_DownLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Turn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel Pan;
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Play;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_DownLoad;
        private ProgressODoom.ProgressBarEx PB_Play;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CruttenLengh;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Lengh;
        private System.Windows.Forms.Timer _timer;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Turn;
    }
}
