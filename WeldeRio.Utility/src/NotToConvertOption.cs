namespace WeldeRio.Utility
{
    /// <summary>
    /// 不进行相关转换类型
    /// </summary>
    public enum NotToConvertOption : long
    {
        /// <summary>
        /// 都不进行
        /// </summary>
        All = 0,

        /// <summary>
        /// 不进行转数据库格式
        /// </summary>
        NotToDataBase = 1,

        /// <summary>
        /// 不进行编码解码格式
        /// </summary>
        NotToCoding = 2,

        /// <summary>
        /// 不进行Xml格式
        /// </summary>
        NotToXml = 4,

        /// <summary>
        /// 不进行Json格式
        /// </summary>
        NotToJson = 8,

        /// <summary>
        /// 不进行为DataTable格式
        /// </summary>
        NotToDataTable = 16
    }
}
