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

        /// <summary>
        /// The pages take the display area before their own handles are made, as a TabControl's do on Windows: under
        /// Mono a page kept a new page's 200x100 until then, and Mono records anchors again as handles are made, so a
        /// control anchored in it, squeezed to no height there, came back too tall (CRM's visitor tags, by 361 px).
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            foreach (TabPage page in TabPages)
                page.Bounds = DisplayRectangle;
            base.OnHandleCreated(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectPageChanged != null)
                SelectPageChanged(this, e);
        }
    }
}
