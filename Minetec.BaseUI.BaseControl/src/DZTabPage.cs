/*
 * A page that shows Title over one Content control that fills the rest of it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZTabPage : TabPage
    {
        private Label _title;
        private Control _content;

        public string Title
        {
            get { return _title == null ? null : _title.Text; }
            set
            {
                // The label is created on the first Title set, so Title reads null until then.
                if (_title == null)
                {
                    _title = new Label();
                    _title.Dock = DockStyle.Top;
                    _title.Height = 24;
                    _title.TextAlign = ContentAlignment.MiddleLeft;
                    Controls.Add(_title);
                }
                _title.Text = value;
            }
        }

        public Control Content
        {
            get { return _content; }
            set
            {
                // Setting a new Content removes the old one first; setting null just clears it.
                if (_content != null)
                    Controls.Remove(_content);
                _content = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                    // Brought to the front, the content is docked after the Top-docked title, so
                    // Fill takes only the space left below it.
                    value.BringToFront();
                }
            }
        }
    }
}
