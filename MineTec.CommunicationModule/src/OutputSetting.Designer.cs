namespace MineTec.CommunicationModule
{
    partial class OutputSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Txb_Preview = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Param_AppID = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Param_OpenID = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.lab11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Param_Mobile = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Link = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(456, 5);
            this.Btn_Close.Size = new System.Drawing.Size(31, 20);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(363, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(401, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "跳转设置";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.Txb_Preview);
            this.panel1.Controls.Add(this.dzLable4);
            this.panel1.Controls.Add(this.Txb_Param_AppID);
            this.panel1.Controls.Add(this.dzLable3);
            this.panel1.Controls.Add(this.Txb_Param_OpenID);
            this.panel1.Controls.Add(this.lab11);
            this.panel1.Controls.Add(this.Txb_Param_Mobile);
            this.panel1.Controls.Add(this.dzLable2);
            this.panel1.Controls.Add(this.Txb_Link);
            this.panel1.Controls.Add(this.dzLable1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 410);
            this.panel1.TabIndex = 5;
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(400, 375);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 10;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "保存";
            this.Btn_OK.UseVisualStyleBackColor = false;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Txb_Preview
            // 
            this.Txb_Preview.DisplayName = null;
            this.Txb_Preview.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Preview.FontColor = System.Drawing.Color.Black;
            this.Txb_Preview.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Preview.Hint = null;
            this.Txb_Preview.Location = new System.Drawing.Point(16, 285);
            this.Txb_Preview.MaxTextLength = 0;
            this.Txb_Preview.Multiline = true;
            this.Txb_Preview.Name = "Txb_Preview";
            this.Txb_Preview.Size = new System.Drawing.Size(459, 74);
            this.Txb_Preview.TabIndex = 9;
            this.Txb_Preview.TextS = "";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(13, 264);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(116, 17);
            this.dzLable4.TabIndex = 8;
            this.dzLable4.Text = "跳转链接结果预览：";
            // 
            // Txb_Param_AppID
            // 
            this.Txb_Param_AppID.DisplayName = null;
            this.Txb_Param_AppID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Param_AppID.FontColor = System.Drawing.Color.Black;
            this.Txb_Param_AppID.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Param_AppID.Hint = null;
            this.Txb_Param_AppID.Location = new System.Drawing.Point(14, 164);
            this.Txb_Param_AppID.MaxTextLength = 0;
            this.Txb_Param_AppID.Name = "Txb_Param_AppID";
            this.Txb_Param_AppID.Size = new System.Drawing.Size(463, 23);
            this.Txb_Param_AppID.TabIndex = 7;
            this.Txb_Param_AppID.TextS = "";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(13, 143);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(129, 17);
            this.dzLable3.TabIndex = 6;
            this.dzLable3.Text = "参数名：（AppID）：";
            // 
            // Txb_Param_OpenID
            // 
            this.Txb_Param_OpenID.DisplayName = null;
            this.Txb_Param_OpenID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Param_OpenID.FontColor = System.Drawing.Color.Black;
            this.Txb_Param_OpenID.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Param_OpenID.Hint = null;
            this.Txb_Param_OpenID.Location = new System.Drawing.Point(14, 224);
            this.Txb_Param_OpenID.MaxTextLength = 0;
            this.Txb_Param_OpenID.Name = "Txb_Param_OpenID";
            this.Txb_Param_OpenID.Size = new System.Drawing.Size(463, 23);
            this.Txb_Param_OpenID.TabIndex = 5;
            this.Txb_Param_OpenID.TextS = "";
            // 
            // lab11
            // 
            this.lab11.AutoSize = true;
            this.lab11.BorderColor = System.Drawing.Color.Empty;
            this.lab11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab11.IsRight = false;
            this.lab11.Location = new System.Drawing.Point(13, 202);
            this.lab11.Name = "lab11";
            this.lab11.Size = new System.Drawing.Size(137, 17);
            this.lab11.TabIndex = 4;
            this.lab11.Text = "参数名：（OpenID）：";
            // 
            // Txb_Param_Mobile
            // 
            this.Txb_Param_Mobile.DisplayName = null;
            this.Txb_Param_Mobile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Param_Mobile.FontColor = System.Drawing.Color.Black;
            this.Txb_Param_Mobile.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Param_Mobile.Hint = null;
            this.Txb_Param_Mobile.Location = new System.Drawing.Point(12, 96);
            this.Txb_Param_Mobile.MaxTextLength = 0;
            this.Txb_Param_Mobile.Name = "Txb_Param_Mobile";
            this.Txb_Param_Mobile.Size = new System.Drawing.Size(463, 23);
            this.Txb_Param_Mobile.TabIndex = 3;
            this.Txb_Param_Mobile.TextS = "";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(11, 75);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(128, 17);
            this.dzLable2.TabIndex = 2;
            this.dzLable2.Text = "参数名：（手机号）：";
            // 
            // Txb_Link
            // 
            this.Txb_Link.DisplayName = null;
            this.Txb_Link.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Link.FontColor = System.Drawing.Color.Black;
            this.Txb_Link.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Link.Hint = null;
            this.Txb_Link.Location = new System.Drawing.Point(14, 41);
            this.Txb_Link.MaxTextLength = 0;
            this.Txb_Link.Name = "Txb_Link";
            this.Txb_Link.Size = new System.Drawing.Size(463, 23);
            this.Txb_Link.TabIndex = 1;
            this.Txb_Link.TextS = "";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(13, 20);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(104, 17);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "第三方系统链接：";
            // 
            // OutputSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(491, 441);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "跳转设置";
            this.Name = "OutputSetting";
            this.Opacity = 1D;
            this.Text = "跳转设置";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Link;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Param_Mobile;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Param_OpenID;
        private Minetec.BaseUI.BaseControl.DZLable lab11;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Param_AppID;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Preview;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
    }
}
