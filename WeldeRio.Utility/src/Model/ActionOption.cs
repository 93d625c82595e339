namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 共同的动作类型
    /// </summary>
    public enum ActionOption
    {
        /// <summary>
        /// 初始化
        /// </summary>
        Default = 0,

        /// <summary>
        /// 添加
        /// </summary>
        Add = 1,

        /// <summary>
        /// 更新
        /// </summary>
        Update = 2,

        /// <summary>
        /// 删除
        /// </summary>
        Delete = 3,

        /// <summary>
        /// 查找
        /// </summary>
        Find = 4,

        /// <summary>
        /// 查询
        /// </summary>
        Select = 5,

        /// <summary>
        /// 分页
        /// </summary>
        Paging = 6
    }
}
