namespace Minetec.BaseUI.BaseControl
{
    partial class DZPageTurnner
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
            this.Txb_PageNum = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Btn_Turn = new System.Windows.Forms.LinkLabel();
            this.Lab_PageTotal = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_FPage = new System.Windows.Forms.LinkLabel();
            this.Btn_LPage = new System.Windows.Forms.LinkLabel();
            this.Btn_PPage = new System.Windows.Forms.LinkLabel();
            this.Btn_NPage = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // Btn_Turn
            // 
            this.Btn_Turn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Turn.AutoSize = true;
            this.Btn_Turn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Turn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Turn.Location = new System.Drawing.Point(219, 2);
            this.Btn_Turn.Name = "Btn_Turn";
            this.Btn_Turn.Size = new System.Drawing.Size(32, 17);
            this.Btn_Turn.TabIndex = 2;
            this.Btn_Turn.TabStop = true;
            this.Btn_Turn.Text = "跳转";
            // 
            // Lab_PageTotal
            // 
            this.Lab_PageTotal.AutoSize = true;
            this.Lab_PageTotal.BorderColor = System.Drawing.Color.Empty;
            this.Lab_PageTotal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_PageTotal.IsRight = false;
            this.Lab_PageTotal.Location = new System.Drawing.Point(156, 2);
            this.Lab_PageTotal.Name = "Lab_PageTotal";
            this.Lab_PageTotal.Size = new System.Drawing.Size(60, 17);
            this.Lab_PageTotal.TabIndex = 1;
            this.Lab_PageTotal.Text = "dzLable1";
            // 
            // Txb_PageNum
            // 
            this.Txb_PageNum.BackColor = System.Drawing.Color.Snow;
            this.Txb_PageNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_PageNum.DisplayName = null;
            this.Txb_PageNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_PageNum.FontColor = System.Drawing.Color.Black;
            this.Txb_PageNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_PageNum.Hint = null;
            this.Txb_PageNum.Location = new System.Drawing.Point(102, 3);
            this.Txb_PageNum.MaxTextLength = 0;
            this.Txb_PageNum.Name = "Txb_PageNum";
            this.Txb_PageNum.Size = new System.Drawing.Size(53, 16);
            this.Txb_PageNum.TabIndex = 0;
            this.Txb_PageNum.TextS = "";
            this.Txb_PageNum.WordWrap = false;
            // 
            // Btn_FPage
            // 
            this.Btn_FPage.AutoSize = true;
            this.Btn_FPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_FPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_FPage.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_FPage.Location = new System.Drawing.Point(3, 2);
            this.Btn_FPage.Name = "Btn_FPage";
            this.Btn_FPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_FPage.TabIndex = 3;
            this.Btn_FPage.TabStop = true;
            this.Btn_FPage.Text = "首页";
            // 
            // Btn_LPage
            // 
            this.Btn_LPage.AutoSize = true;
            this.Btn_LPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_LPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_LPage.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_LPage.Location = new System.Drawing.Point(67, 2);
            this.Btn_LPage.Name = "Btn_LPage";
            this.Btn_LPage.Size = new System.Drawing.Size(32, 17);
            this.Btn_LPage.TabIndex = 4;
            this.Btn_LPage.TabStop = true;
            this.Btn_LPage.Text = "末页";
            // 
            // Btn_PPage
            // 
            this.Btn_PPage.AutoSize = true;
            this.Btn_PPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_PPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_PPage.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_PPage.Location = new System.Drawing.Point(32, 2);
            this.Btn_PPage.Name = "Btn_PPage";
            this.Btn_PPage.Size = new System.Drawing.Size(17, 17);
            this.Btn_PPage.TabIndex = 5;
            this.Btn_PPage.TabStop = true;
            this.Btn_PPage.Text = "<";
            // 
            // Btn_NPage
            // 
            this.Btn_NPage.AutoSize = true;
            this.Btn_NPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_NPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Btn_NPage.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_NPage.Location = new System.Drawing.Point(49, 2);
            this.Btn_NPage.Name = "Btn_NPage";
            this.Btn_NPage.Size = new System.Drawing.Size(17, 17);
            this.Btn_NPage.TabIndex = 6;
            this.Btn_NPage.TabStop = true;
            this.Btn_NPage.Text = ">";
            // 
            // DZPageTurnner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Btn_NPage);
            this.Controls.Add(this.Btn_PPage);
            this.Controls.Add(this.Btn_LPage);
            this.Controls.Add(this.Btn_FPage);
            this.Controls.Add(this.Btn_Turn);
            this.Controls.Add(this.Lab_PageTotal);
            this.Controls.Add(this.Txb_PageNum);
            this.Name = "DZPageTurnner";
            this.Size = new System.Drawing.Size(254, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DZTextBox Txb_PageNum;
        private DZLable Lab_PageTotal;
        public System.Windows.Forms.LinkLabel Btn_Turn;
        private System.Windows.Forms.LinkLabel Btn_FPage;
        private System.Windows.Forms.LinkLabel Btn_LPage;
        private System.Windows.Forms.LinkLabel Btn_PPage;
        private System.Windows.Forms.LinkLabel Btn_NPage;
    }
}
