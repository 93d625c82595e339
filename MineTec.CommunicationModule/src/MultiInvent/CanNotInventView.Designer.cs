using System.Collections.Generic;
using System.Windows.Forms;
using Minetec.BaseUI;
using MineTec.CommunicationBLL.Manage;
using MineTec.ShellBLL;
using MineTec.WeiXinModel.ClientModel;
using System.Drawing;

namespace MineTec.CommunicationModule.MultiInvent
{
    public class CanNotInventView : UserControl
    {
        List<WeiXinClientInFo> _clientInfos;
        private System.ComponentModel.IContainer components;
        private Minetec.BaseUI.BaseControl.BorderPanel borderPanel1;
        private Minetec.BaseUI.BaseControl.DZLable dzLable3;
        private Minetec.BaseUI.BaseControl.DZLable dzLable2;
        private Minetec.BaseUI.BaseControl.DZLable dzLable1;
        private Minetec.BaseUI.BaseControl.DZScroller SC_List;
        FlowLayoutPanel fpan = new FlowLayoutPanel();
        public CanNotInventView(List<WeiXinClientInFo> clientInfos)
        {
            _clientInfos = clientInfos;
            InitializeComponent();
            fpan.AutoSize = true;
            fpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fpan.FlowDirection = FlowDirection.TopDown;
            fpan.BackColor = ColorTranslator.FromHtml("#e1e1e1");
            SC_List.Content = fpan;
            Init();
        }

        public void Init() 
        {
            foreach (WeiXinClientInFo item in _clientInfos)
            {
                int[] lineHeaders = { 1, 172, 303 };
                string[] datas = { item.NickName, item.UnionID, item.Province };
                DataLine dataLine = new DataLine(lineHeaders, datas, (SC_List.Width - 5));
                dataLine.Height = 23;
                dataLine.Margin = new Padding(0, 0, 0, 1);
                fpan.Controls.Add(dataLine);
            }
        }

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
            this.borderPanel1 = new Minetec.BaseUI.BaseControl.BorderPanel();
            this.dzLable3 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable2 = new Minetec.BaseUI.BaseControl.DZLable();
            this.dzLable1 = new Minetec.BaseUI.BaseControl.DZLable();
            this.SC_List = new Minetec.BaseUI.BaseControl.DZScroller();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BackgroundColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.borderPanel1.BorderThicknessString = "1, 1, 1, 1";
            this.borderPanel1.Controls.Add(this.dzLable3);
            this.borderPanel1.Controls.Add(this.dzLable2);
            this.borderPanel1.Controls.Add(this.dzLable1);
            this.borderPanel1.Controls.Add(this.SC_List);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanel1.Size = new System.Drawing.Size(600, 330);
            this.borderPanel1.TabIndex = 0;
            // 
            // dzLable3
            // 
            this.dzLable3.AutoEllipsis = true;
            this.dzLable3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable3.BorderColor = System.Drawing.Color.Empty;
            this.dzLable3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable3.IsRight = false;
            this.dzLable3.Location = new System.Drawing.Point(303, 1);
            this.dzLable3.Name = "dzLable3";
            this.dzLable3.Size = new System.Drawing.Size(296, 23);
            this.dzLable3.TabIndex = 10;
            this.dzLable3.Text = "访客状态";
            this.dzLable3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dzLable2
            // 
            this.dzLable2.AutoEllipsis = true;
            this.dzLable2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable2.BorderColor = System.Drawing.Color.Empty;
            this.dzLable2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable2.IsRight = false;
            this.dzLable2.Location = new System.Drawing.Point(172, 1);
            this.dzLable2.Name = "dzLable2";
            this.dzLable2.Size = new System.Drawing.Size(130, 23);
            this.dzLable2.TabIndex = 8;
            this.dzLable2.Text = "公众号";
            this.dzLable2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dzLable1
            // 
            this.dzLable1.AutoEllipsis = true;
            this.dzLable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dzLable1.BorderColor = System.Drawing.Color.Empty;
            this.dzLable1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dzLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dzLable1.IsRight = false;
            this.dzLable1.Location = new System.Drawing.Point(1, 1);
            this.dzLable1.Name = "dzLable1";
            this.dzLable1.Size = new System.Drawing.Size(170, 23);
            this.dzLable1.TabIndex = 7;
            this.dzLable1.Text = "访客名称";
            this.dzLable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SC_List
            // 
            this.SC_List.BackColor = System.Drawing.Color.Transparent;
            this.SC_List.BackgroundColor = System.Drawing.Color.Empty;
            this.SC_List.BorderColor = System.Drawing.Color.Black;
            this.SC_List.Content = null;
            this.SC_List.Location = new System.Drawing.Point(1, 24);
            this.SC_List.Margin = new System.Windows.Forms.Padding(0);
            this.SC_List.Name = "SC_List";
            this.SC_List.Size = new System.Drawing.Size(596, 306);
            this.SC_List.TabIndex = 9;
            // 
            // CanNotInventView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.borderPanel1);
            this.Name = "CanNotInventView";
            this.Size = new System.Drawing.Size(600, 330);
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
