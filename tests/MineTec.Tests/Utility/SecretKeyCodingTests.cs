/*
 * Checks the SecretKeyCoding helpers: a fixed AES output for a known input, an AES round trip, the
 * MD5 output format, and the message cryptogram round trip with its AppID check. The AESCryptogram
 * test encrypts one model and decrypts it twice, first with the matching AppID and then with a
 * different one.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using Xunit;

namespace MineTec.Tests.Utility
{
    public class SecretKeyCodingTests
    {
        [Fact]
        public void AesRoundTripsAndMatchesTheConfiguredMainDomain()
        {
            // A fixed expected ciphertext means the same input must always encrypt to the same
            // output.
            Assert.Equal("6T67uuWa3W3EnBqLOij8EB0quOsCWCuBtfgWPraXuKa=", SecretKeyCoding.AES.Encrypt("http://127.0.0.1:8080/"));
            string json = "{\"CompanyCode\":\"公司01\",\"Password\":\"p+w/=\"}";
            Assert.Equal(json, SecretKeyCoding.AES.Decrypt(SecretKeyCoding.AES.Encrypt(json)));
        }

        [Fact]
        public void Md5OfUnicodeTextIsItsHexDigest()
        {
            // The expected digest is upper-case hex byte pairs joined by dashes.
            Assert.Equal("CE-14-73-CF-80-C6-B3-FD-A8-E3-DF-C0-06-AD-C3-15", SecretKeyCoding.MD5.Encrypt("abc"));
        }

        [Fact]
        public void MessageCryptogramRoundTripsAndChecksTheAppID()
        {
            // The key is 43 characters long.
            string key = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFG";
            var sent = new AESCryptogramParamModel { AppID = "wx01", EncodingAESKey = key, Message = "<xml>你好</xml>" };
            Assert.True(SecretKeyCoding.AESCryptogram.Encrypt(sent));

            var received = new AESCryptogramParamModel { AppID = "wx01", EncodingAESKey = key, EncryptMessage = sent.EncryptMessage };
            Assert.True(SecretKeyCoding.AESCryptogram.Decrypt(received));
            Assert.Equal("<xml>你好</xml>", received.Message);

            // Only the AppID differs, so the failure and ValidateAppid_Error show the AppID is
            // carried in the encrypted message and checked on decrypt.
            var other = new AESCryptogramParamModel { AppID = "wx02", EncodingAESKey = key, EncryptMessage = sent.EncryptMessage };
            Assert.False(SecretKeyCoding.AESCryptogram.Decrypt(other));
            Assert.Equal(AESCryptogramErrorCode.ValidateAppid_Error, other.ErrorCode);
        }
    }
}
