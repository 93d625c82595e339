/*
 * Builds one ZIP archive on disk with SharpZipLib, adding single files or every file under a
 * directory. The constructor settles the archive path, creates the file at once and opens a
 * ZipOutputStream on it. CompressFile then adds entries one at a time. CompressDirectory adds a
 * directory's files and then finishes and closes the stream, whether or not it succeeded. After
 * CompressDirectory or Dispose the archive is complete, so all entries must be added before
 * either. ZipFilePassword and ParentDirectory are read on every CompressFile call, and they decide
 * each entry's encryption and its path inside the archive.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using System.IO;
namespace WeldeRio.Utility.ZIPUtil
{
    /// <summary>
    /// ZIP压缩操作操作
    /// </summary>
    public class CompressZipFile : IDisposable
    {
        /// <summary>
        /// 压缩工厂
        /// </summary>
        private ZipOutputStream ZipFactory = null;
        /// <summary>
        /// ZIP文件流
        /// </summary>
        private FileStream ZipFileStream;
        /// <summary>
        /// 压缩级别
        /// </summary>
        private int CompressionLevel;
        /// <summary>
        /// CRC校验
        /// </summary>
        private Crc32 ZipCrc32 = new Crc32();
        /// <summary>
        /// ZIP文件存储位置
        /// </summary>
        private string ZipFilePath = string.Empty;

        #region 定义压缩进度
        /// <summary>
        /// 压缩进度委托声明
        /// </summary>
        /// <param name="FileName">当前压缩文件名称</param>
        /// <param name="ProgressNumber">已经压缩文件数量</param>
        public delegate void DelegateCompressProgress(string FileName, Int32 ProgressNumber);

        /// <summary>
        /// 压缩进度处理时间
        /// </summary>
        public event DelegateCompressProgress CompressProgressHandler;
        #endregion
        /// <summary>
        /// 父目录
        /// </summary>
        private string ParentDirectory { get; set; }
        /// <summary>
        /// 文件过滤器（过滤文件类型）
        /// </summary>
        public string[] FilterFileTypes { get; set; }
        /// <summary>
        /// 本次文件压缩数量
        /// </summary>
        public Int32 ZipFileCount { get; set; }
        /// <summary>
        /// 当前压缩目录文件数量
        /// </summary>
        public Int32 DirectoryFileCount { get; set; }
        /// <summary>
        /// 文件压缩密码
        /// </summary>
        public string ZipFilePassword { get; set; }

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ZipFilePath">ZIP文件存储位置（为空则使用默认位置）</param>
        /// <param name="CompressionLevel">压缩级别（0 - 9），级别越高压缩效果越好，但是速度越慢（默认 9）</param>  
        public CompressZipFile(string ZipFilePath, int CompressionLevel = 9)
        {
            // ZipFilePassword starts empty, so entries are unencrypted unless a password is set
            // before CompressFile runs.
            this.ZipFilePassword = string.Empty;
            this.ParentDirectory = string.Empty;
            DirectoryFileCount = 0;
            if (string.IsNullOrEmpty(ZipFilePath))
            {
                // A null or empty path becomes a file in the user's Personal folder, named
                // yyyyMMddHHmmss.zip from the current local time.
                ZipFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip");
            }
            // The extension comparison is case-sensitive, so report.ZIP and report.txt both become
            // report.zip.
            if (System.IO.Path.GetExtension(ZipFilePath) != ".zip")
            {
                ZipFilePath = System.IO.Path.ChangeExtension(ZipFilePath, ".zip");
            }
            // Creates the target folder if it is missing. A relative path is first resolved
            // against the current directory.
            string RootDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(ZipFilePath));
            if (!Directory.Exists(RootDirectory))
            {
                Directory.CreateDirectory(RootDirectory);
            }
            this.ZipFilePath = ZipFilePath;
            this.CompressionLevel = CompressionLevel;
            // File.Create truncates any existing file at the path, so the archive starts empty as
            // soon as the object is built.
            ZipFileStream = File.Create(this.ZipFilePath);
            ZipFactory = new ZipOutputStream(ZipFileStream);
            ZipFactory.Password = ZipFilePassword;
            // Level 0 stores data without compression and 9 compresses most. The value goes
            // straight to SharpZipLib.
            ZipFactory.SetLevel(CompressionLevel);
        }
        #endregion
        #region 压缩文件（方法）

        /// <summary>
        /// 压缩文件（Zip文件压缩工厂类）
        /// </summary>
        /// <param name="FilePath">被压缩文件路径</param>
        /// <returns></returns>
        public bool CompressFile(string FilePath)
        {
            bool tresult = false;
            if (File.Exists(FilePath))
            {
                try
                {
                    FileInfo finfos = new FileInfo(FilePath);
                    FileStream fipsstream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // The whole file is read into memory in one call, so adding a file needs
                    // memory equal to its size.
                    byte[] bytecontent = new byte[fipsstream.Length];
                    fipsstream.Read(bytecontent, 0, bytecontent.Length);
                    ZipEntry zipentry = new ZipEntry(finfos.Name);
                    // Under ParentDirectory the entry name becomes the path relative to it, e.g.
                    // parent C:\data with file C:\data\a\b.txt gives a\b.txt, and C:\data\b.txt
                    // gives b.txt. Any other file is stored under its name alone. StartsWith is
                    // case-sensitive.
                    if (!string.IsNullOrEmpty(ParentDirectory) && finfos.Directory.FullName.StartsWith(ParentDirectory))
                    {
                        string FilePathStr = finfos.Directory.FullName.Replace(ParentDirectory, "");
                        if (!string.IsNullOrEmpty(FilePathStr))
                        {
                            if (FilePathStr.StartsWith(@"\"))
                            {
                                FilePathStr = FilePathStr.Substring(FilePathStr.IndexOf(@"\") + 1);
                            }
                            FilePathStr += @"\" + finfos.Name;
                        }
                        else
                        {
                            FilePathStr = finfos.Name;
                        }
                        zipentry = new ZipEntry(FilePathStr);
                    }
                    // The entry time is the file's creation time, not its last write time.
                    zipentry.DateTime = finfos.CreationTime;
                    zipentry.Size = fipsstream.Length;
                    fipsstream.Close();

                    #region 设置压缩密码
                    ZipFactory.Password = ZipFilePassword;
                    // With no password, the CRC-32 of the content is computed here and set on the
                    // entry. With a password, no CRC is set here.
                    if (string.IsNullOrEmpty(ZipFilePassword))
                    {
                        ZipCrc32.Reset();
                        ZipCrc32.Update(bytecontent);
                        zipentry.Crc = ZipCrc32.Value;
                    }
                    #endregion
                    // PutNextEntry closes any previous entry. The bytes are then written at the
                    // level chosen in the constructor.
                    ZipFactory.PutNextEntry(zipentry);
                    ZipFactory.Write(bytecontent, 0, bytecontent.Length);
                    tresult = true;
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            return tresult;
        }

        /// <summary>
        /// 压缩目录
        /// </summary>
        /// <param name="DirectoryPath"></param>
        /// <returns></returns>
        public bool CompressDirectory(string DirectoryPath)
        {
            bool tresult = false;
            // The counts restart on each call. DirectoryFileCount holds the number of files found,
            // and ZipFileCount holds how many have been started.
            ZipFileCount = 0;
            if (!string.IsNullOrEmpty(DirectoryPath))
            {
                if (Directory.Exists(DirectoryPath))
                {
                    System.IO.Directory.CreateDirectory(DirectoryPath);
                }
                try
                {
                    // Setting ParentDirectory makes CompressFile store paths relative to this
                    // directory.
                    ParentDirectory = DirectoryPath;
                    string[] files = null;
                    if (FilterFileTypes != null && FilterFileTypes.Length != 0)
                    {
                        // When filter types are set, FileHelper.GetDirectoryByFilterType chooses
                        // the files; otherwise FileHelper.GetDirectoryByAllFilePath lists them.
                        files = FileHelper.GetDirectoryByFilterType(DirectoryPath, FilterFileTypes);
                    }
                    else
                    {
                        files = FileHelper.GetDirectoryByAllFilePath(DirectoryPath);
                    }
                    DirectoryFileCount = files.Length;
                    foreach (string file in files)
                    {
                        ZipFileCount++;
                        // The handler receives the file path and its 1-based position before that
                        // file is added. After the loop it receives a final completion message
                        // with the total.
                        if (CompressProgressHandler != null)
                        {
                            CompressProgressHandler(file, ZipFileCount);
                        }
                        // The first file that fails ends the call with false. The finally block
                        // still finishes and closes the archive, keeping the entries written so
                        // far.
                        if (!CompressFile(file)) return false;
                    }
                    if (CompressProgressHandler != null)
                    {
                        CompressProgressHandler("压缩完成！", ZipFileCount);
                    }
                    tresult = true;
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    // Finish writes the ZIP central directory and Close then closes the stream.
                    // Any later CompressFile call fails and returns false.
                    if(ZipFactory!=null)
                    {
                        ZipFactory.Finish();
                        ZipFactory.Close();
                    }
                }
            }
            return tresult;
        }
        #endregion
        public void Dispose()
        {
            // Finishes and closes the archive. This is what completes an archive whose entries
            // were added only through CompressFile.
            if (ZipFactory != null)
            {
                ZipFactory.Finish();
                ZipFactory.Close();
            }
        }
    }
}
