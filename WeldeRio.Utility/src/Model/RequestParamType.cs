namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 参数类型基础枚举
    /// </summary>
    public enum RequestParamType
    {
        /// <summary>
        /// Coding格式(obj[*])
        /// </summary>
        Coding = 0,

        /// <summary>
        /// Json格式
        /// </summary>
        Json = 1,

        /// <summary>
        /// Xml格式
        /// </summary>
        Xml = 2,

        /// <summary>
        /// 分页参数
        /// </summary>
        Paging = 3,

        /// <summary>
        /// 字符串格式
        /// </summary>
        Text = 4,

        /// <summary>
        /// 二进制类型
        /// </summary>
        Binary = 5
    }
}
