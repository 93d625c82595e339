using System;
using System.Collections;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// JSON扩展(枚举按名称，日期为ISO-8601)
    /// </summary>
    public static class JsonExtend
    {
        /// <summary>
        /// 序列化设置
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter() },
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <summary>
        /// 对象转JSON
        /// </summary>
        public static string ToJson<T>(this T Target)
        {
            return JsonConvert.SerializeObject(Target, Settings);
        }

        /// <summary>
        /// JSON转新对象
        /// </summary>
        public static T ToEntity<T>(this string Json)
        {
            if (string.IsNullOrEmpty(Json))
            {
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(Json, Settings);
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Json);
            }
            return default(T);
        }

        /// <summary>
        /// JSON填充到目标对象，并返回该对象
        /// </summary>
        public static T ToEntity<T>(this T Target, string Json)
        {
            if (string.IsNullOrEmpty(Json))
            {
                return Target;
            }
            try
            {
                if (Target == null || Target is string || Target.GetType().IsValueType)
                {
                    return JsonConvert.DeserializeObject<T>(Json, Settings);
                }
                if (Target is DataTable)
                {
                    DataTable Table = (DataTable)(object)Target;
                    Table.Clear();
                    Table.Merge(JsonConvert.DeserializeObject<DataTable>(Json, Settings));
                    return Target;
                }
                if (Target is IList)
                {
                    ((IList)Target).Clear();
                }
                else if (Target is IDictionary)
                {
                    ((IDictionary)Target).Clear();
                }
                JsonConvert.PopulateObject(Json, Target, Settings);
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Json);
            }
            return Target;
        }
    }
}
