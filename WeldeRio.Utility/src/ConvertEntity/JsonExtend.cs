/*
 * Converts between objects and JSON text using one shared Newtonsoft configuration. ToJson
 * serializes. One ToEntity overload creates a new object, and the other fills an existing one,
 * with special handling for DataTable, lists and dictionaries. Parse failures are passed to
 * MyException.Record together with the input text. Instead of an exception, the caller then gets a
 * default value or the target as it stands. XmlExtend falls back to these methods when its input
 * does not look like XML.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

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
            // Settings is shared with Extend.MakeNewEntity and XmlExtend. StringEnumConverter
            // writes enum names instead of numbers. Replace makes nested collections be replaced
            // rather than appended to when populating. Ignore drops references that would loop
            // back to an ancestor.
            return JsonConvert.SerializeObject(Target, Settings);
        }

        /// <summary>
        /// JSON转新对象
        /// </summary>
        public static T ToEntity<T>(this string Json)
        {
            // Null or empty text yields default(T), which is null for reference types, without
            // attempting a parse.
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
            // Reached only after a parse error has been recorded.
            return default(T);
        }

        /// <summary>
        /// JSON填充到目标对象，并返回该对象
        /// </summary>
        public static T ToEntity<T>(this T Target, string Json)
        {
            // Empty text leaves Target unchanged and returns it.
            if (string.IsNullOrEmpty(Json))
            {
                return Target;
            }
            try
            {
                // Null, string and value-type targets cannot be populated in place, so a new value
                // is deserialized and returned instead of Target. Callers must use the return
                // value.
                if (Target == null || Target is string || Target.GetType().IsValueType)
                {
                    return JsonConvert.DeserializeObject<T>(Json, Settings);
                }
                if (Target is DataTable)
                {
                    // 新列为object类型：单元格保留JSON的值，调用方可再写入文本
                    DataTable Table = (DataTable)(object)Target;
                    // Clear removes the existing rows but keeps the columns.
                    Table.Clear();
                    JArray Rows = JsonConvert.DeserializeObject<JArray>(Json, Settings);
                    // Columns are the union of property names over all row objects. For example,
                    // [{"a":1},{"b":"x"}] gives columns a and b, and a row lacking a property
                    // leaves that cell at its default. Text that is not a JSON array throws here
                    // and is recorded, after the rows were already cleared.
                    foreach (JProperty Property in Rows.Children<JObject>().SelectMany(n => n.Properties()))
                    {
                        if (!Table.Columns.Contains(Property.Name))
                        {
                            Table.Columns.Add(Property.Name, typeof(object));
                        }
                    }
                    foreach (JObject Item in Rows.Children<JObject>())
                    {
                        DataRow Row = Table.NewRow();
                        foreach (JProperty Property in Item.Properties())
                        {
                            JValue Value = Property.Value as JValue;
                            // Scalars keep their parsed value, and JSON null becomes DBNull.
                            // Nested objects or arrays are stored as compact JSON text.
                            Row[Property.Name] = Value == null ? Property.Value.ToString(Formatting.None) : Value.Value ?? DBNull.Value;
                        }
                        Table.Rows.Add(Row);
                    }
                    return Target;
                }
                // Existing items are removed first, so that PopulateObject does not append the
                // JSON items after them.
                if (Target is IList)
                {
                    ((IList)Target).Clear();
                }
                else if (Target is IDictionary)
                {
                    ((IDictionary)Target).Clear();
                }
                // Fills Target's members in place. Properties absent from the JSON keep their
                // current values.
                JsonConvert.PopulateObject(Json, Target, Settings);
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Json);
            }
            // After a failure, Target may already be partly filled or cleared.
            return Target;
        }
    }
}
