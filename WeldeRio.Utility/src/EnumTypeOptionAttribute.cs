/*
 * Attribute that tags an enum type with one or more Name strings, each passed through the
 * constructor.
 */
using System;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 枚举类型定义特性，主要用于对象转换字符型值时，使用该字符串作为Key,如果Key已注册，则给出提示并返回
    /// </summary>
    [AttributeUsage( AttributeTargets.Enum, Inherited=false, AllowMultiple=true)]
    public sealed class EnumTypeOptionAttribute: Attribute
    {
        /// <summary>
        /// 转换索引关键词
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        public EnumTypeOptionAttribute( string Name)
        {
            this.Name = Name; 
        }
    }
}
