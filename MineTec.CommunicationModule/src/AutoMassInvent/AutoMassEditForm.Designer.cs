namespace MineTec.CommunicationModule.AutoMassInvent
{
    partial class AutoMassEditForm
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
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Msg_Content = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lab_1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Time_Min = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.Time_Hour = new Minetec.BaseUI.BaseControl.DZNumericPicker();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(332, 7);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(232, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(270, 4);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.dzLable5);
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.Btn_OK);
            this.borderPanel1.Controls.Add(this.Msg_Content);
            this.borderPanel1.Controls.Add(this.Cmb_App);
            this.borderPanel1.Controls.Add(this.dzLable13);
            this.borderPanel1.Controls.Add(this.dzLable4);
            this.borderPanel1.Controls.Add(this.flowLayoutPanel1);
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.Time_Min);
            this.borderPanel1.Controls.Add(this.Time_Hour);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.borderPanel1.Location = new System.Drawing.Point(0, 30);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(360, 525);
            this.borderPanel1.TabIndex = 5;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(16, 292);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(51, 17);
            this.dzLable5.TabIndex = 33;
            this.dzLable5.Text = "邀请语 :";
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
            this.Btn_Cancel.Location = new System.Drawing.Point(275, 484);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 32;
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
            this.Btn_OK.Location = new System.Drawing.Point(199, 484);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 31;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Msg_Content
            // 
            this.Msg_Content.AppID = null;
            this.Msg_Content.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Msg_Content.CanSendFile = false;
            this.Msg_Content.CellBtnMargin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Msg_Content.ClientID = null;
            this.Msg_Content.EnableCapture = true;
            this.Msg_Content.HtmlText = "";
            this.Msg_Content.IsShowTemplate = true;
            this.Msg_Content.IsSingleMaterial = false;
            this.Msg_Content.IsSmallAppMode = false;
            this.Msg_Content.IsTeamwork = false;
            this.Msg_Content.IsTemplateOnly = false;
            this.Msg_Content.Location = new System.Drawing.Point(16, 288);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(329, 178);
            this.Msg_Content.TabIndex = 9;
            // 
            // Cmb_App
            // 
            this.Cmb_App.AllowEmptySearchKeyword = false;
            this.Cmb_App.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_App.CustomDropDownButton = null;
            this.Cmb_App.CustomPopupWidth = false;
            this.Cmb_App.DataSource = null;
            this.Cmb_App.DisplayMember = null;
            this.Cmb_App.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_App.FlatAppearance.BorderSize = 0;
            this.Cmb_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_App.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_App.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_App.IsExpanded = false;
            this.Cmb_App.ItemHeight = 28;
            this.Cmb_App.Location = new System.Drawing.Point(16, 239);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(180, 30);
            this.Cmb_App.TabIndex = 8;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // dzLable13
            // 
            this.dzLable13.AutoSize = true;
            this.dzLable13.BorderColor = System.Drawing.Color.Empty;
            this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.dzLable13.IsRight = false;
            this.dzLable13.Location = new System.Drawing.Point(16, 214);
            this.dzLable13.Name = "dzLable13";
            this.dzLable13.Size = new System.Drawing.Size(75, 17);
            this.dzLable13.TabIndex = 7;
            this.dzLable13.Text = "发送公众号 :";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(16, 99);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(63, 17);
            this.dzLable4.TabIndex = 6;
            this.dzLable4.Text = "发送频率 :";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.Lab_1);
            this.flowLayoutPanel1.Controls.Add(this.Lab_2);
            this.flowLayoutPanel1.Controls.Add(this.Lab_3);
            this.flowLayoutPanel1.Controls.Add(this.Lab_4);
            this.flowLayoutPanel1.Controls.Add(this.Lab_5);
            this.flowLayoutPanel1.Controls.Add(this.Lab_6);
            this.flowLayoutPanel1.Controls.Add(this.Lab_7);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(16, 124);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(335, 79);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // Lab_1
            // 
            this.Lab_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_1.BorderColor = System.Drawing.Color.Empty;
            this.Lab_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_1.IsRight = false;
            this.Lab_1.Location = new System.Drawing.Point(3, 0);
            this.Lab_1.Name = "Lab_1";
            this.Lab_1.Size = new System.Drawing.Size(77, 29);
            this.Lab_1.TabIndex = 0;
            this.Lab_1.Text = "每周一";
            this.Lab_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_2
            // 
            this.Lab_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_2.BorderColor = System.Drawing.Color.Empty;
            this.Lab_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_2.IsRight = false;
            this.Lab_2.Location = new System.Drawing.Point(86, 0);
            this.Lab_2.Name = "Lab_2";
            this.Lab_2.Size = new System.Drawing.Size(77, 29);
            this.Lab_2.TabIndex = 1;
            this.Lab_2.Text = "每周二";
            this.Lab_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_3
            // 
            this.Lab_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_3.BorderColor = System.Drawing.Color.Empty;
            this.Lab_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_3.IsRight = false;
            this.Lab_3.Location = new System.Drawing.Point(169, 0);
            this.Lab_3.Name = "Lab_3";
            this.Lab_3.Size = new System.Drawing.Size(77, 29);
            this.Lab_3.TabIndex = 2;
            this.Lab_3.Text = "每周三";
            this.Lab_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_4
            // 
            this.Lab_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_4.BorderColor = System.Drawing.Color.Empty;
            this.Lab_4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_4.IsRight = false;
            this.Lab_4.Location = new System.Drawing.Point(252, 0);
            this.Lab_4.Name = "Lab_4";
            this.Lab_4.Size = new System.Drawing.Size(77, 29);
            this.Lab_4.TabIndex = 3;
            this.Lab_4.Text = "每周四";
            this.Lab_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_5
            // 
            this.Lab_5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_5.BorderColor = System.Drawing.Color.Empty;
            this.Lab_5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_5.IsRight = false;
            this.Lab_5.Location = new System.Drawing.Point(3, 34);
            this.Lab_5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.Lab_5.Name = "Lab_5";
            this.Lab_5.Size = new System.Drawing.Size(77, 29);
            this.Lab_5.TabIndex = 4;
            this.Lab_5.Text = "每周五";
            this.Lab_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_6
            // 
            this.Lab_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_6.BorderColor = System.Drawing.Color.Empty;
            this.Lab_6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_6.IsRight = false;
            this.Lab_6.Location = new System.Drawing.Point(86, 34);
            this.Lab_6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.Lab_6.Name = "Lab_6";
            this.Lab_6.Size = new System.Drawing.Size(77, 29);
            this.Lab_6.TabIndex = 5;
            this.Lab_6.Text = "每周六";
            this.Lab_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_7
            // 
            this.Lab_7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Lab_7.BorderColor = System.Drawing.Color.Empty;
            this.Lab_7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_7.IsRight = false;
            this.Lab_7.Location = new System.Drawing.Point(169, 34);
            this.Lab_7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.Lab_7.Name = "Lab_7";
            this.Lab_7.Size = new System.Drawing.Size(77, 29);
            this.Lab_7.TabIndex = 6;
            this.Lab_7.Text = "每周日";
            this.Lab_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(259, 51);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(20, 17);
            this.dzLable3.TabIndex = 4;
            this.dzLable3.Text = "分";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(124, 51);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(20, 17);
            this.dzLable2.TabIndex = 3;
            this.dzLable2.Text = "时";
            // 
            // Time_Min
            // 
            this.Time_Min.BackColor = System.Drawing.Color.Transparent;
            this.Time_Min.Location = new System.Drawing.Point(154, 46);
            this.Time_Min.Margin = new System.Windows.Forms.Padding(0);
            this.Time_Min.MaxValue = 59;
            this.Time_Min.MinValue = 0;
            this.Time_Min.Name = "Time_Min";
            this.Time_Min.Size = new System.Drawing.Size(96, 26);
            this.Time_Min.TabIndex = 2;
            this.Time_Min.Value = 0;
            // 
            // Time_Hour
            // 
            this.Time_Hour.BackColor = System.Drawing.Color.Transparent;
            this.Time_Hour.Location = new System.Drawing.Point(16, 46);
            this.Time_Hour.Margin = new System.Windows.Forms.Padding(0);
            this.Time_Hour.MaxValue = 23;
            this.Time_Hour.MinValue = 0;
            this.Time_Hour.Name = "Time_Hour";
            this.Time_Hour.Size = new System.Drawing.Size(98, 26);
            this.Time_Hour.TabIndex = 1;
            this.Time_Hour.Value = 0;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(16, 19);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(63, 17);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "发送时间 :";
            // 
            // AutoMassEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(360, 555);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "AutoMassEditForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "AutoMassEditForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Time_Hour;
        private Minetec.BaseUI.BaseControl.DZNumericPicker Time_Min;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_2;
        private Minetec.BaseUI.BaseControl.DZLable Lab_3;
        private Minetec.BaseUI.BaseControl.DZLable Lab_4;
        private Minetec.BaseUI.BaseControl.DZLable Lab_5;
        private Minetec.BaseUI.BaseControl.DZLable Lab_6;
        private Minetec.BaseUI.BaseControl.DZLable Lab_7;
        private Minetec.BaseUI.BaseControl.DZLable dzLable13;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
        private MineTec.CommunicationModule.Controls.MessageEditor Msg_Content;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
    }
}
