using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    public enum TenPayBillTypeOption
    {
        //支出
        Pay,
        //收入
        Income,
        /// <summary>
        /// 红包发出
        /// </summary>
        Expenditure,
        // <summary>
        // 红包发出-退款
        // </summary>
        RedPackExpenditure,
        // <summary>
        // 微信红包转入-提现
        // </summary>
        RedPackIncome
    }
}
