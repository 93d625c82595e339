using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 应用功能类型
    /// </summary>
    public enum FuncTypeOption
    {
        /// <summary>
        /// 功能模块
        /// </summary>
        Func, 
        /// <summary>
        /// 表单
        /// </summary>
        Form,
        /// <summary>
        /// 控件
        /// </summary>
        Cotrol,
        /// <summary>
        /// 页面
        /// </summary>
        Web
    }
}
