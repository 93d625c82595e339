/*
 * Opens a StreamWriter on a text file in the constructor, appending when the file exists and
 * creating it when it doesn't, and offers single-line writes. FileStatus is true only when opening
 * succeeded; WriterLine does nothing otherwise. Exceptions in every member are caught and passed
 * to MyException.Record instead of thrown, so a caller learns of an open failure only through
 * FileStatus.
 */
using System;
using System.IO;

namespace WeldeRio.Utility.FileUtil
{
    /// <summary>
    /// 文件写入工具
    /// 功能：写入文本文件
    /// </summary>
    public class WriterFileUtil : IDisposable
    {
        /// <summary>
        /// 默认文件路径
        /// </summary>
        private string DefaultFilePath { get; set; }
        /// <summary>
        /// 文本文件信息
        /// </summary>
        public FileInfo fileInFo { get; private set; }
        /// <summary>
        /// 写入流
        /// </summary>
        private StreamWriter writerFileStream;
        /// <summary>
        /// 是否是新文件
        /// </summary>
        public bool IsNewFile { get; private set; }
        /// <summary>
        /// 文件是否可读
        /// </summary>
        public bool FileStatus { get; private set; }
        /// <summary>
        /// 文件写入构造对象
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public WriterFileUtil(string filePath)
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
                // IsNewFile reports which branch ran: false when existing content is kept and new
                // lines go after it, true when an empty file is created.
                if (File.Exists(this.DefaultFilePath))
                {
                    this.fileInFo = new FileInfo(this.DefaultFilePath);
                    this.writerFileStream = this.fileInFo.AppendText();
                    this.IsNewFile = false;
                }
                else
                {
                    this.fileInFo = new FileInfo(this.DefaultFilePath);
                    this.writerFileStream = this.fileInFo.CreateText();
                    this.IsNewFile = true;
                }
                // Reached only when opening did not throw; a bad path or a locked file leaves
                // FileStatus false.
                this.FileStatus = true;
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
        /// <summary>
        /// 写入行记录
        /// </summary>
        /// <param name="Content"></param>
        public void WriterLine(string Content)
        {
            try
            {
                if (this.FileStatus)
                {
                    // StreamWriter buffers its output, so written lines may not reach the file
                    // until Dispose closes the stream.
                    this.writerFileStream.WriteLine(Content);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
        /// <summary>
        /// 关闭文件流
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.writerFileStream != null)
                {
                    // Closing flushes the buffered lines. FileStatus is not reset, so a later
                    // WriterLine reaches the closed writer and its exception is caught and passed
                    // to MyException.Record.
                    this.writerFileStream.Close();
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
        }
    }
}
