namespace MineTec.CommunicationModule.ClientManage
{
    partial class ClientInfoForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientInfoForm));
            this.Tab_Main = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Hide = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(515, 3);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(412, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(450, 4);
            // 
            // Tab_Main
            // 
            this.Tab_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Main.Location = new System.Drawing.Point(1, 1);
            this.Tab_Main.Name = "Tab_Main";
            this.Tab_Main.SelectedIndex = -1;
            this.Tab_Main.SelectedTab = null;
            this.Tab_Main.ShowScrollButtons = false;
            this.Tab_Main.Size = new System.Drawing.Size(538, 398);
            this.Tab_Main.TabIndex = 5;
            this.Tab_Main.TitleWidth = 50;
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackColor = System.Drawing.Color.White;
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Btn_Hide);
            this.Pan_Main.Controls.Add(this.Tab_Main);
            this.Pan_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Main.Location = new System.Drawing.Point(0, 0);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(540, 400);
            this.Pan_Main.TabIndex = 6;
            // 
            // Btn_Hide
            // 
            this.Btn_Hide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Btn_Hide.FlatAppearance.BorderSize = 0;
            this.Btn_Hide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Hide.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Hide.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Hide.Image")));
            this.Btn_Hide.IsSelected = false;
            this.Btn_Hide.Location = new System.Drawing.Point(505, 11);
            this.Btn_Hide.MouseHoverBackground = null;
            this.Btn_Hide.MousePressedBackground = null;
            this.Btn_Hide.Name = "Btn_Hide";
            this.Btn_Hide.Size = new System.Drawing.Size(24, 23);
            this.Btn_Hide.TabIndex = 6;
            this.Btn_Hide.TabStop = false;
            this.Btn_Hide.UseVisualStyleBackColor = false;
            // 
            // ClientInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(540, 400);
            this.Controls.Add(this.Pan_Main);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "ClientInfoForm";
            this.Opacity = 1D;
            this.Text = "ClientInfoForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Main, 0);
            this.Pan_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZTabControl Tab_Main;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        public Minetec.BaseUI.BaseControl.DZButton Btn_Hide;
    }
}
