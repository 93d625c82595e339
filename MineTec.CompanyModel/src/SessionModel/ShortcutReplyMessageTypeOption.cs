namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 快捷回复消息类型
    /// </summary>
    public enum ShortcutReplyMessageTypeOption
    {
        /// <summary>
        /// 文本消息
        /// </summary>
        Text,
        /// <summary>
        /// 图片消息
        /// </summary>
        Image,
        /// <summary>
        /// 图文消息
        /// </summary>
        News
    }
}
