namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 分页请求参数
    /// </summary>
    public class PagingParam
    {
        public PagingParam()
        {
            Content = string.Empty;
        }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public string Content { get; set; }
    }

    /// <summary>
    /// 分页结果
    /// </summary>
    public class PagingResult
    {
        public PagingResult()
        {
            Content = string.Empty;
        }

        /// <summary>
        /// 本页数据(编码后的集合)
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageTotal { get; set; }

        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }
    }
}
