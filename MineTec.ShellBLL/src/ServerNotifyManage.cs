/*
 * Holds pending update notices, one per model name, and hands them out once they are old enough.
 * Add keeps at most one pending notice per ModelName. Get returns and removes the notices whose
 * TickTime lies far enough in the past.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using WeldeRio.Utility;

namespace MineTec.ShellBLL
{
    /// <summary>
    /// 通知消息管理
    /// </summary>
    public static class ServerNotifyManage
    {
        /// <summary>
        /// Pending notices, unique by ModelName.
        /// </summary>
        private static List<UpdateInformParam> notifyList = new List<UpdateInformParam>();
        public static void Add(List<UpdateInformParam> list)
        {
            try
            {
                foreach (var item in list)
                {
                    // The first notice for a model wins. Later ones with the same ModelName are
                    // dropped until Get removes it.
                    if (!notifyList.Exists(n => n.ModelName == item.ModelName))
                    {
                        notifyList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public static List<UpdateInformParam> Get()
        {
            List<UpdateInformParam> ls = new List<UpdateInformParam>();
            try
            {
                foreach (var item in notifyList)
                {
                    DateTime oldtime = DateTime.MinValue;
                    // TickTime is read as ticks counted from DateTime.MinValue, the same scale as
                    // DateTime.Ticks, and compared with local DateTime.Now.
                    oldtime = oldtime.AddTicks(item.TickTime);
                    //标签特殊处理
                    if (item.ModelName == "GuestTagInFo" || item.ModelName == "GuestTagReportInFo")
                    {
                        // Tag notices are released after 3 seconds and all others after 60. A
                        // notice stamped 10 seconds ago is returned for GuestTagInFo but kept for
                        // any other model.
                        if ((DateTime.Now - oldtime).TotalSeconds > 3)
                        {
                            ls.Add(item);
                        }
                    }
                    else
                    {
                        if ((DateTime.Now - oldtime).TotalSeconds > 60)
                        {
                            ls.Add(item);
                        }
                    }

                }

                // Removal runs after the scan because changing a list during its foreach throws.
                foreach (var item in ls)
                {
                    notifyList.Remove(item);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

            return ls;
        }
    }
}
