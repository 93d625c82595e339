using System.Drawing;
namespace MineTec.CommunicationModule.ReplyForms
{
    partial class ReplyEditItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplyEditItem));
            this.Pan_Border = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.Chb_Check = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.Btn_Edit = new Minetec.BaseUI.BaseControl.DZButton();
            this.Lab_Content = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.Lab_Code = new Minetec.BaseUI.BaseControl.DZLable();
            this.Pan_Border.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pan_Border
            // 
            this.Pan_Border.BackColor = System.Drawing.Color.White;
            this.Pan_Border.BackgroundColor = System.Drawing.Color.Empty;
            this.Pan_Border.BorderColor = System.Drawing.Color.Black;
            this.Pan_Border.BorderThicknessString = "1, 1, 1, 1";
            this.Pan_Border.Controls.Add(this.Btn_Edit);
            this.Pan_Border.Controls.Add(this.Lab_Content);
            this.Pan_Border.Controls.Add(this.Lab_Title);
            this.Pan_Border.Controls.Add(this.Lab_Code);
            this.Pan_Border.Controls.Add(this.Chb_Check);
            this.Pan_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pan_Border.Location = new System.Drawing.Point(0, 0);
            this.Pan_Border.Name = "Pan_Border";
            this.Pan_Border.Padding = new System.Windows.Forms.Padding(1);
            this.Pan_Border.Size = new System.Drawing.Size(429, 30);
            this.Pan_Border.TabIndex = 0;
            // 
            // Chb_Check
            // 
            this.Chb_Check.CustomImg = null;
            this.Chb_Check.DisableUserUnCheck = false;
            this.Chb_Check.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Chb_Check.IsCheck = false;
            this.Chb_Check.Location = new System.Drawing.Point(6, 5);
            this.Chb_Check.Name = "Chb_Check";
            this.Chb_Check.PlainText = "";
            this.Chb_Check.Size = new System.Drawing.Size(20, 20);
            this.Chb_Check.TabIndex = 0;
            this.Chb_Check.UseInheritProperties = false;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Edit.BackgroundImage")));
            this.Btn_Edit.FlatAppearance.BorderSize = 0;
            this.Btn_Edit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btn_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Edit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Btn_Edit.IsSelected = false;
            this.Btn_Edit.Location = new System.Drawing.Point(410, 9);
            this.Btn_Edit.MouseHoverBackground = null;
            this.Btn_Edit.MousePressedBackground = null;
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(11, 11);
            this.Btn_Edit.TabIndex = 6;
            this.Btn_Edit.TabStop = false;
            this.Btn_Edit.UseVisualStyleBackColor = false;
            // 
            // Lab_Content
            // 
            this.Lab_Content.AutoEllipsis = true;
            this.Lab_Content.AutoSize = true;
            this.Lab_Content.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Content.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Content.IsRight = false;
            this.Lab_Content.Location = new System.Drawing.Point(193, 7);
            this.Lab_Content.MaximumSize = new System.Drawing.Size(215, 17);
            this.Lab_Content.Name = "Lab_Content";
            this.Lab_Content.Size = new System.Drawing.Size(56, 17);
            this.Lab_Content.TabIndex = 5;
            this.Lab_Content.Text = "知识用语";
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoEllipsis = true;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(85, 7);
            this.Lab_Title.MaximumSize = new System.Drawing.Size(100, 30);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(100, 17);
            this.Lab_Title.TabIndex = 4;
            this.Lab_Title.Text = "知识用语";
            // 
            // Lab_Code
            // 
            this.Lab_Code.AutoSize = true;
            this.Lab_Code.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Code.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.Lab_Code.IsRight = false;
            this.Lab_Code.Location = new System.Drawing.Point(35, 7);
            this.Lab_Code.Name = "Lab_Code";
            this.Lab_Code.Size = new System.Drawing.Size(44, 17);
            this.Lab_Code.TabIndex = 3;
            this.Lab_Code.Text = "快捷码";
            // 
            // ReplyEditItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Pan_Border);
            this.Name = "ReplyEditItem";
            this.Size = new System.Drawing.Size(429, 30);
            this.Pan_Border.ResumeLayout(false);
            this.Pan_Border.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Minetec.BaseUI.BaseControl.BorderPanel Pan_Border;
        private Minetec.BaseUI.BaseControl.DZCheckbox Chb_Check;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Title;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Code;
        private Minetec.BaseUI.BaseControl.DZLable Lab_Content;
        public Minetec.BaseUI.BaseControl.DZButton Btn_Edit;

    }
}
