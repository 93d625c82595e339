/*
 * A checkbox cell that exposes its value as a bool, toggles it on every left click unless it is
 * read-only, and gives typed access to its owning Ex column and grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Minetec.BaseUI.BaseControl.DataGridViewEx
{
    /// <summary>
    /// 单元格
    /// </summary>
    public class DataGridViewCheckBoxCellEx : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Value goes through Convert.ToBoolean, so a null or DBNull value reads as false.
        /// </summary>
        public bool Checked { get { return Value != DBNull.Value && Convert.ToBoolean(Value); } set { Value = value; } }

        /// <summary>
        /// 无论单元格是否为编辑或选中状态，左键按一下就切换选择状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return; //非左键中断

            // Toggling before the base handler makes one click change the value whether or not the
            // cell is being edited.
            if (!ReadOnly) Checked = !Checked;

            base.OnMouseClick(e);
        }

        internal DataGridViewCheckBoxColumnEx OwningColumnEx
        {
            get
            {
                return OwningColumn as DataGridViewCheckBoxColumnEx;
            }
        }

        internal DataGridViewEx DataGridViewEx
        {
            get
            {
                return DataGridView as DataGridViewEx;
            }
        }
    }

}
