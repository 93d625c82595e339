/*
 * Carries a set of function catalog data as five flat lists: modules, functions, function options,
 * option groups and function groups. The lists are not nested, so the child-list properties on
 * ModuleInFo, FuncInFo and the group classes are not filled by this class. Entries across the
 * lists are related only through their ID fields, such as ModuleID, FuncID and GroupID.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 获取功能信息结果
    /// </summary>
    public class SyncFuncResult
    {
        /// <summary>
        /// 构造函数 
        /// </summary>
        public SyncFuncResult()
        {
            // All five lists are created empty, so a result with nothing in it still has non-null
            // lists to iterate.
            this.ModuleList = new List<ModuleInFo>();
            this.FuncList = new List<FuncInFo>();
            this.FuncOptionList = new List<FuncOptionInFo>();
            this.FuncOptionGroupList = new List<FuncOptionGroupInFo>();
            this.FuncGroupList = new List<FuncGroupInFo>();
        }
        /// <summary>
        /// 功能模块列表
        /// </summary>
        [Field(Name = "功能信息", Order = 1)]
        public List<ModuleInFo> ModuleList { get; set; }
        /// <summary>
        /// 功能列表
        /// </summary>
        [Field(Name = "功能信息", Order = 2)]
        public List<FuncInFo> FuncList { get; set; }
        /// <summary>
        /// 功能选项列表
        /// </summary>
        [Field(Name = "功能选项", Order = 3)]
        public List<FuncOptionInFo> FuncOptionList { get; set; }
        /// <summary>
        /// 功能选项分组列表
        /// </summary>
        [Field(Name = "功能选项分组", Order = 4)]
        public List<FuncOptionGroupInFo> FuncOptionGroupList { get; set; }
        /// <summary>
        /// 功能套餐列表
        /// </summary>
        [Field(Name = "功能分组", Order = 5)]
        public List<FuncGroupInFo> FuncGroupList { get; set; }
    }
}
