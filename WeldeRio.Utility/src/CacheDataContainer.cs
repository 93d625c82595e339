/*
 * Keeps one list of T objects per key in the permanent cache of CacheContainerManage, creating an
 * empty list on first use. Set adds only items the list does not already contain. GetClear hands
 * back a copy of the contents and empties the cached list. Together they form a collect-then-drain
 * buffer shared by every instance that uses the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WeldeRio.Utility
{
    public class CacheDataContainer<T> where T : class, new()
    {
        /// <summary>
        /// 缓存标识建值
        /// </summary>
        private string _CacheKey = "";
        public string CacheKey
        {
            get
            {
                // A null or empty key, including one assigned through the setter, falls back to
                // the type-based default; for T named Order the key becomes "CacheOrderList".
                if (string.IsNullOrEmpty(_CacheKey))
                {
                    _CacheKey = "Cache" + typeof(T).Name.ToString() + "List";
                }
                return _CacheKey;
            }
            set
            {
                _CacheKey = value;
            }
        }

        /// <summary>
        /// 获取缓存中的数据集合
        /// </summary>
        /// <returns></returns>
        public List<T> GetCacheData()
        {
            List<T> Return = new List<T>();
            try
            {
                // The lookup and the creation on first use sit between LockFlagEnter and
                // LockFlagExit on the key string, with the exit in finally.
                LockManage.LockFlagEnter(CacheKey);
                // The returned list is the object held by the in-process cache, not a copy, so
                // changes made by Set and GetClear reach every caller using this key.
                Return = CacheContainerManage.GetCache<List<T>>(CacheKey);
                if (Return == null)
                {
                    // A missing, expired or released entry is replaced by a new empty list stored
                    // with no expiry.
                    Return = new List<T>();
                    Return = CacheContainerManage.InitCache(CacheKey, Return);
                }
            }
            catch (System.Exception e)
            {
                MyException.Record(e);
            }
            finally
            {
                LockManage.LockFlagExit(CacheKey);
            }

            return Return;
        }

        /// <summary>
        /// 往缓存里添加一个元素
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public bool Set(T Param)
        {
            bool ReturnFlag = false;

            if (Param != null)
            {
                List<T> tempParamList = GetCacheData();
                try
                {
                    LockManage.LockFlagEnter(tempParamList);
                    // Contains uses T's Equals; for classes without an override that compares
                    // references, so an equal but distinct object is still added.
                    if (!tempParamList.Contains(Param))
                    {
                        tempParamList.Add(Param);
                    }
                    // True whenever Param is non-null and nothing throws, even if the item was
                    // already present; false only for null or an error.
                    ReturnFlag = true;

                }
                catch (System.Exception e)
                {
                    MyException.Record(e);
                }
                finally
                {
                    LockManage.LockFlagExit(tempParamList);
                }

            }

            return ReturnFlag;
        }

        /// <summary>
        /// 往缓存里添加一组元素
        /// </summary>
        /// <param name="ParamList"></param>
        /// <returns></returns>
        public bool Set(List<T> ParamList)
        {
            bool ReturnFlag = false;

            if (ParamList != null)
            {
                List<T> tempParamList = GetCacheData();
                try
                {
                    LockManage.LockFlagEnter(tempParamList);
                    // The Contains check sees items added earlier in this loop, so a duplicate
                    // inside ParamList is added only once.
                    foreach (T tempParam in ParamList)
                    {
                        if (!tempParamList.Contains(tempParam))
                        {
                            tempParamList.Add(tempParam);
                        }
                    }
                    ReturnFlag = true;
                }
                catch (System.Exception e)
                {
                    MyException.Record(e);
                }
                finally
                {
                    LockManage.LockFlagExit(tempParamList);
                }

            }

            return ReturnFlag;
        }

        /// <summary>
        /// 获取缓存中存储的所有元素
        /// </summary>
        /// <returns></returns>
        public List<T> GetClear()
        {
            List<T> Return = null;
            List<T> tempParamList = GetCacheData();
            // Returns null, not an empty list, when nothing is stored.
            if (tempParamList != null && tempParamList.Count > 0)
            {
                try
                {
                    LockManage.LockFlagEnter(tempParamList);
                    // The copy is taken before Clear under the same flag, so the caller keeps the
                    // items while the cached list object stays in place, empty, for later Set
                    // calls.
                    Return = new List<T>(tempParamList);
                    tempParamList.Clear();
                }
                catch (System.Exception e)
                {
                    MyException.Record(e);
                }
                finally
                {
                    LockManage.LockFlagExit(tempParamList);
                }

            }

            return Return;
        }
    }
}
