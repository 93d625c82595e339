/*
 * Records mass-send previews per day: the date string is the key, with a send count and start and
 * end times.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ConfigModel
{
    /// <summary>
    /// 每天群发预览记录
    /// </summary>
    [DbTableSet(1)]
    public  class SendMassPreviewRecordInFo : TableTemplate
    {
        public SendMassPreviewRecordInFo()
        {
            // Because the key is a string, two records for the same day collide only when their
            // date text is written in the same format.
            SendDate = string.Empty;
            SendCount = 0;
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
        }
        /// <summary>
        /// 发送日期
        /// </summary>
        [PrimaryKey]
        [Field(Name = "发送日期", Order = 1)]
        public string SendDate { get; set; }
        /// <summary>
        /// 发送次数
        /// </summary>
        [Field(Name = "发送次数", Order = 2)]
        public int SendCount { get; set; }
        [Field(Name = "StartTime", Order = 3)]
        public DateTime StartTime { get; set; }
        [Field(Name = "EndTime", Order = 4)]
        public DateTime EndTime { get; set; }

    }
}
