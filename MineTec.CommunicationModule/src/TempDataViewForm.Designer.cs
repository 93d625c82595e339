namespace MineTec.CommunicationModule
{
    partial class TempDataViewForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Minetec.BaseUI.BaseControl.DZButton Btn_App;
        private System.Windows.Forms.DataGridView DGV;
        private Minetec.BaseUI.BaseControl.DZButton Btn_User;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayData;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayNewData;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentData;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentNewData;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Refresh;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Btn_App = new Minetec.BaseUI.BaseControl.DZButton();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayNewData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentNewData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_User = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Channel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Refresh = new Minetec.BaseUI.BaseControl.DZButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(693, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(649, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(655, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.ForeColor = System.Drawing.Color.Black;
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "实时数据统计";
            // 
            // Btn_App
            // 
            this.Btn_App.BackColor = System.Drawing.Color.Silver;
            this.Btn_App.FlatAppearance.BorderSize = 0;
            this.Btn_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_App.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_App.IsSelected = false;
            this.Btn_App.Location = new System.Drawing.Point(221, 42);
            this.Btn_App.MouseHoverBackground = null;
            this.Btn_App.MousePressedBackground = null;
            this.Btn_App.Name = "Btn_App";
            this.Btn_App.Size = new System.Drawing.Size(98, 34);
            this.Btn_App.TabIndex = 5;
            this.Btn_App.TabStop = false;
            this.Btn_App.Text = "公众号统计";
            this.Btn_App.UseVisualStyleBackColor = false;
            this.Btn_App.Visible = false;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.ColumnHeadersHeight = 30;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Title,
            this.DayData,
            this.DayNewData,
            this.CurrentData,
            this.CurrentNewData});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.Location = new System.Drawing.Point(13, 82);
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV.RowTemplate.Height = 23;
            this.DGV.Size = new System.Drawing.Size(720, 414);
            this.DGV.TabIndex = 8;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "名称";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 180;
            // 
            // DayData
            // 
            this.DayData.DataPropertyName = "DayData";
            this.DayData.HeaderText = "今日接入量";
            this.DayData.Name = "DayData";
            this.DayData.ReadOnly = true;
            // 
            // DayNewData
            // 
            this.DayNewData.DataPropertyName = "DayNewData";
            this.DayNewData.HeaderText = "今日新接入量";
            this.DayNewData.Name = "DayNewData";
            this.DayNewData.ReadOnly = true;
            // 
            // CurrentData
            // 
            this.CurrentData.DataPropertyName = "CurrentData";
            this.CurrentData.HeaderText = "当前接入量";
            this.CurrentData.Name = "CurrentData";
            this.CurrentData.ReadOnly = true;
            this.CurrentData.Visible = false;
            // 
            // CurrentNewData
            // 
            this.CurrentNewData.DataPropertyName = "CurrentNewData";
            this.CurrentNewData.HeaderText = "当前新接入量";
            this.CurrentNewData.Name = "CurrentNewData";
            this.CurrentNewData.ReadOnly = true;
            this.CurrentNewData.Visible = false;
            // 
            // Btn_User
            // 
            this.Btn_User.BackColor = System.Drawing.Color.Silver;
            this.Btn_User.FlatAppearance.BorderSize = 0;
            this.Btn_User.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_User.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_User.IsSelected = false;
            this.Btn_User.Location = new System.Drawing.Point(13, 42);
            this.Btn_User.MouseHoverBackground = null;
            this.Btn_User.MousePressedBackground = null;
            this.Btn_User.Name = "Btn_User";
            this.Btn_User.Size = new System.Drawing.Size(98, 34);
            this.Btn_User.TabIndex = 9;
            this.Btn_User.TabStop = false;
            this.Btn_User.Text = "客服统计";
            this.Btn_User.UseVisualStyleBackColor = false;
            // 
            // Btn_Channel
            // 
            this.Btn_Channel.BackColor = System.Drawing.Color.Silver;
            this.Btn_Channel.FlatAppearance.BorderSize = 0;
            this.Btn_Channel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Channel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Channel.IsSelected = false;
            this.Btn_Channel.Location = new System.Drawing.Point(117, 42);
            this.Btn_Channel.MouseHoverBackground = null;
            this.Btn_Channel.MousePressedBackground = null;
            this.Btn_Channel.Name = "Btn_Channel";
            this.Btn_Channel.Size = new System.Drawing.Size(98, 34);
            this.Btn_Channel.TabIndex = 10;
            this.Btn_Channel.TabStop = false;
            this.Btn_Channel.Text = "渠道统计";
            this.Btn_Channel.UseVisualStyleBackColor = false;
            // 
            // Btn_Refresh
            // 
            this.Btn_Refresh.BackColor = System.Drawing.Color.Silver;
            this.Btn_Refresh.FlatAppearance.BorderSize = 0;
            this.Btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Refresh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Refresh.IsSelected = false;
            this.Btn_Refresh.Location = new System.Drawing.Point(635, 42);
            this.Btn_Refresh.MouseHoverBackground = null;
            this.Btn_Refresh.MousePressedBackground = null;
            this.Btn_Refresh.Name = "Btn_Refresh";
            this.Btn_Refresh.Size = new System.Drawing.Size(98, 34);
            this.Btn_Refresh.TabIndex = 11;
            this.Btn_Refresh.TabStop = false;
            this.Btn_Refresh.Text = "刷新";
            this.Btn_Refresh.UseVisualStyleBackColor = false;
            // 
            // TempDataViewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(745, 508);
            this.Controls.Add(this.Btn_Refresh);
            this.Controls.Add(this.Btn_Channel);
            this.Controls.Add(this.Btn_User);
            this.Controls.Add(this.DGV);
            this.Controls.Add(this.Btn_App);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.Normal;
            this.DZTitle = "实时数据统计";
            this.Name = "TempDataViewForm";
            this.Opacity = 1D;
            this.Text = "实时数据统计";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_App, 0);
            this.Controls.SetChildIndex(this.DGV, 0);
            this.Controls.SetChildIndex(this.Btn_User, 0);
            this.Controls.SetChildIndex(this.Btn_Channel, 0);
            this.Controls.SetChildIndex(this.Btn_Refresh, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
