/*
 * Wraps calls to Baidu's web services for token handling, coordinate conversion, geocoding, IP
 * lookup, static map links and speech recognition. Every path that needs a token goes through
 * GetAccessToken, which keeps one token object per credential pair in a locked shared dictionary
 * and renews it in place once its locally computed expiry has passed. Map methods first send the
 * caller's coordinates through GetBaiduGPS and fall back to the original values when conversion
 * yields nothing. Each public method records and swallows exceptions, returning null, an empty
 * string or a default-filled object, so callers must test the result rather than catch errors.
 */
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 百度工具
    /// </summary>
    public static class BaiduUtil
    {
        #region 私密变量
        /// <summary>
        /// Monitor for CacheAccessToken. GetAccessToken holds it across the lookup, the insert and
        /// the network renewal, so concurrent callers wait for one refresh instead of each posting
        /// their own.
        /// </summary>
        private static object LockCacheAccessToken = new object();
        /// <summary>
        /// One entry per credential pair, keyed by the plain concatenation of ID and secret.
        /// Entries are added once and then updated in place; no code shown removes them.
        /// </summary>
        private static Dictionary<string, BaiduAccessToken> CacheAccessToken = new Dictionary<string, BaiduAccessToken>();
        #endregion

        #region 获得AccessToken
        /// <summary>
        /// 获得AccessToken
        /// </summary>
        private static BaiduAccessToken GetAccessToken(string BaiduID,string BaiduSecret)
        {
            // Stays null when either credential is empty, which is why every caller checks for
            // null before reading access_token.
            BaiduAccessToken ba = null;
            if(!string.IsNullOrEmpty(BaiduID)&& !string.IsNullOrEmpty(BaiduSecret))
            {
                try
                {
                    // Taking the lock before the ContainsKey/Add pair makes that check-then-insert
                    // atomic; without it two threads could both miss the key and the second Add
                    // would throw on the duplicate.
                    LockManage.LockFlagEnter(LockCacheAccessToken);
                    string BAIDUKEY = BaiduID + BaiduSecret;
                    if (CacheAccessToken.ContainsKey(BAIDUKEY))
                    {
                        ba= CacheAccessToken[BAIDUKEY];
                    }
                    else
                    {
                        // A fresh token has ExpiresTime equal to DateTime.MinValue, so the expiry
                        // test below is true and the first call for a new key always fetches from
                        // the server.
                        ba = new BaiduAccessToken();
                        CacheAccessToken.Add(BAIDUKEY, ba);
                    }
                    // Renewal happens only after the stored expiry has passed. If the POST fails,
                    // the entry keeps its old values, which may be an empty access_token for a new
                    // key, and that entry is still returned.
                    if (ba.ExpiresTime < DateTime.Now)
                    {
                        // Client-credentials grant: the ID and secret travel in the query string
                        // of a POST, and the response body is JSON holding the token and its
                        // lifetime in seconds.
                        HttpRequestResultParam result = HttpHelper.Post(string.Format("https://openapi.baidu.com/oauth/2.0/token?grant_type=client_credentials&client_id={0}&client_secret={1}&scope=public", BaiduID, BaiduSecret));
                        if (result.Status)
                        {
                            // The response is parsed into a temporary object and then copied onto
                            // the cached instance, so the object already stored in the dictionary
                            // carries the new token.
                            BaiduAccessToken msTokenTwo = result.ResultString.ToEntity<BaiduAccessToken>();
                            msTokenTwo.CopyToEntity<BaiduAccessToken>(ba);
                            // Expiry comes from the local clock plus the server's lifetime, e.g.
                            // expires_in 3600 read at 10:00:00 gives 11:00:00. It is set after the
                            // copy, so any ExpiresTime copied from the parsed object does not
                            // survive.
                            ba.ExpiresTime = DateTime.Now.AddSeconds(ba.expires_in);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is recorded and swallowed; whatever ba holds at this point,
                    // possibly stale or empty, is still returned.
                    ex.Record();
                }
                finally
                {
                    // Released in finally so an exception during lookup, HTTP or parsing never
                    // leaves the lock held for later callers.
                    LockManage.LockFlagExit(LockCacheAccessToken);
                }
            }
            return ba;
        }
        #endregion

        /// <summary>
        /// Token record filled from the OAuth JSON through the Field names. ExpiresTime is not part
        /// of the server reply; it is computed locally in GetAccessToken and is the only member the
        /// renewal test reads.
        /// </summary>
        internal class BaiduAccessToken
        {
            [Field(Name = "access_token", Order = 1)]
            public string access_token { get; set; }
            [Field(Name = "expires_in", Order = 1)]
            public int expires_in { get; set; }
            [Field(Name = "refresh_token", Order = 1)]
            public string refresh_token { get; set; }
            /// <summary>
            /// "public vis-classify_dishes vis-classify_flower vis-classify_animal vis-classify_plant brain_all_scope"
            /// </summary>
            [Field(Name = "scope", Order = 1)]
            public string scope { get; set; }
            [Field(Name = "session_key", Order = 1)]
            public string session_key { get; set; }
            [Field(Name = "session_secret", Order = 1)]
            public string session_secret { get; set; }
            [Field(Name = "ExpiresTime", Order = 1)]
            public DateTime ExpiresTime{get; set;}
        }

        /// <summary>
        /// Produces a request signature: the parameters are built into a query string, appended to
        /// the path with the secret key, URL-encoded again with uppercase escapes, and hashed to
        /// lowercase hex MD5.
        /// </summary>
        public class BaiduAKSNCaculater
        {
            /// <summary>
            /// MD5 加密
            /// </summary>
            /// <param name="password">待加密字符串</param>
            /// <returns>加密后字符串</returns>
            private static string MD5(string password)
            {
                //UTF8编码
                byte[] bytes = Encoding.UTF8.GetBytes(password);

                // Returns 32 lowercase hex characters, two per hash byte via the "x2" format. For
                // example, byte 0x0A becomes "0a".
                try
                {
                    //获取32数的MD5的值的byte[]形式
                    MD5CryptoServiceProvider CSP = new MD5CryptoServiceProvider();
                    byte[] byteOld = CSP.ComputeHash(bytes);
                    string md5Password = "";

                    foreach (byte b in byteOld)
                    {
                        //转换成16进制字符串
                        md5Password += b.ToString("x2");
                    }

                    return md5Password;
                }
                catch
                {
                    throw;
                }
            }
            /// <summary>
            /// HttpUtility.UrlEncode emits lowercase hex escapes and '+' for spaces. The loop then
            /// uppercases the two characters after each '%': "/" becomes "%2f" and then "%2F".
            /// Digits sit below 0x61 and are left alone. Jumping i by two skips the escape's hex
            /// digits so they are not scanned as new characters. ASCII conversion loses nothing
            /// because UrlEncode output is ASCII.
            /// </summary>
            private static string UrlEncode(string str)
            {
                str = HttpUtility.UrlEncode(str);
                byte[] bytes = ASCIIEncoding.ASCII.GetBytes(str);
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (bytes[i] == 0x25)   // ord('%') = 0x25
                    {
                        if (bytes[i + 1] >= 0x61) // ord('a') = 0x61
                            bytes[i + 1] -= 0x20; // letter to uppercase
                        if (bytes[i + 2] >= 0x61) // ord('a') = 0x61
                            bytes[i + 2] -= 0x20; // letter to uppercase
                        i = i + 2;
                    }
                }
                return ASCIIEncoding.ASCII.GetString(bytes);
            }
            /// <summary>
            /// Joins encoded key=value pairs with '&amp;' in the dictionary's enumeration order.
            /// Because the result is hashed, the same pairs in a different order produce a
            /// different signature, so the caller controls ordering through the dictionary type it
            /// passes.
            /// </summary>
            private static string HttpBuildQuery(IDictionary<string, string> querystring_arrays)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kvp in querystring_arrays)
                {
                    sb.Append(UrlEncode(kvp.Key));
                    sb.Append("=");
                    sb.Append(UrlEncode(kvp.Value));
                    sb.Append("&");
                }
                // Drops the trailing '&'. For an empty dictionary the builder is empty, so
                // Remove(-1, 1) throws ArgumentOutOfRangeException.
                sb.Remove(sb.Length - 1, 1);
                return sb.ToString();
            }
            /// <summary>
            /// The query values are encoded once by HttpBuildQuery and again here as part of the
            /// whole string, so their '%' signs become "%25". Example: path "/geocoder/v2/", pairs
            /// {a:1}, sk "s" gives "/geocoder/v2/?a=1s", which encodes to
            /// "%2Fgeocoder%2Fv2%2F%3Fa%3D1s" before hashing.
            /// </summary>
            public static string CaculateAKSN(string ak, string sk, string url, IDictionary<string, string> querystring_arrays)
            {
                string querystring = HttpBuildQuery(querystring_arrays);

                return MD5(UrlEncode(url + "?" + querystring + sk));
            }
        }

        /// <summary>
        /// Result of coordinate conversion, where x is longitude and y is latitude. The constructor
        /// sets x and y to empty strings, so callers can test with IsNullOrEmpty even when the
        /// request failed and the default instance comes back.
        /// </summary>
        public class BaiduConvertGPSResult
        {
            public BaiduConvertGPSResult()
            {
                this.error = 0;
                this.x = string.Empty;
                this.y = string.Empty;
            }
            [Field(Name = "error", Order = 1)]
            public int error { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            [Field(Name = "x", Order = 2)]
            public string x { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            [Field(Name = "y", Order = 3)]
            public string y { get; set; }
        }

        /// <summary>
        /// 百度地图相关操作
        /// </summary>
        public static class Map
        {
            #region 类
            /// <summary>
            /// Reverse-geocoding reply. The constructor builds non-null nested objects so a partly
            /// filled response can still be walked without null checks.
            /// </summary>
            public class GeocoderSearchResponse
            {
                public GeocoderSearchResponse()
                {
                    this.Result = new BaiduMapResult();
                    this.Status = string.Empty;
                }
                [Field(Name = "status", Order = 1)]
                public string Status { get; set; }
                [Field(Name = "result", Order = 2)]
                public BaiduMapResult Result { get; set; }
            }
            /// <summary>
            /// Nested result of reverse geocoding. Strings default to empty and cityCode defaults
            /// to zero when the reply lacks them.
            /// </summary>
            public class BaiduMapResult
            {
                public BaiduMapResult()
                {
                    this.Location = new BaiduLocation();
                    this.addressComponent = new BaiduAddressComponent();
                    this.Formatted_Address = string.Empty;
                    this.Business = string.Empty;
                    this.Sematic_description = string.Empty;
                    this.cityCode = 0;
                }
                [Field(Name = "Location", Order = 1)]
                public BaiduLocation Location { get; set; }
                [Field(Name = "Formatted_Address", Order = 2)]
                public string Formatted_Address { get; set; }
                [Field(Name = "Business", Order = 3)]
                public string Business { get; set; }
                [Field(Name = "addressComponent", Order = 4)]
                public BaiduAddressComponent addressComponent { get; set; }
                [Field(Name = "Sematic_description", Order = 5)]
                public string Sematic_description { get; set; }
                [Field(Name = "cityCode", Order = 6)]
                public int cityCode { get; set; }
            }
            /// <summary>
            /// Position inside a geocoding result; both parts are kept as text, not numbers.
            /// </summary>
            public class BaiduLocation
            {
                public BaiduLocation()
                {
                    this.Lat = string.Empty;
                    this.Lng = string.Empty;
                }
                /// <summary>
                /// 纬度
                /// </summary>
                [Field(Name = "Lat", Order = 1)]
                public string Lat { get; set; }
                /// <summary>
                /// 经度
                /// </summary>
                [Field(Name = "Lng", Order = 2)]
                public string Lng { get; set; }
            }
            /// <summary>
            /// Address parts of a geocoding result, all kept as text and defaulting to empty.
            /// </summary>
            public class BaiduAddressComponent
            {
                public BaiduAddressComponent()
                {
                    this.Country = string.Empty;
                    this.Province = string.Empty;
                    this.City = string.Empty;
                    this.District = string.Empty;
                    this.Street = string.Empty;
                    this.Street_number = string.Empty;
                    this.Adcode = string.Empty;
                    this.Country_code = string.Empty;
                    this.Direction = string.Empty;
                    this.Distance = string.Empty;
                }
                [Field(Name = "Country", Order = 1)]
                public string Country { get; set; }
                [Field(Name = "Province", Order = 5)]
                public string Province { get; set; }
                [Field(Name = "City", Order = 2)]
                public string City { get; set; }
                [Field(Name = "District", Order = 3)]
                public string District { get; set; }
                [Field(Name = "Street", Order = 2)]
                public string Street { get; set; }
                [Field(Name = "Street_number", Order = 1)]
                public string Street_number { get; set; }
                [Field(Name = "Adcode", Order = 1)]
                public string Adcode { get; set; }
                [Field(Name = "Country_code", Order = 1)]
                public string Country_code { get; set; }
                [Field(Name = "Direction", Order = 1)]
                public string Direction { get; set; }
                [Field(Name = "Distance", Order = 1)]
                public string Distance { get; set; }
            }

            /// <summary>
            /// IP-lookup reply. GetAddressByIP returns this default-filled instance, with Status 0
            /// and empty strings, when the request fails, so a non-null result does not by itself
            /// mean success.
            /// </summary>
            public class IPAddress
            {
                public IPAddress()
                {
                    this.Address = string.Empty;
                    this.Content = new IPAddressContent();
                    this.Status = 0;
                    this.Message = string.Empty;
                }
                [Field(Name = "地址", Order = 1)]
                public string Address { get; set; }
                [Field(Name = "地址内容", Order = 2)]
                public IPAddressContent Content { get; set; }
                [Field(Name = "状态", Order = 3)]
                public int Status { get; set; }
                [Field(Name = "消息", Order = 4)]
                public string Message { get; set; }
            }

            /// <summary>
            /// Content block of the IP reply. Its nested detail and point objects are always
            /// constructed, so reading them never needs a null check.
            /// </summary>
            public class IPAddressContent
            {
                public IPAddressContent()
                {
                    this.Address = string.Empty;
                    this.Address_Detail = new IPAddressDetail();
                    this.Point = new IPAddressPoint();
                }
                [Field(Name = "地址", Order = 1)]
                public string Address { get; set; }
                [Field(Name = "详细地址", Order = 2)]
                public IPAddressDetail Address_Detail { get; set; }
                [Field(Name = "坐标", Order = 3)]
                public IPAddressPoint Point { get; set; }
            }
            /// <summary>
            /// Administrative breakdown of the IP location, with every part defaulting to an empty
            /// string.
            /// </summary>
            public class IPAddressDetail
            {
                public IPAddressDetail()
                {
                    this.City = string.Empty;
                    this.City_Code = string.Empty;
                    this.District = string.Empty;
                    this.Province = string.Empty;
                    this.Street = string.Empty;
                    this.Street_Number = string.Empty;
                }
                [Field(Name = "城市", Order = 1)]
                public string City { get; set; }
                [Field(Name = "城市编号", Order = 2)]
                public string City_Code { get; set; }
                [Field(Name = "区县", Order = 3)]
                public string District { get; set; }
                [Field(Name = "省份", Order = 4)]
                public string Province { get; set; }
                [Field(Name = "街道", Order = 5)]
                public string Street { get; set; }
                [Field(Name = "门址", Order = 6)]
                public string Street_Number { get; set; }
            }
            /// <summary>
            /// Point of the IP location: x is longitude and y is latitude, as in
            /// BaiduConvertGPSResult.
            /// </summary>
            public class IPAddressPoint
            {
                public IPAddressPoint()
                {
                    this.x = string.Empty;
                    this.y = string.Empty;
                }
                [Field(Name = "经度", Order = 1)]
                public string x { get; set; }
                [Field(Name = "纬度", Order = 2)]
                public string y { get; set; }
            }

            #endregion

            #region 静态地图
            /// <summary>
            /// 静态地图
            /// </summary>
            public static string GetBaiduStaticMap(string Latitude, string Longitude, string Scale = "18", string Label = "地理位置", string Width = "1024", string Height = "768")
            {
                // Placeholders: {0} width, {1} height, {2},{3} longitude,latitude (used for the
                // center, the marker and the label), {4} zoom level and {5} label text.
                string BaiduMapUrl = @"http://api.map.baidu.com/staticimage?width={0}&height={1}&center={2},{3}&zoom={4}&markers={2},{3}&scale=1&markerStyles=l,A&labels={2},{3}&labelStyles={5},1,32,0,0xffffff,1";
                try
                {
                    // This is a network call per link. When it returns no x or y, the caller's own
                    // coordinates are used unconverted.
                    BaiduConvertGPSResult BCGR = GetBaiduGPS(Latitude, Longitude);
                    if (!string.IsNullOrEmpty(BCGR.x) && !string.IsNullOrEmpty(BCGR.y))
                    {
                        // x maps to longitude and y to latitude; the format call then puts
                        // longitude before latitude as the template requires.
                        Longitude = BCGR.x;
                        Latitude = BCGR.y;
                    }
                    // Parameter defaults only apply when an argument is omitted, so an explicit
                    // null or "" is mapped back to the same defaults here.
                    Scale = string.IsNullOrEmpty(Scale) ? "18" : Scale;
                    Width = string.IsNullOrEmpty(Width) ? "1024" : Width;
                    Height = string.IsNullOrEmpty(Height) ? "768" : Height;
                    Label = string.IsNullOrEmpty(Label) ? "地理位置" : Label;
                    BaiduMapUrl = string.Format(BaiduMapUrl, Width, Height, Longitude, Latitude, Scale, Label);
                }
                catch (Exception ex)
                { ex.Record(); }
                return BaiduMapUrl;
            }
            #endregion

            #region 静态参数
            /// <summary>
            /// Sent as coord_type in GetMapValue. The enum's ToString puts the member name,
            /// "WGS84", into the URL.
            /// </summary>
            private static BaiduMapCoordType DefaultCoordType = BaiduMapCoordType.WGS84;
            /// <summary>
            /// Map key shared by GetMapValue and GetAddressByIP.
            /// </summary>
            private static string BaiduAK = "YOUR_BAIDU_MAP_AK";

            #endregion

            /// <summary>
            /// Coordinate system names sent to the geocoder; only WGS84 is referenced in the code
            /// shown.
            /// </summary>
            public enum BaiduMapCoordType
            {
                BD09 = 0,
                WGS84 = 1,
                GCJ02 = 2
            }


            /// <summary>
            /// 获得地图定位点信息
            /// </summary>
            /// <param name="Timeout">请求超时时间 单位 秒(s) 如果小于0 则取HttpHelper的超时时间</param>
            public static BaiduUtil.Map.GeocoderSearchResponse GetMapValue(string lat, string log, int Timeout = 3)
            {
                // Stays null unless a successful, non-empty reply arrives, so null covers
                // transport failure, an empty body and exceptions alike.
                BaiduUtil.Map.GeocoderSearchResponse rBMR = null;

                try
                {
                    // Coordinates are converted first; on an empty conversion result the original
                    // lat/log strings pass through unchanged.
                    BaiduConvertGPSResult BCGR = GetBaiduGPS(lat, log);
                    if (!string.IsNullOrEmpty(BCGR.x) && !string.IsNullOrEmpty(BCGR.y))
                    {
                        log = BCGR.x;
                        lat = BCGR.y;
                    }
                    // location is written as "lat,lng", the reverse of the conversion call's x/y
                    // order. Timeout is forwarded in seconds, and values below zero defer to
                    // HttpHelper's own timeout.
                    HttpRequestResultParam hrrp = HttpHelper.Get(string.Format(@"http://api.map.baidu.com/geocoder/v2/?ak={0}&coord_type={1}&callback=renderReverse&location={2}&output=xml&pois=0", BaiduAK, DefaultCoordType,lat+","+log),Timeout);
                    if (hrrp.Status&&!string.IsNullOrEmpty( hrrp.ResultString))
                    {
                        // The object is created only on this success branch and then filled from
                        // the body text.
                        rBMR = new GeocoderSearchResponse();
                        rBMR.ToEntity<GeocoderSearchResponse>( hrrp.ResultString);
                    }
                }
                catch (Exception ex)
                {
                    ex.Record();
                }
                return rBMR;
            }

            /// <summary>
            /// 获得IP地址位置信息
            /// </summary>
            public static BaiduUtil.Map.IPAddress GetAddressByIP(string IP="")
            {
                
                // Default instance doubles as the failure result.
                BaiduUtil.Map.IPAddress ip = new IPAddress();
                try
                {
                    // With no IP given, the lookup uses HttpHelper.RequestIP, the address of the
                    // current web request.
                    if(string.IsNullOrEmpty(IP))
                        IP = HttpHelper.RequestIP;
                    HttpRequestResultParam hrrp = HttpHelper.Get(string.Format(@"http://api.map.baidu.com/location/ip?ak={0}&ip={1}&coor=bd09ll", BaiduAK,IP));
                    if (hrrp.Status)
                    {
                        // The raw response bytes are decoded again as UTF-8 and replace
                        // ResultString before parsing, so the parser reads text produced from the
                        // bytes as UTF-8.
                        System.Text.Encoding code = System.Text.Encoding.UTF8;
                        hrrp.ResultString = code.GetString(hrrp.ResultByte);
                        ip = hrrp.ResultString.ToEntity<IPAddress>();
                    }
                }
                catch (Exception ex)
                {
                    ex.Record();
                }
                return ip;
            }

            /// <summary>
            /// 获得百度GPS信息
            /// </summary>
            public static BaiduUtil.BaiduConvertGPSResult GetBaiduGPS(string lat,string log)
            {
                // Default instance with empty x/y is returned whenever the request fails or
                // throws, which the callers treat as "no conversion".
                BaiduConvertGPSResult BCGR = new BaiduConvertGPSResult();
                try
                {
                    // x is longitude and y is latitude; both are concatenated into the query
                    // without URL encoding, so they are expected to be plain numeric text.
                    HttpRequestResultParam hrrp = HttpHelper.Get("http://api.map.baidu.com/ag/coord/convert?from=2&to=4&x="+log+"&y="+lat);
                    if (hrrp.Status)
                    {
                        BCGR = hrrp.ResultString.ToEntity<BaiduConvertGPSResult>();
                        // The service returns x and y Base64-encoded, so each is decoded to
                        // readable text. Empty values are left as they are so callers'
                        // IsNullOrEmpty checks still hold.
                        if (!string.IsNullOrEmpty(BCGR.x))
                            BCGR.x = BCGR.x.DecodeBase64();
                        if (!string.IsNullOrEmpty(BCGR.y))
                            BCGR.y = BCGR.y.DecodeBase64();
                    }
                }
                catch (Exception ex)
                {
                    // Swallowed; BCGR keeps whatever was assigned before the failure, which is the
                    // empty default or the parsed but not yet decoded values.
                    ex.Record();
                }
                return BCGR;
            }
        }

        /// <summary>
        /// 音频相关操作
        /// </summary>
        public static class Audio
        {

            #region 类
            /// <summary>
            /// Audio formats for BaiduAudioParam. x_flac uses an underscore because C# identifiers
            /// cannot contain the hyphen of "x-flac".
            /// </summary>
            public enum BaduAudioTypeOption
            {
                /// <summary>
                /// pcm
                /// </summary>
                pcm,
                /// <summary>
                /// wav
                /// </summary>
                wav,
                /// <summary>
                /// opus
                /// </summary>
                opus,
                /// <summary>
                /// speex
                /// </summary>
                speex,
                /// <summary>
                /// amr
                /// </summary>
                amr,
                /// <summary>
                /// x-flac
                /// </summary>
                x_flac
            }
            /// <summary>
            /// Request body for JSON-mode recognition. The constructor defaults to amr, 8000 Hz,
            /// one channel, language "zh" and the machine's MAC address as cuid. token, speech and
            /// len stay unset until the caller fills them.
            /// </summary>
            public class BaiduAudioParam
            {
                public BaiduAudioParam()
                {
                    this.format = BaduAudioTypeOption.amr;
                    this.rate = 8000;
                    this.channel = 1;
                    this.cuid = HelperUtil.GetPCInFo(PCInFoParamType.MacAddress);
                    this.lan = "zh";
                }
                /// <summary>
                /// 语音格式
                /// </summary>
                [Field(Name = "result", Order = 1)]
                public BaduAudioTypeOption format { get; set; }
                /// <summary>
                /// 默认值为8000；
                /// </summary>
                [Field(Name = "result", Order = 2)]
                public int rate { get; set; }
                /// <summary>
                /// 默认值为1，暂时只支持1声道。
                /// </summary>
                [Field(Name = "result", Order = 3)]
                public int channel { get; set; }
                /// <summary>
                /// 终端的唯一识别ID
                /// </summary>
                [Field(Name = "result", Order = 4)]
                public string cuid { get; set; }
                /// <summary>
                /// 获取的Access Token
                /// </summary>
                [Field(Name = "result", Order = 5)]
                public string token { get; set; }
                /// <summary>
                /// 1  表示输入一句话，但可能包含多个结果。 2 表示可能返回一句话多个结果  和多句话结果， 如果有多句则”结果序号ptc”为负数   
                /// </summary>
                [Field(Name = "result", Order = 6)]
                public int ptc { get; set; }
                /// <summary>
                /// 当前支持的语言，zh：中文，ct：粤语
                /// </summary>
                [Field(Name = "result", Order = 7)]
                public string lan { get; set; }
                /// <summary>
                /// 【选填】若语音不是通过本地数据流形式上传，而是直接下载url音频文件，
                /// 则如此指定url，最大8M语音文件.  如果采用本地音频数据上传，请勿设置此字段
                /// </summary>
                [Field(Name = "result", Order = 8)]
                public string url { get; set; }
                /// <summary>
                /// 【选填】填写则本请求为异步模式，即立即返回，将识别结果POST至此url
                /// </summary>
                [Field(Name = "result", Order = 9)]
                public string callback { get; set; }
                /// <summary>
                /// 文件转base64
                /// </summary>
                [Field(Name = "result", Order = 10)]
                public string speech { get; set; }
                /// <summary>
                /// 音频字节数
                /// </summary>
                [Field(Name = "result", Order = 11)]
                public int len { get; set; }
            }
            /// <summary>
            /// Recognition reply. err_no is 0 on success; the callers below read only result and
            /// never check err_no, so a failed recognition surfaces as an empty or null text.
            /// </summary>
            public class BaiduAudioResult
            {
                /// <summary>
                /// 错误码，0为正确返回；
                /// </summary>
                [Field(Name = "err_no", Order = 1)]
                public int err_no { get; set; }
                /// <summary>
                /// 错误字符信息   
                /// </summary>
                [Field(Name = "err_msg", Order = 2)]
                public string err_msg { get; set; }
                /// <summary>
                /// 一句话语音识别请求唯一标识码
                /// </summary>
                [Field(Name = "sn", Order = 3)]
                public string sn { get; set; }
                /// <summary>
                /// 识别结果的文本，一句话中可能会有1~5个候选，默认是1个，根据具体nbest数量而确定
                /// </summary>
                [Field(Name = "result", Order = 4)]
                public string result { get; set; }
            }
            #endregion

            #region 静态参数
            /// <summary>
            /// Credential pair for the speech service. All three audio methods pass it to
            /// GetAccessToken, so they share one cached token.
            /// </summary>
            private static string BaiduAPIKey = "YOUR_BAIDU_API_KEY";
            private static string BaiduSecretKey = "YOUR_BAIDU_SECRET_KEY";
            #endregion

            #region 获得音频文本
            /// <summary>
            /// 获得音频文本
            /// </summary> 
            public static string GetAudioText(string FilePath,int rate=8000)
            {
                // Stays empty when the file is missing, no token is available, the POST fails or
                // an exception is recorded.
                string ResultText = string.Empty;
                if (File.Exists(FilePath))
                {
                    try
                    {
                        // Served from the shared cache until its expiry, so repeated calls do not
                        // refetch the token.
                        BaiduAccessToken AKmodel = BaiduUtil.GetAccessToken(BaiduAPIKey, BaiduSecretKey);
                        if (AKmodel != null && !string.IsNullOrEmpty(AKmodel.access_token))
                        {
                            // In this upload mode the language, device ID and token go in the
                            // query string, and the audio body is sent raw.
                            string url = @"http://vop.baidu.com/server_api?lan=zh&cuid=" + HelperUtil.GetPCInFo(PCInFoParamType.MacAddress) + "&token=" + AKmodel.access_token;
                            Utility.Util.HttpUtil http = new Utility.Util.HttpUtil();
                            http.Url = url;
                            // The dot becomes a space, and lowercasing and trimming then leave the
                            // bare extension: "clip.WAV" gives " WAV", then "wav", then
                            // "audio/wav;rate=8000". The server therefore learns the format only
                            // from the file extension.
                            string type = Path.GetExtension(FilePath).Replace('.', ' ');
                            http.RequestParam.ContentType = "audio/" + type.ToLower().Trim() + ";rate=" + rate;

                            // Keyed by the file name without extension, with the full path as
                            // value; HttpUtil's Post overload takes this map of files to upload.
                            Dictionary<string, string> Files = new Dictionary<string, string>();
                            Files.Add(Path.GetFileNameWithoutExtension(FilePath), FilePath);
                            if (http.Post(Files))
                            {
                                string result = http.ResponseResult.ResultString;
                                // Only the result text is kept; err_no and err_msg are discarded.
                                ResultText = result.ToEntity<BaiduAudioResult>().result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Record();
                    }
                }
                return ResultText;
            }
            /// <summary>
            /// 获得音频文本
            /// </summary> 
            public static string GetAudioTextByFilePath(string FilePath)
            {
                // Same empty-string failure contract as GetAudioText, but the audio is sent
                // Base64-encoded inside a JSON body.
                string ResultText = string.Empty;
                if (File.Exists(FilePath))
                {
                    try
                    {
                        BaiduAccessToken AKmodel = BaiduUtil.GetAccessToken(BaiduAPIKey, BaiduSecretKey);
                        if (AKmodel != null && !string.IsNullOrEmpty(AKmodel.access_token))
                        {
                            string url = @"http://vop.baidu.com/server_api";
                            // The format is fixed to speex at 8000 Hz whatever the file's real
                            // type, so the file must already be in that format.
                            BaiduAudioParam par = new BaiduAudioParam()
                            {
                                format = Audio.BaduAudioTypeOption.speex,
                                rate = 8000,
                                channel = 1,
                                token = AKmodel.access_token,
                                cuid = HelperUtil.GetPCInFo(PCInFoParamType.MacAddress)
                            };
                            // Reads the whole file into memory; the stream is closed before
                            // encoding, so the file handle is released early.
                            FileStream fileStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                            byte[] bt = new byte[fileStream.Length];
                            fileStream.Read(bt, 0, (int)fileStream.Length);
                            fileStream.Close();

                            // len is the raw byte count, not the Base64 length: a 3000-byte file
                            // gives len 3000 and a 4000-character speech string.
                            par.speech = bt.ToBase64();
                            par.len = (int)new FileInfo(FilePath).Length;

                            // 发送 和 返回
                            string pars = par.ToJson();


                            // The serialized BaiduAudioParam is posted as the whole request body.
                            Utility.Util.HttpUtil http = new Utility.Util.HttpUtil();
                            http.Url = url;
                            // Declares UTF-8 JSON, matching the serialized parameter object.
                            http.RequestParam.ContentType = "application/json;charset=utf-8";
                            if (http.Post(pars))
                            {
                                string result = http.ResponseResult.ResultString;
                                ResultText = result.ToEntity<BaiduAudioResult>().result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Record();
                    }
                }
                return ResultText;
            }
            /// <summary>
            /// 获得音频文本
            /// </summary> 
            public static string GetAudioTextByFileUrl(string FileUrl,string CallbackUrl)
            {
                // No local file is read here: the service fetches the audio from FileUrl. When
                // CallbackUrl is set, the recognition result is posted there.
                string ResultText = string.Empty;
                try
                {
                    // Same shared token path as the file-based methods; a null or empty token
                    // skips the request and returns empty.
                    BaiduAccessToken AKmodel = BaiduUtil.GetAccessToken(BaiduAPIKey, BaiduSecretKey);
                    if (AKmodel != null && !string.IsNullOrEmpty(AKmodel.access_token))
                    {
                        string url = @"http://vop.baidu.com/server_api";
                        // speex at 8000 Hz is declared for the remote file too, so the file at
                        // FileUrl must match. speech and len stay unset in this mode.
                        BaiduAudioParam par = new BaiduAudioParam()
                        {
                            format = Audio.BaduAudioTypeOption.speex,
                            rate = 8000,
                            channel = 1,
                            token = AKmodel.access_token,
                            cuid = HelperUtil.GetPCInFo(PCInFoParamType.MacAddress),
                            url = FileUrl,
                            callback = CallbackUrl
                        };
                        // 发送 和 返回
                        string pars = par.ToJson();


                        Utility.Util.HttpUtil http = new Utility.Util.HttpUtil();
                        http.Url = url;
                        // Sent without a charset parameter, unlike the base64 upload above.
                        http.RequestParam.ContentType = "application/json";
                        if (http.Post(pars))
                        {
                            string result = http.ResponseResult.ResultString;
                            // Only the result text is kept; err_no and err_msg are discarded here
                            // as well.
                            ResultText = result.ToEntity<BaiduAudioResult>().result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.Record();
                }
                // Empty when no token was obtained, the POST failed or an exception was recorded.
                return ResultText;
            }
            #endregion

        }
    }
}
