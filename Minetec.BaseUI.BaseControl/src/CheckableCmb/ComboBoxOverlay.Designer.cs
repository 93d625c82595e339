namespace Minetec.BaseUI.BaseControl.CheckableCmb
{
    partial class ComboBoxOverlay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OuterBorder = new System.Windows.Forms.Panel();
            this.FlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Sbx_Keyword = new MineTec.BaseUI.BaseControl.SearchBox();
            this.OuterBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // OuterBorder
            // 
            this.OuterBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OuterBorder.Controls.Add(this.Sbx_Keyword);
            this.OuterBorder.Controls.Add(this.FlowPanel);
            this.OuterBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OuterBorder.Location = new System.Drawing.Point(0, 0);
            this.OuterBorder.Margin = new System.Windows.Forms.Padding(0);
            this.OuterBorder.Name = "OuterBorder";
            this.OuterBorder.Size = new System.Drawing.Size(300, 260);
            this.OuterBorder.TabIndex = 0;
            // 
            // FlowPanel
            // 
            this.FlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FlowPanel.AutoScroll = true;
            this.FlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowPanel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FlowPanel.Location = new System.Drawing.Point(1, 31);
            this.FlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FlowPanel.Name = "FlowPanel";
            this.FlowPanel.Size = new System.Drawing.Size(296, 226);
            this.FlowPanel.TabIndex = 0;
            this.FlowPanel.WrapContents = false;
            // 
            // Sbx_Keyword
            // 
            this.Sbx_Keyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Sbx_Keyword.AutoSearch = true;
            this.Sbx_Keyword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Sbx_Keyword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Sbx_Keyword.Hint = null;
            this.Sbx_Keyword.Keyword = "";
            this.Sbx_Keyword.Location = new System.Drawing.Point(1, 1);
            this.Sbx_Keyword.Margin = new System.Windows.Forms.Padding(0);
            this.Sbx_Keyword.Name = "Sbx_Keyword";
            this.Sbx_Keyword.Size = new System.Drawing.Size(296, 30);
            this.Sbx_Keyword.TabIndex = 1;
            // 
            // ComboBoxOverlay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 260);
            this.ControlBox = false;
            this.Controls.Add(this.OuterBorder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComboBoxOverlay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ComboBoxOverlay";
            this.OuterBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel OuterBorder;
        private System.Windows.Forms.FlowLayoutPanel FlowPanel;
        private MineTec.BaseUI.BaseControl.SearchBox Sbx_Keyword;
    }
}
