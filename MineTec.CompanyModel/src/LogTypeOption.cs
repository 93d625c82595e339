/*
 * Three log kinds, numbered by order: Login 0, Action 1, ReleaseGuest 2.
 */
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogTypeOption
    {
        Login,
        Action,
        ReleaseGuest
    }
}
