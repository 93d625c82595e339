/*
 * Tracks failures against one domain and decides from them whether requests should use a proxy.
 */
using System;

namespace WeldeRio.Utility.Util
{
    public class RequestLoserParam
    {

        public RequestLoserParam()
        {

            this.DomainUrl = string.Empty;

            this.LoserCount = 0;

            // Starting at now makes OpenProxy true for a new instance's first five minutes, even
            // with zero failures.
            this.LastLoserTime = DateTime.Now;
        }



        [Field(Name = "域名", Order = 1)]
        public string DomainUrl
        {
            get;
            set;
        }

        [Field(Name = "失败次数", Order = 2)]
        public int LoserCount
        {
            get;
            set;
        }

        [Field(Name = "最后失败时间", Order = 3)]
        public DateTime LastLoserTime
        {
            get;
            set;
        }


        /// <summary>
        /// 是否开启代理
        /// </summary>
        public bool OpenProxy
        {
            get
            {
                // A failure 3 minutes ago gives true; 11 failures give true regardless of age.
                if (this.LastLoserTime.AddMinutes(5) > DateTime.Now || this.LoserCount > 10)
                {
                    return true;
                }
                return false;
            }
        }



    }
}
