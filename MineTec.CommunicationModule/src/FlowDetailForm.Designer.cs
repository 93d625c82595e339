namespace MineTec.CommunicationModule
{
    partial class FlowDetailForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowDetailForm));
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_CloseNew = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Contact = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Over = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Now = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Content = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Main = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(367, 4);
            this.Btn_Close.Size = new System.Drawing.Size(29, 28);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(272, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(310, 4);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Btn_CloseNew);
            this.borderPanel1.Controls.Add(this.Btn_Cancel);
            this.borderPanel1.Controls.Add(this.Btn_Contact);
            this.borderPanel1.Controls.Add(this.Lab_Over);
            this.borderPanel1.Controls.Add(this.Lab_Count);
            this.borderPanel1.Controls.Add(this.Lab_Now);
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Controls.Add(this.Lab_Content);
            this.borderPanel1.Controls.Add(this.Lab_Main);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(400, 250);
            this.borderPanel1.TabIndex = 15;
            // 
            // Btn_CloseNew
            // 
            this.Btn_CloseNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_CloseNew.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CloseNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_CloseNew.BackgroundImage")));
            this.Btn_CloseNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_CloseNew.FlatAppearance.BorderSize = 0;
            this.Btn_CloseNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CloseNew.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_CloseNew.IsSelected = false;
            this.Btn_CloseNew.Location = new System.Drawing.Point(370, 6);
            this.Btn_CloseNew.MouseHoverBackground = null;
            this.Btn_CloseNew.MousePressedBackground = null;
            this.Btn_CloseNew.Name = "Btn_CloseNew";
            this.Btn_CloseNew.Size = new System.Drawing.Size(22, 22);
            this.Btn_CloseNew.TabIndex = 25;
            this.Btn_CloseNew.TabStop = false;
            this.Btn_CloseNew.UseVisualStyleBackColor = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Cancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(308, 214);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 24);
            this.Btn_Cancel.TabIndex = 24;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "忽略";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_Contact
            // 
            this.Btn_Contact.BackColor = System.Drawing.Color.FromArgb(241, 96, 67);
            this.Btn_Contact.FlatAppearance.BorderSize = 0;
            this.Btn_Contact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Contact.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Contact.ForeColor = System.Drawing.Color.White;
            this.Btn_Contact.IsSelected = false;
            this.Btn_Contact.Location = new System.Drawing.Point(222, 214);
            this.Btn_Contact.MouseHoverBackground = null;
            this.Btn_Contact.MousePressedBackground = null;
            this.Btn_Contact.Name = "Btn_Contact";
            this.Btn_Contact.Size = new System.Drawing.Size(80, 24);
            this.Btn_Contact.TabIndex = 23;
            this.Btn_Contact.TabStop = false;
            this.Btn_Contact.Text = "开启";
            this.Btn_Contact.UseVisualStyleBackColor = false;
            // 
            // Lab_Over
            // 
            this.Lab_Over.AutoSize = true;
            this.Lab_Over.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Over.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Over.ForeColor = System.Drawing.Color.FromArgb(241, 96, 67);
            this.Lab_Over.IsRight = false;
            this.Lab_Over.Location = new System.Drawing.Point(262, 144);
            this.Lab_Over.Name = "Lab_Over";
            this.Lab_Over.Size = new System.Drawing.Size(74, 22);
            this.Lab_Over.TabIndex = 22;
            this.Lab_Over.Text = "当日流量";
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count.ForeColor = System.Drawing.Color.FromArgb(241, 96, 67);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(146, 144);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(74, 22);
            this.Lab_Count.TabIndex = 21;
            this.Lab_Count.Text = "当日流量";
            // 
            // Lab_Now
            // 
            this.Lab_Now.AutoSize = true;
            this.Lab_Now.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Now.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Now.ForeColor = System.Drawing.Color.FromArgb(241, 96, 67);
            this.Lab_Now.IsRight = false;
            this.Lab_Now.Location = new System.Drawing.Point(30, 144);
            this.Lab_Now.Name = "Lab_Now";
            this.Lab_Now.Size = new System.Drawing.Size(74, 22);
            this.Lab_Now.TabIndex = 20;
            this.Lab_Now.Text = "当日流量";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(262, 118);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(65, 20);
            this.dzLable3.TabIndex = 19;
            this.dzLable3.Text = "已超限制";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(146, 118);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(65, 20);
            this.dzLable2.TabIndex = 18;
            this.dzLable2.Text = "限定流量";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(30, 118);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(65, 20);
            this.dzLable1.TabIndex = 17;
            this.dzLable1.Text = "今日流量";
            // 
            // Lab_Content
            // 
            this.Lab_Content.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Content.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Content.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Lab_Content.IsRight = false;
            this.Lab_Content.Location = new System.Drawing.Point(17, 63);
            this.Lab_Content.Name = "Lab_Content";
            this.Lab_Content.Size = new System.Drawing.Size(365, 51);
            this.Lab_Content.TabIndex = 16;
            this.Lab_Content.Text = "dzLable1";
            // 
            // Lab_Main
            // 
            this.Lab_Main.AutoSize = true;
            this.Lab_Main.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Main.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Main.ForeColor = System.Drawing.Color.FromArgb(241, 96, 67);
            this.Lab_Main.IsRight = false;
            this.Lab_Main.Location = new System.Drawing.Point(158, 31);
            this.Lab_Main.Name = "Lab_Main";
            this.Lab_Main.Size = new System.Drawing.Size(82, 22);
            this.Lab_Main.TabIndex = 15;
            this.Lab_Main.Text = "dzLable1";
            // 
            // FlowDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "FlowDetailForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "FlowDetailForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Contact;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Over;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Now;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Content;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Main;
        public Minetec.BaseUI.BaseControl.DZButton Btn_CloseNew;
    }
}
