namespace MineTec.CommunicationModule
{
    partial class OtherUserStateFilter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherUserStateFilter));
            this.Chb_Online = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_Away = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_Busy = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_Offline = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_PC = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Chb_Other = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.SuspendLayout();
            // 
            // Chb_Online
            // 
            this.Chb_Online.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_Online.CustomImg")));
            this.Chb_Online.DisableUserUnCheck = false;
            this.Chb_Online.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_Online.IsCheck = false;
            this.Chb_Online.Location = new System.Drawing.Point(13, 13);
            this.Chb_Online.Name = "Chb_Online";
            this.Chb_Online.PlainText = "在线";
            this.Chb_Online.Size = new System.Drawing.Size(97, 20);
            this.Chb_Online.TabIndex = 0;
            this.Chb_Online.UseInheritProperties = false;
            // 
            // Chb_Away
            // 
            this.Chb_Away.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_Away.CustomImg")));
            this.Chb_Away.DisableUserUnCheck = false;
            this.Chb_Away.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_Away.IsCheck = false;
            this.Chb_Away.Location = new System.Drawing.Point(13, 39);
            this.Chb_Away.Name = "Chb_Away";
            this.Chb_Away.PlainText = "离开";
            this.Chb_Away.Size = new System.Drawing.Size(97, 20);
            this.Chb_Away.TabIndex = 1;
            this.Chb_Away.UseInheritProperties = false;
            // 
            // Chb_Busy
            // 
            this.Chb_Busy.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_Busy.CustomImg")));
            this.Chb_Busy.DisableUserUnCheck = false;
            this.Chb_Busy.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_Busy.IsCheck = false;
            this.Chb_Busy.Location = new System.Drawing.Point(12, 65);
            this.Chb_Busy.Name = "Chb_Busy";
            this.Chb_Busy.PlainText = "忙碌";
            this.Chb_Busy.Size = new System.Drawing.Size(97, 20);
            this.Chb_Busy.TabIndex = 2;
            this.Chb_Busy.UseInheritProperties = false;
            // 
            // Chb_Offline
            // 
            this.Chb_Offline.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_Offline.CustomImg")));
            this.Chb_Offline.DisableUserUnCheck = false;
            this.Chb_Offline.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_Offline.IsCheck = false;
            this.Chb_Offline.Location = new System.Drawing.Point(12, 91);
            this.Chb_Offline.Name = "Chb_Offline";
            this.Chb_Offline.PlainText = "离线";
            this.Chb_Offline.Size = new System.Drawing.Size(97, 20);
            this.Chb_Offline.TabIndex = 3;
            this.Chb_Offline.UseInheritProperties = false;
            // 
            // Chb_PC
            // 
            this.Chb_PC.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_PC.CustomImg")));
            this.Chb_PC.DisableUserUnCheck = false;
            this.Chb_PC.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_PC.IsCheck = false;
            this.Chb_PC.Location = new System.Drawing.Point(12, 117);
            this.Chb_PC.Name = "Chb_PC";
            this.Chb_PC.PlainText = "PC端";
            this.Chb_PC.Size = new System.Drawing.Size(97, 20);
            this.Chb_PC.TabIndex = 4;
            this.Chb_PC.UseInheritProperties = false;
            // 
            // Chb_Other
            // 
            this.Chb_Other.CustomImg = ((System.Drawing.Image)(resources.GetObject("Chb_Other.CustomImg")));
            this.Chb_Other.DisableUserUnCheck = false;
            this.Chb_Other.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_Other.IsCheck = false;
            this.Chb_Other.Location = new System.Drawing.Point(12, 143);
            this.Chb_Other.Name = "Chb_Other";
            this.Chb_Other.PlainText = "移动端";
            this.Chb_Other.Size = new System.Drawing.Size(97, 20);
            this.Chb_Other.TabIndex = 5;
            this.Chb_Other.UseInheritProperties = false;
            // 
            // OtherUserStateFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(112, 179);
            this.Controls.Add(this.Chb_Other);
            this.Controls.Add(this.Chb_PC);
            this.Controls.Add(this.Chb_Offline);
            this.Controls.Add(this.Chb_Busy);
            this.Controls.Add(this.Chb_Away);
            this.Controls.Add(this.Chb_Online);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OtherUserStateFilter";
            this.Text = "OtherUserStateFilter";
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Online;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Away;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Busy;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Offline;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_PC;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Other;
    }
}
