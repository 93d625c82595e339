/*
 * Keyword box with a search button. Enter or a click on the button raises Search with the
 * keyword; with AutoSearch on, every change of the text raises it too. The hint shows while the
 * box is empty, and SetDisplayText fills the box without searching.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl;

namespace MineTec.BaseUI.BaseControl
{
    public class SearchBox : UserControl
    {
        public class SearchEventArgs : EventArgs
        {
            public string Keyword { get; private set; }

            public SearchEventArgs(string keyword)
            {
                Keyword = keyword;
            }
        }

        private DZTextBox Txb_Keyword;
        private Button Btn_Search;
        private bool _settingText;
        private string _lastText = string.Empty;

        public event EventHandler<SearchEventArgs> Search;

        public bool AutoSearch { get; set; }

        public string Hint
        {
            get { return Txb_Keyword.Hint; }
            set { Txb_Keyword.Hint = value; }
        }

        public string Keyword
        {
            get { return Txb_Keyword.TextS; }
            set { SetDisplayText(value); }
        }

        public SearchBox()
        {
            Txb_Keyword = new DZTextBox();
            Txb_Keyword.Name = "Txb_Keyword";
            Txb_Keyword.BorderStyle = BorderStyle.None;
            Txb_Keyword.Font = new Font("微软雅黑", 9F);
            Txb_Keyword.FontColor = ColorTranslator.FromHtml("#333333");
            Txb_Keyword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Btn_Search = new Button();
            Btn_Search.Name = "Btn_Search";
            Btn_Search.FlatStyle = FlatStyle.Flat;
            Btn_Search.FlatAppearance.BorderSize = 0;
            Btn_Search.TabStop = false;
            Btn_Search.Dock = DockStyle.Right;
            Btn_Search.Width = 28;
            Btn_Search.Paint += Btn_Search_Paint;
            Btn_Search.Click += (s, e) => RaiseSearch();
            Txb_Keyword.KeyDown += Txb_Keyword_KeyDown;
            Txb_Keyword.TextChanged += Txb_Keyword_TextChanged;
            Size = new Size(200, 30);
            Controls.Add(Txb_Keyword);
            Controls.Add(Btn_Search);
        }

        /// <summary>
        /// Shows text in the box without raising Search, even with AutoSearch on.
        /// </summary>
        public void SetDisplayText(string text)
        {
            _settingText = true;
            Txb_Keyword.TextS = text;
            _settingText = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Txb_Keyword.SetBounds(6, (Height - Txb_Keyword.Height) / 2, Math.Max(0, Width - Btn_Search.Width - 8), Txb_Keyword.Height);
        }

        /// <summary>
        /// Focus given to the box goes on to the keyword, so the user can type at once.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Txb_Keyword.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Txb_Keyword.Enabled = Enabled;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Txb_Keyword.BackColor = BackColor;
        }

        private void Txb_Keyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                RaiseSearch();
            }
        }

        /// <summary>
        /// Text changes made by the hint or by SetDisplayText do not count as a search.
        /// </summary>
        private void Txb_Keyword_TextChanged(object sender, EventArgs e)
        {
            bool changed = Keyword != _lastText;
            _lastText = Keyword;
            if (AutoSearch && changed && !_settingText && Txb_Keyword.Focused)
                RaiseSearch();
        }

        private void RaiseSearch()
        {
            if (Search != null)
                Search(this, new SearchEventArgs(Keyword));
        }

        /// <summary>
        /// Draws a magnifier: a ring with a short handle towards the lower right.
        /// </summary>
        private void Btn_Search_Paint(object sender, PaintEventArgs e)
        {
            int cx = Btn_Search.Width / 2 - 2, cy = Btn_Search.Height / 2 - 2;
            using (Pen p = new Pen(Color.Gray, 2f))
            {
                e.Graphics.DrawEllipse(p, cx - 5, cy - 5, 10, 10);
                e.Graphics.DrawLine(p, cx + 4, cy + 4, cx + 8, cy + 8);
            }
        }
    }
}
