namespace MineTec.CommunicationModule
{
    partial class FaceSelectForm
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
            this.Pan_Face = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(408, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(368, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(388, 4);
            // 
            // Pan_Face
            // 
            this.Pan_Face.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Pan_Face.Location = new System.Drawing.Point(3, 28);
            this.Pan_Face.Name = "Pan_Face";
            this.Pan_Face.Size = new System.Drawing.Size(426, 294);
            this.Pan_Face.TabIndex = 5;
            // 
            // FaceSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(432, 325);
            this.Controls.Add(this.Pan_Face);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "选择表情";
            this.Name = "FaceSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择表情";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan_Face, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel Pan_Face;
    }
}
