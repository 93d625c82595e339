/*
 * Summarizes statistics for one channel source of an app. The constructor takes the app name, the
 * app ID and the record's SourceRemark as the channel name, and AddData sums later records into
 * the same counters. Hour is not assigned anywhere in this class.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.RealTimeData
{
    public class ChannelDataItem
    {


        public string ID { get; set; }

        public int Hour { get; set; }

        public ChannelDataItem()
        { }

        /// <summary>
        /// Order 100 ranks the app name after the counters ordered 1 to 6.
        /// </summary>
        [Field(Name = "", Order = 100)]
        public string AppName { get; set; }

        [Field(Name = "", Order = 1)]
        public string Name { get; set; }

        [Field(Name = "", Order = 2)]
        public int TodaySubscribeCount { get; set; }

        [Field(Name = "", Order = 3)]
        public int TodayUnSubscribeCount { get; set; }

        [Field(Name = "", Order = 4)]
        public int TodayVisitCount { get; set; }

        [Field(Name = "", Order = 5)]
        public int TodayTotalVisitCount { get; set; }

        [Field(Name = "", Order = 6)]
        public int TodayValidCount { get; set; }


        public ChannelDataItem(AppSessionStatisticsRecord originalData)
        {
            this.AppName = WeiXinInfoManager.CreateInstance().GetAppNameById(originalData.AppID);
            // ID holds the app ID, not a channel key, so items for different channels of one app
            // share the same ID.
            this.ID = originalData.AppID;
            this.Name = originalData.SourceRemark;
            // Null and empty remarks both map to one fallback name, so every source without a
            // remark shows under that single name.
            if (string.IsNullOrEmpty(originalData.SourceRemark))
            {
                this.Name = "其他渠道";
            }
            this.TodaySubscribeCount = originalData.TotalFirstCount;
            this.TodayUnSubscribeCount = originalData.MissGuestCount;
            this.TodayVisitCount = originalData.TotalGuestCount;
            // Same sum as in the app item: first 3, guest 5 and missed 2 give 10.
            this.TodayTotalVisitCount = originalData.TotalFirstCount + originalData.TotalGuestCount + originalData.MissGuestCount;
            this.TodayValidCount = originalData.EfficaciousGuestCount;
        }

        /// <summary>
        /// AppName, ID and Name stay as the constructor set them; only the five counters grow.
        /// </summary>
        public void AddData(AppSessionStatisticsRecord originalData)
        {
            this.TodaySubscribeCount += originalData.TotalFirstCount;
            this.TodayUnSubscribeCount += originalData.MissGuestCount;
            this.TodayVisitCount += originalData.TotalGuestCount;
            this.TodayTotalVisitCount += originalData.TotalFirstCount + originalData.TotalGuestCount + originalData.MissGuestCount;
            this.TodayValidCount += originalData.EfficaciousGuestCount;
        }
    }
}
