namespace MineTec.CommunicationModule.Material
{
    partial class FileCard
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pic_Select = new System.Windows.Forms.PictureBox();
            this.Lab_Length = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_Img = new System.Windows.Forms.PictureBox();
            this.Pan_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Pic_Select);
            this.Pan_Main.Controls.Add(this.Lab_Length);
            this.Pan_Main.Controls.Add(this.Lab_Name);
            this.Pan_Main.Controls.Add(this.Pic_Img);
            this.Pan_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Main.Location = new System.Drawing.Point(0, 0);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(206, 62);
            this.Pan_Main.TabIndex = 0;
            // 
            // Pic_Select
            // 
            this.Pic_Select.Image = MineTec.CommunicationModule.Properties.Resources.article_select_gray;
            this.Pic_Select.Location = new System.Drawing.Point(181, 7);
            this.Pic_Select.Name = "Pic_Select";
            this.Pic_Select.Size = new System.Drawing.Size(20, 20);
            this.Pic_Select.TabIndex = 3;
            this.Pic_Select.TabStop = false;
            // 
            // Lab_Length
            // 
            this.Lab_Length.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Length.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Length.IsRight = false;
            this.Lab_Length.Location = new System.Drawing.Point(68, 32);
            this.Lab_Length.Name = "Lab_Length";
            this.Lab_Length.Size = new System.Drawing.Size(103, 23);
            this.Lab_Length.TabIndex = 2;
            this.Lab_Length.Text = "dzLable2";
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoEllipsis = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(68, 8);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(103, 23);
            this.Lab_Name.TabIndex = 1;
            this.Lab_Name.Text = "dzLable1";
            // 
            // Pic_Img
            // 
            this.Pic_Img.Location = new System.Drawing.Point(1, 1);
            this.Pic_Img.Name = "Pic_Img";
            this.Pic_Img.Size = new System.Drawing.Size(60, 60);
            this.Pic_Img.TabIndex = 0;
            this.Pic_Img.TabStop = false;
            // 
            // FileCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Pan_Main);
            this.Name = "FileCard";
            this.Size = new System.Drawing.Size(206, 62);
            this.Pan_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Img)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private System.Windows.Forms.PictureBox Pic_Img;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Length;
        private System.Windows.Forms.PictureBox Pic_Select;
    }
}
