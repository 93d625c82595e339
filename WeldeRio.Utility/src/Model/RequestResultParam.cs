/*
 * Carries a web request result as a numeric code, a message and a payload string, and converts
 * typed objects to and from that payload. SetModel serializes a model into Result, and GetModel
 * parses Result back. Both choose URL encoding, JSON or XML by ParamType, so the same ParamType
 * must be in effect when writing and reading. ResultCodeRefer ties Code and Msg to the
 * RequestResultCodeRefer enum and carries JsonIgnore. Conversion failures are passed to
 * MyException.Record and not rethrown.
 */
using WeldeRio.Utility.ConvertEntity;
using System;

namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// Web服务器请求参数类 2019.01.27
    /// 超大文件请使用流
    /// </summary>
    public class RequestResultParam
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RequestResultParam()
        {
            Code = 0;
            Msg = string.Empty;
            Result = string.Empty;
            ParamType = RequestParamType.Coding;
            CompressResult = false;
        }

        /// <summary>
        /// 根据请求状态初始化
        /// </summary>
        /// <param name="CodeRefer"></param>
        public RequestResultParam(RequestResultCodeRefer CodeRefer)
        {
            // Code becomes the enum's numeric value and Msg its member name, the same pairing the
            // ResultCodeRefer setter produces.
            Code = (int)CodeRefer;
            Msg = CodeRefer.ToString();
            Result = string.Empty;
            ParamType = RequestParamType.Coding;
            CompressResult = false;
        }

        /// <summary>
        /// 返回状态初始化
        /// </summary>
        /// <param name="Code">Web状态</param>
        /// <param name="Msg">状态提示</param>
        public RequestResultParam(int Code, string Msg)
        {
            // ParamType is not set here, so it keeps the enum's default value, which need not be
            // Coding as in the other two constructors.
            this.Code = Code;
            this.Msg = Msg;
            Result = string.Empty;
            CompressResult = false;
        }


        /// <summary>
        /// 状态结果
        /// </summary>
        [Field(Name = "Code", Order = 1)]
        public int Code { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        [Field(Name = "Msg", Order = 2)]
        public string Msg { get; set; }
        /// <summary>
        /// 返回参数
        /// </summary>
        [Field(Name = "Result", Order = 3)]
        public string Result { get; set; }
        /// <summary>
        /// 结果类型
        /// </summary>
        [Field(Name = "参数格式", Order = 4)]
        public RequestParamType ParamType { get; set; }
        /// <summary>
        /// 是否压缩结果
        /// </summary>
        [Field(Name = "是否压缩结果", Order = 5)]
        public bool CompressResult { get; set; }



        /// <summary>
        /// Web状态
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public RequestResultCodeRefer ResultCodeRefer
        {
            get
            {
                try
                {
                    // Code is turned into text and parsed as the enum. A numeric string parses
                    // even when no member has that value, so Code 12345 yields
                    // (RequestResultCodeRefer)12345 if it fits the underlying type. Defalut is
                    // returned only when parsing throws.
                    return (RequestResultCodeRefer)Enum.Parse(typeof(RequestResultCodeRefer), Code + "");
                }
                catch { return RequestResultCodeRefer.Defalut; }
            }
            set
            {
                // Setting the enum overwrites both Code and Msg, so a custom message set earlier
                // is lost.
                Code = (int)value;
                Msg = value.ToString();
            }
        }

        /// <summary>
        /// 获取将对象类型转成String字库返回
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Model"></param>
        public void SetModel<T>(T Model) where T : class, new()
        {
            try
            {
                // A null model leaves Result unchanged rather than clearing it.
                if (Model == null) return;
                switch (ParamType)
                {
                    case RequestParamType.Coding: Result = Model.ToEncode(CodingTypeOption.UrlCoding); break;
                    case RequestParamType.Json: Result = Model.ToJson<T>(); break;
                    case RequestParamType.Xml: Result = Model.ToXmlString<T>(); break;
                    // Any other ParamType value falls back to URL encoding, matching the default
                    // branch in GetModel.
                    default: Result = Model.ToEncode(CodingTypeOption.UrlCoding); break;//默认为URL编码
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 获取string返回值对应的实体类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetModel<T>() where T : class, new()
        {
            try
            {
                // The fresh instance is needed by the XML branch, which calls ToEntity on it with
                // Result; the other branches replace it.
                T model = new T();
                switch (ParamType)
                {
                    case RequestParamType.Coding: model = Result.ToDecode<T>(CodingTypeOption.UrlCoding); break;
                    case RequestParamType.Json: model = Result.ToEntity<T>(); break;
                    case RequestParamType.Xml: model = model.ToEntity<T>(Result); break;
                    default: model = Result.ToDecode<T>(CodingTypeOption.UrlCoding); break;//默认为URL编码
                }
                return model;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            // Any exception during parsing ends here, so a null return can mean the payload failed
            // to parse.
            return null;
        }

        /// <summary>
        /// 转为json字符串
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            try
            {
                // Serializes this whole object through the generic ToJson extension; a failure is
                // recorded and yields an empty string instead of an exception.
                return this.ToJson<RequestResultParam>();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return "";
        }
    }
}
