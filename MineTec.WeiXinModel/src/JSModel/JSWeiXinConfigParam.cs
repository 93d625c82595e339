using System.Collections.Generic;
namespace MineTec.WeiXinModel.JSModel
{
    /// <summary>
    /// 微信JS配置项
    /// </summary>
    class JSWeiXinConfigParam
    {
        /// <summary>
        /// 调式模式
        /// </summary>
        public bool debug { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string appId {get; set;}
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp {get; set;}
        /// <summary>
        /// 随机串
        /// </summary>
        public string nonceStr { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string signature { get; set; }
        /// <summary>
        /// 要操作的接口的API列表
        /// </summary>
        public List<JSAPIType> jsApiList { get; set; }
    }
}
