namespace MineTec.CommunicationModule.Controls
{
    partial class CodeCard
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
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pic = new System.Windows.Forms.PictureBox();
            this.Lab = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.Controls.Add(this.Lab);
            this.Pan.Controls.Add(this.Pic);
            this.Pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan.Location = new System.Drawing.Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(150, 150);
            this.Pan.TabIndex = 0;
            // 
            // Pic
            // 
            this.Pic.Location = new System.Drawing.Point(22, 15);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(107, 94);
            this.Pic.TabIndex = 0;
            this.Pic.TabStop = false;
            // 
            // Lab
            // 
            this.Lab.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab.IsRight = false;
            this.Lab.Location = new System.Drawing.Point(24, 116);
            this.Lab.Name = "Lab";
            this.Lab.Size = new System.Drawing.Size(105, 23);
            this.Lab.TabIndex = 1;
            this.Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CodeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pan);
            this.Name = "CodeCard";
            this.Pan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.ResumeLayout(false);
        }

        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private System.Windows.Forms.PictureBox Pic;
        private Minetec.BaseUI.BaseControl.DZLable Lab;
    }
}
