/*
 * A checkbox column whose header cell and cell template are the Ex types, so every cell it creates
 * is a DataGridViewCheckBoxCellEx. IsCheckedAll is true only when the header state is Checked, so
 * an Indeterminate header counts as not all checked.
 */
using System.Windows.Forms;

namespace Minetec.BaseUI.BaseControl.DataGridViewEx
{
    /*全选列*/
    public class DataGridViewCheckBoxColumnEx : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// 获取列的属性对象
        /// </summary>
        public DataGridViewCheckBoxColumnHeaderCellEx HeaderCellEx
        {
            get
            {
                return HeaderCell as DataGridViewCheckBoxColumnHeaderCellEx;
            }
        }

        /// <summary>
        /// 获取是否已经全选
        /// </summary>
        public bool IsCheckedAll
        {
            get
            {
                return HeaderCellEx.CheckedAllState == CheckState.Checked;
            }
        }

        public DataGridViewCheckBoxColumnEx()
        {
            HeaderCell = new DataGridViewCheckBoxColumnHeaderCellEx();
            CellTemplate = new DataGridViewCheckBoxCellEx();
        }
    }
}
