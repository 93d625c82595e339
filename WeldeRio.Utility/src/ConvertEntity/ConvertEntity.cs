/*
 * Small conversion helpers for entity mapping. ToType handles database nulls, nullable targets,
 * enums and Guids before falling back to Convert.ChangeType.
 */
using System;
using System.Reflection;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class ConvertEntity
    {
        /// <summary>
        /// 字符串转整数，无效时为0
        /// </summary>
        public static int ToInt(string Value)
        {
            int Result;
            // TryParse sets Result to 0 on failure, so null, "abc" or an out-of-range number all
            // give 0.
            int.TryParse(Value, out Result);
            return Result;
        }

        /// <summary>
        /// 属性有[Field]标记且未设置不转换选项时为true
        /// </summary>
        public static bool CheckNotToConvert(PropertyInfo Info, NotToConvertOption NotToConvert)
        {
            FieldAttribute Field = (FieldAttribute)Attribute.GetCustomAttribute(Info, typeof(FieldAttribute));
            // Without a [Field] attribute the result is false. With one, it is true only when none
            // of the given flags are set in Field.NotToConvert.
            return Field != null && (Field.NotToConvert & NotToConvert) == 0;
        }

        /// <summary>
        /// 值转为指定类型(枚举按名称或数值)
        /// </summary>
        public static object ToType(object Value, Type TargetType)
        {
            if (Value == null || Value == DBNull.Value)
            {
                return null;
            }
            Type Type = Nullable.GetUnderlyingType(TargetType) ?? TargetType;
            if (Type.IsInstanceOfType(Value))
            {
                return Value;
            }
            if (Type.IsEnum)
            {
                // Enum.Parse ignores case here and accepts a name or a numeric string. Unknown
                // text throws.
                return Enum.Parse(Type, Value.ToString(), true);
            }
            if (Type == typeof(Guid))
            {
                return new Guid(Value.ToString());
            }
            // Anything left, such as the string "12" to int, goes through Convert.ChangeType,
            // which throws when the value cannot convert.
            return Convert.ChangeType(Value, Type);
        }
    }
}
