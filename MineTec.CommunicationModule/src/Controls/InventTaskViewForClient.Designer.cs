namespace MineTec.CommunicationModule.Controls {
    partial class InventTaskViewForClient {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventTaskViewForClient));
            this.DZScroll = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Lab_NoResult = new System.Windows.Forms.Label();
            this.Btn_New = new Minetec.BaseUI.BaseControl.DZButton();
            this.SuspendLayout();
            // 
            // DZScroll
            // 
            this.DZScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DZScroll.BackColor = System.Drawing.Color.Transparent;
            this.DZScroll.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.DZScroll.BorderColor = System.Drawing.Color.Black;
            this.DZScroll.Content = null;
            this.DZScroll.Location = new System.Drawing.Point(0, 40);
            this.DZScroll.Margin = new System.Windows.Forms.Padding(0);
            this.DZScroll.Name = "DZScroll";
            this.DZScroll.Size = new System.Drawing.Size(268, 385);
            this.DZScroll.TabIndex = 0;
            // 
            // Lab_NoResult
            // 
            this.Lab_NoResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_NoResult.BackColor = System.Drawing.Color.Transparent;
            this.Lab_NoResult.Image = ((System.Drawing.Image)(resources.GetObject("Lab_NoResult.Image")));
            this.Lab_NoResult.Location = new System.Drawing.Point(0, 40);
            this.Lab_NoResult.Name = "Lab_NoResult";
            this.Lab_NoResult.Size = new System.Drawing.Size(268, 385);
            this.Lab_NoResult.TabIndex = 15;
            this.Lab_NoResult.Visible = false;
            // 
            // Btn_New
            // 
            this.Btn_New.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_New.FlatAppearance.BorderSize = 0;
            this.Btn_New.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_New.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_New.ForeColor = System.Drawing.Color.White;
            this.Btn_New.IsSelected = false;
            this.Btn_New.Location = new System.Drawing.Point(10, 10);
            this.Btn_New.MouseHoverBackground = null;
            this.Btn_New.MousePressedBackground = null;
            this.Btn_New.Name = "Btn_New";
            this.Btn_New.Size = new System.Drawing.Size(114, 25);
            this.Btn_New.TabIndex = 28;
            this.Btn_New.TabStop = false;
            this.Btn_New.Text = "新建邀请";
            this.Btn_New.UseVisualStyleBackColor = false;
            // 
            // InventTaskViewForClient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.Btn_New);
            this.Controls.Add(this.Lab_NoResult);
            this.Controls.Add(this.DZScroll);
            this.Name = "InventTaskViewForClient";
            this.Size = new System.Drawing.Size(268, 425);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZScroller DZScroll;
        private System.Windows.Forms.FlowLayoutPanel Fpan_List = new System.Windows.Forms.FlowLayoutPanel();
        private InventTaskCardContentView _inventTaskContentView = new InventTaskCardContentView();
        private System.Windows.Forms.Label Lab_NoResult;
        private Minetec.BaseUI.BaseControl.DZButton Btn_New;
        
    }
}
