/*
 * Serializes objects to XML with XmlSerializer and reads XML back into new or existing objects.
 * Both ToEntity overloads treat text whose first non-whitespace character is not '<' as JSON and
 * hand it to JsonExtend. When an existing target is filled, a list gets its items replaced, and
 * any other object gets its public members copied by Extend.CopyToEntity.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// XML扩展
    /// </summary>
    public static class XmlExtend
    {
        /// <summary>
        /// 对象转XML文档
        /// </summary>
        public static XmlDocument ToXml(this object Target)
        {
            XmlDocument Document = new XmlDocument();
            // Builds the DOM by parsing the string from ToXmlString, so serialization errors
            // surface from this call as well.
            Document.LoadXml(ToXmlString(Target));
            return Document;
        }

        /// <summary>
        /// 对象转XML字符串
        /// </summary>
        public static string ToXmlString<T>(this T Target)
        {
            // The serializer is built for the runtime type, so Target must not be null.
            XmlSerializer Serializer = new XmlSerializer(Target.GetType());
            using (StringWriter Writer = new StringWriter())
            {
                Serializer.Serialize(Writer, Target);
                return Writer.ToString();
            }
        }

        /// <summary>
        /// XML转新对象
        /// </summary>
        public static T ToEntity<T>(string Xml)
        {
            if (string.IsNullOrEmpty(Xml))
            {
                return default(T);
            }
            // Text not starting with '<' after leading whitespace is handed to the JSON overload,
            // which catches its own errors.
            if (Xml.TrimStart().StartsWith("<") == false)
            {
                return JsonExtend.ToEntity<T>(Xml);
            }
            using (StringReader Reader = new StringReader(Xml))
            {
                // Unlike the JSON path, XML deserialization errors are not caught here and reach
                // the caller.
                return (T)new XmlSerializer(typeof(T)).Deserialize(Reader);
            }
        }

        /// <summary>
        /// XML填充到目标对象(内容不是XML时按JSON处理)
        /// </summary>
        public static T ToEntity<T>(T Target, string Xml)
        {
            // A null target is returned as is, even when text is given, unlike the JSON overload.
            if (string.IsNullOrEmpty(Xml) || Target == null)
            {
                return Target;
            }
            if (Xml.TrimStart().StartsWith("<") == false)
            {
                return JsonExtend.ToEntity(Target, Xml);
            }
            try
            {
                object Value;
                using (StringReader Reader = new StringReader(Xml))
                {
                    // Deserializes into a fresh object of Target's runtime type. Its contents are
                    // then moved onto Target, so the caller's reference stays the one that holds
                    // the data.
                    Value = new XmlSerializer(Target.GetType()).Deserialize(Reader);
                }
                if (Target is IList)
                {
                    ((IList)Target).Clear();
                    // Items are added as they are, so Target ends with exactly the deserialized
                    // items.
                    foreach (object Item in (IList)Value)
                    {
                        ((IList)Target).Add(Item);
                    }
                }
                else
                {
                    // Shallow copy of public members; reference-typed values are shared with the
                    // discarded object.
                    Extend.CopyToEntity(Value, Target);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, Xml);
            }
            // After an error, Target may already be cleared or partly filled.
            return Target;
        }
    }
}
