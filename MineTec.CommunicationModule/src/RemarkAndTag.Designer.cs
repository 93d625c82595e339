#pragma warning disable 1591
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Properties;


namespace MineTec.CommunicationModule
{
    partial class RemarkAndTag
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
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Btn_OK = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Main = new Minetec.BaseUI.BaseControl.BorderPanel();
            this._tagView = new TagSelectView();
            this._remarkView = new RemarkFillView();
            this.Btn_Tag = new Minetec.BaseUI.BaseControl.DZButton();
            this.Btn_Remark = new Minetec.BaseUI.BaseControl.DZButton();
            this.Pan_Border.SuspendLayout();
            this.Pan_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.Black;
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Btn_OK);
            this.Pan_Border.Controls.Add(this.Pan_Main);
            this.Pan_Border.Controls.Add(this.Btn_Tag);
            this.Pan_Border.Controls.Add(this.Btn_Remark);
            this.Pan_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Border.Location = new System.Drawing.Point(0, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(400, 320);
            this.Pan_Border.TabIndex = 235;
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
            this.Btn_OK.Location = new System.Drawing.Point(319, 283);
            this.Btn_OK.MouseHoverBackground = null;
            this.Btn_OK.MousePressedBackground = null;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(70, 25);
            this.Btn_OK.TabIndex = 231;
            this.Btn_OK.TabStop = false;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = false;
            // 
            // Pan_Main
            // 
            this.Pan_Main.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Main.BorderColor = System.Drawing.Color.Black;
            this.Pan_Main.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Main.Controls.Add(this._tagView);
            this.Pan_Main.Controls.Add(this._remarkView);
            this.Pan_Main.Location = new System.Drawing.Point(0, 28);
            this.Pan_Main.Name = "Pan_Main";
            this.Pan_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Main.Size = new System.Drawing.Size(400, 240);
            this.Pan_Main.TabIndex = 233;
            // 
            // _tagView
            // 
            this._tagView.BackColor = System.Drawing.Color.White;
            this._tagView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tagView.Location = new System.Drawing.Point(1, 1);
            this._tagView.Name = "_tagView";
            this._tagView.Size = new System.Drawing.Size(398, 238);
            this._tagView.TabIndex = 1;
            // 
            // _remarkView
            // 
            this._remarkView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._remarkView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._remarkView.Location = new System.Drawing.Point(1, 1);
            this._remarkView.Name = "_remarkView";
            this._remarkView.Size = new System.Drawing.Size(398, 238);
            this._remarkView.TabIndex = 0;
            // 
            // Btn_Tag
            // 
            this.Btn_Tag.BackColor = System.Drawing.Color.White;
            this.Btn_Tag.FlatAppearance.BorderSize = 0;
            this.Btn_Tag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Tag.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Tag.IsSelected = false;
            this.Btn_Tag.Location = new System.Drawing.Point(1, 0);
            this.Btn_Tag.MouseHoverBackground = null;
            this.Btn_Tag.MousePressedBackground = null;
            this.Btn_Tag.Name = "Btn_Tag";
            this.Btn_Tag.Size = new System.Drawing.Size(75, 28);
            this.Btn_Tag.TabIndex = 0;
            this.Btn_Tag.TabStop = false;
            this.Btn_Tag.Text = "会话标签";
            this.Btn_Tag.UseVisualStyleBackColor = false;
            // 
            // Btn_Remark
            // 
            this.Btn_Remark.BackColor = System.Drawing.Color.White;
            this.Btn_Remark.FlatAppearance.BorderSize = 0;
            this.Btn_Remark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Remark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Remark.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Btn_Remark.IsSelected = false;
            this.Btn_Remark.Location = new System.Drawing.Point(76, 0);
            this.Btn_Remark.MouseHoverBackground = null;
            this.Btn_Remark.MousePressedBackground = null;
            this.Btn_Remark.Name = "Btn_Remark";
            this.Btn_Remark.Size = new System.Drawing.Size(75, 28);
            this.Btn_Remark.TabIndex = 234;
            this.Btn_Remark.TabStop = false;
            this.Btn_Remark.Text = "会话备注";
            this.Btn_Remark.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.Btn_Remark.UseVisualStyleBackColor = false;
            // 
            // RemarkAndTag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 320);
            this.Controls.Add(this.Pan_Border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RemarkAndTag";
            this.ShowInTaskbar = false;
            this.Text = "RemarkAndTag";
            this.TopMost = true;
            this.Pan_Border.ResumeLayout(false);
            this.Pan_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Main;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Tag;
        private Minetec.BaseUI.BaseControl.DZButton Btn_Remark;
        private MineTec.CommunicationModule.Controls.RemarkFillView _remarkView;
        private MineTec.CommunicationModule.Controls.TagSelectView _tagView;
        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        public Minetec.BaseUI.BaseControl.DZButton Btn_OK;
    }
}
#pragma warning restore 1591
