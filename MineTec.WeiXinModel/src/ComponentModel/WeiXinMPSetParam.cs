/*
 * Pairs a setting name from WeiXinMPSetNameOption with an integer value. A new instance defaults
 * to customer_service with value 0, so an untouched object still names a real setting.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class WeiXinMPSetParam
    {
        public WeiXinMPSetParam()
        {
            SetName = WeiXinMPSetNameOption.customer_service;
            SetValue = 0;
        }
        /// <summary>
        /// 设置项目名称
        /// </summary>
        [Field(Name = "设置项目名称", Order = 1)]
        public WeiXinMPSetNameOption SetName { get; set; }
        /// <summary>
        /// 设置值
        /// </summary>
        [Field(Name = "设置值", Order = 2)]
        public int SetValue { get; set; }
    }
}
