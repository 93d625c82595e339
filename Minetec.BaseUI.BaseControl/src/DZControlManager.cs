/*
 * Collects the operations that the library's buttons report on each click. The library knows no
 * log of its own: the program that uses it sets OperationSaved to record them.
 */
using System;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public static class DZControlManager
    {
        public static Action<Control> OperationSaved;

        public static void SaveOperation(Control control)
        {
            if (OperationSaved != null)
                OperationSaved(control);
        }
    }
}
