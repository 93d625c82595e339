namespace WeldeRio.Utility
{
    /// <summary>
    /// 录音采样规格
    /// </summary>
    public enum RecordVoiceBitPerSampleOpation
    {
        /// <summary>
        /// 8kHz
        /// </summary>
        Sample8K = 8,

        /// <summary>
        /// 16kHz
        /// </summary>
        Sample16K = 16,

        /// <summary>
        /// 24kHz
        /// </summary>
        Sample24K = 24
    }
}
