/*
 * One selectable row showing a template's title. It keeps its TemplateMessageInFo in Tag, changes
 * colour on hover and selection, and raises CardSelected when clicked. A click only sets this card
 * selected; unselecting other cards is up to the owner through IsSelected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationModule.Controls
{
    public partial class TemplateCard : UserControl
    {
        private bool isSelected;
        public EventHandler CardSelected;
        /// <summary>
        /// The setter recolours the card at once; the background is the only visible sign of
        /// selection.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (value)
                {
                    this.BackColor = ColorTranslator.FromHtml("#439aff");
                }
                else
                {
                    this.BackColor = ColorTranslator.FromHtml("#ffffff");
                }
            }
        }

        TemplateMessageInFo _model;
        public TemplateCard(TemplateMessageInFo info)
        {
            _model = info;
            this.Tag = _model;
            InitializeComponent();

            this.MouseHover += TemplateCard_MouseHover;
            Lab_Title.MouseHover += TemplateCard_MouseHover;
            borderPanel1.MouseHover += TemplateCard_MouseHover;
            borderPanel1.MouseLeave += TemplateCard_MouseLeave;
            this.MouseLeave += TemplateCard_MouseLeave;
            this.Load += TemplateCard_Load;
            this.Click += TemplateCard_Click;
            // The border panel fills the whole card, so its clicks must be wired too or most
            // clicks would never reach the handler.
            borderPanel1.Click += TemplateCard_Click;
        }

        private void TemplateCard_Click(object sender, EventArgs e)
        {
            IsSelected = true;
            if(CardSelected != null)
            {
                // Passes the card itself as sender, with null event args.
                CardSelected.Invoke(this,null);
            }
        }

        private void TemplateCard_Load(object sender, EventArgs e)
        {
            this.Lab_Title.Text = _model.Title;
        }

        /// <summary>
        /// Only an unselected card returns to white, so the selection colour outlasts the pointer
        /// leaving.
        /// </summary>
        private void TemplateCard_MouseLeave(object sender, EventArgs e)
        {
            if (!IsSelected)
            {
                this.BackColor = ColorTranslator.FromHtml("#ffffff");
            }
        }

        private void TemplateCard_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#00a8ff");
        }
    }
}
