/*
 * Rich text box that can keep its caret hidden: with MustHideCaret set, it gives the focus away
 * as soon as it gets it, so it is read like a label while its text stays selectable by code.
 */
using System;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class RichTextBoxEx : RichTextBox
    {
        public bool MustHideCaret { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (MustHideCaret && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }
}
