/*
 * Attribute placed on properties or fields, possibly several times on one member, to describe how
 * that member maps to a data column. It covers name, alias, order, visibility, nullability,
 * default value, conversion option and index flag. All three constructors set AllowDBNull to true
 * and AllowInitialValue to false. The first two set NotToConvert to All, and the third takes it
 * from the caller. The constructors differ in which of Name, Order and NotToConvert the caller
 * supplies, and everything else is set as named arguments, as in [Field(Name = "Name", Order =
 * 1)].
 */
using System;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 字段标记特性
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public sealed class FieldAttribute : System.Attribute
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 别名
        /// </summary>
        public string Alias
        {
            get;
            set;
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int Order
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可见是否可见表示允许显示给外围操作，默认允许可见，这只是表示在数据操作中如何使用特性，并不是固定规则
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许初始化数据表结构的值,例如初始化数据表的列没有此属性，可在参数中指定为false，如果有可指定为true，默认为false,我们将针对列是否存在进行单独判断，为了安全期间不建议允许初始化数据
        /// </summary>
        public bool AllowInitialValue
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许为空默认值
        /// </summary>
        public bool AllowDBNull
        {
            get;
            set;
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// 不进行默认值转换破坏的选项控制
        /// </summary>
        public NotToConvertOption NotToConvert
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为索引字段
        /// </summary>
        public bool IsIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 字段标记特性默认构造函数
        /// </summary>
        public FieldAttribute()
        {
            // Used when the attribute is written with named arguments only; Name starts empty
            // instead of null.
            this.Name = string.Empty;
            this.Order = 0;
            // No constructor sets Visible, IsIndex, Alias or DefaultValue, so they stay false or
            // null unless given as named arguments.
            this.AllowDBNull = true;
            this.AllowInitialValue = false;
            this.NotToConvert = NotToConvertOption.All;
        }

        /// <summary>
        /// 字段标记特性，通过名称和排序构造
        /// </summary>
        /// <param name="Name">字段名称，对应到数据表</param>
        /// <param name="Order">字段排序</param>
        public FieldAttribute(string Name, int Order)
        {
            this.Name = Name;
            this.Order = Order;
            this.AllowDBNull = true;
            this.AllowInitialValue = false;
            this.NotToConvert = NotToConvertOption.All;
        }

        /// <summary>
        /// 字段标记特性，通过名称和排序构造，并自定义对破坏转换设置
        /// </summary>
        /// <param name="Name">字段名称，对应到数据表</param>
        /// <param name="Order">字段排序</param>
        /// <param name="NotToConvert">对不破坏数据的设置 </param>
        public FieldAttribute(string Name, int Order, NotToConvertOption NotToConvert)
        {
            this.Name = Name;
            this.Order = Order;
            this.AllowDBNull = true;
            this.AllowInitialValue = false;
            // Only this overload lets the conversion option differ from All without a named
            // argument.
            this.NotToConvert = NotToConvert;
        }
    }
}
