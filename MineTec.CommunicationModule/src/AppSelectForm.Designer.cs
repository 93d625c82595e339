namespace MineTec.CommunicationModule
{
    partial class AppSelectForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this._appSelectView = new MineTec.CommunicationModule.Controls.AppSelectView();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(616, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(512, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(550, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(68, 17);
            this.Lab_Title.Text = "选择公众号";
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackColor = System.Drawing.Color.White;
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.White;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this._appSelectView);
            this.Pan_Main.Controls.Add(this.Btn_Cancel);
            this.Pan_Main.Controls.Add(this.Btn_OK);
            this.Pan_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan_Main.Location = new System.Drawing.Point(0, 30);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(640, 370);
            this.Pan_Main.TabIndex = 5;
            // 
            // _appSelectView
            // 
            this._appSelectView.BackColor = System.Drawing.Color.White;
            this._appSelectView.Location = new System.Drawing.Point(-2, -4);
            this._appSelectView.Name = "_appSelectView";
            this._appSelectView.Size = new System.Drawing.Size(640, 325);
            this._appSelectView.TabIndex = 31;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(557, 333);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 30;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(476, 333);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 29;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // AppSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.Pan_Main);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.Normal;
            this.DZTitle = "选择公众号";
            this.Name = "AppSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "选择公众号";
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

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Controls.AppSelectView _appSelectView;
    }
}
