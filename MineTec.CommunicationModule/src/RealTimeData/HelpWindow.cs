/*
 * Shows a help dialog that lists key/value pairs. CreatContent builds one label per dictionary
 * entry inside a plain panel and gives that panel to the scroller as its content. The Know button
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using Minetec.BaseUI.BaseControl;

namespace MineTec.CommunicationModule.RealTimeData
{
    public partial class HelpWindow : DZFormNew
    {
        /// <summary>
        /// One panel serves every CreatContent call, so a second call places its labels after the
        /// existing ones while the height covers only the new entries.
        /// </summary>
        Panel pan_content = new Panel();
        public HelpWindow()
        {
            InitializeComponent();

            this.DZTitle = "帮助";
            this.Btn_Know.Click += new EventHandler(Btn_Know_Click);
        }

        void Btn_Know_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void CreatContent(Dictionary<string, string> dic)
        {
            // Each entry takes 30 pixels plus a 20-pixel margin, so three entries give a height of
            // 110.
            this.pan_content.Height = dic.Count * 30 + 20;
            this.pan_content.Width = this.dzScroller1.Width;
            foreach (KeyValuePair<string, string> item in dic)
            {
                DZSuperLable dzLable = new DZSuperLable();
                dzLable.Text = item.Key;
                dzLable.TextMore = item.Value;

                dzLable.ForeColor = ColorTranslator.FromHtml("#333333");
                dzLable.ForeColroMore = ColorTranslator.FromHtml("#666666");
                dzLable.Left = 10;
                // Rows stack 30 pixels apart starting at 10, so the third label gets Top 70.
                dzLable.Top = 10 + this.pan_content.Controls.Count * 30;
                dzLable.AutoSize = true;
                dzLable.Height = 23;
                dzLable.IsOnlyDisplay = true;
                dzLable.Font = new System.Drawing.Font("微软雅黑", 9F);
                dzLable.FontMore = new System.Drawing.Font("微软雅黑", 9F);


                this.pan_content.Controls.Add(dzLable);
            }

            this.dzScroller1.Content = this.pan_content;
        }
    }
}
