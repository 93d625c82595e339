namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplyForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan_Main = new System.Windows.Forms.Panel();
            this.Pan_Search = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.SearchBox = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Pan_Border.SuspendLayout();
            this.Pan_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.Black;
            this.Pan_Border.BorderThicknessString = "0, 0, 0, 0";
            this.Pan_Border.Controls.Add(this.Pan_Main);
            this.Pan_Border.Controls.Add(this.Pan_Search);
            this.Pan_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Border.Location = new System.Drawing.Point(0, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(300, 581);
            this.Pan_Border.TabIndex = 5;
            // 
            // Pan_Main
            // 
            this.Pan_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Pan_Main.Location = new System.Drawing.Point(1, 30);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Size = new System.Drawing.Size(298, 550);
            this.Pan_Main.TabIndex = 2;
            // 
            // Pan_Search
            // 
            this.Pan_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Search.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Search.BorderColor = System.Drawing.Color.Black;
            this.Pan_Search.BorderThicknessString = "0, 0, 0, 1";
            this.Pan_Search.Controls.Add(this.SearchBox);
            this.Pan_Search.Location = new System.Drawing.Point(0, 0);
            this.Pan_Search.Name = "Pan_Search";
            this.Pan_Search.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Search.Size = new System.Drawing.Size(300, 29);
            this.Pan_Search.TabIndex = 1;
            // 
            // SearchBox
            // 
            this.SearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchBox.AutoSearch = true;
            this.SearchBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SearchBox.BackColor = System.Drawing.Color.White;
            this.SearchBox.Hint = "搜索关键字";
            this.SearchBox.Keyword = "";
            this.SearchBox.Location = new System.Drawing.Point(11, 0);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new System.Drawing.Size(277, 28);
            this.SearchBox.TabIndex = 0;
            // 
            // ReplyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 581);
            this.Controls.Add(this.Pan_Border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReplyForm";
            this.ShowInTaskbar = false;
            this.Text = "ReplyForm";
            this.Pan_Border.ResumeLayout(false);
            this.Pan_Search.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Search;
        private MineTec.BaseUI.BaseControl.SearchBox SearchBox;
        private System.Windows.Forms.Panel Pan_Main;
    }
}
