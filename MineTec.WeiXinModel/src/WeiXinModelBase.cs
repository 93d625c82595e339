/*
 * Defines holders for WeChat request replies: WeiXinRequestResultBase with errcode and errmsg,
 * WeiXinRequestReturn adding msg_id, and WeiXinReturnConfigInFo. WeiXinReturnConfigInFo is a
 * separate status record whose CodeRefer maps the int ReturnCode onto WeiXinReturnCodeRefer. Each
 * class starts with code -1 and a not-processed message, so an object that nobody fills reads as
 * unhandled.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 请求回馈读取基类
    /// </summary>
    public class WeiXinRequestResultBase
    {
        /// <summary>
        /// errcode -1 marks an unprocessed reply until real values overwrite it.
        /// </summary>
        public WeiXinRequestResultBase()
        {
            errcode = -1;
            errmsg = "未处理";
        }

        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }

        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }
    }

    /// <summary>
    /// 返回基类
    /// </summary>
    public class WeiXinRequestReturn : WeiXinRequestResultBase
    {
        /// <summary>
        /// The base constructor runs first and already sets errcode to -1; this one sets it again
        /// and replaces errmsg with a variant that ends in a full-width exclamation mark.
        /// </summary>
        public WeiXinRequestReturn()
        {
            errcode = -1;
            errmsg = "未处理！";
            msg_id = 0;
        }

        /// <summary>
        /// msg_id is a long and starts at 0.
        /// </summary>
        [Field(Name = "消息ID", Order = 3)]
        public long msg_id { get; set; }
    }

    /// <summary>
    /// 微信返回状态
    /// </summary>
    public class WeiXinReturnConfigInFo
    {
        /// <summary>
        /// 初始化 未处理 -1
        /// </summary>
        public WeiXinReturnConfigInFo()
        {
            ReturnCode = -1;
            ReturnMessage = "未处理!";
            // AgainRequest starts false; Succeed is never set in the constructor and so also
            // starts false.
            AgainRequest = false;
            CreateDataTime = DateTime.Now;
            MsgID = 0;
        }

        /// <summary>
        /// 编码
        /// </summary>
        [Field(Name = "返回编码", Order = 1)]
        public int ReturnCode { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        [Field(Name = "返回消息", Order = 2)]
        public string ReturnMessage { get; set; }
        /// <summary>
        /// 是否重传
        /// </summary>
        [Field(Name = "再次请求", Order = 3)]
        public bool AgainRequest { get; set; }
        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 4)]
        public DateTime CreateDataTime { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Succeed { get; set; }
        /// <summary>
        /// 状态代码数据
        /// </summary>
        public WeiXinReturnCodeRefer CodeRefer
        {
            // The value is computed from ReturnCode on every read, and nothing is stored.
            get
            {
                // A code the enum defines is converted to its member; a code with no matching
                // member falls back to 系统错误.
                if (Enum.IsDefined(typeof(WeiXinReturnCodeRefer), ReturnCode))
                {
                    // ReturnCode.ToString() gives decimal text, so -1 becomes "-1", which
                    // Enum.Parse reads as a numeric value rather than a member name.
                    return (WeiXinReturnCodeRefer)Enum.Parse(typeof(WeiXinReturnCodeRefer), ReturnCode.ToString());
                }
                else return WeiXinReturnCodeRefer.系统错误;
            }
        }

        /// <summary>
        /// 消息ID
        /// </summary>
        public long MsgID { get; set; }
    }
}
