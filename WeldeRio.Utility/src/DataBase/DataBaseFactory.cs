/*
 * Keeps a shared list of IDataBase instances in the cache container and runs one background
 * thread. Every TaskSleep seconds, that thread calls RunHandlerTask on each instance whose
 * DataBaseStatus is true. AddDataBase registers an instance and then calls Open, which starts the
 * thread only while AutoHandlerTaskStatus is false. Stop calls SaveChanges on each live instance
 * and clears that flag, so the loop ends after its current pass and sleep. FindDataBase looks an
 * instance up by key in the same list. Exceptions are handed to MyException.Record rather than
 * rethrown, so callers see only false or null results.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库操作工厂
    /// </summary>
    public static class DataBaseFactory
    {
        /// <summary>
        /// 自动处理数据库（提交事物缓存）状态
        /// </summary>
        public static bool AutoHandlerTaskStatus { get; private set; }

        /// <summary>
        /// 是否正在执行任务
        /// </summary>
        public static bool RunTaskStatus { get; private set; }

        /// <summary>
        /// 线程监控锁
        /// </summary>
        private static object LockAutoHandlerTask = new object();

        /// <summary>
        /// 数据库监控线程
        /// </summary>
        private static Thread AutoHandlerTaskThread = null;

        /// <summary>
        /// 获取缓存中的数据
        /// </summary>
        private static List<IDataBase> GetCacheData()
        {
            // Starts as an empty list, so if a cache call throws, the caller gets a fresh empty
            // list that the cache does not hold rather than null.
            List<IDataBase> list = new List<IDataBase>();
            string DataBaseListKey = "CacheFactoryDataBaseList";
            try
            {
                // The lookup and the first-time InitCache are bracketed by LockFlagEnter and
                // LockFlagExit on the fixed key. The exit sits in finally, so it runs even when a
                // cache call throws.
                LockManage.LockFlagEnter(DataBaseListKey);
                list = CacheContainerManage.GetCache<List<IDataBase>>(DataBaseListKey);
                if (null == list)
                {
                    list = new List<IDataBase>();
                    // The value returned by InitCache is kept instead of the local list, so
                    // callers work on the instance the cache returns.
                    list = CacheContainerManage.InitCache(DataBaseListKey, list);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(DataBaseListKey);
            }
            return list;
        }

        /// <summary>
        /// 添加数据库操作到任务缓存中
        /// </summary>
        /// <param name="Db">数据库操作类</param>
        internal static void AddDataBase(IDataBase Db)
        {
            if (null != Db)
            {
                List<IDataBase> list = GetCacheData();
                if (null != list)
                {
                    try
                    {
                        // The flag is taken on the list instance itself, so Contains and Add run
                        // as one step. A Db that is already present is skipped, and Open is not
                        // called for it.
                        LockManage.LockFlagEnter(list);
                        if (!list.Contains(Db))
                        {
                            list.Add(Db);
                            // Only a newly added entry triggers Open. The first registration
                            // starts the background thread, and later ones find
                            // AutoHandlerTaskStatus already true.
                            Open();
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(list);
                    }
                }
            }
        }

        /// <summary>
        /// 启动数据库操作
        /// </summary>
        /// <returns>true：表示数据库操作成功 false：表示数据库操作异常</returns>
        public static bool Open()
        {
            bool open = false;
            try
            {
                LockManage.LockFlagEnter(LockAutoHandlerTask);
                // A thread is created only while the flag is false. The flag is set before Start,
                // inside the lock, so a second Open sees it true and does nothing.
                if (!AutoHandlerTaskStatus)
                {
                    AutoHandlerTaskThread = new Thread(new ThreadStart(DbAutoHandlerTask));
                    AutoHandlerTaskThread.IsBackground = true;
                    AutoHandlerTaskThread.Name = "DbAutoHandlerTask";
                    if (!AutoHandlerTaskThread.IsAlive)
                    {
                        AutoHandlerTaskStatus = true;
                        AutoHandlerTaskThread.Start();
                    }
                }
                // True both when a thread was started and when one was already running; false only
                // when an exception was recorded.
                open = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(LockAutoHandlerTask);
            }
            return open;
        }

        /// <summary>
        /// 终止数据库操作处理
        /// </summary>
        /// <returns>true：表示操作成功 false：表示操作异常</returns>
        public static bool Stop()
        {
            bool stop = false;
            try
            {
                LockManage.LockFlagEnter(LockAutoHandlerTask);
                // When no thread is running, nothing is flushed, but the method still returns
                // true.
                if (AutoHandlerTaskStatus)
                {
                    List<IDataBase> list = GetCacheData();
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Count is re-read on each step, so an entry removed while the list is
                        // walked is not indexed past the end.
                        if (list.Count > i)
                        {
                            IDataBase Db = list[i];
                            if (null != Db && null != Db && Db.DataBaseStatus)
                            {
                                Db.SaveChanges();
                            }
                        }
                    }
                    // Clearing the flag stops the worker. Its inner loop skips the remaining
                    // entries, and its while test fails once the current sleep ends.
                    AutoHandlerTaskStatus = false;
                }
                stop = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(LockAutoHandlerTask);
            }
            return stop;
        }

        /// <summary>
        /// 任务休眠【单位：秒 默认：10秒】
        /// </summary>
        private static int _TaskSleep = 10;
        /// <summary>
        /// Values are clamped to 10..60 seconds: 5 becomes 10, 30 stays 30, 90 becomes 60.
        /// </summary>
        public static int TaskSleep
        {
            get
            {
                return _TaskSleep;
            }
            set
            {
                if (value > 10)
                {
                    if (value > 60)
                    {
                        _TaskSleep = 60;
                    }
                    else
                    {
                        _TaskSleep = value;
                    }
                }
                else
                {
                    _TaskSleep = 10;
                }
            }
        }

        /// <summary>
        /// 数据库执行动作
        /// </summary>
        private static void DbAutoHandlerTask()
        {
            // The identity test makes an older thread exit once Open has replaced
            // AutoHandlerTaskThread, for example after Stop and then Open. Only the most recent
            // thread keeps running passes.
            while (AutoHandlerTaskStatus && Thread.CurrentThread == AutoHandlerTaskThread)
            {
                // Stays true for the whole pass, including the sleep, and is cleared only before
                // the next loop test.
                RunTaskStatus = true;
                try
                {
                    List<IDataBase> list = GetCacheData();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list.Count > i && AutoHandlerTaskStatus)
                        {
                            IDataBase Db = list[i];
                            if (null != Db && null != Db && Db.DataBaseStatus)
                            {
                                Db.RunHandlerTask();
                            }
                        }
                    }
                    // The sleep is inside the try. If a RunHandlerTask throws, the sleep is
                    // skipped and the next pass starts at once.
                    Thread.Sleep(TaskSleep * 1000);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                RunTaskStatus = false;
            }
        }

        /// <summary>
        /// 查找数据库操作类
        /// </summary>
        /// <param name="DataBaseKey">数据库关键字</param>
        /// <returns></returns>
        public static IDataBase FindDataBase(string DataBaseKey)
        {
            IDataBase DbConfig = null;
            List<IDataBase> list = GetCacheData();
            if (null != list)
            {
                try
                {
                    // Both keys are trimmed and upper-cased, so " main " matches "MAIN". The first
                    // match is returned, or null when there is none. A null key on either side
                    // throws inside the try, is recorded, and gives null.
                    DbConfig = list.Find(a => a.DataBaseKey.Trim().ToUpper().Equals(DataBaseKey.Trim().ToUpper()));
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            return DbConfig;
        }
    }
}
