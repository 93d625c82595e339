namespace Minetec.BaseUI.BaseForm
{
    partial class DZMessageBox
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
            Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            Lab_Content = new Minetec.BaseUI.BaseControl.DZLable();
            Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            ((System.ComponentModel.ISupportInitialize)Pic_Icon).BeginInit();
            this.Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            Btn_Close.FlatAppearance.BorderSize = 0;
            Btn_Close.Location = new System.Drawing.Point(328, 2);
            // 
            // Btn_Min
            // 
            Btn_Min.FlatAppearance.BorderSize = 0;
            Btn_Min.Location = new System.Drawing.Point(456, 0);
            // 
            // Btn_Max
            // 
            Btn_Max.FlatAppearance.BorderSize = 0;
            Btn_Max.Location = new System.Drawing.Point(476, 0);
            // 
            // Lab_Title
            // 
            Lab_Title.Location = new System.Drawing.Point(8, 4);
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(Lab_Content);
            this.Pan.Controls.Add(Btn_Cancel);
            this.Pan.Controls.Add(Btn_OK);
            this.Pan.Location = new System.Drawing.Point(0, 25);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(350, 105);
            this.Pan.TabIndex = 5;
            // 
            // Lab_Content
            // 
            Lab_Content.AutoEllipsis = true;
            Lab_Content.AutoSize = true;
            Lab_Content.Font = new System.Drawing.Font("微软雅黑", 9F);
            Lab_Content.IsRight = false;
            Lab_Content.Location = new System.Drawing.Point(28, 16);
            Lab_Content.MaximumSize = new System.Drawing.Size(290, 52);
            Lab_Content.Name = "Lab_Content";
            Lab_Content.Size = new System.Drawing.Size(60, 17);
            Lab_Content.TabIndex = 17;
            Lab_Content.Text = "dzLable1";
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            Btn_Cancel.FlatAppearance.BorderSize = 0;
            Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            Btn_Cancel.ForeColor = System.Drawing.Color.White;
            Btn_Cancel.IsSelected = false;
            Btn_Cancel.Location = new System.Drawing.Point(270, 70);
            Btn_Cancel.MouseHoverBackground = null;
            Btn_Cancel.MousePressedBackground = null;
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            Btn_Cancel.TabIndex = 16;
            Btn_Cancel.TabStop = false;
            Btn_Cancel.Text = "取消";
            Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            Btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Btn_OK.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            Btn_OK.FlatAppearance.BorderSize = 0;
            Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            Btn_OK.ForeColor = System.Drawing.Color.White;
            Btn_OK.IsSelected = false;
            Btn_OK.Location = new System.Drawing.Point(189, 70);
            Btn_OK.MouseHoverBackground = null;
            Btn_OK.MousePressedBackground = null;
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new System.Drawing.Size(70, 25);
            Btn_OK.TabIndex = 15;
            Btn_OK.TabStop = false;
            Btn_OK.Text = "确定";
            Btn_OK.UseVisualStyleBackColor = false;
            // 
            // DZMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(350, 130);
            this.Controls.Add(this.Pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "DZMessageBox";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "DZMessageBox";
            this.Controls.SetChildIndex(Pic_Icon, 0);
            this.Controls.SetChildIndex(Lab_Title, 0);
            this.Controls.SetChildIndex(Btn_Min, 0);
            this.Controls.SetChildIndex(Btn_Max, 0);
            this.Controls.SetChildIndex(Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            ((System.ComponentModel.ISupportInitialize)Pic_Icon).EndInit();
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private BaseControl.DZButton Btn_Cancel;
        private BaseControl.DZButton Btn_OK;
        private BaseControl.DZLable Lab_Content;

    }
}
