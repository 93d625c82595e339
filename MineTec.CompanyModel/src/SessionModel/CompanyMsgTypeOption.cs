namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum CompanyMsgTypeOption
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
        /// 语音消息
        /// </summary>
        Voice,
        /// <summary>
        /// 视频消息
        /// </summary>
        Video,
        /// <summary>
        /// 图文消息
        /// </summary>
        News,
        /// <summary>
        /// 模板消息
        /// </summary>
        Template,
        /// <summary>
        /// 文件消息
        /// </summary>
        File,
        /// <summary>
        /// 小程序卡片
        /// </summary>
        Miniprogrampage,
        /// <summary>
        /// 卡券消息
        /// </summary>
        Card
    }
}
