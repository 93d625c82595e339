/*
 * Deletes image files older than seven days from the company's WeiXinData folder and from the
 * ClientPhoto folder, in the background. ClearExpireImage hands Task.DoAsyncTask a delegate that
 * waits three minutes and then walks each folder returned by getToClearDirs. delExpireImage
 * recurses through the subfolders. Errors on a single file or folder are swallowed, so one failure
 * does not stop the sweep.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Manager
{
    /// <summary>
    /// 文件管理类
    /// </summary>
    public class FileManager
    {
        static FileManager _instance;

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static FileManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FileManager();
                }
                return _instance;
            }
        }

        public void ClearExpireImage()
        {
            Task.DoAsyncTask(new TaskInvoker(
                delegate()
                {
                    // 1000 * 60 * 3 = 180000 ms, so the sweep starts three minutes after the call.
                    System.Threading.Thread.Sleep(1000 * 60 * 3);
                    clearExpireImage();
                }), null, "   加载中，请稍候...");
        }

        /// <summary>
        /// 清除所有过期的图片
        /// </summary>
        void clearExpireImage()
        {
            var dirList = getToClearDirs();
            foreach (var dir in dirList)
            {
                if (System.IO.Directory.Exists(dir))
                {
                    delExpireImage(dir);
                }
            }
        }

        /// <summary>
        /// 清理过期图片
        /// </summary>
        /// <param name="dirPath"></param>
        void delExpireImage(string dirPath)
        {
            try
            {
                if (System.IO.Directory.Exists(dirPath))
                {
                    var dirs = System.IO.Directory.GetDirectories(dirPath);
                    var files = System.IO.Directory.GetFiles(dirPath);
                    // A folder is removed only if it was empty when it was listed; a folder
                    // emptied by deletions during this pass stays until a later run.
                    if (dirs.Length == 0 && files.Length == 0)
                    {
                        System.IO.Directory.Delete(dirPath);
                    }
                    foreach (var dir in dirs)
                    {
                        if (System.IO.Directory.Exists(dir))
                        {
                            delExpireImage(dir);
                        }
                    }
                    for (int i = 0; i < files.Length; i++)
                    {
                        if (System.IO.File.Exists(files[i]))
                        {
                            try
                            {
                                System.IO.FileInfo fi = new System.IO.FileInfo(files[i]);
                                // Age is judged by LastWriteTime: a file last written 8 days ago
                                // gives TotalDays 8 > 7 and is deleted, while one exactly 7 days
                                // old is kept.
                                if ((DateTime.Now - fi.LastWriteTime).TotalDays > 7)
                                {
                                    System.IO.File.Delete(files[i]);
                                    // Each deletion is followed by a 200 ms pause, which spreads
                                    // the work out over time.
                                    System.Threading.Thread.Sleep(200);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 待删除的文件目录
        /// </summary>
        /// <returns></returns>
        List<string> getToClearDirs()
        {
            List<string> dirList = new List<string>();
            // The WeiXinData folder sits under the company ID, while ClientPhoto is added to the
            // data path by plain string concatenation.
            string weiXinDataPath = FileHelper.PathCombine(ShellBllGlobal.GetMinetecDataPath(), "\\" + ShellBllGlobal.CompanyInfo.ID + "\\WeiXinData\\");
            string clientPhotoPath = ShellBllGlobal.GetMinetecDataPath() + "ClientPhoto\\";
            dirList.Add(weiXinDataPath);
            dirList.Add(clientPhotoPath);
            return dirList;
        }
    }
}
