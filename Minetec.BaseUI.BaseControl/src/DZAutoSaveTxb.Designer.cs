namespace Minetec.BaseUI.BaseControl
{
    partial class DZAutoSaveTxb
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
            this.Pan = new BorderPanel();
            this.Lab = new System.Windows.Forms.Label();
            this.Txb = new System.Windows.Forms.TextBox();
            this.Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Lab);
            this.Pan.Controls.Add(this.Txb);
            this.Pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan.Location = new System.Drawing.Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(213, 26);
            this.Pan.TabIndex = 2;
            // 
            // Lab
            // 
            this.Lab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab.Location = new System.Drawing.Point(1, 1);
            this.Lab.Name = "Lab";
            this.Lab.Size = new System.Drawing.Size(211, 24);
            this.Lab.TabIndex = 0;
            this.Lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txb
            // 
            this.Txb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Txb.Location = new System.Drawing.Point(1, 1);
            this.Txb.Multiline = true;
            this.Txb.Name = "Txb";
            this.Txb.Size = new System.Drawing.Size(208, 24);
            this.Txb.TabIndex = 1;
            // 
            // DZAutoSaveTxb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Pan);
            this.Name = "DZAutoSaveTxb";
            this.Size = new System.Drawing.Size(213, 26);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox Txb;
        public System.Windows.Forms.Label Lab;
        private BorderPanel Pan;
    }
}
