namespace MineTec.CommunicationModule
{
    partial class ViewSessionTagForm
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
            this.Lab_TagName = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Lab_Q = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_back = new System.Windows.Forms.Panel();
            this.dzScroller = new Minetec.BaseUI.BaseControl.DZScroller();
            this.Lab_Count = new Minetec.BaseUI.BaseControl.DZLable();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.searchBox = new MineTec.BaseUI.BaseControl.SearchBox();
            this.Lab_Info = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan.SuspendLayout();
            this.Pan_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.Location = new System.Drawing.Point(511, 2);
            this.Btn_Close.Size = new System.Drawing.Size(22, 22);
            // 
            // Btn_Min
            // 
            this.Btn_Min.FlatAppearance.BorderSize = 0;
            this.Btn_Min.Location = new System.Drawing.Point(474, 4);
            // 
            // Btn_Max
            // 
            this.Btn_Max.FlatAppearance.BorderSize = 0;
            this.Btn_Max.Location = new System.Drawing.Point(494, 4);
            // 
            // Lab_Title
            // 
            this.Lab_Title.Size = new System.Drawing.Size(80, 17);
            this.Lab_Title.Text = "查看访客标签";
            // 
            // Lab_TagName
            // 
            this.Lab_TagName.AutoSize = true;
            this.Lab_TagName.BorderColor = System.Drawing.Color.Empty;
            this.Lab_TagName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_TagName.IsRight = false;
            this.Lab_TagName.Location = new System.Drawing.Point(124, 162);
            this.Lab_TagName.Name = "Lab_TagName";
            this.Lab_TagName.Size = new System.Drawing.Size(0, 17);
            this.Lab_TagName.TabIndex = 21;
            // 
            // Pan
            // 
            this.Pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Pan.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan.BorderColor = System.Drawing.Color.Black;
            this.Pan.BorderThicknessString = "1, 1, 1, 1";
            this.Pan.Controls.Add(this.Lab_Q);
            this.Pan.Controls.Add(this.Pan_back);
            this.Pan.Controls.Add(this.Lab_Count);
            this.Pan.Controls.Add(this.Btn_OK);
            this.Pan.Controls.Add(this.searchBox);
            this.Pan.Controls.Add(this.Lab_Info);
            this.Pan.Controls.Add(this.Lab_TagName);
            this.Pan.Location = new System.Drawing.Point(0, 27);
            this.Pan.Name = "Pan";
            this.Pan.Padding = new System.Windows.Forms.Padding(1);
            this.Pan.Size = new System.Drawing.Size(538, 355);
            this.Pan.TabIndex = 5;
            // 
            // Lab_Q
            // 
            this.Lab_Q.AutoSize = true;
            this.Lab_Q.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Q.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Q.IsRight = false;
            this.Lab_Q.Location = new System.Drawing.Point(180, 20);
            this.Lab_Q.Name = "Lab_Q";
            this.Lab_Q.Size = new System.Drawing.Size(0, 20);
            this.Lab_Q.TabIndex = 31;
            this.Lab_Q.Visible = false;
            // 
            // Pan_back
            // 
            this.Pan_back.Controls.Add(this.dzScroller);
            this.Pan_back.Location = new System.Drawing.Point(1, 49);
            this.Pan_back.Name = "Pan_back";
            this.Pan_back.Size = new System.Drawing.Size(536, 260);
            this.Pan_back.TabIndex = 30;
            // 
            // dzScroller
            // 
            this.dzScroller.BackColor = System.Drawing.Color.Transparent;
            this.dzScroller.BackgroundColor = System.Drawing.Color.Empty;
            this.dzScroller.BorderColor = System.Drawing.Color.Black;
            this.dzScroller.Content = null;
            this.dzScroller.Location = new System.Drawing.Point(13, 1);
            this.dzScroller.Margin = new System.Windows.Forms.Padding(0);
            this.dzScroller.Name = "dzScroller";
            this.dzScroller.Size = new System.Drawing.Size(509, 258);
            this.dzScroller.TabIndex = 25;
            // 
            // Lab_Count
            // 
            this.Lab_Count.AutoSize = true;
            this.Lab_Count.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Count.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Count.IsRight = false;
            this.Lab_Count.Location = new System.Drawing.Point(13, 20);
            this.Lab_Count.Name = "Lab_Count";
            this.Lab_Count.Size = new System.Drawing.Size(69, 20);
            this.Lab_Count.TabIndex = 29;
            this.Lab_Count.Text = "dzLable2";
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.IsSelected = false;
            this.Btn_OK.Location = new System.Drawing.Point(454, 318);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 27;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // searchBox
            // 
            this.searchBox.AutoSearch = false;
            this.searchBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox.Hint = "";
            this.searchBox.Keyword = "";
            this.searchBox.Location = new System.Drawing.Point(316, 13);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(210, 26);
            this.searchBox.TabIndex = 26;
            this.searchBox.Visible = false;
            // 
            // Lab_Info
            // 
            this.Lab_Info.AutoSize = true;
            this.Lab_Info.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Info.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Info.IsRight = false;
            this.Lab_Info.Location = new System.Drawing.Point(13, 20);
            this.Lab_Info.Name = "Lab_Info";
            this.Lab_Info.Size = new System.Drawing.Size(65, 20);
            this.Lab_Info.TabIndex = 23;
            this.Lab_Info.Text = "所有标签";
            this.Lab_Info.Visible = false;
            // 
            // ViewSessionTagForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(538, 382);
            this.Controls.Add(this.Pan);
            this.DZStyle = Minetec.BaseUI.BaseForm.DZFormStyle.OnlyClose;
            this.DZTitle = "查看访客标签";
            this.Name = "ViewSessionTagForm";
            this.Opacity = 1D;
            this.ShowInTaskbar = false;
            this.Text = "查看访客标签";
            this.Controls.SetChildIndex(this.Lab_Title, 0);
            this.Controls.SetChildIndex(this.Pan, 0);
            this.Controls.SetChildIndex(this.Btn_Min, 0);
            this.Controls.SetChildIndex(this.Btn_Max, 0);
            this.Controls.SetChildIndex(this.Btn_Close, 0);
            this.Pan.ResumeLayout(false);
            this.Pan.PerformLayout();
            this.Pan_back.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Minetec.BaseUI.BaseControl.DZLable Lab_TagName;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Info;
        private MineTec.BaseUI.BaseControl.SearchBox searchBox;
        private Minetec.BaseUI.BaseControl.DZButton Btn_OK;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Count;
        private System.Windows.Forms.Panel Pan_back;
        private Minetec.BaseUI.BaseControl.DZScroller dzScroller;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Q;
    }
}
