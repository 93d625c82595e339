namespace MineTec.CommunicationModule
{
    partial class ReasonForm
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

        private void InitializeComponent()
        {
            this.Panel_Main = new System.Windows.Forms.Panel();
            this.LabReasonCount = new Minetec.BaseUI.BaseControl.TextBoxMonitor();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Txb_Reason = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Cmb_Reason = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lab_Info = new Minetec.BaseUI.BaseControl.DZLable();
            this.Panel_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(333, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(488, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(526, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(32, 17);
            this.Lab_Title.Text = "理由";
            // 
            // Panel_Main
            // 
            this.Panel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Panel_Main.Controls.Add(this.LabReasonCount);
            this.Panel_Main.Controls.Add(this.Btn_Cancel);
            this.Panel_Main.Controls.Add(this.Btn_OK);
            this.Panel_Main.Controls.Add(this.Txb_Reason);
            this.Panel_Main.Controls.Add(this.Cmb_Reason);
            this.Panel_Main.Controls.Add(this.panel1);
            this.Panel_Main.Location = new System.Drawing.Point(0, 28);
            this.Panel_Main.Name = "Panel_Main";
            this.Panel_Main.Size = new System.Drawing.Size(360, 202);
            this.Panel_Main.TabIndex = 5;
            // 
            // LabReasonCount
            // 
            this.LabReasonCount.AutoSize = true;
            this.LabReasonCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabReasonCount.LimitInput = true;
            this.LabReasonCount.Location = new System.Drawing.Point(8, 166);
            this.LabReasonCount.Name = "LabReasonCount";
            this.LabReasonCount.Size = new System.Drawing.Size(105, 17);
            this.LabReasonCount.TabIndex = 31;
            this.LabReasonCount.Text = "textBoxMonitor1";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(277, 166);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 30;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(196, 166);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 29;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Txb_Reason
            // 
            this.Txb_Reason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Txb_Reason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Reason.DisplayName = null;
            this.Txb_Reason.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Reason.FontColor = System.Drawing.Color.Black;
            this.Txb_Reason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Reason.Hint = null;
            this.Txb_Reason.Location = new System.Drawing.Point(10, 79);
            this.Txb_Reason.MaxTextLength = 0;
            this.Txb_Reason.Multiline = true;
            this.Txb_Reason.Name = "Txb_Reason";
            this.Txb_Reason.Size = new System.Drawing.Size(338, 76);
            this.Txb_Reason.TabIndex = 2;
            this.Txb_Reason.TextS = "";
            // 
            // Cmb_Reason
            // 
            this.Cmb_Reason.AllowEmptySearchKeyword = false;
            this.Cmb_Reason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Reason.CustomDropDownButton = null;
            this.Cmb_Reason.CustomPopupWidth = false;
            this.Cmb_Reason.DataSource = null;
            this.Cmb_Reason.DisplayMember = null;
            this.Cmb_Reason.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Reason.FlatAppearance.BorderSize = 0;
            this.Cmb_Reason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Reason.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Reason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Reason.IsExpanded = false;
            this.Cmb_Reason.ItemHeight = 28;
            this.Cmb_Reason.Location = new System.Drawing.Point(10, 40);
            this.Cmb_Reason.MaxHeight = 200;
            this.Cmb_Reason.Name = "Cmb_Reason";
            this.Cmb_Reason.PopupWidth = 0;
            this.Cmb_Reason.SearchHint = "";
            this.Cmb_Reason.SearchKeyword = "";
            this.Cmb_Reason.SelectedIndex = 0;
            this.Cmb_Reason.SelectedItem = null;
            this.Cmb_Reason.Size = new System.Drawing.Size(340, 30);
            this.Cmb_Reason.TabIndex = 1;
            this.Cmb_Reason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Reason.UseExternalSearch = false;
            this.Cmb_Reason.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Lab_Info);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 31);
            this.panel1.TabIndex = 0;
            // 
            // Lab_Info
            // 
            this.Lab_Info.AutoSize = true;
            this.Lab_Info.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Info.IsRight = false;
            this.Lab_Info.Location = new System.Drawing.Point(10, 9);
            this.Lab_Info.MaximumSize = new System.Drawing.Size(258, 0);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(75, 17);
            this.Lab_Info.TabIndex = 2;
            this.Lab_Info.Text = "请选择理由 :";
            // 
            // ReasonForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(360, 230);
            this.Controls.Add(this.Panel_Main);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "ReasonForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "StateChangeForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Panel_Main, 0);
            this.Panel_Main.ResumeLayout(false);
            this.Panel_Main.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel Panel_Main;
        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Reason;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Reason;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.TextBoxMonitor LabReasonCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Info;
    }
}
