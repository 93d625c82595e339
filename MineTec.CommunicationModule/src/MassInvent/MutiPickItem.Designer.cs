namespace MineTec.CommunicationModule.MassInvent
{
    partial class MutiPickItem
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_Text = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Tag = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Close = new Minetec.BaseUI.BaseControl.DZButton();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab_Text
            // 
            this.Lab_Text.AutoEllipsis = true;
            this.Lab_Text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.Lab_Text.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Text.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.Lab_Text.IsRight = false;
            this.Lab_Text.Location = new System.Drawing.Point(12, 1);
            this.Lab_Text.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.Lab_Text.Name = "Lab_Text";
            this.Lab_Text.Size = new System.Drawing.Size(90, 22);
            this.Lab_Text.TabIndex = 0;
            this.Lab_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Tag
            // 
            this.Lab_Tag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.Lab_Tag.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Tag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Tag.IsRight = false;
            this.Lab_Tag.Location = new System.Drawing.Point(3, 6);
            this.Lab_Tag.Name = "Lab_Tag";
            this.Lab_Tag.Size = new System.Drawing.Size(6, 10);
            this.Lab_Tag.TabIndex = 1;
          
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Close.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Close.IsSelected = false;
            this.Btn_Close.Location = new System.Drawing.Point(103, 2);
            this.Btn_Close.MouseHoverBackground = null;
            this.Btn_Close.MousePressedBackground = null;
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(15, 20);
            this.Btn_Close.TabIndex = 2;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "×";
            this.Btn_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.Btn_Close.UseVisualStyleBackColor = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Lab_Text);
            this.borderPanel1.Controls.Add(this.Lab_Tag);
            this.borderPanel1.Controls.Add(this.Btn_Close);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(120, 24);
            this.borderPanel1.TabIndex = 3;
            // 
            // MutiPickItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.borderPanel1);
            this.Name = "MutiPickItem";
            this.Size = new System.Drawing.Size(120, 24);
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZLable Lab_Text;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Tag;
        public Minetec.BaseUI.BaseControl.DZButton Btn_Close;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;

        public System.Drawing.Color TagColor { get; set; }
        private bool isShowTag;
        public bool IsShowTag
        {
            get {
                return isShowTag;
            }
            set
            {
                isShowTag = value;
                if (isShowTag)
                {
                    Lab_Text.Left = 12;
                    Lab_Text.Width = Width - 30;
                }
                else
                {
                    Lab_Text.Left = 2;
                    Lab_Text.Width = Width - 20;
                }
            }
        }

    }
}
