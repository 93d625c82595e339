/*
 * Shows how many characters are still allowed in a linked TextBox and, when LimitInput is set,
 * cuts longer text back to the limit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MineTec.CommunicationModule.Controls
{
    public class TextBoxStateLabel
        : Label
    {
        /// <summary>
        /// {0} receives the remaining character count.
        /// </summary>
        private static readonly String StatusMessageFormat = "*还可以输入{0}个字符。";

        /// <summary>
        /// True by default; when false, overlong text is kept and only the red colour marks it.
        /// </summary>
        public Boolean LimitInput
        {
            get;
            set;
        }

        private TextBox textBox;
        private Int32 maxLength;
        private String displayName;
        private Color normalColor;

        public TextBoxStateLabel()
            : base() {
            this.LimitInput = true;
        }

        public void SetAssociateTextBox(TextBox textBox, Int32 maxLength, String displayName) {
            this.textBox = textBox;
            this.maxLength = maxLength;
            this.displayName = displayName;
            this.normalColor = this.ForeColor;

            // Calling the handler once shows the count for any text already in the box.
            this.textBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.TextBox_TextChanged(null, null);
        }

        private void TextBox_TextChanged(Object sender, EventArgs e) {
            // With maxLength 10 and 12 characters, leftLength is -2, so the colour turns red and
            // the text is cut to 10 with the caret at its end. That assignment raises TextChanged
            // again, which then shows 0 characters left.
            Int32 leftLength = this.maxLength - this.textBox.Text.Length;
            if (leftLength > 0) {
                this.Text = String.Format(TextBoxStateLabel.StatusMessageFormat, leftLength);
                this.ForeColor = this.normalColor;
            }
            else if (leftLength == 0) {
                this.Text = String.Format(TextBoxStateLabel.StatusMessageFormat, leftLength);
                this.ForeColor = Color.Red;
            }
            else {
                this.ForeColor = Color.Red;
                if (this.LimitInput) {
                    this.textBox.Text = this.textBox.Text.Substring(0, this.maxLength);
                    this.textBox.SelectionStart = this.maxLength;
                }
            }
        }
    }
}
