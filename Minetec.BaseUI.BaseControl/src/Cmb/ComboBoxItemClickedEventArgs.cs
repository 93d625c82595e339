/*
 * Carries the item that a drop-down row stood for when it was clicked or chosen.
 */
using System;

namespace Minetec.BaseUI.BaseControl.Cmb
{
    public class ComboBoxItemClickedEventArgs : EventArgs
    {
        public object Item { get; private set; }

        public ComboBoxItemClickedEventArgs(object item)
        {
            Item = item;
        }
    }
}
