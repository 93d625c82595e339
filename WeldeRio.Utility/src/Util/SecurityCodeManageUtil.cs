/*
 * Issues, stores and checks short verification codes bound to caller-chosen keys. They are kept in
 * one list held by CacheContainerManage under a fixed cache key that every instance looks up.
 * GetCacheData fetches that list, or creates and registers an empty one, while holding a lock on
 * the cache key. The public methods then lock the list itself while they find, add, change or
 * remove the entry for a key. Each entry expires ValidTime minutes after it was last issued, and a
 * successful check deletes it, so a stored entry can pass only once. Errors go to
 * MyException.Record and end as false, null or no change.
 */
using WeldeRio.Utility.Model;
using System;
using System.Collections.Generic;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 验证码管理工具
    /// </summary>
	public class SecurityCodeManageUtil
    {
        /// <summary>
        /// 验证码有效时间（单位：分钟）
        /// </summary>
        public int ValidTime { get; private set; }
        /// <summary>
        /// 验证码长度
        /// </summary>
        public int SecurityCodeLength { get; private set; }
        /// <summary>
        /// 缓存中Key值
        /// </summary>
        private string CacheKey = "CacheSecurityCodeList";
        /// <summary>
        /// 构造函数
        /// </summary>
        public SecurityCodeManageUtil()
        {
            // By default, codes live 1 minute and are 4 characters long.
            ValidTime = 1;
            SecurityCodeLength = 4;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ValidTime">验证码有效时间（单位：分钟）</param>
        /// <param name="SecurityCodeLength">验证码长度</param>
        public SecurityCodeManageUtil(int ValidTime, int SecurityCodeLength)
        {
            // A ValidTime below 1 becomes 1. A length of 6 or more becomes 6, and anything smaller
            // is kept as given. For example, (0, 8) becomes 1 minute and 6 characters, while (5,
            // 4) is kept.
            if (ValidTime >= 1)
            {
                this.ValidTime = ValidTime;
            }
            else
            {
                this.ValidTime = 1;
            }
            if (SecurityCodeLength < 6)
            {
                this.SecurityCodeLength = SecurityCodeLength;
            }
            else
            {
                this.SecurityCodeLength = 6;
            }
        }
        /// <summary>
        /// 清空缓存
        /// </summary>
        public void ClearCacheSecurityCode()
        {
            try
            {
                // Holds the cache-key lock for the whole clear, and nothing happens if the list
                // was never created. The list is emptied in place rather than replaced, so any
                // reference a caller got from GetCacheData also sees it empty.
                LockManage.LockFlagEnter(CacheKey);
                List<CacheSecurityCodeParam> list = CacheContainerManage.GetCache<List<CacheSecurityCodeParam>>(CacheKey);
                if(list!=null)
                {
                    LockManage.LockFlagEnter(list);
                    try
                    {
                        list.Clear();
                    }
                    finally
                    {
                        LockManage.LockFlagExit(list);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                // Released in finally, so the cache-key lock is freed even when the lookup or
                // clear throws.
                LockManage.LockFlagExit(CacheKey);
            }
        }
        /// <summary>
        /// 获得缓存列表
        /// </summary>
        /// <returns></returns>
        private List<CacheSecurityCodeParam> GetCacheData()
        {
            // Stays null only if the cache calls throw. Callers check for that and then do
            // nothing.
            List<CacheSecurityCodeParam> cacheData = null;
            try
            {
                LockManage.LockFlagEnter(CacheKey);
                cacheData = CacheContainerManage.GetCache<List<CacheSecurityCodeParam>>(CacheKey);
                if (cacheData == null)
                {
                    cacheData = new List<CacheSecurityCodeParam>();
                    // The list returned by InitCache is the one kept and handed back, not the
                    // local one just built.
                    cacheData = CacheContainerManage.InitCache<List<CacheSecurityCodeParam>>(CacheKey, cacheData);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                // The cache-key lock is released before returning. Callers take a separate lock on
                // the list for their own changes.
                LockManage.LockFlagExit(CacheKey);
            }
            return cacheData;
        }
        /// <summary>
        /// 检查验证码
        /// </summary>
        /// <param name="Key">关联的Key值</param>
        /// <param name="SecurityCode">验证码</param>
        /// <returns></returns>
        public bool CheckSecurityCode(string Key, string SecurityCode)
        {
            bool isSuccess = false;
            // A null or empty key gives false without touching the cache.
            if (!string.IsNullOrEmpty(Key))
            {
                List<CacheSecurityCodeParam> cacheData = GetCacheData();
                if (cacheData != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(cacheData);
                        // Keys are matched with ordinal ==, so key case matters, while codes are
                        // compared ignoring case.
                        CacheSecurityCodeParam cacheCurPara = cacheData.Find(x => x.Key == Key);
                        if (cacheCurPara != null)
                        {
                            // An expired entry is removed and the check fails even if the code
                            // matches. For example, a code issued at 10:00 with ValidTime 1
                            // expires at 10:01, so a check at 10:01:30 deletes it and returns
                            // false.
                            if (cacheCurPara.ExpriesTime < DateTime.Now)
                            {
                                cacheData.Remove(cacheCurPara);
                            }
                            else if(string.Equals(cacheCurPara.SecurityCode, SecurityCode, StringComparison.OrdinalIgnoreCase))
                            {
                                isSuccess = true;
                                // Deleting on success means the same entry cannot pass a second
                                // check.
                                cacheData.Remove(cacheCurPara);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(cacheData);
                    }
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// 获得一个验证码（如果Key绑定的验证码存在，则返回原来的验证码，否则生成一个新的验证码）
        /// </summary>
        /// <param name="Key">关联的Key值</param>
        /// <returns></returns>
        public SecurityCodeModel GetSecurityCode(string Key)
        {
            SecurityCodeModel model = null;
            // A null or empty key returns null.
            if (!string.IsNullOrEmpty(Key))
            {
                List<CacheSecurityCodeParam> cacheData = GetCacheData();
                if (cacheData != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(cacheData);
                        model = new SecurityCodeModel();
                        CacheSecurityCodeParam cacheCurPara = cacheData.Find(x => x.Key == Key);
                        // An existing entry is reused, but its code is always regenerated and its
                        // expiry reset, so a repeat call replaces the code issued earlier.
                        if (cacheCurPara == null)
                        {
                            cacheCurPara = new CacheSecurityCodeParam();
                            cacheData.Add(cacheCurPara);
                        }
                        cacheCurPara.Key = Key;
                        cacheCurPara.ExpriesTime = DateTime.Now.AddMinutes(ValidTime);
                        cacheCurPara.SecurityCode = SecurityCodeUtil.MakeSecurityCode(SecurityCodeLength);
                        model = new SecurityCodeModel();
                        model.SecurityCode = cacheCurPara.SecurityCode;
                        // Remaining lifetime in seconds, slightly under ValidTime times 60; for
                        // one minute this is just under 60.
                        model.ExpriesTime = (cacheCurPara.ExpriesTime - DateTime.Now).TotalSeconds;
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(cacheData);
                    }
                }
            }
            return model;
        }
		/// <summary>
        /// 给指定Key值增加一个验证码
        /// </summary>
        /// <param name="Key">关联的Key值</param>
        /// <param name="SecurityCode">验证码（如绑定的Key值存在验证码，则覆盖原来的验证码）</param>
        /// <returns></returns>
        public SecurityCodeModel AddSecurityCode(string Key, string SecurityCode)
        {
            SecurityCodeModel model = null;
            if (!string.IsNullOrEmpty(Key))
            {
                List<CacheSecurityCodeParam> cacheData = GetCacheData();
                if (cacheData != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(cacheData);
                        model = new SecurityCodeModel();
                        CacheSecurityCodeParam cacheCurPara = cacheData.Find(x => x.Key == Key);
                        if (cacheCurPara == null)
                        {
                            cacheCurPara = new CacheSecurityCodeParam();
                            cacheData.Add(cacheCurPara);
                        }
                        cacheCurPara.Key = Key;
                        cacheCurPara.ExpriesTime = DateTime.Now.AddMinutes(ValidTime);
                        cacheCurPara.SecurityCode = SecurityCode;
                        // A null or empty code falls back to a generated one of SecurityCodeLength
                        // characters. The expiry is reset either way.
                        if(string.IsNullOrEmpty(SecurityCode))
                        {
                            cacheCurPara.SecurityCode = SecurityCodeUtil.MakeSecurityCode(SecurityCodeLength);
                        }
                        model = new SecurityCodeModel();
                        model.SecurityCode = cacheCurPara.SecurityCode;
                        model.ExpriesTime = (cacheCurPara.ExpriesTime - DateTime.Now).TotalSeconds;
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(cacheData);
                    }
                }
            }
            return model;
        }
		 /// <summary>
        /// 移除指定Key对应的验证码
        /// </summary>
        /// <param name="Key">移除指定Key对应的验证码</param>
        public void RemoveSecurityCode(string Key)
        {
            // A null or empty key is ignored, and a key with no entry leaves the list unchanged.
            if (!string.IsNullOrEmpty(Key))
            {
                List<CacheSecurityCodeParam> cacheData = GetCacheData();
                if (cacheData != null)
                {
                    try
                    {
                        LockManage.LockFlagEnter(cacheData);
                        CacheSecurityCodeParam cacheCurPara = cacheData.Find(x => x.Key == Key);
                        if (cacheCurPara != null)
                        {
                            cacheData.Remove(cacheCurPara);
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(cacheData);
                    }
                }
            }
        }
    }
}
