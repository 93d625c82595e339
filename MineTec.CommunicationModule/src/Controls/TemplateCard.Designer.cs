using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.Controls
{
    partial class TemplateCard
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab_Title = new Minetec.BaseUI.BaseControl.DZLable();
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab_Title
            // 
            this.Lab_Title.AutoEllipsis = true;
            this.Lab_Title.BorderColor = System.Drawing.Color.Empty;
            this.Lab_Title.Enabled = false;
            this.Lab_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Lab_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Lab_Title.IsRight = false;
            this.Lab_Title.Location = new System.Drawing.Point(3, 11);
            this.Lab_Title.Name = "Lab_Title";
            this.Lab_Title.Size = new System.Drawing.Size(174, 17);
            this.Lab_Title.TabIndex = 2;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "0, 0, 0, 1";
            this.borderPanel1.Controls.Add(this.Lab_Title);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.borderPanel1.Size = new System.Drawing.Size(180, 40);
            this.borderPanel1.TabIndex = 3;
            // 
            // TemplateCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.borderPanel1);
            this.Name = "TemplateCard";
            this.Size = new System.Drawing.Size(180, 40);
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DZLable Lab_Title;
        private BorderPanel borderPanel1;

    }
}
