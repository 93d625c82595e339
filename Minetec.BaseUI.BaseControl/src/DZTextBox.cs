/*
 * Text box with a watermark. While it is empty and unfocused it shows Hint in grey; what the user
 * types shows in FontColor. TextS is the real content, empty while the hint shows. A
 * MaxTextLength above 0 cuts longer text and says so, naming the field by DisplayName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZTextBox : TextBox
    {
        private string _hint;
        private bool _hintShown;
        private Color _fontColor = Color.Black;
        private static readonly Color _hintColor = Color.FromArgb(153, 153, 153);
        private ToolTip _tip;

        public string DisplayName { get; set; }

        public int MaxTextLength { get; set; }

        public string Hint
        {
            get { return _hint; }
            set
            {
                _hint = value;
                if (_hintShown || (Text.Length == 0 && !Focused))
                    ShowHint();
            }
        }

        /// <summary>
        /// Colour of typed text.
        /// </summary>
        public Color FontColor
        {
            get { return _fontColor; }
            set
            {
                _fontColor = value;
                if (!_hintShown)
                    base.ForeColor = value;
            }
        }

        /// <summary>
        /// The text without the hint; setting an empty value brings the hint back unless the box
        /// has the focus.
        /// </summary>
        public string TextS
        {
            get { return _hintShown ? string.Empty : Text; }
            set
            {
                if (string.IsNullOrEmpty(value) && !Focused)
                {
                    ShowHint();
                }
                else
                {
                    _hintShown = false;
                    base.ForeColor = _fontColor;
                    Text = value ?? string.Empty;
                }
            }
        }

        private void ShowHint()
        {
            if (string.IsNullOrEmpty(_hint))
            {
                _hintShown = false;
                base.ForeColor = _fontColor;
                Text = string.Empty;
                return;
            }
            _hintShown = true;
            base.ForeColor = _hintColor;
            Text = _hint;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (_hintShown)
            {
                _hintShown = false;
                base.ForeColor = _fontColor;
                Text = string.Empty;
            }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (Text.Length == 0)
                ShowHint();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text set by code over the hint is real content (a form prefilling a preset).
            if (_hintShown && Text != _hint)
            {
                _hintShown = false;
                base.ForeColor = _fontColor;
            }
            if (!_hintShown && MaxTextLength > 0 && Text.Length > MaxTextLength)
            {
                Text = Text.Substring(0, MaxTextLength);
                SelectionStart = Text.Length;
                if (IsHandleCreated && Visible)
                {
                    if (_tip == null)
                        _tip = new ToolTip();
                    _tip.Show(string.Format("{0}不能超过{1}个字", DisplayName, MaxTextLength), this, 0, Height, 2000);
                }
                return;
            }
            base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _tip != null)
                _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
