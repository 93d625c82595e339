/*
 * Maps message keys to files on local disk and computes display sizes for images. The two
 * GetLocalFile overloads build a path from a per-client data folder or a per-app material folder,
 * plus the media ID and format. They swap extensions for formats that are looked up under another
 * name (some images as .jpg, .amr voice as .wav) and return the path only when that file exists,
 * otherwise an empty string. GetImgSize reads an image and scales it to fit within 200 by 300
 * pixels, falling back to 150 by 100; MsgHtmlConverter uses it for image tag dimensions.
 */
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.ParamModel;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using System;
using System.Drawing;
using System.IO;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 多媒体消息管理器
    /// </summary>
    public static class MediaMsgManager
    {
        /// <summary>
        /// 获取多媒体消息的本地存储路径
        /// </summary>
        public static string GetLocalFile(string appid, string openID, string key)
        {
            string localpath = string.Empty;
            try
            {
                // A key starting with "http" is treated as a URL and not decoded. Any other key is
                // parsed as JSON into GetMediaFileParam. A null decode result falls back to an
                // empty parameter, which sends control into the URL branch below.
                GetMediaFileParam param = (key.StartsWith("http") ? null : key.ToDecode<GetMediaFileParam>(CodingTypeOption.Json)) ?? new GetMediaFileParam();
                string mediaPath = ShellBllGlobal.GetWeiXinClientDataPath(appid, openID);
                if (string.IsNullOrEmpty(param.MediaID))
                {
                    // URL case: the last segment after '/' is split at its first dot, e.g.
                    // ".../abc.jpg" gives MediaID "abc" and MediaFormat ".jpg". A segment with no
                    // dot makes IndexOf return -1 and Substring throw, which the catch logs. If
                    // there is no '/' past the first character, mediaPath stays the folder itself,
                    // and File.Exists returns false for it.
                    if (key.LastIndexOf("/") > 0)
                    {
                        string str = key.Substring(key.LastIndexOf("/") + 1);
                        param.MediaID = str.Substring(0, str.IndexOf("."));
                        param.MediaFormat = str.Substring(str.IndexOf("."));
                        mediaPath = WeldeRio.Utility.FileHelper.PathCombine(mediaPath, "\\" + param.MediaID + param.MediaFormat);
                    }
                }
                else
                {
                    mediaPath = WeldeRio.Utility.FileHelper.PathCombine(mediaPath, "\\" + param.MediaID + param.MediaFormat);
                    // Images of any other format are looked up as .jpg, e.g. MediaID "m1" with
                    // ".png" is looked up as "m1.jpg".
                    if (param.MediaType == MaterialTypeOption.image && param.MediaFormat != ".jpg")
                    {
                        mediaPath = mediaPath.Replace(param.MediaFormat, ".jpg");
                    }
                    if (param.MediaFormat == ".amr")
                    {
                        mediaPath = mediaPath.Replace(".amr", ".wav");
                    }
                }
                if (File.Exists(mediaPath))
                {
                    localpath = mediaPath;
                }
                // This check runs after the plain path, so an "_Original.jpg" variant wins when it
                // exists, e.g. "m1.jpg" becomes "m1_Original.jpg".
                if (File.Exists(mediaPath.Replace(".jpg", "_Original.jpg")))
                {
                    localpath = mediaPath.Replace(".jpg", "_Original.jpg");
                }
            }
            catch (Exception ex)
            {
                // Any exception is recorded and swallowed, and the caller receives the empty
                // string.
                WeldeRio.Utility.MyException.Record(ex);
            }
            return localpath;
        }


        /// <summary>
        /// Material-folder variant. The key must decode as JSON; there is no URL branch, no null
        /// fallback and no try/catch, so a key that does not decode surfaces as an exception. Only
        /// .png is renamed to .jpg here, not every non-jpg image.
        /// </summary>
        public static string GetLocalFile(string appid, string key)
        {
            string localpath = string.Empty;
            GetMediaFileParam param = key.ToDecode<GetMediaFileParam>(CodingTypeOption.Json);
            string mediaPath = ShellBllGlobal.GetWeiXinMaterialPath(appid);
            mediaPath = WeldeRio.Utility.FileHelper.PathCombine(mediaPath, "\\" + param.MediaID + param.MediaFormat);
            if (param.MediaFormat == ".png")
            {
                mediaPath = mediaPath.Replace(".png", ".jpg");
            }
            if (param.MediaFormat == ".amr")
            {
                mediaPath = mediaPath.Replace(".amr", ".wav");
            }
            if (File.Exists(mediaPath))
            {
                localpath = mediaPath;
            }
            return localpath;
        }


        /// <summary>
        /// 调整图片的大小，返回调整好的大小数组
        /// </summary>
        public static int[] GetImgSize(string filepath)
        {
            try
            {
                // 150 by 100 is returned for a missing file and, through the catch below, for any
                // failure while loading.
                if (!File.Exists(filepath))
                {
                    return new int[] { 150, 100 };
                }
                System.Drawing.Image img = System.Drawing.Image.FromFile(filepath);
                int nImgWidth = img.Width;
                int nImgHeight = img.Height;
                int[] newSize = new int[2];
                float percent = 1;
                // The limits are 200 wide and 300 tall, and an image within both keeps percent 1.
                // Height over the limit only: 100x600 gives 300/600 = 0.5, so the result is
                // 50x300.
                if (nImgHeight > 300 && nImgWidth <= 200)
                {
                    percent = (float)300 / (float)nImgHeight;
                }
                // Width over the limit only: 400x150 gives 200/400 = 0.5, so the result is 200x75.
                if (nImgHeight <= 300 && nImgWidth > 200)
                {
                    percent = (float)200 / (float)nImgWidth;
                }
                // Both over: the smaller ratio is used so that both sides fit. For 800x600, the
                // height ratio is 0.5 and the width ratio 0.25, so 0.25 is used and the result is
                // 200x150.
                if (nImgHeight > 300 && nImgWidth > 200)
                {
                    float tPercent = (float)300 / (float)nImgHeight;
                    float wPercent = (float)200 / (float)nImgWidth;
                    if (tPercent >= wPercent)
                    {
                        percent = wPercent;
                    }
                    else
                    {
                        percent = tPercent;
                    }
                }
                // The casts truncate toward zero, so the results never exceed the limits.
                newSize[0] = (int)(nImgWidth * percent);
                newSize[1] = (int)(nImgHeight * percent);
                img.Dispose();
                return newSize;
            }
            catch
            {
                return new int[] { 150, 100 };
            }
        }

        /// <summary>
        /// 下载储存多媒体消息文件到本地
        /// </summary>
        public static string DownloadMedia(MsgTypeOption type, string url)
        {
            return string.Empty;
        }

        /// <summary>
        /// 显示多媒体信息
        /// </summary>
        public static void ShowMidia(WeiXinModel.MsgTypeOption type, string mediaID)
        {
        }
    }
}
