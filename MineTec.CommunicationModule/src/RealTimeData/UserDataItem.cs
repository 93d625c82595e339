/*
 * Holds one agent's daily reception statistics for display. It copies every counter from a session
 * statistics record and adds the agent's display name and two derived averages. The name is looked
 * up once, at construction. Update replaces only the copied counters and averages, so one instance
 * can be reused as new records for that agent arrive.
 */
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;

namespace MineTec.CommunicationModule.RealTimeData
{
    public class UserDataItem : UserSessionStatisticsRecord
    {
        [WeldeRio.Utility.Field(Name = "", Order = 99)]
        public string Name { get; set; }
        [WeldeRio.Utility.Field(Name = "", Order = 98)]
        public long AverageRespondTime { get; set; }
        [WeldeRio.Utility.Field(Name = "", Order = 97)]
        public long AverageFirstRespondTime { get; set; }
        public UserDataItem()
        {

        }
        /// <summary>
        /// Looks up the agent name from the record's UserID; when the lookup returns null, a fixed
        /// placeholder name is shown instead.
        /// </summary>
        public UserDataItem(UserSessionStatisticsRecord originalData)
        {
            var user = ShellBllGlobal.GetUserInfoByUserID(originalData.UserID);
            this.Name = user == null ? "未知客服" : user.UserName;
            this.setData(originalData);
        }
        /// <summary>
        /// Keeps the name chosen at construction; only the statistics are replaced.
        /// </summary>
        public void Update(UserSessionStatisticsRecord originalData)
        {
            this.setData(originalData);
        }
        private void setData(UserSessionStatisticsRecord originalData)
        {
            this.UserID = originalData.UserID;
            this.Day = originalData.Day;
            this.EndReceptionCount = originalData.EndReceptionCount;
            this.EfficaciousCount = originalData.EfficaciousCount;
            this.PhoneCount = originalData.PhoneCount;
            this.MissCount = originalData.MissCount;
            this.NoAnswerCount = originalData.NoAnswerCount;
            this.OnlyAccessCount = originalData.OnlyAccessCount;
            this.GuestCloseCount = originalData.GuestCloseCount;
            this.UserCloseCount = originalData.UserCloseCount;
            this.InviteCount = originalData.InviteCount;
            this.BackCount = originalData.BackCount;
            this.TransferCount = originalData.TransferCount;
            this.AutoAllotCount = originalData.AutoAllotCount;
            this.ReceptionCount = originalData.ReceptionCount;
            this.TotalGrade = originalData.TotalGrade;
            this.TotalFirstCount = originalData.TotalFirstCount;
            this.TotalGuestCount = originalData.TotalGuestCount;
            this.TotalResponseTime = originalData.TotalResponseTime;
            this.TotalResponseCount = originalData.TotalResponseCount;
            this.SendMessageCount = originalData.SendMessageCount;
            this.ReceiveMessageCount = originalData.ReceiveMessageCount;
            this.FirstResponseTime = originalData.FirstResponseTime;
            this.FirstResponseCount = originalData.FirstResponseCount;

            // Each average is a total time divided by its count: TotalResponseTime 900 over
            // TotalResponseCount 3 gives 300. The zero checks prevent division by zero; when a
            // count is zero, its average is set to 0.
            if (originalData.TotalResponseCount != 0)
            {
                this.AverageRespondTime = (long)(originalData.TotalResponseTime / originalData.TotalResponseCount);
            }
            else
            {
                this.AverageRespondTime = 0;
            }
            if (originalData.FirstResponseCount != 0)
            {
                this.AverageFirstRespondTime = (long)(originalData.FirstResponseTime / originalData.FirstResponseCount);
            }
            else
            {
                this.AverageFirstRespondTime = 0;
            }
        }
    }
}
