namespace MineTec.CommunicationModule.Controls
{
    partial class MessageEditor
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
            RTxb_ChatInput.Kill();
            PlayerForm.PlayStopped -= PlayerForm_PlayStopped;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageEditor));
            this.Btn_RecordVoice = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_SelectArticle = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_SelectFace = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_SelectImage = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_CaptureScreen = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.ButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Template = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Link = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Reply = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.EditorBorder = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.RTxb_ChatInput = new HtmlTextBox();
            this.Btn_IsShowUserNameAndPhoto = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_TeamMessage = new Minetec.BaseUI.BaseControl.DZButton();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_RecordVoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectArticle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_CaptureScreen)).BeginInit();
            this.ButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Template)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Reply)).BeginInit();
            this.EditorBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_RecordVoice
            // 
            this.Btn_RecordVoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_RecordVoice.BackgroundImage")));
            this.Btn_RecordVoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_RecordVoice.Img_Disabled = null;
            this.Btn_RecordVoice.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_RecordVoice.Img_Normal")));
            this.Btn_RecordVoice.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_RecordVoice.Img_Over")));
            this.Btn_RecordVoice.Img_Selected = null;
            this.Btn_RecordVoice.IsMouseHover = false;
            this.Btn_RecordVoice.IsSelected = false;
            this.Btn_RecordVoice.Location = new System.Drawing.Point(130, 0);
            this.Btn_RecordVoice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_RecordVoice.Name = "Btn_RecordVoice";
            this.Btn_RecordVoice.Size = new System.Drawing.Size(18, 18);
            this.Btn_RecordVoice.TabIndex = 94;
            this.Btn_RecordVoice.TabStop = false;
            // 
            // Btn_SelectArticle
            // 
            this.Btn_SelectArticle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_SelectArticle.BackgroundImage")));
            this.Btn_SelectArticle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_SelectArticle.Img_Disabled = null;
            this.Btn_SelectArticle.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_SelectArticle.Img_Normal")));
            this.Btn_SelectArticle.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_SelectArticle.Img_Over")));
            this.Btn_SelectArticle.Img_Selected = null;
            this.Btn_SelectArticle.IsMouseHover = false;
            this.Btn_SelectArticle.IsSelected = false;
            this.Btn_SelectArticle.Location = new System.Drawing.Point(78, 0);
            this.Btn_SelectArticle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_SelectArticle.Name = "Btn_SelectArticle";
            this.Btn_SelectArticle.Size = new System.Drawing.Size(18, 18);
            this.Btn_SelectArticle.TabIndex = 93;
            this.Btn_SelectArticle.TabStop = false;
            // 
            // Btn_SelectFace
            // 
            this.Btn_SelectFace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_SelectFace.BackgroundImage")));
            this.Btn_SelectFace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_SelectFace.Img_Disabled = null;
            this.Btn_SelectFace.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_SelectFace.Img_Normal")));
            this.Btn_SelectFace.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_SelectFace.Img_Over")));
            this.Btn_SelectFace.Img_Selected = null;
            this.Btn_SelectFace.IsMouseHover = false;
            this.Btn_SelectFace.IsSelected = false;
            this.Btn_SelectFace.Location = new System.Drawing.Point(52, 0);
            this.Btn_SelectFace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_SelectFace.Name = "Btn_SelectFace";
            this.Btn_SelectFace.Size = new System.Drawing.Size(18, 18);
            this.Btn_SelectFace.TabIndex = 92;
            this.Btn_SelectFace.TabStop = false;
            // 
            // Btn_SelectImage
            // 
            this.Btn_SelectImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_SelectImage.BackgroundImage")));
            this.Btn_SelectImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_SelectImage.Img_Disabled = null;
            this.Btn_SelectImage.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_SelectImage.Img_Normal")));
            this.Btn_SelectImage.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_SelectImage.Img_Over")));
            this.Btn_SelectImage.Img_Selected = null;
            this.Btn_SelectImage.IsMouseHover = false;
            this.Btn_SelectImage.IsSelected = false;
            this.Btn_SelectImage.Location = new System.Drawing.Point(0, 0);
            this.Btn_SelectImage.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Btn_SelectImage.Name = "Btn_SelectImage";
            this.Btn_SelectImage.Size = new System.Drawing.Size(18, 18);
            this.Btn_SelectImage.TabIndex = 91;
            this.Btn_SelectImage.TabStop = false;
            // 
            // Btn_CaptureScreen
            // 
            this.Btn_CaptureScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_CaptureScreen.BackgroundImage")));
            this.Btn_CaptureScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_CaptureScreen.Img_Disabled = null;
            this.Btn_CaptureScreen.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_CaptureScreen.Img_Normal")));
            this.Btn_CaptureScreen.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_CaptureScreen.Img_Over")));
            this.Btn_CaptureScreen.Img_Selected = null;
            this.Btn_CaptureScreen.IsMouseHover = false;
            this.Btn_CaptureScreen.IsSelected = false;
            this.Btn_CaptureScreen.Location = new System.Drawing.Point(26, 0);
            this.Btn_CaptureScreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_CaptureScreen.Name = "Btn_CaptureScreen";
            this.Btn_CaptureScreen.Size = new System.Drawing.Size(18, 18);
            this.Btn_CaptureScreen.TabIndex = 95;
            this.Btn_CaptureScreen.TabStop = false;
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.Btn_SelectImage);
            this.ButtonsPanel.Controls.Add(this.Btn_CaptureScreen);
            this.ButtonsPanel.Controls.Add(this.Btn_SelectFace);
            this.ButtonsPanel.Controls.Add(this.Btn_SelectArticle);
            this.ButtonsPanel.Controls.Add(this.Btn_Template);
            this.ButtonsPanel.Controls.Add(this.Btn_RecordVoice);
            this.ButtonsPanel.Controls.Add(this.Btn_Link);
            this.ButtonsPanel.Controls.Add(this.Btn_Reply);
            this.ButtonsPanel.Location = new System.Drawing.Point(15, 6);
            this.ButtonsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(210, 18);
            this.ButtonsPanel.TabIndex = 96;
            // 
            // Btn_Template
            // 
            this.Btn_Template.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Template.BackgroundImage")));
            this.Btn_Template.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Template.Img_Disabled = null;
            this.Btn_Template.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Template.Img_Normal")));
            this.Btn_Template.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Template.Img_Over")));
            this.Btn_Template.Img_Selected = null;
            this.Btn_Template.IsMouseHover = false;
            this.Btn_Template.IsSelected = false;
            this.Btn_Template.Location = new System.Drawing.Point(104, 0);
            this.Btn_Template.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_Template.Name = "Btn_Template";
            this.Btn_Template.Size = new System.Drawing.Size(18, 18);
            this.Btn_Template.TabIndex = 96;
            this.Btn_Template.TabStop = false;
            // 
            // Btn_Link
            // 
            this.Btn_Link.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Link.BackgroundImage")));
            this.Btn_Link.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Link.Img_Disabled = null;
            this.Btn_Link.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Link.Img_Normal")));
            this.Btn_Link.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Link.Img_Over")));
            this.Btn_Link.Img_Selected = null;
            this.Btn_Link.IsMouseHover = false;
            this.Btn_Link.IsSelected = false;
            this.Btn_Link.Location = new System.Drawing.Point(156, 0);
            this.Btn_Link.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_Link.Name = "Btn_Link";
            this.Btn_Link.Size = new System.Drawing.Size(18, 18);
            this.Btn_Link.TabIndex = 97;
            this.Btn_Link.TabStop = false;
            // 
            // Btn_Reply
            // 
            this.Btn_Reply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Reply.BackgroundImage")));
            this.Btn_Reply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Reply.Img_Disabled = null;
            this.Btn_Reply.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Reply.Img_Normal")));
            this.Btn_Reply.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Reply.Img_Over")));
            this.Btn_Reply.Img_Selected = null;
            this.Btn_Reply.IsMouseHover = false;
            this.Btn_Reply.IsSelected = false;
            this.Btn_Reply.Location = new System.Drawing.Point(182, 0);
            this.Btn_Reply.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_Reply.Name = "Btn_Reply";
            this.Btn_Reply.Size = new System.Drawing.Size(0, 18);
            this.Btn_Reply.TabIndex = 98;
            this.Btn_Reply.TabStop = false;
            this.Btn_Reply.Visible = false;
            // 
            // EditorBorder
            // 
            this.EditorBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditorBorder.BackgroundColor = System.Drawing.Color.Empty;
            this.EditorBorder.BorderColor = System.Drawing.Color.Black;
            this.EditorBorder.BorderThicknessString = "0, 0, 0, 0";
            this.EditorBorder.Controls.Add(this.RTxb_ChatInput);
            this.EditorBorder.Location = new System.Drawing.Point(0, 30);
            this.EditorBorder.Name = "EditorBorder";
            this.EditorBorder.Size = new System.Drawing.Size(525, 148);
            this.EditorBorder.TabIndex = 97;
            // 
            // RTxb_ChatInput
            // 
            this.RTxb_ChatInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTxb_ChatInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RTxb_ChatInput.HtmlText = "";
            this.RTxb_ChatInput.Location = new System.Drawing.Point(0, 0);
            this.RTxb_ChatInput.Name = "RTxb_ChatInput";
            this.RTxb_ChatInput.Size = new System.Drawing.Size(525, 148);
            this.RTxb_ChatInput.TabIndex = 17;
            this.RTxb_ChatInput.Tag = "";
            // 
            // Btn_IsShowUserNameAndPhoto
            // 
            this.Btn_IsShowUserNameAndPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_IsShowUserNameAndPhoto.BackColor = System.Drawing.Color.Transparent;
            this.Btn_IsShowUserNameAndPhoto.FlatAppearance.BorderSize = 0;
            this.Btn_IsShowUserNameAndPhoto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Btn_IsShowUserNameAndPhoto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btn_IsShowUserNameAndPhoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_IsShowUserNameAndPhoto.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_IsShowUserNameAndPhoto.Image = global::MineTec.CommunicationModule.Properties.Resources.showNameAndPhoto_light;
            this.Btn_IsShowUserNameAndPhoto.IsSelected = false;
            this.Btn_IsShowUserNameAndPhoto.Location = new System.Drawing.Point(497, 4);
            this.Btn_IsShowUserNameAndPhoto.MouseHoverBackground = null;
            this.Btn_IsShowUserNameAndPhoto.MousePressedBackground = null;
            this.Btn_IsShowUserNameAndPhoto.Name = "Btn_IsShowUserNameAndPhoto";
            this.Btn_IsShowUserNameAndPhoto.Size = new System.Drawing.Size(20, 20);
            this.Btn_IsShowUserNameAndPhoto.TabIndex = 99;
            this.Btn_IsShowUserNameAndPhoto.TabStop = false;
            this.Btn_IsShowUserNameAndPhoto.UseVisualStyleBackColor = false;
            // 
            // Btn_TeamMessage
            // 
            this.Btn_TeamMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_TeamMessage.BackColor = System.Drawing.Color.Transparent;
            this.Btn_TeamMessage.FlatAppearance.BorderSize = 0;
            this.Btn_TeamMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Btn_TeamMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btn_TeamMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_TeamMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_TeamMessage.Image = global::MineTec.CommunicationModule.Properties.Resources.teamMessage_light;
            this.Btn_TeamMessage.IsSelected = false;
            this.Btn_TeamMessage.Location = new System.Drawing.Point(466, 4);
            this.Btn_TeamMessage.MouseHoverBackground = null;
            this.Btn_TeamMessage.MousePressedBackground = null;
            this.Btn_TeamMessage.Name = "Btn_TeamMessage";
            this.Btn_TeamMessage.Size = new System.Drawing.Size(20, 20);
            this.Btn_TeamMessage.TabIndex = 100;
            this.Btn_TeamMessage.TabStop = false;
            this.Btn_TeamMessage.UseVisualStyleBackColor = false;
            // 
            // MessageEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Btn_TeamMessage);
            this.Controls.Add(this.Btn_IsShowUserNameAndPhoto);
            this.Controls.Add(this.EditorBorder);
            this.Controls.Add(this.ButtonsPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MessageEditor";
            this.Size = new System.Drawing.Size(525, 178);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_RecordVoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectArticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_SelectImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_CaptureScreen)).EndInit();
            this.ButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Template)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Link)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Reply)).EndInit();
            this.EditorBorder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZImgButton Btn_RecordVoice;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_SelectArticle;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_SelectFace;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_SelectImage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_CaptureScreen;
        private System.Windows.Forms.FlowLayoutPanel ButtonsPanel;
        private HtmlTextBox RTxb_ChatInput;
        public Minetec.BaseUI.BaseControl.BorderPanel EditorBorder;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Template;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Link;
        private Minetec.BaseUI.BaseControl.DZButton Btn_IsShowUserNameAndPhoto;
        private Minetec.BaseUI.BaseControl.DZButton Btn_TeamMessage;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Reply;
    }
}
