namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ShortcutReplyCreatForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutReplyCreatForm));
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_HelpText = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Code = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Btn_Face = new Minetec.BaseUI.BaseControl.DZImgButton();
            this.Lab_ContentCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Txb_Title = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.Lab_CodeStart = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_TitleCount = new MineTec.CommunicationModule.Controls.TextBoxStateLabel();
            this.Pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Face)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(421, 1);
            this.Btn_Close.Size = new System.Drawing.Size(26, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(422, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(460, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "新建快捷回复";
            // 
            // Pan
            // 
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Lab_CodeStart);
            this.Pan.Controls.Add(this.Lab_HelpText);
            this.Pan.Controls.Add(this.dzLable1);
            this.Pan.Controls.Add(this.Txb_Code);
            this.Pan.Controls.Add(this.Btn_Cancel);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.Btn_Link);
            this.Pan.Controls.Add(this.Btn_Face);
            this.Pan.Controls.Add(this.Lab_ContentCount);
            this.Pan.Controls.Add(this.Lab_TitleCount);
            this.Pan.Controls.Add(this.Txb_Title);
            this.Pan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan.Location = new System.Drawing.Point(0, 26);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(450, 324);
            this.Pan.TabIndex = 5;
            // 
            // Lab_HelpText
            // 
            this.Lab_HelpText.BorderColor = System.Drawing.Color.Empty;
            this.Lab_HelpText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_HelpText.IsRight = false;
            this.Lab_HelpText.Location = new System.Drawing.Point(27, 246);
            this.Lab_HelpText.Name = "Lab_HelpText";
            this.Lab_HelpText.Size = new System.Drawing.Size(401, 40);
            this.Lab_HelpText.TabIndex = 96;
            this.Lab_HelpText.Text = "* 快捷码以\"/\"开头,后面由两位数字组成,在聊天框中输入快捷码,即可直接替换成对应的快捷回复";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(27, 197);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(75, 17);
            this.dzLable1.TabIndex = 95;
            this.dzLable1.Text = "添加快捷码 :";
            // 
            // Txb_Code
            // 
            this.Txb_Code.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.Txb_Code.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Code.DisplayName = null;
            this.Txb_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Code.FontColor = System.Drawing.Color.Black;
            this.Txb_Code.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Code.Hint = null;
            this.Txb_Code.Location = new System.Drawing.Point(49, 220);
            this.Txb_Code.MaxTextLength = 0;
            this.Txb_Code.Multiline = true;
            this.Txb_Code.Name = "Txb_Code";
            this.Txb_Code.Size = new System.Drawing.Size(90, 20);
            this.Txb_Code.TabIndex = 94;
            this.Txb_Code.TextS = "";
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Cancel.IsSelected = false;
            this.Btn_Cancel.Location = new System.Drawing.Point(348, 289);
            this.Btn_Cancel.MouseHoverBackground = null;
            this.Btn_Cancel.MousePressedBackground = null;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.Btn_Cancel.TabIndex = 93;
            this.Btn_Cancel.TabStop = false;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.PowderBlue;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(262, 289);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 25);
            this.Btn_OK.TabIndex = 92;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确认";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Btn_Link
            // 
            this.Btn_Link.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Link.BackgroundImage")));
            this.Btn_Link.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Link.Img_Disabled = null;
            this.Btn_Link.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Link.Img_Normal")));
            this.Btn_Link.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Link.Img_Over")));
            this.Btn_Link.Img_Selected = null;
            this.Btn_Link.IsMouseHover = false;
            this.Btn_Link.IsSelected = false;
            this.Btn_Link.Location = new System.Drawing.Point(386, 41);
            this.Btn_Link.Name = "Btn_Link";
            this.Btn_Link.Size = new System.Drawing.Size(18, 18);
            this.Btn_Link.TabIndex = 86;
            this.Btn_Link.TabStop = false;
            // 
            // Btn_Face
            // 
            this.Btn_Face.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Face.BackgroundImage")));
            this.Btn_Face.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Face.Img_Disabled = null;
            this.Btn_Face.Img_Normal = ((System.Drawing.Image)(resources.GetObject("Btn_Face.Img_Normal")));
            this.Btn_Face.Img_Over = ((System.Drawing.Image)(resources.GetObject("Btn_Face.Img_Over")));
            this.Btn_Face.Img_Selected = null;
            this.Btn_Face.IsMouseHover = false;
            this.Btn_Face.IsSelected = false;
            this.Btn_Face.Location = new System.Drawing.Point(410, 41);
            this.Btn_Face.Name = "Btn_Face";
            this.Btn_Face.Size = new System.Drawing.Size(18, 18);
            this.Btn_Face.TabIndex = 85;
            this.Btn_Face.TabStop = false;
            // 
            // Lab_ContentCount
            // 
            this.Lab_ContentCount.AutoSize = true;
            this.Lab_ContentCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ContentCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ContentCount.IsRight = false;
            this.Lab_ContentCount.Location = new System.Drawing.Point(24, 158);
            this.Lab_ContentCount.Name = "Lab_ContentCount";
            this.Lab_ContentCount.Size = new System.Drawing.Size(106, 17);
            this.Lab_ContentCount.TabIndex = 3;
            this.Lab_ContentCount.Text = "*内容最多为300字";
            // 
            // Txb_Title
            // 
            this.Txb_Title.BackColor = System.Drawing.Color.White;
            this.Txb_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Title.DisplayName = null;
            this.Txb_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Txb_Title.FontColor = System.Drawing.Color.Black;
            this.Txb_Title.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Title.Hint = null;
            this.Txb_Title.Location = new System.Drawing.Point(22, 10);
            this.Txb_Title.MaxTextLength = 0;
            this.Txb_Title.Multiline = true;
            this.Txb_Title.Name = "Txb_Title";
            this.Txb_Title.Size = new System.Drawing.Size(406, 25);
            this.Txb_Title.TabIndex = 0;
            this.Txb_Title.TextS = "";
            // 
            // Lab_CodeStart
            // 
            this.Lab_CodeStart.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.Lab_CodeStart.BorderColor = System.Drawing.Color.Empty;
            this.Lab_CodeStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_CodeStart.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Lab_CodeStart.IsRight = false;
            this.Lab_CodeStart.Location = new System.Drawing.Point(29, 220);
            this.Lab_CodeStart.Name = "Lab_CodeStart";
            this.Lab_CodeStart.Size = new System.Drawing.Size(20, 20);
            this.Lab_CodeStart.TabIndex = 97;
            this.Lab_CodeStart.Text = "/";
            this.Lab_CodeStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Lab_TitleCount
            // 
            this.Lab_TitleCount.AutoSize = true;
            this.Lab_TitleCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TitleCount.LimitInput = true;
            this.Lab_TitleCount.Location = new System.Drawing.Point(24, 38);
            this.Lab_TitleCount.Name = "Lab_TitleCount";
            this.Lab_TitleCount.Size = new System.Drawing.Size(60, 17);
            this.Lab_TitleCount.TabIndex = 1;
            this.Lab_TitleCount.Text = "dzLable1";
            // 
            // ShortcutReplyCreatForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(450, 350);
            this.Controls.Add(this.Pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "新建快捷回复";
            this.Name = "ShortcutReplyCreatForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "ShortcutReplyCreatForm";
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Link)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Face)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Title;
        private MineTec.CommunicationModule.Controls.TextBoxStateLabel Lab_TitleCount;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Link;
        private Minetec.BaseUI.BaseControl.DZImgButton Btn_Face;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ContentCount;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Code;
        private Minetec.BaseUI.BaseControl.DZLable Lab_HelpText;
        private Minetec.BaseUI.BaseControl.DZLable Lab_CodeStart;
    }
}
