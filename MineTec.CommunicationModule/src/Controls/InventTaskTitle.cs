/*
 * The header strip above the invitation task list of InventTaskView: the column names, drawn at
 * the positions where InventTaskCard places the matching labels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    public class InventTaskTitle : Control
    {
        /// <summary>
        /// TITLES and LEFTS are parallel arrays: LEFTS[i] is the x position of TITLES[i]. Both must
        /// keep the same length.
        /// </summary>
        private static readonly string[] TITLES = { "邀请对象", "邀请客服", "备注", "操作", "邀请时间", "状态" };
        private static readonly int[] LEFTS = { 10, 110, 221, 420, 480, 613 };

        private Font _textFont = new Font("微软雅黑", 9F);
        private Color _textColor = ColorTranslator.FromHtml("#333333");

        public InventTaskTitle()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The width of 688 leaves 75 pixels for the last column, which starts at 613.
            this.Size = new Size(688, 40);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < TITLES.Length; i++)
            {
                // Each rectangle runs from the column's left edge to the control's right edge. For
                // example, at width 688 the "状态" box is 688-613 = 75 wide. Text is not clipped at
                // the next column's start.
                Rectangle r = new Rectangle(LEFTS[i], 0, Width - LEFTS[i], Height);
                TextRenderer.DrawText(e.Graphics, TITLES[i], _textFont, r, _textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
