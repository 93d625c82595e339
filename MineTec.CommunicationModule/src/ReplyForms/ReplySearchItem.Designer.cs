namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplySearchItem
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplySearchItem));
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Send = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Txb_Content = new Minetec.BaseUI.BaseControl.RichTextBoxEx();
            this.Pan_Border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).BeginInit();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.Black;
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Txb_Content);
            this.Pan_Border.Location = new System.Drawing.Point(10, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(280, 90);
            this.Pan_Border.TabIndex = 3;
            // 
            // Btn_Send
            // 
            this.Btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Send.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Send.BackgroundImage")));
            this.Btn_Send.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Send.Img_Disabled = null;
            this.Btn_Send.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Normal")));
            this.Btn_Send.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Over")));
            this.Btn_Send.Img_Selected = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Selected")));
            this.Btn_Send.IsMouseHover = false;
            this.Btn_Send.IsSelected = false;
            this.Btn_Send.Location = new System.Drawing.Point(248, 40);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(40, 40);
            this.Btn_Send.TabIndex = 1;
            this.Btn_Send.TabStop = false;
            // 
            // Txb_Content
            // 
            this.Txb_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_Content.BackColor = System.Drawing.Color.White;
            this.Txb_Content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Content.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Txb_Content.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txb_Content.Location = new System.Drawing.Point(0, 0);
            this.Txb_Content.MustHideCaret = true;
            this.Txb_Content.Name = "Txb_Content";
            this.Txb_Content.ReadOnly = true;
            this.Txb_Content.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.Txb_Content.Size = new System.Drawing.Size(280, 89);
            this.Txb_Content.TabIndex = 0;
            this.Txb_Content.TabStop = false;
            this.Txb_Content.Text = "";
            // 
            // ReplySearchItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Btn_Send);
            this.Controls.Add(this.Pan_Border);
            this.Name = "ReplySearchItem";
            this.Size = new System.Drawing.Size(300, 90);
            this.Pan_Border.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        public Minetec.BaseUI.BaseControl.DZImgButton Btn_Send;
        public Minetec.BaseUI.BaseControl.RichTextBoxEx Txb_Content;

    }
}
