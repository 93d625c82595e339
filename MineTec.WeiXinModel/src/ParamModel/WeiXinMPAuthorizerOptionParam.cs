/*
 * Carries the three authorizer options an account can change: location reporting, voice
 * recognition, and whether only visitors who have spoken are shown.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信公众号授权选项参数
    /// </summary>
    public class WeiXinMPAuthorizerOptionParam
    {
        /// <summary>
        /// 微信公众号授权选项参数
        /// </summary>
        public WeiXinMPAuthorizerOptionParam()
        {
            // Both ints start at 0, inside their documented ranges [0,1,2] and [0,1]; nothing in
            // this class rejects values outside those ranges.
            LocationReport = 0;
            VoiceRecognize = 0;
            GuestSpeak = false;
        }

        /// <summary>
        /// 上报地理位置
        /// [0,1,2]
        /// </summary>
        [FieldAttribute(Name = "上报地理位置", Order = 1)]
        public int LocationReport { get; set; }

        /// <summary>
        /// 语音识别
        /// [0,1]
        /// </summary>
        [FieldAttribute(Name = "语音识别", Order = 2)]
        public int VoiceRecognize { get; set; }

        /// <summary>
        /// 只显示说话的访客
        /// </summary>
        [FieldAttribute(Name = "只显示说话的访客", Order = 3)]
        public bool GuestSpeak { get; set; }
    }
}
