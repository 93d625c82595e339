using System.Windows.Forms;
namespace MineTec.CommunicationModule
{
    partial class ShortcutReplyEditForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.Rad_PublicReply = new RadioButton();
            this.Rad_SelfReply = new System.Windows.Forms.RadioButton();
            this.dzButton9 = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzButton8 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NewReply = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_NewGroup = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Save = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dzButton5 = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzTextBox1 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzButton4 = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzButton3 = new Minetec.BaseUI.BaseControl.DZButton();
            this.ListV_Reply = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(576, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(536, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(556, 4);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Rad_PublicReply);
            this.panel1.Controls.Add(this.Rad_SelfReply);
            this.panel1.Controls.Add(this.dzButton9);
            this.panel1.Controls.Add(this.dzButton8);
            this.panel1.Controls.Add(this.Btn_NewReply);
            this.panel1.Controls.Add(this.Btn_NewGroup);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_Save);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.ListV_Reply);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 420);
            this.panel1.TabIndex = 5;
            // 
            // Rad_PublicReply
            // 
            this.Rad_PublicReply.AutoSize = true;
            this.Rad_PublicReply.Location = new System.Drawing.Point(117, 68);
            this.Rad_PublicReply.Name = "Rad_PublicReply";
            this.Rad_PublicReply.Size = new System.Drawing.Size(95, 16);
            this.Rad_PublicReply.TabIndex = 29;
            this.Rad_PublicReply.TabStop = true;
            this.Rad_PublicReply.Text = "公共快捷回复";
            this.Rad_PublicReply.UseVisualStyleBackColor = true;
            // 
            // Rad_SelfReply
            // 
            this.Rad_SelfReply.AutoSize = true;
            this.Rad_SelfReply.Location = new System.Drawing.Point(9, 68);
            this.Rad_SelfReply.Name = "Rad_SelfReply";
            this.Rad_SelfReply.Size = new System.Drawing.Size(95, 16);
            this.Rad_SelfReply.TabIndex = 28;
            this.Rad_SelfReply.TabStop = true;
            this.Rad_SelfReply.Text = "个人快捷回复";
            this.Rad_SelfReply.UseVisualStyleBackColor = true;
            // 
            // dzButton9
            // 
            this.dzButton9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzButton9.BackColor = System.Drawing.Color.PowderBlue;
            this.dzButton9.FlatAppearance.BorderSize = 0;
            this.dzButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton9.IsSelected = false;
            this.dzButton9.Location = new System.Drawing.Point(220, 388);
            this.dzButton9.Name = "dzButton9";
            this.dzButton9.Size = new System.Drawing.Size(60, 25);
            this.dzButton9.TabIndex = 27;
            this.dzButton9.TabStop = false;
            this.dzButton9.Text = "删除";
            this.dzButton9.UseVisualStyleBackColor = false;
            // 
            // dzButton8
            // 
            this.dzButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dzButton8.BackColor = System.Drawing.Color.PowderBlue;
            this.dzButton8.FlatAppearance.BorderSize = 0;
            this.dzButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton8.IsSelected = false;
            this.dzButton8.Location = new System.Drawing.Point(154, 388);
            this.dzButton8.Name = "dzButton8";
            this.dzButton8.Size = new System.Drawing.Size(60, 25);
            this.dzButton8.TabIndex = 26;
            this.dzButton8.TabStop = false;
            this.dzButton8.Text = "修改";
            this.dzButton8.UseVisualStyleBackColor = false;
            // 
            // Btn_NewReply
            // 
            this.Btn_NewReply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_NewReply.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_NewReply.FlatAppearance.BorderSize = 0;
            this.Btn_NewReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NewReply.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NewReply.IsSelected = false;
            this.Btn_NewReply.Location = new System.Drawing.Point(77, 388);
            this.Btn_NewReply.Name = "Btn_NewReply";
            this.Btn_NewReply.Size = new System.Drawing.Size(71, 25);
            this.Btn_NewReply.TabIndex = 25;
            this.Btn_NewReply.TabStop = false;
            this.Btn_NewReply.Text = "新建回复";
            this.Btn_NewReply.UseVisualStyleBackColor = false;
            // 
            // Btn_NewGroup
            // 
            this.Btn_NewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_NewGroup.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_NewGroup.FlatAppearance.BorderSize = 0;
            this.Btn_NewGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_NewGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_NewGroup.IsSelected = false;
            this.Btn_NewGroup.Location = new System.Drawing.Point(6, 388);
            this.Btn_NewGroup.Name = "Btn_NewGroup";
            this.Btn_NewGroup.Size = new System.Drawing.Size(65, 25);
            this.Btn_NewGroup.TabIndex = 24;
            this.Btn_NewGroup.TabStop = false;
            this.Btn_NewGroup.Text = "新建类别";
            this.Btn_NewGroup.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(459, 388);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(60, 25);
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_Save
            // 
            this.Btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Save.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Save.FlatAppearance.BorderSize = 0;
            this.Btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Save.IsSelected = false;
            this.Btn_Save.Location = new System.Drawing.Point(525, 388);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(60, 25);
            this.Btn_Save.TabIndex = 22;
            this.Btn_Save.TabStop = false;
            this.Btn_Save.Text = "保存";
            this.Btn_Save.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dzButton5);
            this.panel2.Controls.Add(this.dzTextBox1);
            this.panel2.Controls.Add(this.dzLable1);
            this.panel2.Controls.Add(this.dzButton4);
            this.panel2.Controls.Add(this.dzButton3);
            this.panel2.Location = new System.Drawing.Point(-3, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 40);
            this.panel2.TabIndex = 21;
            // 
            // dzButton5
            // 
            this.dzButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dzButton5.BackColor = System.Drawing.Color.PowderBlue;
            this.dzButton5.FlatAppearance.BorderSize = 0;
            this.dzButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton5.IsSelected = false;
            this.dzButton5.Location = new System.Drawing.Point(366, 10);
            this.dzButton5.Name = "dzButton5";
            this.dzButton5.Size = new System.Drawing.Size(26, 24);
            this.dzButton5.TabIndex = 4;
            this.dzButton5.TabStop = false;
            this.dzButton5.Text = "S";
            this.dzButton5.UseVisualStyleBackColor = false;
            // 
            // dzTextBox1
            // 
            this.dzTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox1.Location = new System.Drawing.Point(187, 10);
            this.dzTextBox1.Name = "dzTextBox1";
            this.dzTextBox1.Size = new System.Drawing.Size(173, 23);
            this.dzTextBox1.TabIndex = 6;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(149, 13);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(35, 17);
            this.dzLable1.TabIndex = 5;
            this.dzLable1.Text = "查找:";
            // 
            // dzButton4
            // 
            this.dzButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dzButton4.BackColor = System.Drawing.Color.PowderBlue;
            this.dzButton4.FlatAppearance.BorderSize = 0;
            this.dzButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton4.IsSelected = false;
            this.dzButton4.Location = new System.Drawing.Point(69, 9);
            this.dzButton4.Name = "dzButton4";
            this.dzButton4.Size = new System.Drawing.Size(60, 25);
            this.dzButton4.TabIndex = 4;
            this.dzButton4.TabStop = false;
            this.dzButton4.Text = "导出";
            this.dzButton4.UseVisualStyleBackColor = false;
            // 
            // dzButton3
            // 
            this.dzButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dzButton3.BackColor = System.Drawing.Color.PowderBlue;
            this.dzButton3.FlatAppearance.BorderSize = 0;
            this.dzButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dzButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzButton3.IsSelected = false;
            this.dzButton3.Location = new System.Drawing.Point(3, 9);
            this.dzButton3.Name = "dzButton3";
            this.dzButton3.Size = new System.Drawing.Size(60, 25);
            this.dzButton3.TabIndex = 4;
            this.dzButton3.TabStop = false;
            this.dzButton3.Text = "导入";
            this.dzButton3.UseVisualStyleBackColor = false;
            // 
            // ListV_Reply
            // 
            this.ListV_Reply.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListV_Reply.Location = new System.Drawing.Point(-3, 95);
            this.ListV_Reply.Name = "ListV_Reply";
            this.ListV_Reply.Size = new System.Drawing.Size(600, 280);
            this.ListV_Reply.TabIndex = 20;
            this.ListV_Reply.UseCompatibleStateImageBehavior = false;
            // 
            // ShortcutReplyEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.panel1);
            this.Name = "ShortcutReplyEditForm";
            this.Opacity = 1D;
            this.Text = "ShortcutReplyEditForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZButton dzButton9;
        private Minetec.BaseUI.BaseControl.DZButton dzButton8;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NewReply;
        private Minetec.BaseUI.BaseControl.DZButton Btn_NewGroup;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Save;
        private System.Windows.Forms.Panel panel2;
        private Minetec.BaseUI.BaseControl.DZButton dzButton5;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZButton dzButton4;
        private Minetec.BaseUI.BaseControl.DZButton dzButton3;
        private System.Windows.Forms.ListView ListV_Reply;
        private RadioButton Rad_PublicReply;
        private RadioButton Rad_SelfReply;
    }
}
