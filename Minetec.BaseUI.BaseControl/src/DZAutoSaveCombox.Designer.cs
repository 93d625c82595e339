namespace Minetec.BaseUI.BaseControl
{
    partial class DZAutoSaveCombox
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
            this.Lab = new System.Windows.Forms.Label();
            this.Cmb = new System.Windows.Forms.ComboBox();
            this.Pan = new BorderPanel();
            this.Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab
            // 
            this.Lab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab.Location = new System.Drawing.Point(1, 1);
            this.Lab.Name = "Lab";
            this.Lab.Size = new System.Drawing.Size(211, 24);
            this.Lab.TabIndex = 0;
            // 
            // Cmb
            // 
            this.Cmb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cmb.FormattingEnabled = true;
            this.Cmb.Location = new System.Drawing.Point(-1, -1);
            this.Cmb.Name = "Cmb";
            this.Cmb.Size = new System.Drawing.Size(217, 25);
            this.Cmb.TabIndex = 1;
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.Controls.Add(this.Lab);
            this.Pan.Controls.Add(this.Cmb);
            this.Pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan.Location = new System.Drawing.Point(0, 0);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(213, 26);
            this.Pan.TabIndex = 2;
            // 
            // DZAutoSaveCombox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Pan);
            this.Name = "DZAutoSaveCombox";
            this.Size = new System.Drawing.Size(213, 26);
            this.Pan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Lab;
        private System.Windows.Forms.ComboBox Cmb;
        private BorderPanel Pan;
    }
}
