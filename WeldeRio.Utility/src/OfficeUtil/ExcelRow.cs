/*
 * Extends NPOI's HSSFRow with a Cells list that mirrors the row's cells by column index and grows
 * on demand. The indexer fills any gap up to the requested column with newly created cells, so
 * list position and column index stay equal. Each row keeps its parent ExcelSheet, which cells use
 * to reach sheet-level settings such as column width.
 */
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Record;
using System.Collections.Generic;
using System;

namespace WeldeRio.Utility.OfficeUtil
{
    public class ExcelRow : HSSFRow
    {
        /// <summary>
        /// 父级 WorkSheet
        /// </summary>
        public ExcelSheet BaseSheet { get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// 该行所拥有的单元格
        /// </summary>
        public List<ExcelCell> Cells { get; set; }
        /// <summary>
        /// 按列索引号获得Cell对象
        /// </summary>       
        /// <returns></returns>
        public new ExcelCell this[int Index]
        {
            // Reading also creates: on an empty row, this[3] adds cells 0 through 3 and then
            // returns the last one.
            get{
                InitCell(Index);
                return Cells[Index];
            }
            set{
                InitCell(Index);
                // Replaces only the list entry; the cell NPOI created at that column stays in the
                // row.
                Cells[Index] = value;
            }
        }
        public ExcelRow(ExcelSheet Sheet, int RowIndex)
            : base(Sheet.BaseWorkbook, Sheet, RowIndex)
        {
            BaseSheet = Sheet;
            this.RowIndex = RowIndex;
            this.Cells = new List<ExcelCell>();
        }
        public ExcelRow(ExcelSheet Sheet, RowRecord Record, int RowIndex)
            : base(Sheet.BaseWorkbook, Sheet, Record)
        {
            BaseSheet = Sheet;
            this.RowIndex = RowIndex;
            this.Cells = new List<ExcelCell>();
        }
        /// <summary>
        /// 创建Cell
        /// </summary>
        /// <param name="Index"></param>
        private void InitCell(int Index)
        {
            if (this.Cells == null)
            {
                this.Cells = new List<ExcelCell>();
            }
            while (this.Cells.Count <= Index)
            {
                // Cells.Count is used as the new column, which keeps each list slot equal to its
                // column index.
                HSSFCell cellInterface = (HSSFCell)this.CreateCell(this.Cells.Count);
                ExcelCell cell = new ExcelCell(this, cellInterface.CellValueRecord, this.Cells.Count);
                this.Cells.Add(cell);
            }
        }
    }
}
