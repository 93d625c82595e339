namespace MineTec.CommunicationModule
{
    partial class ClientInfoExtandForm
    {
        System.ComponentModel.IContainer components = null;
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
            this.Lab_VisitCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_InventCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ReceiveMessageCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_FromClient = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ValidVisitCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_ValidInventCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_SendMessageCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.borderPanel3 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel5 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel4 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Top = new System.Windows.Forms.Panel();
            this.Lab_FirstTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_LastMessageTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_LastTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pic_Sex = new System.Windows.Forms.PictureBox();
            this.Pic_ContactTag = new System.Windows.Forms.PictureBox();
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1.SuspendLayout();
            this.borderPanel3.SuspendLayout();
            this.borderPanel5.SuspendLayout();
            this.borderPanel4.SuspendLayout();
            this.Pan_Top.SuspendLayout();
            this.borderPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(198, 4);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(122, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(160, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Location = new System.Drawing.Point(15, -5);
            // 
            // Lab_VisitCount
            // 
            this.Lab_VisitCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_VisitCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_VisitCount.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Lab_VisitCount.IsRight = false;
            this.Lab_VisitCount.Location = new System.Drawing.Point(22, 30);
            this.Lab_VisitCount.Name = "Lab_VisitCount";
            this.Lab_VisitCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_VisitCount.TabIndex = 39;
            this.Lab_VisitCount.Text = "dzLable1";
            this.Lab_VisitCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_InventCount
            // 
            this.Lab_InventCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_InventCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_InventCount.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Lab_InventCount.IsRight = false;
            this.Lab_InventCount.Location = new System.Drawing.Point(145, 31);
            this.Lab_InventCount.Name = "Lab_InventCount";
            this.Lab_InventCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_InventCount.TabIndex = 40;
            this.Lab_InventCount.Text = "dzLable1";
            this.Lab_InventCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_ReceiveMessageCount
            // 
            this.Lab_ReceiveMessageCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ReceiveMessageCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ReceiveMessageCount.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Lab_ReceiveMessageCount.IsRight = false;
            this.Lab_ReceiveMessageCount.Location = new System.Drawing.Point(22, 106);
            this.Lab_ReceiveMessageCount.Name = "Lab_ReceiveMessageCount";
            this.Lab_ReceiveMessageCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_ReceiveMessageCount.TabIndex = 41;
            this.Lab_ReceiveMessageCount.Text = "dzLable1";
            this.Lab_ReceiveMessageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_FromClient
            // 
            this.Lab_FromClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lab_FromClient.AutoSize = true;
            this.Lab_FromClient.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FromClient.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FromClient.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_FromClient.IsRight = false;
            this.Lab_FromClient.Location = new System.Drawing.Point(15, 292);
            this.Lab_FromClient.Name = "Lab_FromClient";
            this.Lab_FromClient.Size = new System.Drawing.Size(60, 17);
            this.Lab_FromClient.TabIndex = 42;
            this.Lab_FromClient.Text = "dzLable1";
            // 
            // Lab_ValidVisitCount
            // 
            this.Lab_ValidVisitCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ValidVisitCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ValidVisitCount.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_ValidVisitCount.IsRight = false;
            this.Lab_ValidVisitCount.Location = new System.Drawing.Point(31, 49);
            this.Lab_ValidVisitCount.Name = "Lab_ValidVisitCount";
            this.Lab_ValidVisitCount.Size = new System.Drawing.Size(60, 17);
            this.Lab_ValidVisitCount.TabIndex = 43;
            this.Lab_ValidVisitCount.Text = "dzLable1";
            this.Lab_ValidVisitCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_ValidInventCount
            // 
            this.Lab_ValidInventCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ValidInventCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ValidInventCount.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_ValidInventCount.IsRight = false;
            this.Lab_ValidInventCount.Location = new System.Drawing.Point(154, 50);
            this.Lab_ValidInventCount.Name = "Lab_ValidInventCount";
            this.Lab_ValidInventCount.Size = new System.Drawing.Size(60, 17);
            this.Lab_ValidInventCount.TabIndex = 44;
            this.Lab_ValidInventCount.Text = "dzLable1";
            this.Lab_ValidInventCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lab_SendMessageCount
            // 
            this.Lab_SendMessageCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_SendMessageCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_SendMessageCount.ForeColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Lab_SendMessageCount.IsRight = false;
            this.Lab_SendMessageCount.Location = new System.Drawing.Point(23, 36);
            this.Lab_SendMessageCount.Name = "Lab_SendMessageCount";
            this.Lab_SendMessageCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_SendMessageCount.TabIndex = 45;
            this.Lab_SendMessageCount.Text = "dzLable1";
            this.Lab_SendMessageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.borderPanel3);
            this.borderPanel1.Controls.Add(this.Pan_Top);
            this.borderPanel1.Controls.Add(this.Lab_FromClient);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(250, 320);
            this.borderPanel1.TabIndex = 47;
            // 
            // borderPanel3
            // 
            this.borderPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanel3.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel3.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel3.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel3.Controls.Add(this.dzLable4);
            this.borderPanel3.Controls.Add(this.dzLable3);
            this.borderPanel3.Controls.Add(this.borderPanel5);
            this.borderPanel3.Controls.Add(this.borderPanel4);
            this.borderPanel3.Controls.Add(this.Lab_InventCount);
            this.borderPanel3.Controls.Add(this.Lab_ReceiveMessageCount);
            this.borderPanel3.Controls.Add(this.Lab_ValidInventCount);
            this.borderPanel3.Location = new System.Drawing.Point(0, 142);
            this.borderPanel3.Name = "borderPanel3";
            this.borderPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel3.Size = new System.Drawing.Size(250, 138);
            this.borderPanel3.TabIndex = 48;
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(33, 84);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(56, 17);
            this.dzLable4.TabIndex = 45;
            this.dzLable4.Text = "访客说话";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(158, 11);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(56, 17);
            this.dzLable3.TabIndex = 45;
            this.dzLable3.Text = "邀请次数";
            // 
            // borderPanel5
            // 
            this.borderPanel5.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel5.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel5.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel5.Controls.Add(this.dzLable5);
            this.borderPanel5.Controls.Add(this.Lab_SendMessageCount);
            this.borderPanel5.Location = new System.Drawing.Point(124, 70);
            this.borderPanel5.Name = "borderPanel5";
            this.borderPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel5.Size = new System.Drawing.Size(126, 68);
            this.borderPanel5.TabIndex = 50;
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(34, 14);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(56, 17);
            this.dzLable5.TabIndex = 51;
            this.dzLable5.Text = "客服说话";
            // 
            // borderPanel4
            // 
            this.borderPanel4.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel4.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel4.BorderThicknessString = "1, 0, 1, 1";
            this.borderPanel4.Controls.Add(this.dzLable2);
            this.borderPanel4.Controls.Add(this.Lab_VisitCount);
            this.borderPanel4.Controls.Add(this.Lab_ValidVisitCount);
            this.borderPanel4.Location = new System.Drawing.Point(0, 1);
            this.borderPanel4.Name = "borderPanel4";
            this.borderPanel4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.borderPanel4.Size = new System.Drawing.Size(125, 70);
            this.borderPanel4.TabIndex = 49;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(33, 10);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(56, 17);
            this.dzLable2.TabIndex = 44;
            this.dzLable2.Text = "来访次数";
            // 
            // Pan_Top
            // 
            this.Pan_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_Top.Controls.Add(this.Lab_FirstTime);
            this.Pan_Top.Controls.Add(this.Lab_LastMessageTime);
            this.Pan_Top.Controls.Add(this.Lab_LastTime);
            this.Pan_Top.Controls.Add(this.borderPanel2);
            this.Pan_Top.Location = new System.Drawing.Point(1, 1);
            this.Pan_Top.Name = "Pan_Top";
            this.Pan_Top.Size = new System.Drawing.Size(248, 135);
            this.Pan_Top.TabIndex = 47;
            // 
            // Lab_FirstTime
            // 
            this.Lab_FirstTime.AutoSize = true;
            this.Lab_FirstTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FirstTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FirstTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_FirstTime.IsRight = false;
            this.Lab_FirstTime.Location = new System.Drawing.Point(15, 118);
            this.Lab_FirstTime.Name = "Lab_FirstTime";
            this.Lab_FirstTime.Size = new System.Drawing.Size(60, 17);
            this.Lab_FirstTime.TabIndex = 47;
            this.Lab_FirstTime.Text = "dzLable1";
            // 
            // Lab_LastMessageTime
            // 
            this.Lab_LastMessageTime.AutoSize = true;
            this.Lab_LastMessageTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_LastMessageTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_LastMessageTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_LastMessageTime.IsRight = false;
            this.Lab_LastMessageTime.Location = new System.Drawing.Point(15, 96);
            this.Lab_LastMessageTime.Name = "Lab_LastMessageTime";
            this.Lab_LastMessageTime.Size = new System.Drawing.Size(60, 17);
            this.Lab_LastMessageTime.TabIndex = 48;
            this.Lab_LastMessageTime.Text = "dzLable1";
            // 
            // Lab_LastTime
            // 
            this.Lab_LastTime.AutoSize = true;
            this.Lab_LastTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_LastTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_LastTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Lab_LastTime.IsRight = false;
            this.Lab_LastTime.Location = new System.Drawing.Point(15, 72);
            this.Lab_LastTime.Name = "Lab_LastTime";
            this.Lab_LastTime.Size = new System.Drawing.Size(60, 17);
            this.Lab_LastTime.TabIndex = 49;
            this.Lab_LastTime.Text = "dzLable1";
            // 
            // borderPanel2
            // 
            this.borderPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel2.BorderThicknessString = "0, 0, 0, 1";
            this.borderPanel2.Controls.Add(this.Pic_Sex);
            this.borderPanel2.Controls.Add(this.Pic_ContactTag);
            this.borderPanel2.Controls.Add(this.Lab_Name);
            this.borderPanel2.Location = new System.Drawing.Point(1, 1);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.borderPanel2.Size = new System.Drawing.Size(246, 66);
            this.borderPanel2.TabIndex = 0;
            // 
            // Pic_Sex
            // 
            this.Pic_Sex.Location = new System.Drawing.Point(19, 38);
            this.Pic_Sex.Name = "Pic_Sex";
            this.Pic_Sex.Size = new System.Drawing.Size(17, 14);
            this.Pic_Sex.TabIndex = 39;
            this.Pic_Sex.TabStop = false;
            this.Pic_Sex.Visible = false;
            // 
            // Pic_ContactTag
            // 
            this.Pic_ContactTag.Location = new System.Drawing.Point(42, 38);
            this.Pic_ContactTag.Name = "Pic_ContactTag";
            this.Pic_ContactTag.Size = new System.Drawing.Size(37, 14);
            this.Pic_ContactTag.TabIndex = 38;
            this.Pic_ContactTag.TabStop = false;
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(15, 13);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(71, 19);
            this.Lab_Name.TabIndex = 0;
            this.Lab_Name.Text = "dzLable1";
            // 
            // ClientInfoExtandForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(250, 320);
            this.Controls.Add(this.borderPanel1);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.Name = "ClientInfoExtandForm";
            this.Opacity = 1;
            this.ShowInTaskbar = false;
            this.Text = "ClientInfoExtandForm";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.borderPanel3.ResumeLayout(false);
            this.borderPanel3.PerformLayout();
            this.borderPanel5.ResumeLayout(false);
            this.borderPanel5.PerformLayout();
            this.borderPanel4.ResumeLayout(false);
            this.borderPanel4.PerformLayout();
            this.Pan_Top.ResumeLayout(false);
            this.Pan_Top.PerformLayout();
            this.borderPanel2.ResumeLayout(false);
            this.borderPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
        private Minetec.BaseUI.BaseControl.DZLable Lab_VisitCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_InventCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ReceiveMessageCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FromClient;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ValidVisitCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ValidInventCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_SendMessageCount;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private System.Windows.Forms.Panel Pan_Top;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FirstTime;
        private Minetec.BaseUI.BaseControl.DZLable Lab_LastMessageTime;
        private Minetec.BaseUI.BaseControl.DZLable Lab_LastTime;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel3;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel4;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel5;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private System.Windows.Forms.PictureBox Pic_Sex;
        private System.Windows.Forms.PictureBox Pic_ContactTag;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
    }
}
