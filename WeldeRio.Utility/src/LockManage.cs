/*
 * Provides named and object-based locks built on Monitor. The string overloads map a key to a
 * shared object kept in HttpRuntime.Cache, created on first use and never expiring, so every
 * caller in the application that passes the same key locks the same object; the object overloads
 * lock whatever instance the caller supplies. Enter and Exit must be paired on the same thread,
 * because Monitor tracks ownership per thread. Except in the object overload of LockFlagTryEnter,
 * errors are passed to MyException.Record rather than thrown, and a null lock object makes a call
 * do nothing or, for LockFlagTryEnter, return true.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Threading;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 说明：描   述： 系统缓存管理器
    /// </summary>
    public class LockManage
    {
        #region 获取锁定对象

        /// <summary>
        /// 说明：方法 名称：GetLockObject
        /// 参数： <key>键</key>
        /// 返回值：object：指定的缓存的值找不到时为 null
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private static object GetLockObject(string Key)
        {
            object GetLockObject = null;
            // A null or empty key returns null, which the callers treat as having no lock.
            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    string CacheKey = Key;
                    // Keys that do not start with "lock" in any case get a "Lock" prefix, so
                    // "Order" and "LockOrder" share one object, while a key already starting with
                    // "lock" is used unchanged.
                    if (!Key.ToLower().StartsWith("lock"))
                    {
                        CacheKey = "Lock" + Key;
                    }
                    GetLockObject = HttpRuntime.Cache[CacheKey];
                    if (GetLockObject == null)
                    {
                        // Cache.Add does not replace an existing entry, so when two threads race
                        // here the second add leaves the first object in place, and reading the
                        // cache again makes both return that stored object. No expiration and
                        // NotRemovable priority keep the object from being scavenged, so a key
                        // keeps mapping to the same lock.
                        HttpRuntime.Cache.Add(CacheKey, new object(), null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
                        GetLockObject = HttpRuntime.Cache[CacheKey];
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, Key);
                }
            }
            return GetLockObject;
        }

        #endregion

        #region 锁定操作

        /// <summary>
        /// 说明：方法 名称：LockFlagEnter
        /// 参数： <Key>锁定键</Key>
        /// </summary>
        /// <param name="Key"></param>
        public static void LockFlagEnter(string Key)
        {
            try
            {
                object Lock = GetLockObject(Key);
                if (Lock != null)
                {
                    // Blocks until the lock is free. Monitor is reentrant, so each Enter by a
                    // thread needs a matching LockFlagExit on that same thread.
                    Monitor.Enter(Lock);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Key);
            }
        }

        /// <summary>
        /// 说明：方法 名称：LockFlagExit
        /// 参数： <Key>解锁键</Key>
        /// </summary>
        /// <param name="Key"></param>
        public static void LockFlagExit(string Key)
        {
            try
            {
                object Lock = GetLockObject(Key);
                if (Lock != null)
                {
                    // Exiting from a thread that does not own the lock throws
                    // SynchronizationLockException, which is recorded rather than rethrown.
                    Monitor.Exit(Lock);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Key);
            }
        }

        /// <summary>
        /// 说明：方法 名称：LockFlagTryEnter
        /// 参数： <Key>锁定键</Key>
        /// 参数： <Time>锁定时限</Time>
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static bool LockFlagTryEnter(string Key, int Time = 60000)
        {
            bool LockFlagTryEnter = false;
            try
            {
                object Lock = GetLockObject(Key);
                if (Lock != null)
                {
                    // Waits up to Time milliseconds (default 60000) and, if the lock was taken,
                    // releases it at once. The call therefore only waits for the key to be free
                    // and does not hold it afterwards.
                    LockFlagTryEnter = Monitor.TryEnter(Lock, Time);
                    if (LockFlagTryEnter)
                    {
                        Monitor.Exit(Lock);
                    }
                }
                else
                {
                    // No lock object (null or empty key) counts as free; an exception leaves the
                    // result false.
                    LockFlagTryEnter = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Key);
            }
            return LockFlagTryEnter;
        }

        /// <summary>
        /// 说明：方法 名称：LockFlagTryEnter
        /// 参数： <LockEntity>锁定实例</LockEntity> object
        /// 参数： <Time>锁定时限</Time>
        /// </summary>
        /// <param name="LockEntity"></param>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static bool LockFlagTryEnter(object LockEntity, int Time = 60000)
        {
            // Unlike the key overload, a successful TryEnter here keeps the lock, so the caller
            // must later call LockFlagExit(object). There is no try/catch, so a negative Time
            // other than -1 throws.
            if (LockEntity == null)
            {
                return true;
            }
            else
            {
                return Monitor.TryEnter(LockEntity, Time);
            }
        }

        /// <summary>
        /// 说明：方法 名称：LockFlagEnter
        /// 参数： <LockEntity>锁定参数</LockEntity>
        /// </summary>
        /// <param name="LockEntity"></param>
        public static void LockFlagEnter(object LockEntity)
        {
            try
            {
                if (LockEntity != null)
                {
                    // Blocks until the supplied object is free; null is ignored.
                    Monitor.Enter(LockEntity);
                }
            }
            catch (Exception ex)
            {
                if (LockEntity != null)
                {
                    // The object's ToString() is added to the message so the record shows which
                    // lock failed.
                    MyException.Record(ex, "锁定了别人的锁" + LockEntity.ToString());
                }
                else
                {
                    MyException.Record(ex);
                }
            }
        }

        /// <summary>
        /// 说明：方法 名称：LockFlagExit
        /// 参数： <LockEntity>解锁实体</LockEntity>
        /// </summary>
        /// <param name="LockEntity"></param>
        public static void LockFlagExit(object LockEntity)
        {
            try
            {
                if (LockEntity != null)
                {
                    // Must run on the thread that entered; otherwise the
                    // SynchronizationLockException is recorded with the object's ToString().
                    Monitor.Exit(LockEntity);
                }
            }
            catch (Exception ex)
            {
                if (LockEntity != null)
                {
                    MyException.Record(ex, "释放了别人的锁" + LockEntity.ToString());
                }
                else
                {
                    MyException.Record(ex);
                }
            }
        }

        #endregion
    }
}
