/*
 * Column header with a select-all check box in its middle. A click on the header flips it between
 * all checked and none checked and hands the choice to the grid, which sets every row; the grid
 * sets CheckedAllState back from the rows when a cell changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl.DataGridViewEx
{
    public class DataGridViewCheckBoxColumnHeaderCellEx : DataGridViewColumnHeaderCell
    {
        public CheckState CheckedAllState { get; set; }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, null, null, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            Rectangle rel;
            Rectangle box = RectangleCommon.GetSmallRectOfRectangle(cellBounds, new Size(13, 13), out rel);
            ButtonState state = CheckedAllState == CheckState.Checked ? ButtonState.Checked
                : CheckedAllState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
            ControlPaint.DrawCheckBox(graphics, box, state | ButtonState.Flat);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            CheckedAllState = CheckedAllState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            DataGridViewEx grid = DataGridView as DataGridViewEx;
            if (grid != null)
            {
                grid.OnCheckAllCheckedChange(ColumnIndex, CheckedAllState == CheckState.Checked);
                grid.InvalidateColumn(ColumnIndex);
            }
        }
    }
}
