/*
 * Reads and writes .xls workbooks through an ExcelWorkbook, which holds both the file path and the
 * wrapped sheets. The export methods turn DataTables into sheets: row 0 holds titles, data starts
 * at row 1, and values are written as text. Load reads a file and rebuilds the ExcelSheet,
 * ExcelRow and ExcelCell wrappers over its records, and ImportDataSet then converts them into one
 * DataTable per sheet. Save writes the current workbook to CurrentFilePath. Each method passes
 * exceptions to MyException.Record and reports failure through its return value or an empty
 * result.
 */
using NPOI.HSSF.UserModel;
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;

namespace WeldeRio.Utility.OfficeUtil
{
    /// <summary>
    /// EXCEL帮助类
    /// </summary>
    public class ExcelHelper
    {
        /// <summary> 对象 </summary>
        public ExcelWorkbook Workbook {set;get;}
        /// <summary> new ExcelHelper </summary>
        public ExcelHelper()
        {
            this.Workbook = new ExcelWorkbook();
        }
        /// <summary> new ExcelHelper </summary>
        public ExcelHelper(string FilePath)
        {
            this.Workbook = new ExcelWorkbook();
            // Only this constructor assigns a path; Save returns false while CurrentFilePath is
            // null or empty.
            this.Workbook.CurrentFilePath = FilePath;
        }
        #region 基本方法
        /// <summary>
        /// 生成--保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(Workbook.CurrentFilePath))
                {
                    // FileMode.Create replaces the whole content of an existing file.
                    using (FileStream filestream = new FileStream(Workbook.CurrentFilePath, FileMode.Create))
                    {
                        this.Workbook.Write(filestream);
                        filestream.Close();
                    }
                    // True only when a path was set and the write completed without an exception.
                    result = true;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        /// <summary>
        /// 读取Excel文件
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            bool result = false;
            try
            {
                using (FileStream stream = new FileStream(this.Workbook.CurrentFilePath, FileMode.Open, FileAccess.Read))
                {
                    // The loaded workbook replaces the current one, so sheets built in this helper
                    // before Load are dropped from it.
                    Workbook = new ExcelWorkbook(stream);                  
                }
                if (this != null)
                {
                    for (int i = 0; i < Workbook.NumberOfSheets; i++)
                    {
                        HSSFSheet baseSheet = (HSSFSheet)Workbook.GetSheetAt(i);
                        // Wraps the loaded sheet's internal record instead of creating a new
                        // sheet, so the wrapper reads the file's data.
                        ExcelSheet Sheet = new ExcelSheet(Workbook, baseSheet.Sheet, i, Workbook.GetSheetName(i));                        
                        // Rows are added in order from 0, so each list position matches its row
                        // number, as the ExcelSheet indexer expects.
                        for (int j = 0; j <= Sheet.LastRowNum; j++)
                        {
                            HSSFRow baseRow = (HSSFRow)Sheet.GetRow(j);
                            int LastCellNum = baseRow.LastCellNum;//new ExcelRow 会清空共用的行记录
                            ExcelRow Row = new ExcelRow(Sheet, baseRow.RowRecord, j);
                            // NPOI's LastCellNum is one past the last cell index, so k covers
                            // every column of the row.
                            for (int k = 0; k < LastCellNum; k++)
                            {
                                HSSFCell baseCell = (HSSFCell)baseRow.GetCell(k);
                                // Each cell wraps the existing value record, which keeps the
                                // loaded content.
                                ExcelCell Cell = new ExcelCell(Row, baseCell.CellValueRecord, k);
                                Row.Cells.Add(Cell);
                            }
                            Sheet.Rows.Add(Row);
                        }
                        Workbook.Sheets.Add(Sheet);
                    }                    
                }
                // False only when an exception was caught, for example when the file is missing.
                result = true;
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        #endregion
        #region 导出
        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="SheetName"></param>
        /// <param name="ExportColumns"></param>
        /// <param name="ExportDataTable"></param>
        /// <returns></returns>
        public bool ExportExcel(string SheetName, List<ExcelColumnParam> ExportColumns, DataTable ExportDataTable)
        {
            bool result = false;
            try
            {
                if (ExportColumns != null && ExportColumns.Count > 0)
                {                    
                    // Sorts the caller's list in place by ascending Index, which sets the
                    // left-to-right column order; List.Sort is not stable, so entries with equal
                    // Index have no guaranteed order.
                    ExportColumns.Sort((x, y) => {
                        int r1 = x.Index;
                        int r2 = y.Index;
                        if (r1 == r2) return 0;
                        if (r1 > r2) return 1;
                        else
                            return -1;
                    });
                    Workbook[SheetName].DefaultColumnWidth = 15;
                    // Writes the titles into row 0 and keeps the sorted list as the sheet's
                    // SheetColumns.
                    Workbook[SheetName].InitHeader(ExportColumns);
                    int inColumn = 0;
                    int inRows = 1;
                    foreach (DataRow dr in ExportDataTable.Rows)
                    {
                        inColumn = 0;
                        foreach (ExcelColumnParam param in ExportColumns)
                        {
                            // A column missing from the table leaves its cell blank but still
                            // advances inColumn, so values stay under their title. Example:
                            // columns Id, Note, Name with no Note in the table fill cells 0 and 2.
                            if (ExportDataTable.Columns.Contains(param.Name))
                            {
                                if (dr[param.Name] != null)
                                {
                                    // Values are stored as text through ToString; a DBNull value
                                    // yields an empty string.
                                    Workbook[SheetName][inRows][inColumn].SetCellValue(dr[param.Name].ToString());
                                }
                                else
                                {
                                    Workbook[SheetName][inRows][inColumn].SetCellValue("");
                                }
                            }
                            inColumn++;
                        }
                        inRows++;
                    }
                    inColumn = 0;//重置变量
                    result = true;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="ExportDataTable"></param>
        /// <returns></returns>
        public bool ExportExcel(DataTable ExportDataTable)
        {
            bool result = false;
            try
            {
                string Sheetname = ExportDataTable.TableName;
                bool isNew = false;// 表是否存在
                if (string.IsNullOrEmpty(Sheetname))
                {
                    // An unnamed table gets the next ordinal name, e.g. "Sheet3" when two sheets
                    // exist, and always goes into a new sheet because the name check below is
                    // skipped.
                    Sheetname = "Sheet" + (Workbook.Sheets.Count + 1);
                }
                else
                {
                    foreach (var item in Workbook.Sheets)
                    {
                        // isNew becomes true when Sheets already holds a sheet with this name;
                        // that sheet's header and SheetColumns are then reused.
                        if (item.SheetName.Equals(Sheetname)) { isNew = true; break; }
                    }
                }
                if (!isNew)
                {
                    // The new sheet's index is the list count before it is added, which is its
                    // position in Sheets.
                    Workbook.Sheets.Add(new ExcelSheet(Workbook, ((HSSFSheet)Workbook.CreateSheet(Sheetname)).Sheet, Workbook.Sheets.Count, Sheetname));
                    Workbook[Sheetname].DefaultColumnWidth = 15;
                    // The header comes from the table's own columns in order, so the loop below
                    // writes every column.
                    Workbook[Sheetname].InitHeader(ExportDataTable);
                }
                int inColumn = 0;
                // Data rows start at 1; a reused sheet has its rows overwritten from row 1 onward.
                int inRows = 1;
                foreach (DataRow dr in ExportDataTable.Rows)
                {
                    inColumn = 0;
                    foreach (ExcelColumnParam param in Workbook[Sheetname].SheetColumns)
                    {
                        if (ExportDataTable.Columns.Contains(param.Name))
                        {
                            if (dr[param.Name] != null)
                            {
                                Workbook[Sheetname][inRows][inColumn].SetCellValue(dr[param.Name].ToString());
                            }
                            else
                            {
                                Workbook[Sheetname][inRows][inColumn].SetCellValue("");
                            }
                        }
                        inColumn++;
                    }
                    inRows++;
                }
                inColumn = 0;//重置变量
                result = true;
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="ExportDataSet"></param>
        /// <returns></returns>
        public bool ExportExcel(DataSet ExportDataSet)
        {
            bool result = false;
            try
            {
                if (ExportDataSet != null && ExportDataSet.Tables.Count > 0)
                {
                    foreach (DataTable table in ExportDataSet.Tables)
                    {
                        // Each table's own result is ignored; its failures are only passed to
                        // MyException.Record.
                        ExportExcel(table);
                    }
                }
                // Also true for a null or empty DataSet.
                result = true;
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        #endregion
        #region 导入
        /// <summary>
        /// 导入Excel文件
        /// </summary>
        /// <returns></returns>
        public DataSet ImportDataSet()
        {
            // Named after the workbook; a sheet with no rows still adds an empty table.
            DataSet result = new DataSet(Workbook.ExcelName);
            try
            {
                if (Workbook.Sheets != null && Workbook.Sheets.Count > 0)
                {
                    foreach (ExcelSheet sheet in Workbook.Sheets)
                    {
                        DataTable table = sheet.Import();
                        // DataSet.Tables.Add throws for a duplicate table name; the exception is
                        // caught and the tables added before it are returned.
                        if (table != null) { result.Tables.Add(table); }
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return result;
        }
        #endregion
    }
}
