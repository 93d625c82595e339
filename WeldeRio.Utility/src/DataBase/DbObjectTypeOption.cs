namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库对象类型
    /// </summary>
    public enum DbObjectTypeOption
    {
        /// <summary>
        /// 默认(待用)
        /// </summary>
        Default = 0,

        /// <summary>
        /// 表索引
        /// </summary>
        Table = 1,

        /// <summary>
        /// 视图
        /// </summary>
        View = 2
    }
}
