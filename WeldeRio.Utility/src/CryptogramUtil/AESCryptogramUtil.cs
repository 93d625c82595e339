/*
 * Encrypts and decrypts messages with AES-256 in CBC mode, using AESCryptogramParamModel as both
 * input and output. Encrypt assembles and pads the plaintext itself, then stores the Base64
 * ciphertext in EncryptMessage. Decrypt reverses each step, checks the embedded AppID and writes
 * the recovered text to Message. Every call first derives the key through GetKey. Each call also
 * sets Param.ErrorCode, and returns true only when that code is OK.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using WeldeRio.Utility.Model;

namespace WeldeRio.Utility.CryptogramUtil
{
    /// <summary>
    /// 消息加解密：AES-256-CBC，密钥为EncodingAESKey的Base64还原，IV为密钥前16位；
    /// 明文为 16位随机串 + 4位网络字节序长度 + 消息 + AppID，按32位补位
    /// </summary>
    public class AESCryptogramUtil
    {
        /// <summary>
        /// Shared in-out model: both methods read the key, AppID and text from it and write their
        /// results back, so calls on one instance overwrite each other's results.
        /// </summary>
        private readonly AESCryptogramParamModel Param;

        public AESCryptogramUtil(AESCryptogramParamModel Param)
        {
            this.Param = Param;
        }

        /// <summary>
        /// 加密Message到EncryptMessage
        /// </summary>
        public bool Encrypt()
        {
            // GetKey has already set IllegalAesKey when it returns null.
            byte[] Key = GetKey();
            if (Key == null)
            {
                return false;
            }
            try
            {
                byte[] Random = new byte[16];
                // A fresh random prefix is drawn on each call, so encrypting the same message
                // twice gives different ciphertexts.
                new RNGCryptoServiceProvider().GetBytes(Random);
                byte[] Message = Encoding.UTF8.GetBytes(Param.Message ?? string.Empty);
                // HostToNetworkOrder makes the length big-endian whatever the machine's byte
                // order, matching NetworkToHostOrder in Decrypt.
                byte[] Length = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Message.Length));
                byte[] Plain = Random.Concat(Length).Concat(Message).Concat(Encoding.UTF8.GetBytes(Param.AppID ?? string.Empty)).ToArray();
                // Pad is always between 1 and 32, and a full 32 when the length is already a
                // multiple of 32. For example, message "hi" and AppID "abc" give 16+4+2+3 = 25
                // bytes, Pad = 7, total 32. A multiple of 32 is also a multiple of the 16-byte
                // block that PaddingMode.None requires.
                int Pad = 32 - Plain.Length % 32;
                Plain = Plain.Concat(Enumerable.Repeat((byte)Pad, Pad)).ToArray();
                using (ICryptoTransform Transform = MakeAes(Key).CreateEncryptor())
                {
                    Param.EncryptMessage = Convert.ToBase64String(Transform.TransformFinalBlock(Plain, 0, Plain.Length));
                }
                Param.ErrorCode = AESCryptogramErrorCode.OK;
                return true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                // Any failure during assembly or encryption is reported as EncryptAES_Error.
                Param.ErrorCode = AESCryptogramErrorCode.EncryptAES_Error;
            }
            return false;
        }

        /// <summary>
        /// 解密EncryptMessage到Message，并校验AppID
        /// </summary>
        public bool Decrypt()
        {
            byte[] Key = GetKey();
            if (Key == null)
            {
                return false;
            }
            byte[] Cipher;
            try
            {
                // A null EncryptMessage decodes as empty and then fails in the next block with
                // DecryptAES_Error.
                Cipher = Convert.FromBase64String(Param.EncryptMessage ?? string.Empty);
            }
            catch (FormatException)
            {
                Param.ErrorCode = AESCryptogramErrorCode.DecodeBase64_Error;
                return false;
            }
            try
            {
                byte[] Plain;
                using (ICryptoTransform Transform = MakeAes(Key).CreateDecryptor())
                {
                    // Ciphertext whose length is not a multiple of 16 throws here, since no
                    // padding mode is set.
                    Plain = Transform.TransformFinalBlock(Cipher, 0, Cipher.Length);
                }
                // A last byte outside 1 to 32 is not rejected; it is treated as no padding.
                int Pad = Plain[Plain.Length - 1];
                if (Pad < 1 || Pad > 32)
                {
                    Pad = 0;
                }
                // Reads the big-endian length that follows the 16-byte random prefix; the message
                // starts at offset 20. Plaintext shorter than 20 bytes throws here and ends as
                // DecryptAES_Error.
                int Length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(Plain, 16));
                // Whatever lies between the message and the padding is the AppID. For the example
                // above, this is 32 - 7 - 20 - 2 = 3. A negative value means the length field
                // claims more bytes than exist.
                int AppIDLength = Plain.Length - Pad - 20 - Length;
                if (Length < 0 || AppIDLength < 0)
                {
                    Param.ErrorCode = AESCryptogramErrorCode.IllegalBuffer;
                    return false;
                }
                string AppID = Encoding.UTF8.GetString(Plain, 20 + Length, AppIDLength);
                // The AppID check is skipped when Param.AppID is empty.
                if (string.IsNullOrEmpty(Param.AppID) == false && AppID != Param.AppID)
                {
                    Param.ErrorCode = AESCryptogramErrorCode.ValidateAppid_Error;
                    return false;
                }
                Param.Message = Encoding.UTF8.GetString(Plain, 20, Length);
                Param.ErrorCode = AESCryptogramErrorCode.OK;
                return true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                Param.ErrorCode = AESCryptogramErrorCode.DecryptAES_Error;
            }
            return false;
        }

        /// <summary>
        /// Appending "=" lets a 43-character key be read as 44 Base64 characters, which decode to
        /// 32 bytes. Any other length or a format error sets IllegalAesKey and returns null.
        /// </summary>
        private byte[] GetKey()
        {
            try
            {
                byte[] Key = Convert.FromBase64String((Param.EncodingAESKey ?? string.Empty) + "=");
                if (Key.Length == 32)
                {
                    return Key;
                }
            }
            catch (FormatException)
            {
            }
            Param.ErrorCode = AESCryptogramErrorCode.IllegalAesKey;
            return null;
        }

        /// <summary>
        /// The IV is the first 16 bytes of the key. No padding mode is set, because both methods
        /// pad and unpad the data themselves.
        /// </summary>
        private static RijndaelManaged MakeAes(byte[] Key)
        {
            return new RijndaelManaged
            {
                KeySize = 256,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.None,
                Key = Key,
                IV = Key.Take(16).ToArray()
            };
        }
    }
}
