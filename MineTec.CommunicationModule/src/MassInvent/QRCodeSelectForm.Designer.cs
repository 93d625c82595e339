namespace MineTec.CommunicationModule.MassInvent
{
    partial class QRCodeSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRCodeSelectForm));
            this.pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Scroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.searchBox = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Pan_Bottom = new System.Windows.Forms.Panel();
            this.Lab_SeletedCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_LPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_PPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_NPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_FPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_Group = new System.Windows.Forms.FlowLayoutPanel();
            this.Tab_Main = new Minetec.BaseUI.BaseControl.DZTabControl();
            this.pan.SuspendLayout();
            this.Pan_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(772, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(672, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(710, 4);
            // 
            // pan
            // 
            this.pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan.BackgroundColor = System.Drawing.Color.Empty;
            this.pan.BorderColor = System.Drawing.Color.Black;
            this.pan.BorderThicknessString = "1, 1, 1, 1";
            this.pan.Controls.Add(this.Scroller);
            this.pan.Controls.Add(this.Cmb_App);
            this.pan.Controls.Add(this.searchBox);
            this.pan.Controls.Add(this.Pan_Bottom);
            this.pan.Controls.Add(this.Pan_Group);
            this.pan.Controls.Add(this.Tab_Main);
            this.pan.Location = new System.Drawing.Point(0, 26);
            this.pan.Name = "pan";
            this.pan.Padding = new System.Windows.Forms.Padding(1);
            this.pan.Size = new System.Drawing.Size(800, 584);
            this.pan.TabIndex = 6;
            // 
            // Scroller
            // 
            this.Scroller.BackColor = System.Drawing.Color.Transparent;
            this.Scroller.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroller.BorderColor = System.Drawing.Color.Black;
            this.Scroller.Content = null;
            this.Scroller.Location = new System.Drawing.Point(1, 46);
            this.Scroller.Margin = new System.Windows.Forms.Padding(0);
            this.Scroller.Name = "Scroller";
            this.Scroller.Size = new System.Drawing.Size(135, 482);
            this.Scroller.TabIndex = 0;
            // 
            // Cmb_App
            // 
            this.Cmb_App.AllowEmptySearchKeyword = false;
            this.Cmb_App.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_App.CustomDropDownButton = null;
            this.Cmb_App.CustomPopupWidth = false;
            this.Cmb_App.DataSource = null;
            this.Cmb_App.DisplayMember = null;
            this.Cmb_App.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_App.FlatAppearance.BorderSize = 0;
            this.Cmb_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_App.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_App.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_App.HideSearch = false;
            this.Cmb_App.IsExpanded = false;
            this.Cmb_App.ItemHeight = 28;
            this.Cmb_App.Location = new System.Drawing.Point(8, 9);
            this.Cmb_App.Margin = new System.Windows.Forms.Padding(0);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(125, 30);
            this.Cmb_App.TabIndex = 33;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // searchBox
            // 
            this.searchBox.AutoSearch = false;
            this.searchBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox.Hint = "";
            this.searchBox.Keyword = "";
            this.searchBox.Location = new System.Drawing.Point(605, 9);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(190, 25);
            this.searchBox.TabIndex = 3;
            // 
            // Pan_Bottom
            // 
            this.Pan_Bottom.Controls.Add(this.Lab_SeletedCount);
            this.Pan_Bottom.Controls.Add(this.Btn_OK);
            this.Pan_Bottom.Controls.Add(this.Lab_Count);
            this.Pan_Bottom.Controls.Add(this.Btn_LPage);
            this.Pan_Bottom.Controls.Add(this.Btn_PPage);
            this.Pan_Bottom.Controls.Add(this.Btn_NPage);
            this.Pan_Bottom.Controls.Add(this.Btn_FPage);
            this.Pan_Bottom.Location = new System.Drawing.Point(0, 534);
            this.Pan_Bottom.Name = "Pan_Bottom";
            this.Pan_Bottom.Size = new System.Drawing.Size(800, 45);
            this.Pan_Bottom.TabIndex = 2;
            // 
            // Lab_SeletedCount
            // 
            this.Lab_SeletedCount.AutoSize = true;
            this.Lab_SeletedCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_SeletedCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SeletedCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_SeletedCount.IsRight = false;
            this.Lab_SeletedCount.Location = new System.Drawing.Point(450, 16);
            this.Lab_SeletedCount.Name = "Lab_SeletedCount";
            this.Lab_SeletedCount.Size = new System.Drawing.Size(0, 17);
            this.Lab_SeletedCount.TabIndex = 40;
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
            this.Btn_OK.Location = new System.Drawing.Point(715, 11);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 36;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(347, 16);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(0, 17);
            this.Lab_Count.TabIndex = 35;
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_LPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.BackgroundImage")));
            this.Btn_LPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_LPage.Img_Disabled = null;
            this.Btn_LPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Normal")));
            this.Btn_LPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_LPage.Img_Over")));
            this.Btn_LPage.Img_Selected = null;
            this.Btn_LPage.IsMouseHover = false;
            this.Btn_LPage.IsSelected = false;
            this.Btn_LPage.Location = new System.Drawing.Point(287, 13);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_LPage.TabIndex = 34;
            this.Btn_LPage.TabStop = false;
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_PPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.BackgroundImage")));
            this.Btn_PPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_PPage.Img_Disabled = null;
            this.Btn_PPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Normal")));
            this.Btn_PPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_PPage.Img_Over")));
            this.Btn_PPage.Img_Selected = null;
            this.Btn_PPage.IsMouseHover = false;
            this.Btn_PPage.IsSelected = false;
            this.Btn_PPage.Location = new System.Drawing.Point(182, 13);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_PPage.TabIndex = 33;
            this.Btn_PPage.TabStop = false;
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_NPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.BackgroundImage")));
            this.Btn_NPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NPage.Img_Disabled = null;
            this.Btn_NPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Normal")));
            this.Btn_NPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_NPage.Img_Over")));
            this.Btn_NPage.Img_Selected = null;
            this.Btn_NPage.IsMouseHover = false;
            this.Btn_NPage.IsSelected = false;
            this.Btn_NPage.Location = new System.Drawing.Point(233, 13);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_NPage.TabIndex = 32;
            this.Btn_NPage.TabStop = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_FPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.BackgroundImage")));
            this.Btn_FPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_FPage.Img_Disabled = null;
            this.Btn_FPage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Normal")));
            this.Btn_FPage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_FPage.Img_Over")));
            this.Btn_FPage.Img_Selected = null;
            this.Btn_FPage.IsMouseHover = false;
            this.Btn_FPage.IsSelected = false;
            this.Btn_FPage.Location = new System.Drawing.Point(135, 13);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(40, 23);
            this.Btn_FPage.TabIndex = 31;
            this.Btn_FPage.TabStop = false;
            // 
            // Pan_Group
            // 
            this.Pan_Group.AutoSize = true;
            this.Pan_Group.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Pan_Group.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pan_Group.Location = new System.Drawing.Point(8, 46);
            this.Pan_Group.Name = "Pan_Group";
            this.Pan_Group.Size = new System.Drawing.Size(0, 0);
            this.Pan_Group.TabIndex = 1;
            // 
            // Tab_Main
            // 
            this.Tab_Main.Location = new System.Drawing.Point(140, 0);
            this.Tab_Main.Name = "Tab_Main";
            this.Tab_Main.SelectedIndex = -1;
            this.Tab_Main.SelectedTab = null;
            this.Tab_Main.ShowScrollButtons = false;
            this.Tab_Main.Size = new System.Drawing.Size(660, 532);
            this.Tab_Main.TabIndex = 0;
            this.Tab_Main.TitleWidth = 65;
            // 
            // QRCodeSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 605);
            this.Controls.Add(this.pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "QRCodeSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "QRCodeSelectForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.pan, 0);
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            this.Pan_Bottom.ResumeLayout(false);
            this.Pan_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel pan;
        private Minetec.BaseUI.BaseControl.DZScroller Scroller;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
        private MineTec.BaseUI.BaseControl.SearchBox searchBox;
        private System.Windows.Forms.Panel Pan_Bottom;
        private Minetec.BaseUI.BaseControl.DZLable Lab_SeletedCount;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_LPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_PPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_NPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_FPage;
        private System.Windows.Forms.FlowLayoutPanel Pan_Group;
        private Minetec.BaseUI.BaseControl.DZTabControl Tab_Main;
    }
}
