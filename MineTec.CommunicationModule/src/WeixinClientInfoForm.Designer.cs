#pragma warning disable 1591

namespace MineTec.CommunicationModule
{
    partial class WeixinClientInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox Cmb_Group;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Address;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_SubscribeKeyRemark;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_SubscribeTime;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_SubscribeState;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_WeixinCode;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_LastCallTime;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_VisiteCount;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Language;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Phone;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Remark;
        private Minetec.BaseUI.BaseControl.DZTextBox Sex;
        private Minetec.BaseUI.BaseControl.DZTextBox Lab_Name;
        private Minetec.BaseUI.BaseControl.DZLable dzLable20;
        private Minetec.BaseUI.BaseControl.DZLable dzLable18;
        private Minetec.BaseUI.BaseControl.DZLable dzLable16;
        private Minetec.BaseUI.BaseControl.DZLable dzLable15;
        private Minetec.BaseUI.BaseControl.DZLable dzLable14;
        private Minetec.BaseUI.BaseControl.DZLable dzLable13;
        private Minetec.BaseUI.BaseControl.DZLable dzLable12;
        private Minetec.BaseUI.BaseControl.DZLable dzLable11;
        private Minetec.BaseUI.BaseControl.DZLable dzLable10;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private System.Windows.Forms.Panel panel2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private System.Windows.Forms.Panel panel3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ClientName;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Cmb_Group = new System.Windows.Forms.ComboBox();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Address = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_SubscribeKeyRemark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_SubscribeTime = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_SubscribeState = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_WeixinCode = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_LastCallTime = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_VisiteCount = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_Language = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_Phone = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_Remark = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Sex = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable20 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable18 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable16 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable14 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable13 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable12 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable11 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable10 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ClientName = new Minetec.BaseUI.BaseControl.DZLable();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(476, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(436, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(456, 4);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Cmb_Group);
            this.panel1.Controls.Add(this.dzLable3);
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.Lab_Address);
            this.panel1.Controls.Add(this.Lab_SubscribeKeyRemark);
            this.panel1.Controls.Add(this.Lab_SubscribeTime);
            this.panel1.Controls.Add(this.Lab_SubscribeState);
            this.panel1.Controls.Add(this.Lab_WeixinCode);
            this.panel1.Controls.Add(this.Lab_LastCallTime);
            this.panel1.Controls.Add(this.Lab_VisiteCount);
            this.panel1.Controls.Add(this.Lab_Language);
            this.panel1.Controls.Add(this.Lab_Phone);
            this.panel1.Controls.Add(this.Lab_Remark);
            this.panel1.Controls.Add(this.Sex);
            this.panel1.Controls.Add(this.Lab_Name);
            this.panel1.Controls.Add(this.dzLable20);
            this.panel1.Controls.Add(this.dzLable18);
            this.panel1.Controls.Add(this.dzLable16);
            this.panel1.Controls.Add(this.dzLable15);
            this.panel1.Controls.Add(this.dzLable14);
            this.panel1.Controls.Add(this.dzLable13);
            this.panel1.Controls.Add(this.dzLable12);
            this.panel1.Controls.Add(this.dzLable11);
            this.panel1.Controls.Add(this.dzLable10);
            this.panel1.Controls.Add(this.dzLable5);
            this.panel1.Controls.Add(this.dzLable4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.Lab_ClientName);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 406);
            this.panel1.TabIndex = 5;
            // 
            // Cmb_Group
            // 
            this.Cmb_Group.FormattingEnabled = true;
            this.Cmb_Group.Location = new System.Drawing.Point(319, 265);
            this.Cmb_Group.Name = "Cmb_Group";
            this.Cmb_Group.Size = new System.Drawing.Size(152, 25);
            this.Cmb_Group.TabIndex = 110;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.Location = new System.Drawing.Point(252, 269);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(59, 17);
            this.dzLable3.TabIndex = 109;
            this.dzLable3.Text = "访客分组:";
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(396, 373);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 108;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确认";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Lab_Address
            // 
            this.Lab_Address.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Address.Location = new System.Drawing.Point(94, 334);
            this.Lab_Address.Name = "Lab_Address";
            this.Lab_Address.ReadOnly = true;
            this.Lab_Address.Size = new System.Drawing.Size(377, 23);
            this.Lab_Address.TabIndex = 107;
            // 
            // Lab_SubscribeKeyRemark
            // 
            this.Lab_SubscribeKeyRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SubscribeKeyRemark.Location = new System.Drawing.Point(94, 298);
            this.Lab_SubscribeKeyRemark.Name = "Lab_SubscribeKeyRemark";
            this.Lab_SubscribeKeyRemark.ReadOnly = true;
            this.Lab_SubscribeKeyRemark.Size = new System.Drawing.Size(377, 23);
            this.Lab_SubscribeKeyRemark.TabIndex = 106;
            // 
            // Lab_SubscribeTime
            // 
            this.Lab_SubscribeTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SubscribeTime.Location = new System.Drawing.Point(319, 231);
            this.Lab_SubscribeTime.Name = "Lab_SubscribeTime";
            this.Lab_SubscribeTime.ReadOnly = true;
            this.Lab_SubscribeTime.Size = new System.Drawing.Size(152, 23);
            this.Lab_SubscribeTime.TabIndex = 105;
            // 
            // Lab_SubscribeState
            // 
            this.Lab_SubscribeState.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_SubscribeState.Location = new System.Drawing.Point(319, 202);
            this.Lab_SubscribeState.Name = "Lab_SubscribeState";
            this.Lab_SubscribeState.ReadOnly = true;
            this.Lab_SubscribeState.Size = new System.Drawing.Size(152, 23);
            this.Lab_SubscribeState.TabIndex = 104;
            // 
            // Lab_WeixinCode
            // 
            this.Lab_WeixinCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_WeixinCode.Location = new System.Drawing.Point(94, 263);
            this.Lab_WeixinCode.Name = "Lab_WeixinCode";
            this.Lab_WeixinCode.ReadOnly = true;
            this.Lab_WeixinCode.Size = new System.Drawing.Size(152, 23);
            this.Lab_WeixinCode.TabIndex = 103;
            // 
            // Lab_LastCallTime
            // 
            this.Lab_LastCallTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_LastCallTime.Location = new System.Drawing.Point(94, 230);
            this.Lab_LastCallTime.Name = "Lab_LastCallTime";
            this.Lab_LastCallTime.ReadOnly = true;
            this.Lab_LastCallTime.Size = new System.Drawing.Size(152, 23);
            this.Lab_LastCallTime.TabIndex = 102;
            // 
            // Lab_VisiteCount
            // 
            this.Lab_VisiteCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_VisiteCount.Location = new System.Drawing.Point(94, 202);
            this.Lab_VisiteCount.Name = "Lab_VisiteCount";
            this.Lab_VisiteCount.ReadOnly = true;
            this.Lab_VisiteCount.Size = new System.Drawing.Size(152, 23);
            this.Lab_VisiteCount.TabIndex = 101;
            // 
            // Lab_Language
            // 
            this.Lab_Language.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Language.Location = new System.Drawing.Point(209, 67);
            this.Lab_Language.Name = "Lab_Language";
            this.Lab_Language.ReadOnly = true;
            this.Lab_Language.Size = new System.Drawing.Size(157, 23);
            this.Lab_Language.TabIndex = 100;
            // 
            // Lab_Phone
            // 
            this.Lab_Phone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Phone.Location = new System.Drawing.Point(209, 38);
            this.Lab_Phone.Name = "Lab_Phone";
            this.Lab_Phone.ReadOnly = true;
            this.Lab_Phone.Size = new System.Drawing.Size(157, 23);
            this.Lab_Phone.TabIndex = 99;
            // 
            // Lab_Remark
            // 
            this.Lab_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Remark.Location = new System.Drawing.Point(62, 100);
            this.Lab_Remark.Multiline = true;
            this.Lab_Remark.Name = "Lab_Remark";
            this.Lab_Remark.Size = new System.Drawing.Size(304, 63);
            this.Lab_Remark.TabIndex = 98;
            // 
            // Sex
            // 
            this.Sex.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Sex.Location = new System.Drawing.Point(62, 67);
            this.Sex.Name = "Sex";
            this.Sex.ReadOnly = true;
            this.Sex.Size = new System.Drawing.Size(100, 23);
            this.Sex.TabIndex = 97;
            // 
            // Lab_Name
            // 
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Name.Location = new System.Drawing.Point(62, 38);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.ReadOnly = true;
            this.Lab_Name.Size = new System.Drawing.Size(100, 23);
            this.Lab_Name.TabIndex = 96;
            // 
            // dzLable20
            // 
            this.dzLable20.AutoSize = true;
            this.dzLable20.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable20.Location = new System.Drawing.Point(7, 263);
            this.dzLable20.Name = "dzLable20";
            this.dzLable20.Size = new System.Drawing.Size(47, 17);
            this.dzLable20.TabIndex = 95;
            this.dzLable20.Text = "微信号:";
            // 
            // dzLable18
            // 
            this.dzLable18.AutoSize = true;
            this.dzLable18.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable18.Location = new System.Drawing.Point(7, 298);
            this.dzLable18.Name = "dzLable18";
            this.dzLable18.Size = new System.Drawing.Size(59, 17);
            this.dzLable18.TabIndex = 94;
            this.dzLable18.Text = "关注说明:";
            // 
            // dzLable16
            // 
            this.dzLable16.AutoSize = true;
            this.dzLable16.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable16.Location = new System.Drawing.Point(6, 100);
            this.dzLable16.Name = "dzLable16";
            this.dzLable16.Size = new System.Drawing.Size(35, 17);
            this.dzLable16.TabIndex = 93;
            this.dzLable16.Text = "备注:";
            // 
            // dzLable15
            // 
            this.dzLable15.AutoSize = true;
            this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable15.Location = new System.Drawing.Point(252, 233);
            this.dzLable15.Name = "dzLable15";
            this.dzLable15.Size = new System.Drawing.Size(59, 17);
            this.dzLable15.TabIndex = 92;
            this.dzLable15.Text = "关注时间:";
            // 
            // dzLable14
            // 
            this.dzLable14.AutoSize = true;
            this.dzLable14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable14.Location = new System.Drawing.Point(252, 205);
            this.dzLable14.Name = "dzLable14";
            this.dzLable14.Size = new System.Drawing.Size(59, 17);
            this.dzLable14.TabIndex = 91;
            this.dzLable14.Text = "关注状态:";
            // 
            // dzLable13
            // 
            this.dzLable13.AutoSize = true;
            this.dzLable13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable13.Location = new System.Drawing.Point(4, 233);
            this.dzLable13.Name = "dzLable13";
            this.dzLable13.Size = new System.Drawing.Size(83, 17);
            this.dzLable13.TabIndex = 90;
            this.dzLable13.Text = "上次来访时间:";
            // 
            // dzLable12
            // 
            this.dzLable12.AutoSize = true;
            this.dzLable12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable12.Location = new System.Drawing.Point(6, 205);
            this.dzLable12.Name = "dzLable12";
            this.dzLable12.Size = new System.Drawing.Size(59, 17);
            this.dzLable12.TabIndex = 89;
            this.dzLable12.Text = "来访次数:";
            // 
            // dzLable11
            // 
            this.dzLable11.AutoSize = true;
            this.dzLable11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable11.Location = new System.Drawing.Point(168, 38);
            this.dzLable11.Name = "dzLable11";
            this.dzLable11.Size = new System.Drawing.Size(35, 17);
            this.dzLable11.TabIndex = 88;
            this.dzLable11.Text = "电话:";
            // 
            // dzLable10
            // 
            this.dzLable10.AutoSize = true;
            this.dzLable10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable10.Location = new System.Drawing.Point(7, 340);
            this.dzLable10.Name = "dzLable10";
            this.dzLable10.Size = new System.Drawing.Size(35, 17);
            this.dzLable10.TabIndex = 87;
            this.dzLable10.Text = "地址:";
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.Location = new System.Drawing.Point(168, 69);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(35, 17);
            this.dzLable5.TabIndex = 86;
            this.dzLable5.Text = "语言:";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.Location = new System.Drawing.Point(6, 69);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(35, 17);
            this.dzLable4.TabIndex = 85;
            this.dzLable4.Text = "性别:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.dzLable2);
            this.panel2.Location = new System.Drawing.Point(-2, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 24);
            this.panel2.TabIndex = 84;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable2.Location = new System.Drawing.Point(4, 3);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(56, 17);
            this.dzLable2.TabIndex = 9;
            this.dzLable2.Text = "关注状态";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SkyBlue;
            this.panel3.Controls.Add(this.dzLable1);
            this.panel3.Location = new System.Drawing.Point(-6, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(500, 24);
            this.panel3.TabIndex = 83;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable1.Location = new System.Drawing.Point(4, 3);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(56, 17);
            this.dzLable1.TabIndex = 9;
            this.dzLable1.Text = "个人信息";
            // 
            // Lab_ClientName
            // 
            this.Lab_ClientName.AutoSize = true;
            this.Lab_ClientName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ClientName.Location = new System.Drawing.Point(6, 41);
            this.Lab_ClientName.Name = "Lab_ClientName";
            this.Lab_ClientName.Size = new System.Drawing.Size(59, 17);
            this.Lab_ClientName.TabIndex = 82;
            this.Lab_ClientName.Text = "访客名称:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(372, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(110, 122);
            this.pictureBox1.TabIndex = 81;
            this.pictureBox1.TabStop = false;
            // 
            // WeixinClientInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(500, 437);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.None;
            this.DZTitle = "微信访客信息";
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "WeixinClientInfoForm";
            this.Opacity = 1D;
            this.Text = "WeixinClientInfoForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
#pragma warning restore 1591
