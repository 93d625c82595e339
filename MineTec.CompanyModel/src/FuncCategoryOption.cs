namespace MineTec.CompanyModel
{
    /// <summary>
    /// 应用功能分类
    /// </summary>
    public enum FuncCategoryOption
    {
        /// <summary>
        /// 基础版
        /// </summary>
        Base,
        /// <summary>
        /// 中级版
        /// </summary>
        MiddleRank,
        /// <summary>
        /// 高级版
        /// </summary>
        Advanced,
        /// <summary>
        /// 独立专享
        /// </summary>
        Independent,
        /// <summary>
        /// 弃用
        /// </summary>
        Stop,
        /// <summary>
        /// 客制化
        /// </summary>
        Custom
    }
}
