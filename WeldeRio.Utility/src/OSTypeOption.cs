namespace WeldeRio.Utility
{
    /// <summary>
    /// 型号类型
    /// </summary>
    public enum OSTypeOption
    {
        /// <summary>
        /// 未知的操作系统
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Windows 95
        /// </summary>
        Win95 = 1,

        /// <summary>
        /// Windows 98
        /// </summary>
        Win98 = 2,

        /// <summary>
        /// Windows Me
        /// </summary>
        WinME = 3,

        /// <summary>
        /// Windows NT 3.51
        /// </summary>
        WinNT_35 = 4,

        /// <summary>
        /// Windows NT 4.0
        /// </summary>
        WinNT_40 = 5,

        /// <summary>
        /// Windows 2000
        /// </summary>
        Win2000 = 6,

        /// <summary>
        /// Windows XP
        /// </summary>
        WinXP = 7,

        /// <summary>
        /// Windows 2003 Sever
        /// </summary>
        Win2003 = 8,

        /// <summary>
        /// Windows Vista 32位
        /// </summary>
        WinVista_32 = 9,

        /// <summary>
        /// Windows Vista 64位
        /// </summary>
        WinVista_64 = 10,

        /// <summary>
        /// Windows 7 32位
        /// </summary>
        Win7_32 = 11,

        /// <summary>
        /// Windows 7 64位
        /// </summary>
        Win7_64 = 12,

        /// <summary>
        /// Windows 8 32位
        /// </summary>
        Win8_32 = 13,

        /// <summary>
        /// Windows 8 64位
        /// </summary>
        Win8_64 = 14,

        /// <summary>
        /// Windows 10 32位
        /// </summary>
        Win10_32 = 15,

        /// <summary>
        /// Windows 10 64位
        /// </summary>
        Win10_64 = 16
    }
}
