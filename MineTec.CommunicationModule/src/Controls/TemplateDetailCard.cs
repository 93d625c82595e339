/*
 * Popup showing a template's title, creation date and example text at a given point. It must
 * already be in a parent, because ShowConent reads Parent.Height.
 */
using System;
using System.Windows.Forms;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class TemplateDetailCard : UserControl
    {
        public TemplateDetailCard()
        {
            InitializeComponent();
        }
        
        public void ShowConent(TemplateMessageInFo info, int x, int y)
        {
            this.Lab_Title.Text = info.Title;
            this.Lab_Time.Text = info.CreateTime.ToString("yyyy年MM月dd日");
            this.Lab_Content.Text = info.Example.Replace("\n", "\r\n");

            // Keeps the card inside its parent: with parent height 500, card height 218 and y 400,
            // the sum 618 exceeds 500, so Top becomes 282.
            this.Top = y + this.Height < this.Parent.Height ? y : this.Parent.Height-this.Height;
            this.Left = x;
            this.Visible = true;
            this.BringToFront();
        }

        public void HideContent()
        {
            this.Visible = false;
        }
    }
}
