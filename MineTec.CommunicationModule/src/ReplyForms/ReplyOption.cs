namespace MineTec.CommunicationModule.ReplyForms
{
    /// <summary>
    /// 要执行的操作
    /// </summary>
    public enum ReplyOption
    {
        /// <summary>
        /// 空
        /// </summary>
        None,

        /// <summary>
        /// COPY文本
        /// </summary>
        Copy,

        /// <summary>
        /// 输入文本
        /// </summary>
        Input,

        /// <summary>
        /// 发送
        /// </summary>
        Send
    }
}
