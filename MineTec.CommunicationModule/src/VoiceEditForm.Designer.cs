namespace MineTec.CommunicationModule
{
    partial class VoiceEditForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceEditForm));
            this.Txb_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Pan_Left = new System.Windows.Forms.Panel();
            this.Cmb_Group = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Lab_User = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Time = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Play = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_RemarkCount = new MineTec.CommunicationModule.Controls.TextBoxStateLabel();
            this.Pan_Left.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(381, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(305, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(343, 4);
            // 
            // Txb_Name
            // 
            this.Txb_Name.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Txb_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Name.DisplayName = null;
            this.Txb_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Name.FontColor = System.Drawing.Color.Black;
            this.Txb_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txb_Name.Hint = null;
            this.Txb_Name.Location = new System.Drawing.Point(172, 13);
            this.Txb_Name.MaxTextLength = 0;
            this.Txb_Name.Multiline = true;
            this.Txb_Name.Name = "Txb_Name";
            this.Txb_Name.Size = new System.Drawing.Size(249, 60);
            this.Txb_Name.TabIndex = 9;
            this.Txb_Name.TextS = "";
            // 
            // Pan_Left
            // 
            this.Pan_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Pan_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Pan_Left.Controls.Add(this.dzLable1);
            this.Pan_Left.Controls.Add(this.Btn_Play);
            this.Pan_Left.Location = new System.Drawing.Point(0, 0);
            this.Pan_Left.Name = "Pan_Left";
            this.Pan_Left.Size = new System.Drawing.Size(159, 240);
            this.Pan_Left.TabIndex = 13;
            // 
            // Cmb_Group
            // 
            this.Cmb_Group.AllowEmptySearchKeyword = false;
            this.Cmb_Group.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Group.CustomDropDownButton = null;
            this.Cmb_Group.CustomPopupWidth = false;
            this.Cmb_Group.DataSource = null;
            this.Cmb_Group.DisplayMember = null;
            this.Cmb_Group.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Group.FlatAppearance.BorderSize = 0;
            this.Cmb_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Group.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Group.IsExpanded = false;
            this.Cmb_Group.ItemHeight = 28;
            this.Cmb_Group.Location = new System.Drawing.Point(172, 104);
            this.Cmb_Group.MaxHeight = 200;
            this.Cmb_Group.Name = "Cmb_Group";
            this.Cmb_Group.PopupWidth = 0;
            this.Cmb_Group.SearchHint = "";
            this.Cmb_Group.SearchKeyword = "";
            this.Cmb_Group.SelectedIndex = 0;
            this.Cmb_Group.SelectedItem = null;
            this.Cmb_Group.Size = new System.Drawing.Size(249, 28);
            this.Cmb_Group.TabIndex = 16;
            this.Cmb_Group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Group.UseExternalSearch = false;
            this.Cmb_Group.UseVisualStyleBackColor = false;
            // 
            // Lab_User
            // 
            this.Lab_User.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_User.AutoSize = true;
            this.Lab_User.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_User.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_User.IsRight = false;
            this.Lab_User.Location = new System.Drawing.Point(175, 141);
            this.Lab_User.Name = "Lab_User";
            this.Lab_User.Size = new System.Drawing.Size(129, 20);
            this.Lab_User.TabIndex = 17;
            this.Lab_User.Text = "*最多输入20个字符";
            // 
            // Lab_Time
            // 
            this.Lab_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_Time.AutoSize = true;
            this.Lab_Time.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Time.IsRight = false;
            this.Lab_Time.Location = new System.Drawing.Point(175, 167);
            this.Lab_Time.Name = "Lab_Time";
            this.Lab_Time.Size = new System.Drawing.Size(129, 20);
            this.Lab_Time.TabIndex = 18;
            this.Lab_Time.Text = "*最多输入20个字符";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(351, 203);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 102;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(270, 203);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 101;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Btn_Play
            // 
            this.Btn_Play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Play.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Btn_Play.FlatAppearance.BorderSize = 2;
            this.Btn_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Play.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Play.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Btn_Play.IsSelected = false;
            this.Btn_Play.Location = new System.Drawing.Point(35, 178);
            this.Btn_Play.MouseHoverBackground = null;
            this.Btn_Play.MousePressedBackground = null;
            this.Btn_Play.Name = "Btn_Play";
            this.Btn_Play.Size = new System.Drawing.Size(90, 30);
            this.Btn_Play.TabIndex = 0;
            this.Btn_Play.TabStop = false;
            this.Btn_Play.Text = "播放";
            this.Btn_Play.UseVisualStyleBackColor = false;
            // 
            // dzLable1
            // 
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Image = ((System.Drawing.Image)(resources.GetObject("dzLable1.Image")));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(37, 33);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(88, 88);
            this.dzLable1.TabIndex = 1;
            // 
            // Lab_RemarkCount
            // 
            this.Lab_RemarkCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_RemarkCount.AutoSize = true;
            this.Lab_RemarkCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_RemarkCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_RemarkCount.LimitInput = true;
            this.Lab_RemarkCount.Location = new System.Drawing.Point(175, 76);
            this.Lab_RemarkCount.Name = "Lab_RemarkCount";
            this.Lab_RemarkCount.Size = new System.Drawing.Size(60, 17);
            this.Lab_RemarkCount.TabIndex = 100;
            this.Lab_RemarkCount.Text = "dzLable1";
            // 
            // VoiceEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(433, 240);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Lab_RemarkCount);
            this.Controls.Add(this.Lab_Time);
            this.Controls.Add(this.Lab_User);
            this.Controls.Add(this.Cmb_Group);
            this.Controls.Add(this.Pan_Left);
            this.Controls.Add(this.Txb_Name);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.NoMax;
            this.Name = "VoiceEditForm";
            this.Opacity = 1;
            this.ShowInTaskbar = false;
            this.Text = "VoiceEditForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Txb_Name, 0);
            this.Controls.SetChildIndex(this.Pan_Left, 0);
            this.Controls.SetChildIndex(this.Cmb_Group, 0);
            this.Controls.SetChildIndex(this.Lab_User, 0);
            this.Controls.SetChildIndex(this.Lab_Time, 0);
            this.Controls.SetChildIndex(this.Lab_RemarkCount, 0);
            this.Controls.SetChildIndex(this.Btn_OK, 0);
            this.Controls.SetChildIndex(this.Btn_Cancel, 0);
            this.Pan_Left.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Name;
        private System.Windows.Forms.Panel Pan_Left;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Group;
        private Minetec.BaseUI.BaseControl.DZLable Lab_User;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Time;
        private Controls.TextBoxStateLabel Lab_RemarkCount;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Play;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;

    }
}
