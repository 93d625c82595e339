/*
 * Wraps an NPOI HSSFWorkbook (the binary .xls format) so sheets can be reached by position or by
 * name, document property sets are created on demand, and the workbook can be written to its
 * remembered path or to a stream. Every constructor starts Sheets as an empty list, including
 * those that load an existing workbook. Only InitSheet adds entries, and it creates the underlying
 * NPOI sheet at the same time, so Sheets holds just the sheets made through the integer indexer.
 * Both indexers and InitSheet move CurrentSheet, so reading a sheet also changes which one is
 * current. CurrentFilePath must be set before the parameterless Save writes anything.
 */
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
namespace WeldeRio.Utility.OfficeUtil
{
    /// <summary>
    /// ExcelColumn参数
    /// </summary>
    public class ExcelColumnParam
    {
        /// <summary>
        /// 列名（可以根据Name 找列索引）
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 列标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 列展示宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 列索引
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 列数据类型
        /// </summary>
        public Type ColumnType { get; set; }
    }
    /// <summary>
    /// Excel操作对象
    /// </summary>
    public class ExcelWorkbook : HSSFWorkbook
    {
        #region 基础属性
        /// <summary>
        /// 文件名
        /// </summary>
        public string ExcelName
        {
            get
            {
                string tname = string.Empty;
                // Returns the file name without its folder or extension, e.g. C:\out\report.xls
                // gives report. It is empty while CurrentFilePath is null or empty.
                if (!string.IsNullOrEmpty(CurrentFilePath))
                {
                    tname = Path.GetFileNameWithoutExtension(CurrentFilePath);
                }
                return tname;
            }
        }
        /// <summary>
        /// 文件拓展名
        /// </summary>
        public string ExtensionName
        {
            get
            {
                string tresult = string.Empty;
                // The result includes the leading dot, e.g. report.xls gives .xls. It is empty
                // when no path is set.
                if (!string.IsNullOrEmpty(CurrentFilePath))
                {
                    tresult = Path.GetExtension(CurrentFilePath);
                }
                return tresult;
            }
        }
        #endregion
        //--公共字段--
        /// <summary>
        /// 打开文件完整路径(SaveAs会设置此属性)
        /// </summary>
        public string CurrentFilePath { get; set; }
        /// <summary>
        /// 当前工作簿（默认从0开始）
        /// </summary>
        public ExcelSheet CurrentSheet { get; set; }
        /// <summary>
        /// 工作簿列表
        /// </summary>
        public List<ExcelSheet> Sheets { get; set; }
        /// <summary>
        /// 文本属性
        /// </summary>
        public new DocumentSummaryInformation Property
        {
            get
            {
                // DocumentSummaryInformation is null on a new workbook, so the first read creates
                // an empty property set and stores it on the base workbook. This getter therefore
                // never returns null.
                if (DocumentSummaryInformation == null)
                {
                    DocumentSummaryInformation = PropertySetFactory.CreateDocumentSummaryInformation();
                }
                return DocumentSummaryInformation;
            }
            set
            {
                if (DocumentSummaryInformation == null)
                {
                    DocumentSummaryInformation = PropertySetFactory.CreateDocumentSummaryInformation();
                }
                // The assigned value replaces the stored set, even when it is null. In that case
                // the next read creates a fresh empty set.
                DocumentSummaryInformation = value;
            }
        }
        /// <summary>
        /// 文本属性
        /// </summary>
        public new SummaryInformation SummaryInfo
        {
            get
            {
                // Uses the same lazy creation as Property, here for the summary property set on
                // the base workbook.
                if (base.SummaryInformation == null)
                {
                    base.SummaryInformation = PropertySetFactory.CreateSummaryInformation();
                }
                return base.SummaryInformation;
            }
            set
            {
                if (base.SummaryInformation == null)
                {
                    base.SummaryInformation = PropertySetFactory.CreateSummaryInformation();
                }
                base.SummaryInformation = value;
            }
        }
        public override string ToString()
        {
            // Gives the file name with its extension, or an empty string when no path is set.
            if (!string.IsNullOrEmpty(CurrentFilePath))
            {
                return System.IO.Path.GetFileName(CurrentFilePath);
            }
            return string.Empty;
        }

