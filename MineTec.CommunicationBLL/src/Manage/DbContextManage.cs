/*
 * Returns one WeiXinDbContext per company ID, building it on the first request and caching it in a
 * static dictionary shared by all callers. Each lookup runs between LockManage.LockFlagEnter and
 * LockFlagExit on a single lock object, and failures are recorded rather than thrown.
 */
using MineTec.CommunicationBLL.DbContext;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 数据库连接管理类
    /// </summary>
    public class DbContextManage
    {
        /// <summary>
        /// Lock object passed to LockManage around every access to CacheWeiXinDbContext.
        /// </summary>
        private static object LockCacheWeiXinDbContext = new Object();
        private static Dictionary<string, MineTec.CommunicationBLL.DbContext.WeiXinDbContext> CacheWeiXinDbContext = new Dictionary<string, MineTec.CommunicationBLL.DbContext.WeiXinDbContext>();

        /// <summary>
        /// 获取WeiXinDbContext
        /// </summary>
        /// <param name="CompanyID">企业ID</param>
        /// <returns>WeiXinDbContext</returns>
        public static MineTec.CommunicationBLL.DbContext.WeiXinDbContext GetWeiXinDbContext(string CompanyID)
        {
            MineTec.CommunicationBLL.DbContext.WeiXinDbContext context = null;
            try
            {
                LockManage.LockFlagEnter(LockCacheWeiXinDbContext);

                string key = CompanyID;
                if (CacheWeiXinDbContext == null)
                {
                    CacheWeiXinDbContext = new Dictionary<string, MineTec.CommunicationBLL.DbContext.WeiXinDbContext>();
                }
                // A context is constructed only for a key not yet cached, so later calls with the
                // same ID receive the same instance.
                if (!CacheWeiXinDbContext.ContainsKey(key))
                {
                    context = new MineTec.CommunicationBLL.DbContext.WeiXinDbContext(CompanyID);
                    CacheWeiXinDbContext.Add(key, context);
                }
                else
                {
                    context = CacheWeiXinDbContext[key];
                }
            }
            catch (Exception ex)
            {
                // The exception is only recorded. For example, a null CompanyID makes ContainsKey
                // throw, and the caller gets null.
                MyException.Record(ex);
            }
            finally
            {
                // Runs even after an exception, so a failed lookup still calls LockFlagExit.
                LockManage.LockFlagExit(LockCacheWeiXinDbContext);
            }
            return context;
        }
    }
}
