/*
 * Renders a flat button that shows either a grey hint or the chosen item's text in blue, with a
 * magnifier icon at the right, and opens a DropDownOverlay over its top-left corner on click. The
 * overlay calls back into RaiseDataSourceRequested to get each page from this control's handlers.
 * It then writes the user's pick into SelectedItem, which updates the caption and raises
 * SelectedItemChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Minetec.BaseUI.BaseControl.Cmb;
using MineTec.CommunicationModule.Properties;

namespace MineTec.CommunicationModule.Controls.QRCode
{
    /// <summary>
    /// 二维码选择器
    /// </summary>
    public class QRCodeSelector : Button
    {
        /// <summary>
        /// 当前的下拉框
        /// </summary>
        private DropDownOverlay _overlay = null;

        /// <summary>
        /// 选定对象
        /// </summary>
        private object _selectedItem = null;

        /// <summary>
        /// 未选定时的提示性文本
        /// </summary>
        private string _hintText;
        /// <summary>
        /// Changing the hint updates the caption only while nothing is selected; otherwise the
        /// selected item's text stays.
        /// </summary>
        public string HintText
        {
            get
            {
                return _hintText;
            }
            set
            {
                _hintText = value;
                if (SelectedItem == null)
                {
                    this.Text = _hintText;
                }
            }
        }

        public string DisplayMember { set; get; }

        /// <summary>
        /// Every assignment raises SelectedItemChanged, even when the value is unchanged or null;
        /// null restores the hint in grey.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                if (_selectedItem == null)
                {
                    this.Text = _hintText;
                    this.ForeColor = ColorTranslator.FromHtml("#666666");
                    this.RaiseSelectedItemChanged();
                }
                else
                {
                    // Reads DisplayMember at assignment time, so changing DisplayMember later does
                    // not refresh the caption.
                    Text = ComboBoxEx.Operations.GetText(_selectedItem, DisplayMember);
                    this.ForeColor = ColorTranslator.FromHtml("#00A8FF");
                    this.RaiseSelectedItemChanged();
                }
            }
        }

        public event EventHandler SelectedItemChanged;

        public event EventHandler<DataSourceRequestedEventArgs> DataSourceRequested;

        public QRCodeSelector()
        {
            this.InitializeControls();
            // One overlay is created per selector and reused on every opening, so its page number
            // and keyword carry over between openings.
            _overlay = new DropDownOverlay(this);
        }

        private void InitializeControls()
        {
            this.BackColor = ColorTranslator.FromHtml("#EFEDED");
            this.Font = new Font(new FontFamily("微软雅黑"), 10.5F);
            this.ForeColor = ColorTranslator.FromHtml("#666666");
            this.FlatStyle = FlatStyle.Flat;
            this.TextAlign = ContentAlignment.MiddleLeft;
            // The border takes the background colour and has zero size, so the flat button shows
            // no outline.
            this.FlatAppearance.BorderColor = this.BackColor;
            this.FlatAppearance.BorderSize = 0;
            this.Text = string.Empty;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            using (Bitmap bmp = Resources.search_magnifier)
            {
                // The icon sits 5 pixels from the right edge, centred vertically.
                pevent.Graphics.DrawImage(bmp, this.Width - bmp.Width - 5, (this.Height - bmp.Height) / 2);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.InitializeOverlay();
            // The request reuses the overlay's current page and keyword instead of resetting them.
            _overlay.RaiseDataSourceRequested();
        }

        private void InitializeOverlay()
        {
            if (_overlay == null)
            {
                _overlay = new DropDownOverlay(this);
                _overlay.Show();
                _overlay.Hide();
            }
            _overlay.Show();
            // The overlay's top-left is placed on the button's top-left in screen coordinates, so
            // the drop-down covers the button.
            _overlay.Location = this.PointToScreen(new Point());
        }

        internal void RaiseDataSourceRequested(DataSourceRequestedEventArgs args)
        {
            if (DataSourceRequested != null)
            {
                // Handlers run one by one on the overlay's background thread with the same args
                // object, so a later handler sees, and can overwrite, what an earlier one set.
                foreach (var call in DataSourceRequested.GetInvocationList())
                {
                    call.DynamicInvoke(this, args);
                }
            }
        }

        internal void RaiseSelectedItemChanged()
        {
            if (SelectedItemChanged != null)
            {
                // One EventArgs instance is shared by all handlers.
                EventArgs e = new EventArgs();
                foreach (var call in SelectedItemChanged.GetInvocationList())
                {
                    call.DynamicInvoke(this, e);
                }
            }
        }
    }
}
