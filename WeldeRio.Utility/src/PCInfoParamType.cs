namespace WeldeRio.Utility
{
    /// <summary>
    /// 计算机硬件参数类型
    /// </summary>
    public enum PCInFoParamType
    {
        /// <summary>
        /// Ip地址
        /// </summary>
        IPAddress = 0,

        /// <summary>
        /// 网卡Mac
        /// </summary>
        MacAddress = 1,

        /// <summary>
        /// CPU序列号ID
        /// </summary>
        CpuID = 2,

        /// <summary>
        /// 计算机的名称
        /// </summary>
        CumputerName = 3,
        
        /// <summary>
        /// BIOS
        /// </summary>
        BiosID=4
    }
}
