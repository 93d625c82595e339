/*
 * Wraps the ASP.NET HttpRuntime.Cache with three kinds of entries: permanent ones that are put
 * back when they expire, temporary ones with sliding expiry, and time-limited ones with absolute
 * expiry. Beside the cache it keeps two static dictionaries shared by all callers. One holds when
 * each key was last initialized. The other holds an optional release deadline for permanent
 * entries; once it passes, GetCache drops the entry. Every Init method records the init time after
 * inserting, and the default removal callbacks clear these records again. Most errors go to
 * MyException.Record and are not rethrown, so callers see null, false or DateTime.MinValue
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 缓存容器管理类
    /// </summary>
    public class CacheContainerManage
    {
        /// <summary>
        /// 缓存过期回调方法委托
        /// </summary>
        public static CacheItemRemovedCallback DelegateCacheItemRemovedHandle = null;

        /// <summary>
        /// 缓存记录数据存储容器
        /// </summary>
        static Dictionary<string, DateTime> CacheInitTime = new Dictionary<string, DateTime>();

        #region 缓存数据操作

        /// <summary>
        /// 取得缓存中的数据
        /// </summary>
        public static T GetCache<T>(string Key) where T:class
        {
            // Stays null if the key is missing, is past its release deadline, holds a value that
            // cannot be cast to T, or anything throws.
            T CacheModel = null;
            try
            {
                // CheckReleaseTime returns false only when a deadline other than DateTime.MinValue
                // is recorded and has already passed; e.g. a deadline of 10:00 checked at 10:05
                // removes the entry, so the read below returns null.
                if (!CheckReleaseTime(Key))
                {
                    RemoveCache(Key);
                }
                // The indexer gives null for a missing key; a value of another type makes the cast
                // throw, and the catch turns that into a null result.
                CacheModel = (T)HttpRuntime.Cache[Key];
            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }
            return CacheModel;
        }

        /// <summary>
        /// 移除指定的缓存
        /// </summary>
        public static bool RemoveCache(string Key)
        {
            // True only when the key was present at the check; removing a missing key returns
            // false and leaves the time records untouched.
            bool IsSuccess = false;
            try
            {
                if (HttpRuntime.Cache.Get(Key) != null)
                {
                    // Cache.Remove also fires the entry's removal callback with reason Removed;
                    // the explicit clean-ups below clear the records even for entries whose custom
                    // callback clears nothing.
                    HttpRuntime.Cache.Remove(Key);
                    RemoveInitTime(Key);
                    RemoveReleaseTime(Key);
                    IsSuccess = true;

                }
            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }

            return IsSuccess;
        }

        /// <summary>
        /// 初始化缓存
        /// </summary>
        public static T InitCache<T>(string Key, T CacheModel)
        {
            try
            {
                // With no absolute or sliding expiry and High priority, the entry leaves the cache
                // only when it is removed, replaced or evicted under memory pressure, and
                // RefreshCache then decides what happens next.
                HttpRuntime.Cache.Insert(Key, CacheModel, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, new CacheItemRemovedCallback(RefreshCache));

                // Initializing the same key again overwrites its init time with DateTime.Now.
                RecordInitTime(Key);
                // Drops any release deadline left by an earlier three-argument call, so the new
                // value has no deadline.
                RemoveReleaseTime(Key);

            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }

            // Read back outside the try, so the result is whatever the cache holds under Key now;
            // if the insert failed, that is the earlier value, if any.
            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 初始化缓存
        /// </summary>
        public static T InitCache<T>(string Key, T CacheModel, DateTime ReleaseTime)
        {
            try
            {
                HttpRuntime.Cache.Insert(Key, CacheModel, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, new CacheItemRemovedCallback(RefreshCache));

                RecordInitTime(Key);
                // GetCache compares this deadline with DateTime.Now on each read; a deadline of
                // DateTime.MinValue is treated as no deadline.
                RecordReleaseTime(Key, ReleaseTime);
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }

            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 刷新缓存
        /// </summary>
        public static void RefreshCache(string Key, object CacheModel, CacheItemRemovedReason reason)
        {
            try
            {
                // Expired reinserts the same value through the two-argument InitCache, which
                // refreshes the init time and drops any release deadline, so the key stays cached.
                if (reason == CacheItemRemovedReason.Expired)
                {
                    InitCache<Object>(Key, CacheModel);
                }
                else if (reason == CacheItemRemovedReason.Removed)
                {
                    // For Removed, only the init time is cleared here. RemoveCache clears the
                    // release time itself, and on replacement the Init methods reset it.
                    RemoveInitTime(Key);
                    string CacheTypeName = CacheModel.GetType().Name;

                }
                else if (reason == CacheItemRemovedReason.Underused)
                {
                    // Underused means the cache evicted the entry to free memory; both records are
                    // cleared, so GetCacheTime then returns DateTime.MinValue for the key.
                    RemoveInitTime(Key);
                    RemoveReleaseTime(Key);
                }

            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

        }

        /// <summary>
        /// 记录缓存加载时间
        /// </summary>
        private static void RecordInitTime(string Key)
        {
            try
            {
                // Each access to CacheInitTime sits between LockManage.LockFlagEnter and
                // LockFlagExit on the dictionary itself, with the exit in finally so it runs even
                // when the body throws.
                LockManage.LockFlagEnter(CacheInitTime);

                // Overwrites an existing key rather than adding it again, which Dictionary.Add
                // would reject with an exception.
                if (CacheInitTime.ContainsKey(Key))
                {
                    CacheInitTime[Key] = System.DateTime.Now;
                }
                else
                {
                    CacheInitTime.Add(Key, System.DateTime.Now);
                }
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheInitTime);
            }
        }

        /// <summary>
        /// 删除缓存加载时间
        /// </summary>
        public static void RemoveInitTime(string Key)
        {
            try
            {
                LockManage.LockFlagEnter(CacheInitTime);
                // Unknown keys are ignored, so a second call for the same key does nothing.
                if (CacheInitTime.ContainsKey(Key))
                {
                    CacheInitTime.Remove(Key);
                }
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheInitTime);
            }

        }

        /// <summary>
        /// 获取缓存加载时间
        /// </summary>
        public static DateTime GetCacheTime(string Key)
        {
            // DateTime.MinValue is the answer for a key with no record, and also after an error.
            DateTime ReturnDateTime = DateTime.MinValue;
            try
            {
                LockManage.LockFlagEnter(CacheInitTime);
                if (CacheInitTime.ContainsKey(Key))
                {
                    ReturnDateTime = CacheInitTime[Key];
                }
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheInitTime);
            }

            return ReturnDateTime;
        }

        #region 缓存生命周期控制

        /// <summary>
        /// 缓存生命周期存储容器
        /// </summary>
        static Dictionary<string, DateTime> CacheReleaseTime = new Dictionary<string, DateTime>();

        /// <summary>
        /// 记录缓存的生命周期，当记录生命周期后，达到该时间时必须清除缓存
        /// </summary>
        static void RecordReleaseTime(string Key, DateTime ReleaseTime)
        {
            try
            {
                // CacheReleaseTime serves as its own LockManage flag, separate from the one used
                // for CacheInitTime.
                LockManage.LockFlagEnter(CacheReleaseTime);

                if (CacheReleaseTime.ContainsKey(Key))
                {
                    CacheReleaseTime[Key] = ReleaseTime;
                }
                else
                {
                    CacheReleaseTime.Add(Key, ReleaseTime);
                }
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheReleaseTime);
            }
        }

        /// <summary>
        /// 根据Key移除缓存的生命周期（生命周期的意识是，在生命周期内可视数据稳定，不受缓存过期或其他因素影响）
        /// </summary>
        static void RemoveReleaseTime(string Key)
        {
            try
            {
                LockManage.LockFlagEnter(CacheReleaseTime);
                if (CacheReleaseTime.ContainsKey(Key))
                {
                    CacheReleaseTime.Remove(Key);
                }
            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheReleaseTime);
            }

        }

        /// <summary>
        /// 检查缓存的生命周期是否已结束，当生命周期结束时，必须清除缓存
        /// </summary>
        static bool CheckReleaseTime(string Key)
        {
            // Defaults to true, meaning the entry may be kept; no deadline, a MinValue deadline, a
            // future deadline or an error all leave it true.
            bool ReturnFlag = true;
            try
            {
                LockManage.LockFlagEnter(CacheReleaseTime);
                // Only a deadline strictly earlier than now ends the entry; a deadline equal to
                // now still passes.
                if (CacheReleaseTime.ContainsKey(Key) && CacheReleaseTime[Key] != DateTime.MinValue && CacheReleaseTime[Key] < DateTime.Now)
                {
                    ReturnFlag = false;
                }
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheReleaseTime);
            }

            return ReturnFlag;
        }
        #endregion
        #endregion

        #region 临时缓存数据的操作

        /// <summary>
        /// 临时缓存采用滑动过期时间（NoAbsoluteExpiration），在到期之前可随意访问
        /// </summary>
        public static T InitTempCache<T>(string Key, T CacheModel, double TempTime)
        {
            try
            {
                // A non-positive duration becomes one minute: 0 or -3 gives a one-minute window,
                // while 2.5 gives two and a half minutes.
                if (TempTime <= 0)
                {
                    TempTime = 1;
                }
                // With sliding expiry, each read of the key restarts the TempTime window. Normal
                // priority makes the entry a likelier target for eviction than the High-priority
                // permanent entries.
                HttpRuntime.Cache.Insert(Key, CacheModel, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(TempTime), CacheItemPriority.Normal, new CacheItemRemovedCallback(RefreshTempCache));
                // Temporary entries record no release deadline, so CheckReleaseTime affects one
                // only if a deadline was recorded earlier under the same key.
                RecordInitTime(Key);

            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }

            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 临时缓存采用滑动过期时间（NoAbsoluteExpiration），在到期之前可随意访问，注册缓存到期回调函数
        /// </summary>
        public static T InitTempCache<T>(string Key, T CacheModel, double TempTime, CacheItemRemovedCallback RemoveCallback)
        {
            try
            {

                if (TempTime <= 0)
                {
                    TempTime = 1;
                }

                // A custom callback takes the place of RefreshTempCache. The init time is then
                // cleared only by that callback or by RemoveCache, and
                // DelegateCacheItemRemovedHandle is not called.
                if (RemoveCallback != null)
                {
                    HttpRuntime.Cache.Insert(Key, CacheModel, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(TempTime), CacheItemPriority.Normal, new CacheItemRemovedCallback(RemoveCallback));
                }
                else
                {
                    HttpRuntime.Cache.Insert(Key, CacheModel, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(TempTime), CacheItemPriority.Normal, new CacheItemRemovedCallback(RefreshTempCache));
                }

                RecordInitTime(Key);
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }

            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 刷新临时缓存的默认操作
        /// </summary>
        public static void RefreshTempCache(string Key, object CacheModel, CacheItemRemovedReason reason)
        {

            // Runs for every removal reason, including expiry, explicit removal and replacement by
            // Insert, then passes the same arguments to the shared DelegateCacheItemRemovedHandle
            // when one is assigned.
            CacheContainerManage.RemoveInitTime(Key);
            if(DelegateCacheItemRemovedHandle!=null)
            {
                DelegateCacheItemRemovedHandle(Key, CacheModel, reason);
            }
        }

        #endregion

        #region 限时缓存数据的操作

        /// <summary>
        /// 限制缓存到期时间后被清空
        /// </summary>
        public static T InitTimeLimitCache<T>(string Key, T CacheModel, double TempTime)
        {
            try
            {
                if (TempTime <= 0)
                {
                    TempTime = 1;
                }
                // Absolute expiry at DateTime.Now plus TempTime minutes, with no sliding part:
                // stored at 10:00 with TempTime 5, the entry is removed at 10:05 however often it
                // is read.
                HttpRuntime.Cache.Insert(Key, CacheModel, null, System.DateTime.Now.AddMinutes(TempTime), TimeSpan.Zero, CacheItemPriority.Normal, new CacheItemRemovedCallback(RefreshTimeLimitCache));
                RecordInitTime(Key);

            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }

            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 限制缓存到期时间后被清空，注册缓存到期回调函数
        /// </summary>
        public static T InitTimeLimitCache<T>(string Key, T CacheModel, double TempTime, CacheItemRemovedCallback RemoveCallback)
        {
            try
            {

                if (TempTime <= 0)
                {
                    TempTime = 1;
                }

                // As in InitTempCache, a custom callback takes the place of both
                // RefreshTimeLimitCache and the shared delegate.
                if (RemoveCallback != null)
                {
                    HttpRuntime.Cache.Insert(Key, CacheModel, null, System.DateTime.Now.AddMinutes(TempTime), TimeSpan.Zero, CacheItemPriority.Normal, new CacheItemRemovedCallback(RemoveCallback));
                }
                else
                {
                    HttpRuntime.Cache.Insert(Key, CacheModel, null, System.DateTime.Now.AddMinutes(TempTime), TimeSpan.Zero, CacheItemPriority.Normal, new CacheItemRemovedCallback(RefreshTimeLimitCache));
                }

                RecordInitTime(Key);
            }
            catch (System.Exception e)
            {

                MyException.Record(e);
            }

            return (T)HttpRuntime.Cache[Key];
        }

        /// <summary>
        /// 刷新限时缓存的默认操作
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="CacheModel"></param>
        /// <param name="reason"></param>
        public static void RefreshTimeLimitCache(string Key, object CacheModel, CacheItemRemovedReason reason)
        {
            // Like RefreshTempCache, this clears the init time for any reason and forwards to
            // DelegateCacheItemRemovedHandle if it is set.
            CacheContainerManage.RemoveInitTime(Key);
            if (DelegateCacheItemRemovedHandle != null)
            {
                DelegateCacheItemRemovedHandle(Key, CacheModel, reason);
            }
        }

        #endregion


    }
}
