namespace MineTec.CompanyModel
{
    /// <summary>
    /// 功能选项配置选项类型
    /// </summary>
    public enum FuncOptionTypeOption
    {
        /// <summary>
        /// 布尔型
        /// </summary>
        TrueOrFalse,
        /// <summary>
        /// 数字型
        /// </summary>
        Number,
        /// <summary>
        /// 单选用户员工列表
        /// </summary>
        SingleUserID,
        /// <summary>
        /// 多选用户员工列表
        /// </summary>
        MultiUserID,
    }
}
