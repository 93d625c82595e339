namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 媒体类型
    /// </summary>
    public enum MediaFileTypeOption
    {
        /// <summary>
        /// 其他类型
        /// </summary>
        Other = 0,

        /// <summary>
        /// 图片类型
        /// </summary>
        Image = 1,

        /// <summary>
        /// 语音类型
        /// </summary>
        Voice = 2,

        /// <summary>
        /// 视频类型
        /// </summary>
        Video = 3,

        /// <summary>
        /// 文件类型
        /// </summary>
        File = 4,

        /// <summary>
        /// Txt类型
        /// </summary>
        Txt = 5,

        /// <summary>
        /// Rar类型
        /// </summary>
        Rar = 6,

        /// <summary>
        /// Zip类型
        /// </summary>
        Zip = 7,

        /// <summary>
        /// Word 类型
        /// </summary>
        Word = 8,

        /// <summary>
        /// Excle类型
        /// </summary>
        Excel = 9
    }
}
