/*
 * Extends NPOI's HSSFSheet with a Rows list, filled on demand like ExcelRow.Cells, and a
 * SheetColumns list that maps DataTable columns to sheet columns. InitHeader writes column titles
 * into row 0 from a column list or a DataTable, or reads them back from row 0. Import turns the
 * rows into a DataTable, using SheetColumns when it is set and otherwise deriving it from row 0.
 * ExcelHelper's export methods set up headers through this class, and its import calls Import once
 * per sheet.
 */
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Model;
using System.Data;
using System.Collections.Generic;
using System;

namespace WeldeRio.Utility.OfficeUtil
{
    public class ExcelSheet : HSSFSheet
    {
        /// <summary>
        /// 父级 WorkBook
        /// </summary>
        public ExcelWorkbook BaseWorkbook { get; set; }
        /// <summary>
        /// Sheet对应的字段
        /// </summary>
        public List<ExcelColumnParam> SheetColumns { get; set; }
        /// <summary>
        /// Sheet名称
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int SheetIndex { get; set; }
        /// <summary>
        /// 行
        /// </summary>
        public List<ExcelRow> Rows { get; set; }
        /// <summary>
        /// 按行索引获得ExcelRow对象
        /// </summary>       
        /// <returns></returns>
        public new ExcelRow this[int Index]
        {
            get{
                // Like ExcelRow's indexer, reading a row past the end creates every missing row up
                // to it.
                InitRow(Index);
                return this.Rows[Index];
            }
            set{
                InitRow(Index);
                this.Rows[Index] = value;
            }
        }
        public ExcelSheet(ExcelWorkbook Workbook, int SheetIndex, string SheetName)
            : base(Workbook)
        {
            BaseWorkbook = Workbook;
            this.SheetIndex = SheetIndex;
            this.SheetName = SheetName;
            this.Rows = new List<ExcelRow>();
        }
        public ExcelSheet(ExcelWorkbook Workbook, InternalSheet Sheet, int SheetIndex, string SheetName)
            : base(Workbook, Sheet)
        {
            BaseWorkbook = Workbook;
            this.SheetIndex = SheetIndex;
            this.SheetName = SheetName;
            this.Rows = new List<ExcelRow>();
        }
        /// <summary>
        /// 创建Row
        /// </summary>
        /// <param name="Index"></param>
        private void InitRow(int Index)
        {
            if (this.Rows == null)
            {
                this.Rows = new List<ExcelRow>();
            }
            while (this.Rows.Count <= Index)
            {
                // New rows take Rows.Count as their number, so list position and row number match.
                HSSFRow rowValue = (HSSFRow)this.CreateRow(this.Rows.Count);
                ExcelRow row = new ExcelRow(this, rowValue.RowRecord, this.Rows.Count);
                Rows.Add(row);
            }
        }
        /// <summary>
        /// 导入列头字段
        /// </summary>
        /// <param name="HeaderParams"></param>
        public void InitHeader(List<ExcelColumnParam> HeaderParams)
        {
            int Column = 0;
            // The caller's list itself is kept, so later changes to that list also change
            // SheetColumns.
            this.SheetColumns = HeaderParams;
            foreach (ExcelColumnParam param in SheetColumns)
            {
                this[0][Column].SetCellValue(param.Title);
                // Sets the width of the whole column, through ExcelCell.Width.
                this[0][Column].Width = param.Width;
                Column++;
            }
        }
        /// <summary>
        /// 导入列头字段
        /// </summary>
        /// <param name="HeaderParams"></param>
        public void InitHeader(DataTable HeaderParams)
        {
            this.SheetColumns = new List<ExcelColumnParam>();
            for (int i = 0; i < HeaderParams.Columns.Count; i++)
            {
                DataColumn column = HeaderParams.Columns[i];
                // Title and Name both come from the column name, Width is the name's character
                // count, and Index keeps the DataTable's column order.
                ExcelColumnParam param = new ExcelColumnParam()
                {
                    Name = column.ColumnName,
                    Title = column.ColumnName,
                    Index = i,
                    Width = column.ColumnName.Length,
                    ColumnType = column.DataType
                };
                this.SheetColumns.Add(param);
            }
            InitHeader(SheetColumns);
        }
        /// <summary>
        /// 按第一行为表头
        /// </summary>
        public void InitHeader()
        {
            try
            {
                // Needs a header row and at least one data row; a sheet with only a header leaves
                // SheetColumns as it was.
                if (Rows != null && Rows.Count > 1)//使用第一行
                {
                    this.SheetColumns = new List<ExcelColumnParam>();
                    for (int i = 0; i < Rows[0].Cells.Count; i++)
                    {
                        string title = Rows[0].Cells[i].StringCellValue;
                        // Every column read from a header is typed as string.
                        var type = typeof(string);
                        // Blank titles are skipped, and Index keeps each title's real column, so
                        // later columns don't shift. Example: titles "A", "", "C" give two columns
                        // with indexes 0 and 2.
                        if (!string.IsNullOrEmpty(title))
                        {
                            ExcelColumnParam param = new ExcelColumnParam()
                            {
                                Name = title,
                                Title = title,
                                Index = Rows[0].Cells[i].CellIndex,
                                Width = Rows[0].Cells[i].Width,
                                ColumnType = type
                            };
                            this.SheetColumns.Add(param);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // NPOI's StringCellValue throws for a header cell that is not text; the columns
                // gathered before that cell stay in SheetColumns.
                MyException.Record(err);
            }
        }
        /// <summary>
        /// 导入到DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable Import()
        {
            // Named after the sheet; returned without columns or rows when the sheet has no rows
            // or no header titles.
            DataTable result = new DataTable(this.SheetName);
            try
            {
                if (Rows != null && Rows.Count > 0)
                {
                    // When SheetColumns is already set, rows are read from 0, so the header row
                    // becomes the first data row, and positions map one to one.
                    int rowIndex = 0;
                    bool byCellIndex = false;
                    if (SheetColumns != null && SheetColumns.Count > 0)
                    {
                        foreach (var param in SheetColumns)
                        {
                            result.Columns.Add(param.Title, param.ColumnType);
                        }
                    }
                    else
                    {
                        // Row 0 is the header here, so data starts at row 1 and cells are found
                        // through each column's stored Index.
                        rowIndex = 1;
                        byCellIndex = true;
                        InitHeader();
                        if (SheetColumns != null && SheetColumns.Count > 0)
                        {
                            foreach (var param in SheetColumns)
                            {
                                result.Columns.Add(param.Title, param.ColumnType);
                            }
                        }
                        else { return result; }
                    }
                    for (; rowIndex < Rows.Count; rowIndex++)
                    {
                        DataRow newRow = result.NewRow();
                        for (int i = 0; i < result.Columns.Count; i++)
                        {
                            // The row indexer pads short rows, so reading past a row's last cell
                            // creates an empty cell instead of failing. With the indexes 0 and 2
                            // from the example above, DataTable column 1 reads cell 2.
                            newRow[i] = Rows[rowIndex][byCellIndex ? SheetColumns[i].Index : i];
                        }
                        result.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
    }
}
