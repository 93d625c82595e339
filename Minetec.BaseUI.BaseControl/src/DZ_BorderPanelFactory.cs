/*
 * Makes the plain BorderPanel that panels use as a frame: white inside a one-pixel light grey
 * border on every side.
 */
using System.Drawing;

namespace Minetec.BaseUI.BaseControl
{
    public class DZ_BorderPanelFactory
    {
        public BorderPanel Create()
        {
            BorderPanel panel = new BorderPanel();
            panel.BackColor = Color.White;
            panel.BorderColor = ColorTranslator.FromHtml("#E2E2E2");
            panel.BorderThickness = new BorderPanel.Thickness(1, 1, 1, 1);
            return panel;
        }
    }
}
