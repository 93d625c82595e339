/*
 * Label that watches one text box and shows how many characters remain, turning red at the limit
 * and, when LimitInput is true, cutting longer text back to the limit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    public class TextBoxMonitor : Label
    {
        private TextBox textBox;
        private int maxLength;
        private string displayName;
        private Color normalForeColor;
        private static readonly string StatusMessageFormat = "*还可以输入{0}个字符。";

        public bool LimitInput { get; set; }

        public TextBoxMonitor()
        {
            LimitInput = true;
        }

        /// <summary>
        /// Calls the handler once right away so the label is correct before any typing. maxLength
        /// must not be negative, because it is used for Substring.
        /// </summary>
        public void SetAssociateTextBox(TextBox textBox, int maxLength, string displayName)
        {
            this.textBox = textBox;
            this.maxLength = maxLength;
            this.displayName = displayName;
            this.normalForeColor = ForeColor;
            this.textBox.TextChanged += new EventHandler(TextBox_TextChanged);

            TextBox_TextChanged(null, null);
        }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            int remaining = maxLength - textBox.Text.Length;
            if (remaining > 0)
            {
                Text = string.Format(StatusMessageFormat, remaining);
                ForeColor = normalForeColor;
            }
            else if (remaining == 0)
            {
                Text = string.Format(StatusMessageFormat, remaining);
                this.ForeColor = Color.Red;
            }
            else
            {
                ForeColor = Color.Red;
                // Setting Text raises TextChanged again, and the nested call shows the zero count.
                // A limit of 10 with 13 characters pasted leaves 10, with the caret at the end.
                if (LimitInput)
                {
                    textBox.Text = textBox.Text.Substring(0, maxLength);
                    textBox.SelectionStart = maxLength;
                }
            }
        }
    }
}
