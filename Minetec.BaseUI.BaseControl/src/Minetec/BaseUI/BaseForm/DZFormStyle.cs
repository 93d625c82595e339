/*
 * Lists four window styles as enum values, from Normal to None.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseForm
{
    public enum DZFormStyle
    {
        Normal, NoMax, OnlyClose, None
    }
}
