using System;

namespace WeldeRio.Utility.MediaEncoderUtil
{
    /// <summary>
    /// 编码完成事件参数
    /// </summary>
    public class EncodeFinishedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 媒体处理完成结果
    /// </summary>
    public class MediaHandlerCompleteEnentArgs : EventArgs
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 输出文件路径
        /// </summary>
        public string OutPath { get; set; }

        /// <summary>
        /// 处理信息
        /// </summary>
        public string Message { get; set; }
    }
}
