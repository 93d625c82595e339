/*
 * Collects broadcast messages that arrive in company packs, and lets callers send new ones. After
 * Initialize subscribes to ShellBllGlobal.GotCompanyPack, each pack's message list is merged into
 * BroadcastList on a background task, skipping IDs already held. Only the newly added messages are
 * then raised through BroadcastEvent. GetBroadcastHistory filters the same list by AppID under the
 * same lock. Broadcast posts one encoded message to the company service and reports success as a
 * bool.
 */
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    public class BroadcastEventArgs : System.EventArgs
    {
        public List<BroadcastMessageInFo> BroadcastMsgs = new List<BroadcastMessageInFo>();
    }

    public class BroadcastManager
    {
        /// <summary>
        /// Created lazily on first access to Instance, and the same object is returned afterwards.
        /// </summary>
        static BroadcastManager _instance;
        public static BroadcastManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BroadcastManager();
                }
                return BroadcastManager._instance;
            }
        }
        public event EventHandler<BroadcastEventArgs> BroadcastEvent;

        /// <summary>
        /// Each call adds another subscription to GotCompanyPack, so calling it twice makes every
        /// pack be handled twice.
        /// </summary>
        public void Initialize()
        {
            ShellBllGlobal.GotCompanyPack += ShellBllGlobal_GotCompanyPack;

        }

        void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
        {
            dealBroadcastMsg(e.CompanyPackeModel.BroadcastMessageList);
        }

        /// <summary>
        /// The manager's own merge and history reads take _listLock before touching this list.
        /// </summary>
        public List<BroadcastMessageInFo> BroadcastList = new List<BroadcastMessageInFo>();
        private readonly object _listLock = new object();

        public bool Broadcast(BroadcastMessageInFo info)
        {
            // Returns true only when the result code is Ok; any other code is logged with the
            // returned message and gives false.
            var rst = CompanyServiceProxy.Instance.Post(@"/API/BroadcastMessageDataAPI/SendBroadcastMessage", info.ToEncode());
            if (rst.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                return true;
            }
            MyLog.Record("发送广播失败.", rst.Msg);
            return false;
        }

        private void dealBroadcastMsg(List<BroadcastMessageInFo> list)
        {
            Task.DoAsyncTask(() =>
            {
                var addedList = new List<BroadcastMessageInFo>();
                lock (_listLock)
                {
                    foreach (var item in list)
                    {
                        // Duplicates are judged by ID, so a message already held from an earlier
                        // pack is neither added again nor raised again.
                        if (!BroadcastList.Exists(n => n.ID == item.ID))
                        {
                            BroadcastList.Add(item);
                            addedList.Add(item);
                        }
                    }
                }
                // Raised outside the lock with a null sender, and raised even when no message was
                // new, in which case BroadcastMsgs is empty.
                if (BroadcastEvent != null)
                {
                    BroadcastEvent(null, new BroadcastEventArgs() { BroadcastMsgs = addedList });
                }
            }, null, "   加载中，请稍候...");
        }

        public List<BroadcastMessageInFo> GetBroadcastHistory(string appid)
        {
            lock (_listLock)
            {
                // FindAll builds a new list, so callers get a snapshot that later merges do not
                // change.
                return BroadcastList.FindAll(n => n.AppID == appid);
            }

        }
    }
}
