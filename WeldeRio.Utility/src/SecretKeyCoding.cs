/*
 * Provides static string-crypto helpers, grouped by algorithm. DES and AES (Rijndael) encrypt text
 * and return Base64, and decrypt it back. MD5 and SHA1 produce hex digests, and an HMAC-SHA1
 * helper returns Base64. Signature builds a sorted key=value string and signs or checks it through
 * MD5.Encrypt(Value, encodingName), so changing that method's output format changes every
 * signature. AESCryptogram hands a parameter model to CryptogramUtil.AESCryptogramUtil. Most
 * methods catch exceptions, pass them to MyException.Record and return their starting value (an
 * empty string or false), so callers must treat an empty result as failure.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web.Security;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 密钥编码注册类
    /// 功能描述：
    /// 1、提供加密编码功能
    /// </summary>
    public static class SecretKeyCoding
    {
        /// <summary>
        /// DES密码方式编码(默认密钥)
        /// </summary>
        public static class DES
        {
            //默认密钥向量
            private static string DefaultDESEncryptKey { get { return "XXXX"; } }

            /// <summary>
            /// DES解密(默认密钥编码)
            /// </summary>
            /// <param name="EncryptWord"></param>
            /// <returns></returns>
            public static string Decrypt(string EncryptWord)
            {
                // The result stays empty if any step below throws, so an empty string is the only
                // failure signal the caller gets.
                string _result = string.Empty;
                try
                {
                    DESCryptoServiceProvider _desCryp = new DESCryptoServiceProvider();
                    // The same key bytes are passed as both key and IV to CreateDecryptor. DES
                    // requires an 8-byte key and an 8-byte IV, and creating the transform throws
                    // otherwise, which the catch turns into an empty result.
                    byte[] _key = System.Text.Encoding.Unicode.GetBytes(DefaultDESEncryptKey);
                    // Input that is not valid Base64 throws FormatException here, which is caught
                    // below.
                    byte[] _encode = Convert.FromBase64String(EncryptWord);
                    MemoryStream _memory = new MemoryStream();
                    // In Write mode the ciphertext is pushed through the decryptor, and the
                    // plaintext accumulates in _memory.
                    CryptoStream _cstream = new CryptoStream(_memory, _desCryp.CreateDecryptor(_key, _key), CryptoStreamMode.Write);
                    _cstream.Write(_encode, 0, _encode.Length);
                    // FlushFinalBlock processes the last block and removes the padding. Without it
                    // the final bytes of the plaintext would never reach _memory.
                    _cstream.FlushFinalBlock();
                    // Decoded as UTF-16 to match Encrypt, which encodes the plaintext the same
                    // way. Text encrypted with another encoding comes back garbled rather than
                    // failing.
                    _result = System.Text.Encoding.Unicode.GetString(_memory.ToArray());
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }

            /// <summary>
            /// DES加密(默认密钥编码)
            /// </summary>
            /// <param name="DecryptWord"></param>
            /// <returns></returns>
            public static string Encrypt(string DecryptWord)
            {
                string _result = string.Empty;
                try
                {
                    DESCryptoServiceProvider _desCryp = new DESCryptoServiceProvider();
                    byte[] _key = System.Text.Encoding.Unicode.GetBytes(DefaultDESEncryptKey);
                    // UTF-16 uses two bytes per character, so "ab" becomes 4 bytes, which the
                    // padding then fills out to one 8-byte DES block.
                    byte[] _encode = System.Text.Encoding.Unicode.GetBytes(DecryptWord);
                    MemoryStream _memory = new MemoryStream();
                    CryptoStream _cstream = new CryptoStream(_memory, _desCryp.CreateEncryptor(_key, _key), CryptoStreamMode.Write);
                    _cstream.Write(_encode, 0, _encode.Length);
                    _cstream.FlushFinalBlock();
                    _result = Convert.ToBase64String(_memory.ToArray());
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }
        }


        /// <summary>
        /// 高级加密标准(AES, Advanced Encryption Standard)密码方式编码(默认密钥)
        /// IV Parameter in Encryption and Decryption Functions
        /// 向量编码方式中 用于加密和解密的字符串向量始终是16个With Rijndael ecb mode, there is no IV.
        /// </summary>
        public static class AES
        {
            //默认密钥
            private static string DefaultASCEncryptKey { get { return "AES_KEY"; } }

            //默认密钥向量
            private static string DefaultASCEncryptVector { get { return "AES_IV"; } }

            //encode one word is much long than origin word
            public static string Encrypt(string EncryptWord)
            {
                string _result = string.Empty;
                // The streams and the algorithm are created outside the try. Only the write is
                // guarded, and finally closes them on both paths.
                MemoryStream _memory = new MemoryStream();
                RijndaelManaged _rijndael = new RijndaelManaged();
                var _bytes = System.Text.Encoding.UTF8.GetBytes(EncryptWord);
                var _keyBytes = new byte[32];
                // The key is padded with spaces to 32 characters, UTF-8 encoded, and its first 32
                // bytes are copied. For example, "abc" becomes "abc" plus 29 spaces, giving 32
                // bytes, while a 40-character key keeps only its first 32 bytes. Multi-byte
                // characters make the encoding longer than 32 bytes, and the tail is dropped.
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(DefaultASCEncryptKey.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                // ECB takes no IV, so the default vector plays no part in this overload, and equal
                // plaintexts under the same key give equal ciphertexts.
                _rijndael.Mode = CipherMode.ECB;
                _rijndael.Padding = PaddingMode.PKCS7;
                // Assigning the 32-byte Key on the next line sets the key length the transform
                // actually uses. Encrypt and Decrypt therefore only have to derive the same 32
                // bytes.
                _rijndael.KeySize = 128;
                _rijndael.Key = _keyBytes;
                CryptoStream _cstream = new CryptoStream(_memory, _rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                try
                {
                    _cstream.Write(_bytes, 0, _bytes.Length);
                    _cstream.FlushFinalBlock();
                    // PKCS7 always adds 1 to 16 bytes. For example, 5 plaintext bytes become 16
                    // cipher bytes and 24 Base64 characters, while exactly 16 bytes become 32
                    // bytes and 44 characters.
                    _result = Convert.ToBase64String(_memory.ToArray());
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    _cstream.Close();
                    _memory.Close();
                    _rijndael.Clear();
                }
                return _result;
            }

            /// <summary>
            /// Reverses the one-argument Encrypt, using the same key derivation, ECB mode and PKCS7
            /// padding.
            /// </summary>
            public static string Decrypt(string DecryptWord)
            {
                string _result = string.Empty;
                // The Base64 decode sits outside the try, so malformed input throws to the caller
                // instead of returning empty.
                byte[] _encode = System.Convert.FromBase64String(DecryptWord);
                var _keyBytes = new byte[32];
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(DefaultASCEncryptKey.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                MemoryStream _memory = new MemoryStream(_encode);
                RijndaelManaged _rijndael = new RijndaelManaged();
                _rijndael.Mode = CipherMode.ECB;
                _rijndael.Padding = PaddingMode.PKCS7;
                _rijndael.KeySize = 128;
                _rijndael.Key = _keyBytes;
                CryptoStream _cstream = new CryptoStream(_memory, _rijndael.CreateDecryptor(), CryptoStreamMode.Read);
                try
                {
                    // The buffer is the ciphertext length plus 32, and plaintext after padding
                    // removal is never longer than the ciphertext. A single Read call is made, and
                    // _return is the count of bytes it delivered, which is the only part kept.
                    byte[] _bytes = new byte[_encode.Length + 32];
                    int _return = _cstream.Read(_bytes, 0, _encode.Length + 32);
                    byte[] _endBytes = new byte[_return];
                    Array.Copy(_bytes, 0, _endBytes, 0, _return);
                    _result = System.Text.Encoding.UTF8.GetString(_endBytes);
                    // The crypto stream is closed only on the success path. Finally still closes
                    // the memory stream and clears the algorithm.
                    _cstream.Close();
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    _memory.Close();
                    _rijndael.Clear();
                }
                return _result;
            }

            //encode one word is much long than origin word
            public static string Encrypt(string EncryptWord, string Key = "")
            {
                string _result = string.Empty;

                // A null or empty Key falls back to the default key. A call with one argument
                // binds to the one-parameter overload above, which derives the same key, so both
                // give identical ciphertext.
                if (string.IsNullOrEmpty(Key))
                {
                    Key = DefaultASCEncryptKey;
                }

                MemoryStream _memory = new MemoryStream();
                RijndaelManaged _rijndael = new RijndaelManaged();
                var _bytes = System.Text.Encoding.UTF8.GetBytes(EncryptWord);
                var _keyBytes = new byte[32];
                // Uses the same pad-to-32-characters and copy-32-bytes derivation as the
                // default-key overload, so any Key string maps to exactly 32 bytes.
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(Key.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                _rijndael.Mode = CipherMode.ECB;
                _rijndael.Padding = PaddingMode.PKCS7;
                _rijndael.KeySize = 128;
                _rijndael.Key = _keyBytes;
                CryptoStream _cstream = new CryptoStream(_memory, _rijndael.CreateEncryptor(), CryptoStreamMode.Write);
                try
                {
                    _cstream.Write(_bytes, 0, _bytes.Length);
                    _cstream.FlushFinalBlock();
                    _result = Convert.ToBase64String(_memory.ToArray());
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    _cstream.Close();
                    _memory.Close();
                    _rijndael.Clear();
                }
                return _result;
            }

            /// <summary>
            /// Must receive the same Key string as Encrypt. Two Key strings that share their first
            /// 32 UTF-8 bytes after padding decrypt identically.
            /// </summary>
            public static string Decrypt(string DecryptWord, string Key = "")
            {
                string _result = string.Empty;

                if (string.IsNullOrEmpty(Key))
                {
                    Key = DefaultASCEncryptKey;
                }

                // As in the one-argument Decrypt, invalid Base64 throws to the caller here rather
                // than being recorded.
                byte[] _encode = System.Convert.FromBase64String(DecryptWord);
                var _keyBytes = new byte[32];
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(Key.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                MemoryStream _memory = new MemoryStream(_encode);
                RijndaelManaged _rijndael = new RijndaelManaged();
                _rijndael.Mode = CipherMode.ECB;
                _rijndael.Padding = PaddingMode.PKCS7;
                _rijndael.KeySize = 128;
                _rijndael.Key = _keyBytes;
                CryptoStream _cstream = new CryptoStream(_memory, _rijndael.CreateDecryptor(), CryptoStreamMode.Read);
                try
                {
                    byte[] _bytes = new byte[_encode.Length + 32];
                    int _return = _cstream.Read(_bytes, 0, _encode.Length + 32);
                    byte[] _endBytes = new byte[_return];
                    Array.Copy(_bytes, 0, _endBytes, 0, _return);
                    _result = System.Text.Encoding.UTF8.GetString(_endBytes);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    // Unlike the one-argument Decrypt, this overload closes the crypto stream in
                    // finally on both paths.
                    _cstream.Close();
                    _memory.Close();
                    _rijndael.Clear();
                }
                return _result;
            }

            //vector
            public static string Encrypt(string EncryptWord, string Key = "", string Vector = "")
            {
                string _result = string.Empty;
                // The whole body is guarded here, including the defaults and key derivation. This
                // overload is reached only with three arguments, because with two, C# prefers the
                // overload that needs no default filled in.
                try
                {
                    byte[] _encodeBytes = Encoding.UTF8.GetBytes(EncryptWord);
                    if (string.IsNullOrEmpty(Key))
                    {
                        Key = DefaultASCEncryptKey;
                    }
                    if (string.IsNullOrEmpty(Vector))
                    {
                        Vector = DefaultASCEncryptVector;
                    }
                    var _keyBytes = new byte[32];
                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(Key.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                    var _vectorBytes = new byte[16];
                    // The vector is normalised to 16 bytes, the AES block size, by the same
                    // pad-and-copy scheme. For example, an 18-character vector keeps only its
                    // first 16 bytes.
                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(Vector.PadRight(_vectorBytes.Length)), _vectorBytes, _vectorBytes.Length);
                    byte[] _resultByte = null;
                    // Rijndael.Create defaults to CBC mode with PKCS7 padding and a 128-bit block,
                    // so the IV affects the output. Text produced here cannot be decrypted by the
                    // ECB overloads, and the reverse also fails.
                    Rijndael _rijndael = Rijndael.Create();
                    using (MemoryStream _tempStream = new MemoryStream())
                    {
                        using (CryptoStream _cstream = new CryptoStream(_tempStream, _rijndael.CreateEncryptor(_keyBytes, _vectorBytes), CryptoStreamMode.Write))
                        {
                            _cstream.Write(_encodeBytes, 0, _encodeBytes.Length);
                            _cstream.FlushFinalBlock();
                            // The array is taken while the CryptoStream is still open. After
                            // FlushFinalBlock the memory stream already holds the complete
                            // ciphertext.
                            _resultByte = _tempStream.ToArray();
                        }
                    }
                    _result = System.Convert.ToBase64String(_resultByte);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }

            //vector
            public static string Decrypt(string DecryptWord, string Key = "", string Vector = "")
            {
                string _result = string.Empty;
                try
                {
                    // Here the Base64 decode is inside the try, so bad input yields an empty
                    // string rather than an exception.
                    byte[] _encode = System.Convert.FromBase64String(DecryptWord);
                    if (string.IsNullOrEmpty(Key))
                    {
                        Key = DefaultASCEncryptKey;
                    }
                    if (string.IsNullOrEmpty(Vector))
                    {
                        Vector = DefaultASCEncryptVector;
                    }
                    var _keyBytes = new byte[32];
                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(Key.PadRight(_keyBytes.Length)), _keyBytes, _keyBytes.Length);
                    var _vectorBytes = new byte[16];
                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(Vector.PadRight(_vectorBytes.Length)), _vectorBytes, _vectorBytes.Length);
                    byte[] _decodeBytes = null;
                    Rijndael rijndael = Rijndael.Create();
                    using (MemoryStream _tempStream = new MemoryStream(_encode))
                    {
                        using (CryptoStream _cstream = new CryptoStream(_tempStream, rijndael.CreateDecryptor(_keyBytes, _vectorBytes), CryptoStreamMode.Read))
                        {
                            using (MemoryStream _decodeStream = new MemoryStream())
                            {
                                // Reads in 1024-byte chunks until Read returns 0, so plaintext of
                                // any length is collected into _decodeStream.
                                byte[] _readbytes = new byte[1024];
                                int _decodeLength = 0;
                                while ((_decodeLength = _cstream.Read(_readbytes, 0, _readbytes.Length)) > 0)
                                {
                                    _decodeStream.Write(_readbytes, 0, _decodeLength);
                                }
                                _decodeBytes = _decodeStream.ToArray();
                            }
                        }
                    }
                    // Reached only when decryption succeeded. A wrong key or vector usually fails
                    // padding removal and jumps to the catch instead.
                    _result = Encoding.UTF8.GetString(_decodeBytes);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }
        }


        /// <summary>
        /// MD5密码方式编码
        /// </summary>
        public static class MD5
        {
            /// <summary>
            /// MD5密码加密(Unicode编码规则)
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public static string Encrypt(string Value)
            {
                string _result = string.Empty;
                try
                {
                    // Hashes the UTF-16 bytes, so the digest differs from the encoding-name
                    // overload called with UTF-8 for the same text.
                    byte[] _encodeBytes = System.Text.Encoding.Unicode.GetBytes(Value.ToCharArray());
                    MD5CryptoServiceProvider _md5 = new MD5CryptoServiceProvider();
                    byte[] _decodeBytes = _md5.ComputeHash(_encodeBytes);
                    // BitConverter.ToString writes uppercase hex pairs joined by hyphens. A
                    // 16-byte MD5 digest becomes 47 characters in the form "XX-XX-…".
                    _result = BitConverter.ToString(_decodeBytes);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, "MD5Encrypt");
                }
                return _result;
            }

            /// <summary>
            /// MD5密码加密(自定义编码规则)
            /// </summary>
            /// <param name="Value"></param>
            /// <param name="encodingName"></param>
            /// <returns></returns>
            public static string Encrypt(string Value, string encodingName)
            {
                string _result = string.Empty;

                var _md5Service = new MD5CryptoServiceProvider();
                // A null name is replaced before lookup. Encoding.GetEncoding throws for names it
                // does not recognise, which triggers the fallback below.
                encodingName = encodingName ?? "UTF8";
                byte[] _encodeResult;
                try
                {
                    _encodeResult = System.Text.Encoding.GetEncoding(encodingName).GetBytes(Value);
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                    // The fallback encoding runs outside any try, so if it also throws, or if
                    // Value is null, the exception reaches the caller.
                    _encodeResult = System.Text.Encoding.GetEncoding("GB2312").GetBytes(Value);
                }

                // Hashing is also unguarded. This output feeds Signature.Sign, so its hyphenated
                // uppercase form is the signature format.
                return BitConverter.ToString(_md5Service.ComputeHash(_encodeResult));
            }

            /// <summary>
            /// MD5密码加密(Default编码规则)
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public static string EncryptPassword(string Value)
            {
                string _result = string.Empty;
                try
                {
                    // HashPasswordForStoringInConfigFile returns uppercase hex with no separators,
                    // unlike the hyphenated form of the two Encrypt overloads.
                    _result = FormsAuthentication.HashPasswordForStoringInConfigFile(Value, "MD5");
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, "MD5EncryptPassword");
                }
                return _result;
            }
        }


        /// <summary>
        /// SHA1加密密码方式编码
        /// </summary>
        public static class SHA1
        {
            /// <summary>
            /// SHA1密码加密
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public static string Encrypt(string Value)
            {
                string _result = string.Empty;

                try
                {
                    SHA1CryptoServiceProvider _sha1 = new SHA1CryptoServiceProvider();
                    // ASCIIEncoding replaces every character above 127 with '?', so different
                    // non-ASCII strings can produce the same digest.
                    byte[] _bytes = new ASCIIEncoding().GetBytes(Value);
                    // Produces hyphenated uppercase hex, so a 20-byte SHA1 digest becomes 59
                    // characters.
                    _result = BitConverter.ToString(_sha1.ComputeHash(_bytes));
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }

                return _result;
            }

            /// <summary>
            /// 签名加密
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public static string Signature(string Value)
            {
                string _result = string.Empty;

                try
                {
                    // A null Value returns an empty string without raising or recording anything.
                    if (Value != null)
                    {
                        var _bytes = System.Security.Cryptography.SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Value));
                        var _sb = new System.Text.StringBuilder();
                        foreach (var _b in _bytes)
                        {
                            // Uses lowercase hex with no separators, giving 40 characters for a
                            // SHA1 digest.
                            _sb.AppendFormat("{0:x2}", _b);
                        }
                        _result = _sb.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }

            /// <summary>
            /// 交易验签加密
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public static string Decrypt(List<string> Value)
            {
                string _result = string.Empty;

                try
                {
                    if (Value != null)
                    {
                        // Sorts the caller's list in place by length only. For example,
                        // ["abc","d","ef"] becomes "d","ef","abc", which joins to "defabc".
                        // List.Sort is unstable, so strings of equal length may appear in any
                        // order.
                        Value.Sort((x, y) =>
                        {
                            // A null element throws on Length here. The catch then records it and
                            // the method returns an empty string.
                            if (x.Length == y.Length)
                            {
                                return 0;
                            }
                            else if (x.Length > y.Length)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        });
                        // The strings are concatenated with no separator, so ["ab","c"] and
                        // ["a","bc"] both hash as "abc" once sorted.
                        var _value = string.Join("", Value.ToArray());
                        var _bytes = System.Security.Cryptography.SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(_value));
                        var _sb = new System.Text.StringBuilder();
                        foreach (var _b in _bytes)
                        {
                            _sb.AppendFormat("{0:x2}", _b);
                        }
                        _result = _sb.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }


            /// <summary>
            /// 加密信息
            /// </summary>
            /// <param name="Value"></param>
            /// <param name="Secret"></param>
            /// <returns></returns>
            public static string Encrypt(string Value, string Secret)
            {
                string _result = string.Empty;
                try
                {
                    // The HMAC key is the UTF-8 bytes of Secret. A null Secret or Value throws,
                    // and the method returns an empty string.
                    var _hmac = new System.Security.Cryptography.HMACSHA1();
                    _hmac.Key = Encoding.UTF8.GetBytes(Secret);
                    var _dataBuffer = Encoding.UTF8.GetBytes(Value);
                    // A 20-byte HMAC-SHA1 value encodes to 28 Base64 characters.
                    _result = Convert.ToBase64String(_hmac.ComputeHash(_dataBuffer));
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }
        }


        /// <summary>
        /// 签名
        /// </summary>
        public static class Signature
        {
            //默认签名拼接字符链
            private static string Separator = "&";

            /// <summary>
            /// 参数列表根据参数名词自然升序排序并拼接每个参数名词=Value&amp;参数名词=Value的格式
            /// </summary>
            /// <param name="Parameters"></param>
            /// <returns></returns>
            public static string ParametersSort(Dictionary<string, string> Parameters)
            {
                // Null Parameters throws here, and nothing in this method catches it.
                StringBuilder _paramsaBuilder = new StringBuilder();
                ArrayList _arraList = new ArrayList(Parameters.Keys);
                // ArrayList.Sort uses Comparer.Default, which compares strings by the current
                // culture rather than ordinally. Key order, and so the signed string, can
                // therefore vary with the thread culture.
                _arraList.Sort(); //升序
                foreach (string _key in _arraList)
                {
                    // Entries with a null or empty value are dropped together with their key. For
                    // example, {b:"2", a:"1", c:""} yields "a=1&b=2".
                    if (!string.IsNullOrEmpty(Parameters[_key]))
                    {
                        // The separator is added only once something has been written, so the
                        // string never starts with "&".
                        if (!string.IsNullOrEmpty(_paramsaBuilder.ToString()))
                        {
                            _paramsaBuilder.Append(Separator);
                        }
                        // Keys and values are appended as they are, with no encoding, so a value
                        // containing "&" or "=" stays in the string unchanged.
                        _paramsaBuilder.Append(_key + "=" + Parameters[_key]);
                    }
                }
                return _paramsaBuilder.ToString();
            }

            /// <summary>
            /// 进行签名
            /// </summary>
            /// <param name="Value"></param>
            /// <param name="encodingName"></param>
            /// <returns></returns>
            public static string Sign(string Value, string encodingName)
            {
                // MD5.Encrypt already returns uppercase hex, so ToUpper leaves it unchanged.
                // Signatures keep the hyphenated 47-character form "XX-XX-…".
                return MD5.Encrypt(Value, encodingName).ToUpper();
            }

            /// <summary>
            /// 进行比较
            /// </summary>
            /// <param name="Value"></param>
            /// <param name="encodingName"></param>
            /// <param name="Sign"></param>
            /// <returns></returns>
            public static bool Check(string Value, string encodingName, string Sign)
            {
                bool _result = false;
                string _sign = Signature.Sign(Value, encodingName);
                // The comparison is ordinal and case-sensitive, so a lowercase or unhyphenated
                // Sign never matches.
                if (_sign == Sign)
                {
                    _result = true;
                }
                return _result;
            }
        }


        /// <summary>
        /// AES加解密帮助类
        /// </summary>
        public static class AESCryptogram
        {
            /// <summary>
            /// 检查签名
            /// </summary>
            /// <param name="Signature"></param>
            /// <param name="Timestamp"></param>
            /// <param name="Nonce"></param>
            /// <param name="Token"></param>
            /// <returns></returns>
            public static bool CheckSignature(string Signature, string Timestamp, string Nonce, string Token)
            {
                bool _result = false;
                try
                {
                    // CodeUtil.MakeSignature builds the expected value. If it returns null, Equals
                    // throws and the catch leaves the result false.
                    string _signature = CodeUtil.MakeSignature(Token, Timestamp, Nonce);
                    if (_signature.Equals(Signature))
                    {
                        _result = true;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }

            /// <summary>
            /// 解密所需参数请传入参数实体类
            /// </summary>
            /// <param name="Param"></param>
            /// <returns></returns>
            public static bool Decrypt(Model.AESCryptogramParamModel Param)
            {
                bool _result = false;
                try
                {
                    // All decryption work and its outcome belong to AESCryptogramUtil. Any
                    // exception from its constructor or Decrypt is recorded and reported as false.
                    CryptogramUtil.AESCryptogramUtil _AESC = new CryptogramUtil.AESCryptogramUtil(Param);
                    _result = _AESC.Decrypt();
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }

            /// <summary>
            /// 加密所需参数请传入参数实体类
            /// </summary>
            /// <param name="Param"></param>
            /// <returns></returns>
            public static bool Encrypt(Model.AESCryptogramParamModel Param)
            {
                bool _result = false;
                try
                {
                    CryptogramUtil.AESCryptogramUtil _AESC = new CryptogramUtil.AESCryptogramUtil(Param);
                    // Returns the utility's result directly from inside the try. The false in
                    // _result is returned only after an exception has been recorded.
                    return _AESC.Encrypt();
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return _result;
            }
        }
    }
}
