/*
 * Resolves local file paths for profile photos, account logos and chat media, downloading a file
 * into a per-account or per-client data folder when no usable cached copy exists. The public
 * getters first look for a non-empty cached file and only then fetch over HTTP, returning the
 * absolute path or an empty string on failure. Image keys are sorted into three sources, and each
 * becomes an ImageDownloadInfo with a URL and a target path. The image is then downloaded under a
 * ".downloading" marker file, re-encoded as JPEG, and described in a ".info" file beside it.
 * Several getters pass key-derived paths through isInFolder and drop any target that resolves
 * outside its intended folder.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.MediaEncoderUtil;
using WeldeRio.Utility.Model;
using WeldeRio.Utility.Util;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel.ParamModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ParamModel;
using GetMediaFileParam = MineTec.WeiXinModel.ParamModel.GetMediaFileParam;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// All members are static and the class keeps no fields, so the files on disk serve as the only
    /// cache between calls.
    /// </summary>
    public class DownloadManager
    {
        /// <summary>
        /// 返回微信用户的头像
        /// </summary>
        /// <returns></returns>
        public static string GetClientHeadShot(string appID, string clientID, string headerUrl, bool isBigPhoto = false)
        {
            // An empty headerUrl selects the account logo, cached as
            // WeiXinLogo\<appID>\<appID>.jpg; otherwise the client photo branch below is used.
            if (string.IsNullOrEmpty(headerUrl))
            {
                // Without account info for appID nothing is downloaded, and the method falls
                // through to the empty result.
                var wxSet = WeiXinInfoManager.CreateInstance().GetWeixinInfo(appID);
                if (wxSet != null)
                {
                    string path = getWeiXinLogoPath(appID) + appID + ".jpg";
                    // This LockFlagEnter is paired with LockFlagExit in the finally block, so the
                    // flag on this path is released on every return and after exceptions.
                    LockManage.LockFlagEnter(path);
                    try
                    {
                        // A zero-length file counts as missing, so a file left empty by an earlier
                        // failed download is fetched again instead of being returned.
                        if (File.Exists(path) && FileHelper.GetFileLength(path) > 0)
                        {
                            return path;
                        }
                        if (string.IsNullOrEmpty(wxSet.LogoUrl))
                        {
                            return string.Empty;
                        }
                        // Occurrences of WeiXinModelGlobal.TagDomainUrl in LogoUrl are replaced by
                        // the web API domain for the account's DomainCode. The path is returned
                        // only if the download reports success and leaves a non-empty file.
                        if (HttpHelper.DownloadFile(wxSet.LogoUrl.Replace(WeiXinModelGlobal.TagDomainUrl, TokenManager.GetWeiXinWebAPIDomain(wxSet.DomainCode)), path) && File.Exists(path) &&
                            FileHelper.GetFileLength(path) > 0)
                        {
                            return path;
                        }
                    }
                    catch (Exception err)
                    {
                        // Errors are recorded, and the method then returns an empty string.
                        MyException.Record(err);
                    }
                    finally
                    {
                        LockManage.LockFlagExit(path);
                    }
                }
            }
            else
            {
                string dataPath = ShellBllGlobal.GetMinetecDataPath() + @"ClientPhoto\";
                FileHelper.CreateFolder(dataPath);
                // Photos are cached per client and size: clientID "c1" gives ClientPhoto\c1_0.jpg
                // when isBigPhoto is set and ClientPhoto\c1_64.jpg otherwise.
                var fileName = string.Format("{0}{1}{2}", dataPath, clientID, isBigPhoto ? "_0.jpg" : "_64.jpg");
                LockManage.LockFlagEnter(fileName);
                try
                {
                    if (File.Exists(fileName) && FileHelper.GetFileLength(fileName) > 0)
                    {
                        return fileName;
                    }

                    if (headerUrl.EndsWith(@"/0"))
                    {
                        headerUrl = headerUrl.Substring(0, headerUrl.Length - 2);
                    }
                    if (headerUrl.EndsWith(@"/132"))
                    {
                        headerUrl = headerUrl.Substring(0, headerUrl.Length - 4);
                    }
                    // URLs containing that host are downloaded unchanged, with no size suffix.
                    var targetUrl = headerUrl.Contains(@"cos.wxa.media.example") ? headerUrl : headerUrl + (isBigPhoto ? @"/0" : @"/64");
                    // checkUrl rejects only null or empty strings.
                    if (!checkUrl(targetUrl))
                    {
                        return string.Empty;
                    }
                    if (HttpHelper.DownloadFile(targetUrl, fileName) && File.Exists(fileName) && FileHelper.GetFileLength(fileName) > 0)
                    {
                        return fileName;
                    }
                }
                catch (Exception err)
                {
                    MyException.Record(err);
                }
                finally
                {
                    LockManage.LockFlagExit(fileName);
                }
            }
            return string.Empty;

        }
        /// <summary>
        /// 尝试返回本地头像，如果返回为空，则没有本地头像
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="clientID"></param>
        /// <param name="headerUrl"></param>
        /// <returns></returns>
        public static string TryGetLocalHeadShot(string appID, string clientID, string headerUrl, bool isBigPhoto = false)
        {
            // Looks at the same cache paths as GetClientHeadShot, without downloading and without
            // the path lock. An empty result means no non-empty cached file exists.
            if (string.IsNullOrEmpty(headerUrl))
            {
                var wxSet = WeiXinInfoManager.CreateInstance().GetWeixinInfo(appID);
                if (wxSet != null)
                {
                    string path = getWeiXinLogoPath(appID) + appID + ".jpg";
                    if (File.Exists(path) && FileHelper.GetFileLength(path) > 0)
                    {
                        return path;

                    }
                }
            }
            else
            {
                string dataPath = ShellBllGlobal.GetMinetecDataPath() + @"ClientPhoto\";
                // Creates the ClientPhoto folder even though this is only a lookup.
                FileHelper.CreateFolder(dataPath);
                var fileName = string.Format("{0}{1}{2}", dataPath, clientID, isBigPhoto ? "_0.jpg" : "_64.jpg");
                if (File.Exists(fileName) && FileHelper.GetFileLength(fileName) > 0)
                {
                    return fileName;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 下载用户头像
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="headerUrl"></param>
        /// <returns></returns>
        public static string GetUserPhoto(string userID, string headerUrl)
        {
            // The cache path depends only on userID, so while a non-empty file exists it is
            // returned whatever headerUrl is passed.
            string photoPath = ShellBllGlobal.GetUserPhotoPath() + userID + @".jpg";
            // Without a URL the result is empty, even when a cached photo exists.
            if (string.IsNullOrEmpty(headerUrl))
            {
                return string.Empty;

            }
            LockManage.LockFlagEnter(photoPath);
            try
            {
                if (File.Exists(photoPath) && FileHelper.GetFileLength(photoPath) > 0)
                {
                    return photoPath;
                }
                if (HttpHelper.DownloadFile(headerUrl, photoPath) && File.Exists(photoPath) && FileHelper.GetFileLength(photoPath) > 0)
                {
                    return photoPath;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            finally
            {
                LockManage.LockFlagExit(photoPath);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns false for null or an empty string and true for any other text.
        /// </summary>
        private static bool checkUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tells whether path resolves inside folder. An empty path, or any exception from path
        /// resolution, gives false, and an empty folder stands for the current directory.
        /// </summary>
        private static bool isInFolder(string folder, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            try
            {
                // Both paths are made absolute, and the folder gets exactly one trailing separator
                // before the case-insensitive prefix test. With folder C:\d\app, C:\d\app\x.jpg
                // passes, while C:\d\app2\x.jpg and C:\d\app\..\y.jpg (which resolves to
                // C:\d\y.jpg) fail.
                string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static string getWeiXinLogoPath(string AppID)
        {
            // Builds the per-account logo folder under the data path and creates it, so a download
            // can write there directly.
            string dataPath = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(), @"\WeiXinLogo\" + AppID + @"\");
            FileHelper.CreateFolder(dataPath);
            return dataPath;
        }
        /// <summary>
        /// 获取本地的相应文件
        /// </summary>
        /// <returns></returns>
        public static string GetLocalFile(string appid, string openID, string key)
        {
            // The result stays empty when the file is missing, when it lies outside the client
            // folder, or when parsing the key throws.
            string rstPath = string.Empty;
            try
            {
                // Keys starting with "http" are not decoded, and a null decode result is replaced
                // by an empty model, so in both cases MediaID is empty.
                var model = (key.StartsWith("http") ? null : key.ToDecode<GetMediaFileParam>()) ?? new GetMediaFileParam();
                string folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openID);
                string path = folder;
                if (string.IsNullOrEmpty(model.MediaID))
                {
                    if (key.LastIndexOf(@"/") > 0)
                    {
                        var temp = key.Substring(key.LastIndexOf(@"/") + 1);
                        model.MediaID = temp.Substring(0, temp.IndexOf(@"."));
                        model.MediaFormat = temp.Substring(temp.IndexOf(@"."));
                        path = FileHelper.PathCombine(path, @"\" + model.MediaID + model.MediaFormat);
                    }
                }
                else
                {
                    path = FileHelper.PathCombine(path, @"\" + model.MediaID + model.MediaFormat);
                    // Images are looked up under a .jpg name whatever their MediaFormat, matching
                    // the .jpg targets that the image downloads write.
                    if (model.MediaType == MaterialTypeOption.image && model.MediaFormat != ".jpg")
                    {
                        path = path.Replace(model.MediaFormat, ".jpg");
                    }
                }
                // A MediaID containing segments that lead out of the client folder gives no
                // result, even if such a file exists.
                if (isInFolder(folder, path) && File.Exists(path))
                {
                    rstPath = path;
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            return rstPath;
        }
        /// <summary>
        /// 检查是否存在缓存
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="openID"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool CheckExist(string appid, string openID, string key)
        {
            // GetLocalFile returns either an existing path or an empty string, and File.Exists is
            // false for the empty string.
            return File.Exists(GetLocalFile(appid, openID, key));

        }
        /// <summary>
        /// 检查图像是否是有效的
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool checkImageValid(string path)
        {
            // A file is valid when it exists, is non-empty and decodes as an image. The decoded
            // image is disposed at once, because Image.FromFile keeps the file open until
            // disposal.
            if (!File.Exists(path))
            {
                return false;
            }
            if (FileHelper.GetFileLength(path) == 0)
            {
                return false;
            }
            try
            {
                Image.FromFile(path).Dispose();

            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 如果图像正在下载中，返回true，不处理，表示正在下载中
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool checkImageDownloading(string path)
        {
            // A sibling file named <path>.downloading marks a download in progress; GetImgByKey
            // creates it before downloading and deletes it afterwards.
            if (File.Exists(path + ".downloading"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 到服务器节点下载图像，返回图像文件的绝对路径（包含文件路径）
        /// 不能让图像全在内存操作，应该另存为文件，返回文件写入地址
        /// </summary>
        /// <returns></returns>
        public static string GetImgByKey(string appid, string key)
        {
            // Passes a null openid, so the path builders that use the client folder receive null
            // for it.
            return GetImgByKey(appid, null, key);
        }
        /// <summary>
        /// Older image download that checks MediaMsgManager's cache first, then picks a URL and
        /// target from the key and openid. It downloads the file, re-encodes it as JPEG and writes
        /// the raw key into a .info file beside it.
        /// </summary>
        public static string GetImgByKeyOld(string appid, string openid, string key)
        {
            // Both branches make the same cache lookup, with the #ActionMediaUrl# marker removed
            // from the key.
            if (string.IsNullOrEmpty(openid))
            {
                var old = MediaMsgManager.GetLocalFile(appid, openid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(old))
                {
                    return old;
                }
            }
            else
            {
                string oldPath = MediaMsgManager.GetLocalFile(appid, openid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(oldPath))
                {
                    return oldPath;
                }
            }


            string weixinCode = WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(appid);
            string weiXinWebAPIDomain = TokenManager.GetWeiXinWebAPIDomain(weixinCode);

            // Without a web API domain for the account's domain code no download is attempted.
            if (string.IsNullOrEmpty(weiXinWebAPIDomain))
            {
                return string.Empty;
            }

            // The key is decoded here before any branching, including for keys handled as plain
            // URLs below.
            var paramModel = key.ToDecode<GetMediaFileParam>();

            string url = FileHelper.UrlCombine(weiXinWebAPIDomain, @"/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace(@"#ActionMediaUrl#", @""));
            string path = string.Empty;
            string keyPath = string.Empty;
            string folder = string.Empty;


            // Without openid, the image goes to the account's material folder as <MediaID>.jpg and
            // is fetched from the DownloadMediaFIle URL with the account token.
            if (string.IsNullOrEmpty(openid))
            {
                folder = ShellBllGlobal.GetWeiXinMaterialPath(appid);
                path = FileHelper.PathCombine(folder, @"\" + paramModel.MediaID + ".jpg");
            }
            else
            {
                if (!string.IsNullOrEmpty(paramModel.MediaID))
                {
                    // The GetMediaFile URL drops any .videoImg suffix and the marker from the key.
                    url = FileHelper.UrlCombine(weiXinWebAPIDomain, @"/API/FileDataAPI/GetMediaFile?Key=" + key.Replace(@".videoImg", "").Replace(@"#ActionMediaUrl#", @""));

                    string wxUrl = paramModel.WeiXinUrl.ToDecode();
                    // A non-empty decoded WeiXinUrl replaces the URL with a "tempUrl@"-prefixed
                    // form, which selects the direct-download branch below.
                    if (checkUrl(wxUrl))
                    {
                        url = @"tempUrl@" + wxUrl;
                    }
                    folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                    keyPath = FileHelper.PathCombine(folder, @"\" + paramModel.MediaID + ".info");
                    path = FileHelper.PathCombine(folder, @"\" + paramModel.MediaID + ".jpg");
                }
                else
                {
                    url = key;
                    if (key.LastIndexOf(@"/") > 0)
                    {
                        var temp = key.Substring(key.LastIndexOf(@"/") + 1);
                        folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                        keyPath = FileHelper.PathCombine(folder, @"\" + temp.Substring(0, temp.IndexOf(@".")) + ".info");
                        path = FileHelper.PathCombine(folder, @"\" + temp.Substring(0, temp.IndexOf(@".")) + ".jpg");
                    }
                }
            }
            // A target that resolves outside its folder ends the call with an empty result before
            // any download.
            if (!string.IsNullOrEmpty(path) && !isInFolder(folder, path))
            {
                return string.Empty;
            }
            try
            {
                // An existing file at the target path is returned without checking that it
                // decodes.
                if (File.Exists(path))
                {
                    return path;
                }
                // GetMediaFile URLs are fetched into memory and written in one piece. Errors are
                // swallowed and show up later as a missing file.
                if (url.Contains("/API/FileDataAPI/GetMediaFile?Key="))
                {
                    try
                    {
                        var rst = HttpHelper.Get(url + @"&Percent=0.2");
                        File.WriteAllBytes(path, rst.ResultByte);

                    }
                    catch
                    {

                    }

                }
                else if (url.Contains("tempUrl@"))
                {
                    // Direct downloads are stored under an _Original.jpg name, such as
                    // <folder>\abc_Original.jpg, and an existing one is returned as is.
                    path = path.Replace(".jpg", "_Original.jpg");
                    if (File.Exists(path))
                    {
                        return path;
                    }
                    try
                    {
                        url = url.Replace("tempUrl@", "");
                        HttpHelper.DownloadFile(url, path);

                    }
                    catch
                    {

                    }

                }
                else
                {
                    // Any other URL goes through HttpDownloadUtil with the account's token.
                    new HttpDownloadUtil(url, path)
                    {
                        Token = TokenManager.GetWeiXinToken(appid, weixinCode)
                    }.Download();
                }
                if (File.Exists(path))
                {
                    // The file is decoded and saved again as JPEG into a .tempjpg sibling, which
                    // then replaces it. The bitmap is disposed before the delete because
                    // Image.FromFile holds the source file open.
                    Bitmap bmp = (Bitmap)Image.FromFile(path);

                    string path2 = path.Replace(".jpg", @".tempjpg");
                    bmp.Save(path2, ImageFormat.Jpeg);
                    bmp.Dispose();
                    try
                    {
                        File.Delete(path);
                        File.Move(path2, path);
                    }
                    catch
                    {

                    }
                    try
                    {
                        // keyPath is set only in the openid branches, and a failed write is
                        // ignored.
                        File.WriteAllText(keyPath, key);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MyLog.Record("DownLoadFile", "文件下载失败:" + path + @"-----------" + url);
                }
            }
            catch (Exception err)
            {
                MyException.Record(err);
            }
            // A file that exists but cannot be decoded makes the method return an empty string,
            // and the file stays on disk.
            try
            {
                if (File.Exists(path))
                {
                    Image.FromFile(path).Dispose();

                }
            }
            catch
            {
                return string.Empty;
            }

            if (File.Exists(path))
            {
                return path;

            }
            return string.Empty;
        }

        /// <summary>
        /// 下载图片，图片来自三个地方
        /// 1.正常的在微信服务器上的图片
        /// 2.服务器节点上面的图片
        /// 3.互动平台上的图片
        /// </summary>
        /// <param name="appid">appid</param>
        /// <param name="openid">openid</param>
        /// <param name="key">图片的唯一标识</param>
        /// <returns></returns>
        public static string GetImgByKey(string appid, string openid, string key)
        {
            // Sorts the key into a source, builds the target, and reuses a valid cached image;
            // otherwise it downloads under a marker file. Any exception, including the one thrown
            // when the marker already exists, returns an empty string.
            try
            {
                var type = getImageDownloadType(key);
                var info = new ImageDownloadInfo();
                switch (type)
                {
                    case ImageDownloadType.WeixinServer:
                        info = getImgFromWXServer(appid, openid, key);
                        break;
                    case ImageDownloadType.DZServer:
                        info = getImgFromDZServer(appid, openid, key);
                        break;
                    case ImageDownloadType.InteractionPlatform:
                        info = getImgFromInteractionPlatform(appid, openid, key);
                        break;
                }
                // getImgFromWXServer, getImgFromInteractionPlatform and the client-folder branch
                // of getImgFromDZServer clear Path when isInFolder rejects the target.
                if (string.IsNullOrEmpty(info.Path))
                {
                    return string.Empty;
                }
                // A cached image that decodes is returned with no network access.
                if (checkImageValid(info.Path))
                {
                    return info.Path;
                }
                else
                {
                    //如果正在下载中，可用返回""，如果不下载，可用进入下载流程
                    if (checkImageDownloading(info.Path))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        //创建一个下载中的标志（已有则是另一次下载刚刚开始，抛出后返回""）
                        new FileStream(info.Path + ".downloading", FileMode.CreateNew).Dispose();

                        switch (info.DownloadType)
                        {
                            case ImageDownloadType.WeixinServer:
                                //若连接微信服务器，对url的处理
                                var index = info.Url.LastIndexOf("/0");
                                if (!doDownloadFromWX(index < 0 ? info.Url : info.Url.Substring(0, index) + "/640" + info.Url.Substring(index + 2, info.Url.Length - index - 2), info.Path) || FileHelper.GetFileLength(info.Path) < 250)
                                {

                                    // info is replaced, so the later conversion, logging and .info
                                    // file use the DZServer URL and path.
                                    info = getImgFromDZServer(appid, openid, info.Key);
                                    var rst = HttpHelper.Get(info.Url + @"&Percent=0.2");
                                    File.WriteAllBytes(info.Path, rst.ResultByte);
                                }
                                break;
                            case ImageDownloadType.DZServer:
                                // Appends the same &Percent=0.2 parameter as the WeiXin fallback,
                                // and writes the response bytes over the target.
                                var rst1 = HttpHelper.Get(info.Url + @"&Percent=0.2");
                                File.WriteAllBytes(info.Path, rst1.ResultByte);
                                break;
                            case ImageDownloadType.InteractionPlatform:
                                HttpHelper.DownloadFile(info.Url, info.Path);
                                break;
                        }

                        // A file that fails to decode is deleted, so no undecodable file stays at
                        // the cache path for the next call.
                        bool downloaded = doWhenDownloaded(info);
                        if (!downloaded)
                        {
                            File.Delete(info.Path);
                        }
                        //清除下载标志
                        File.Delete(info.Path + ".downloading");
                        return downloaded ? info.Path : string.Empty;
                    }
                }

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Downloads once, then retries up to five more times while the call fails or the file is
        /// under 250 bytes, passing 180000 each time. Three failures and a success make four calls;
        /// six failures return false.
        /// </summary>
        private static bool doDownloadFromWX(string url, string path)
        {
            int i = 0;
            var rst = HttpHelper.DownloadFile(url, path, 180000);
            for (; (rst == false || FileHelper.GetFileLength(path) < 250) && i < 5; i++, rst = HttpHelper.DownloadFile(url, path, 180000)) ;

            if (rst == false || FileHelper.GetFileLength(path) < 250)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a decodable file counts as downloaded. It is re-encoded as JPEG through a .tempjpg
        /// sibling, and the encoded ImageDownloadInfo goes into a .info file next to it, so abc.jpg
        /// gets abc.info.
        /// </summary>
        private static bool doWhenDownloaded(ImageDownloadInfo info)
        {
            if (checkImageValid(info.Path))
            {
                Bitmap bmp = (Bitmap)Image.FromFile(info.Path);
                string path2 = info.Path.Replace(".jpg", @".tempjpg");
                bmp.Save(path2, ImageFormat.Jpeg);
                bmp.Dispose();
                try
                {
                    File.Delete(info.Path);
                    File.Move(path2, info.Path);
                }
                catch
                {

                }
                try
                {
                    File.WriteAllText(info.Path.Replace(".jpg", ".info"), info.ToEncode());
                }
                catch
                {

                }
                return true;
            }
            MyLog.Record("DownLoadFile", "文件下载失败:" + info.Path + @"-----------" + info.Url);
            return false;
        }

        /// <summary>
        /// Keys starting with "http" are not decoded, so such a key with a slash after its first
        /// character is InteractionPlatform. A decoded key with a non-empty WeiXinUrl is
        /// WeixinServer, and everything else is DZServer.
        /// </summary>
        private static ImageDownloadType getImageDownloadType(string key)
        {
            var param = (key.StartsWith("http") ? null : key.Replace(@".videoImg", "").ToDecode<GetMediaFileParam>()) ?? new GetMediaFileParam();
            if (string.IsNullOrEmpty(param.MediaID) && key.LastIndexOf(@"/") > 0)
            {
                return ImageDownloadType.InteractionPlatform;
            }
            if (checkUrl(param.WeiXinUrl.ToDecode()))
            {
                return ImageDownloadType.WeixinServer;
            }
            return ImageDownloadType.DZServer;
        }

        /// <summary>
        /// A key without MediaID targets the account's material folder. A key with MediaID targets
        /// the client folder, where the path must also pass isInFolder.
        /// </summary>
        private static ImageDownloadInfo getImgFromDZServer(string appid, string openid, string key)
        {
            var info = new ImageDownloadInfo();
            var param = key.Replace(@".videoImg", "").ToDecode<GetMediaFileParam>();
            if (string.IsNullOrEmpty(param.MediaID))
            {
                info.Path = ShellBllGlobal.GetWeiXinMaterialPath(appid);
                info.Path = FileHelper.PathCombine(info.Path, @"\" + param.MediaID + ".jpg");
            }
            else
            {
                string folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                info.Path = FileHelper.PathCombine(folder, @"\" + param.MediaID + ".jpg");
                if (!isInFolder(folder, info.Path))
                {
                    info.Path = string.Empty;
                }
            }
            // When no domain is found only ErrorMsg is set, and Url is left unset.
            string weixinCode = WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(appid);
            string weiXinWebAPIDomain = TokenManager.GetWeiXinWebAPIDomain(weixinCode);
            if (string.IsNullOrEmpty(weiXinWebAPIDomain))
            {
                info.ErrorMsg = string.Format("无法获取DomainUrl，所以无法下载图片：{0}", weixinCode);
            }
            else if (key.StartsWith("http://"))
            {
                info.Url = key;
            }
            else
            {
                info.Url = FileHelper.UrlCombine(weiXinWebAPIDomain, @"/API/FileDataAPI/GetMediaFile?Key=" + key.Replace(@".videoImg", "").Replace(@"#ActionMediaUrl#", @""));
            }
            info.DownloadType = ImageDownloadType.DZServer;
            info.Key = key;
            return info;
        }
        /// <summary>
        /// Targets &lt;client folder&gt;\&lt;MediaID&gt;.jpg and downloads from the decoded
        /// WeiXinUrl carried inside the key.
        /// </summary>
        public static ImageDownloadInfo getImgFromWXServer(string appid, string openid, string key)
        {
            var info = new ImageDownloadInfo();
            var param = key.Replace(@".videoImg", "").ToDecode<GetMediaFileParam>();
            string folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
            info.Path = FileHelper.PathCombine(folder, @"\" + param.MediaID + ".jpg");
            if (!isInFolder(folder, info.Path))
            {
                info.Path = string.Empty;
            }
            info.Url = param.WeiXinUrl.ToDecode();
            info.DownloadType = ImageDownloadType.WeixinServer;
            info.Key = key;
            return info;
        }
        public static ImageDownloadInfo getImgFromInteractionPlatform(string appid, string openid, string key)
        {
            var info = new ImageDownloadInfo();
            info.Url = key;
            var temp = key.Substring(key.LastIndexOf(@"/") + 1);
            string folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
            info.Path = FileHelper.PathCombine(folder, @"\" + temp.Substring(0, temp.IndexOf(@".")) + ".jpg");
            if (!isInFolder(folder, info.Path))
            {
                info.Path = string.Empty;
            }
            info.DownloadType = ImageDownloadType.InteractionPlatform;
            info.Key = key;
            return info;
        }

        /// <summary>
        /// 到服务器节点下载语音，返回语音文件的绝对路径（包含文件路径）
        /// 不能让语音全在内存操作，应该另存为文件，返回文件写入地址
        /// </summary>
        /// <returns></returns>
        public static string GetVoiceByKey(string appid, string key)
        {
            // With a null openid, the cache check uses the two-argument
            // MediaMsgManager.GetLocalFile and the file goes to the material folder.
            return GetVoiceByKey(appid, null, key);
        }

        public static string GetVoiceByKey(string appid, string openid, string key)
        {
            // A cached copy found by MediaMsgManager is returned before any domain lookup or
            // download.
            if (string.IsNullOrEmpty(openid))
            {
                var old = MediaMsgManager.GetLocalFile(appid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(old))
                {
                    return old;
                }
            }
            else
            {
                var old = MediaMsgManager.GetLocalFile(appid, openid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(old))
                {
                    return old;
                }
            }

            string weixinCode = WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(appid);

            string weiXinWebAPIDomain = TokenManager.GetWeiXinWebAPIDomain(weixinCode);

            if (!string.IsNullOrEmpty(weiXinWebAPIDomain))
            {
                var paramModel = key.ToDecode<GetMediaFileParam>();

                string url = FileHelper.UrlCombine(weiXinWebAPIDomain, @"/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace(@"#ActionMediaUrl#", @""));
                string path = string.Empty;
                // Without openid the voice goes to the material folder, otherwise to the client
                // folder, named <MediaID><MediaFormat>.
                string folder = string.IsNullOrEmpty(openid) ? ShellBllGlobal.GetWeiXinMaterialPath(appid) : ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                path = FileHelper.PathCombine(folder, @"\" + paramModel.MediaID + paramModel.MediaFormat);
                if (!isInFolder(folder, path))
                {
                    return string.Empty;
                }
                if (key.StartsWith("http://"))
                {
                    HttpHelper.DownloadFile(key, path);
                }
                else
                {
                    new HttpDownloadUtil(url, path)
                    {
                        Token = TokenManager.GetWeiXinToken(appid, weixinCode)
                    }.Download();
                }
                if (File.Exists(path))
                {
                    // An .amr file is converted by FFmpegUtil to a .wav beside it, and the .wav
                    // path is returned. An .mp3 is returned as downloaded, and any other format
                    // gives an empty string even after a successful download.
                    if (paramModel.MediaFormat == ".amr")
                    {
                        string tempPath = path.Replace(".amr", ".wav");
                        string orignPath = path;

                        FFmpegUtil ffmpeg = new FFmpegUtil();
                        ffmpeg.SetMediaInFo(orignPath);
                        ffmpeg.ToEncode(ToEncodeMediaTypeOpation.WAV, tempPath);

                        return tempPath;
                    }
                    if (paramModel.MediaFormat == ".mp3")
                    {
                        return path;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 到服务器节点下载视频，返回视频文件的绝对路径（包含文件路径）
        /// 不能让视频全在内存操作，应该另存为文件，返回文件写入地址
        /// </summary>
        /// <returns></returns>
        public static string GetVideoByKey(string appid, string key)
        {
            return GetVideoByKey(appid, null, key);
        }

        public static string GetVideoByKey(string appid, string openid, string key)
        {
            // The cache lookup mirrors GetVoiceByKey: the two-argument form without openid, the
            // three-argument form with it.
            if (string.IsNullOrEmpty(openid))
            {
                var old = MediaMsgManager.GetLocalFile(appid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(old))
                {
                    return old;
                }
            }
            else
            {
                var old = MediaMsgManager.GetLocalFile(appid, openid, key.Replace(@"#ActionMediaUrl#", string.Empty));
                if (!string.IsNullOrEmpty(old))
                {
                    return old;
                }
            }

            string weixinCode = WeiXinInfoManager.CreateInstance().GetWeixinDomainCode(appid);
            string weiXinWebAPIDomain = TokenManager.GetWeiXinWebAPIDomain(weixinCode);
            if (!string.IsNullOrEmpty(weiXinWebAPIDomain))
            {
                var paramModel = key.ToDecode<GetMediaFileParam>();

                string url = FileHelper.UrlCombine(weiXinWebAPIDomain, @"/API/FileDataAPI/DownloadMediaFIle?Key=" + key.Replace(@"#ActionMediaUrl#", @""));
                // The folder is the client data path even when openid is null, as it is when
                // called from the two-argument overload.
                string folder = ShellBllGlobal.GetWeiXinClientDataPath(appid, openid);
                string path = FileHelper.PathCombine(folder, @"\" + paramModel.MediaID + paramModel.MediaFormat);
                if (!isInFolder(folder, path))
                {
                    return string.Empty;
                }
                // Videos are always fetched through HttpDownloadUtil with the account token, and
                // the path is returned whenever a file exists there afterwards.
                new HttpDownloadUtil(url, path)
                {
                    Token = TokenManager.GetWeiXinToken(appid, weixinCode)
                }.Download();
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return string.Empty;
        }
    }
}
