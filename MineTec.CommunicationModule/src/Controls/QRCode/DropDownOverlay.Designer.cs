using Minetec.BaseUI.BaseControl;
namespace MineTec.CommunicationModule.Controls.QRCode
{
    partial class DropDownOverlay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Sbx_Title = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Lab_Waiting = new System.Windows.Forms.Label();
            this.Pan_PagerControls = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_LastPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_NextPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_PreviousPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_FirstPage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_TotalCount = new System.Windows.Forms.Label();
            this.Lab_TotalPage = new System.Windows.Forms.Label();
            this.Lbx_Data = new System.Windows.Forms.ListBox();
            this.borderPanel1.SuspendLayout();
            this.Pan_PagerControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LastPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NextPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PreviousPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FirstPage)).BeginInit();
            this.SuspendLayout();
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.borderPanel1.Controls.Add(this.Sbx_Title);
            this.borderPanel1.Controls.Add(this.Lab_Waiting);
            this.borderPanel1.Controls.Add(this.Pan_PagerControls);
            this.borderPanel1.Controls.Add(this.Lbx_Data);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(264, 322);
            this.borderPanel1.TabIndex = 0;
            // 
            // Sbx_Title
            // 
            this.Sbx_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Sbx_Title.AutoSearch = false;
            this.Sbx_Title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Sbx_Title.BackColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Sbx_Title.Hint = null;
            this.Sbx_Title.Keyword = "";
            this.Sbx_Title.Location = new System.Drawing.Point(1, 1);
            this.Sbx_Title.Margin = new System.Windows.Forms.Padding(0);
            this.Sbx_Title.Name = "Sbx_Title";
            this.Sbx_Title.Size = new System.Drawing.Size(262, 30);
            this.Sbx_Title.TabIndex = 7;
            // 
            // Lab_Waiting
            // 
            this.Lab_Waiting.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Waiting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Waiting.Image = global::MineTec.CommunicationModule.Properties.Resources.NewLoading;
            this.Lab_Waiting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lab_Waiting.Location = new System.Drawing.Point(35, 142);
            this.Lab_Waiting.Name = "Lab_Waiting";
            this.Lab_Waiting.Size = new System.Drawing.Size(195, 50);
            this.Lab_Waiting.TabIndex = 6;
            this.Lab_Waiting.Text = "正在加载中，请稍候...";
            this.Lab_Waiting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lab_Waiting.Visible = false;
            // 
            // Pan_PagerControls
            // 
            this.Pan_PagerControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_PagerControls.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_PagerControls.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Pan_PagerControls.Controls.Add(this.Btn_LastPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_NextPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_PreviousPage);
            this.Pan_PagerControls.Controls.Add(this.Btn_FirstPage);
            this.Pan_PagerControls.Controls.Add(this.Lab_TotalCount);
            this.Pan_PagerControls.Controls.Add(this.Lab_TotalPage);
            this.Pan_PagerControls.Location = new System.Drawing.Point(1, 281);
            this.Pan_PagerControls.Name = "Pan_PagerControls";
            this.Pan_PagerControls.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_PagerControls.Size = new System.Drawing.Size(262, 40);
            this.Pan_PagerControls.TabIndex = 5;
            // 
            // Btn_LastPage
            // 
            this.Btn_LastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_LastPage.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.last_page_enable;
            this.Btn_LastPage.Img_Disabled = global::MineTec.CommunicationModule.Properties.Resources.last_page_disable;
            this.Btn_LastPage.Img_Normal = global::MineTec.CommunicationModule.Properties.Resources.last_page_enable;
            this.Btn_LastPage.Img_Over = global::MineTec.CommunicationModule.Properties.Resources.last_page_enable;
            this.Btn_LastPage.Img_Selected = null;
            this.Btn_LastPage.IsMouseHover = false;
            this.Btn_LastPage.IsSelected = false;
            this.Btn_LastPage.Location = new System.Drawing.Point(91, 10);
            this.Btn_LastPage.Name = "Btn_LastPage";
            this.Btn_LastPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_LastPage.TabIndex = 9;
            this.Btn_LastPage.TabStop = false;
            // 
            // Btn_NextPage
            // 
            this.Btn_NextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_NextPage.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.next_page_enable;
            this.Btn_NextPage.Img_Disabled = global::MineTec.CommunicationModule.Properties.Resources.next_page_disable;
            this.Btn_NextPage.Img_Normal = global::MineTec.CommunicationModule.Properties.Resources.next_page_enable;
            this.Btn_NextPage.Img_Over = global::MineTec.CommunicationModule.Properties.Resources.next_page_hover;
            this.Btn_NextPage.Img_Selected = null;
            this.Btn_NextPage.IsMouseHover = false;
            this.Btn_NextPage.IsSelected = false;
            this.Btn_NextPage.Location = new System.Drawing.Point(63, 10);
            this.Btn_NextPage.Name = "Btn_NextPage";
            this.Btn_NextPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_NextPage.TabIndex = 8;
            this.Btn_NextPage.TabStop = false;
            // 
            // Btn_PreviousPage
            // 
            this.Btn_PreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_PreviousPage.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.previous_page_enable;
            this.Btn_PreviousPage.Img_Disabled = global::MineTec.CommunicationModule.Properties.Resources.previous_page_disable;
            this.Btn_PreviousPage.Img_Normal = global::MineTec.CommunicationModule.Properties.Resources.previous_page_enable;
            this.Btn_PreviousPage.Img_Over = global::MineTec.CommunicationModule.Properties.Resources.previous_page_hover;
            this.Btn_PreviousPage.Img_Selected = null;
            this.Btn_PreviousPage.IsMouseHover = false;
            this.Btn_PreviousPage.IsSelected = false;
            this.Btn_PreviousPage.Location = new System.Drawing.Point(35, 10);
            this.Btn_PreviousPage.Name = "Btn_PreviousPage";
            this.Btn_PreviousPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_PreviousPage.TabIndex = 7;
            this.Btn_PreviousPage.TabStop = false;
            // 
            // Btn_FirstPage
            // 
            this.Btn_FirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_FirstPage.BackgroundImage = global::MineTec.CommunicationModule.Properties.Resources.first_page_enable;
            this.Btn_FirstPage.Img_Disabled = global::MineTec.CommunicationModule.Properties.Resources.first_page_disable;
            this.Btn_FirstPage.Img_Normal = global::MineTec.CommunicationModule.Properties.Resources.first_page_enable;
            this.Btn_FirstPage.Img_Over = global::MineTec.CommunicationModule.Properties.Resources.first_page_hover;
            this.Btn_FirstPage.Img_Selected = null;
            this.Btn_FirstPage.IsMouseHover = false;
            this.Btn_FirstPage.IsSelected = false;
            this.Btn_FirstPage.Location = new System.Drawing.Point(7, 10);
            this.Btn_FirstPage.Name = "Btn_FirstPage";
            this.Btn_FirstPage.Size = new System.Drawing.Size(22, 20);
            this.Btn_FirstPage.TabIndex = 6;
            this.Btn_FirstPage.TabStop = false;
            // 
            // Lab_TotalCount
            // 
            this.Lab_TotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_TotalCount.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Lab_TotalCount.Location = new System.Drawing.Point(152, 20);
            this.Lab_TotalCount.Name = "Lab_TotalCount";
            this.Lab_TotalCount.Size = new System.Drawing.Size(111, 16);
            this.Lab_TotalCount.TabIndex = 5;
            this.Lab_TotalCount.Text = "96条搜索记录";
            this.Lab_TotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_TotalPage
            // 
            this.Lab_TotalPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_TotalPage.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Lab_TotalPage.Location = new System.Drawing.Point(150, 4);
            this.Lab_TotalPage.Name = "Lab_TotalPage";
            this.Lab_TotalPage.Size = new System.Drawing.Size(113, 16);
            this.Lab_TotalPage.TabIndex = 4;
            this.Lab_TotalPage.Text = "第1/2页";
            this.Lab_TotalPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lbx_Data
            // 
            this.Lbx_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbx_Data.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Lbx_Data.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Lbx_Data.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Lbx_Data.FormattingEnabled = true;
            this.Lbx_Data.IntegralHeight = false;
            this.Lbx_Data.ItemHeight = 24;
            this.Lbx_Data.Location = new System.Drawing.Point(1, 36);
            this.Lbx_Data.Margin = new System.Windows.Forms.Padding(0);
            this.Lbx_Data.Name = "Lbx_Data";
            this.Lbx_Data.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.Lbx_Data.Size = new System.Drawing.Size(262, 241);
            this.Lbx_Data.TabIndex = 4;
            // 
            // DropDownOverlay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(264, 322);
            this.Controls.Add(this.borderPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DropDownOverlay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.borderPanel1.ResumeLayout(false);
            this.Pan_PagerControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_LastPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_NextPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_PreviousPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_FirstPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private System.Windows.Forms.ListBox Lbx_Data;
        private System.Windows.Forms.Label Lab_TotalCount;
        private System.Windows.Forms.Label Lab_TotalPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_FirstPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_LastPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_NextPage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_PreviousPage;
        private System.Windows.Forms.Label Lab_Waiting;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_PagerControls;
        private MineTec.BaseUI.BaseControl.SearchBox Sbx_Title;
    }
}
