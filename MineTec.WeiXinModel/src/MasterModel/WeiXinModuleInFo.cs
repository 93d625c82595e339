/*
 * Maps one registered module row in the Master database, keyed by Code, with the implementing
 * assembly class name, display name, description, tier and enabled flag. CreateTime is stored as a
 * string, not a DateTime. The class has no constructor, so every string starts null and ModuleType
 * starts at Default.
 */
using MineTec.WeiXinModel.EnumOption;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.MasterModel
{
    /// <summary>
    /// 微信模块类
    /// </summary>
    [DbTableSetAttribute(DbModeOption.Master)]
    public class WeiXinModuleInFo : TableTemplate
    {
        /// <summary>
        /// 模块编号
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "模块编号", Order = 1)]
        public string Code { get; set; }

        /// <summary>
        /// 装配模块类名称
        /// </summary>
        [FieldAttribute(Name = "装配模块类名称", Order = 2, AllowDBNull = false)]
        public string AssemblyClassName { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        [FieldAttribute(Name = "模块名称", Order = 3, AllowDBNull = false)]
        public string Name { get; set; }

        /// <summary>
        /// 模块说明
        /// </summary>
        [FieldAttribute(Name = "模块说明", Order = 4, AllowDBNull = false)]
        public string Comment { get; set; }

        /// <summary>
        /// ModuleType
        /// </summary>
        [FieldAttribute(Name = "ModuleType", Order = 5)]
        public WeiXinModuleTypeOpation ModuleType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 6, AllowDBNull = false)]
        public bool Status { get; set; }

        /// <summary>
        /// CreateTime
        /// </summary>
        [FieldAttribute(Name = "CreateTime", Order = 7)]
        public string CreateTime { get; set; }
    }

    /// <summary>
    /// 微信模块类型
    /// </summary>
    public enum WeiXinModuleTypeOpation
    {
        /// <summary>
        /// Default (0) is what ModuleType holds on a new instance; Base, Advanced and Customization
        /// follow as 1 to 3.
        /// </summary>
        Default = 0,
        Base = 1,
        Advanced = 2,
        Customization = 3
    }
}
