/*
 * Keeps named integer counters in one static dictionary shared by the whole process and lets
 * callers increment, decrement, read, compare, remove or clear them. Every method brackets its
 * dictionary access between LockManage.LockFlagEnter and LockManage.LockFlagExit on the same lock
 * object, releasing it in a finally block. A null or empty key makes every per-key method return
 * its default (0 or false) without taking the lock. Exceptions are passed to MyException.Record
 * and swallowed, so callers receive the default value instead of an error.
 */
using System;
using System.Collections.Generic;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 线程安全的计数器。
    /// </summary>
    public static class CounterUtil
    {
        #region Counter (线程安全的计数器相关方法)
        /// <summary>
        /// 锁对象
        /// </summary>
        static object LockCacheCounterContainer = new object();

        /// <summary>
        /// Maps each key to its current count. It is only read or written between the enter and
        /// exit calls on LockCacheCounterContainer.
        /// </summary>
        static Dictionary<string, int> CacheCounterContainer = new Dictionary<string, int>();

        /// <summary>
        /// 清空所有计数器。
        /// </summary>
        public static void ClearCounter()
        {
            // Afterwards every key counts as absent, so a later Add on any key starts again at 1.
            try
            {
                LockManage.LockFlagEnter(LockCacheCounterContainer);
                CacheCounterContainer.Clear();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(LockCacheCounterContainer);
            }
        }

        /// <summary>
        /// 计数器+1
        /// </summary>
        /// <param name="Key">键值</param>
        /// <returns>递增后的计数器数值</returns>
        public static int Add(string Key)
        {
            // This default of 0 is returned for a null or empty key, or when a recorded exception
            // interrupts the update.
            int ReturnValue = 0;

            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheCounterContainer);
                    // Reading, incrementing and storing all happen inside one locked region, so
                    // another caller of these methods cannot slip a change between the read and
                    // the write.
                    if (CacheCounterContainer.ContainsKey(Key))
                    {
                        ReturnValue = CacheCounterContainer[Key];
                        ReturnValue++;
                        CacheCounterContainer[Key] = ReturnValue;
                    }
                    else
                    {
                        // A key seen for the first time is created with 1. For example, Add("a")
                        // on an absent key returns 1, and a second call returns 2.
                        ReturnValue = 1;
                        CacheCounterContainer.Add(Key, ReturnValue);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheCounterContainer);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 计数器-1
        /// </summary>
        /// <param name="Key">键值</param>
        /// <returns>递减后的计数器数值</returns>
        public static int Reduce(string Key)
        {
            // If the key is missing, 0 is returned and no entry is created.
            int ReturnValue = 0;

            // 限制键大小必须大于0
            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheCounterContainer);
                    // Only existing keys are decremented, and nothing stops a value from going
                    // below zero. For example, a count of 1 becomes 0 and then -1 on successive
                    // calls.
                    if (CacheCounterContainer.ContainsKey(Key))
                    {
                        ReturnValue = CacheCounterContainer[Key];
                        ReturnValue--;
                        CacheCounterContainer[Key] = ReturnValue;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheCounterContainer);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 获取指定Key对应的计数器数值
        /// </summary>
        /// <param name="Key">键</param>
        /// <returns>对应的计数器数值</returns>
        public static int GetCount(string Key)
        {
            // GetCount returns 0 both for a missing key and for a stored zero. Use CheckCount when
            // that difference matters.
            int ReturnValue = 0;

            // 限制键大小必须大于0
            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheCounterContainer);
                    if (CacheCounterContainer.ContainsKey(Key))
                    {
                        ReturnValue = CacheCounterContainer[Key];
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheCounterContainer);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// 删除指定Key的计数器
        /// </summary>
        /// <param name="Key">键</param>
        public static void RemoveCount(string Key)
        {
            // 限制键大小必须大于0
            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheCounterContainer);
                    // After removal, the key behaves as new, so the next Add returns 1.
                    if (CacheCounterContainer.ContainsKey(Key))
                    {
                        CacheCounterContainer.Remove(Key);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheCounterContainer);
                }
            }
        }

        /// <summary>
        /// 判断指定Key的计数器数值是否等于指定值
        /// </summary>
        /// <param name="Key">键</param>
        /// <param name="Count">值</param>
        /// <returns>True：等于 False：不等于</returns>
        public static bool CheckCount(string Key, int Count)
        {
            // False is also returned for a null or empty key, and when an exception is recorded.
            bool ReturnValue = false;

            // 限制键大小必须大于0
            if (!string.IsNullOrEmpty(Key))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheCounterContainer);
                    // The key must exist for a match. So CheckCount(key, 0) is false for an absent
                    // key but true for a key whose stored value has been reduced to 0.
                    if (CacheCounterContainer.ContainsKey(Key) && CacheCounterContainer[Key] == Count)
                    {
                        ReturnValue = true;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheCounterContainer);
                }
            }

            return ReturnValue;
        }
        #endregion
    }
}
