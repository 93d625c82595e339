/*
 * Holds the reply to a QR code request: ticket, expire_seconds and url, on top of the fields
 * inherited from WeiXinRequestResultBase. Strings start empty and expire_seconds starts at 0.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    public class QrcodeReturn : WeiXinRequestResultBase
    {
         public QrcodeReturn()
        {
            ticket = string.Empty;
            expire_seconds = 0;
            url = string.Empty;
        }

        [Field(Name = "ticket", Order = 3)]
        public string ticket { get; set; }

        [Field(Name = "expire_seconds", Order = 4)]
        public int expire_seconds { get; set; }

        [Field(Name = "url", Order = 5)]
        public string url { get; set; }
    }
}
