namespace MineTec.CommunicationModule.ClientManage
{
    partial class ClientCard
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.Chb = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.SuspendLayout();
            // 
            // Chb
            // 
            this.Chb.BackColor = System.Drawing.Color.Transparent;
            this.Chb.CustomImg = null;
            this.Chb.DisableUserUnCheck = false;
            this.Chb.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb.IsCheck = false;
            this.Chb.IsCircle = false;
            this.Chb.IsDisable = false;
            this.Chb.Location = new System.Drawing.Point(3, 15);
            this.Chb.Name = "Chb";
            this.Chb.PlainText = "";
            this.Chb.Size = new System.Drawing.Size(21, 20);
            this.Chb.TabIndex = 0;
            this.Chb.UseInheritProperties = false;
            // 
            // ClientCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Chb);
            this.Name = "ClientCard";
            this.Size = new System.Drawing.Size(798, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZCheckbox Chb;
    }
}
