/*
 * Produces time values, random strings, tokens, keys, codes and request signatures, and extracts
 * phone numbers from text. GetRandomStr is the shared source of randomness: MakeToken and
 * MakeEncodingAESKey Base64-encode its output and trim it back to the requested length,
 * MakeNoncestr passes it to SecretKeyCoding.MD5.Encrypt, and it draws its extra digits from the
 * private NextCryptoInt. No state is kept between calls. Most public methods catch exceptions,
 * pass them to MyException.Record and return the value held at that point; MakeNoncestr, NewCode
 * and GetDay have no handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WeldeRio.Utility;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography;

namespace WeldeRio.Utility
{
    public static class CodeUtil
    {
        /// <summary>
        /// 获取当前时间的刻度数
        /// </summary>
        /// <returns></returns>
        public static long GetTimeTicks()
        {
            long _return = 0;
            try
            {
                // Local time in 100-nanosecond ticks counted from DateTime.MinValue. MakeBillno
                // appends this number to its code head.
                _return = DateTime.Now.Ticks;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 获取格林威治时间戳
        /// </summary>
        /// <returns></returns>
        public static double GetTimeStamp()
        {
            double _return = 0;
            try
            {
                // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional
                // seconds to the nearest whole number (ties to even), so the returned double
                // always holds an integer value.
                _return = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 随机生成指定长度字符串
        /// </summary>
        /// <returns></returns>
        public static string GetRandomStr(int length)
        {
            string _return = string.Empty;
            try
            {
                // 16 random bytes become 32 lowercase hex characters. For any length up to 32, the
                // result is a prefix of this string, e.g. length 10 gives its first 10 characters.
                byte[] head = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(head);
                }
                _return = BitConverter.ToString(head).Replace("-", "").ToLower();
                // This draw only seeds the comparison and is never appended; any later draw equal
                // to the previous one is skipped.
                string strBefor = NextCryptoInt(int.MaxValue).ToString();
                // For longer lengths, the decimal strings of random ints (1 to 10 digits each) are
                // appended until the length is reached. With 43, the 32 hex characters plus at
                // least one number are then cut to 43.
                while (_return.Length < length)
                {
                    string str = NextCryptoInt(int.MaxValue).ToString();
                    if (strBefor != str)
                    {
                        _return = _return + str;
                        strBefor = str;
                    }
                }
                //如果溢出长度则丢弃 得到随机数值
                if (_return.Length > length)
                {
                    // Length 0 yields an empty string. A negative length makes Substring throw,
                    // and the catch returns the 32-character hex string.
                    _return = _return.Substring(0, length);
                }
                return _return;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 生成签名令牌
        /// </summary>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static string MakeToken(int length = 32)
        {
            string _return = string.Empty;
            try
            {
                string tmpCode = GetRandomStr(length);
                // Base64 of n ASCII bytes is 4·ceil(n/3) characters, never shorter than n, so the
                // Substring cannot overrun: 32 random characters give 44 Base64 characters, of
                // which the first 32 are kept.
                _return = Convert.ToBase64String(Encoding.UTF8.GetBytes(tmpCode), System.Base64FormattingOptions.None).Substring(0, length);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 生成随机字符串
        /// </summary>
        /// <returns></returns>
        public static string MakeNoncestr()
        {
            // The 32-character random hex string from GetRandomStr is passed to
            // SecretKeyCoding.MD5.Encrypt with the encoding name "GBK".
            return SecretKeyCoding.MD5.Encrypt(GetRandomStr(32), "GBK");
        }

        private static int NextCryptoInt(int maxValue)
        {
            byte[] buffer = new byte[4];
            // Rejection sampling: limit is the largest multiple of maxValue that fits in a uint,
            // so values at or above it are redrawn and value % maxValue is uniform over 0 to
            // maxValue - 1. With int.MaxValue, 4294967295 % 2147483647 is 1, so only 4294967295 is
            // rejected. maxValue must be positive, since zero divides by zero.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                do
                {
                    rng.GetBytes(buffer);
                    value = BitConverter.ToUInt32(buffer, 0);
                } while (value >= limit);
            }
            return (int)(value % (uint)maxValue);
        }

        /// <summary>
        /// 生成编码（编码头加当前时间刻度）
        /// </summary>
        /// <param name="CodeHead">编码头</param>
        /// <returns></returns>
        public static string MakeBillno(string CodeHead)
        {
            string _return = string.Empty;
            try
            {
                // The result is the head followed by the decimal tick count, e.g. "SO" plus the
                // current ticks; if GetTimeTicks fails, it is the head plus "0".
                _return = CodeHead + GetTimeTicks();
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 生成加密秘钥 
        /// </summary>
        /// <param name="KeyLength">秘钥长度</param>
        /// <returns></returns>
        public static string MakeEncodingAESKey(int KeyLength = 43)
        {
            string _return = string.Empty;
            try
            {
                // The default of 43 random characters encodes to 60 Base64 characters, of which
                // the first 43 are kept, so the key holds only Base64 characters.
                string tmpCode = GetRandomStr(KeyLength);
                //将字符串进行Base64编码
                _return = Convert.ToBase64String(Encoding.UTF8.GetBytes(tmpCode), System.Base64FormattingOptions.None).Substring(0, KeyLength);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 生成验证签名
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="Timestamp"></param>
        /// <param name="Nonce"></param>
        /// <returns></returns>
        public static string MakeSignature(string Token, string Timestamp, string Nonce)
        {
            string _return = string.Empty;
            try
            {
                // Sorting makes the signature independent of argument order. List.Sort uses the
                // default culture-sensitive string comparison, not ordinal order, before the three
                // strings are joined without separators and passed to
                // SecretKeyCoding.SHA1.Signature.
                List<string> tmpArr = new List<string>();
                tmpArr.Add(Token);
                tmpArr.Add(Timestamp);
                tmpArr.Add(Nonce);
                tmpArr.Sort();//按自然序排序
                _return = SecretKeyCoding.SHA1.Signature(string.Join("", tmpArr.ToArray()));
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 生成交验码
        /// </summary>
        /// <returns></returns>
        public static string NewCode()
        {
            // Format "n" gives 32 lowercase hex digits without hyphens.
            return Guid.NewGuid().ToString("n");
        }

        /// <summary>
        /// 获取当前字符串中的手机号
        /// </summary>
        /// <returns></returns>
        public static string GetPhoneNumber(string Value)
        {
            // A null Value throws inside the try, which leaves an empty result.
            string _return = string.Empty;
            try
            {
                // Finds runs of a 1 followed by at least ten digits. The match is greedy, so a
                // 12-digit run is one match and then fails the exact check below.
                Regex reg = new Regex(@"(?is)1([0-9]{10,})");
                foreach (Match match in reg.Matches(Value))
                {
                    // Keeps only exactly 11 digits whose prefix is 13x, 145, 147, 15x, 17x or 18x.
                    // For example, in "13812345678 / 19912345678" only the first passes; several
                    // hits are joined with commas.
                    if (Regex.IsMatch(match.Value, @"^(1(3[0-9]|4[57]|5[0-9]|8[0-9]|7[0-9])\d{8})$"))
                    {
                        if (!string.IsNullOrEmpty(_return))
                        {
                            _return = _return + ",";
                        }
                        _return = _return + match.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 获取当前日期对应的数字
        /// </summary>
        /// <returns></returns>
        public static int GetDay()
        {
            // The local date as yyyyMMdd read as an integer, so later days give larger numbers.
            return Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
        }
    }
}
