/*
 * A borderless, read-only rich text box used as a centred label that takes no focus from the
 * mouse.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DZRichLable : RichTextBox
    {
        public DZRichLable()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserMouse, true);
            this.BorderStyle = BorderStyle.None;
            this.ReadOnly = true;
            this.SelectionAlignment = HorizontalAlignment.Center;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Both messages are dropped before base handling, so the box never reacts to them; all
            // other messages are processed normally.
            if (m.Msg != 0x201 && m.Msg != 0x205) // Filter left button down and right button up.
                base.WndProc(ref m);
        }
    }
}
