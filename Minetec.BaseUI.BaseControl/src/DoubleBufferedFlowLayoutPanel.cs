/*
 * A flow layout panel that paints into an off-screen buffer, with all painting done during
 * WM_PAINT, so many images redraw without flicker.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl
{
    public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// 使用双缓冲进行绘制（这样在大量图片闪烁时就不会很卡）
        /// </summary>
        public DoubleBufferedFlowLayoutPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.AllPaintingInWmPaint, true);//都是用双缓冲
            this.UpdateStyles();
        }
    }
}
