namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 主键策略产生类型
    /// </summary>
    public enum PrimaryKeyGeneratedOption
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 自增长
        /// </summary>
        Identity = 1
    }
}
