namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库操作类型
    /// </summary>
    public enum DataOperationType : long
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,

        /// <summary>
        /// 创建
        /// </summary>
        Create = 1,

        /// <summary>
        /// 删除
        /// </summary>
        Delete = 2,

        /// <summary>
        /// 更新
        /// </summary>
        Update = 4,

        /// <summary>
        /// 查询
        /// </summary>
        Select = 8,

        /// <summary>
        /// 查找
        /// </summary>
        Find = 16,

        /// <summary>
        /// 分页
        /// </summary>
        Paging = 32,

        /// <summary>
        /// 统计
        /// </summary>
        GetCount = 64
    }


    /// <summary>
    /// 数据库查询类型
    /// </summary>
    public enum SQLQueryType
    {
        /// <summary>
        /// 更新
        /// </summary>
        UPDATE = 0,

        /// <summary>
        /// 插入
        /// </summary>
        INSERT = 1,

        /// <summary>
        /// 删除
        /// </summary>
        DELETE = 2,

        /// <summary>
        /// 查询
        /// </summary>
        SELECT = 3,

        /// <summary>
        /// 常规涵盖
        /// </summary>
        NonQuery = 4
    }
}
