namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 对象类型
    /// </summary>
    public enum ObjectTypeOption
    {
        /// <summary>
        /// 系统表
        /// </summary>
        SystemTable = 0,

        /// <summary>
        /// 数据表
        /// </summary>
        DataTable = 1,

        /// <summary>
        /// 字典表
        /// </summary>
        DictionayTable = 2,

        /// <summary>
        /// 自定义表
        /// </summary>
        CustomTable = 3,

        /// <summary>
        /// 视图
        /// </summary>
        View = 4
    }
}
