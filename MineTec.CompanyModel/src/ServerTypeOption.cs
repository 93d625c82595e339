namespace MineTec.CompanyModel
{
    /// <summary>
    /// 应用服务器类型
    /// </summary>
    public enum ServerTypeOption
    {
        /// <summary>
        /// 基础服务器
        /// </summary>
        Base,
        /// <summary>
        /// 中等服务器
        /// </summary>
        MiddleRank,
        /// <summary>
        /// 高级服务器
        /// </summary>
        Advanced,
        /// <summary>
        /// 专用服务器
        /// </summary>
        Independent
    }
}
