namespace Minetec.BaseUI.BaseControl.DZListBox
{
    partial class DZListBox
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
            this.Fpan_Content = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // Fpan_Content
            // 
            this.Fpan_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fpan_Content.Location = new System.Drawing.Point(0, 0);
            this.Fpan_Content.Name = "Fpan_Content";
            this.Fpan_Content.Size = new System.Drawing.Size(251, 404);
            this.Fpan_Content.TabIndex = 0;
            // 
            // DZListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Fpan_Content);
            this.Name = "DZListBox";
            this.Size = new System.Drawing.Size(251, 404);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel Fpan_Content;
    }
}
