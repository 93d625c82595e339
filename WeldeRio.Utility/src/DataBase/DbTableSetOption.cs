namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 单表预计数据量(决定分表规模)
    /// </summary>
    public enum DBCountInOneTable
    {
        /// <summary>
        /// 普通
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 大量
        /// </summary>
        Big = 1
    }

    /// <summary>
    /// 表的拆分方式
    /// </summary>
    public enum DbTableSetType
    {
        /// <summary>
        /// 单表
        /// </summary>
        Single = 0,

        /// <summary>
        /// 按月分表
        /// </summary>
        Month = 1,

        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 2
    }

    /// <summary>
    /// 主从库模式
    /// </summary>
    public enum DbModeOption
    {
        /// <summary>
        /// 主库读写
        /// </summary>
        Master = 0,

        /// <summary>
        /// 主库写
        /// </summary>
        MasterWrite = 1
    }

    /// <summary>
    /// 连接方式
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,

        /// <summary>
        /// 简易地址
        /// </summary>
        EasyUrl = 1
    }
}
