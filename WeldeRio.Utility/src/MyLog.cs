/*
 * Writes named log entries as XML to daily files, either in the log directory or in a named
 * subdirectory of it. Each Record call wraps the name and content in a LogModel stamped with its
 * creation time and serializes it. It then picks the day's file and appends the entry under a lock
 * keyed by the file path. File errors are swallowed.
 */
using System;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.FileUtil;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 记录日志模型
    /// </summary>
    public class LogModel
    {
        /// <summary>
        /// CreateTime is the moment the entry is built, kept as local time text.
        /// </summary>
        public LogModel()
        {
            CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 名称
        /// </summary>
        [Field(Name = "Name", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "Content", Order = 2)]
        public string Content { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 3)]
        public string CreateTime { get; set; }
    }

    /// <summary>
    /// 日志记录类
    /// </summary>
    public static class MyLog
    {
        /// <summary>
        /// Counts entries with non-empty content. It is incremented before the write, so failed
        /// writes are counted too.
        /// </summary>
        public static int LogCount = 0;

        #region Methods

        #region
        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="LogName">记录名称</param>
        /// <param name="LogContent">记录内容</param>
        public static void Record(String LogName, String LogContent)
        {
            // Null or empty content is skipped entirely and not counted.
            if (!string.IsNullOrEmpty(LogContent))
            {
                //如果内容为Xml,URLCodeing一下
                if (LogContent.StartsWith("<xml>"))
                {
                    // Content that starts with <xml> is passed through ToEncode with the UrlCoding
                    // option before it is wrapped in the entry's own XML.
                    LogContent = LogContent.ToEncode(CodingTypeOption.UrlCoding);
                }
                LogModel Model = new LogModel();
                Model.Name = LogName;
                Model.Content = LogContent;
                LogCount++;
                string Content = XmlExtend.ToXml(Model).InnerXml;
                if (!string.IsNullOrEmpty(Content))
                {
                    string DirectoryName = UtilityGlobal.Path.MyLogDirectory;//系统日志文件目录
                    // FilePathIncrBuild.Build turns the directory and a per-day prefix into the
                    // file path. From here on, DirectoryName holds that file path.
                    string FileName = "MyLog_" + DateTime.Now.ToString("yyMMdd") + "_";
                    DirectoryName = FileHelper.FilePathIncrBuild.Build
                        (DirectoryName, FileName);
                    if (!string.IsNullOrEmpty(DirectoryName))
                    {
                        try
                        {
                            LockManage.LockFlagEnter(DirectoryName);
                            using (WriterFileUtil Write = new WriterFileUtil(DirectoryName))
                            {
                                // An existing file gets the separator line before the new entry.
                                if (!Write.IsNewFile) 
                                {
                                    Write.WriterLine(UtilityGlobal.Param.RecordFileLineFeed); 
                                }
                                Write.WriterLine(Content);
                            }
                        }
                        catch
                        {
                            //无处理操作
                        }
                        finally
                        {
                            // Write failures are ignored, and the lock on the path is released
                            // either way.
                            LockManage.LockFlagExit(DirectoryName);
                        }
                    }
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="LogName">记录名称</param>
        /// <param name="LogContent">记录内容</param>
        /// <param name="DirectoryName">记录保存子目录名称</param>
        public static void Record(String LogName, String LogContent, String DirectoryName)
        {
            // Follows the same flow as the two-argument Record; only the target directory differs.
            if (!string.IsNullOrEmpty(LogContent))
            {
                //如果内容为Xml,URLCodeing一下
                if (LogContent.StartsWith("<xml>"))
                {
                    LogContent = LogContent.ToEncode(CodingTypeOption.UrlCoding);
                }
                LogModel Model = new LogModel();
                Model.Name = LogName;
                Model.Content = LogContent;
                LogCount++;
                string Content = XmlExtend.ToXml(Model).InnerXml;
                if (!string.IsNullOrEmpty(Content))
                {
                    string FilePath = UtilityGlobal.Path.MyLogDirectory;//系统日志文件目录
                    // A blank subdirectory falls back to the root log directory. Otherwise the
                    // trimmed name plus a backslash is combined with it; for example, " Pay "
                    // writes under the Pay subdirectory.
                    if (!string.IsNullOrWhiteSpace(DirectoryName))
                    {
                        FilePath = FileHelper.PathCombine(
                            UtilityGlobal.Path.MyLogDirectory, 
                            DirectoryName.Trim()+"\\");
                    }
                    string FileName = "MyLog_" + DateTime.Now.ToString("yyMMdd") + "_";
                    FilePath = FileHelper.FilePathIncrBuild.Build
                        (FilePath, FileName);
                    // An empty path from Build skips the write; the entry is still counted.
                    if (!string.IsNullOrEmpty(FilePath))
                    {
                        try
                        {
                            LockManage.LockFlagEnter(FilePath);
                            using (WriterFileUtil Write = new WriterFileUtil(FilePath))
                            {
                                if (!Write.IsNewFile)
                                {
                                    Write.WriterLine(UtilityGlobal.Param.RecordFileLineFeed); 
                                }
                                Write.WriterLine(Content);
                            } 
                        }
                        catch
                        {
                            //无处理操作
                        }
                        finally
                        {
                            LockManage.LockFlagExit(FilePath);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
