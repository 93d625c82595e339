/*
 * Gathers static values and helpers shared by the WeChat models. It holds #-wrapped marker strings
 * in the parameter replacement region, a few fixed names and limits, GetMaterialType, which sorts
 * a file by extension and size into a MaterialTypeOption, and RedisKey, which builds cache key
 * strings. Every member is static and nothing here changes after load. The readonly fields are
 * read at run time rather than compiled into callers as const values would be.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.WeiXinModel
{
    public class WeiXinModelGlobal
    {
        #region 参数替换字符串
        
        /// <summary>
        /// All six markers share the #Name# form; a search-and-replace on them must use the exact
        /// casing, because ordinary string comparison is case-sensitive.
        /// </summary>
        public static readonly string TagAppID = "#AppID#";

        public static readonly string TagAccessToken = "#AccessToken#"; 

        public static readonly string TagDomainUrl = "#ServerDomain#"; 

        public static readonly string TagDataDirectory = "#DataDirectory#"; 

        public static readonly string TagActionMediaUrl = "#ActionMediaUrl#";

        public static readonly string TagOpenID = "#OpenID#";

        #endregion

        #region 公共常量

        /// <summary>
        /// Unlike the replacement markers, these names have no # delimiters.
        /// </summary>
        public static readonly string MassTagName = "MassTag";  
        
        public static readonly string TagGuestID = "GuestID";

        public static readonly string MaterialTempIde = "TMP_";

        /// <summary>
        /// 最大客服发送条数
        /// </summary>
        public static readonly int SmallAppSendMessageMaxCount = 5;

        #endregion

        #region 公共方法

        /// <summary>
        /// 获取素材分类
        /// </summary>
        /// <param name="FilePath">文件名称</param>
        /// <param name="FileLength">文件长度</param>
        /// <returns></returns>
        public static MaterialTypeOption GetMaterialType(string FilePath,long FileLength)
        {
            // Unknown is the result for any extension the switch does not list, for a path with no
            // extension, and for any exception.
            MaterialTypeOption NewType = MaterialTypeOption.Unknown;
            try
            {
                // GetExtension returns the extension with its leading dot, so report.PDF gives
                // .PDF, and it returns an empty string when there is no extension; for a null path
                // it returns null, so ToLower throws and the method ends with Unknown.
                string FileExtension = System.IO.Path.GetExtension(FilePath);
                // Lowercasing first makes the match case-insensitive, so .PDF and .pdf both reach
                // the File case.
                switch (FileExtension.ToLower())
                {
                    case ".bmp":
                    case ".png":
                    case ".jpeg":
                    case ".gif":
                    case ".jpg":
                        // Only .jpg can become thumb: a .jpg whose length, after ToKB, is at most
                        // 64.0 becomes thumb, while a larger .jpg and any .jpeg, .png, .gif or
                        // .bmp become image, whatever their size.
                        if (FileLength.ToKB() <= 64.0 && FileExtension.ToLower().Equals(".jpg"))
                        {
                            NewType = MaterialTypeOption.thumb;
                        }
                        else
                        {
                            NewType = MaterialTypeOption.image;
                        }
                        break;
                    // .mp3 and .amr both map to voice.
                    case ".mp3":
                    case ".amr":
                        NewType = MaterialTypeOption.voice;
                        break;
                    // .mp4 is the only extension that maps to video.
                    case ".mp4":
                        NewType = MaterialTypeOption.video;
                        break;
                    // Office, text, PDF and .rar extensions all map to File; an unlisted one such
                    // as .zip falls through and leaves Unknown.
                    case ".wps":
                    case ".wks":
                    case ".wdb":
                    case ".wcm":
                    case ".pps":
                    case ".pot":
                    case ".ppt":
                    case ".pptx":
                    case ".xlw":
                    case ".xlt":
                    case ".xls":
                    case ".xlm":
                    case ".xlc":
                    case ".xla":
                    case ".xlsx":
                    case ".pdf":
                    case ".dot":
                    case ".doc":
                    case ".docx":
                    case ".txt":
                    case ".rar":
                        NewType = MaterialTypeOption.File;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded and swallowed, so callers get Unknown instead of an
                // exception.
                MyException.Record(ex);
            }
            return NewType;
        }

        #endregion

        #region Redis缓存常量

        /// <summary>
        /// Builds cache key strings by plain concatenation, so the same inputs give the same key on
        /// every call.
        /// </summary>
        public static class RedisKey
        {
            /// <summary>
            /// 会话缓存Key
            /// </summary>
            /// <param name="AppID"></param>
            /// <returns></returns>
            public static string CacheSessionKey(string AppID)
            {
                // For example, AppID wx1 gives CacheSessionwx1, with no separator.
                return "CacheSession" + AppID;
            }

            /// <summary>
            /// 消息列表缓存Key
            /// </summary>
            /// <param name="AppID"></param>
            /// <param name="SessionID"></param>
            /// <returns></returns>
            public static string CacheMessageKey(string AppID,string SessionID)
            {
                // AppID and SessionID follow the prefix directly, so wx1 and s9 give
                // CacheMessagewx1s9.
                return "CacheMessage" + AppID + SessionID;
            }

            /// <summary>
            /// 用户缓存Key
            /// </summary>
            /// <param name="AppID"></param>
            /// <param name="OpenID"></param>
            /// <returns></returns>
            public static string CacheClientKey(string AppID, string OpenID)
            {
                // An underscore follows the prefix and a colon sits between AppID and OpenID, so
                // wx1 and o42 give CacheWeiXinClient_wx1:o42.
                return "CacheWeiXinClient_" + AppID + ":" + OpenID;
            }

            /// <summary>
            /// 用户缓存过期时间
            /// </summary>
            public static readonly int CacheClientExpireTime = 600;

        }

        #endregion
    }
}
