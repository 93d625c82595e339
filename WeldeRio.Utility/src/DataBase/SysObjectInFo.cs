using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;


namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 系统对象信息
    /// </summary>
    [DbTableSetAttribute(1, ObjectTypeOption.SystemTable)]
    public class SysObjectInFo : TableTemplate
    {
        /// <summary>
        /// 对象名称-主键
        /// </summary>
        [PrimaryKey]
        [Field(Name = "对象名称", Order = 1)]
        public string Name { get; set; }
        /// <summary>
        /// 对象说明
        /// </summary>
        [Field(Name = "对象说明", Order = 2)]
        public string Description { get; set; }
        /// <summary>
        /// 对象类型
        /// </summary>
        [Field(Name = "对象类型", Order = 3)]
        public ObjectTypeOption ObjectType { get; set; }
        /// <summary>
        /// 版本序号
        /// </summary>
        [Field(Name = "版本号", Order = 4)]
        public int Version { get; set; }
        /// <summary>
        /// 上一个版本
        /// </summary>
        [Field(Name = "上一个版本", Order = 5)]
        public int LastVersion { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [Field(Name = "更新时间", Order = 6)]
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 对象状态
        /// </summary>
        [Field(Name = "对象状态", Order = 7)]
        public ObjectStatusOption Status { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        [Field(Name = "扩展参数", Order = 8)]
        public string ParamValue { get; set; }
    }
}
