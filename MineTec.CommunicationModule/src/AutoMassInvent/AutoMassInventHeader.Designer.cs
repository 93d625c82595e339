namespace MineTec.CommunicationModule.AutoMassInvent
{
    partial class AutoMassInventHeader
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
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Result = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable8 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable6 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Lab_Result);
            this.borderPanel1.Controls.Add(this.dzLable9);
            this.borderPanel1.Controls.Add(this.dzLable8);
            this.borderPanel1.Controls.Add(this.dzLable7);
            this.borderPanel1.Controls.Add(this.dzLable6);
            this.borderPanel1.Controls.Add(this.dzLable5);
            this.borderPanel1.Controls.Add(this.dzLable4);
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(888, 40);
            this.borderPanel1.TabIndex = 0;
            // 
            // Lab_Result
            // 
            this.Lab_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Result.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Result.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Result.IsRight = false;
            this.Lab_Result.Location = new System.Drawing.Point(438, 12);
            this.Lab_Result.Name = "Lab_Result";
            this.Lab_Result.Size = new System.Drawing.Size(440, 17);
            this.Lab_Result.TabIndex = 9;
            this.Lab_Result.Text = "发送状态";
            // 
            // dzLable9
            // 
            this.dzLable9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable9.AutoSize = true;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(835, 12);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(32, 17);
            this.dzLable9.TabIndex = 8;
            this.dzLable9.Text = "操作";
            // 
            // dzLable8
            // 
            this.dzLable8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable8.AutoSize = true;
            this.dzLable8.BorderColor = System.Drawing.Color.Empty;
            this.dzLable8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable8.IsRight = false;
            this.dzLable8.Location = new System.Drawing.Point(782, 12);
            this.dzLable8.Name = "dzLable8";
            this.dzLable8.Size = new System.Drawing.Size(32, 17);
            this.dzLable8.TabIndex = 7;
            this.dzLable8.Text = "状态";
            // 
            // dzLable7
            // 
            this.dzLable7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = System.Drawing.Color.Empty;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new System.Drawing.Point(709, 12);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(56, 17);
            this.dzLable7.TabIndex = 6;
            this.dzLable7.Text = "回复人数";
            // 
            // dzLable6
            // 
            this.dzLable6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable6.AutoSize = true;
            this.dzLable6.BorderColor = System.Drawing.Color.Empty;
            this.dzLable6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable6.IsRight = false;
            this.dzLable6.Location = new System.Drawing.Point(637, 12);
            this.dzLable6.Name = "dzLable6";
            this.dzLable6.Size = new System.Drawing.Size(56, 17);
            this.dzLable6.TabIndex = 5;
            this.dzLable6.Text = "发送人数";
            // 
            // dzLable5
            // 
            this.dzLable5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(561, 12);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(56, 17);
            this.dzLable5.TabIndex = 4;
            this.dzLable5.Text = "发送次数";
            // 
            // dzLable4
            // 
            this.dzLable4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(438, 12);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(32, 17);
            this.dzLable4.TabIndex = 3;
            this.dzLable4.Text = "频率";
            // 
            // dzLable3
            // 
            this.dzLable3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(281, 12);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(44, 17);
            this.dzLable3.TabIndex = 2;
            this.dzLable3.Text = "公众号";
            // 
            // dzLable2
            // 
            this.dzLable2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(62, 12);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(44, 17);
            this.dzLable2.TabIndex = 1;
            this.dzLable2.Text = "邀请语";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(4, 12);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(32, 17);
            this.dzLable1.TabIndex = 0;
            this.dzLable1.Text = "时间";
            // 
            // AutoMassInventHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.borderPanel1);
            this.Name = "AutoMassInventHeader";
            this.Size = new System.Drawing.Size(888, 40);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable dzLable6;
        private Minetec.BaseUI.BaseControl.DZLable dzLable7;
        private Minetec.BaseUI.BaseControl.DZLable dzLable8;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Result;

    }
}
