namespace MineTec.CommunicationModule.Controls
{
    partial class AppSelectView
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
            this.searchBox = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Pan_back = new System.Windows.Forms.Panel();
            this.dzScroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Btn_ViewChange = new System.Windows.Forms.LinkLabel();
            this.Pan_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.AutoSearch = false;
            this.searchBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.searchBox.Hint = "搜索公众号";
            this.searchBox.Keyword = "";
            this.searchBox.Location = new System.Drawing.Point(143, 8);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(210, 26);
            this.searchBox.TabIndex = 32;
            // 
            // Pan_back
            // 
            this.Pan_back.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Pan_back.Controls.Add(this.dzScroller);
            this.Pan_back.Location = new System.Drawing.Point(0, 40);
            this.Pan_back.Name = "Pan_back";
            this.Pan_back.Size = new System.Drawing.Size(368, 236);
            this.Pan_back.TabIndex = 35;
            // 
            // dzScroller
            // 
            this.dzScroller.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzScroller.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller.BorderColor = System.Drawing.Color.Black;
            this.dzScroller.Content = null;
            this.dzScroller.Location = new System.Drawing.Point(13, 1);
            this.dzScroller.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller.Name = "dzScroller";
            this.dzScroller.Size = new System.Drawing.Size(355, 235);
            this.dzScroller.TabIndex = 25;
            // 
            // Btn_ViewChange
            // 
            this.Btn_ViewChange.AutoSize = true;
            this.Btn_ViewChange.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_ViewChange.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_ViewChange.Location = new System.Drawing.Point(9, 11);
            this.Btn_ViewChange.Name = "Btn_ViewChange";
            this.Btn_ViewChange.Size = new System.Drawing.Size(107, 20);
            this.Btn_ViewChange.TabIndex = 36;
            this.Btn_ViewChange.TabStop = true;
            this.Btn_ViewChange.Text = "查看已选公众号";
            // 
            // AppSelectView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Btn_ViewChange);
            this.Controls.Add(this.Pan_back);
            this.Controls.Add(this.searchBox);
            this.Name = "AppSelectView";
            this.Size = new System.Drawing.Size(368, 273);
            this.Pan_back.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MineTec.BaseUI.BaseControl.SearchBox searchBox;
        private System.Windows.Forms.Panel Pan_back;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller;
        private System.Windows.Forms.LinkLabel Btn_ViewChange;
    }
}
