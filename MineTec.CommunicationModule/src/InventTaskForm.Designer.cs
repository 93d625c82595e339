namespace MineTec.CommunicationModule
{
    partial class InventTaskForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_LPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_NPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_FPage;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZPictureBox dzPictureBox1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_State;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Time;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private MineTec.BaseUI.BaseControl.SearchBox Searcher;
        private System.Windows.Forms.FlowLayoutPanel Fpan_List;
        private System.Windows.Forms.DateTimePicker Dtp_EndTime;
        private System.Windows.Forms.DateTimePicker Dtp_StartTime;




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

        #region 代码

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventTaskForm));
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.Dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.Searcher = new MineTec.BaseUI.BaseControl.SearchBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_Time = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Cmb_State = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzPictureBox1 = new Minetec.BaseUI.BaseControl.DZPictureBox();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_FPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Fpan_List = new System.Windows.Forms.FlowLayoutPanel();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).BeginInit();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(625, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(838, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(876, 4);
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Dtp_EndTime);
            this.Pan.Controls.Add(this.Dtp_StartTime);
            this.Pan.Controls.Add(this.Searcher);
            this.Pan.Controls.Add(this.dzLable3);
            this.Pan.Controls.Add(this.Cmb_Time);
            this.Pan.Controls.Add(this.dzLable2);
            this.Pan.Controls.Add(this.Cmb_State);
            this.Pan.Controls.Add(this.dzLable1);
            this.Pan.Controls.Add(this.dzPictureBox1);
            this.Pan.Controls.Add(this.Btn_Cancel);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.Lab_Count);
            this.Pan.Controls.Add(this.Btn_LPage);
            this.Pan.Controls.Add(this.Btn_PPage);
            this.Pan.Controls.Add(this.Btn_NPage);
            this.Pan.Controls.Add(this.Btn_FPage);
            this.Pan.Controls.Add(this.Pan_Main);
            this.Pan.Location = new System.Drawing.Point(0, 25);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(650, 475);
            this.Pan.TabIndex = 5;
            // 
            // Dtp_EndTime
            // 
            this.Dtp_EndTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_EndTime.CustomFormat = "yyyy-MM-dd";
            this.Dtp_EndTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_EndTime.Location = new System.Drawing.Point(366, 14);
            this.Dtp_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.Dtp_EndTime.Name = "Dtp_EndTime";
            this.Dtp_EndTime.Size = new System.Drawing.Size(86, 23);
            this.Dtp_EndTime.TabIndex = 53;
            // 
            // Dtp_StartTime
            // 
            this.Dtp_StartTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.CustomFormat = "yyyy-MM-dd";
            this.Dtp_StartTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_StartTime.Location = new System.Drawing.Point(248, 14);
            this.Dtp_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.Dtp_StartTime.Name = "Dtp_StartTime";
            this.Dtp_StartTime.Size = new System.Drawing.Size(93, 23);
            this.Dtp_StartTime.TabIndex = 52;
            // 
            // Searcher
            // 
            this.Searcher.AutoSearch = false;
            this.Searcher.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Searcher.Hint = "";
            this.Searcher.Keyword = "";
            this.Searcher.Location = new System.Drawing.Point(484, 12);
            this.Searcher.Name = "Searcher";
            this.Searcher.Size = new System.Drawing.Size(152, 25);
            this.Searcher.TabIndex = 51;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(344, 16);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(20, 17);
            this.dzLable3.TabIndex = 50;
            this.dzLable3.Text = "到";
            // 
            // Cmb_Time
            // 
            this.Cmb_Time.AllowEmptySearchKeyword = false;
            this.Cmb_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.CustomDropDownButton = null;
            this.Cmb_Time.CustomPopupWidth = false;
            this.Cmb_Time.DataSource = null;
            this.Cmb_Time.DisplayMember = null;
            this.Cmb_Time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Time.FlatAppearance.BorderSize = 0;
            this.Cmb_Time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Time.IsExpanded = false;
            this.Cmb_Time.ItemHeight = 28;
            this.Cmb_Time.Location = new System.Drawing.Point(153, 11);
            this.Cmb_Time.MaxHeight = 200;
            this.Cmb_Time.Name = "Cmb_Time";
            this.Cmb_Time.PopupWidth = ((uint)(0u));
            this.Cmb_Time.SearchHint = "";
            this.Cmb_Time.SearchKeyword = "";
            this.Cmb_Time.SelectedIndex = 0;
            this.Cmb_Time.SelectedItem = null;
            this.Cmb_Time.Size = new System.Drawing.Size(83, 25);
            this.Cmb_Time.TabIndex = 47;
            this.Cmb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Time.UseExternalSearch = false;
            this.Cmb_Time.UseVisualStyleBackColor = false;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(115, 16);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(32, 17);
            this.dzLable2.TabIndex = 46;
            this.dzLable2.Text = "时间";
            // 
            // Cmb_State
            // 
            this.Cmb_State.AllowEmptySearchKeyword = false;
            this.Cmb_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.CustomDropDownButton = null;
            this.Cmb_State.CustomPopupWidth = false;
            this.Cmb_State.DataSource = null;
            this.Cmb_State.DisplayMember = null;
            this.Cmb_State.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_State.FlatAppearance.BorderSize = 0;
            this.Cmb_State.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_State.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_State.IsExpanded = false;
            this.Cmb_State.ItemHeight = 28;
            this.Cmb_State.Location = new System.Drawing.Point(49, 11);
            this.Cmb_State.MaxHeight = 200;
            this.Cmb_State.Name = "Cmb_State";
            this.Cmb_State.PopupWidth = ((uint)(0u));
            this.Cmb_State.SearchHint = "";
            this.Cmb_State.SearchKeyword = "";
            this.Cmb_State.SelectedIndex = 0;
            this.Cmb_State.SelectedItem = null;
            this.Cmb_State.Size = new System.Drawing.Size(60, 25);
            this.Cmb_State.TabIndex = 45;
            this.Cmb_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_State.UseExternalSearch = false;
            this.Cmb_State.UseVisualStyleBackColor = false;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(11, 17);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(32, 17);
            this.dzLable1.TabIndex = 44;
            this.dzLable1.Text = "状态";
            // 
            // dzPictureBox1
            // 
            this.dzPictureBox1.DisplayWidth = 0;
            this.dzPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("dzPictureBox1.Image")));
            this.dzPictureBox1.IsRadio = false;
            this.dzPictureBox1.IsYuan = false;
            this.dzPictureBox1.Location = new System.Drawing.Point(10, 45);
            this.dzPictureBox1.Name = "dzPictureBox1";
            this.dzPictureBox1.Size = new System.Drawing.Size(629, 40);
            this.dzPictureBox1.TabIndex = 43;
            this.dzPictureBox1.TabStop = false;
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
            this.Btn_Cancel.Location = new System.Drawing.Point(569, 438);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 42;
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
            this.Btn_OK.Location = new System.Drawing.Point(488, 438);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 41;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(226, 435);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(0, 17);
            this.Lab_Count.TabIndex = 40;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.BackgroundImage")));
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_LPage.Img_Disabled = null;
            this.Btn_LPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Normal")));
            this.Btn_LPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Over")));
            this.Btn_LPage.Img_Selected = null;
            this.Btn_LPage.IsMouseHover = false;
            this.Btn_LPage.IsSelected = false;
            this.Btn_LPage.Location = new System.Drawing.Point(166, 432);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_LPage.TabIndex = 39;
            this.Btn_LPage.TabStop = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.BackgroundImage")));
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPage.Img_Disabled = null;
            this.Btn_PPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Normal")));
            this.Btn_PPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Over")));
            this.Btn_PPage.Img_Selected = null;
            this.Btn_PPage.IsMouseHover = false;
            this.Btn_PPage.IsSelected = false;
            this.Btn_PPage.Location = new System.Drawing.Point(61, 432);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_PPage.TabIndex = 38;
            this.Btn_PPage.TabStop = false;
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.BackgroundImage")));
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPage.Img_Disabled = null;
            this.Btn_NPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Normal")));
            this.Btn_NPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Over")));
            this.Btn_NPage.Img_Selected = null;
            this.Btn_NPage.IsMouseHover = false;
            this.Btn_NPage.IsSelected = false;
            this.Btn_NPage.Location = new System.Drawing.Point(112, 432);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_NPage.TabIndex = 37;
            this.Btn_NPage.TabStop = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.BackgroundImage")));
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_FPage.Img_Disabled = null;
            this.Btn_FPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Normal")));
            this.Btn_FPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Over")));
            this.Btn_FPage.Img_Selected = null;
            this.Btn_FPage.IsMouseHover = false;
            this.Btn_FPage.IsSelected = false;
            this.Btn_FPage.Location = new System.Drawing.Point(14, 432);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_FPage.TabIndex = 36;
            this.Btn_FPage.TabStop = false;
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.Black;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Fpan_List);
            this.Pan_Main.Location = new System.Drawing.Point(10, 85);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(630, 332);
            this.Pan_Main.TabIndex = 0;
            // 
            // Fpan_List
            // 
            this.Fpan_List.AutoSize = true;
            this.Fpan_List.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan_List.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_List.Location = new System.Drawing.Point(1, 1);
            this.Fpan_List.MaximumSize = new System.Drawing.Size(628, 330);
            this.Fpan_List.Name = "Fpan_List";
            this.Fpan_List.Size = new System.Drawing.Size(0, 0);
            this.Fpan_List.TabIndex = 0;
            // 
            // InventTaskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(650, 500);
            this.Controls.Add(this.Pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.NoMax;
            this.DZTitle = "预约邀请列表";
            this.Name = "InventTaskForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "InventTaskForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dzPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).EndInit();
            this.Pan_Main.ResumeLayout(false);
            this.Pan_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
