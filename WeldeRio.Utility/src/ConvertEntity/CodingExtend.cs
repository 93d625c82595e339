/*
 * Turns objects into transport strings and back. An object first becomes text: a string stays as
 * it is, XML mode serialises to XML, and every other mode uses JSON. EncodeText then
 * percent-encodes, Base64-encodes, gzips or RC4-encrypts that text, and the Json and XML modes
 * leave it unchanged. Decoding reverses the same mode and then parses the text into a new or an
 * existing object. Both sides must use the same CodingTypeOption.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// 编码解码扩展(通信数据格式)
    /// </summary>
    public static class CodingExtend
    {
        /// <summary>
        /// RC4密钥
        /// </summary>
        private const string Rc4Key = "RC4_KEY";

        /// <summary>
        /// 对象编码为字符串
        /// </summary>
        public static string ToEncode(this object Target, CodingTypeOption CodingType = CodingTypeOption.UrlCoding)
        {
            string Text;
            // A string target skips serialisation, so it is not wrapped in JSON quotes.
            if (Target is string)
            {
                Text = (string)Target;
            }
            else if (CodingType == CodingTypeOption.XML)
            {
                Text = XmlExtend.ToXmlString(Target);
            }
            else
            {
                Text = JsonExtend.ToJson(Target);
            }
            return EncodeText(Text, CodingType);
        }

        /// <summary>
        /// 字符串解码
        /// </summary>
        public static string ToDecode(this string Source, CodingTypeOption CodingType = CodingTypeOption.UrlCoding)
        {
            // Null or empty input decodes to an empty string in every mode.
            if (string.IsNullOrEmpty(Source))
            {
                return string.Empty;
            }
            switch (CodingType)
            {
                case CodingTypeOption.UrlCoding:
                    return Uri.UnescapeDataString(Source);
                case CodingTypeOption.Base64:
                    return Encoding.UTF8.GetString(Convert.FromBase64String(Source));
                case CodingTypeOption.Gzip:
                    using (MemoryStream Input = new MemoryStream(Convert.FromBase64String(Source)))
                    using (GZipStream Zip = new GZipStream(Input, CompressionMode.Decompress))
                    using (StreamReader Reader = new StreamReader(Zip, Encoding.UTF8))
                    {
                        return Reader.ReadToEnd();
                    }
                case CodingTypeOption.Rc4:
                    return Encoding.UTF8.GetString(Rc4(Convert.FromBase64String(Source)));
                // Json, XML and any other value fall through unchanged, matching EncodeText.
                default:
                    return Source;
            }
        }

        /// <summary>
        /// 字符串解码为新对象
        /// </summary>
        public static T ToDecode<T>(this string Source, CodingTypeOption CodingType = CodingTypeOption.UrlCoding)
        {
            string Text = ToDecode(Source, CodingType);
            // A string result returns the decoded text directly, without parsing it as JSON.
            if (typeof(T) == typeof(string))
            {
                return (T)(object)Text;
            }
            if (CodingType == CodingTypeOption.XML)
            {
                return XmlExtend.ToEntity<T>(Text);
            }
            return JsonExtend.ToEntity<T>(Text);
        }

        /// <summary>
        /// 字符串解码并填充到目标对象
        /// </summary>
        public static T ToDecode<T>(this T Target, string Source, CodingTypeOption CodingType = CodingTypeOption.UrlCoding)
        {
            // Fills the given Target rather than creating a new object. The XML and JSON helpers
            // return the object to hand back.
            string Text = ToDecode(Source, CodingType);
            if (CodingType == CodingTypeOption.XML)
            {
                return XmlExtend.ToEntity(Target, Text);
            }
            return JsonExtend.ToEntity(Target, Text);
        }

        /// <summary>
        /// 字符串解码并填充到目标对象(参数顺序相反)
        /// </summary>
        public static T ToDecode<T>(this string Source, T Target, CodingTypeOption CodingType = CodingTypeOption.UrlCoding)
        {
            return ToDecode(Target, Source, CodingType);
        }

        /// <summary>
        /// Base64字符串还原为UTF-8文本
        /// </summary>
        public static string DecodeBase64(this string Source)
        {
            return ToDecode(Source, CodingTypeOption.Base64);
        }

        /// <summary>
        /// 字节转Base64
        /// </summary>
        public static string ToBase64(this byte[] Source)
        {
            // A null array encodes as an empty string.
            return Convert.ToBase64String(Source ?? new byte[0]);
        }

        private static string EncodeText(string Text, CodingTypeOption CodingType)
        {
            Text = Text ?? string.Empty;
            switch (CodingType)
            {
                case CodingTypeOption.UrlCoding:
                    // 分段编码，避免过长字符串的限制，且不拆开代理对
                    StringBuilder Result = new StringBuilder();
                    int Index = 0;
                    while (Index < Text.Length)
                    {
                        // Example: for 30005 characters where index 29999 holds a high surrogate,
                        // the first chunk shrinks to 29999 so the pair stays together, and the
                        // second chunk starts at 29999.
                        int Length = Math.Min(30000, Text.Length - Index);
                        // The shortening applies only when more text follows; a final chunk ending
                        // in a lone surrogate is passed on as it is.
                        if (Index + Length < Text.Length && char.IsHighSurrogate(Text[Index + Length - 1]))
                        {
                            Length--;
                        }
                        Result.Append(Uri.EscapeDataString(Text.Substring(Index, Length)));
                        Index += Length;
                    }
                    return Result.ToString();
                case CodingTypeOption.Base64:
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
                case CodingTypeOption.Gzip:
                    using (MemoryStream Output = new MemoryStream())
                    {
                        // The GZipStream is disposed before ToArray so the compressed tail is
                        // flushed into Output. MemoryStream.ToArray still works after the stream
                        // is closed.
                        using (GZipStream Zip = new GZipStream(Output, CompressionMode.Compress))
                        {
                            byte[] Bytes = Encoding.UTF8.GetBytes(Text);
                            Zip.Write(Bytes, 0, Bytes.Length);
                        }
                        return Convert.ToBase64String(Output.ToArray());
                    }
                case CodingTypeOption.Rc4:
                    return Convert.ToBase64String(Rc4(Encoding.UTF8.GetBytes(Text)));
                default:
                    return Text;
            }
        }

        /// <summary>
        /// RC4流加密(加密解密相同)
        /// </summary>
        private static byte[] Rc4(byte[] Data)
        {
            byte[] Key = Encoding.UTF8.GetBytes(Rc4Key);
            byte[] S = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                S[i] = (byte)i;
            }
            // The key schedule: each step swaps S[i] with S[j], where j adds the next key byte,
            // cycling through the key.
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + S[i] + Key[i % Key.Length]) & 255;
                byte Temp = S[i]; S[i] = S[j]; S[j] = Temp;
            }
            byte[] Result = new byte[Data.Length];
            // Output stage: i and j walk through S, swapping entries, and each data byte is XORed
            // with the S entry that S[i] + S[j] points to.
            for (int n = 0, i = 0, j = 0; n < Data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + S[i]) & 255;
                byte Temp = S[i]; S[i] = S[j]; S[j] = Temp;
                Result[n] = (byte)(Data[n] ^ S[(S[i] + S[j]) & 255]);
            }
            return Result;
        }
    }
}
