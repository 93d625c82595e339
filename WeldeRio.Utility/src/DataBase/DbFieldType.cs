namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库字段类型
    /// </summary>
    public enum DbFieldType
    {
        /// <summary>
        /// 字符型
        /// </summary>
        NVARCHAR = 0,

        /// <summary>
        /// 大文本类型
        /// </summary>
        TEXT = 1,

        /// <summary>
        /// 超大文本类型10L+
        /// </summary>
        NTEXT = 2,

        /// <summary>
        /// 数字类型
        /// </summary>
        NUMBER = 3
    }
}
