using System;

namespace MineTec.UpdateBLL.EventArgs
{
    /// <summary>
    /// 当安全问题被否决的事件参数
    /// </summary>
    public class SecurityIssuesRejectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 初始化 <see cref="SecurityIssuesRejectedEventArgs"/> 类的新实例。
        /// </summary>
        public SecurityIssuesRejectedEventArgs()
        {
            Cancel = true;
        }

        /// <summary>
        /// 取消更新
        /// </summary>
        public bool Cancel { get; set; }
    }
}
