#region

using System.ComponentModel;
#endregion

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 输入框里的消息类型
    /// </summary>
    public enum MessageEditResultType
    {
        /// <summary>
        /// 文本
        /// </summary>
        [Description("文本")]
        Text = 0,

        /// <summary>
        /// 图片
        /// </summary>
        [Description("图片")]
        Image,

        /// <summary>
        /// 音频
        /// </summary>
        [Description("音频")]
        Voice,

        /// <summary>
        /// 视频
        /// </summary>
        [Description("视频")]
        Video,

        /// <summary>
        /// 图文
        /// </summary>
        [Description("图文")]
        Material,


        /// <summary>
        /// 模板
        /// </summary>
        [Description("模板")]
        Template,

        /// <summary>
        /// 文件
        /// </summary>
        [Description("文件")]
        File
    }
}
