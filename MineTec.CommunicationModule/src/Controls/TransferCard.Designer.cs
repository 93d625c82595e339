namespace MineTec.CommunicationModule.Controls
{
    partial class TransferCard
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Chb = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Lab_UserName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Dep = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pic_State = new System.Windows.Forms.PictureBox();
            this.Lab_Duty = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).BeginInit();
            this.SuspendLayout();
            // 
            // Chb
            // 
            this.Chb.DisableUserUnCheck = false;
            this.Chb.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb.IsCheck = false;
            this.Chb.Location = new System.Drawing.Point(2, 1);
            this.Chb.Name = "Chb";
            this.Chb.PlainText = "";
            this.Chb.Size = new System.Drawing.Size(20, 20);
            this.Chb.TabIndex = 0;
            this.Chb.UseInheritProperties = false;
            // 
            // Lab_UserName
            // 
            this.Lab_UserName.AutoEllipsis = true;
            this.Lab_UserName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_UserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_UserName.IsRight = false;
            this.Lab_UserName.Location = new System.Drawing.Point(37, 0);
            this.Lab_UserName.Name = "Lab_UserName";
            this.Lab_UserName.Size = new System.Drawing.Size(91, 20);
            this.Lab_UserName.TabIndex = 1;
            this.Lab_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Dep
            // 
            this.Lab_Dep.AutoEllipsis = true;
            this.Lab_Dep.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Dep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Dep.IsRight = false;
            this.Lab_Dep.Location = new System.Drawing.Point(128, 0);
            this.Lab_Dep.Name = "Lab_Dep";
            this.Lab_Dep.Size = new System.Drawing.Size(72, 20);
            this.Lab_Dep.TabIndex = 2;
            this.Lab_Dep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoEllipsis = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(276, 0);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(58, 20);
            this.Lab_Count.TabIndex = 3;
            this.Lab_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Pic_State
            // 
            this.Pic_State.Location = new System.Drawing.Point(347, 2);
            this.Pic_State.Name = "Pic_State";
            this.Pic_State.Size = new System.Drawing.Size(16, 16);
            this.Pic_State.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_State.TabIndex = 4;
            this.Pic_State.TabStop = false;
            // 
            // Lab_Duty
            // 
            this.Lab_Duty.AutoEllipsis = true;
            this.Lab_Duty.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Duty.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Duty.IsRight = false;
            this.Lab_Duty.Location = new System.Drawing.Point(206, 1);
            this.Lab_Duty.Name = "Lab_Duty";
            this.Lab_Duty.Size = new System.Drawing.Size(72, 20);
            this.Lab_Duty.TabIndex = 5;
            this.Lab_Duty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TransferCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Lab_Duty);
            this.Controls.Add(this.Pic_State);
            this.Controls.Add(this.Lab_Count);
            this.Controls.Add(this.Lab_Dep);
            this.Controls.Add(this.Lab_UserName);
            this.Controls.Add(this.Chb);
            this.Name = "TransferCard";
            this.Size = new System.Drawing.Size(370, 21);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_State)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZCheckbox Chb;
        private Minetec.BaseUI.BaseControl.DZLable Lab_UserName;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Dep;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private System.Windows.Forms.PictureBox Pic_State;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Duty;
    }
}
