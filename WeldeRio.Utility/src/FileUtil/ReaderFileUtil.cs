/*
 * Wraps a StreamReader over an existing text file, opened once in the constructor. FileExists
 * gates every read: it becomes true only after the file was found and opened, and Dispose clears
 * it, so reads on a missing or closed file return null without touching the stream. Exceptions are
 * passed to MyException.Record and the reader is closed; ReadLine then rethrows while ReadToEnd
 * returns null.
 */
using System;
using System.IO;

namespace WeldeRio.Utility.FileUtil
{
    /// <summary>
    /// 文件读取工具
    /// 类名： ReaderFileUtil
    /// </summary>
    public class ReaderFileUtil : IDisposable
    {
        //文本文件绝对路径
        public string DefaultFilePath { get; set; }
        /// <summary>
        /// 文本文件信息
        /// </summary>
        public FileInfo fileInFo { get; private set; }
        /// <summary>
        /// 读取流
        /// </summary>
        private StreamReader readerFileStream;
        /// <summary>
        /// 文件是否存在
        /// </summary>
        public bool FileExists { get; set; }
        /// <summary>
        /// 文本文件读取构造对象
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public ReaderFileUtil(string filePath)
        {
            this.DefaultFilePath = filePath;
            Initializer();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initializer()
        {
            try
            {
                // A null, empty or nonexistent path leaves the reader unopened and FileExists
                // false, and no exception is raised.
                if (!String.IsNullOrEmpty(this.DefaultFilePath) && File.Exists(this.DefaultFilePath))
                {
                    this.fileInFo = new FileInfo(this.DefaultFilePath);
                    this.readerFileStream = this.fileInFo.OpenText();
                    this.FileExists = true;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
                this.Dispose();
            }
        }
        #region 方法
        /// <summary>
        ///  读取目标文本文件的一行记录
        /// </summary>
        public string ReadLine()
        {
            try
            {
                // StreamReader.ReadLine also returns null at end of file, so the result alone
                // doesn't tell end of data from an unopened file.
                if (this.FileExists)
                { return readerFileStream.ReadLine(); }
                else { return null; }
            }
            catch (Exception err)
            {
                MyException.Record(err);
                this.Dispose();
                // Unlike ReadToEnd, the exception reaches the caller, after the stream has been
                // closed.
                throw;
            }
        }
        /// <summary>
        /// 读取目标文本文件的所有行记录
        /// </summary>
        public string ReadToEnd()
        {
            try
            {
                if (this.FileExists)
                { return readerFileStream.ReadToEnd(); }
                else { return null; }
            }
            catch (Exception err)
            {
                MyException.Record(err);
                this.Dispose();
                // To the caller a failed read looks the same as a missing file: null.
                return null;
            }
        }
        /// <summary>
        /// 关闭文件流
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Cleared first so any later read returns null even if closing the stream fails.
                this.FileExists = false;
                if (this.readerFileStream != null)
                {
                    this.readerFileStream.Close();
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
        #endregion
    }
}
