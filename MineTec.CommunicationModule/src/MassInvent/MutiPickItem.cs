/*
 * A single removable tag. The constructor keeps the model and shows its display property as text
 * through reflection. When a colour property is named, it paints the small marker from that
 * property's HTML colour value.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.MassInvent
{
    public partial class MutiPickItem : UserControl
    {
        private string _displayProp;
        private string _colorProp;

        public MutiPickItem(object model, string displayProp,string colorProp = "")
        {
            this.Model = model;
            InitializeComponent();
            Btn_Close.Click += Btn_Close_Click;
            Type type = model.GetType();
            if (!string.IsNullOrEmpty(displayProp))
            {
                var ele = type.GetProperty(displayProp);
                this.Lab_Text.Text = ele.GetValue(model, null)?.ToString();
            }
            if (!string.IsNullOrEmpty(colorProp))
            {
                // An empty colour value falls back to the fixed default; a non-empty value must be
                // an HTML colour such as #RRGGBB or a named colour.
                string color = type.GetProperty(colorProp).GetValue(model, null)?.ToString();
                if (!string.IsNullOrEmpty(color))
                    this.Lab_Tag.BackColor = ColorTranslator.FromHtml(color);
                else
                    this.Lab_Tag.BackColor = ColorTranslator.FromHtml("#0036ff");
            }
        }

        public object Model { private set; get; }

        private void Btn_Close_Click(object sender, EventArgs e)
        {

        }
    }
}
