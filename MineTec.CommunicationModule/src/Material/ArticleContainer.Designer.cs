namespace MineTec.CommunicationModule.Material
{
    partial class ArticleContainer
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
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Fpan = new System.Windows.Forms.FlowLayoutPanel();
            this.Pan_Border.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Fpan);
            this.Pan_Border.Location = new System.Drawing.Point(0, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(200, 130);
            this.Pan_Border.TabIndex = 0;
            // 
            // Fpan
            // 
            this.Fpan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Fpan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Fpan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan.Location = new System.Drawing.Point(1, 1);
            this.Fpan.Margin = new System.Windows.Forms.Padding(0);
            this.Fpan.Name = "Fpan";
            this.Fpan.Size = new System.Drawing.Size(198, 128);
            this.Fpan.TabIndex = 0;
            this.Fpan.WrapContents = false;
            // 
            // ArticleContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Pan_Border);
            this.Name = "ArticleContainer";
            this.Size = new System.Drawing.Size(200, 130);
            this.Pan_Border.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        private System.Windows.Forms.FlowLayoutPanel Fpan;
    }
}
