/*
 * Holds a list of server IP addresses as strings in ip_list.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ReturnModel
{
    /// <summary>
    /// 微信服务器IP列表返回
    /// </summary>
    public class WeiXinServerIPListModel
    {
        #region 构造函数
        public WeiXinServerIPListModel()
        {
            // The list is created empty, so callers can iterate over or count a new object without
            // a null check.
            ip_list = new List<string>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// ip数组
        /// </summary>
        [Field(Name = "ip_list", Order = 1)]
        public List<string> ip_list { get; set; }
        #endregion
    }
}
