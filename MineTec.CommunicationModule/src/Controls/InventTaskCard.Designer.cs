namespace MineTec.CommunicationModule.Controls
{
    partial class InventTaskCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventTaskCard));
            this.Lab_Inventer = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Remark = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_State = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_CallTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Send = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Del = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_InventUser = new Minetec.BaseUI.BaseControl.DZLable();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).BeginInit();
            this.SuspendLayout();
            // 
            // Lab_Inventer
            // 
            this.Lab_Inventer.AutoEllipsis = true;
            this.Lab_Inventer.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Inventer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Inventer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Inventer.IsRight = false;
            this.Lab_Inventer.Location = new System.Drawing.Point(10, 7);
            this.Lab_Inventer.MaximumSize = new System.Drawing.Size(100, 21);
            this.Lab_Inventer.Name = "Lab_Inventer";
            this.Lab_Inventer.Size = new System.Drawing.Size(100, 17);
            this.Lab_Inventer.TabIndex = 0;
            this.Lab_Inventer.Text = "邀请人就是我";
            // 
            // Lab_Remark
            // 
            this.Lab_Remark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Remark.AutoEllipsis = true;
            this.Lab_Remark.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Remark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Remark.IsRight = false;
            this.Lab_Remark.Location = new System.Drawing.Point(221, 7);
            this.Lab_Remark.MaximumSize = new System.Drawing.Size(330, 21);
            this.Lab_Remark.Name = "Lab_Remark";
            this.Lab_Remark.Size = new System.Drawing.Size(189, 17);
            this.Lab_Remark.TabIndex = 8;
            this.Lab_Remark.Text = "我是一个备注";
            // 
            // Lab_State
            // 
            this.Lab_State.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_State.AutoEllipsis = true;
            this.Lab_State.BorderColor = System.Drawing.Color.Empty;
            this.Lab_State.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_State.IsRight = false;
            this.Lab_State.Location = new System.Drawing.Point(613, 7);
            this.Lab_State.MaximumSize = new System.Drawing.Size(60, 21);
            this.Lab_State.Name = "Lab_State";
            this.Lab_State.Size = new System.Drawing.Size(60, 17);
            this.Lab_State.TabIndex = 9;
            this.Lab_State.Text = "成功";
            // 
            // Lab_CallTime
            // 
            this.Lab_CallTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_CallTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CallTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_CallTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_CallTime.IsRight = false;
            this.Lab_CallTime.Location = new System.Drawing.Point(480, 7);
            this.Lab_CallTime.Name = "Lab_CallTime";
            this.Lab_CallTime.Size = new System.Drawing.Size(113, 16);
            this.Lab_CallTime.TabIndex = 10;
            this.Lab_CallTime.Text = "2017/09/02 10:50";
            // 
            // Btn_Send
            // 
            this.Btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Send.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Send.BackgroundImage")));
            this.Btn_Send.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Send.Img_Disabled = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Disabled")));
            this.Btn_Send.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Normal")));
            this.Btn_Send.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Img_Over")));
            this.Btn_Send.Img_Selected = null;
            this.Btn_Send.IsMouseHover = false;
            this.Btn_Send.IsSelected = false;
            this.Btn_Send.Location = new System.Drawing.Point(420, 7);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(18, 18);
            this.Btn_Send.TabIndex = 11;
            this.Btn_Send.TabStop = false;
            this.Btn_Send.Visible = false;
            // 
            // Btn_Del
            // 
            this.Btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Del.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Del.BackgroundImage")));
            this.Btn_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Del.Img_Disabled = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Disabled")));
            this.Btn_Del.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Normal")));
            this.Btn_Del.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Del.Img_Over")));
            this.Btn_Del.Img_Selected = null;
            this.Btn_Del.IsMouseHover = false;
            this.Btn_Del.IsSelected = false;
            this.Btn_Del.Location = new System.Drawing.Point(446, 7);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(18, 18);
            this.Btn_Del.TabIndex = 12;
            this.Btn_Del.TabStop = false;
            this.Btn_Del.Visible = false;
            // 
            // Lab_InventUser
            // 
            this.Lab_InventUser.AutoEllipsis = true;
            this.Lab_InventUser.BorderColor = System.Drawing.Color.Empty;
            this.Lab_InventUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_InventUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_InventUser.IsRight = false;
            this.Lab_InventUser.Location = new System.Drawing.Point(110, 7);
            this.Lab_InventUser.MaximumSize = new System.Drawing.Size(100, 21);
            this.Lab_InventUser.Name = "Lab_InventUser";
            this.Lab_InventUser.Size = new System.Drawing.Size(100, 17);
            this.Lab_InventUser.TabIndex = 13;
            this.Lab_InventUser.Text = "发起邀请的客服";
            // 
            // InventTaskCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Lab_InventUser);
            this.Controls.Add(this.Btn_Del);
            this.Controls.Add(this.Btn_Send);
            this.Controls.Add(this.Lab_CallTime);
            this.Controls.Add(this.Lab_State);
            this.Controls.Add(this.Lab_Remark);
            this.Controls.Add(this.Lab_Inventer);
            this.Name = "InventTaskCard";
            this.Size = new System.Drawing.Size(682, 30);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Del)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZLable Lab_Inventer;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Remark;
        private Minetec.BaseUI.BaseControl.DZLable Lab_State;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CallTime;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Send;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Del;
        private Minetec.BaseUI.BaseControl.DZLable Lab_InventUser;
    }
}
