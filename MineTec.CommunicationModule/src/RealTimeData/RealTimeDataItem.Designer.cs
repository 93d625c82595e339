namespace MineTec.CommunicationModule.RealTimeData
{
    partial class RealTimeDataItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        private Minetec.BaseUI.BaseControl.DZLable Lab_DayData;
        private Minetec.BaseUI.BaseControl.DZLable Lab_DayNewData;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CurrentData;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CurrentNewData;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ExtraTitle;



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
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_DayData = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_DayNewData = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_CurrentData = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_CurrentNewData = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ExtraTitle = new Minetec.BaseUI.BaseControl.DZLable();
            this.SuspendLayout();
            // 
            // Lab_Title
            // 
            this.Lab_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Title.BackColor = System.Drawing.Color.Transparent;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(7, 12);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(126, 17);
            this.Lab_Title.TabIndex = 0;
            this.Lab_Title.Text = "公众号列表";
            // 
            // Lab_DayData
            // 
            this.Lab_DayData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_DayData.AutoSize = true;
            this.Lab_DayData.BackColor = System.Drawing.Color.Transparent;
            this.Lab_DayData.BorderColor = System.Drawing.Color.Empty;
            this.Lab_DayData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_DayData.IsRight = false;
            this.Lab_DayData.Location = new System.Drawing.Point(133, 12);
            this.Lab_DayData.Name = "Lab_DayData";
            this.Lab_DayData.Size = new System.Drawing.Size(68, 17);
            this.Lab_DayData.TabIndex = 1;
            this.Lab_DayData.Text = "今日接入量";
            // 
            // Lab_DayNewData
            // 
            this.Lab_DayNewData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_DayNewData.AutoSize = true;
            this.Lab_DayNewData.BackColor = System.Drawing.Color.Transparent;
            this.Lab_DayNewData.BorderColor = System.Drawing.Color.Empty;
            this.Lab_DayNewData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_DayNewData.IsRight = false;
            this.Lab_DayNewData.Location = new System.Drawing.Point(227, 12);
            this.Lab_DayNewData.Name = "Lab_DayNewData";
            this.Lab_DayNewData.Size = new System.Drawing.Size(80, 17);
            this.Lab_DayNewData.TabIndex = 2;
            this.Lab_DayNewData.Text = "今日新接入量";
            // 
            // Lab_CurrentData
            // 
            this.Lab_CurrentData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_CurrentData.AutoSize = true;
            this.Lab_CurrentData.BackColor = System.Drawing.Color.Transparent;
            this.Lab_CurrentData.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CurrentData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CurrentData.IsRight = false;
            this.Lab_CurrentData.Location = new System.Drawing.Point(327, 12);
            this.Lab_CurrentData.Name = "Lab_CurrentData";
            this.Lab_CurrentData.Size = new System.Drawing.Size(68, 17);
            this.Lab_CurrentData.TabIndex = 3;
            this.Lab_CurrentData.Text = "当前接入量";
            // 
            // Lab_CurrentNewData
            // 
            this.Lab_CurrentNewData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_CurrentNewData.AutoSize = true;
            this.Lab_CurrentNewData.BackColor = System.Drawing.Color.Transparent;
            this.Lab_CurrentNewData.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CurrentNewData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CurrentNewData.IsRight = false;
            this.Lab_CurrentNewData.Location = new System.Drawing.Point(414, 12);
            this.Lab_CurrentNewData.Name = "Lab_CurrentNewData";
            this.Lab_CurrentNewData.Size = new System.Drawing.Size(80, 17);
            this.Lab_CurrentNewData.TabIndex = 4;
            this.Lab_CurrentNewData.Text = "当前新接入量";
            // 
            // Lab_ExtraTitle
            // 
            this.Lab_ExtraTitle.AutoSize = true;
            this.Lab_ExtraTitle.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ExtraTitle.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Lab_ExtraTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_ExtraTitle.IsRight = false;
            this.Lab_ExtraTitle.Location = new System.Drawing.Point(7, 21);
            this.Lab_ExtraTitle.Name = "Lab_ExtraTitle";
            this.Lab_ExtraTitle.Size = new System.Drawing.Size(54, 16);
            this.Lab_ExtraTitle.TabIndex = 5;
            this.Lab_ExtraTitle.Text = "dzLable1";
            this.Lab_ExtraTitle.Visible = false;
            // 
            // RealTimeDataItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Lab_ExtraTitle);
            this.Controls.Add(this.Lab_CurrentNewData);
            this.Controls.Add(this.Lab_CurrentData);
            this.Controls.Add(this.Lab_DayNewData);
            this.Controls.Add(this.Lab_DayData);
            this.Controls.Add(this.Lab_Title);
            this.Name = "RealTimeDataItem";
            this.Size = new System.Drawing.Size(500, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
