/*
 * Lists function codes; their values follow declaration order from Defalut as 0, so inserting a
 * member renumbers the later ones.
 */
namespace MineTec.CompanyModel
{
    public enum FuncCodeRefer
    {
        Defalut,
        KF0001,
        RS0001,
        WX0001,
        CW0001,
        FW0001,
        KF0002,
        FW0002,
        WX0002,
        KF0003,
        KF0005,
        /// <summary>
        /// 微商城管理
        /// </summary>
        WC0001
    }
}
