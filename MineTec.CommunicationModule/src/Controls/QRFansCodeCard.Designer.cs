namespace MineTec.CommunicationModule.Controls
{
    partial class QRFansCodeCard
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
            this.Pic = new System.Windows.Forms.PictureBox();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // Pic
            // 
            this.Pic.Location = new System.Drawing.Point(3, 3);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(150, 150);
            this.Pic.TabIndex = 0;
            this.Pic.TabStop = false;
            // 
            // Lab_Title
            // 
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(3, 158);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(150, 23);
            this.Lab_Title.TabIndex = 1;
            // 
            // QRFansCodeCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Lab_Title);
            this.Controls.Add(this.Pic);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QRFansCodeCard";
            this.Size = new System.Drawing.Size(156, 190);
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox Pic;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
    }
}
