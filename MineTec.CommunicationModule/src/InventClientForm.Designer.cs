namespace MineTec.CommunicationModule
{
    partial class InventClientForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventClientForm));
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Dtp_Data = new System.Windows.Forms.DateTimePicker();
            this.Txb_Remark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Msg_Content = new MineTec.CommunicationModule.Controls.MessageEditor();
            this.Btn_SelectUser = new System.Windows.Forms.LinkLabel();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_User = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_FailReason = new Minetec.BaseUI.BaseControl.DZLable();
            this.MediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.DZScroll = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Fpan = new System.Windows.Forms.FlowLayoutPanel();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).BeginInit();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(549, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(506, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(526, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_Title.Size = new System.Drawing.Size(32, 17);
            this.Lab_Title.Text = "邀请";
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(340, 48);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(0, 17);
            this.Lab_Name.TabIndex = 6;
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.White;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.dzLable3);
            this.Pan.Controls.Add(this.dzLable2);
            this.Pan.Controls.Add(this.dzLable1);
            this.Pan.Controls.Add(this.Dtp_Data);
            this.Pan.Controls.Add(this.Txb_Remark);
            this.Pan.Controls.Add(this.Msg_Content);
            this.Pan.Controls.Add(this.Btn_SelectUser);
            this.Pan.Controls.Add(this.Btn_Cancel);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.Lab_User);
            this.Pan.Controls.Add(this.Lab_FailReason);
            this.Pan.Controls.Add(this.MediaPlayer);
            this.Pan.Location = new System.Drawing.Point(219, 27);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(351, 385);
            this.Pan.TabIndex = 10;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(12, 166);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(68, 17);
            this.dzLable3.TabIndex = 106;
            this.dzLable3.Text = "邀请内容：";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(12, 87);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(68, 17);
            this.dzLable2.TabIndex = 105;
            this.dzLable2.Text = "邀请时间：";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(12, 19);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(68, 17);
            this.dzLable1.TabIndex = 104;
            this.dzLable1.Text = "邀请主题：";
            // 
            // Dtp_Data
            // 
            this.Dtp_Data.CalendarFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_Data.CalendarForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Dtp_Data.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Dtp_Data.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dtp_Data.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_Data.Location = new System.Drawing.Point(10, 111);
            this.Dtp_Data.Name = "Dtp_Data";
            this.Dtp_Data.Size = new System.Drawing.Size(149, 23);
            this.Dtp_Data.TabIndex = 99;
            // 
            // Txb_Remark
            // 
            this.Txb_Remark.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Txb_Remark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Remark.DisplayName = null;
            this.Txb_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Remark.FontColor = System.Drawing.Color.Black;
            this.Txb_Remark.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Remark.Hint = null;
            this.Txb_Remark.Location = new System.Drawing.Point(10, 43);
            this.Txb_Remark.MaxTextLength = 0;
            this.Txb_Remark.Multiline = true;
            this.Txb_Remark.Name = "Txb_Remark";
            this.Txb_Remark.Size = new System.Drawing.Size(330, 25);
            this.Txb_Remark.TabIndex = 100;
            this.Txb_Remark.TextS = "";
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
            this.Msg_Content.Location = new System.Drawing.Point(10, 160);
            this.Msg_Content.Margin = new System.Windows.Forms.Padding(0);
            this.Msg_Content.Name = "Msg_Content";
            this.Msg_Content.Size = new System.Drawing.Size(330, 159);
            this.Msg_Content.TabIndex = 98;
            // 
            // Btn_SelectUser
            // 
            this.Btn_SelectUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_SelectUser.AutoSize = true;
            this.Btn_SelectUser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_SelectUser.LinkColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_SelectUser.Location = new System.Drawing.Point(66, 356);
            this.Btn_SelectUser.Name = "Btn_SelectUser";
            this.Btn_SelectUser.Size = new System.Drawing.Size(32, 17);
            this.Btn_SelectUser.TabIndex = 101;
            this.Btn_SelectUser.TabStop = true;
            this.Btn_SelectUser.Text = "修改";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(270, 348);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 103;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(194, 348);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 102;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_User
            // 
            this.Lab_User.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_User.AutoSize = true;
            this.Lab_User.BorderColor = System.Drawing.Color.Empty;
            this.Lab_User.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_User.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_User.IsRight = false;
            this.Lab_User.Location = new System.Drawing.Point(4, 356);
            this.Lab_User.Name = "Lab_User";
            this.Lab_User.Size = new System.Drawing.Size(68, 17);
            this.Lab_User.TabIndex = 97;
            this.Lab_User.Text = "接待客服：";
            // 
            // Lab_FailReason
            // 
            this.Lab_FailReason.AutoSize = true;
            this.Lab_FailReason.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FailReason.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FailReason.ForeColor = System.Drawing.Color.FromArgb(251, 87, 87);
            this.Lab_FailReason.IsRight = false;
            this.Lab_FailReason.Location = new System.Drawing.Point(15, 403);
            this.Lab_FailReason.Name = "Lab_FailReason";
            this.Lab_FailReason.Size = new System.Drawing.Size(0, 17);
            this.Lab_FailReason.TabIndex = 95;
            this.Lab_FailReason.Visible = false;
            // 
            // MediaPlayer
            // 
            this.MediaPlayer.Enabled = true;
            this.MediaPlayer.Location = new System.Drawing.Point(351, 4);
            this.MediaPlayer.Name = "MediaPlayer";
            this.MediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MediaPlayer.OcxState")));
            this.MediaPlayer.Size = new System.Drawing.Size(75, 23);
            this.MediaPlayer.TabIndex = 91;
            this.MediaPlayer.Visible = false;
            // 
            // DZScroll
            // 
            this.DZScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DZScroll.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.DZScroll.BackgroundColor = System.Drawing.Color.Empty;
            this.DZScroll.BorderColor = System.Drawing.Color.Black;
            this.DZScroll.Content = null;
            this.DZScroll.Location = new System.Drawing.Point(1, 0);
            this.DZScroll.Margin = new System.Windows.Forms.Padding(0);
            this.DZScroll.Name = "DZScroll";
            this.DZScroll.Size = new System.Drawing.Size(219, 385);
            this.DZScroll.TabIndex = 11;
            // 
            // Fpan
            // 
            this.Fpan.AutoSize = true;
            this.Fpan.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.Fpan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan.Location = new System.Drawing.Point(0, 66);
            this.Fpan.Margin = new System.Windows.Forms.Padding(0);
            this.Fpan.Name = "Fpan";
            this.Fpan.Size = new System.Drawing.Size(0, 0);
            this.Fpan.TabIndex = 12;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.borderPanel1.BorderThicknessString = "1, 0, 1, 0";
            this.borderPanel1.Controls.Add(this.DZScroll);
            this.borderPanel1.Location = new System.Drawing.Point(0, 27);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.borderPanel1.Size = new System.Drawing.Size(219, 385);
            this.borderPanel1.TabIndex = 13;
            // 
            // InventClientForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(570, 412);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.Fpan);
            this.Controls.Add(this.Pan);
            this.Controls.Add(this.Lab_Name);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "邀请";
            this.Name = "InventClientForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "InventClientForm";
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Name, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Controls.SetChildIndex(this.Fpan, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FailReason;
        private System.Windows.Forms.DateTimePicker Dtp_Data;
        private MineTec.CommunicationModule.Controls.MessageEditor Msg_Content;
        private Minetec.BaseUI.BaseControl.DZLable Lab_User;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Remark;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.LinkLabel Btn_SelectUser;
        private Minetec.BaseUI.BaseControl.DZScroller DZScroll;
        private System.Windows.Forms.FlowLayoutPanel Fpan;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
    }
}
