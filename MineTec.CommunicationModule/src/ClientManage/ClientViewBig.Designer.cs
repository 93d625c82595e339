namespace MineTec.CommunicationModule.ClientManage
{
    partial class ClientViewBig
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Pic_Sex = new System.Windows.Forms.PictureBox();
            this.Pic_ContactTag = new System.Windows.Forms.PictureBox();
            this.Btn_Link3 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link2 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Link1 = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Chat = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Location = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_App = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Name = new Minetec.BaseUI.BaseControl.DZLable();
            this.CH = new MineTec.CommunicationModule.ClientManage.ClientHeader();
            this.FPan_Tags = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_EditTag = new System.Windows.Forms.LinkLabel();
            this.Lab_TagTitle = new Minetec.BaseUI.BaseControl.DZLable();
            this.ATxb_Remark = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.dzLable22 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_WeiXinGroup = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Group = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.dzLable20 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel11 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Cmb_Users = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.ATxb_Age = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.dzLable19 = new Minetec.BaseUI.BaseControl.DZLable();
            this.ATxb_WeiXin = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.dzLable18 = new Minetec.BaseUI.BaseControl.DZLable();
            this.ATxb_Phone = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.dzLable17 = new Minetec.BaseUI.BaseControl.DZLable();
            this.ATxb_Name = new Minetec.BaseUI.BaseControl.DZAutoSaveTxb();
            this.dzLable16 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_MessageCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_222 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_InventCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_I1111 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_VisitCount = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable15 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_FirstTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable9 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_LastMsgTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable7 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_LastTime = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).BeginInit();
            this.borderPanel1.SuspendLayout();
            this.borderPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel1.Controls.Add(this.Pic_Sex);
            this.panel1.Controls.Add(this.Pic_ContactTag);
            this.panel1.Controls.Add(this.Btn_Link3);
            this.panel1.Controls.Add(this.Btn_Link2);
            this.panel1.Controls.Add(this.Btn_Link1);
            this.panel1.Controls.Add(this.Btn_Chat);
            this.panel1.Controls.Add(this.Lab_Location);
            this.panel1.Controls.Add(this.Lab_App);
            this.panel1.Controls.Add(this.Lab_Name);
            this.panel1.Controls.Add(this.CH);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 90);
            this.panel1.TabIndex = 0;
            // 
            // Pic_Sex
            // 
            this.Pic_Sex.Location = new System.Drawing.Point(159, 18);
            this.Pic_Sex.Name = "Pic_Sex";
            this.Pic_Sex.Size = new System.Drawing.Size(17, 14);
            this.Pic_Sex.TabIndex = 39;
            this.Pic_Sex.TabStop = false;
            this.Pic_Sex.Visible = false;
            // 
            // Pic_ContactTag
            // 
            this.Pic_ContactTag.Location = new System.Drawing.Point(182, 18);
            this.Pic_ContactTag.Name = "Pic_ContactTag";
            this.Pic_ContactTag.Size = new System.Drawing.Size(37, 14);
            this.Pic_ContactTag.TabIndex = 38;
            this.Pic_ContactTag.TabStop = false;
            // 
            // Btn_Link3
            // 
            this.Btn_Link3.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Link3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Link3.FlatAppearance.BorderSize = 0;
            this.Btn_Link3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Link3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Link3.IsSelected = false;
            this.Btn_Link3.Location = new System.Drawing.Point(505, 56);
            this.Btn_Link3.MouseHoverBackground = null;
            this.Btn_Link3.MousePressedBackground = null;
            this.Btn_Link3.Name = "Btn_Link3";
            this.Btn_Link3.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link3.TabIndex = 37;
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
            this.Btn_Link2.Location = new System.Drawing.Point(479, 56);
            this.Btn_Link2.MouseHoverBackground = null;
            this.Btn_Link2.MousePressedBackground = null;
            this.Btn_Link2.Name = "Btn_Link2";
            this.Btn_Link2.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link2.TabIndex = 36;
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
            this.Btn_Link1.Location = new System.Drawing.Point(453, 56);
            this.Btn_Link1.MouseHoverBackground = null;
            this.Btn_Link1.MousePressedBackground = null;
            this.Btn_Link1.Name = "Btn_Link1";
            this.Btn_Link1.Size = new System.Drawing.Size(20, 20);
            this.Btn_Link1.TabIndex = 35;
            this.Btn_Link1.TabStop = false;
            this.Btn_Link1.UseVisualStyleBackColor = false;
            this.Btn_Link1.Visible = false;
            // 
            // Btn_Chat
            // 
            this.Btn_Chat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Chat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_Chat.FlatAppearance.BorderSize = 0;
            this.Btn_Chat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Chat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Btn_Chat.ForeColor = System.Drawing.Color.White;
            this.Btn_Chat.IsSelected = false;
            this.Btn_Chat.Location = new System.Drawing.Point(449, 15);
            this.Btn_Chat.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Btn_Chat.MouseHoverBackground = null;
            this.Btn_Chat.MousePressedBackground = null;
            this.Btn_Chat.Name = "Btn_Chat";
            this.Btn_Chat.Size = new System.Drawing.Size(80, 28);
            this.Btn_Chat.TabIndex = 34;
            this.Btn_Chat.TabStop = false;
            this.Btn_Chat.Text = "发起会话";
            this.Btn_Chat.UseVisualStyleBackColor = false;
            // 
            // Lab_Location
            // 
            this.Lab_Location.AutoEllipsis = true;
            this.Lab_Location.AutoSize = true;
            this.Lab_Location.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Location.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_Location.IsRight = false;
            this.Lab_Location.Location = new System.Drawing.Point(90, 61);
            this.Lab_Location.MaximumSize = new System.Drawing.Size(340, 17);
            this.Lab_Location.Name = "Lab_Location";
            this.Lab_Location.Size = new System.Drawing.Size(60, 17);
            this.Lab_Location.TabIndex = 3;
            this.Lab_Location.Text = "dzLable3";
            // 
            // Lab_App
            // 
            this.Lab_App.AutoSize = true;
            this.Lab_App.BorderColor = System.Drawing.Color.Empty;
            this.Lab_App.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_App.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_App.IsRight = false;
            this.Lab_App.Location = new System.Drawing.Point(90, 42);
            this.Lab_App.MaximumSize = new System.Drawing.Size(340, 17);
            this.Lab_App.Name = "Lab_App";
            this.Lab_App.Size = new System.Drawing.Size(60, 17);
            this.Lab_App.TabIndex = 2;
            this.Lab_App.Text = "dzLable2";
            // 
            // Lab_Name
            // 
            this.Lab_Name.AutoSize = true;
            this.Lab_Name.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Name.IsRight = false;
            this.Lab_Name.Location = new System.Drawing.Point(88, 15);
            this.Lab_Name.Name = "Lab_Name";
            this.Lab_Name.Size = new System.Drawing.Size(65, 19);
            this.Lab_Name.TabIndex = 1;
            this.Lab_Name.Text = "一本神经";
            // 
            // CH
            // 
            this.CH.Location = new System.Drawing.Point(9, 9);
            this.CH.Name = "CH";
            this.CH.Size = new System.Drawing.Size(72, 72);
            this.CH.TabIndex = 0;
            this.CH.Text = "clientHeader1";
            // 
            // FPan_Tags
            // 
            this.FPan_Tags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FPan_Tags.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FPan_Tags.Location = new System.Drawing.Point(10, 450);
            this.FPan_Tags.Margin = new System.Windows.Forms.Padding(0);
            this.FPan_Tags.MaximumSize = new System.Drawing.Size(515, 1000);
            this.FPan_Tags.Name = "FPan_Tags";
            this.FPan_Tags.Size = new System.Drawing.Size(515, 138);
            this.FPan_Tags.TabIndex = 45;
            // 
            // Btn_EditTag
            // 
            this.Btn_EditTag.AutoSize = true;
            this.Btn_EditTag.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_EditTag.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_EditTag.Location = new System.Drawing.Point(53, 430);
            this.Btn_EditTag.Name = "Btn_EditTag";
            this.Btn_EditTag.Size = new System.Drawing.Size(56, 17);
            this.Btn_EditTag.TabIndex = 47;
            this.Btn_EditTag.TabStop = true;
            this.Btn_EditTag.Text = "修改标签";
            // 
            // Lab_TagTitle
            // 
            this.Lab_TagTitle.AutoSize = true;
            this.Lab_TagTitle.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TagTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TagTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_TagTitle.IsRight = false;
            this.Lab_TagTitle.Location = new System.Drawing.Point(7, 430);
            this.Lab_TagTitle.Name = "Lab_TagTitle";
            this.Lab_TagTitle.Size = new System.Drawing.Size(52, 17);
            this.Lab_TagTitle.TabIndex = 46;
            this.Lab_TagTitle.Text = "标签 ： ";
            // 
            // ATxb_Remark
            // 
            this.ATxb_Remark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ATxb_Remark.BackColor = System.Drawing.Color.Transparent;
            this.ATxb_Remark.DisPlayFont = null;
            this.ATxb_Remark.DisplayForeColor = System.Drawing.Color.Empty;
            this.ATxb_Remark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ATxb_Remark.IsShowBorder = true;
            this.ATxb_Remark.IsTopAlign = true;
            this.ATxb_Remark.Location = new System.Drawing.Point(10, 359);
            this.ATxb_Remark.MaxLength = 32767;
            this.ATxb_Remark.Multiline = true;
            this.ATxb_Remark.Name = "ATxb_Remark";
            this.ATxb_Remark.Size = new System.Drawing.Size(520, 60);
            this.ATxb_Remark.TabIndex = 44;
            // 
            // dzLable22
            // 
            this.dzLable22.AutoSize = true;
            this.dzLable22.BorderColor = System.Drawing.Color.Empty;
            this.dzLable22.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable22.IsRight = false;
            this.dzLable22.Location = new System.Drawing.Point(7, 339);
            this.dzLable22.Name = "dzLable22";
            this.dzLable22.Size = new System.Drawing.Size(32, 17);
            this.dzLable22.TabIndex = 43;
            this.dzLable22.Text = "备注";
            // 
            // Lab_WeiXinGroup
            // 
            this.Lab_WeiXinGroup.AutoSize = true;
            this.Lab_WeiXinGroup.BorderColor = System.Drawing.Color.Empty;
            this.Lab_WeiXinGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_WeiXinGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_WeiXinGroup.IsRight = false;
            this.Lab_WeiXinGroup.Location = new System.Drawing.Point(366, 275);
            this.Lab_WeiXinGroup.Name = "Lab_WeiXinGroup";
            this.Lab_WeiXinGroup.Size = new System.Drawing.Size(56, 17);
            this.Lab_WeiXinGroup.TabIndex = 42;
            this.Lab_WeiXinGroup.Text = "微信分组";
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Cmb_Group);
            this.borderPanel1.Location = new System.Drawing.Point(368, 294);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(162, 28);
            this.borderPanel1.TabIndex = 41;
            // 
            // Cmb_Group
            // 
            this.Cmb_Group.AllowEmptySearchKeyword = false;
            this.Cmb_Group.BackColor = System.Drawing.Color.White;
            this.Cmb_Group.CustomDropDownButton = null;
            this.Cmb_Group.CustomPopupWidth = false;
            this.Cmb_Group.DataSource = null;
            this.Cmb_Group.DisplayMember = null;
            this.Cmb_Group.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Group.FlatAppearance.BorderSize = 0;
            this.Cmb_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Group.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Group.HideSearch = false;
            this.Cmb_Group.IsExpanded = false;
            this.Cmb_Group.ItemHeight = 28;
            this.Cmb_Group.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Group.MaxHeight = 200;
            this.Cmb_Group.Name = "Cmb_Group";
            this.Cmb_Group.PopupWidth = 0;
            this.Cmb_Group.SearchHint = "";
            this.Cmb_Group.SearchKeyword = "";
            this.Cmb_Group.SelectedIndex = 0;
            this.Cmb_Group.SelectedItem = null;
            this.Cmb_Group.Size = new System.Drawing.Size(160, 26);
            this.Cmb_Group.TabIndex = 1;
            this.Cmb_Group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Group.UseExternalSearch = false;
            this.Cmb_Group.UseVisualStyleBackColor = false;
            // 
            // dzLable20
            // 
            this.dzLable20.AutoSize = true;
            this.dzLable20.BorderColor = System.Drawing.Color.Empty;
            this.dzLable20.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable20.IsRight = false;
            this.dzLable20.Location = new System.Drawing.Point(186, 276);
            this.dzLable20.Name = "dzLable20";
            this.dzLable20.Size = new System.Drawing.Size(56, 17);
            this.dzLable20.TabIndex = 40;
            this.dzLable20.Text = "所属客服";
            // 
            // borderPanel11
            // 
            this.borderPanel11.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel11.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel11.Controls.Add(this.Cmb_Users);
            this.borderPanel11.Location = new System.Drawing.Point(188, 295);
            this.borderPanel11.Name = "borderPanel11";
            this.borderPanel11.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel11.Size = new System.Drawing.Size(162, 28);
            this.borderPanel11.TabIndex = 39;
            // 
            // Cmb_Users
            // 
            this.Cmb_Users.AllowEmptySearchKeyword = false;
            this.Cmb_Users.BackColor = System.Drawing.Color.White;
            this.Cmb_Users.CustomDropDownButton = null;
            this.Cmb_Users.CustomPopupWidth = false;
            this.Cmb_Users.DataSource = null;
            this.Cmb_Users.DisplayMember = null;
            this.Cmb_Users.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.Cmb_Users.FlatAppearance.BorderSize = 0;
            this.Cmb_Users.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Users.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_Users.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Cmb_Users.HideSearch = false;
            this.Cmb_Users.IsExpanded = false;
            this.Cmb_Users.ItemHeight = 28;
            this.Cmb_Users.Location = new System.Drawing.Point(1, 1);
            this.Cmb_Users.MaxHeight = 200;
            this.Cmb_Users.Name = "Cmb_Users";
            this.Cmb_Users.PopupWidth = 0;
            this.Cmb_Users.SearchHint = "";
            this.Cmb_Users.SearchKeyword = "";
            this.Cmb_Users.SelectedIndex = 0;
            this.Cmb_Users.SelectedItem = null;
            this.Cmb_Users.Size = new System.Drawing.Size(160, 26);
            this.Cmb_Users.TabIndex = 0;
            this.Cmb_Users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_Users.UseExternalSearch = false;
            this.Cmb_Users.UseVisualStyleBackColor = false;
            // 
            // ATxb_Age
            // 
            this.ATxb_Age.BackColor = System.Drawing.Color.Transparent;
            this.ATxb_Age.DisPlayFont = null;
            this.ATxb_Age.DisplayForeColor = System.Drawing.Color.Empty;
            this.ATxb_Age.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ATxb_Age.IsShowBorder = true;
            this.ATxb_Age.IsTopAlign = false;
            this.ATxb_Age.Location = new System.Drawing.Point(9, 295);
            this.ATxb_Age.MaxLength = 32767;
            this.ATxb_Age.Multiline = true;
            this.ATxb_Age.Name = "ATxb_Age";
            this.ATxb_Age.Size = new System.Drawing.Size(162, 28);
            this.ATxb_Age.TabIndex = 38;
            // 
            // dzLable19
            // 
            this.dzLable19.AutoSize = true;
            this.dzLable19.BorderColor = System.Drawing.Color.Empty;
            this.dzLable19.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable19.IsRight = false;
            this.dzLable19.Location = new System.Drawing.Point(6, 275);
            this.dzLable19.Name = "dzLable19";
            this.dzLable19.Size = new System.Drawing.Size(32, 17);
            this.dzLable19.TabIndex = 37;
            this.dzLable19.Text = "年龄";
            // 
            // ATxb_WeiXin
            // 
            this.ATxb_WeiXin.BackColor = System.Drawing.Color.Transparent;
            this.ATxb_WeiXin.DisPlayFont = null;
            this.ATxb_WeiXin.DisplayForeColor = System.Drawing.Color.Empty;
            this.ATxb_WeiXin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ATxb_WeiXin.IsShowBorder = true;
            this.ATxb_WeiXin.IsTopAlign = false;
            this.ATxb_WeiXin.Location = new System.Drawing.Point(367, 235);
            this.ATxb_WeiXin.MaxLength = 32767;
            this.ATxb_WeiXin.Multiline = true;
            this.ATxb_WeiXin.Name = "ATxb_WeiXin";
            this.ATxb_WeiXin.Size = new System.Drawing.Size(162, 28);
            this.ATxb_WeiXin.TabIndex = 36;
            // 
            // dzLable18
            // 
            this.dzLable18.AutoSize = true;
            this.dzLable18.BorderColor = System.Drawing.Color.Empty;
            this.dzLable18.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable18.IsRight = false;
            this.dzLable18.Location = new System.Drawing.Point(364, 215);
            this.dzLable18.Name = "dzLable18";
            this.dzLable18.Size = new System.Drawing.Size(32, 17);
            this.dzLable18.TabIndex = 35;
            this.dzLable18.Text = "微信";
            // 
            // ATxb_Phone
            // 
            this.ATxb_Phone.BackColor = System.Drawing.Color.Transparent;
            this.ATxb_Phone.DisPlayFont = null;
            this.ATxb_Phone.DisplayForeColor = System.Drawing.Color.Empty;
            this.ATxb_Phone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ATxb_Phone.IsShowBorder = true;
            this.ATxb_Phone.IsTopAlign = false;
            this.ATxb_Phone.Location = new System.Drawing.Point(188, 235);
            this.ATxb_Phone.MaxLength = 32767;
            this.ATxb_Phone.Multiline = true;
            this.ATxb_Phone.Name = "ATxb_Phone";
            this.ATxb_Phone.Size = new System.Drawing.Size(162, 28);
            this.ATxb_Phone.TabIndex = 34;
            // 
            // dzLable17
            // 
            this.dzLable17.AutoSize = true;
            this.dzLable17.BorderColor = System.Drawing.Color.Empty;
            this.dzLable17.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable17.IsRight = false;
            this.dzLable17.Location = new System.Drawing.Point(185, 215);
            this.dzLable17.Name = "dzLable17";
            this.dzLable17.Size = new System.Drawing.Size(32, 17);
            this.dzLable17.TabIndex = 33;
            this.dzLable17.Text = "电话";
            // 
            // ATxb_Name
            // 
            this.ATxb_Name.BackColor = System.Drawing.Color.Transparent;
            this.ATxb_Name.DisPlayFont = null;
            this.ATxb_Name.DisplayForeColor = System.Drawing.Color.Empty;
            this.ATxb_Name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ATxb_Name.IsShowBorder = true;
            this.ATxb_Name.IsTopAlign = false;
            this.ATxb_Name.Location = new System.Drawing.Point(9, 235);
            this.ATxb_Name.MaxLength = 32767;
            this.ATxb_Name.Multiline = true;
            this.ATxb_Name.Name = "ATxb_Name";
            this.ATxb_Name.Size = new System.Drawing.Size(162, 28);
            this.ATxb_Name.TabIndex = 32;
            // 
            // dzLable16
            // 
            this.dzLable16.AutoSize = true;
            this.dzLable16.BorderColor = System.Drawing.Color.Empty;
            this.dzLable16.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable16.IsRight = false;
            this.dzLable16.Location = new System.Drawing.Point(6, 215);
            this.dzLable16.Name = "dzLable16";
            this.dzLable16.Size = new System.Drawing.Size(32, 17);
            this.dzLable16.TabIndex = 16;
            this.dzLable16.Text = "姓名";
            // 
            // Lab_MessageCount
            // 
            this.Lab_MessageCount.AutoSize = true;
            this.Lab_MessageCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_MessageCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_MessageCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_MessageCount.IsRight = false;
            this.Lab_MessageCount.Location = new System.Drawing.Point(365, 176);
            this.Lab_MessageCount.Name = "Lab_MessageCount";
            this.Lab_MessageCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_MessageCount.TabIndex = 15;
            this.Lab_MessageCount.Text = "最后来访时间";
            // 
            // Lab_222
            // 
            this.Lab_222.AutoSize = true;
            this.Lab_222.BorderColor = System.Drawing.Color.Empty;
            this.Lab_222.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_222.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_222.IsRight = false;
            this.Lab_222.Location = new System.Drawing.Point(365, 155);
            this.Lab_222.Name = "Lab_222";
            this.Lab_222.Size = new System.Drawing.Size(117, 17);
            this.Lab_222.TabIndex = 14;
            this.Lab_222.Text = "访客说话 / 客服说话";
            // 
            // Lab_InventCount
            // 
            this.Lab_InventCount.AutoSize = true;
            this.Lab_InventCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_InventCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_InventCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_InventCount.IsRight = false;
            this.Lab_InventCount.Location = new System.Drawing.Point(186, 176);
            this.Lab_InventCount.Name = "Lab_InventCount";
            this.Lab_InventCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_InventCount.TabIndex = 13;
            this.Lab_InventCount.Text = "最后来访时间";
            // 
            // Lab_I1111
            // 
            this.Lab_I1111.AutoSize = true;
            this.Lab_I1111.BorderColor = System.Drawing.Color.Empty;
            this.Lab_I1111.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_I1111.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Lab_I1111.IsRight = false;
            this.Lab_I1111.Location = new System.Drawing.Point(186, 155);
            this.Lab_I1111.Name = "Lab_I1111";
            this.Lab_I1111.Size = new System.Drawing.Size(117, 17);
            this.Lab_I1111.TabIndex = 12;
            this.Lab_I1111.Text = "邀请次数 / 有效次数";
            // 
            // Lab_VisitCount
            // 
            this.Lab_VisitCount.AutoSize = true;
            this.Lab_VisitCount.BorderColor = System.Drawing.Color.Empty;
            this.Lab_VisitCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_VisitCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_VisitCount.IsRight = false;
            this.Lab_VisitCount.Location = new System.Drawing.Point(7, 176);
            this.Lab_VisitCount.Name = "Lab_VisitCount";
            this.Lab_VisitCount.Size = new System.Drawing.Size(80, 17);
            this.Lab_VisitCount.TabIndex = 11;
            this.Lab_VisitCount.Text = "最后来访时间";
            // 
            // dzLable15
            // 
            this.dzLable15.AutoSize = true;
            this.dzLable15.BorderColor = System.Drawing.Color.Empty;
            this.dzLable15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable15.IsRight = false;
            this.dzLable15.Location = new System.Drawing.Point(7, 155);
            this.dzLable15.Name = "dzLable15";
            this.dzLable15.Size = new System.Drawing.Size(117, 17);
            this.dzLable15.TabIndex = 10;
            this.dzLable15.Text = "来访次数 / 有效次数";
            // 
            // Lab_FirstTime
            // 
            this.Lab_FirstTime.AutoSize = true;
            this.Lab_FirstTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_FirstTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_FirstTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_FirstTime.IsRight = false;
            this.Lab_FirstTime.Location = new System.Drawing.Point(365, 122);
            this.Lab_FirstTime.Name = "Lab_FirstTime";
            this.Lab_FirstTime.Size = new System.Drawing.Size(80, 17);
            this.Lab_FirstTime.TabIndex = 9;
            this.Lab_FirstTime.Text = "最后来访时间";
            // 
            // dzLable9
            // 
            this.dzLable9.AutoSize = true;
            this.dzLable9.BorderColor = System.Drawing.Color.Empty;
            this.dzLable9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable9.IsRight = false;
            this.dzLable9.Location = new System.Drawing.Point(365, 101);
            this.dzLable9.Name = "dzLable9";
            this.dzLable9.Size = new System.Drawing.Size(80, 17);
            this.dzLable9.TabIndex = 8;
            this.dzLable9.Text = "首次关注时间";
            // 
            // Lab_LastMsgTime
            // 
            this.Lab_LastMsgTime.AutoSize = true;
            this.Lab_LastMsgTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_LastMsgTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_LastMsgTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_LastMsgTime.IsRight = false;
            this.Lab_LastMsgTime.Location = new System.Drawing.Point(186, 122);
            this.Lab_LastMsgTime.Name = "Lab_LastMsgTime";
            this.Lab_LastMsgTime.Size = new System.Drawing.Size(80, 17);
            this.Lab_LastMsgTime.TabIndex = 7;
            this.Lab_LastMsgTime.Text = "最后来访时间";
            // 
            // dzLable7
            // 
            this.dzLable7.AutoSize = true;
            this.dzLable7.BorderColor = System.Drawing.Color.Empty;
            this.dzLable7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable7.IsRight = false;
            this.dzLable7.Location = new System.Drawing.Point(186, 101);
            this.dzLable7.Name = "dzLable7";
            this.dzLable7.Size = new System.Drawing.Size(80, 17);
            this.dzLable7.TabIndex = 6;
            this.dzLable7.Text = "最后说话时间";
            // 
            // Lab_LastTime
            // 
            this.Lab_LastTime.AutoSize = true;
            this.Lab_LastTime.BorderColor = System.Drawing.Color.Empty;
            this.Lab_LastTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_LastTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_LastTime.IsRight = false;
            this.Lab_LastTime.Location = new System.Drawing.Point(7, 122);
            this.Lab_LastTime.Name = "Lab_LastTime";
            this.Lab_LastTime.Size = new System.Drawing.Size(80, 17);
            this.Lab_LastTime.TabIndex = 5;
            this.Lab_LastTime.Text = "最后来访时间";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(7, 101);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(80, 17);
            this.dzLable4.TabIndex = 4;
            this.dzLable4.Text = "最近来访时间";
            // 
            // ClientViewBig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Btn_EditTag);
            this.Controls.Add(this.Lab_TagTitle);
            this.Controls.Add(this.FPan_Tags);
            this.Controls.Add(this.ATxb_Remark);
            this.Controls.Add(this.dzLable22);
            this.Controls.Add(this.Lab_WeiXinGroup);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.dzLable20);
            this.Controls.Add(this.borderPanel11);
            this.Controls.Add(this.ATxb_Age);
            this.Controls.Add(this.dzLable19);
            this.Controls.Add(this.ATxb_WeiXin);
            this.Controls.Add(this.dzLable18);
            this.Controls.Add(this.ATxb_Phone);
            this.Controls.Add(this.dzLable17);
            this.Controls.Add(this.ATxb_Name);
            this.Controls.Add(this.dzLable16);
            this.Controls.Add(this.Lab_MessageCount);
            this.Controls.Add(this.Lab_222);
            this.Controls.Add(this.Lab_InventCount);
            this.Controls.Add(this.Lab_I1111);
            this.Controls.Add(this.Lab_VisitCount);
            this.Controls.Add(this.dzLable15);
            this.Controls.Add(this.Lab_FirstTime);
            this.Controls.Add(this.dzLable9);
            this.Controls.Add(this.Lab_LastMsgTime);
            this.Controls.Add(this.dzLable7);
            this.Controls.Add(this.Lab_LastTime);
            this.Controls.Add(this.dzLable4);
            this.Controls.Add(this.panel1);
            this.Name = "ClientViewBig";
            this.Size = new System.Drawing.Size(540, 599);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Sex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ContactTag)).EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel11.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ClientHeader CH;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Name;
        private Minetec.BaseUI.BaseControl.DZLable Lab_App;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Location;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        private Minetec.BaseUI.BaseControl.DZLable Lab_LastTime;
        private Minetec.BaseUI.BaseControl.DZLable Lab_LastMsgTime;
        private Minetec.BaseUI.BaseControl.DZLable dzLable7;
        private Minetec.BaseUI.BaseControl.DZLable Lab_FirstTime;
        private Minetec.BaseUI.BaseControl.DZLable dzLable9;
        private Minetec.BaseUI.BaseControl.DZLable Lab_MessageCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_222;
        private Minetec.BaseUI.BaseControl.DZLable Lab_InventCount;
        private Minetec.BaseUI.BaseControl.DZLable Lab_I1111;
        private Minetec.BaseUI.BaseControl.DZLable Lab_VisitCount;
        private Minetec.BaseUI.BaseControl.DZLable dzLable15;
        private Minetec.BaseUI.BaseControl.DZLable dzLable16;
        private Minetec.BaseUI.BaseControl.DZAutoSaveTxb ATxb_Name;
        private Minetec.BaseUI.BaseControl.DZAutoSaveTxb ATxb_Phone;
        private Minetec.BaseUI.BaseControl.DZLable dzLable17;
        private Minetec.BaseUI.BaseControl.DZAutoSaveTxb ATxb_WeiXin;
        private Minetec.BaseUI.BaseControl.DZLable dzLable18;
        private Minetec.BaseUI.BaseControl.DZAutoSaveTxb ATxb_Age;
        private Minetec.BaseUI.BaseControl.DZLable dzLable19;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel11;
        private Minetec.BaseUI.BaseControl.DZLable dzLable20;
        private Minetec.BaseUI.BaseControl.DZLable Lab_WeiXinGroup;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZAutoSaveTxb ATxb_Remark;
        private Minetec.BaseUI.BaseControl.DZLable dzLable22;
        private System.Windows.Forms.FlowLayoutPanel FPan_Tags;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Chat;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Users;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_Group;
        private Minetec.BaseUI.BaseControl.DZLable Lab_TagTitle;
        private System.Windows.Forms.LinkLabel Btn_EditTag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Link3;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Link2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Link1;
        private System.Windows.Forms.PictureBox Pic_Sex;
        private System.Windows.Forms.PictureBox Pic_ContactTag;
    }
}
