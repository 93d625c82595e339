/*
 * Data holder pairing a security code with an expiry value; both properties carry a Field
 * attribute with Order 1.
 */
namespace WeldeRio.Utility.Model
{
    public class SecurityCodeModel
    {
        /// <summary>
        /// 安全码
        /// </summary>
        [Field(Name = "SecurityCode", Order = 1)]
        public string SecurityCode { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        [Field(Name = "ExpriesTime", Order = 1)]
        public double ExpriesTime { get; set; }
    }
}
