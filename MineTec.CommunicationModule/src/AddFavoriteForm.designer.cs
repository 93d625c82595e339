namespace MineTec.CommunicationModule
{
    partial class AddFavoriteForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Ok = new Minetec.BaseUI.BaseControl.DZButton();
            this.Tbx_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(302, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(262, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(282, 4);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Btn_Ok);
            this.panel1.Controls.Add(this.Tbx_Name);
            this.panel1.Controls.Add(this.dzLable1);
            this.panel1.Location = new System.Drawing.Point(2, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 78);
            this.panel1.TabIndex = 5;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Ok.FlatAppearance.BorderSize = 0;
            this.Btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Ok.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Ok.IsSelected = false;
            this.Btn_Ok.Location = new System.Drawing.Point(221, 45);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.Btn_Ok.TabIndex = 10;
            this.Btn_Ok.TabStop = false;
            this.Btn_Ok.Text = "确认";
            this.Btn_Ok.UseVisualStyleBackColor = false;
            // 
            // Tbx_Name
            // 
            this.Tbx_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Tbx_Name.Location = new System.Drawing.Point(63, 12);
            this.Tbx_Name.Name = "Tbx_Name";
            this.Tbx_Name.Size = new System.Drawing.Size(220, 23);
            this.Tbx_Name.TabIndex = 9;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(22, 15);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(35, 17);
            this.dzLable1.TabIndex = 8;
            this.dzLable1.Text = "名称:";
            // 
            // AddFavoriteForm
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.Btn_Close;
            this.ClientSize = new System.Drawing.Size(326, 106);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "添加收藏";
            this.Name = "AddFavoriteForm";
            this.Opacity = 1D;
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Ok;
        private Minetec.BaseUI.BaseControl.DZTextBox Tbx_Name;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
    }
}
