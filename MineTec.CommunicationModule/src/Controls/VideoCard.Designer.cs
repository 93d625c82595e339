namespace MineTec.CommunicationModule.Controls
{
    partial class VideoCard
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCard));
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pic_Select = new System.Windows.Forms.PictureBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Play = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_Img = new System.Windows.Forms.Panel();
            this.Pan_Mask = new System.Windows.Forms.Panel();
            this.Lab_Date = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan.SuspendLayout();
            this.Pan_Img.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Pic_Select);
            this.Pan.Controls.Add(this.dzLable1);
            this.Pan.Controls.Add(this.Btn_Play);
            this.Pan.Controls.Add(this.Pan_Img);
            this.Pan.Controls.Add(this.Lab_Date);
            this.Pan.Controls.Add(this.Lab);
            this.Pan.Location = new System.Drawing.Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(200, 180);
            this.Pan.TabIndex = 1;
            // 
            // Pic_Select
            // 
            this.Pic_Select.Image = global::MineTec.CommunicationModule.Properties.Resources.article_select_gray;
            this.Pic_Select.Location = new System.Drawing.Point(170, 5);
            this.Pic_Select.Name = "Pic_Select";
            this.Pic_Select.Size = new System.Drawing.Size(20, 20);
            this.Pic_Select.TabIndex = 7;
            this.Pic_Select.TabStop = false;
            // 
            // dzLable1
            // 
            this.dzLable1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(8, 7);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(159, 17);
            this.dzLable1.TabIndex = 6;
            this.dzLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Play
            // 
            this.Btn_Play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Play.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Play.Image")));
            this.Btn_Play.Img_Disabled = null;
            this.Btn_Play.Img_Normal = null;
            this.Btn_Play.Img_Over = null;
            this.Btn_Play.Img_Selected = null;
            this.Btn_Play.IsMouseHover = false;
            this.Btn_Play.IsSelected = false;
            this.Btn_Play.Location = new System.Drawing.Point(170, 156);
            this.Btn_Play.Name = "Btn_Play";
            this.Btn_Play.Size = new System.Drawing.Size(20, 20);
            this.Btn_Play.TabIndex = 0;
            this.Btn_Play.TabStop = false;
            // 
            // Pan_Img
            // 
            this.Pan_Img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Img.Controls.Add(this.Pan_Mask);
            this.Pan_Img.Location = new System.Drawing.Point(8, 30);
            this.Pan_Img.Name = "Pan_Img";
            this.Pan_Img.Size = new System.Drawing.Size(184, 120);
            this.Pan_Img.TabIndex = 5;
            // 
            // Pan_Mask
            // 
            this.Pan_Mask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Mask.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Mask.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.videomask;
            this.Pan_Mask.Location = new System.Drawing.Point(0, 0);
            this.Pan_Mask.Name = "Pan_Mask";
            this.Pan_Mask.Size = new System.Drawing.Size(184, 120);
            this.Pan_Mask.TabIndex = 6;
            this.Pan_Mask.Visible = false;
            // 
            // Lab_Date
            // 
            this.Lab_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Date.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Date.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Date.IsRight = false;
            this.Lab_Date.Location = new System.Drawing.Point(5, 5);
            this.Lab_Date.Name = "Lab_Date";
            this.Lab_Date.Size = new System.Drawing.Size(162, 17);
            this.Lab_Date.TabIndex = 4;
            this.Lab_Date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab
            // 
            this.Lab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab.BorderColor = System.Drawing.Color.Empty;
            this.Lab.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab.IsRight = false;
            this.Lab.Location = new System.Drawing.Point(8, 157);
            this.Lab.Name = "Lab";
            this.Lab.Size = new System.Drawing.Size(159, 17);
            this.Lab.TabIndex = 3;
            this.Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VideoCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pan);
            this.Name = "VideoCard";
            this.Size = new System.Drawing.Size(200, 180);
            this.Pan.ResumeLayout(false);
            this.Pan_Img.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Play)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZLable Lab;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Date;
        private System.Windows.Forms.Panel Pan_Img;
        private System.Windows.Forms.Panel Pan_Mask;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Play;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private System.Windows.Forms.PictureBox Pic_Select;
    }
}
