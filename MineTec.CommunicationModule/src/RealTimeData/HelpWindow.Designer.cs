namespace MineTec.CommunicationModule.RealTimeData
{
    partial class HelpWindow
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
            this.panel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Know = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
            this.plainBorderPainter1 = new ProgressODoom.PlainBorderPainter();
            this.panel1.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Close.Location = new System.Drawing.Point(495, 4);
            this.Btn_Close.Size = new System.Drawing.Size(21, 20);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(392, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(430, 4);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundColor = System.Drawing.Color.Empty;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.panel1.BorderThicknessString = "1, 0, 1, 1";
            this.panel1.Controls.Add(this.Btn_Know);
            this.panel1.Controls.Add(this.borderPanel1);
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel1.Size = new System.Drawing.Size(520, 372);
            this.panel1.TabIndex = 5;
            // 
            // Btn_Know
            // 
            this.Btn_Know.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Know.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Know.FlatAppearance.BorderSize = 0;
            this.Btn_Know.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Know.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Know.IsSelected = false;
            this.Btn_Know.Location = new System.Drawing.Point(442, 334);
            this.Btn_Know.MouseHoverBackground = null;
            this.Btn_Know.MousePressedBackground = null;
            this.Btn_Know.Name = "Btn_Know";
            this.Btn_Know.Size = new System.Drawing.Size(65, 28);
            this.Btn_Know.TabIndex = 1;
            this.Btn_Know.TabStop = false;
            this.Btn_Know.Text = "知道了";
            this.Btn_Know.UseVisualStyleBackColor = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 0, 0, 1";
            this.borderPanel1.Controls.Add(this.dzScroller1);
            this.borderPanel1.Location = new System.Drawing.Point(0, -1);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.borderPanel1.Size = new System.Drawing.Size(520, 326);
            this.borderPanel1.TabIndex = 0;
            // 
            // dzScroller1
            // 
            this.dzScroller1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzScroller1.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller1.BorderColor = System.Drawing.Color.Black;
            this.dzScroller1.Content = null;
            this.dzScroller1.Location = new System.Drawing.Point(0, 0);
            this.dzScroller1.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller1.Name = "dzScroller1";
            this.dzScroller1.Size = new System.Drawing.Size(520, 325);
            this.dzScroller1.TabIndex = 0;
            // 
            // plainBorderPainter1
            // 
            this.plainBorderPainter1.Color = System.Drawing.Color.Black;
            this.plainBorderPainter1.RoundedCorners = false;
            this.plainBorderPainter1.Style = (ProgressODoom.PlainBorderPainter.PlainBorderStyle)0;
            // 
            // HelpWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(62, 62, 64);
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.panel1);
            this.DZStyle = (Minetec.BaseUI.BaseForm.DZFormStyle)2;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "HelpWindow";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "HelpWindow";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.BorderPanel panel1;
        private ProgressODoom.PlainBorderPainter plainBorderPainter1;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Know;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller1;
    }
}
