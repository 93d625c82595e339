/*
 * A tab page with a close button and a title label along the top, and a panel below that holds one
 * replaceable content control. Clicking the button only raises PageClose, so removing the page is
 * left to its subscribers.
 */
using System;
using Minetec.BaseUI.BaseControl;
using System.Windows.Forms;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.Controls
{
    public class DZVideoTabPage:TabPage
    {
        /// <summary>
        /// Raised with a null sender and null event data, so handlers cannot tell from the
        /// arguments which page fired it.
        /// </summary>
        public event EventHandler PageClose;

        private DZButton Btn_Close = new DZButton();
        DZLable Txb_Title = new DZLable();
        private Panel Pan_Content = new Panel();
        public string Title
        {
            get { return Txb_Title.Text; }
            set { Txb_Title.Text = value; }
        }

        private Control content;

        /// <summary>
        /// Setting a new control first removes the previous one from the panel and then docks the
        /// new one to fill it; the value must not be null, because its Dock is set at once.
        /// </summary>
        public Control Content
        {
            get { return content; }
            set
            {
                if (content != null)
                {
                    Pan_Content.Controls.Remove(content);
                }
                content = value;
                content.Dock = DockStyle.Fill;
                Pan_Content.Controls.Add(content);
            }
        }
        public DZVideoTabPage()
        {
            Btn_Close.Height = 24;
            Btn_Close.Width = 60;
            Btn_Close.Text = "关闭";
            Btn_Close.Top = 5;
            Btn_Close.Left = 20;
            Btn_Close.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            Txb_Title.Height = 25;
            // Derived from the page width at construction, so a 300-pixel-wide page gives 180; the
            // right anchor then keeps that right-hand gap as the page resizes.
            Txb_Title.Width = this.Width - 40 - 60 - 20;
            Txb_Title.Top = 5;
            Txb_Title.Left = 100;
            Txb_Title.BorderStyle = BorderStyle.None;
            Txb_Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // The panel starts 34 pixels down, below the row holding the button and title, and its
            // anchors on all four sides make it follow the page's size.
            Pan_Content.Height = this.Height - 34;
            Pan_Content.Width = this.Width;
            Pan_Content.Top = 34;
            Pan_Content.Left = 0;
            Pan_Content.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Btn_Close.Click += new EventHandler(Btn_Close_Click);
            this.Controls.Add(Btn_Close);
            this.Controls.Add(Txb_Title);
            this.Controls.Add(Pan_Content);
        }
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            if (PageClose != null)
            {
                PageClose(null, null);
            }
        }
    }
}
