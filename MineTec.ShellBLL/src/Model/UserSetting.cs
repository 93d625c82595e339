/*
 * Holds a customer service user's personal preferences. Each property carries a Field attribute
 * that gives its label and Order, and the constructor sets the defaults a new user starts with.
 */
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 客服用户个人配置
    /// </summary>
    public class UserSetting
    {
        /// <summary>
        /// IsMiniMode and NotifyDayOfWeek are not set in the constructor, so they start as false
        /// and null.
        /// </summary>
        public UserSetting()
        {
            DisplayUserName = false;
            // The mini window's X and Y both start at -1, and its height starts at 620.
            LastX = -1;
            LastY = -1;
            LastHeight = 620;
            IsNewView = false;
            IsShowPublicRecentContact = false;
            IsShowOnlineNotify = false;
            IsShowWaittingNotify = true;
            IsCombineSameNotify = false;
            // Six comma-separated flags; the default turns off only the fourth.
            OtherUserStateFilterStr = "1,1,1,0,1,1";
            //默认图片窗口数据
            ImgViewerLaxtX = -1;
            // The image viewer likewise starts at -1 for X and Y, with a default size of 700 by
            // 480.
            ImgViewerLaxtY = -1;
            ImgViewerLaxtHeight = 480;
            ImgViewerLaxtWidth = 700;
            //手机通知相关
            MuteFishPool = false;
            NotifyMyPhone = true;
            NotifyMyPhoneIgnorePCOnline = false;
            // Follows the start-end form described on NotifyMyPhoneTimeSpanStr, with both ends set
            // to 00:00.
            NotifyMyPhoneTimeSpanStr = "00:00-00:00";
        }

        [Field(Name = "显示客服名称", Order = 1)]
        public bool DisplayUserName { get; set; }

        [Field(Name = "是否是mini模式启动", Order = 2)]
        public bool IsMiniMode { get; set; }

        [Field(Name = "mini版最后的位置X", Order = 3)]
        public int LastX { get; set; }

        [Field(Name = "mini版最后的位置Y", Order = 4)]
        public int LastY { get; set; }

        [Field(Name = "mini版最后长度", Order = 5)]
        public int LastHeight { get; set; }

        [Field(Name = "是否显示气泡模式", Order = 6)]
        public bool IsNewView { get; set; }

        [Field(Name = "是否显示公共联系人", Order = 7)]
        public bool IsShowPublicRecentContact { get; set; }

        [Field(Name = "是否开启在线访客提醒", Order = 8)]
        public bool IsShowOnlineNotify { get; set; }

        [Field(Name = "是否开启等待接待访客提醒", Order = 8)]
        public bool IsShowWaittingNotify { get; set; }

        [Field(Name = "是否开启在线访客提醒", Order = 8)]
        public bool IsCombineSameNotify { get; set; }

        [Field(Name = "客服的筛选状态", Order = 9)]
        public string OtherUserStateFilterStr { get; set; }

        [Field(Name = "图片查看器最后的X", Order = 10)]
        public int ImgViewerLaxtX { get; set; }

        [Field(Name = "图片查看器最后的Y", Order = 11)]
        public int ImgViewerLaxtY { get; set; }

        [Field(Name = "图片查看器最后的宽度", Order = 12)]
        public int ImgViewerLaxtWidth { get; set; }

        [Field(Name = "图片查看器最后的高度", Order = 13)]
        public int ImgViewerLaxtHeight { get; set; }

        [Field(Name = "是否静音", Order = 14)]
        public bool MuteFishPool { get; set; }

        [Field(Name = "是否开启移动端通知", Order = 15)]
        public bool NotifyMyPhone { get; set; }

        [Field(Name = "手机通知忽略pc在线", Order = 16)]
        public bool NotifyMyPhoneIgnorePCOnline { get; set; }

        [Field(Name = "接收通知的时间, 格式固定，如'09:20-23:09'", Order = 17)]
        public string NotifyMyPhoneTimeSpanStr { get; set; }

        /// <summary>
        /// No default is set, so this stays null until assigned; its label describes a
        /// seven-character day pattern.
        /// </summary>
        [Field(Name = "接收通知日起, 可以控制周几进行通知，如'1111100'", Order = 18)]
        public string NotifyDayOfWeek { get; set; }

    }
}
