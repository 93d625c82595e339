/*
 * Static helpers for paths, text files, MD5 hashes and file-type lookup. Methods that take a path
 * first pass it through Normalize, which maps null to empty and turns both slash kinds into the
 * separator of the running system, so the same call accepts Windows-style or Unix-style paths.
 * SaveFile and SaveNewFile both call CreateFolder before writing, so a missing parent folder is
 * created first. GetFileExtension maps a MIME type to a suffix, and GetFileType maps a suffix to a
 * media category.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using WeldeRio.Utility.FileUtil;
using WeldeRio.Utility.Model;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 文件帮助类(路径中的\与/统一为本机分隔符)
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// 递增文件路径生成器
        /// </summary>
        public static FilePathIncrBuilder FilePathIncrBuild = new FilePathIncrBuilder();

        /// <summary>
        /// Null becomes empty, then every backslash and forward slash becomes
        /// Path.DirectorySeparatorChar; on Linux a\b/c becomes a/b/c, and on Windows it becomes
        /// a\b\c.
        /// </summary>
        private static string Normalize(string Path)
        {
            return (Path ?? string.Empty).Replace('\\', System.IO.Path.DirectorySeparatorChar).Replace('/', System.IO.Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 合并路径(第二段以分隔符开头也接在第一段之后)
        /// </summary>
        public static string PathCombine(string Path1, string Path2)
        {
            Path1 = Normalize(Path1);
            Path2 = Normalize(Path2);
            // When either part is empty the other is returned unchanged, so no stray separator is
            // added; PathCombine(null, "x") gives "x".
            if (Path1.Length == 0)
            {
                return Path2;
            }
            if (Path2.Length == 0)
            {
                return Path1;
            }
            // Trimming separators on both sides leaves exactly one between the parts, so a second
            // part that starts with a separator is still appended rather than replacing the first
            // as Path.Combine would: "a/" plus "/b" gives "a", a separator, then "b".
            return Path1.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + Path2.TrimStart(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 合并网址
        /// </summary>
        public static string UrlCombine(string Url1, string Url2)
        {
            Url1 = Url1 ?? string.Empty;
            Url2 = Url2 ?? string.Empty;
            // URLs are not normalized; if either part is empty the two are simply concatenated,
            // with nothing trimmed or added.
            if (Url1.Length == 0 || Url2.Length == 0)
            {
                return Url1 + Url2;
            }
            return Url1.TrimEnd('/', '\\') + "/" + Url2.TrimStart('/', '\\');
        }

        /// <summary>
        /// 创建路径所在的文件夹(以分隔符结尾的路径即文件夹本身)
        /// </summary>
        public static void CreateFolder(string FilePath)
        {
            // GetDirectoryName keeps everything before the last separator, so "d/f.txt" yields "d"
            // and "d/" yields "d" itself; a bare file name yields empty, and then nothing is
            // created.
            string Folder = Path.GetDirectoryName(Normalize(FilePath));
            if (string.IsNullOrEmpty(Folder) == false && Directory.Exists(Folder) == false)
            {
                Directory.CreateDirectory(Folder);
            }
        }

        /// <summary>
        /// 读取文本文件，不存在时为空
        /// </summary>
        public static string ReadFile(string FilePath, Encoding Encoding = null)
        {
            FilePath = Normalize(FilePath);
            // A missing file reads as an empty string instead of throwing, so callers cannot tell
            // a missing file from an empty one.
            if (File.Exists(FilePath) == false)
            {
                return string.Empty;
            }
            // UTF-8 is used when no encoding is passed.
            return File.ReadAllText(FilePath, Encoding ?? Encoding.UTF8);
        }

        /// <summary>
        /// 保存文本(覆盖)
        /// </summary>
        public static void SaveFile(string FilePath, string Content)
        {
            // Behaves the same as SaveNewFile; both overwrite any existing file.
            SaveNewFile(FilePath, Content);
        }

        /// <summary>
        /// 保存为新文件(文件夹不存在时创建)
        /// </summary>
        public static void SaveNewFile(string FilePath, string Content)
        {
            FilePath = Normalize(FilePath);
            CreateFolder(FilePath);
            // WriteAllText replaces any existing content, and a null Content writes an empty file.
            File.WriteAllText(FilePath, Content ?? string.Empty, Encoding.UTF8);
        }

        /// <summary>
        /// 文件长度(字节)，不存在时为0
        /// </summary>
        public static long GetFileLength(this string FilePath)
        {
            FilePath = Normalize(FilePath);
            // A missing file gives 0, the same as an empty file.
            return File.Exists(FilePath) ? new FileInfo(FilePath).Length : 0;
        }

        /// <summary>
        /// 文件的MD5(小写十六进制)
        /// </summary>
        public static string GetMD5Hash(string FilePath)
        {
            // The file is opened read-only and disposed after hashing; unlike ReadFile, a missing
            // file throws here.
            using (FileStream Stream = new FileStream(Normalize(FilePath), FileMode.Open, FileAccess.Read))
            {
                return GetMD5Hash(Stream);
            }
        }

        /// <summary>
        /// 流的MD5(小写十六进制)
        /// </summary>
        public static string GetMD5Hash(Stream Stream)
        {
            using (MD5 Md5 = MD5.Create())
            {
                // The stream is hashed from its current position to its end, and each of the 16
                // digest bytes becomes two lowercase hex digits, giving a 32-character string.
                return string.Concat(Md5.ComputeHash(Stream).Select(x => x.ToString("x2")).ToArray());
            }
        }

        /// <summary>
        /// 由ContentType得到文件后缀(含点)
        /// </summary>
        public static string GetFileExtension(string ContentType)
        {
            // Parameters after ';' are dropped and the rest is trimmed and lowercased, so
            // "Image/JPEG; charset=x" becomes "image/jpeg".
            string Type = (ContentType ?? string.Empty).Split(';')[0].Trim().ToLower();
            switch (Type)
            {
                case "image/jpeg":
                case "image/pjpeg":
                case "image/jpg": return ".jpg";
                case "image/png": return ".png";
                case "image/gif": return ".gif";
                case "image/bmp": return ".bmp";
                case "audio/amr": return ".amr";
                case "audio/mpeg":
                case "audio/mp3": return ".mp3";
                case "audio/wav":
                case "audio/x-wav": return ".wav";
                case "video/mp4": return ".mp4";
                case "video/x-ms-wmv": return ".wmv";
                case "text/plain": return ".txt";
                case "application/zip": return ".zip";
            }
            // Unlisted types use their subtype as the suffix, so "application/pdf" gives ".pdf"; a
            // type with no slash, or with nothing after it, gives empty.
            int Index = Type.IndexOf('/');
            return Index < 0 || Index == Type.Length - 1 ? string.Empty : "." + Type.Substring(Index + 1);
        }

        /// <summary>
        /// 由后缀判断文件类型
        /// </summary>
        public static MediaFileTypeOption GetFileType(string FilePath)
        {
            // Path.GetExtension includes the dot and the result is lowercased, so "A.JPG" matches
            // ".jpg".
            switch (Path.GetExtension(Normalize(FilePath)).ToLower())
            {
                case ".jpg":
                case ".jpeg":
                case ".png":
                case ".gif":
                case ".bmp": return MediaFileTypeOption.Image;
                case ".amr":
                case ".mp3":
                case ".wav":
                case ".wma":
                case ".speex": return MediaFileTypeOption.Voice;
                case ".mp4":
                case ".wmv":
                case ".avi":
                case ".rmvb": return MediaFileTypeOption.Video;
                case ".txt": return MediaFileTypeOption.Txt;
                case ".rar": return MediaFileTypeOption.Rar;
                case ".zip": return MediaFileTypeOption.Zip;
                case ".doc":
                case ".docx": return MediaFileTypeOption.Word;
                case ".xls":
                case ".xlsx": return MediaFileTypeOption.Excel;
                // A path with no extension gives Other, while any unlisted extension gives File.
                case "": return MediaFileTypeOption.Other;
                default: return MediaFileTypeOption.File;
            }
        }

        /// <summary>
        /// 文件夹下(含子文件夹)所有文件
        /// </summary>
        public static string[] GetDirectoryByAllFilePath(string DirectoryPath)
        {
            // Searches all subfolders and returns full paths; a missing folder makes
            // Directory.GetFiles throw.
            return Directory.GetFiles(Normalize(DirectoryPath), "*", SearchOption.AllDirectories);
        }

        /// <summary>
        /// 文件夹下(含子文件夹)指定后缀的文件，后缀可写作.txt、txt或*.txt
        /// </summary>
        public static string[] GetDirectoryByFilterType(string DirectoryPath, string[] FilterTypes)
        {
            // Each filter is reduced to a lowercase dotted suffix, so "*.TXT", ".txt" and "txt"
            // all become ".txt".
            string[] Types = FilterTypes.Select(x => "." + x.TrimStart('*', '.').ToLower()).ToArray();
            // Only the last suffix is compared, so "a.tar.gz" matches "gz" but not "tar.gz".
            return GetDirectoryByAllFilePath(DirectoryPath).Where(x => Types.Contains(Path.GetExtension(x).ToLower())).ToArray();
        }
    }
}
