/*
 * A storage-mapped per-user settings record keyed by UserID, holding display and notification
 * flags plus two text-encoded settings. The constructor turns most flags off but leaves
 * IsShowWaittingNotify and NotifyMyPhone on.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
namespace MineTec.CompanyModel
{
    [DbTableSet(DBCountInOneTable.Normal)]
    public class UserSettingInfo : TableTemplate
    {
        /// <summary>
        /// IsMiniMode is not assigned, so it starts at the bool default of false.
        /// </summary>
        public UserSettingInfo()
        {
            this.UserID = string.Empty;
            this.DisplayUserName = false;
            this.IsNewView = false;
            this.IsShowOnlineNotify = false;
            this.IsShowWaittingNotify = true;
            this.IsCombineSameNotify = false;
            // Holds six comma-separated values; the default has the fourth set to 0 and the rest
            // to 1, and the meaning of each position is not defined in this class.
            this.OtherUserStateFilterStr = "1,1,1,0,1,1";
            this.NotifyMyPhone = true;  
            this.NotifyMyPhoneIgnorePCOnline = false;
            // The time span is kept as text and not parsed here; the default has equal start and
            // end, 00:00 to 00:00.
            this.NotifyMyPhoneTimeSpanStr = "00:00-00:00";
        }

        [FieldAttribute(Name = "用户ID", Order = 1)]
        [PrimaryKey]
        public string UserID { get; set; }
        [FieldAttribute(Name = "显示客服名称", Order = 2)]
        public bool DisplayUserName { get; set; }

        [FieldAttribute(Name = "是否是mini模式启动", Order = 3)]
        public bool IsMiniMode { get; set; }

        [FieldAttribute(Name = "是否显示气泡模式", Order = 4)]
        public bool IsNewView { get; set; }
        [FieldAttribute(Name = "是否开启在线访客提醒", Order = 5)]
        public bool IsShowOnlineNotify { get; set; }
        [FieldAttribute(Name = "是否开启等待接待访客提醒", Order = 6)]
        public bool IsShowWaittingNotify { get; set; }
        [FieldAttribute(Name = "是否合并同类型提醒", Order = 7)]
        public bool IsCombineSameNotify { get; set; }
        [FieldAttribute(Name = "客服的筛选状态", Order = 8)]
        public string OtherUserStateFilterStr { set; get; }
        [FieldAttribute(Name = "是否开启移动端通知", Order = 9)]
        public bool NotifyMyPhone { set; get; }
        [FieldAttribute(Name = "手机通知忽略pc在线", Order = 10)]
        public bool NotifyMyPhoneIgnorePCOnline { get; set; }
        [FieldAttribute(Name = "接收通知的时间, 格式固定，如'09:20-23:09'", Order = 11)]
        public string NotifyMyPhoneTimeSpanStr { get; set; }

    }


}
