namespace MineTec.CommunicationModule
{
    partial class AddLinkForm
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

        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Url;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Name;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;



        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Txb_Url = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Txb_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();

            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.White;
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(327, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(287, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(307, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "新建链接";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.Txb_Url);
            this.panel1.Controls.Add(this.Txb_Name);
            this.panel1.Controls.Add(this.dzLable2);
            this.panel1.Controls.Add(this.dzLable1);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 102);
            this.panel1.TabIndex = 10;
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(254, 70);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 14;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确认";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Txb_Url
            // 
            this.Txb_Url.DisplayName = null;
            this.Txb_Url.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Url.FontColor = System.Drawing.Color.Black;
            this.Txb_Url.ForeColor = System.Drawing.Color.Black;
            this.Txb_Url.Hint = null;
            this.Txb_Url.Location = new System.Drawing.Point(52, 38);
            this.Txb_Url.MaxTextLength = 0;
            this.Txb_Url.Name = "Txb_Url";
            this.Txb_Url.Size = new System.Drawing.Size(278, 23);
            this.Txb_Url.TabIndex = 13;
            this.Txb_Url.TextS = "";
            // 
            // Txb_Name
            // 
            this.Txb_Name.DisplayName = null;
            this.Txb_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Name.FontColor = System.Drawing.Color.Black;
            this.Txb_Name.ForeColor = System.Drawing.Color.Black;
            this.Txb_Name.Hint = null;
            this.Txb_Name.Location = new System.Drawing.Point(52, 6);
            this.Txb_Name.MaxTextLength = 0;
            this.Txb_Name.Name = "Txb_Name";
            this.Txb_Name.Size = new System.Drawing.Size(278, 23);
            this.Txb_Name.TabIndex = 12;
            this.Txb_Name.TextS = "";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(13, 38);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(32, 17);
            this.dzLable2.TabIndex = 11;
            this.dzLable2.Text = "地址";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(13, 6);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(32, 17);
            this.dzLable1.TabIndex = 10;
            this.dzLable1.Text = "名称";
            // 
            // AddLinkForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(351, 133);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.Normal;
            this.DZTitle = "新建链接";
            this.Name = "AddLinkForm";
            this.Opacity = 1D;
            this.Text = "AddLinkForm";
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
