/*
 * Collects debug traces per thread and writes each finished trace as XML to a daily file. A name
 * must first be enabled with AddDebug. StartDebug then tags the current thread by setting its Name
 * to a code that starts with "Debug", opens a container keyed by that code and records a first
 * item. RecordDebug appends items to whichever container matches the thread name. EndDebug adds a
 * last item, serializes the container, removes it, clears the thread name and appends the XML to
 * the file. The list of enabled names and the container dictionary are static and shared, and both
 * are guarded by one lock object.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.FileUtil;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 调试节点模型
    /// </summary>
    public class DebugItemModel
    {
        /// <summary>
        /// The timestamp is taken when the item is built, so it reflects the moment RecordDebug
        /// ran.
        /// </summary>
        public DebugItemModel()
        {
            CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 模块名称
        /// </summary>
        [Field(Name = "模块名称", Order = 1)]
        public string ModuleName { get; set; }

        /// <summary>
        /// 方法名称
        /// </summary>
        [Field(Name = "方法名称", Order = 2)]
        public string MethodName { get; set; }

        /// <summary>
        /// 调试模式
        /// </summary>
        [Field(Name = "调试模式", Order = 3)]
        public DebugMode Mode { get; set; }

        /// <summary>
        /// 调试顺序
        /// </summary>
        [Field(Name = "调试顺序", Order = 4)]
        public int DebugOrder { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "内容", Order = 5)]
        public string Content { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 6)]
        public string CreateTime { get; set; }
    }

    /// <summary>
    /// 调试节点容器
    /// </summary>
    public class DebugItemContainerModel
    {
        /// <summary>
        /// The item list is created here so RecordDebug can append to a new container without
        /// checking it for null.
        /// </summary>
        public DebugItemContainerModel()
        {
            CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DebutItemList = new List<DebugItemModel>();
        }
        /// <summary>
        /// 调试编号
        /// </summary>
        [Field(Name = "DebugCode", Order = 1)]
        public string DebugCode { get; set; }

        /// <summary>
        /// 调试名称
        /// </summary>
        [Field(Name = "DebugName", Order = 2)]
        public string DebugName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 3)]
        public string CreateTime { get; set; }

        /// <summary>
        /// 调试节点列表
        /// </summary>
        [Field(Name = "DebutItemList", Order = 4)]
        public List<DebugItemModel> DebutItemList { get; set; }
    }

    /// <summary>
    /// 调试类
    /// </summary>
    public static class MyDebug
    {
        #region 常用数据常量值
        /// <summary>
        /// 调试编号前缀
        /// </summary>
        private static string DebugCodeHead = "Debug";
        /// <summary>
        /// 线程锁对象
        /// </summary>
        private static object LockCacheDebugContainerList = new object();
        /// <summary>
        /// 调试列表容器
        /// </summary>
        private static Dictionary<string, DebugItemContainerModel> CacheDebugContainerList = new Dictionary<string, DebugItemContainerModel>();//调试列表容器
        /// <summary>
        /// 控制列表容器
        /// </summary>
        private static List<string> CacheSetDebugList = new List<string>();//控制列表容器
        /// <summary>
        /// 调试次数
        /// </summary>
        public static int DebugCount = 0;
        #endregion

        #region 常用操作
        /// <summary>
        /// 添加调试项目
        /// </summary>
        /// <param name="DebugName"></param>
        /// <returns></returns>
        public static bool AddDebug(string DebugName)
        {
            // Adding a name that is already enabled changes nothing and still returns true. False
            // comes only from an exception, which is recorded through MyException.
            bool Bol = false;
            try
            {
                LockManage.LockFlagEnter(LockCacheDebugContainerList);
                if (!CacheSetDebugList.Contains(DebugName))
                {
                    CacheSetDebugList.Add(DebugName);
                }
                Bol = true;
            }
            catch (Exception ex) { MyException.Record(ex); }
            finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            return Bol;
        }

        /// <summary>
        /// 移除调试项目
        /// </summary>
        /// <param name="DebugName"></param>
        /// <returns></returns>
        public static bool RemoveDebug(string DebugName)
        {
            // Returns true whether or not the name was enabled. Disabling a name only blocks new
            // StartDebug calls; traces already open under it keep recording until EndDebug.
            bool Bol = false;
            try
            {
                LockManage.LockFlagEnter(LockCacheDebugContainerList);
                if (CacheSetDebugList.Contains(DebugName))
                {
                    CacheSetDebugList.Remove(DebugName);
                }
                Bol = true;
            }
            catch (Exception ex) { MyException.Record(ex); }
            finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            return Bol;
        }

        /// <summary>
        /// 清除调试项目
        /// </summary>
        /// <returns></returns>
        public static bool ClearDebug()
        {
            bool Bol = false;
            try
            {
                LockManage.LockFlagEnter(LockCacheDebugContainerList);
                // Replaces the list instead of clearing it in place. Traces already open in the
                // container dictionary are not touched.
                CacheSetDebugList = new List<string>();
                Bol = true;
            }
            catch (Exception ex) { MyException.Record(ex); }
            finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            return Bol;
        }

        /// <summary>
        /// 获取调试项目列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDebugList()
        {
            // Starts as an empty array, so an exception before the copy still yields an empty
            // list.
            string[] List = new string[0];
            try
            {
                LockManage.LockFlagEnter(LockCacheDebugContainerList);
                List = new string[CacheSetDebugList.Count];
                if (CacheSetDebugList.Count > 0)
                {
                    CacheSetDebugList.CopyTo(List);
                }
            }
            catch (Exception ex) { MyException.Record(ex); }
            finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            // Returns a new list built from the snapshot, so callers can change it without
            // touching the shared list or holding the lock.
            return new List<string>(List);
        }
        #endregion

        #region 与调试输出息息相关的方法
        /// <summary>
        /// 开始调试记录
        /// </summary>
        /// <param name="MethodInFo">调试开始处方法信息</param>
        /// <param name="DebugName">调试名称</param>
        /// <param name="Content">调试开始处内容</param>
        /// <returns></returns>
        public static bool StartDebug(System.Reflection.MethodBase MethodInFo,string DebugName, string Content)
        {
            // Returns true only when a new trace was opened. That requires a non-empty, enabled
            // name and no existing container for the thread's code.
            bool Bol = false;
            try
            {
                LockManage.LockFlagEnter(LockCacheDebugContainerList);
                if (CacheSetDebugList.Contains(DebugName)&&!string.IsNullOrEmpty(DebugName))
                {
                    string ModuleName = MethodInFo.ReflectedType.FullName;
                    string MethodName = MethodInFo.Name;

                    //标记调试编号
                    string DebugCode = System.Threading.Thread.CurrentThread.Name;
                    // A thread name that is missing or lacks the prefix is replaced by a new code
                    // from CodeUtil.MakeBillno. A thread still tagged from an unfinished trace
                    // keeps its old code.
                    if (string.IsNullOrEmpty(DebugCode) || !DebugCode.StartsWith(DebugCodeHead))
                    { DebugCode = CodeUtil.MakeBillno(DebugCodeHead); }
                    // If a container already exists for this code, as when StartDebug runs twice
                    // on one thread before EndDebug, nothing is added and the method returns
                    // false.
                    if (!CacheDebugContainerList.ContainsKey(DebugCode))
                    {
                        // Tagging the thread lets later RecordDebug and EndDebug calls on the same
                        // thread find this container without being passed the code.
                        if (System.Threading.Thread.CurrentThread.Name != DebugCode)
                        { System.Threading.Thread.CurrentThread.Name = DebugCode; }
                        DebugItemContainerModel Model = new DebugItemContainerModel();
                        Model.DebugCode = DebugCode;//调试编号
                        Model.DebugName = DebugName;//调试名称
                        CacheDebugContainerList.Add(DebugCode, Model);
                        // Records the start point as item 0 of the new container.
                        RecordDebug(MethodInFo, Content);
                        Bol = true;
                    }
                }
            }
            catch (Exception ex) { MyException.Record(ex); }
            finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            return Bol;
        }

        /// <summary>
        /// 调试过程中记录
        /// </summary>
        /// <param name="MethodInFo">调试过程中方法信息</param>
        /// <param name="Content">调试过程中内容</param>
        /// <returns></returns>
        public static bool RecordDebug(System.Reflection.MethodBase MethodInFo, string Content)
        {
            bool Bol = false;
            // The thread name is the only link to a container, so an unnamed thread records
            // nothing and gets false.
            if (!string.IsNullOrEmpty(System.Threading.Thread.CurrentThread.Name))
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheDebugContainerList);
                    string DebugCode = System.Threading.Thread.CurrentThread.Name;
                    // A named thread with no matching container records nothing but still returns
                    // true. This happens when the thread is not debugging or its trace has already
                    // ended.
                    if (CacheDebugContainerList.ContainsKey(DebugCode))
                    {
                        string ModuleName = MethodInFo.ReflectedType.FullName;
                        string MethodName = MethodInFo.Name;
                        DebugItemContainerModel Model = CacheDebugContainerList[DebugCode];
                        if (Model != null)
                        {
                            // DebugOrder is the list count before the add, so items are numbered
                            // 0, 1, 2 in call order. Every item is marked Handler, including the
                            // start and end points.
                            DebugItemModel ItemModel = new DebugItemModel
                            {
                                ModuleName = ModuleName,
                                MethodName = MethodName,
                                Mode = DebugMode.Handler,
                                DebugOrder = Model.DebutItemList.Count,
                                Content = Content
                            };
                            if (!Model.DebutItemList.Contains(ItemModel))
                            { Model.DebutItemList.Add(ItemModel); }
                        }
                    }
                    Bol = true;
                }
                catch (Exception ex) { MyException.Record(ex); }
                finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
            }
            return Bol;
        }

        /// <summary>
        /// 结束调试记录
        /// </summary>
        /// <param name="MethodInFo">调试结束处方法信息</param>
        /// <param name="Content">调试结束处内容</param>
        /// <returns></returns>
        public static bool EndDebug(System.Reflection.MethodBase MethodInFo, string Content)
        {
            bool Bol = false;
            if (!string.IsNullOrEmpty(System.Threading.Thread.CurrentThread.Name))
            {
                // The counter goes up for any named thread, whether or not it is debugging, before
                // any other check.
                System.Threading.Interlocked.Increment(ref DebugCount);
                #region 调试记录在线程中运行
                string DebugCode = System.Threading.Thread.CurrentThread.Name;
                string Xml = string.Empty;
                // Adds the end point as the last item before the container is serialized.
                // RecordDebug takes and releases the lock on its own.
                RecordDebug(MethodInFo, Content);
                // Only threads tagged with the debug prefix are finished; other thread names are
                // left unchanged.
                if(DebugCode.StartsWith(DebugCodeHead)){
                    try
                    {
                        LockManage.LockFlagEnter(LockCacheDebugContainerList);
                        if (CacheDebugContainerList.ContainsKey(DebugCode))
                        {
                            // Serializing, removing the container and clearing the thread name all
                            // happen under one lock. The same trace therefore cannot be written
                            // twice, and the thread is free to start a new one.
                            Xml = CacheDebugContainerList[DebugCode].ToXml().InnerXml;
                            CacheDebugContainerList.Remove(DebugCode);
                            System.Threading.Thread.CurrentThread.Name = string.Empty;
                        }
                    }
                    catch (Exception ex) { MyException.Record(ex); }
                    finally { LockManage.LockFlagExit(LockCacheDebugContainerList); }
                }
                #endregion
                // Xml stays empty when no container was found; in that case nothing is written and
                // the method returns false.
                if (!string.IsNullOrEmpty(Xml))
                {
                    string FilePath = UtilityGlobal.Path.MyDebugDirectory;
                    // The prefix is MyBug_ followed by the day as yyMMdd and an underscore.
                    // FilePathIncrBuild.Build turns directory and prefix into the path to write,
                    // and an empty result skips writing.
                    string FileName = "MyBug_" + DateTime.Now.ToString("yyMMdd") + "_";
                    FilePath = FileHelper.FilePathIncrBuild.Build
                        (FilePath, FileName);
                    if (!string.IsNullOrEmpty(FilePath))
                    {
                        try
                        {
                            // The file path string is the lock key here, so writes to the file do
                            // not hold the container lock other threads use.
                            LockManage.LockFlagEnter(FilePath);
                            using (WriterFileUtil Write = new WriterFileUtil(FilePath))
                            {
                                // An existing file gets the configured separator line first, which
                                // keeps successive traces in the same file apart.
                                if (!Write.IsNewFile)
                                {
                                    Write.WriterLine(UtilityGlobal.Param.RecordFileLineFeed); 
                                }
                                Write.WriterLine(Xml);
                            } 
                            // True only after the XML was written. A write failure is recorded
                            // through MyException and leaves the result false.
                            Bol = true;
                        }
                        catch (Exception ex) { MyException.Record(ex); }
                        finally { LockManage.LockFlagExit(FilePath); }
                    }
                }
            }
            return Bol;
        }
        #endregion
    }
}
