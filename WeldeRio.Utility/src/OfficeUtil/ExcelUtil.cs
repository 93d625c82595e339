/*
 * Extends ExcelHelper with one export that first removes unwanted columns, working on a copy so
 * the caller's DataTable keeps all its columns.
 */
using System.Collections.Generic;
using System.Data;

namespace WeldeRio.Utility.OfficeUtil
{
    /// <summary>
    /// 把DataTable写入Excel文件(ExcelHelper之上，可略去指定列)
    /// </summary>
    public class ExcelUtil : ExcelHelper
    {
        public ExcelUtil(string FilePath) : base(FilePath)
        {
        }

        /// <summary>
        /// 把表数据写入工作簿，略去ExcludeColumns中的列
        /// </summary>
        public bool ImportExcel(DataTable Table, List<string> ExcludeColumns)
        {
            // Column names that are not present are skipped, and a null list removes nothing.
            DataTable Copy = Table.Copy();
            foreach (string Name in ExcludeColumns ?? new List<string>())
            {
                if (Copy.Columns.Contains(Name))
                {
                    Copy.Columns.Remove(Name);
                }
            }
            return ExportExcel(Copy);
        }
    }
}
