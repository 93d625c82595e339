namespace WeldeRio.Utility
{
    /// <summary>
    /// 录音采样类型
    /// </summary>
    public enum RecordVoiceFormatOption
    {
        /// <summary>
        /// Microsoft 脉冲编码调制 (PCM) 格式
        /// </summary>
        PCM = 0,

        /// <summary>
        /// Microsoft 脉冲编码调制 (IEEE_FLOAT) 格式
        /// </summary>
        IEEE_FLOAT = 1,

        /// <summary>
        /// DRM
        /// </summary>
        DRM = 2,

        /// <summary>
        /// EXTENSIBLE
        /// </summary>
        EXTENSIBLE = 3,

        /// <summary>
        /// ALaw 量化
        /// </summary>
        ALAW = 4,

        /// <summary>
        /// μ律压扩
        /// </summary>
        MULAW = 5,

        /// <summary>
        /// 自适应差值编码
        /// </summary>
        ADPCM = 6,

        /// <summary>
        /// MPEG
        /// </summary>
        MPEG = 7,

        /// <summary>
        /// 杜比数字压缩格式
        /// </summary>
        DOLBY_AC3_SPDIF = 8,

        /// <summary>
        /// WMA
        /// </summary>
        WMASPDIF = 9,
    }
}
