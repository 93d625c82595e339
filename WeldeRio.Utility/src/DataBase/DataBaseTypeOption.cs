namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataBaseTypeOption
    {
        /// <summary>
        /// 默认（待用）
        /// </summary>
        Default = 0,

        /// <summary>
        /// SQLite数据库
        /// </summary>
        SQLite = 1,

        /// <summary>
        /// SQLServer数据库
        /// </summary>
        SQLServer = 2,

        /// <summary>
        /// MySQL数据库
        /// </summary>
        MySQL = 3
    }
}
