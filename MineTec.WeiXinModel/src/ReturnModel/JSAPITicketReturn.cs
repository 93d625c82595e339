namespace MineTec.WeiXinModel.ReturnModel
{
    /// <summary>
    /// JSAPITicket返回
    /// </summary>
    public class JSAPITicketReturn
    {
        #region 构造函数
        public JSAPITicketReturn()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 错误代码
        /// </summary>
        public int errcode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string errmsg { get; set; }

        /// <summary>
        /// Ticket
        /// </summary>
        public string ticket { get; set; }

        /// <summary>
        /// 有效时间（秒数）
        /// </summary>
        public int expires_in { get; set; }
        #endregion
    }
}
