/*
 * Extends NPOI's HSSFCell with a link to its owning ExcelRow and its column position, so code can
 * reach the sheet from a cell. Width is not stored on the cell. It reads and writes the parent
 * sheet's column width, so every cell of one column shares it.
 */
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Record;

namespace WeldeRio.Utility.OfficeUtil
{
    public class ExcelCell : HSSFCell
    {
        /// <summary>
        /// 父级 WorkSheet
        /// </summary>
        public ExcelRow BaseRow { get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int CellIndex { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get
            {
                return BaseRow.BaseSheet.GetColumnWidth(this.ColumnIndex);                
            }
            set
            {
                BaseRow.BaseSheet.SetColumnWidth(this.ColumnIndex, value);               
            }
        }

        /// <summary> new ExcelCell </summary>
        /// <param name="Row"></param>
        /// <param name="CellIndex"></param>
        public ExcelCell(ExcelRow Row, int CellIndex)
            :base(Row.BaseSheet.BaseWorkbook,Row.BaseSheet,Row.RowIndex, System.Convert.ToInt16(CellIndex))
        {
            // Convert.ToInt16 in the base call throws OverflowException for a column index above
            // 32767.
            BaseRow = Row;
            this.CellIndex = CellIndex;
        }
        public ExcelCell(ExcelRow Row,CellValueRecordInterface Cval, int CellIndex)
            : base(Row.BaseSheet.BaseWorkbook, Row.BaseSheet,Cval)
        {
            BaseRow = Row;
            this.CellIndex = CellIndex;
        }
    }
}
