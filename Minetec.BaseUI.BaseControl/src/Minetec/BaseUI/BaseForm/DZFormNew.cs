/*
 * The newer look of DZForm: the same title bar and buttons on a light grey frame with dark title
 * text. Forms that use it never show the title icon.
 */
using System.Drawing;

namespace Minetec.BaseUI.BaseForm
{
    public class DZFormNew : DZForm
    {
        public DZFormNew()
        {
            BackColor = ColorTranslator.FromHtml("#eeeeee");
            Lab_Title.ForeColor = ColorTranslator.FromHtml("#333333");
        }
    }
}
