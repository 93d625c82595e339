/*
 * Copies entity state in two ways. MakeNewEntity round-trips an object through JSON with the
 * shared JsonExtend.Settings to get an independent copy. CopyToEntity uses reflection to assign
 * public instance members from one object onto another, and XmlExtend relies on it to fill an
 * existing target. Two small helper classes convert byte counts to KB or MB, and DateTime ticks to
 * dates.
 */
using System.Reflection;
using Newtonsoft.Json;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// 实体扩展
    /// </summary>
    public static class Extend
    {
        /// <summary>
        /// 深度拷贝出新的实体
        /// </summary>
        public static T MakeNewEntity<T>(this T Target)
        {
            // A null input has nothing to serialize, so it is returned as is.
            if (Target == null)
            {
                return Target;
            }
            string Json = JsonConvert.SerializeObject(Target, JsonExtend.Settings);
            // Deserializing to Target.GetType() rather than T keeps the runtime subtype, so a
            // derived object passed as its base type comes back as the derived type. Only what the
            // serializer writes and reads back survives the copy.
            return (T)JsonConvert.DeserializeObject(Json, Target.GetType(), JsonExtend.Settings);
        }

        /// <summary>
        /// 把源实体的公共属性值拷贝到目标实体
        /// </summary>
        public static void CopyToEntity<T>(this T Source, T Target)
        {
            if (Source == null || Target == null)
            {
                return;
            }
            // Members come from Source's runtime type, so Target must be an instance of that type
            // for SetValue to succeed. The copy is shallow: reference-typed values end up shared
            // by both objects.
            foreach (PropertyInfo Info in Source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers and get-only or set-only properties are skipped, because they cannot be
                // read and written without arguments.
                if (Info.CanRead && Info.CanWrite && Info.GetIndexParameters().Length == 0)
                {
                    Info.SetValue(Target, Info.GetValue(Source, null), null);
                }
            }
            foreach (FieldInfo Info in Source.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Readonly fields are skipped, because they cannot be assigned after construction.
                if (Info.IsInitOnly == false)
                {
                    Info.SetValue(Target, Info.GetValue(Source));
                }
            }
        }
    }

    /// <summary>
    /// 长度(字节)换算
    /// </summary>
    public static class LenghtExtend
    {
        /// <summary>
        /// 字节转KB
        /// </summary>
        public static double ToKB(this long Length)
        {
            // Divides by 1024 and rounds to two decimals; for example, 1536 bytes gives 1.5.
            return System.Math.Round(Length / 1024.0, 2);
        }

        /// <summary>
        /// 字节转MB
        /// </summary>
        public static double ToMB(this long Length)
        {
            // For example, 1572864 bytes gives 1.5. Values under about 5 KB round to 0.
            return System.Math.Round(Length / 1024.0 / 1024.0, 2);
        }
    }

    /// <summary>
    /// 时间扩展(时间与Ticks互转)
    /// </summary>
    public static class DateTimeExtend
    {
        /// <summary>
        /// 当前时间的Ticks
        /// </summary>
        public static long ToLong()
        {
            // Uses local time, not UTC. This is a plain static method, not an extension.
            return System.DateTime.Now.Ticks;
        }

        /// <summary>
        /// Ticks转时间
        /// </summary>
        public static System.DateTime ToDataTime(this long Ticks)
        {
            // The result has Kind Unspecified. Ticks outside DateTime's range throw.
            return new System.DateTime(Ticks);
        }
    }
}
