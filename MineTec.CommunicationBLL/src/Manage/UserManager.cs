/*
 * Keeps the contact list's online state in step with presence updates pushed through
 * ShellBllGlobal.GotCompanyPack. Initialize must run first: it builds one ContactGroupInfo per
 * friend, all marked offline, and then subscribes to the pack event. Each pack's users are merged
 * into the static OnlineUserList, keyed by user ID plus app name, so one person can hold several
 * device entries. Each affected contact's state is then recomputed from all of that person's
 * entries, the contact list is re-sorted, and UserStateChanged is raised with the contacts that
 * were touched.
 */
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    public class UserStateChangedArg : EventArgs
    {
        /// <summary>
        /// Holds the contacts whose state was recomputed while one pack was handled.
        /// </summary>
        [Obsolete]
        public List<ContactGroupInfo> GroupList = new List<ContactGroupInfo>();
    }

    public class UserManager
    {
        private static UserManager _instance = null;

        /// <summary>
        /// Creates the single shared instance on first access and returns that same instance
        /// afterwards.
        /// </summary>
        public static UserManager Instance {
            get {
                if (_instance == null)
                {
                    _instance = new UserManager();
                }
                return _instance;
            }
        }
        /// <summary>
        /// 用户在线状态改变 已过时 请使用 LocalCache API 模式 只能获取本地缓存的好友信息
        /// </summary>
        [Obsolete]
        public event EventHandler<UserStateChangedArg> UserStateChanged;
        /// <summary>
        /// Makes Initialize run only once, so friends are not added twice and the handler is not
        /// subscribed twice.
        /// </summary>
        bool _isInitialized = false;
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            if (this._isInitialized)
            {
                return;
            }
            this._isInitialized = true;
            // The groups are built before the handler is subscribed, so every pack handled
            // afterwards finds each friend in GroupList.
            GetUserList();

            ShellBllGlobal.GotCompanyPack += ShellBllGlobal_GotCompanyPack;
        }

        private void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            dealUsersState(e.CompanyPackeModel.UserList);
        }

        private void dealUsersState(List<CacheUserParam> userList)
        {
            UserStateChangedArg arg = new UserStateChangedArg();
            foreach (var item in userList)
            {
                #region 改变OnlineUserList
                try
                {
                    // The lock is taken and released once per user, and only around the
                    // OnlineUserList changes. The GroupList update below runs outside it.
                    LockManage.LockFlagEnter(OnlineUserList);

                    // Any of these six offline statuses removes every entry for that user on that
                    // app. All other statuses count as online.
                    if (item.UserOnlineStatus == UserOnlineStatusOption.OffLine || item.UserOnlineStatus == UserOnlineStatusOption.ForceOffLine || item.UserOnlineStatus == UserOnlineStatusOption.Logout
                            || item.UserOnlineStatus == UserOnlineStatusOption.AutoOffLine || item.UserOnlineStatus == UserOnlineStatusOption.ForceOffLine || item.UserOnlineStatus == UserOnlineStatusOption.AdminForceOffLine)  //如果离线从缓存列表里删除
                    {
                        if (OnlineUserList.Exists(n => n.UserID == item.UserID && n.AppName == item.AppName))
                        {
                            OnlineUserList.RemoveAll(n => n.UserID == item.UserID && n.AppName == item.AppName);
                        }
                    }
                    else //如果上线
                    {
                        // The signed-in user's own entries are never stored, so that user never
                        // appears online here.
                        if (item.UserID != ShellBllGlobal.User.UserID)
                        {
                            if (!OnlineUserList.Exists(n => n.UserID == item.UserID && n.AppName == item.AppName))
                            {
                                OnlineUserList.Add(item);
                            }
                            else
                            {
                                // An existing entry for the same user and app is replaced by the
                                // newer object, so its status and times are current.
                                int index = OnlineUserList.FindIndex(n => n.UserID == item.UserID && n.AppName == item.AppName);
                                OnlineUserList[index] = item;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(OnlineUserList);
                }
                #endregion

                // Only users in the friend list update a contact. Any other user changes
                // OnlineUserList alone.
                if (GroupList.Exists(n => n.ID == item.UserID))
                {
                    ContactGroupInfo group = GroupList.Find(n => n.ID == item.UserID);

                    group.User = item;

                    // TickTime is counted from DateTime's zero value, so 10,000,000 ticks gives
                    // one second after DateTime.MinValue.
                    group.LastStateChangeTime = new DateTime().AddTicks(item.TickTime);

                    string deviceName = string.Empty;

                    // The state comes from all of the person's entries in OnlineUserList, not from
                    // this item alone. A phone going offline therefore leaves the contact online
                    // if a PC entry remains.
                    UserOnlineStatusOption state = GetUserOnlineState(item.UserID, out deviceName);
                    group.DeviceName = deviceName;
                    // The GroupState numbers set the sort order: 0 is PC, 1 is Android, 2 is Apple
                    // and 3 is offline.
                    if (state == UserOnlineStatusOption.OnLine)
                    {
                        group.GroupState = 0;
                        arg.GroupList.Add(group);
                    }
                    else if (state == UserOnlineStatusOption.OnLine)
                    {
                        group.GroupState = 1;
                        arg.GroupList.Add(group);
                    }
                    else if (state == UserOnlineStatusOption.OnLine)
                    {
                        group.GroupState = 2;
                        arg.GroupList.Add(group);
                    }
                    else if (state == UserOnlineStatusOption.OffLine)
                    {
                        group.GroupState = 3;
                        arg.GroupList.Add(group);
                    }
                }

            }

            if (arg.GroupList.Count > 0)
            {
                // Sorts the whole contact list in place, ascending by GroupState and then by the
                // user's OnlineTime, earliest first. Equal values compare as 0, and List.Sort is
                // not stable, so tied contacts may change places.
                GroupList.Sort(delegate (ContactGroupInfo x, ContactGroupInfo y)
                {
                    if (x.GroupState != y.GroupState)
                        return x.GroupState >= y.GroupState ? 1 : -1;
                    else
                    {
                        if (x.User.OnlineTime == y.User.OnlineTime)
                        {
                            return 0;
                        }

                        return x.User.OnlineTime >= y.User.OnlineTime ? 1 : -1;
                    }
                });

                if (this.UserStateChanged != null && arg.GroupList.Count > 0)
                {
                    this.UserStateChanged(this, arg);
                }
            }
        }
        /// <summary>
        /// 获取用户在线状态 账号在线状态，设备名称
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserOnlineStatusOption GetUserOnlineState(string userID, out string deviceName)
        {
            deviceName = "pc";
            if (OnlineUserList.Exists(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine))  //在线优先
            {
                List<CacheUserParam> list = OnlineUserList.FindAll(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine);
                if (list.Exists(n => n.AppName == AppNameOption.Desktop))
                {
                    deviceName = "pc";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.IOS))
                {
                    deviceName = "apple";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.Android))
                {
                    deviceName = "android";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.WeiXinWeb))
                {
                    deviceName = "weixin";
                }
                return UserOnlineStatusOption.OnLine;
            }
            else if (OnlineUserList.Exists(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine))
            {
                List<CacheUserParam> list = OnlineUserList.FindAll(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine);
                if (list.Exists(n => n.AppName == AppNameOption.Desktop))
                {
                    deviceName = "pc";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.IOS))
                {
                    deviceName = "apple";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.Android))
                {
                    deviceName = "android";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.WeiXinWeb))
                {
                    deviceName = "weixin";
                }
                return UserOnlineStatusOption.OnLine;
            }
            else if (OnlineUserList.Exists(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine))
            {
                List<CacheUserParam> list = OnlineUserList.FindAll(n => n.UserID == userID && n.UserOnlineStatus == UserOnlineStatusOption.OnLine);
                if (list.Exists(n => n.AppName == AppNameOption.Desktop))
                {
                    deviceName = "pc";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.IOS))
                {
                    deviceName = "apple";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.Android))
                {
                    deviceName = "android";
                }
                else if (list.Exists(n => n.AppName == AppNameOption.WeiXinWeb))
                {
                    deviceName = "weixin";
                }
                return UserOnlineStatusOption.OnLine;
            }
            else
            {
                return UserOnlineStatusOption.OffLine;
            }
        }

        /// <summary>
        /// Shared by all instances. Each entry is identified by UserID plus AppName.
        /// </summary>
        public static List<CacheUserParam> OnlineUserList = new List<CacheUserParam>();

        /// <summary>
        /// Holds one entry per friend. Initialize builds it, and each pack reorders it in place.
        /// </summary>
        public List<ContactGroupInfo> GroupList = new List<ContactGroupInfo>();

        private void GetUserList()
        {
            if (ShellBllGlobal.UserFriendList != null)
            {
                for (int i = 0; i < ShellBllGlobal.UserFriendList.Count; i++)
                {
                    // Each new contact starts at GroupState 3, offline, until a pack reports on
                    // it.
                    ContactGroupInfo group = new ContactGroupInfo(ShellBllGlobal.UserFriendList[i].UserID)
                    {
                        ID = ShellBllGlobal.UserFriendList[i].UserID,
                        Name = ShellBllGlobal.UserFriendList[i].UserName,
                        GroupState = 3
                    };

                    GroupList.Add(group);
                }
            }
        }


        /// <summary>
        /// Built once and reused afterwards. While it is still empty, it is built again on every
        /// call.
        /// </summary>
        string _userFriendIDs = string.Empty;

        /// <summary>
        /// 获取好友逗号拼接
        /// </summary>
        /// <returns></returns>
        public string GetFriendsIDStr()
        {
            // Each ID is followed by a comma, so friends a and b give "a,b,".
            if (string.IsNullOrEmpty(this._userFriendIDs))
            {
                foreach (var item in ShellBllGlobal.UserFriendList)
                {
                    this._userFriendIDs += item.UserID + ",";
                }
            }
            return this._userFriendIDs;
        }

        /// <summary>
        /// 是不是好友
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsMyFriend(string userID)
        {
            string s = GetFriendsIDStr();
            // Tests whether the ID occurs as a whole comma-delimited entry in the joined string;
            // an empty ID (a visitor that no agent has served) counts, as it always did.
            return userID == string.Empty || ("," + s).Contains("," + userID + ",");
        }
    }
}
