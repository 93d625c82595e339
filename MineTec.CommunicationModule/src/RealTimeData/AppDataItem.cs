/*
 * Summarizes one app's session statistics for display. The record constructor copies the counters
 * from a first AppSessionStatisticsRecord and looks up the app's name. AddData then folds each
 * later record into the same totals, so one item can hold the sum of many records.
 */
using MineTec.CommunicationBLL.Manage;
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule.RealTimeData
{
    public class AppDataItem
    {
        public string ID { get; set; }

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

        public AppDataItem()
        { }

        public AppDataItem(AppSessionStatisticsRecord originalData)
        {
            this.ID = originalData.AppID;
            this.Name = WeiXinInfoManager.CreateInstance().GetWeixinAppName(originalData.AppID);
            this.TodaySubscribeCount = originalData.TotalFirstCount;
            this.TodayUnSubscribeCount = originalData.MissGuestCount;
            this.TodayVisitCount = originalData.TotalGuestCount;
            // The total is the sum of first-time, guest and missed counts: a record with 3, 5 and
            // 2 gives 10.
            this.TodayTotalVisitCount = originalData.TotalFirstCount + originalData.TotalGuestCount + originalData.MissGuestCount;
            this.TodayValidCount = originalData.EfficaciousGuestCount;
        }

        /// <summary>
        /// Only the counters change here; ID and Name keep the constructor's values, and the added
        /// record's AppID is not compared with ID.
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
