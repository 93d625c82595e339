/*
 * Turns stored WeChat message records into display strings and fetches their media files for the
 * history view. GetSendMessageHtml produces text only for text messages. download derives a local
 * path from the decoded key, returns early when that file already exists, and otherwise starts an
 * HTTP download from the domain resolved for the domain code. ReplaceWXSymbol swaps WeChat face
 * codes for numbered gif tags under img/Face, and ReplaceWXFace turns tags that match its own
 * pattern back into codes; both read the WXFace table, which is built on first access. Check_Int
 * converts loosely typed values to int, falling back to 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using MineTec.WeiXinModel.MessageModel;
using System.IO;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility;
using MineTec.ShellBLL;
using MineTec.CommunicationBLL.Manage;
using MineTec.WeiXinModel.ParamModel;
using MineTec.CompanyModel;
using MineTec.WeiXinModel;
using System.Windows.Forms;
using WeldeRio.Utility.Util;
using System.Text.RegularExpressions;
using MineTec.CompanyModel.ConfigModel;


namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 处理记录的微信消息的HTML转换
    /// </summary>
    public partial class ConvertWeiXinMessage
    {
        #region 变量

        /// <summary>
        /// 微信返回的媒体文件目录与文件的链接Url列表(下载完成，然后将Url与路径列表放入缓存)
        /// 线程锁
        /// </summary>
        private Object LockCacheMediaFilePathMappingUrlList = new Object();
        /// <summary>
        /// 微信返回的媒体文件目录与文件的链接Url列表(下载完成，然后将Url与路径列表放入缓存)
        /// 值：是文件在服务器上的路径
        /// 键：是微信返回的图片链接Url
        /// </summary>
        private Dictionary<string, string> CacheMediaFilePathMappingUrlList = new Dictionary<string, string>();
        /// <summary>
        /// 缓存微信返回表情符集合
        /// 值：是路径地址与文字
        /// 键：是对应的文字表情文字
        /// </summary>
        private Dictionary<string, string> CacheWeiXinExpressionList = new Dictionary<string, string>();
        /// <summary>
        /// 菜单缓存列表
        /// 值：是md5长度32位 CongfigID+CacheValue
        /// 键：是对应的菜单列表[返回JSON格式]
        /// </summary>
        private Dictionary<string, MineTec.WeiXinModel.MenuModel.MenuResult> CacheWeiXinMenu = new Dictionary<string, MineTec.WeiXinModel.MenuModel.MenuResult>();
        /// <summary>
        /// 是否关闭会话列表缓存 线程锁
        /// </summary>
        private Object CacheCloseSessionLock = new Object();
        /// <summary>
        /// 是否关闭会话列表缓存
        /// 值：是否关闭（只要转入接入中 - 就是）
        /// 键：微信用户ID
        /// </summary>
        private Dictionary<string, bool> CacheCloseSession = new Dictionary<string, bool>();

        #endregion

        #region 单一消息格式化

        /// <summary>
        /// 发送消息的HTML转换
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        private string GetSendMessageHtml(string AppID, WeiXinHistoryMessageInFo Message)
        {
            StringBuilder HTML = new StringBuilder();
            try
            {
                // Only MsgTypeOption.text contributes, and its Content is appended unchanged;
                // every other type falls through, so the result is an empty string.
                switch (Message.MsgType)
                {
                    case MsgTypeOption.text:
                        HTML.Append(Message.Content);
                        break;
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged through MyException.Record and swallowed, and the caller
                // receives whatever was appended before the failure.
                MyException.Record(exc);
            }
            return HTML.ToString();
        }

        /// <summary>
        /// 下载媒体文件
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="domaincode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool download(string appid, string domaincode, string key)
        {
            bool Success = false;
            // The key is a serialized GetMediaFileParam whose fields shape the local path; the
            // same undecoded key is later sent to the server in the query string.
            GetMediaFileParam FileData = key.ToDecode<GetMediaFileParam>();

            // The folder follows the layout <data path>\<company
            // ID>\<appid>\History\<Year>\<Month>\MediaData\, so each app and each month keeps its
            // own media tree.
            string TagDownloadFileAdd = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(), "\\" + ShellBllGlobal.CompanyInfo.ID + "\\" + appid + "\\History\\" + FileData.Year.ToString() + "\\" + FileData.Month.ToString() + "\\MediaData\\");
            // Below that folder comes <MediaType>\<MediaID><MediaFormat>; MediaFormat is joined
            // directly onto MediaID with nothing inserted between them.
            TagDownloadFileAdd = FileHelper.PathCombine(TagDownloadFileAdd, "\\" + FileData.MediaType.ToString() + "\\" + FileData.MediaID + FileData.MediaFormat);

            // A file already present at the target path counts as downloaded, so repeat calls
            // return true without contacting the server.
            if (File.Exists(TagDownloadFileAdd))
            {
                return true;
            }

            // A null or empty domain skips the download, and the method returns false.
            string Domain = TokenManager.GetWeiXinWebAPIDomain(domaincode);

            if (!string.IsNullOrEmpty(Domain))
            {
                // The request URL carries the original encoded key as the Key query parameter.
                string downurl = FileHelper.UrlCombine(Domain, "/API/FileDataAPI/DownloadMediaFIle?Key=" + key);
                HttpDownloadUtil Sslutil = new HttpDownloadUtil(downurl, TagDownloadFileAdd);

                // Start runs only after Init succeeds, and the returned value reports Init's
                // result, not whether the file was fully written.
                Success = Sslutil.Init();
                if (Success)
                {
                    Sslutil.Start();
                }
            }
            return Success;
        }

        /// <summary>
        /// 远程下载文件事件
        /// </summary>
        /// <param name="status"></param>
        /// <param name="Msg"></param>
        public static void DownloadCompleted(HttpRequestStatusOption Status, string Msg)
        {
        }

        /// <summary>
        /// 处理记录来源
        /// </summary>
        /// <param name="Keyword"></param>
        /// <returns></returns>
        private string getWebSourceKeyword(string keyword)
        {
            // Prefixes are tested in order and the first match wins; for example "Q_123" returns
            // the scan-code label and "Form_1" the form label. The keyword must not be null,
            // because StartsWith is called on it directly.
            if (keyword.StartsWith("C_"))
            {
                return "通过互动平台发起对话";
            }
            if (keyword.StartsWith("L_"))
            {
                return "通过链接发起对话";
            }
            if (keyword.StartsWith("Q_"))
            {
                return "通过扫码发起对话";
            }
            if (keyword.StartsWith("C_"))
            {
                return "通过互动平台发起对话";
            }
            if (keyword.StartsWith("Article_"))
            {
                return "互动平台 文章";
            }
            if (keyword.StartsWith("Form"))
            {
                return "互动平台 表单";
            }
            if (keyword.StartsWith("Vote"))
            {
                return "互动平台 投票";
            }
            if (keyword.StartsWith("Creeper"))
            {
                return "互动平台 集赞";
            }
            if (keyword.StartsWith("Discover"))
            {
                return "互动平台 咨询";
            }
            if (keyword.StartsWith("MicroWebsite"))
            {
                return "互动平台 微网站";
            }
            if (keyword.StartsWith("smallApp"))
            {
                return "小程序插件";
            }
            // A keyword with none of the listed prefixes, including an empty string, gets the
            // generic platform label.
            return "互动平台";
        }

        #endregion

        #region 表情处理

        #region 变量

        /// <summary>
        /// 微信表情文字符与对应真实文字符对照表
        /// </summary>
        private static Hashtable WXFace
        {
            get
            {
                // The table is built on the first read and kept in the static field, so later
                // reads skip the build.
                if (_WXFace == null)
                {
                    Hashtable _WXFace = new Hashtable();   // filled here, published below once whole
                    // Keys 1 to 100 are the gif numbers used under img/Face, and the values are
                    // the matching WeChat text codes. Hashtable enumeration does not follow key
                    // order.
                    _WXFace.Add(1, "/::)");
                    _WXFace.Add(2, "/::~");
                    _WXFace.Add(3, "/::B");
                    _WXFace.Add(4, "/::|");
                    _WXFace.Add(5, "/:8-)");
                    _WXFace.Add(6, "/::<");
                    _WXFace.Add(7, "/::$");
                    _WXFace.Add(8, "/::X");
                    _WXFace.Add(9, "/::Z");
                    _WXFace.Add(10, "/::'(");
                    _WXFace.Add(11, "/::-|");
                    _WXFace.Add(12, "/::@");
                    _WXFace.Add(13, "/::P");
                    _WXFace.Add(14, "/::D");
                    _WXFace.Add(15, "/::O");
                    _WXFace.Add(16, "/::(");
                    _WXFace.Add(17, "/::+");
                    _WXFace.Add(18, "/::L");
                    _WXFace.Add(19, "/::Q");
                    _WXFace.Add(20, "/::T");
                    _WXFace.Add(21, "/:,@P");
                    _WXFace.Add(22, "/:,@-D");
                    _WXFace.Add(23, "/::d");
                    _WXFace.Add(24, "/:,@o");
                    _WXFace.Add(25, "/::g");
                    _WXFace.Add(26, "/:|-)");
                    _WXFace.Add(27, "/::!");
                    _WXFace.Add(28, "/::L");
                    _WXFace.Add(29, "/::>");
                    _WXFace.Add(30, "/::,@");
                    _WXFace.Add(31, "/:,@f");
                    _WXFace.Add(32, "/::-S");
                    _WXFace.Add(33, "/:?");
                    _WXFace.Add(34, "/:,@x");
                    _WXFace.Add(35, "/:,@@");
                    _WXFace.Add(36, "/::8");
                    _WXFace.Add(37, "/:,@!");
                    _WXFace.Add(38, "/:!!!");
                    _WXFace.Add(39, "/:xx");
                    _WXFace.Add(40, "/:bye");
                    _WXFace.Add(41, "/:wipe");
                    _WXFace.Add(42, "/:dig");
                    _WXFace.Add(43, "/:handclap");
                    _WXFace.Add(44, "/:&-(");
                    _WXFace.Add(45, "/:B-)");
                    _WXFace.Add(46, "/:<@");
                    _WXFace.Add(47, "/:@>");
                    _WXFace.Add(48, "/::-O");
                    _WXFace.Add(49, "/:>-|");
                    _WXFace.Add(50, "/:P-(");
                    _WXFace.Add(51, "/::'|");
                    _WXFace.Add(52, "/:X-)");
                    _WXFace.Add(53, "/::*");
                    _WXFace.Add(54, "/:@x");
                    _WXFace.Add(55, "/:8*");
                    _WXFace.Add(56, "/:pd");
                    _WXFace.Add(57, "/:<W>");
                    _WXFace.Add(58, "/:beer");
                    _WXFace.Add(59, "/:basketb");
                    _WXFace.Add(60, "/:oo");
                    _WXFace.Add(61, "/:coffee");
                    _WXFace.Add(62, "/:eat");
                    _WXFace.Add(63, "/:pig");
                    _WXFace.Add(64, "/:rose");
                    _WXFace.Add(65, "/:fade");
                    _WXFace.Add(66, "/:showlove");
                    _WXFace.Add(67, "/:heart");
                    _WXFace.Add(68, "/:break");
                    _WXFace.Add(69, "/:cake");
                    _WXFace.Add(70, "/:li");
                    _WXFace.Add(71, "/:bome");
                    _WXFace.Add(72, "/:kn");
                    _WXFace.Add(73, "/:footb");
                    _WXFace.Add(74, "/:ladybug");
                    _WXFace.Add(75, "/:shit");
                    _WXFace.Add(76, "/:moon");
                    _WXFace.Add(77, "/:sun");
                    _WXFace.Add(78, "/:gift");
                    _WXFace.Add(79, "/:hug");
                    _WXFace.Add(80, "/:strong");
                    _WXFace.Add(81, "/:weak");
                    _WXFace.Add(82, "/:share");
                    _WXFace.Add(83, "/:v");
                    _WXFace.Add(84, "/:@)");
                    _WXFace.Add(85, "/:jj");
                    _WXFace.Add(86, "/:@@");
                    _WXFace.Add(87, "/:bad");
                    _WXFace.Add(88, "/:lvu");
                    _WXFace.Add(89, "/:no");
                    _WXFace.Add(90, "/:ok");
                    _WXFace.Add(91, "/:love");
                    _WXFace.Add(92, "/:<L>");
                    _WXFace.Add(93, "/:jump");
                    _WXFace.Add(94, "/:shake");
                    _WXFace.Add(95, "/:<O>");
                    _WXFace.Add(96, "/:circle");
                    _WXFace.Add(97, "/:kotow");
                    _WXFace.Add(98, "/:turn");
                    _WXFace.Add(99, "/:skip");
                    _WXFace.Add(100, "/:oY");

                    ConvertWeiXinMessage._WXFace = _WXFace;
                }
                return _WXFace;
            }
        }

        /// <summary>
        /// 微信文本替换成对应的表情Html
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static string ReplaceWXFace(string txt)
        {
            // Null or empty input returns an empty string rather than null.
            if (string.IsNullOrEmpty(txt))
            {
                return "";
            }
            // Building a Uri from the base directory gives a file URI ending in 1.gif; removing
            // "1.gif" leaves the folder URI that every face tag starts with.
            string prefixhref = new System.Uri(AppDomain.CurrentDomain.BaseDirectory + "img/Face/1.gif").ToString().Replace("1.gif", "");
            // The pattern accepts one to three digits before .gif and requires the exact spacing
            // "border = 0 src ="; only ( and ) in the folder URI are escaped before the text
            // becomes a regex.
            Regex faceRegex = new Regex(("<IMG border = 0 src =\"" + prefixhref + "[0-9]{1,3}.gif\" height=24>").Replace("(", @"\(").Replace(")", @"\)"));
            MatchCollection matches = faceRegex.Matches(txt);
            if (matches.Count > 0)
            {
                for (int i = 0; i < matches.Count; i++)
                {
                    string faceImgTag = matches[i].Value;
                    // Stripping the fixed prefix and suffix leaves only the digits; for example, a
                    // tag ending in Face/14.gif" height=24> yields 14. WXFace maps that number to
                    // its code, which is passed through MsgHtmlConverter.HtmlConvert and replaces
                    // every copy of the tag. A number with no table entry, such as 150, looks up
                    // null, and ToString then throws.
                    string faceIndex = faceImgTag.Replace("<IMG border = 0 src =\"" + prefixhref, "").Replace(".gif\" height=24>", "");
                    txt = txt.Replace(faceImgTag, MsgHtmlConverter.HtmlConvert(WXFace[int.Parse(faceIndex)].ToString()));
                }
            }
            return txt;
        }

        /// <summary>
        /// 替换微信表情文字
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static string ReplaceWXSymbol(string txt)
        {
            // Null or empty input returns an empty string.
            if (string.IsNullOrEmpty(txt))
            {
                return "";
            }
            // Closing script tags become entities and CRLF pairs become <br/>; a lone \n is left
            // as it is.
            txt = txt.Replace("</script>", "&lt;/script&gt;");
            txt = txt.Replace("\r\n", "<br/>");
            // For each entry, both the raw code and its MsgHtmlConverter.HtmlConvert form are
            // replaced, so text that was already converted still matches. Replacements run in
            // Hashtable enumeration order.
            foreach (DictionaryEntry face in WXFace)
            {
                string prefixhref = AppDomain.CurrentDomain.BaseDirectory + "img/Face/1.gif";
                Uri uri = new Uri(prefixhref);
                // The emitted tag has the form <IMG border=0 src ="<face folder URI><key>.gif"
                // height=24>; key 5, for example, points at 5.gif.
                txt = txt.Replace(face.Value.ToString(), "<IMG border=0 src =\"" + uri.ToString().Replace("1.gif", "") + face.Key.ToString() + ".gif\" height=24>");
                txt = txt.Replace(MsgHtmlConverter.HtmlConvert(face.Value.ToString()), "<IMG border=0 src =\"" + uri.ToString().Replace("1.gif", "") + face.Key.ToString() + ".gif\" height=24>");
            }
            return txt;
        }


        /// <summary>
        /// 判断是否是整型（为空返回0）
        /// </summary>
        public static int Check_Int(Object value)
        {
            // Null gives 0 and a boxed int is returned directly; any other value goes through
            // ToString and int.TryParse. So "42" gives 42, while "4.2", an empty string or a value
            // beyond int range gives 0.
            if (value == null)
            {
                return 0;
            }
            else
            {
                Type type = value.GetType();
                if (type == typeof(int))
                {
                    return (int)value;
                }
                else
                {
                    string text = value.ToString();
                    if (string.IsNullOrEmpty(text))
                    {
                        return 0;
                    }
                    else
                    {
                        int number;
                        if (int.TryParse(text, out number))
                        {
                            return number;
                        }
                        else
                            return 0;
                    }

                }
            }
        }
        #endregion

        #endregion
    }
}
