/*
 * One fill-in line of a template message: the line's text before the placeholder, a box for the
 * value and a link that picks the value's colour. Result gives the filled value under the
 * placeholder's key, without its ".DATA" ending, as TemplateMessageCard looks the key up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationModule.Controls
{
    public class TemplateItem : UserControl
    {
        /// <summary>
        /// Placeholder key with a trailing ".DATA" removed, compared without regard to case:
        /// "first.DATA" and "first.data" both become "first", and "remark" stays "remark".
        /// </summary>
        private string _name;
        /// <summary>
        /// Either empty, meaning no colour has been chosen and the text shows in black, or the
        /// colour string passed in or picked; Result returns it unchanged.
        /// </summary>
        private string _color;
        private Label Lab_Desc;
        private TextBox Txb_Value;
        private LinkLabel Lab_Color;

        /// <param name="desc">占位符前的文字</param>
        /// <param name="tag">占位符，如 first.DATA</param>
        /// <param name="value">已填的值</param>
        /// <param name="color">已选的颜色（#RRGGBB），可为空</param>
        public TemplateItem(string desc, string tag, string value, string color)
        {
            // tag must not be null, because EndsWith is called on it straight away.
            _name = tag;
            if (_name.EndsWith(".DATA", StringComparison.OrdinalIgnoreCase))
            {
                // Cuts the five characters of ".DATA" from the end: "first.DATA" has length 10, so
                // Substring(0, 5) gives "first".
                _name = _name.Substring(0, _name.Length - ".DATA".Length);
            }
            // A null colour becomes empty, so showColor and Result never see null.
            _color = color ?? string.Empty;

            this.Lab_Desc = new Label();
            this.Txb_Value = new TextBox();
            this.Lab_Color = new LinkLabel();

            this.Lab_Desc.AutoSize = false;
            this.Lab_Desc.Font = new Font("微软雅黑", 10F);
            this.Lab_Desc.Location = new Point(0, 0);
            this.Lab_Desc.Size = new Size(140, 30);
            this.Lab_Desc.Text = desc;
            this.Lab_Desc.TextAlign = ContentAlignment.MiddleRight;

            this.Txb_Value.Font = new Font("微软雅黑", 9F);
            this.Txb_Value.Location = new Point(144, 3);
            this.Txb_Value.Size = new Size(230, 23);
            this.Txb_Value.Text = value ?? string.Empty;

            this.Lab_Color.AutoSize = true;
            this.Lab_Color.Font = new Font("微软雅黑", 9F);
            this.Lab_Color.Location = new Point(380, 6);
            this.Lab_Color.Text = "颜色选择";
            this.Lab_Color.LinkClicked += Lab_Color_LinkClicked;

            this.Controls.Add(this.Lab_Desc);
            this.Controls.Add(this.Txb_Value);
            this.Controls.Add(this.Lab_Color);
            this.BackColor = Color.White;
            this.Size = new Size(440, 30);
            this.Margin = new Padding(0);
            // Runs after Txb_Value is created, so the colour given to the constructor is applied
            // to the text from the start.
            showColor();
        }

        /// <summary>
        /// 填好的模板值
        /// </summary>
        public TemplateMessageDataValue Result
        {
            get
            {
                // Builds a new object on every read from the box's current text and the current
                // colour, so later edits show up in the next read.
                return new TemplateMessageDataValue { Name = _name, Value = Txb_Value.Text, Color = _color };
            }
        }

        private void Lab_Color_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the colour the text has now, which is black when none was
                // chosen.
                dialog.Color = Txb_Value.ForeColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Rebuilding from R, G and B gives an unnamed colour, so ToHtml writes hex
                    // rather than a colour name: red 255, 0, 0 becomes "#FF0000".
                    _color = ColorTranslator.ToHtml(Color.FromArgb(dialog.Color.R, dialog.Color.G, dialog.Color.B));
                    showColor();
                }
            }
        }

        private void showColor()
        {
            try
            {
                // FromHtml throws on a string it cannot parse, and the catch below turns that into
                // black.
                Txb_Value.ForeColor = string.IsNullOrEmpty(_color) ? Color.Black : ColorTranslator.FromHtml(_color);
            }
            catch
            {
                Txb_Value.ForeColor = Color.Black;
            }
        }
    }
}
