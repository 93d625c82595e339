using System.Drawing;

namespace MineTec.CommunicationModule {
    partial class MassSendingCreationForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Stat = new System.Windows.Forms.Label();
            this.Btn_DeselectAll = new System.Windows.Forms.LinkLabel();
            this.Btn_SelectAll = new System.Windows.Forms.LinkLabel();
            this.Dgv_Apps = new System.Windows.Forms.DataGridView();
            this.AppCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AppIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuestCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_PreviousStep = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Create = new Minetec.BaseUI.BaseControl.DZButton();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Apps)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Lab_Title
            // 
            this.Lab_Title.Location = new System.Drawing.Point(4, 2);
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "批量邀请条件";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundColor = System.Drawing.Color.Empty;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.panel1.BorderThicknessString = "1, 0, 1, 1";
            this.panel1.Controls.Add(this.Lab_Stat);
            this.panel1.Controls.Add(this.Btn_DeselectAll);
            this.panel1.Controls.Add(this.Btn_SelectAll);
            this.panel1.Controls.Add(this.Dgv_Apps);
            this.panel1.Controls.Add(this.Btn_PreviousStep);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_Create);
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel1.Size = new System.Drawing.Size(500, 320);
            this.panel1.TabIndex = 5;
            // 
            // Lab_Stat
            // 
            this.Lab_Stat.AutoSize = true;
            this.Lab_Stat.Location = new System.Drawing.Point(10, 294);
            this.Lab_Stat.Name = "Lab_Stat";
            this.Lab_Stat.Size = new System.Drawing.Size(11, 17);
            this.Lab_Stat.TabIndex = 28;
            this.Lab_Stat.Text = ".";
            // 
            // Btn_DeselectAll
            // 
            this.Btn_DeselectAll.AutoSize = true;
            this.Btn_DeselectAll.Location = new System.Drawing.Point(48, 275);
            this.Btn_DeselectAll.Name = "Btn_DeselectAll";
            this.Btn_DeselectAll.Size = new System.Drawing.Size(44, 17);
            this.Btn_DeselectAll.TabIndex = 27;
            this.Btn_DeselectAll.TabStop = true;
            this.Btn_DeselectAll.Text = "全不选";
            // 
            // Btn_SelectAll
            // 
            this.Btn_SelectAll.AutoSize = true;
            this.Btn_SelectAll.Location = new System.Drawing.Point(10, 275);
            this.Btn_SelectAll.Name = "Btn_SelectAll";
            this.Btn_SelectAll.Size = new System.Drawing.Size(32, 17);
            this.Btn_SelectAll.TabIndex = 26;
            this.Btn_SelectAll.TabStop = true;
            this.Btn_SelectAll.Text = "全选";
            // 
            // Dgv_Apps
            // 
            this.Dgv_Apps.AllowUserToAddRows = false;
            this.Dgv_Apps.AllowUserToDeleteRows = false;
            this.Dgv_Apps.AllowUserToResizeColumns = false;
            this.Dgv_Apps.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 244, 249);
            this.Dgv_Apps.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_Apps.BackgroundColor = System.Drawing.Color.White;
            this.Dgv_Apps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dgv_Apps.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.Dgv_Apps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 234, 250);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Apps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_Apps.ColumnHeadersHeight = 30;
            this.Dgv_Apps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_Apps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AppCheckColumn,
            this.AppIdColumn,
            this.AppNameColumn,
            this.GuestCountColumn,
            this.StatusColumn});
            this.Dgv_Apps.Dock = System.Windows.Forms.DockStyle.Top;
            this.Dgv_Apps.GridColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.Dgv_Apps.Location = new System.Drawing.Point(1, 0);
            this.Dgv_Apps.Margin = new System.Windows.Forms.Padding(0);
            this.Dgv_Apps.MultiSelect = false;
            this.Dgv_Apps.Name = "Dgv_Apps";
            this.Dgv_Apps.RowHeadersVisible = false;
            this.Dgv_Apps.RowTemplate.Height = 28;
            this.Dgv_Apps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Apps.Size = new System.Drawing.Size(498, 266);
            this.Dgv_Apps.TabIndex = 25;
            // 
            // AppCheckColumn
            // 
            this.AppCheckColumn.DataPropertyName = "Checked";
            this.AppCheckColumn.FalseValue = "False";
            this.AppCheckColumn.HeaderText = "选择";
            this.AppCheckColumn.Name = "AppCheckColumn";
            this.AppCheckColumn.TrueValue = "True";
            // 
            // AppIdColumn
            // 
            this.AppIdColumn.DataPropertyName = "AppID";
            this.AppIdColumn.HeaderText = "AppId";
            this.AppIdColumn.Name = "AppIdColumn";
            this.AppIdColumn.Visible = false;
            // 
            // AppNameColumn
            // 
            this.AppNameColumn.DataPropertyName = "AppName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.AppNameColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.AppNameColumn.HeaderText = "公众号";
            this.AppNameColumn.Name = "AppNameColumn";
            this.AppNameColumn.ReadOnly = true;
            this.AppNameColumn.Width = 140;
            // 
            // GuestCountColumn
            // 
            this.GuestCountColumn.DataPropertyName = "GuestTotalCount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GuestCountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.GuestCountColumn.HeaderText = "预计发送人数";
            this.GuestCountColumn.Name = "GuestCountColumn";
            this.GuestCountColumn.ReadOnly = true;
            // 
            // StatusColumn
            // 
            this.StatusColumn.DataPropertyName = "Status";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StatusColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.StatusColumn.HeaderText = "状态";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            // 
            // Btn_PreviousStep
            // 
            this.Btn_PreviousStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_PreviousStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_PreviousStep.FlatAppearance.BorderSize = 0;
            this.Btn_PreviousStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_PreviousStep.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_PreviousStep.ForeColor = System.Drawing.Color.White;
            this.Btn_PreviousStep.IsSelected = false;
            this.Btn_PreviousStep.Location = new System.Drawing.Point(224, 278);
            this.Btn_PreviousStep.MouseHoverBackground = null;
            this.Btn_PreviousStep.MousePressedBackground = null;
            this.Btn_PreviousStep.Name = "Btn_PreviousStep";
            this.Btn_PreviousStep.Size = new System.Drawing.Size(82, 30);
            this.Btn_PreviousStep.TabIndex = 24;
            this.Btn_PreviousStep.TabStop = false;
            this.Btn_PreviousStep.Text = "上一步";
            this.Btn_PreviousStep.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(400, 278);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(82, 30);
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_Create
            // 
            this.Btn_Create.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Create.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(141)))), ((int)(((byte)(239)))));
            this.Btn_Create.FlatAppearance.BorderSize = 0;
            this.Btn_Create.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Create.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.Btn_Create.ForeColor = System.Drawing.Color.White;
            this.Btn_Create.IsSelected = false;
            this.Btn_Create.Location = new System.Drawing.Point(312, 278);
            this.Btn_Create.MouseHoverBackground = null;
            this.Btn_Create.MousePressedBackground = null;
            this.Btn_Create.Name = "Btn_Create";
            this.Btn_Create.Size = new System.Drawing.Size(82, 30);
            this.Btn_Create.TabIndex = 22;
            this.Btn_Create.TabStop = false;
            this.Btn_Create.Text = "创建";
            this.Btn_Create.UseVisualStyleBackColor = false;
            // 
            // MassSendingCreationForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(62, 62, 64);
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.NoMax;
            this.DZTitle = "批量邀请条件";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MassSendingCreationForm";
            this.Opacity = 1D;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "批量邀请条件";
            this.Controls.SetChildIndex(this.Pic_Icon, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Apps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel panel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_PreviousStep;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Create;
        private System.Windows.Forms.DataGridView Dgv_Apps;
        private System.Windows.Forms.LinkLabel Btn_DeselectAll;
        private System.Windows.Forms.LinkLabel Btn_SelectAll;
        private System.Windows.Forms.Label Lab_Stat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AppCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuestCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusColumn;
    }
}
