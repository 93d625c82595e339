/*
 * Holds one exception record: its text fields, an ExceptionType and a creation time kept as a
 * string. MyException fills it from a caught exception and writes it out. Each property carries a
 * Field attribute with a name and an order.
 */
using System;
using WeldeRio.Utility.ConvertEntity;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 异常记录模型
    /// </summary>
    public class ExceptionModel
    {
        /// <summary>
        /// Defaults the type to Ordinary and stamps the local time as text when the model is built.
        /// The recorded time is therefore when the model was created, not when the record is
        /// written.
        /// </summary>
        public ExceptionModel()
        {
            ExceptionType = ExceptionType.Ordinary;
            ExceptionTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 异常抛出的实例
        /// </summary>
        [Field(Name = "Source", Order = 1)]
        public string Source { get; set; }

        /// <summary>
        /// 抛出异常的方法
        /// </summary>
        [Field(Name = "TargetSite", Order = 2)]
        public string TargetSite { get; set; }

        /// <summary>
        /// 异常堆栈
        /// </summary>
        [Field(Name = "StackTrace", Order = 3)]
        public string StackTrace { get; set; }

        /// <summary>
        /// 异常类型
        /// </summary>
        [Field(Name = "ExceptionType", Order = 4)]
        public ExceptionType ExceptionType { get; set; }

        /// <summary>
        /// 异常记录内容
        /// </summary>
        [Field(Name = "Content", Order = 5)]
        public string Content { get; set; }

        /// <summary>
        /// 异常消息
        /// </summary>
        [Field(Name = "Message", Order = 6)]
        public string Message { get; set; }

        /// <summary>
        /// 异常发生时间
        /// </summary>
        [Field(Name = "ExceptionTime", Order = 7)]
        public string ExceptionTime { get; set; }
    }
}
