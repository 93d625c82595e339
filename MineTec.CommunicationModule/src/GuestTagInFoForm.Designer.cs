namespace MineTec.CommunicationModule
{
    partial class GuestTagInFoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ListView_Tag = new System.Windows.Forms.ListView();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzTextBox1 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzTextBox2 = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.Lab_Color = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_SelectColor = new Minetec.BaseUI.BaseControl.DZButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(574, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(534, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(554, 4);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.Btn_SelectColor);
            this.panel1.Controls.Add(this.Lab_Color);
            this.panel1.Controls.Add(this.dzLable3);
            this.panel1.Controls.Add(this.dzTextBox2);
            this.panel1.Controls.Add(this.dzLable5);
            this.panel1.Controls.Add(this.dzTextBox1);
            this.panel1.Controls.Add(this.dzLable2);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Controls.Add(this.Btn_OK);
            this.panel1.Controls.Add(this.dzLable1);
            this.panel1.Controls.Add(this.ListView_Tag);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 504);
            this.panel1.TabIndex = 5;
            // 
            // ListView_Tag
            // 
            this.ListView_Tag.Location = new System.Drawing.Point(13, 39);
            this.ListView_Tag.Name = "ListView_Tag";
            this.ListView_Tag.Size = new System.Drawing.Size(227, 456);
            this.ListView_Tag.TabIndex = 0;
            this.ListView_Tag.UseCompatibleStateImageBehavior = false;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.Location = new System.Drawing.Point(10, 19);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(119, 17);
            this.dzLable1.TabIndex = 1;
            this.dzLable1.Text = "请选择要编辑的标签:";
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(492, 472);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 2;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(411, 472);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.Location = new System.Drawing.Point(267, 39);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(59, 17);
            this.dzLable2.TabIndex = 4;
            this.dzLable2.Text = "标签名称:";
            // 
            // dzTextBox1
            // 
            this.dzTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox1.Location = new System.Drawing.Point(270, 60);
            this.dzTextBox1.Name = "dzTextBox1";
            this.dzTextBox1.Size = new System.Drawing.Size(298, 23);
            this.dzTextBox1.TabIndex = 5;
            // 
            // dzTextBox2
            // 
            this.dzTextBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzTextBox2.Location = new System.Drawing.Point(270, 121);
            this.dzTextBox2.Multiline = true;
            this.dzTextBox2.Name = "dzTextBox2";
            this.dzTextBox2.Size = new System.Drawing.Size(298, 101);
            this.dzTextBox2.TabIndex = 7;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.Location = new System.Drawing.Point(267, 100);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(59, 17);
            this.dzLable5.TabIndex = 6;
            this.dzLable5.Text = "标签备注:";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.Location = new System.Drawing.Point(267, 235);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(59, 17);
            this.dzLable3.TabIndex = 8;
            this.dzLable3.Text = "标签颜色:";
            // 
            // Lab_Color
            // 
            this.Lab_Color.BackColor = System.Drawing.Color.Lime;
            this.Lab_Color.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Color.Location = new System.Drawing.Point(273, 264);
            this.Lab_Color.Name = "Lab_Color";
            this.Lab_Color.Size = new System.Drawing.Size(23, 23);
            this.Lab_Color.TabIndex = 9;
            // 
            // Btn_SelectColor
            // 
            this.Btn_SelectColor.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_SelectColor.FlatAppearance.BorderSize = 0;
            this.Btn_SelectColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SelectColor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_SelectColor.IsSelected = false;
            this.Btn_SelectColor.Location = new System.Drawing.Point(301, 264);
            this.Btn_SelectColor.Name = "Btn_SelectColor";
            this.Btn_SelectColor.Size = new System.Drawing.Size(137, 23);
            this.Btn_SelectColor.TabIndex = 10;
            this.Btn_SelectColor.TabStop = false;
            this.Btn_SelectColor.Text = "选择颜色";
            this.Btn_SelectColor.UseVisualStyleBackColor = false;
            // 
            // GuestTagInFoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(598, 535);
            this.Controls.Add(this.panel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "编辑会话标签";
            this.Name = "GuestTagInFoForm";
            this.Opacity = 1D;
            this.Text = "GuestTagInFoForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView ListView_Tag;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZTextBox dzTextBox2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private System.Windows.Forms.ColorDialog colorDialog;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Color;
        private Minetec.BaseUI.BaseControl.DZButton Btn_SelectColor;
    }
}
