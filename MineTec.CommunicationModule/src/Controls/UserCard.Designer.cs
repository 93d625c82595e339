namespace MineTec.CommunicationModule.Controls
{
    partial class UserCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCard));
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Remove = new Minetec.BaseUI.BaseControl.DZImgButton();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Remove)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoEllipsis = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(60, 22);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(98, 17);
            this.Lab_Name.TabIndex = 0;
            this.Lab_Name.Text = "dzLable1";
            // 
            // Btn_Remove
            // 
            this.Btn_Remove.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Remove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Remove.BackgroundImage")));
            this.Btn_Remove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Remove.Img_Disabled = null;
            this.Btn_Remove.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Remove.Img_Normal")));
            this.Btn_Remove.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Remove.Img_Over")));
            this.Btn_Remove.Img_Selected = null;
            this.Btn_Remove.IsMouseHover = false;
            this.Btn_Remove.IsSelected = false;
            this.Btn_Remove.Location = new System.Drawing.Point(137, 3);
            this.Btn_Remove.Name = "Btn_Remove";
            this.Btn_Remove.Size = new System.Drawing.Size(20, 20);
            this.Btn_Remove.TabIndex = 1;
            this.Btn_Remove.TabStop = false;
            // 
            // UserCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.Btn_Remove);
            this.Controls.Add(this.Lab_Name);
            this.Name = "UserCard";
            this.Size = new System.Drawing.Size(160, 60);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Remove)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        public Minetec.BaseUI.BaseControl.DZImgButton Btn_Remove;
    }
}