        #region 公共方法
        #region 索引器
        /// <summary>
        /// 通过索引位置找到工作表（自动创建不存在的表）
        /// </summary>
        /// <param name="Index">第几个表：从0开始</param>
        /// <returns></returns>
        public new ExcelSheet this[int Index]
        {
            get
            {
                // Creates any missing sheets up to Index and makes that sheet current, e.g. Index
                // 2 on an empty list adds Sheet0, Sheet1 and Sheet2. A negative Index creates
                // nothing, and the list access then throws ArgumentOutOfRangeException.
                InitSheet(Index);
                return Sheets[Index];
            }
            set
            {
                InitSheet(Index);
                // Only the entry in Sheets is replaced. The NPOI sheet that InitSheet created
                // stays in the workbook, and CurrentSheet still points at the previous entry.
                Sheets[Index] = value;
            }
        }
        /// <summary>
        /// 通过表名称找到工作表（不会创建数据）
        /// </summary>
        /// <param name="SheetName">工作表名称</param>
        /// <returns></returns>
        public ExcelSheet this[string SheetName]
        {
            get
            {
                ExcelSheet tsheet = null;
                // Searches only the Sheets list, not the sheets held by the base workbook. Returns
                // null for an empty name or when no sheet matches.
                if (!string.IsNullOrEmpty(SheetName) && Sheets != null && Sheets.Count > 0)
                {
                    foreach (var item in Sheets)
                    {
                        // string.Equals is ordinal and case-sensitive, so sheet1 does not find
                        // Sheet1. The first match wins and becomes the current sheet.
                        if (item.SheetName.Equals(SheetName))
                        {
                            CurrentSheet = item;
                            tsheet = item;
                            break;
                        }
                    }
                }
                return tsheet;
            }
            // Assigning only changes CurrentSheet. The name is ignored and Sheets is left as it
            // is.
            set { CurrentSheet = value; }
        }
        #endregion
        #endregion

        public ExcelWorkbook() : base()
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(NPOI.HSSF.Model.InternalWorkbook book) : base(book)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(NPOI.POIFS.FileSystem.POIFSFileSystem fs) : base(fs)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(System.IO.Stream s) : base(s)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(NPOI.POIFS.FileSystem.POIFSFileSystem fs, bool preserveNodes) : base(fs, preserveNodes)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(System.IO.Stream s, bool preserveNodes) : base(s, preserveNodes)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        public ExcelWorkbook(NPOI.POIFS.FileSystem.DirectoryNode directory, NPOI.POIFS.FileSystem.POIFSFileSystem fs, bool preserveNodes) : base(directory, fs, preserveNodes)
        {
            this.Sheets = new List<ExcelSheet>();
        }
        #region 方法
        /// <summary>
        /// 初始化表
        /// </summary>
        /// <param name="Index"></param>
        private void InitSheet(int Index)
        {
            if (Sheets == null)
            {
                Sheets = new List<ExcelSheet>();
            }
            // Each new name follows the list count, so sheets are numbered in order.
            // base.CreateSheet runs for every new entry, so the NPOI workbook and Sheets grow
            // together. Each new ExcelSheet receives the workbook, the low-level sheet, its
            // position and its name.
            while (Sheets.Count <= Index)
            {
                string SheetName = "Sheet" + Sheets.Count.ToString();
                var CSheet = (HSSFSheet)base.CreateSheet(SheetName);
                ExcelSheet csheet = new ExcelSheet(this, CSheet.Sheet, Sheets.Count, SheetName);
                Sheets.Add(csheet);
            }
            CurrentSheet = Sheets[Index];
        }
        /// <summary>
        /// 保存（以当前文件名 SaveAs为准）
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool tresult = false;
            try
            {
                // With no path set, nothing is written and false is returned. Exceptions are
                // recorded through MyException.Record and also give false.
                if (!string.IsNullOrEmpty(CurrentFilePath))
                {
                    // FileMode.Create overwrites any existing file at the path.
                    using (FileStream fs = new FileStream(CurrentFilePath, FileMode.Create))
                    {
                        Write(fs);
                        fs.Close();
                    }
                    tresult = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        /// <summary>
        /// 保存（以当前文件名 SaveAs为准）
        /// </summary>
        /// <param name="sm">流对象（调用完成，流的指针重置到0）</param>
        /// <returns></returns>
        public bool Save(Stream sm)
        {
            bool tresult = false;
            try
            {
                if (sm != null)
                {
                    // The stream must support seeking. Rewinding first makes the workbook start at
                    // offset 0, and rewinding afterwards leaves the stream positioned for reading
                    // the bytes back. If seeking throws, the error is recorded and false is
                    // returned.
                    sm.Seek(0, SeekOrigin.Begin);
                    Write(sm);
                    sm.Seek(0, SeekOrigin.Begin);
                }
                tresult = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tresult;
        }
        #endregion
    }
}
