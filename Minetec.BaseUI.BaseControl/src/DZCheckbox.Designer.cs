namespace Minetec.BaseUI.BaseControl
{
    partial class DZCheckbox
    {
        private System.ComponentModel.IContainer components;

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
            this.Pic_Check = new System.Windows.Forms.PictureBox();
            this.Pic_Image = new DZPictureBox();
            this.Lab_Check = new DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // Pic_Check
            // 
            this.Pic_Check.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Pic_Check.Location = new System.Drawing.Point(4, 4);
            this.Pic_Check.Margin = new System.Windows.Forms.Padding(0);
            this.Pic_Check.Name = "Pic_Check";
            this.Pic_Check.Size = new System.Drawing.Size(12, 12);
            this.Pic_Check.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Pic_Check.TabIndex = 0;
            this.Pic_Check.TabStop = false;
            // 
            // Pic_Image
            // 
            this.Pic_Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Pic_Image.DisplayWidth = 0;
            this.Pic_Image.IsRadio = false;
            this.Pic_Image.IsYuan = false;
            this.Pic_Image.Location = new System.Drawing.Point(20, 5);
            this.Pic_Image.Name = "Pic_Image";
            this.Pic_Image.Size = new System.Drawing.Size(13, 13);
            this.Pic_Image.TabIndex = 2;
            this.Pic_Image.TabStop = false;
            this.Pic_Image.Visible = false;
            // 
            // Lab_Check
            // 
            this.Lab_Check.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lab_Check.AutoSize = true;
            this.Lab_Check.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Check.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Check.IsRight = false;
            this.Lab_Check.Location = new System.Drawing.Point(18, 2);
            this.Lab_Check.Name = "Lab_Check";
            this.Lab_Check.Size = new System.Drawing.Size(0, 17);
            this.Lab_Check.TabIndex = 1;
            // 
            // DZCheckbox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Pic_Image);
            this.Controls.Add(this.Lab_Check);
            this.Controls.Add(this.Pic_Check);
            this.Name = "DZCheckbox";
            this.Size = new System.Drawing.Size(120, 20);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox Pic_Check;
        private DZLable Lab_Check;
        private DZPictureBox Pic_Image;
    }
}
