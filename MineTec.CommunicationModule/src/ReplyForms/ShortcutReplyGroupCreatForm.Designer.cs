namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ShortcutReplyGroupCreatForm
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
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Txb_Name = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(357, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.Controls.Add(this.Btn_Cancel);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.Txb_Name);
            this.Pan.Controls.Add(this.dzLable1);
            this.Pan.Location = new System.Drawing.Point(0, 25);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(381, 99);
            this.Pan.TabIndex = 5;
            // 
            // Txb_Name
            // 
            this.Txb_Name.DisplayName = null;
            this.Txb_Name.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Name.FontColor = System.Drawing.Color.Black;
            this.Txb_Name.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Name.Hint = null;
            this.Txb_Name.Location = new System.Drawing.Point(56, 24);
            this.Txb_Name.MaxTextLength = 0;
            this.Txb_Name.Name = "Txb_Name";
            this.Txb_Name.Size = new System.Drawing.Size(304, 23);
            this.Txb_Name.TabIndex = 9;
            this.Txb_Name.TextS = "";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(14, 26);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(35, 17);
            this.dzLable1.TabIndex = 8;
            this.dzLable1.Text = "名称:";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(290, 62);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(70, 25);
            this.Btn_Cancel.TabIndex = 16;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(209, 62);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 15;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // ShortcutReplyGroupCreatForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(381, 124);
            this.Controls.Add(this.Pan);
            this.DZStyle = (Minetec.BaseUI.BaseForm.DZFormStyle)2;
            this.DZTitle = "新建快捷回复分组";
            this.Name = "ShortcutReplyGroupCreatForm";
            this.Opacity = 1D;
            this.Text = " ";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Name;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
    }
}
