namespace MineTec.CommunicationModule
{
    partial class TemplateSelectForm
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
            this.Pan_New = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.DZScroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Fpan_Detail = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Txb_Link = new Minetec.BaseUI.BaseControl.DZTextBox();
            this.dzLable5 = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Line = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_SubTitle = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lab_ID = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Scroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Fpan_List = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Head = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Pan1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_New = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan2 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_Select = new Minetec.BaseUI.BaseControl.DZButton();
            this.Cmb_App = new Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx();
            this.Pan_New.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.Pan_Head.SuspendLayout();
            this.Pan1.SuspendLayout();
            this.Pan2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(674, 4);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(572, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(610, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(56, 17);
            this.Lab_Title.Text = "选择模板";
            // 
            // Pan_New
            // 
            this.Pan_New.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan_New.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Pan_New.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_New.BorderColor = System.Drawing.Color.White;
            this.Pan_New.BorderThicknessString = "0, 0, 0, 0";
            this.Pan_New.Controls.Add(this.DZScroller);
            this.Pan_New.Controls.Add(this.Fpan_Detail);
            this.Pan_New.Controls.Add(this.panel2);
            this.Pan_New.Controls.Add(this.panel1);
            this.Pan_New.Controls.Add(this.borderPanel1);
            this.Pan_New.Controls.Add(this.Btn_Cancel);
            this.Pan_New.Controls.Add(this.Btn_OK);
            this.Pan_New.Location = new System.Drawing.Point(0, 70);
            this.Pan_New.Name = "Pan_New";
            this.Pan_New.Size = new System.Drawing.Size(700, 570);
            this.Pan_New.TabIndex = 6;
            // 
            // DZScroller
            // 
            this.DZScroller.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DZScroller.BackColor = System.Drawing.Color.White;
            this.DZScroller.BackgroundColor = System.Drawing.Color.Empty;
            this.DZScroller.BorderColor = System.Drawing.Color.Black;
            this.DZScroller.Content = null;
            this.DZScroller.Location = new System.Drawing.Point(218, 200);
            this.DZScroller.Margin = new System.Windows.Forms.Padding(0);
            this.DZScroller.Name = "DZScroller";
            this.DZScroller.Size = new System.Drawing.Size(482, 326);
            this.DZScroller.TabIndex = 20;
            // 
            // Fpan_Detail
            // 
            this.Fpan_Detail.AutoSize = true;
            this.Fpan_Detail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Fpan_Detail.BackColor = System.Drawing.Color.White;
            this.Fpan_Detail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_Detail.Location = new System.Drawing.Point(222, 202);
            this.Fpan_Detail.Name = "Fpan_Detail";
            this.Fpan_Detail.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Fpan_Detail.Size = new System.Drawing.Size(20, 0);
            this.Fpan_Detail.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.Txb_Link);
            this.panel2.Controls.Add(this.dzLable5);
            this.panel2.Controls.Add(this.Lab_Line);
            this.panel2.Controls.Add(this.Lab_SubTitle);
            this.panel2.Controls.Add(this.dzLable2);
            this.panel2.Controls.Add(this.borderPanel2);
            this.panel2.Location = new System.Drawing.Point(218, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(482, 170);
            this.panel2.TabIndex = 18;
            // 
            // Txb_Link
            // 
            this.Txb_Link.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txb_Link.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.Txb_Link.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Txb_Link.DisplayName = null;
            this.Txb_Link.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txb_Link.FontColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Txb_Link.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Txb_Link.Hint = null;
            this.Txb_Link.Location = new System.Drawing.Point(98, 85);
            this.Txb_Link.MaxTextLength = 0;
            this.Txb_Link.Multiline = true;
            this.Txb_Link.Name = "Txb_Link";
            this.Txb_Link.Size = new System.Drawing.Size(369, 30);
            this.Txb_Link.TabIndex = 5;
            this.Txb_Link.TextS = "";
            // 
            // dzLable5
            // 
            this.dzLable5.AutoSize = true;
            this.dzLable5.BorderColor = System.Drawing.Color.Empty;
            this.dzLable5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable5.IsRight = false;
            this.dzLable5.Location = new System.Drawing.Point(20, 90);
            this.dzLable5.Name = "dzLable5";
            this.dzLable5.Size = new System.Drawing.Size(76, 20);
            this.dzLable5.TabIndex = 4;
            this.dzLable5.Text = "链接地址 : ";
            // 
            // Lab_Line
            // 
            this.Lab_Line.AutoSize = true;
            this.Lab_Line.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Line.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Line.IsRight = false;
            this.Lab_Line.Location = new System.Drawing.Point(20, 51);
            this.Lab_Line.Name = "Lab_Line";
            this.Lab_Line.Size = new System.Drawing.Size(48, 20);
            this.Lab_Line.TabIndex = 3;
            this.Lab_Line.Text = "行业 : ";
            // 
            // Lab_SubTitle
            // 
            this.Lab_SubTitle.AutoSize = true;
            this.Lab_SubTitle.BorderColor = System.Drawing.Color.Empty;
            this.Lab_SubTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_SubTitle.IsRight = false;
            this.Lab_SubTitle.Location = new System.Drawing.Point(20, 16);
            this.Lab_SubTitle.Name = "Lab_SubTitle";
            this.Lab_SubTitle.Size = new System.Drawing.Size(48, 20);
            this.Lab_SubTitle.TabIndex = 2;
            this.Lab_SubTitle.Text = "标题 : ";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(20, 138);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(76, 20);
            this.dzLable2.TabIndex = 1;
            this.dzLable2.Text = "详细信息 : ";
            // 
            // borderPanel2
            // 
            this.borderPanel2.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel2.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel2.BorderThicknessString = "0, 0, 0, 1";
            this.borderPanel2.Location = new System.Drawing.Point(20, 122);
            this.borderPanel2.Name = "borderPanel2";
            this.borderPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.borderPanel2.Size = new System.Drawing.Size(447, 10);
            this.borderPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 234, 250);
            this.panel1.Controls.Add(this.Lab_ID);
            this.panel1.Location = new System.Drawing.Point(218, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 30);
            this.panel1.TabIndex = 17;
            // 
            // Lab_ID
            // 
            this.Lab_ID.AutoSize = true;
            this.Lab_ID.BorderColor = System.Drawing.Color.Empty;
            this.Lab_ID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_ID.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Lab_ID.IsRight = false;
            this.Lab_ID.Location = new System.Drawing.Point(17, 7);
            this.Lab_ID.Name = "Lab_ID";
            this.Lab_ID.Size = new System.Drawing.Size(56, 17);
            this.Lab_ID.TabIndex = 0;
            this.Lab_ID.Text = "模板ID : ";
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.Scroller);
            this.borderPanel1.Controls.Add(this.Fpan_List);
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(218, 570);
            this.borderPanel1.TabIndex = 0;
            // 
            // Scroller
            // 
            this.Scroller.BackColor = System.Drawing.Color.Transparent;
            this.Scroller.BackgroundColor = System.Drawing.Color.Empty;
            this.Scroller.BorderColor = System.Drawing.Color.Black;
            this.Scroller.Content = null;
            this.Scroller.Location = new System.Drawing.Point(0, 0);
            this.Scroller.Margin = new System.Windows.Forms.Padding(0);
            this.Scroller.Name = "Scroller";
            this.Scroller.Size = new System.Drawing.Size(216, 570);
            this.Scroller.TabIndex = 0;
            // 
            // Fpan_List
            // 
            this.Fpan_List.AutoSize = true;
            this.Fpan_List.BackColor = System.Drawing.Color.White;
            this.Fpan_List.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Fpan_List.Location = new System.Drawing.Point(0, 0);
            this.Fpan_List.Name = "Fpan_List";
            this.Fpan_List.Size = new System.Drawing.Size(216, 568);
            this.Fpan_List.TabIndex = 18;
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
            this.Btn_Cancel.Location = new System.Drawing.Point(615, 534);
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
            this.Btn_OK.Location = new System.Drawing.Point(534, 534);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 15;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Pan_Head
            // 
            this.Pan_Head.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Pan_Head.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Head.BorderColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Pan_Head.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Head.Controls.Add(this.Cmb_App);
            this.Pan_Head.Controls.Add(this.Pan1);
            this.Pan_Head.Controls.Add(this.Pan2);
            this.Pan_Head.Location = new System.Drawing.Point(0, 30);
            this.Pan_Head.Name = "Pan_Head";
            this.Pan_Head.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Head.Size = new System.Drawing.Size(700, 40);
            this.Pan_Head.TabIndex = 7;
            // 
            // Pan1
            // 
            this.Pan1.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan1.BorderColor = System.Drawing.Color.Black;
            this.Pan1.BorderThicknessString = "1, 1, 1, 1";
            this.Pan1.Controls.Add(this.Btn_New);
            this.Pan1.Location = new System.Drawing.Point(13, 6);
            this.Pan1.Name = "Pan1";
            this.Pan1.Padding = new System.Windows.Forms.Padding(1);
            this.Pan1.Size = new System.Drawing.Size(72, 27);
            this.Pan1.TabIndex = 23;
            // 
            // Btn_New
            // 
            this.Btn_New.BackColor = System.Drawing.Color.Transparent;
            this.Btn_New.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Btn_New.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_New.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_New.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_New.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Btn_New.IsSelected = false;
            this.Btn_New.Location = new System.Drawing.Point(1, 1);
            this.Btn_New.MouseHoverBackground = null;
            this.Btn_New.MousePressedBackground = null;
            this.Btn_New.Name = "Btn_New";
            this.Btn_New.Size = new System.Drawing.Size(70, 25);
            this.Btn_New.TabIndex = 8;
            this.Btn_New.TabStop = false;
            this.Btn_New.Text = "新建模板";
            this.Btn_New.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_New.UseVisualStyleBackColor = false;
            // 
            // Pan2
            // 
            this.Pan2.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan2.BorderColor = System.Drawing.Color.Black;
            this.Pan2.BorderThicknessString = "1, 1, 1, 1";
            this.Pan2.Controls.Add(this.Btn_Select);
            this.Pan2.Location = new System.Drawing.Point(84, 6);
            this.Pan2.Name = "Pan2";
            this.Pan2.Padding = new System.Windows.Forms.Padding(1);
            this.Pan2.Size = new System.Drawing.Size(72, 27);
            this.Pan2.TabIndex = 22;
            // 
            // Btn_Select
            // 
            this.Btn_Select.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Select.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.Btn_Select.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 168, 255);
            this.Btn_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Select.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Select.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Btn_Select.IsSelected = false;
            this.Btn_Select.Location = new System.Drawing.Point(1, 1);
            this.Btn_Select.MouseHoverBackground = null;
            this.Btn_Select.MousePressedBackground = null;
            this.Btn_Select.Name = "Btn_Select";
            this.Btn_Select.Size = new System.Drawing.Size(70, 25);
            this.Btn_Select.TabIndex = 8;
            this.Btn_Select.TabStop = false;
            this.Btn_Select.Text = "选择模板";
            this.Btn_Select.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_Select.UseVisualStyleBackColor = false;
            // 
            // Cmb_App
            // 
            this.Cmb_App.AllowEmptySearchKeyword = false;
            this.Cmb_App.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmb_App.BackColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Cmb_App.CustomDropDownButton = null;
            this.Cmb_App.CustomPopupWidth = false;
            this.Cmb_App.DataSource = null;
            this.Cmb_App.DisplayMember = null;
            this.Cmb_App.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(239, 237, 237);
            this.Cmb_App.FlatAppearance.BorderSize = 0;
            this.Cmb_App.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_App.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Cmb_App.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Cmb_App.IsExpanded = false;
            this.Cmb_App.ItemHeight = 28;
            this.Cmb_App.Location = new System.Drawing.Point(518, 7);
            this.Cmb_App.MaxHeight = 200;
            this.Cmb_App.Name = "Cmb_App";
            this.Cmb_App.PopupWidth = 0;
            this.Cmb_App.SearchHint = "";
            this.Cmb_App.SearchKeyword = "";
            this.Cmb_App.SelectedIndex = 0;
            this.Cmb_App.SelectedItem = null;
            this.Cmb_App.Size = new System.Drawing.Size(170, 25);
            this.Cmb_App.TabIndex = 24;
            this.Cmb_App.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cmb_App.UseExternalSearch = false;
            this.Cmb_App.UseVisualStyleBackColor = false;
            // 
            // TemplateSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(62, 62, 64);
            this.ClientSize = new System.Drawing.Size(700, 640);
            this.Controls.Add(this.Pan_Head);
            this.Controls.Add(this.Pan_New);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "选择模板";
            this.Name = "TemplateSelectForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "选择模板";
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan_New, 0);
            this.Controls.SetChildIndex(this.Pan_Head, 0);
            this.Pan_New.ResumeLayout(false);
            this.Pan_New.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.Pan_Head.ResumeLayout(false);
            this.Pan1.ResumeLayout(false);
            this.Pan2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_New;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Cancel;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private System.Windows.Forms.FlowLayoutPanel Fpan_List;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private System.Windows.Forms.Panel panel1;
        private Minetec.BaseUI.BaseControl.DZLable Lab_ID;
        private System.Windows.Forms.Panel panel2;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel2;
        private System.Windows.Forms.FlowLayoutPanel Fpan_Detail;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable5;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Line;
        private Minetec.BaseUI.BaseControl.DZLable Lab_SubTitle;
        private Minetec.BaseUI.BaseControl.DZTextBox Txb_Link;
        private Minetec.BaseUI.BaseControl.DZScroller DZScroller;
        private Minetec.BaseUI.BaseControl.DZScroller Scroller;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Head;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan1;
        private Minetec.BaseUI.BaseControl.DZButton Btn_New;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan2;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Select;
        private Minetec.BaseUI.BaseControl.Cmb.ComboBoxEx Cmb_App;
    }
}
