/*
 * Picks the path of the numbered file that new content should go into inside a folder, and finds
 * the highest number already used. Files are named head + number + ExtensionName, starting at 1.
 * Build walks the numbers upward until one has no file, then reuses the last existing file if it
 * is still under the size limit, or moves on to the next number. GetMaxFileIndex scans the folder
 * instead and counts only files whose name without extension parses as a whole integer. Both
 * methods catch exceptions, pass them to MyException.Record and return their default instead of
 * throwing.
 */
using System.IO;
using System;

namespace WeldeRio.Utility.FileUtil
{
    /// <summary>
    /// 文件路径加一构造器
    /// </summary>
    public class FilePathIncrBuilder
    {
        /// <summary>
        /// 默认出块文件大小(默认：1MB)
        /// </summary>
        public int DefaultFileMaxLength { get; set; }
        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string ExtensionName { get; set; }
        /// <summary>
        /// 文件路径加一工具
        /// </summary>
        public FilePathIncrBuilder()
        {
            // Build multiplies this by 1000, so the default gives a limit of 1,024,000 bytes per
            // file.
            DefaultFileMaxLength = 1024;
            ExtensionName = ".config";
        }
        /// <summary>
        /// 生成文件路径
        /// </summary>
        /// <param name="FileFolder">文件存储目录</param>
        /// <param name="FileNameHead">文件名头ACSII码前缀(默认:空)</param>
        /// <returns></returns>
        public string Build(string FileFolder, string FileNameHead = "")
        {
            // Stays empty when FileFolder is null or empty, and is what the caller gets back if an
            // exception occurs before any path is built.
            string filepath = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(FileFolder))
                {
                    int Index = 1;
                    // Trailing slashes are dropped so the folder test and the path joins see one
                    // form, e.g. "logs\\" and "logs" give the same paths.
                    FileFolder = FileFolder.TrimEnd('/', '\\');
                    filepath = FileHelper.PathCombine(FileFolder, "\\" + FileNameHead + Index.ToString() + ExtensionName);
                    if (string.IsNullOrEmpty(ExtensionName)) { ExtensionName = ".config"; }
                    if (!Directory.Exists(FileFolder))
                    {
                        // A freshly created folder has no numbered files, so the path for index 1
                        // is returned as built above.
                        Directory.CreateDirectory(FileFolder);
                    }
                    else
                    {
                        if (File.Exists(filepath))
                        {
                            // Walks upward from 1 until a number has no file; a gap in the
                            // numbering ends the walk, so files after the gap are not seen.
                            while (true)
                            {
                                if (!File.Exists(filepath))
                                {
                                    if (Index <= 1) { break; }
                                    // Step back to the last existing file. Example with files 1 to
                                    // 3: the walk stops at 4 and Index returns to 3. If 3.config
                                    // holds 500,000 bytes it is below 1,024,000 and its path is
                                    // returned; at 2,000,000 bytes the code moves forward again
                                    // and returns the path for 4.
                                    Index--;
                                    filepath = FileHelper.PathCombine(FileFolder, "\\" + FileNameHead + Index.ToString() + ExtensionName);
                                    FileInfo lastFile = new FileInfo(filepath);
                                    if (lastFile.Length < DefaultFileMaxLength * 1000) { break; }
                                    Index++;
                                    filepath = FileHelper.PathCombine(FileFolder, "\\" + FileNameHead + Index.ToString() + ExtensionName);
                                    break;
                                }
                                else
                                {
                                    Index++;
                                    filepath = FileHelper.PathCombine(FileFolder, "\\" + FileNameHead + Index.ToString() + ExtensionName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return filepath;
        }
        /// <summary>
        /// 获取最大编值文件序号
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        /// <returns></returns>
        public int GetMaxFileIndex(string FilePath)
        {
            // Stays 0 when the folder is missing, holds no matching files, or none of their names
            // are plain numbers.
            int Index = 0;//默认值
            try
            {
                string Folder = Path.GetDirectoryName(FilePath);
                if (Directory.Exists(Folder))
                {
                    // Only the extension filters the search; the name head used by Build is not
                    // part of the pattern.
                    string SearchPattern = "*" + ExtensionName;
                    var FilesPath = Directory.GetFiles(Folder, SearchPattern, SearchOption.TopDirectoryOnly);
                    if (FilesPath.Length > 0)
                    {
                        foreach (var path in FilesPath)
                        {
                            string FileName = Path.GetFileNameWithoutExtension(path);
                            int FileIndex = 0;
                            if (!string.IsNullOrEmpty(FileName))
                            {
                                // Names that carry a text head, such as "log3", fail to parse and
                                // are skipped, so only files built with an empty head count. The
                                // comparison is numeric, so 12 beats 3.
                                if (int.TryParse(FileName, out FileIndex))
                                {
                                    if (FileIndex > Index) { Index = FileIndex; }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return Index;
        }
    }
}
