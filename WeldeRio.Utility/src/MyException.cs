/*
 * Turns exceptions into XML records and appends them to daily files, optionally playing a sound
 * for each record. Every public Record overload builds an ExceptionModel from what the caller
 * supplied and hands it to Record(Exception, ExceptionModel). That method fills the remaining
 * empty fields from the exception, drops thread-abort messages, writes the record through
 * SaveException and then repeats for the inner exception. Failures while recording go to MyLog
 * instead of being rethrown.
 */
using System;
using System.Text;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.FileUtil;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 异常记录类
    /// </summary>
    public static class MyException
    {
        #region 常用记录方法
        /// <summary>
        /// Counts records passed to SaveException, including those whose file write later fails.
        /// </summary>
        public static int ExceptionCount = 0;

        /// <summary>
        /// 异常提示声音播放标记
        /// </summary>
        public static bool PlayVideo = true;
        #endregion

        #region 异常记录
        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        public static void Record(this Exception ex)
        {
            // A null exception is ignored, so calling this extension on a null reference records
            // nothing.
            if (ex != null)
            {
                ExceptionModel Model = new ExceptionModel();
                Record(ex, Model);
            }
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="Model">自定异常模型</param>
        public static void Record(Exception ex, ExceptionModel Model)
        {
            try
            {
                // A null model is replaced with a new one, so callers may pass null.
                if (Model == null)
                {
                    Model = new ExceptionModel();
                }
                if (ex != null)
                {
                    // Each field is taken from the exception only while it is still empty, so
                    // values set by the overloads (source, content) take precedence. Copied text
                    // is trimmed.
                    if (string.IsNullOrEmpty(Model.Source))
                    { if (ex.Source != null) { Model.Source = ex.Source.Trim(); } }

                    if (string.IsNullOrEmpty(Model.TargetSite))
                    { if (ex.TargetSite != null) { Model.TargetSite = ex.TargetSite.ToString().Trim(); } }

                    if (string.IsNullOrEmpty(Model.StackTrace))
                    { if (ex.StackTrace != null) { Model.StackTrace = ex.StackTrace.ToString().Trim(); } }

                    // Content from ex.Data is a run of key=value pairs, each ending in a
                    // semicolon; for example, an entry Id with value 5 becomes Id=5;. An empty
                    // Data gives an empty string.
                    if (string.IsNullOrEmpty(Model.Content))
                    { if (ex.Data != null) { Model.Content = DataToString(ex.Data).Trim(); } }

                    if (string.IsNullOrEmpty(Model.Message))
                    { if (ex.Message != null) { Model.Message = ex.Message.Trim(); } }
                }
                //过滤线程被取消异常
                if (Model.Message.Contains("Thread was being aborted"))
                {
                    // Thread-abort messages return before anything is written; this check covers
                    // the English text and the next one the Chinese text.
                    return;
                }
                //过滤线程被取消异常
                if (Model.Message.Contains("正在中止线程"))
                {
                    return;
                }
                // The record is built by hand as XML, with each field in a CDATA section in a
                // fixed order. The ExceptionType is written as its enum name.
                System.Text.StringBuilder sbxml = new StringBuilder();
                sbxml.Append("<xml>\r\n");
                sbxml.Append(" <Source><![CDATA[" + Model.Source + "]]></Source>\r\n");
                sbxml.Append(" <TargetSite><![CDATA[" + Model.TargetSite + "]]></TargetSite>\r\n");
                sbxml.Append(" <StackTrace><![CDATA[" + Model.StackTrace + "]]></StackTrace>\r\n");
                sbxml.Append(" <ExceptionType><![CDATA[" + Model.ExceptionType + "]]></ExceptionType>\r\n");
                sbxml.Append(" <Content><![CDATA[" + Model.Content + "]]></Content>\r\n");
                sbxml.Append(" <Message><![CDATA[" + Model.Message + "]]></Message>\r\n");
                sbxml.Append(" <ExceptionTime><![CDATA[" + Model.ExceptionTime + "]]></ExceptionTime>\r\n");
                sbxml.Append("</xml>\r\n");
                SaveException(sbxml.ToString());
                // The inner exception gets its own record only when its message differs from the
                // outer one, and the outer message becomes its Source. For example, "Save failed"
                // wrapping "Timeout" gives a second record with Source "Save failed". The
                // recursion walks the whole chain one level at a time.
                if (ex.InnerException != null &&
                    !ex.InnerException.Message.Equals(ex.Message))
                {
                    ExceptionModel ModelInner = new ExceptionModel();
                    ModelInner.Source = Model.Message;
                    Record(ex.InnerException, ModelInner);
                }
            }
            catch (Exception exFinal)
            {
                // Any failure while recording is sent to MyLog rather than rethrown to the caller.
                MyLog.Record("Record Exception Message", exFinal.Message);
            }
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="exType">异常类型</param>
        public static void Record(Exception ex, ExceptionType exType)
        {
            if (ex != null)
            {
                ExceptionModel Model = new ExceptionModel();
                Model.ExceptionType = exType;
                Record(ex, Model);
            }
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="exType">异常类型</param>
        /// <param name="Content">给定异常内容</param>
        public static void Record(Exception ex, ExceptionType exType, string Content)
        {
            // An explicit content wins; otherwise the exception message is used. Content is then
            // no longer empty, so the core Record does not read ex.Data.
            ExceptionModel Model = new ExceptionModel();
            Model.ExceptionType = exType;
            if (!string.IsNullOrEmpty(Content))
            { Model.Content = Content; }
            else if (ex != null && ex.Message != null)
            { Model.Content = ex.Message.ToString(); }
            Record(ex, Model);
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="Content">给定异常内容</param>
        public static void Record(Exception ex, string Content)
        {
            // Uses the same content rule as the overload above but sets no type, so the record
            // keeps the default Ordinary type.
            ExceptionModel Model = new ExceptionModel();
            if (!string.IsNullOrEmpty(Content))
            { Model.Content = Content; }
            else if (ex != null && ex.Message != null)
            { Model.Content = ex.Message.ToString(); }
            Record(ex, Model);
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="Content">给定异常内容</param>
        public static void Record(Exception ex, string Source, string Content)
        {
            // A given Source is kept over the exception's own source; the content rule matches the
            // other overloads.
            ExceptionModel Model = new ExceptionModel();
            if (!string.IsNullOrEmpty(Source))
            { Model.Source = Source; }
            else if (ex != null && ex.Source != null)
            { Model.Content = ex.Source.ToString(); }
            if (!string.IsNullOrEmpty(Content))
            { Model.Content = Content; }
            else if (ex != null && ex.Message != null)
            { Model.Content = ex.Message.ToString(); }
            Record(ex, Model);
        }

        /// <summary>
        /// 异常附加数据转为文本
        /// </summary>
        private static string DataToString(System.Collections.IDictionary data)
        {
            // Each key and value is turned into text through string concatenation, and pairs
            // follow one another separated only by the semicolon.
            StringBuilder sb = new StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in data)
            { sb.Append(entry.Key + "=" + entry.Value + ";"); }
            return sb.ToString();
        }

        #region 实现异常记录方法
        /// <summary>
        /// 保存异常
        /// </summary>
        /// <param name="Content"></param>
        private static void SaveException(string Content)
        {
            // Empty content is dropped: no sound, no count and no file.
            if (!string.IsNullOrEmpty(Content))
            {
                if (PlayVideo)//根据异常提示状态
                {
                    // The prompt sound plays for each saved record while PlayVideo is true.
                    // SoundPlayer.Play does not wait for the sound to finish.
                    System.Media.SoundPlayer Player = 
                        new System.Media.SoundPlayer(Properties.Resources.Prompt);
                    Player.Play();
                }
                ExceptionCount++;
                string FilePath = UtilityGlobal.Path.MyExceptionDirectory;
                // The prefix MyEx_ plus the day as yyMMdd and an underscore goes to
                // FilePathIncrBuild.Build, which returns the file to write. An empty result skips
                // the write.
                string FileName = "MyEx_" + DateTime.Now.ToString("yyMMdd") + "_";
                FilePath = FileHelper.FilePathIncrBuild.Build(FilePath, FileName);
                if (!string.IsNullOrEmpty(FilePath))
                {
                    try
                    {
                        LockManage.LockFlagEnter(FilePath);
                        using (WriterFileUtil Write = new WriterFileUtil(FilePath))
                        {
                            // An existing file gets the separator line before the new record.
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
                        // Write errors are swallowed so a failed write does not raise a new
                        // exception. The lock on the path is released either way.
                        LockManage.LockFlagExit(FilePath);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
