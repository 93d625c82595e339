/*
 * Computes a rectangle of a given size centred inside another. The result is returned both in the
 * outer rectangle's coordinates and relative to its top-left corner.
 */
namespace Minetec.BaseUI.BaseControl.DataGridViewEx
{
    public class RectangleCommon
    {
        /// <summary>
        /// 指定矩形内的某个大小的居中矩形
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="smallSize"></param>
        /// <param name="absRectangle"></param>
        /// <returns></returns>
        public static System.Drawing.Rectangle GetSmallRectOfRectangle(
            System.Drawing.Rectangle rectangle,
            System.Drawing.Size smallSize,
            out System.Drawing.Rectangle absRectangle)
        {
            System.Drawing.Rectangle result = new System.Drawing.Rectangle();
            absRectangle = new System.Drawing.Rectangle();

            absRectangle.Size = smallSize;
            // Offsets use integer division, so odd leftovers round down. For an outer rectangle at
            // (10, 20) sized 100x40 and a 16x16 size, the relative position is (42, 12) and the
            // result is (52, 32).
            absRectangle.X = (rectangle.Width - smallSize.Width) / 2;
            absRectangle.Y = (rectangle.Height - smallSize.Height) / 2;

            result.Size = smallSize;
            result.X = absRectangle.X + rectangle.X;
            result.Y = absRectangle.Y + rectangle.Y;
            return result;
        }
    }
}
