/*
 * Builds a fixed 900 by 30 pixel strip holding a select-all checkbox at the left edge and five
 * caption labels at fixed x offsets, and lets the owning list set the checkbox through SetChecked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.ClientManage
{
    public class ClientManageHeader : UserControl
    {
        private IContainer components;
        private Minetec.BaseUI.BaseControl.DZLable 访客名称;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable4;
        public Minetec.BaseUI.BaseControl.DZCheckbox Chb_All;

        public ClientManageHeader()
        {
            this.InitializeComponent();
        }

        public void SetChecked(bool isCheck)
        {
            this.Chb_All.IsCheck = isCheck;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions sit at absolute pixel offsets and AutoScaleMode is None, so they never rescale;
        /// keep any edited offsets aligned with the list rows beneath.
        /// </summary>
        private void InitializeComponent()
        {
            this.Chb_All = new Minetec.BaseUI.BaseControl.DZCheckbox();
            this.访客名称 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable4 = new Minetec.BaseUI.BaseControl.DZLable();
            this.SuspendLayout();
            // 
            // Chb_All
            // 
            this.Chb_All.CustomImg = null;
            this.Chb_All.DisableUserUnCheck = false;
            this.Chb_All.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.Chb_All.IsCheck = false;
            this.Chb_All.IsCircle = false;
            this.Chb_All.IsDisable = false;
            this.Chb_All.Location = new System.Drawing.Point(4, 5);
            this.Chb_All.Name = "Chb_All";
            this.Chb_All.PlainText = "";
            this.Chb_All.Size = new System.Drawing.Size(19, 20);
            this.Chb_All.TabIndex = 0;
            this.Chb_All.UseInheritProperties = false;
            // 
            // 访客名称
            // 
            this.访客名称.AutoSize = true;
            this.访客名称.BorderColor = System.Drawing.Color.Empty;
            this.访客名称.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.访客名称.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.访客名称.IsRight = false;
            this.访客名称.Location = new System.Drawing.Point(26, 7);
            this.访客名称.Name = "访客名称";
            this.访客名称.Size = new System.Drawing.Size(56, 17);
            this.访客名称.TabIndex = 1;
            this.访客名称.Text = "访客名称";
            // 
            // dzLable1
            // 
            this.dzLable1.AutoSize = true;
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(158, 7);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(105, 17);
            this.dzLable1.TabIndex = 2;
            this.dzLable1.Text = "公众号 / 所属客服";
            // 
            // dzLable2
            // 
            this.dzLable2.AutoSize = true;
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(312, 7);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(44, 17);
            this.dzLable2.TabIndex = 3;
            this.dzLable2.Text = "消息数";
            // 
            // dzLable3
            // 
            this.dzLable3.AutoSize = true;
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(406, 7);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(56, 17);
            this.dzLable3.TabIndex = 4;
            this.dzLable3.Text = "联系方式";
            // 
            // dzLable4
            // 
            this.dzLable4.AutoSize = true;
            this.dzLable4.BorderColor = System.Drawing.Color.Empty;
            this.dzLable4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dzLable4.IsRight = false;
            this.dzLable4.Location = new System.Drawing.Point(570, 7);
            this.dzLable4.Name = "dzLable4";
            this.dzLable4.Size = new System.Drawing.Size(56, 17);
            this.dzLable4.TabIndex = 5;
            this.dzLable4.Text = "访客标签";
            // 
            // ClientManageHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Controls.Add(this.dzLable4);
            this.Controls.Add(this.dzLable3);
            this.Controls.Add(this.dzLable2);
            this.Controls.Add(this.dzLable1);
            this.Controls.Add(this.访客名称);
            this.Controls.Add(this.Chb_All);
            this.Name = "ClientManageHeader";
            this.Size = new System.Drawing.Size(900, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
