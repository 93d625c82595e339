namespace MineTec.CommunicationModule.AutoMassInvent
{
    partial class AutoMassInventPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.Fpan = new System.Windows.Forms.FlowLayoutPanel();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Setting = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Result = new Minetec.BaseUI.BaseControl.DZButton();
            this.AutoMassHeader = new MineTec.CommunicationModule.AutoMassInvent.AutoMassInventHeader();
            this.dzScroller1 = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Btn_Add = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_WeekDay = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_Header = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_State = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_StopAll = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_AppForResult = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.borderPanel2.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan_Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // Fpan
            // 
            this.Fpan.AutoSize = true;
            this.Fpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan.Location = new System.Drawing.Point(76, 198);
            this.Fpan.Name = "Fpan";
            this.Fpan.Size = new System.Drawing.Size(0, 0);
            this.Fpan.TabIndex = 35;
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.borderPanel2.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel2.Controls.Add(this.Btn_Setting);
            this.borderPanel2.Location = new System.Drawing.Point(99, 60);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel2.Size = new System.Drawing.Size(90, 30);
            this.borderPanel2.TabIndex = 20;
            // 
            // Btn_Setting
            // 
            this.Btn_Setting.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Setting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_Setting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Setting.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Setting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_Setting.IsSelected = false;
            this.Btn_Setting.Location = new System.Drawing.Point(0, 0);
            this.Btn_Setting.MouseHoverBackground = null;
            this.Btn_Setting.MousePressedBackground = null;
            this.Btn_Setting.Name = "Btn_Setting";
            this.Btn_Setting.Size = new System.Drawing.Size(90, 30);
            this.Btn_Setting.TabIndex = 10;
            this.Btn_Setting.TabStop = false;
            this.Btn_Setting.Text = "设置";
            this.Btn_Setting.UseVisualStyleBackColor = false;
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_Result);
            this.Pan1.Location = new System.Drawing.Point(10, 60);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(90, 30);
            this.Pan1.TabIndex = 37;
            // 
            // Btn_Result
            // 
            this.Btn_Result.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Result.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.Btn_Result.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Result.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Result.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Result.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Btn_Result.IsSelected = false;
            this.Btn_Result.Location = new System.Drawing.Point(0, 0);
            this.Btn_Result.MouseHoverBackground = null;
            this.Btn_Result.MousePressedBackground = null;
            this.Btn_Result.Name = "Btn_Result";
            this.Btn_Result.Size = new System.Drawing.Size(90, 30);
            this.Btn_Result.TabIndex = 10;
            this.Btn_Result.TabStop = false;
            this.Btn_Result.Text = "今日任务";
            this.Btn_Result.UseVisualStyleBackColor = false;
            // 
            // AutoMassHeader
            // 
            this.AutoMassHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoMassHeader.Location = new System.Drawing.Point(10, 100);
            this.AutoMassHeader.Name = "AutoMassHeader";
            this.AutoMassHeader.Size = new System.Drawing.Size(791, 40);
            this.AutoMassHeader.TabIndex = 36;
            // 
            // dzScroller1
            // 
            this.dzScroller1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzScroller1.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller1.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller1.BorderColor = System.Drawing.Color.Black;
            this.dzScroller1.Content = null;
            this.dzScroller1.Location = new System.Drawing.Point(10, 140);
            this.dzScroller1.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller1.Name = "dzScroller1";
            this.dzScroller1.Size = new System.Drawing.Size(791, 373);
            this.dzScroller1.TabIndex = 34;
            // 
            // Btn_Add
            // 
            this.Btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Add.FlatAppearance.BorderSize = 0;
            this.Btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Add.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Add.ForeColor = System.Drawing.Color.White;
            this.Btn_Add.IsSelected = false;
            this.Btn_Add.Location = new System.Drawing.Point(643, 59);
            this.Btn_Add.MouseHoverBackground = null;
            this.Btn_Add.MousePressedBackground = null;
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(158, 30);
            this.Btn_Add.TabIndex = 31;
            this.Btn_Add.TabStop = false;
            this.Btn_Add.Text = "添加自动撩粉任务";
            this.Btn_Add.UseVisualStyleBackColor = false;
            // 
            // Cmb_WeekDay
            // 
            this.Cmb_WeekDay.AllowEmptySearchKeyword = false;
            this.Cmb_WeekDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_WeekDay.CustomDropDownButton = null;
            this.Cmb_WeekDay.CustomPopupWidth = false;
            this.Cmb_WeekDay.DataSource = null;
            this.Cmb_WeekDay.DisplayMember = null;
            this.Cmb_WeekDay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_WeekDay.FlatAppearance.BorderSize = 0;
            this.Cmb_WeekDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_WeekDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_WeekDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_WeekDay.IsExpanded = false;
            this.Cmb_WeekDay.ItemHeight = 28;
            this.Cmb_WeekDay.Location = new System.Drawing.Point(379, 60);
            this.Cmb_WeekDay.MaxHeight = 200;
            this.Cmb_WeekDay.Name = "Cmb_WeekDay";
            this.Cmb_WeekDay.PopupWidth = 0;
            this.Cmb_WeekDay.SearchHint = "";
            this.Cmb_WeekDay.SearchKeyword = "";
            this.Cmb_WeekDay.SelectedIndex = 0;
            this.Cmb_WeekDay.SelectedItem = null;
            this.Cmb_WeekDay.Size = new System.Drawing.Size(121, 30);
            this.Cmb_WeekDay.TabIndex = 32;
            this.Cmb_WeekDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_WeekDay.UseExternalSearch = false;
            this.Cmb_WeekDay.UseVisualStyleBackColor = false;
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
            this.Cmb_App.Location = new System.Drawing.Point(200, 60);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(173, 30);
            this.Cmb_App.TabIndex = 31;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // Pan_Header
            // 
            this.Pan_Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.Pan_Header.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Header.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Pan_Header.BorderThicknessString = "1, 0, 0, 0";
            this.Pan_Header.Controls.Add(this.Lab_State);
            this.Pan_Header.Controls.Add(this.Btn_StopAll);
            this.Pan_Header.Controls.Add(this.Lab2);
            this.Pan_Header.Controls.Add(this.Lab1);
            this.Pan_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pan_Header.Location = new System.Drawing.Point(0, 0);
            this.Pan_Header.Name = "Pan_Header";
            this.Pan_Header.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.Pan_Header.Size = new System.Drawing.Size(815, 50);
            this.Pan_Header.TabIndex = 0;
            // 
            // Lab_State
            // 
            this.Lab_State.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_State.AutoSize = true;
            this.Lab_State.BorderColor = System.Drawing.Color.Empty;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new System.Drawing.Point(599, 18);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(107, 17);
            this.Lab_State.TabIndex = 31;
            this.Lab_State.Text = "自动撩粉启用中.....";
            // 
            // Btn_StopAll
            // 
            this.Btn_StopAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_StopAll.BackColor = System.Drawing.Color.White;
            this.Btn_StopAll.FlatAppearance.BorderSize = 0;
            this.Btn_StopAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_StopAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_StopAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Btn_StopAll.IsSelected = false;
            this.Btn_StopAll.Location = new System.Drawing.Point(732, 14);
            this.Btn_StopAll.MouseHoverBackground = null;
            this.Btn_StopAll.MousePressedBackground = null;
            this.Btn_StopAll.Name = "Btn_StopAll";
            this.Btn_StopAll.Size = new System.Drawing.Size(70, 25);
            this.Btn_StopAll.TabIndex = 30;
            this.Btn_StopAll.TabStop = false;
            this.Btn_StopAll.Text = "停用";
            this.Btn_StopAll.UseVisualStyleBackColor = false;
            // 
            // Lab2
            // 
            this.Lab2.AutoSize = true;
            this.Lab2.BorderColor = System.Drawing.Color.Empty;
            this.Lab2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab2.IsRight = false;
            this.Lab2.Location = new System.Drawing.Point(7, 25);
            this.Lab2.Name = "Lab2";
            this.Lab2.Size = new System.Drawing.Size(310, 17);
            this.Lab2.TabIndex = 1;
            this.Lab2.Text = "系统自动给48小时内来访公众号但未说话的访客发送消息";
            // 
            // Lab1
            // 
            this.Lab1.AutoSize = true;
            this.Lab1.BorderColor = System.Drawing.Color.Empty;
            this.Lab1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab1.IsRight = false;
            this.Lab1.Location = new System.Drawing.Point(7, 7);
            this.Lab1.Name = "Lab1";
            this.Lab1.Size = new System.Drawing.Size(56, 17);
            this.Lab1.TabIndex = 0;
            this.Lab1.Text = "自动撩粉";
            // 
            // Cmb_AppForResult
            // 
            this.Cmb_AppForResult.AllowEmptySearchKeyword = false;
            this.Cmb_AppForResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Cmb_AppForResult.CustomDropDownButton = null;
            this.Cmb_AppForResult.CustomPopupWidth = false;
            this.Cmb_AppForResult.DataSource = null;
            this.Cmb_AppForResult.DisplayMember = null;
            this.Cmb_AppForResult.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_AppForResult.FlatAppearance.BorderSize = 0;
            this.Cmb_AppForResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_AppForResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_AppForResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_AppForResult.IsExpanded = false;
            this.Cmb_AppForResult.ItemHeight = 28;
            this.Cmb_AppForResult.Location = new System.Drawing.Point(200, 60);
            this.Cmb_AppForResult.MaxHeight = 200;
            this.Cmb_AppForResult.Name = "Cmb_AppForResult";
            this.Cmb_AppForResult.PopupWidth = 0;
            this.Cmb_AppForResult.SearchHint = "";
            this.Cmb_AppForResult.SearchKeyword = "";
            this.Cmb_AppForResult.SelectedIndex = 0;
            this.Cmb_AppForResult.SelectedItem = null;
            this.Cmb_AppForResult.Size = new System.Drawing.Size(173, 30);
            this.Cmb_AppForResult.TabIndex = 38;
            this.Cmb_AppForResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_AppForResult.UseExternalSearch = false;
            this.Cmb_AppForResult.UseVisualStyleBackColor = false;
            // 
            // AutoMassInventPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Cmb_AppForResult);
            this.Controls.Add(this.borderPanel2);
            this.Controls.Add(this.Pan1);
            this.Controls.Add(this.AutoMassHeader);
            this.Controls.Add(this.Fpan);
            this.Controls.Add(this.dzScroller1);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Cmb_WeekDay);
            this.Controls.Add(this.Cmb_App);
            this.Controls.Add(this.Pan_Header);
            this.Name = "AutoMassInventPanel";
            this.Size = new System.Drawing.Size(815, 528);
            this.borderPanel2.ResumeLayout(false);
            this.Pan1.ResumeLayout(false);
            this.Pan_Header.ResumeLayout(false);
            this.Pan_Header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Header;
        private Minetec.BaseUI.BaseControl.DZLable Lab1;
        private Minetec.BaseUI.BaseControl.DZLable Lab2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_StopAll;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_WeekDay;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Add;
        private AutoMassInventHeader autoMassInventHeader1;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller1;
        private System.Windows.Forms.FlowLayoutPanel Fpan;
        private AutoMassInventHeader AutoMassHeader;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Result;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Setting;
        private Minetec.BaseUI.BaseControl.DZLable Lab_State;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_AppForResult;
    }
}
