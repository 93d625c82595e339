/*
 * Gives one non-generic entry point for table operations on any entity type. Each generic method
 * asks DataBase.GetDbTableSet<T>() for the typed DbTableSet<T> and forwards its arguments, so the
 * actual data work happens there. Exceptions are caught, passed to MyException.Record (mostly
 * tagged ExceptionType.SQL), and turned into a failure value that differs by method: false, null,
 * an empty list, 0, -1 or an empty string. A null typed set yields that failure value without any
 * record. Of the operations, only SaveChanges() without a type argument lets exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库表操作集
    /// </summary>
    public class DbTableSet
    {
        /// <summary>
        /// 数据库操作对象
        /// </summary>
        protected IDataBase DataBase { get; set; }
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public DbTableSet(IDataBase DataBase)
        {
            // The database object is stored without a null check. A null one makes each operation
            // below fail inside its try block and return its failure value, except SaveChanges(),
            // which throws.
            this.DataBase = DataBase;
        }
        #endregion
        #region 操作集函数
        #region 新增
        /// <summary>
        /// 增加一个实体
        /// </summary>
        public virtual bool Add<T>(T Item) where T : class, new()
        {
            // False covers a missing typed set, a failed add and an exception alike, so callers
            // cannot tell them apart from the result.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Add(Item);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 增加一个实体
        /// </summary>
        /// <param name="ItemList">要增加的实体对象集</param>
        public virtual bool Add<T>(List<T> ItemList) where T : class, new()
        {
            // The whole list goes to the typed set in one call, and the result is whatever that
            // set reports for the list as a whole.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Add(ItemList);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 更新
        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="Item">要更新的实体对象</param>
        public virtual bool Update<T>(T Item) where T : class, new()
        {
            // Which row gets updated is decided by the typed set from the item itself. False again
            // covers both a missing set and an exception.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Update(Item);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 更新实体集
        /// </summary>
        public virtual bool Update<T>(List<T> ItemList) where T : class, new()
        {
            // The list is forwarded as a whole, so whether a partial update counts as success is
            // up to the typed set.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Update(ItemList);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 根据条件和值设置来更新实体对象
        /// </summary>
        /// <param name="SetValue">设置内容</param>
        /// <param name="Where">Where条件语句</param>
        /// <param name="Parameters">匹配参数</param>
        public virtual bool Update<T>(string SetValue, string Where, params DbParameter[] Parameters) where T : class, new()
        {
            // SetValue and Where are passed through unchanged, with Parameters bound by the typed
            // set. Their names must match the names used inside those texts.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Update(SetValue, Where, Parameters);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除所有实体
        /// </summary>
        public virtual bool Remove<T>() where T : class, new()
        {
            // No condition is passed, so the scope of this removal is entirely up to the typed
            // set's parameterless Remove.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Remove();
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="Item">要删除的实体对象</param>
        public virtual bool Remove<T>(T Item) where T : class, new()
        {
            // The item is handed to the typed set, which decides how to identify its row.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Remove(Item);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 删除一个实体(用于区分数据流)
        /// </summary>
        public virtual bool Remove<T>(List<T> ItemList) where T : class, new()
        {
            // The list is forwarded in one call, like the list overloads of Add and Update.
            bool nResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Remove(ItemList);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <returns>删除的行数</returns>
        public virtual int Remove<T>(Predicate<T> Predicate) where T : class, new()
        {
            // Returns a count, and a missing set or an exception also gives 0. So 0 can mean
            // either a failure or that nothing matched the predicate.
            int nResult = 0;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Remove(Predicate);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="Where">Where条件语句</param>
        /// <param name="Parameters">匹配参数</param>
        public virtual bool Remove<T>(string Where, params DbParameter[] Parameters) where T : class, new()
        {
            // Where and Parameters are forwarded unchanged, as in the text-based Update overload.
            bool bResult = false;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    bResult = DbTableSet.Remove(Where, Parameters);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return bResult;
        }
        #endregion
        #region 查询
        /// <summary>
        /// 获取整个列表的实体
        /// </summary>
        /// <returns>返回泛型实体</returns>
        public virtual List<T> Get<T>() where T : class, new()
        {
            // Starts as an empty list, so a failure returns an empty list here. The filtered
            // overloads below return null instead.
            List<T> nResult = new List<T>();
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Get();
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 获取整个列表的实体
        /// </summary>
        /// <returns>返回泛型实体</returns>
        public virtual List<T> Get<T>(Predicate<T> Predicate) where T : class, new()
        {
            // Null signals a missing set or an exception, which callers can tell apart from an
            // empty list of matches.
            List<T> nResult = null;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Get(Predicate);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 获取单个实体
        /// </summary>
        /// <param name="Where">Where条件语句</param>
        /// <param name="Parameters">匹配参数</param>
        /// <returns>返回泛型实体</returns>
        public virtual List<T> Get<T>(string Where, params DbParameter[] Parameters) where T : class, new()
        {
            // Returns null on failure. A successful query returns whatever list the typed set
            // builds, possibly empty.
            List<T> nResult = null;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Get(Where, Parameters);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 分页
        /// <summary>
        /// 获取分页的表数据
        /// </summary>
        /// <param name="Where">Where条件语句</param>
        /// <param name="PageIndex">显示第几页</param>
        /// <param name="PageSize">每页的记录数</param>
        /// <param name="Parameters">匹配参数</param>
        /// <returns>返回泛型实体</returns>
        public virtual List<T> Paging<T>(string Where, int PageIndex, int PageSize, params DbParameter[] Parameters) where T : class, new()
        {
            // PageIndex and PageSize are passed unchanged. Whether the first page is 0 or 1, and
            // how the page is cut, is decided by the typed set.
            List<T> nResult = null;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Paging(Where, PageIndex, PageSize, Parameters);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 总记录数
        /// <summary>
        /// 获取整个列表的总记录数
        /// </summary>
        public virtual int GetCount<T>() where T : class, new()
        {
            // -1 marks an exception, while a missing typed set gives 0, which looks the same as an
            // empty table.
            int nResult = 0;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.GetCount();
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); nResult = -1; }
            return nResult;
        }
        /// <summary>
        /// 获取具体范围限制的总记录数
        /// </summary>
        /// <param name="Where">Where条件语句</param>
        /// <param name="Parameters">匹配参数</param>
        public virtual int GetCount<T>(string Where, params DbParameter[] Parameters) where T : class, new()
        {
            // Same failure values as the unfiltered count: -1 after an exception, 0 without a
            // typed set.
            int nResult = 0;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.GetCount(Where, Parameters);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); nResult = -1; }
            return nResult;
        }
        #endregion
        #region 查找
        /// <summary>
        /// 查找指定条件的信息
        /// </summary>
        /// <returns>返回泛型实体</returns>
        public virtual T Find<T>(T Item) where T : class, new()
        {
            // Null is returned both when nothing is found and on failure.
            T nResult = null;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Find(Item);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 获取整个列表的实体
        /// </summary>
        /// <returns>返回泛型实体</returns>
        public virtual T Find<T>(Predicate<T> predicate) where T : class, new()
        {
            // Returns the single entity the typed set picks for the predicate, or null if none
            // matches or an error occurs.
            T nResult = null;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.Find(predicate);
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 保存变更
        /// <summary>
        /// 保存集合中类型对应的变化
        /// </summary>
        public virtual int SaveChanges<T>() where T : class, new()
        {
            // Starts at -1, so a missing set or an exception returns -1. The exception is recorded
            // without the SQL tag.
            int nResult = -1;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.SaveChanges();
                }
            }
            catch (Exception e) { MyException.Record(e); }
            return nResult;
        }
        /// <summary>
        /// 保存集合中每个表的变化
        /// </summary>
        public virtual int SaveChanges()
        {
            // Goes straight to DataBase with no try block, so errors reach the caller. It saves
            // changes for all types, not one.
            return DataBase.SaveChanges();
        }
        #endregion
        #region 编码序列号
        /// <summary>
        /// 创建一个新编号
        /// </summary>
        public long MakeNewKey<T>(string SuperiorKey = "") where T : class, new()
        {
            // -1 means no key was made, whether because the set is missing or an error occurred.
            // MakeNewCode relies on this value.
            long nResult = -1;
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    nResult = DbTableSet.MakeNewKey(SuperiorKey);
                }
            }
            catch (Exception e) { MyException.Record(e); }
            return nResult;
        }
        /// <summary>
        /// 创建一个新编号(计算规则为:MakeNewKey()并按长度补齐,返回字符类型)
        /// </summary>
        /// <param name="PositionValue">补齐的填充字符(左有效补齐，默认'0')</param>
        /// <param name="Length">结果长度(默认4)</param>
        /// <param name="SuperiorKey">作用标识主键(默认不使用)</param>
        public string MakeNewCode<T>(char PositionValue = '0', int Length = 4, string SuperiorKey = "") where T : class, new()
        {
            string nResult = string.Empty;
            try
            {
                // Errors inside MakeNewKey are recorded there already, so a -1 here returns an
                // empty string without a second record.
                long nKey = MakeNewKey<T>(SuperiorKey);
                if (nKey == -1) { return string.Empty; }
                nResult = nKey.ToString();
                // The key's digits, the fill character and Length are handed to
                // ConvertUtil.CoveringPositionStart, and its result is returned.
                nResult = ConvertUtil.CoveringPositionStart(nResult, PositionValue, Length);
            }
            catch (Exception e) { MyException.Record(e); }
            return nResult;
        }
        #endregion
        #region 清理
        /// <summary>
        /// 清除集合中的数据
        /// </summary>
        public void Clear<T>() where T : class, new()
        {
            // Nothing is returned, so a failure here is visible only through MyException.Record.
            try
            {
                DbTableSet<T> DbTableSet = this.DataBase.GetDbTableSet<T>();
                if (DbTableSet != null)
                {
                    DbTableSet.Clear();
                }
            }
            catch (Exception e) { MyException.Record(e); }
        }
        #endregion
        #endregion
    }
}
