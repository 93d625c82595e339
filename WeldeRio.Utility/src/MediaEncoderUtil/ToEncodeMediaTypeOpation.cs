namespace WeldeRio.Utility.MediaEncoderUtil
{
    /// <summary>
    /// 所支持的格式
    /// </summary>
    public enum ToEncodeMediaTypeOpation
    {
        /// <summary>
        /// MP3级别1
        /// </summary>
        MP3_128Kbps = 1,

        /// <summary>
        /// MP3级别2
        /// </summary>
        MP3_96Kbps = 2,

        /// <summary>
        /// MP3级别3
        /// </summary>
        MP3_64Kbps = 3,

        /// <summary>
        /// MP3级别4
        /// </summary>
        MP3_32Kbps = 4,

        /// <summary>
        /// WAV格式
        /// </summary>
        WAV = 5,

        /// <summary>
        /// AMR格式
        /// </summary>
        AMR = 6,

        /// <summary>
        /// MP4格式
        /// </summary>
        MP4 = 7,

        /// <summary>
        /// WMV格式
        /// </summary>
        WMV = 8,

        /// <summary>
        /// 视频旋转180度
        /// </summary>
        Rotate = 9,

        /// <summary>
        /// MP3级别5
        /// </summary>
        MP3_8Kbps = 10
    }
}
