namespace MineTec.CommunicationModule
{
    partial class BroadcastForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer Spl;
        private MineTec.CommunicationModule.Controls.DZWebBrowser Web_ChatContent;
        private MineTec.CommunicationModule.Controls.MessageEditor MyEditor;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_SendMsg;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_CloseSession;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Top;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Out;
        private Minetec.BaseUI.BaseControl.DZButton Btn_In;
        private Minetec.BaseUI.BaseControl.DZButton Btn_All;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BroadcastForm));
            this.Spl = new System.Windows.Forms.SplitContainer();
            this.Web_ChatContent = new MineTec.CommunicationModule.Controls.DZWebBrowser();
            this.MyEditor = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Btn_SendMsg = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_CloseSession = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Pan_Top = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Btn_Out = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_In = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_All = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Spl.Panel1.SuspendLayout();
            this.Spl.Panel2.SuspendLayout();
            this.Spl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SendMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_CloseSession)).BeginInit();
            this.Pan_Top.SuspendLayout();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(433, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(471, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(509, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "广播消息";
            // 
            // Spl
            // 
            this.Spl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Spl.Location = new System.Drawing.Point(1, 1);
            this.Spl.Name = "Spl";
            this.Spl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Spl.Panel1
            // 
            this.Spl.Panel1.Controls.Add(this.Web_ChatContent);
            this.Spl.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // Spl.Panel2
            // 
            this.Spl.Panel2.Controls.Add(this.MyEditor);
            this.Spl.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Spl.Size = new System.Drawing.Size(458, 482);
            this.Spl.SplitterDistance = 329;
            this.Spl.TabIndex = 0;
            // 
            // Web_ChatContent
            // 
            this.Web_ChatContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Web_ChatContent.HtmlContent = null;
            this.Web_ChatContent.IsWebBrowserContextMenuEnabled = false;
            this.Web_ChatContent.Location = new System.Drawing.Point(-1, 0);
            this.Web_ChatContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.Web_ChatContent.Name = "Web_ChatContent";
            this.Web_ChatContent.ScriptErrorsSuppressed = true;
            this.Web_ChatContent.Size = new System.Drawing.Size(462, 329);
            this.Web_ChatContent.TabIndex = 0;
            this.Web_ChatContent.WebBrowserShortcutsEnabled = false;
            // 
            // MyEditor
            // 
            this.MyEditor.AppID = null;
            this.MyEditor.ButtonsAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.MyEditor.CanSendFile = false;
            this.MyEditor.CellBtnMargin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.MyEditor.ClientID = null;
            this.MyEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyEditor.EnableCapture = true;
            this.MyEditor.HtmlText = "";
            this.MyEditor.IsShowTemplate = false;
            this.MyEditor.IsSingleMaterial = false;
            this.MyEditor.IsSmallAppMode = false;
            this.MyEditor.IsTeamwork = false;
            this.MyEditor.IsTemplateOnly = false;
            this.MyEditor.Location = new System.Drawing.Point(0, 0);
            this.MyEditor.Margin = new System.Windows.Forms.Padding(0);
            this.MyEditor.Name = "MyEditor";
            this.MyEditor.Size = new System.Drawing.Size(458, 149);
            this.MyEditor.TabIndex = 1;
            // 
            // Btn_SendMsg
            // 
            this.Btn_SendMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SendMsg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_SendMsg.BackgroundImage")));
            this.Btn_SendMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_SendMsg.Img_Disabled = null;
            this.Btn_SendMsg.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_SendMsg.Img_Normal")));
            this.Btn_SendMsg.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_SendMsg.Img_Over")));
            this.Btn_SendMsg.Img_Selected = null;
            this.Btn_SendMsg.IsMouseHover = false;
            this.Btn_SendMsg.IsSelected = false;
            this.Btn_SendMsg.Location = new System.Drawing.Point(370, 501);
            this.Btn_SendMsg.Name = "Btn_SendMsg";
            this.Btn_SendMsg.Size = new System.Drawing.Size(76, 25);
            this.Btn_SendMsg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Btn_SendMsg.TabIndex = 81;
            this.Btn_SendMsg.TabStop = false;
            // 
            // Btn_CloseSession
            // 
            this.Btn_CloseSession.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_CloseSession.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_CloseSession.BackgroundImage")));
            this.Btn_CloseSession.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_CloseSession.Img_Disabled = null;
            this.Btn_CloseSession.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_CloseSession.Img_Normal")));
            this.Btn_CloseSession.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_CloseSession.Img_Over")));
            this.Btn_CloseSession.Img_Selected = null;
            this.Btn_CloseSession.IsMouseHover = false;
            this.Btn_CloseSession.IsSelected = false;
            this.Btn_CloseSession.Location = new System.Drawing.Point(12, 501);
            this.Btn_CloseSession.Name = "Btn_CloseSession";
            this.Btn_CloseSession.Size = new System.Drawing.Size(76, 25);
            this.Btn_CloseSession.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Btn_CloseSession.TabIndex = 80;
            this.Btn_CloseSession.TabStop = false;
            // 
            // Pan_Top
            // 
            this.Pan_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Top.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Top.BorderColor = System.Drawing.Color.Black;
            this.Pan_Top.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Top.Controls.Add(this.Cmb_App);
            this.Pan_Top.Controls.Add(this.Btn_Out);
            this.Pan_Top.Controls.Add(this.Btn_In);
            this.Pan_Top.Controls.Add(this.Btn_All);
            this.Pan_Top.Location = new System.Drawing.Point(0, 30);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Top.Size = new System.Drawing.Size(460, 28);
            this.Pan_Top.TabIndex = 1;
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
            this.Cmb_App.IsExpanded = false;
            this.Cmb_App.ItemHeight = 28;
            this.Cmb_App.Location = new System.Drawing.Point(247, 1);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(210, 28);
            this.Cmb_App.TabIndex = 3;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // Btn_Out
            // 
            this.Btn_Out.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Out.FlatAppearance.BorderSize = 0;
            this.Btn_Out.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Out.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Out.IsSelected = false;
            this.Btn_Out.Location = new System.Drawing.Point(164, 1);
            this.Btn_Out.MouseHoverBackground = null;
            this.Btn_Out.MousePressedBackground = null;
            this.Btn_Out.Name = "Btn_Out";
            this.Btn_Out.Size = new System.Drawing.Size(80, 28);
            this.Btn_Out.TabIndex = 2;
            this.Btn_Out.TabStop = false;
            this.Btn_Out.Text = "未订阅访客";
            this.Btn_Out.UseVisualStyleBackColor = false;
            // 
            // Btn_In
            // 
            this.Btn_In.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_In.FlatAppearance.BorderSize = 0;
            this.Btn_In.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_In.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_In.IsSelected = false;
            this.Btn_In.Location = new System.Drawing.Point(83, 1);
            this.Btn_In.MouseHoverBackground = null;
            this.Btn_In.MousePressedBackground = null;
            this.Btn_In.Name = "Btn_In";
            this.Btn_In.Size = new System.Drawing.Size(80, 28);
            this.Btn_In.TabIndex = 1;
            this.Btn_In.TabStop = false;
            this.Btn_In.Text = "订阅访客";
            this.Btn_In.UseVisualStyleBackColor = false;
            // 
            // Btn_All
            // 
            this.Btn_All.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_All.FlatAppearance.BorderSize = 0;
            this.Btn_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_All.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_All.IsSelected = false;
            this.Btn_All.Location = new System.Drawing.Point(2, 1);
            this.Btn_All.MouseHoverBackground = null;
            this.Btn_All.MousePressedBackground = null;
            this.Btn_All.Name = "Btn_All";
            this.Btn_All.Size = new System.Drawing.Size(80, 28);
            this.Btn_All.TabIndex = 0;
            this.Btn_All.TabStop = false;
            this.Btn_All.Text = "在线访客";
            this.Btn_All.UseVisualStyleBackColor = false;
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.Black;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this.Btn_CloseSession);
            this.Pan_Main.Controls.Add(this.Btn_SendMsg);
            this.Pan_Main.Controls.Add(this.Spl);
            this.Pan_Main.Location = new System.Drawing.Point(0, 58);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(460, 539);
            this.Pan_Main.TabIndex = 82;
            // 
            // BroadcastForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 600);
            this.Controls.Add(this.Pan_Main);
            this.Controls.Add(this.Pan_Top);
            this.DZTitle = "广播消息";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BroadcastForm";
            this.Opacity = 1D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "广播消息";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_Top, 0);
            this.Controls.SetChildIndex(this.Pan_Main, 0);
            this.Spl.Panel1.ResumeLayout(false);
            this.Spl.Panel2.ResumeLayout(false);
            this.Spl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SendMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_CloseSession)).EndInit();
            this.Pan_Top.ResumeLayout(false);
            this.Pan_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
