/*
 * Tab control whose tabs share one width, TitleWidth. With ShowScrollButtons off the tabs wrap
 * onto more rows instead of scrolling. SelectPageChanged follows every change of the selected
 * page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZTabControl : TabControl
    {
        private bool _showScrollButtons = true;

        public event EventHandler SelectPageChanged;

        public AutoSizeMode AutoSizeMode { get; set; }

        public int TitleWidth
        {
            get { return ItemSize.Width; }
            set
            {
                SizeMode = value > 0 ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = new Size(value, ItemSize.Height > 0 ? ItemSize.Height : 25);
            }
        }

        public bool ShowScrollButtons
        {
            get { return _showScrollButtons; }
            set
            {
                _showScrollButtons = value;
                Multiline = !value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectPageChanged != null)
                SelectPageChanged(this, e);
        }
    }
}
