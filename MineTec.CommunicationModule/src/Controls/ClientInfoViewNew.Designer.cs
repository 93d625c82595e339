using Minetec.BaseUI.BaseControl;
namespace MineTec.CommunicationModule.Controls
{
    partial class ClientInfoViewNew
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientInfoViewNew));
            this.Btn_Refresh = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link3 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link2 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link1 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Bear = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_BearBaby = new Minetec.BaseUI.BaseControl.DZButton();
            this.SuspendLayout();
            // 
            // Btn_Refresh
            // 
            this.Btn_Refresh.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Refresh.FlatAppearance.BorderSize = 0;
            this.Btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Refresh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Refresh.Image = global::MineTec.CommunicationModule.Properties.Resources.btn_refresh;
            this.Btn_Refresh.IsSelected = false;
            this.Btn_Refresh.Location = new System.Drawing.Point(242, 242);
            this.Btn_Refresh.MouseHoverBackground = System.Drawing.Color.Transparent;
            this.Btn_Refresh.MousePressedBackground = System.Drawing.Color.Transparent;
            this.Btn_Refresh.Name = "Btn_Refresh";
            this.Btn_Refresh.Size = new System.Drawing.Size(20, 20);
            this.Btn_Refresh.TabIndex = 3;
            this.Btn_Refresh.TabStop = false;
            this.Btn_Refresh.UseVisualStyleBackColor = false;
            // 
            // Btn_Link3
            // 
            this.Btn_Link3.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Link3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Link3.FlatAppearance.BorderSize = 0;
            this.Btn_Link3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Link3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Link3.IsSelected = false;
            this.Btn_Link3.Location = new System.Drawing.Point(63, 242);
            this.Btn_Link3.MouseHoverBackground = null;
            this.Btn_Link3.MousePressedBackground = null;
            this.Btn_Link3.Name = "Btn_Link3";
            this.Btn_Link3.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link3.TabIndex = 2;
            this.Btn_Link3.TabStop = false;
            this.Btn_Link3.UseVisualStyleBackColor = false;
            this.Btn_Link3.Visible = false;
            // 
            // Btn_Link2
            // 
            this.Btn_Link2.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Link2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Link2.FlatAppearance.BorderSize = 0;
            this.Btn_Link2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Link2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Link2.IsSelected = false;
            this.Btn_Link2.Location = new System.Drawing.Point(37, 242);
            this.Btn_Link2.MouseHoverBackground = null;
            this.Btn_Link2.MousePressedBackground = null;
            this.Btn_Link2.Name = "Btn_Link2";
            this.Btn_Link2.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link2.TabIndex = 1;
            this.Btn_Link2.TabStop = false;
            this.Btn_Link2.UseVisualStyleBackColor = false;
            this.Btn_Link2.Visible = false;
            // 
            // Btn_Link1
            // 
            this.Btn_Link1.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Link1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Link1.FlatAppearance.BorderSize = 0;
            this.Btn_Link1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Link1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Link1.IsSelected = false;
            this.Btn_Link1.Location = new System.Drawing.Point(11, 242);
            this.Btn_Link1.MouseHoverBackground = null;
            this.Btn_Link1.MousePressedBackground = null;
            this.Btn_Link1.Name = "Btn_Link1";
            this.Btn_Link1.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link1.TabIndex = 0;
            this.Btn_Link1.TabStop = false;
            this.Btn_Link1.UseVisualStyleBackColor = false;
            this.Btn_Link1.Visible = false;
            // 
            // Btn_Bear
            // 
            this.Btn_Bear.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Bear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Bear.BackgroundImage")));
            this.Btn_Bear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Bear.FlatAppearance.BorderSize = 0;
            this.Btn_Bear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Bear.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Bear.IsSelected = false;
            this.Btn_Bear.Location = new System.Drawing.Point(11, 242);
            this.Btn_Bear.MouseHoverBackground = null;
            this.Btn_Bear.MousePressedBackground = null;
            this.Btn_Bear.Name = "Btn_Bear";
            this.Btn_Bear.Size = new System.Drawing.Size(20, 20);
            this.Btn_Bear.TabIndex = 4;
            this.Btn_Bear.TabStop = false;
            this.Btn_Bear.UseVisualStyleBackColor = false;
            // 
            // Btn_BearBaby
            // 
            this.Btn_BearBaby.BackColor = System.Drawing.Color.Transparent;
            this.Btn_BearBaby.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_BearBaby.BackgroundImage")));
            this.Btn_BearBaby.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_BearBaby.FlatAppearance.BorderSize = 0;
            this.Btn_BearBaby.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_BearBaby.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_BearBaby.IsSelected = false;
            this.Btn_BearBaby.Location = new System.Drawing.Point(37, 242);
            this.Btn_BearBaby.MouseHoverBackground = null;
            this.Btn_BearBaby.MousePressedBackground = null;
            this.Btn_BearBaby.Name = "Btn_BearBaby";
            this.Btn_BearBaby.Size = new System.Drawing.Size(20, 20);
            this.Btn_BearBaby.TabIndex = 5;
            this.Btn_BearBaby.TabStop = false;
            this.Btn_BearBaby.UseVisualStyleBackColor = false;
            this.Btn_BearBaby.Visible = false;
            // 
            // ClientInfoViewNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Btn_Refresh);
            this.Controls.Add(this.Btn_Link3);
            this.Controls.Add(this.Btn_Link2);
            this.Controls.Add(this.Btn_Link1);
            this.Controls.Add(this.Btn_Bear);
            this.Controls.Add(this.Btn_BearBaby);
            this.MaximumSize = new System.Drawing.Size(268, 268);
            this.Name = "ClientInfoViewNew";
            this.Size = new System.Drawing.Size(268, 268);
            this.ResumeLayout(false);

        }

        #endregion

        private DZButton Btn_Link1;
        private DZButton Btn_Link2;
        private DZButton Btn_Link3;
        public DZButton Btn_Refresh;
        private DZButton Btn_Bear;
        private DZButton Btn_BearBaby;
       
    }
}
