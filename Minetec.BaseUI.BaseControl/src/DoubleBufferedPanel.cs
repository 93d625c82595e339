/*
 * A plain panel with double buffering on, so each redraw is built off-screen before it is shown.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DoubleBufferedPanel : Panel
    {
        /// <summary>
        /// 使用双缓冲进行绘制（这样在大量图片闪烁时就不会很卡）
        /// </summary>
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
            UpdateStyles();
        }
    }
}
