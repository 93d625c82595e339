/*
 * A grid that keeps a column's select-all header in step with its checkbox cells. One method
 * derives the header state from all rows, and the other pushes a header choice down to every row.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl.DataGridViewEx
{
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
        }

        /// <summary>
        /// 单元格选择事件
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="value"></param>
        internal void OnCheckBoxCellCheckedChange(int columnIndex, int rowIndex, bool value)
        {
            bool isChecked = false;//选中任意一个即为true
            bool isUnChecked = false;//未选中任意一个即为true
            // Any checked plus any unchecked gives Indeterminate, all checked gives Checked, and
            // none checked, including an empty grid, gives Unchecked. For rows that are checked,
            // unchecked, checked, the header becomes Indeterminate.
            foreach (DataGridViewRow row in Rows)
            {
                var cell = row.Cells[columnIndex] as DataGridViewCheckBoxCellEx;
                // A row whose cell in this column is not the Ex type stops the update without
                // touching the header.
                if (cell == null) return;

                isChecked |= cell.Checked;
                isUnChecked |= !cell.Checked;
            }
            var columnCell = Columns[columnIndex].HeaderCell as DataGridViewCheckBoxColumnHeaderCellEx;
            if (columnCell == null) return;

            CheckState oldState = columnCell.CheckedAllState; //记录上一次状态
            if (isChecked)
            {
                columnCell.CheckedAllState = isUnChecked ? CheckState.Indeterminate : CheckState.Checked;
            }
            else
            {
                columnCell.CheckedAllState = CheckState.Unchecked; //全不选
            }
            // The column is repainted only when the header state actually changed.
            if (oldState != columnCell.CheckedAllState) //状态改变则刷新
            {
                InvalidateColumn(columnIndex);
            }
        }

        /// <summary>
        /// 全选/反选事件处理
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="isCheckedAll"></param>
        internal void OnCheckAllCheckedChange(int columnIndex, bool isCheckedAll)
        {
            foreach (DataGridViewRow row in Rows)
            {
                var cell = row.Cells[columnIndex] as DataGridViewCheckBoxCellEx;
                if (cell == null) continue; //表内可能存在其他类型复选框的单元格

                cell.Checked = isCheckedAll;
            }
        }



    }
}
