/*
 * Downloads and applies client updates. RequestUpdateManifest fetches the server's UpdateInfo and
 * keeps an MD5 of its re-serialized XML. AnalyzeUpdateFiles then reduces that manifest to the
 * files that are missing, older or different on disk. BeginUpdate empties the working folders,
 * backs up the install directory, saves the manifest and downloads each file on a pool thread into
 * the temp folder. Once every download has signalled the shared MultipleWaitHandle, the updater
 * executable is copied into place, the executor is started elevated and the process exits. Small
 * files under the data path carry the expected version, the last applied manifest hash and a
 * startup lock between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Net;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

using MineTec.UpdateBLL.EventArgs;
using MineTec.UpdateBLL.Model;
using MineTec.ShellBLL;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;

namespace MineTec.UpdateBLL.Manager
{
    public class UpdateManager
    {
        /// <summary>
        /// Bundles one file with the wait handle that all downloads share, so the pool thread
        /// handling that file can signal when it is done.
        /// </summary>
        protected class WorkItemParameter
        {
            public WorkItemParameter(MultipleWaitHandle waitHandle, UpdateFileInfo updateFileInfo)
            {
                WaitHandle = waitHandle;
                UpdateFileInfo = updateFileInfo;
            }

            public MultipleWaitHandle WaitHandle { get; set; }

            public UpdateFileInfo UpdateFileInfo { get; set; }
        }

        /// <summary>
        /// 临时文件扩展名
        /// </summary>
        public static readonly string TempExtendName = "._dz";

        /// <summary>
        /// Folder names under the user's Documents\MineTecSoftware folder. The temp and backup
        /// names are also passed to the executor, as bare names, on its command line.
        /// </summary>
        private static readonly string TempDirName = "update_tempfiles";
        private static readonly string BackupDirName = "update_backupfiles";
        private static readonly string ManifestDirName = "update_manifests";

        /// <summary>
        /// 更新程序可执行文件名
        /// </summary>
        private static readonly string UpdateExecutable = "MineTec.UpdateExecutor.exe";

        /// <summary>
        /// 清单哈希值文件
        /// </summary>
        private static string ManifestHashFile = Path.Combine(ShellBllGlobal.GetMinetecDataPath(), "update_manifest_hash.dat");
        /// <summary>
        /// 升级锁文件
        /// </summary>
        private static string UpdateLockFile = Path.Combine(ShellBllGlobal.GetMinetecDataPath(), "update_lock.dat");
        /// <summary>
        /// 期望的版本号文件
        /// </summary>
        private static string ExpectVersionFile = Path.Combine(ShellBllGlobal.GetMinetecDataPath(), "update_expect_version.dat");

        /// <summary>
        /// Set by PrerequisiteCheck. Methods that build paths from these fields, including Backup
        /// and SaveUpdateManifest, need it to have run first.
        /// </summary>
        private string _tempDirectory;
        private string _backupDirectory;
        private string _manifestDirectory;

        private static UpdateManager _instance;
        /// <summary>
        /// MD5 of the manifest fetched by the last successful RequestUpdateManifest. It is written
        /// to the hash file only after the executor has been started.
        /// </summary>
        private string _manifestHash;
        /// <summary>
        /// Serializes the checks and writes that move State into Downloading or Error from
        /// concurrent download threads.
        /// </summary>
        private readonly object _stateLock = new object();

        /// <summary>
        /// 服务端返回的清单哈希值是否与本地最近的升级清单哈希值相同
        /// </summary>
        /// <returns>相同时返回true，不相同时返回false</returns>
        public bool IsManifestHashMatch
        {
            get
            {
                // No fetched hash means no match. A missing hash file yields an empty string,
                // which a fetched MD5 string can never equal either.
                if (string.IsNullOrEmpty(_manifestHash))
                {
                    return false;
                }

                return _manifestHash == GetLastManifestHash();
            }
        }

        private MD5CryptoServiceProvider _md5 = new MD5CryptoServiceProvider();
        /// <summary>
        /// Install directory that downloads, backups and relative paths are resolved against. It
        /// starts as the process working directory and is replaced by GenerateUpdateInfo.
        /// </summary>
        private string _currentDirectory = Environment.CurrentDirectory;

        private UpdateManager() { }

        /// <summary>
        /// Read and written both by the caller and by pool threads. Once it is Error, further
        /// downloads stop and the apply step is skipped.
        /// </summary>
        public UpdateState State { get; set; }

        public static UpdateManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UpdateManager();
                }

                return _instance;
            }
        }

        /// <summary>
        /// 更新进度事件
        /// </summary>
        public event EventHandler<UpdateProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// 状态改变事件
        /// </summary>
        public event EventHandler<UpdateStateChangedEventArgs> StateChanged;

        /// <summary>
        /// 当安全问题被否决时触发的事件
        /// </summary>
        public event EventHandler<SecurityIssuesRejectedEventArgs> SecurityIssuesRejected;

        private bool PrerequisiteCheck()
        {
            // The temp and backup folders are emptied on every run, while the manifest folder is
            // kept so saved manifests accumulate.
            string personalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MineTecSoftware");
            _tempDirectory = Path.Combine(personalPath, TempDirName);
            if (!Directory.Exists(_tempDirectory))
            {
                Directory.CreateDirectory(_tempDirectory);
            }
            TryClearDirectory(_tempDirectory);

            _backupDirectory = Path.Combine(personalPath, BackupDirName);
            if (!Directory.Exists(_backupDirectory))
            {
                Directory.CreateDirectory(_backupDirectory);
            }
            TryClearDirectory(_backupDirectory);

            _manifestDirectory = Path.Combine(personalPath, ManifestDirName);
            if (!Directory.Exists(_manifestDirectory))
            {
                Directory.CreateDirectory(_manifestDirectory);
            }


            return true;
        }

        private bool CompletenessCheck()
        {
            return true;
        }

        /// <summary>
        /// Expects ui as produced by AnalyzeUpdateFiles, whose files point back to it through
        /// UpdateInfo. Downloads read DownloadUrl from that back-reference, and progress reads its
        /// totals from it.
        /// </summary>
        public void BeginUpdate(UpdateInfo ui)
        {
            State = UpdateState.Preparing;
            RaiseStateChanged("正在准备更新...");
            
            // Must come before Backup and SaveUpdateManifest, which use the folder paths it
            // assigns.
            PrerequisiteCheck();

            Backup();

            //保存更新清单
            SaveUpdateManifest(ui);

            // Start time for the speed and time-remaining estimate computed in
            // RaiseProgressChanged.
            ui.StartTicks = Environment.TickCount;
            // Sized to the file count. DownloadAction signals it once on each of its return paths,
            // so WaitAll releases after every file has finished or been abandoned.
            MultipleWaitHandle waitHandle = new MultipleWaitHandle(ui.Files.Count);
            foreach (UpdateFileInfo updateFile in ui.Files)
            {
                ThreadPool.QueueUserWorkItem(DownloadAction, new WorkItemParameter(waitHandle, updateFile));
            }

            // The wait and the apply step are handed to ShellBLL.Task.DoAsyncTask along with a
            // loading message. Nothing is applied if any download has set Error.
            ShellBLL.Task.DoAsyncTask(() =>
            {
                waitHandle.WaitAll();
                if (State == UpdateState.Error) { return; }
                State = UpdateState.Applying;
                RaiseStateChanged("所有文件已下载完成，开始替换文件。");

                CompletenessCheck();
                // The executor must be replaced before ApplyUpdate launches it from the install
                // directory.
                ReplaceUpdateExecutor(ui);
                ApplyUpdate(ui);

            }, null, "   加载中，请稍候...");
        }

        /// <summary>
        /// Handles only the first file named like the updater executable. Its downloaded copy is
        /// copied into the install directory ahead of the other files, and the temp copy is
        /// deleted. The loop stops whether the copy succeeds, throws, or its paths leave their base
        /// folders.
        /// </summary>
        private void ReplaceUpdateExecutor(UpdateInfo ui)
        {
            foreach (UpdateFileInfo file in ui.Files)
            {
                if(file.Filename == UpdateExecutable)
                {
                    try
                    {
                        // Path begins and ends with a separator (see ReadFileInfo), so plain
                        // concatenation appends e.g. \bin\tool.exe to the base folder.
                        // Path.Combine would discard the base for a second part that starts with a
                        // separator.
                        string relativePath = file.Path + file.Filename;
                        string source = _tempDirectory + relativePath;
                        string destination = _currentDirectory + relativePath;
                        if (!IsPathInsideDirectory(_tempDirectory, source) || !IsPathInsideDirectory(_currentDirectory, destination))
                        {
                            break;
                        }
                        ReplaceUpdateExecutor(source, destination);
                        TryDelete(source);
                    }
                    catch(Exception ex)
                    {
                        MyException.Record(ex);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the file through cmd.exe COPY /Y, elevated by the runas verb unless IsXPOS holds
        /// and the user is already an administrator. Paths with a double quote or percent sign are
        /// refused, because they would end the quoted argument or be expanded as cmd variables. The
        /// wait is capped at 5 seconds, after which a copy still running is killed. Launch
        /// failures, including a declined elevation prompt, are only recorded.
        /// </summary>
        private void ReplaceUpdateExecutor(string source, string destination)
        {
            if (source.IndexOfAny(new[] { '"', '%' }) >= 0 || destination.IndexOfAny(new[] { '"', '%' }) >= 0)
            {
                return;
            }

            Process process = null;
            ProcessStartInfo startinfo = new ProcessStartInfo("cmd.exe");
            if (IsXPOS() && IsAdministrator())
            {
                startinfo.Verb = string.Empty;
            }
            else
            {
                startinfo.Verb = "runas";
            }
            // The runas verb only takes effect through the shell, so UseShellExecute must be true
            // here.
            startinfo.UseShellExecute = true;
            startinfo.Arguments = "/C " + string.Format("COPY \"{0}\" \"{1}\" /Y", source, destination);
            startinfo.CreateNoWindow = true;
            startinfo.WindowStyle = ProcessWindowStyle.Hidden;

            try
            {
                process = Process.Start(startinfo);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                if (process != null)
                {
                    process.WaitForExit(5000);
                    if (!process.HasExited) process.Kill();
                }
            }
        }

        /// <summary>
        /// 检测更新状态。
        /// 检测期望的版本是否与当前版本相同。
        /// 如果相同，则表示更新成功；如果不相同，则更新失败或更新过程中已被其它进程组织。
        /// </summary>
        public void CheckUpdateState()
        {
            try
            {
                if (File.Exists(ExpectVersionFile))
                {
                    string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    string expectVersion = GetExpectVersion();

                    //版本一致，表示更新成功
                    if (currentVersion == expectVersion)
                    {
                        File.Delete(ExpectVersionFile);
                    }
                    else    //当前版本与期望版本不一致，则可能更新失败或更新过程中被否决掉，此时需要删除期望的版本号文件和刚下载的更新清单哈希值
                    { 
                        File.Delete(ExpectVersionFile);
                        if (File.Exists(ManifestHashFile))
                        {
                            File.Delete(ManifestHashFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// Asks the main service for the version manifest, adding ClientTypeCode when an edition is
        /// set. The response is decoded into XML and deserialized. The MD5 is taken over the
        /// re-serialized object rather than the raw text, so it reflects only the fields UpdateInfo
        /// keeps. Returns null when the request fails or parsing throws, leaving any earlier
        /// _manifestHash unchanged.
        /// </summary>
        public UpdateInfo RequestUpdateManifest()
        {
            string manifestString = ShellBllGlobal.GetMainServiceDomain() + "/API/CompanyDataAPI/GetVersion";
            if (!string.IsNullOrEmpty(ClientEdition.Value))
            {
                manifestString += "?ClientTypeCode=" + ClientEdition.Value;
            }

            HttpRequestResultParam result = HttpHelper.Get(manifestString, 3);
            if (result.Status)
            {
                try
                {
                    string xml = result.ResultString.ToDecode(CodingTypeOption.Json);
                    UpdateInfo updateInfo = XmlDeserialize(xml);

                    byte[] manifestBytes = Encoding.UTF8.GetBytes(XmlSerialize(updateInfo));
                    using (MemoryStream ms = new MemoryStream(manifestBytes))
                    {
                        _manifestHash = FileHelper.GetMD5Hash(ms);
                    }

                    return updateInfo;
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the stored hash of the last manifest handed to the executor.
        /// </summary>
        private void SetLastManifestHash(string hash)
        {
            if (File.Exists(ManifestHashFile))
            {
                File.Delete(ManifestHashFile);
            }

            File.WriteAllText(ManifestHashFile, hash);
        }

        /// <summary>
        /// Returns an empty string when no manifest has been applied yet.
        /// </summary>
        private string GetLastManifestHash()
        {
            if (File.Exists(ManifestHashFile))
            {
                return File.ReadAllText(ManifestHashFile);
            }

            return string.Empty;
        }

        /// <summary>
        /// 是否允许客户端启动
        /// </summary>
        public bool AllowApplicationStartup
        {
            get
            {

                // Startup is refused only when another process with the same name is running and
                // the lock file exists. A lone process treats any lock as stale and removes it.
                // Several processes without a lock are allowed.
                bool isUpdateLockFileExists = File.Exists(UpdateLockFile);
                string currentProcessName = Process.GetCurrentProcess().ProcessName;
                int processCount = 0;
                foreach (var p in Process.GetProcesses())
                {
                    if (p.ProcessName == currentProcessName)
                    {
                        processCount++;
                    }
                }

                if(processCount > 1 & isUpdateLockFileExists)
                {
                    return false;
                }

                if (processCount == 1)
                {
                    RemoveUpdateLock();
                }

                return true;
            }
        }

        /// <summary>
        /// 删除升级锁定文件
        /// </summary>
        public void RemoveUpdateLock()
        {
            if (File.Exists(UpdateLockFile))
            {
                File.Delete(UpdateLockFile);
            }
        }

        /// <summary>
        /// 创建升级锁定文件
        /// </summary>
        public void CreateUpdateLock()
        {
            // An existing lock is left as it is. File.Create returns an open stream, which is
            // disposed at once so the file is not held open.
            if(!File.Exists(UpdateLockFile))
            {
                WeldeRio.Utility.FileHelper.CreateFolder(UpdateLockFile);
                File.Create(UpdateLockFile).Dispose();
            }
        }

        /// <summary>
        /// 保存升级清单
        /// </summary>
        /// <param name="ui"></param>
        public void SaveUpdateManifest(UpdateInfo ui)
        {
            string xml = XmlSerialize(ui);
            // Each call writes a new file named by the local time to the millisecond, in the form
            // yyyyMMddHHmmssfff.xml. A second call within the same millisecond finds the name
            // taken and writes nothing. Needs _manifestDirectory from PrerequisiteCheck, since
            // Path.Combine throws on a null first part.
            string manifestFilepath = DateTime.Now.ToString("yyyyMMddHHmmssfff")+ ".xml";
            manifestFilepath = Path.Combine(_manifestDirectory, manifestFilepath);

            if (!File.Exists(manifestFilepath))
            {
                File.WriteAllText(manifestFilepath, xml);
            }
        }

        /// <summary>
        /// 判断当前用户是否管理员
        /// </summary>
        /// <returns></returns>
        private bool IsAdministrator()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            if(current == null) return false;
            WindowsPrincipal principal = new WindowsPrincipal(current);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);

        }

        /// <summary>
        /// 获取期望的版本号
        /// </summary>
        /// <returns></returns>
        private string GetExpectVersion()
        {
            string expectVersion = File.ReadAllText(ExpectVersionFile);
            if (expectVersion != null)
            {
                return expectVersion;
            }

            return string.Empty;
        }

        /// <summary>
        /// 保存期望的版本号
        /// </summary>
        /// <param name="version"></param>
        private void SaveExpectVersion(string version)
        {
            if (File.Exists(ExpectVersionFile))
                File.Delete(ExpectVersionFile);
            File.WriteAllText(ExpectVersionFile, version);
        }

        /// <summary>
        /// Records the expected version, then starts the executor with the temp and backup folder
        /// names. A -2 exit within 300 ms is mapped to the user-cancelled code 1223, the same code
        /// a declined elevation prompt raises. SecurityIssuesRejected subscribers may then clear
        /// Cancel to retry; otherwise the loop ends. A missing executor throws before anything is
        /// saved.
        /// </summary>
        private void ApplyUpdate(UpdateInfo ui)
        {
            string exe = Path.Combine(_currentDirectory, UpdateExecutable);
            if(!File.Exists(exe)) throw new Exception("UpdateExecutor.exe文件不存在");

            SaveExpectVersion(ui.MainVersion);

            while (true)
            {
                try
                {

                    Process process = StartExecutor(exe, TempDirName + " " + BackupDirName);

                    // Gives the executor a moment to exit early with -2. A process still running
                    // after this is counted as started, and only then is the manifest hash stored.
                    Thread.Sleep(300);

                    if (process.HasExited && process.ExitCode == -2)
                    {
                        throw new Win32Exception(1223);
                    }

                    if(!string.IsNullOrEmpty(_manifestHash))
                    {
                        SetLastManifestHash(_manifestHash);
                    }

                    break;
                }
                catch (Win32Exception ex)
                {
                    MyException.Record(ex);
                    // Cancelled by user
                    if (ex.NativeErrorCode == 1223 && SecurityIssuesRejected != null)
                    {
                        SecurityIssuesRejectedEventArgs e = new SecurityIssuesRejectedEventArgs();
                        SecurityIssuesRejected(this, e);

                        // Cancel defaults to true, so unless a handler clears it the update is
                        // abandoned rather than retried.
                        if (e.Cancel) break;
                        continue;
                    }
                    break;
                }
                catch(Exception ex)
                {
                    MyException.Record(ex);
                    break;
                }
            }

            // Ends this process on every outcome of the loop, including success, cancellation and
            // failure.
            Environment.Exit(0);
        }

        /// <summary>
        /// Uses the same elevation rule as the cmd copy in ReplaceUpdateExecutor.
        /// </summary>
        private Process StartExecutor(string filename, string args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(filename, args);
            startInfo.CreateNoWindow = true;
            if(IsXPOS() && IsAdministrator())
            {
                startInfo.Verb = string.Empty;
            }
            else
            {
                startInfo.Verb = "runas";
            }
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            return Process.Start(startInfo);
        }

        /// <summary>
        /// Returns false only when the OS major version is 6; any other major version counts as
        /// true.
        /// </summary>
        private bool IsXPOS()
        {
            if(Environment.OSVersion.Version.Major == 6)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pool-thread body for one file. Each file is fetched from DownloadUrl plus its relative
        /// path plus TempExtendName, and saved to the same relative path under the temp folder. An
        /// entry whose temp or install path would leave its base folder, such as a Path containing
        /// ..\..\, is rejected as an error before any request is made.
        /// </summary>
        private void DownloadAction(object p)
        {
            // Skips the work once another file has failed, but still signals so WaitAll is not
            // left waiting.
            if (State == UpdateState.Error) { ((WorkItemParameter)p).WaitHandle.SetOne(); return; }

            WorkItemParameter parameter = p as WorkItemParameter;
            UpdateFileInfo ufi = parameter.UpdateFileInfo;

            string relativePath = ufi.Path + ufi.Filename;
            string url = ufi.UpdateInfo.DownloadUrl + relativePath + TempExtendName;
            string filename = _tempDirectory + relativePath;

            if (!IsPathInsideDirectory(_tempDirectory, filename) || !IsPathInsideDirectory(_currentDirectory, _currentDirectory + relativePath))
            {
                NotifyError(string.Format("下载文件 {0} 时出现错误。", relativePath));
                parameter.WaitHandle.SetOne();
                return;
            }

            if (!DownloadFile(url, filename, ufi))
            {
                NotifyError(string.Format("下载文件 {0} 时出现错误。", relativePath));
                parameter.WaitHandle.SetOne();
                return;
            }

            // Marks the file complete, so progress counts its full Length instead of
            // BytesReceived.
            ufi.IsCompleted = true;
            RaiseProgressChanged(ufi.UpdateInfo);
            parameter.WaitHandle.SetOne();
        }

        private void WriteLog(string message)
        {
        }

        /// <summary>
        /// Appends a separator to the base so a sibling folder with the same prefix fails. For
        /// example, base C:\App becomes C:\App\, which C:\App2\x.dll does not start with. The
        /// comparison ignores case, and paths that GetFullPath cannot resolve return false.
        /// </summary>
        private static bool IsPathInsideDirectory(string baseDirectory, string path)
        {
            try
            {
                string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only the first error switches State and raises StateChanged; later calls return after
        /// logging.
        /// </summary>
        private void NotifyError(string message)
        {
            WriteLog(message);

            lock (_stateLock)
            {
                if (State == UpdateState.Error) { return; }

                State = UpdateState.Error;
            }
            RaiseStateChanged(message);
        }

        /// <summary>
        /// Returns false at once if State is already Error, otherwise marks it Downloading. Each
        /// failure resets the file's byte count, waits a second and decrements the counter. The
        /// loop runs while the counter is zero or more, so up to seven attempts are made, and the
        /// exception is recorded only after the sixth failure.
        /// </summary>
        private bool DownloadFile(string url, string filename, UpdateFileInfo ufi)
        {
            lock (_stateLock)
            {
                if (State == UpdateState.Error) { return false; }
                State = UpdateState.Downloading;
            }

            string directoryName = Path.GetDirectoryName(filename);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            const int MaxRetryTimes = 6;
            int remainingRetryCounter = MaxRetryTimes;
            while (remainingRetryCounter >= 0)
            {
                try
                {
                    WebRequest request = WebRequest.Create(url);
                    using (Stream stream = request.GetResponse().GetResponseStream())
                    {
                        using (FileStream fs = File.Create(filename))
                        {
                            // A 10 KB buffer, so progress is raised at most once per 10 KB chunk.
                            byte[] buffer = new byte[1024 * 10];
                            int size = stream.Read(buffer, 0, buffer.Length);
                            while (size > 0)
                            {
                                // Another thread's failure stops this transfer mid-stream.
                                if (State == UpdateState.Error) { return false; }
                                fs.Write(buffer, 0, size);
                                ufi.BytesReceived += size;
                                RaiseProgressChanged(ufi.UpdateInfo);
                                size = stream.Read(buffer, 0, buffer.Length);
                            }
                        }
                    }

                    if (File.Exists(filename)) return true;
                }
                catch (Exception ex)
                {
                    ufi.BytesReceived = 0;
                    remainingRetryCounter--;
                    Thread.Sleep(1000);

                    if (remainingRetryCounter == 0)
                    {
                        MyException.Record(ex);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Invokes each subscriber in turn on the calling thread, which is often a pool thread. A
        /// handler that throws ends the loop, so later handlers are not called.
        /// </summary>
        private void RaiseStateChanged(string message)
        {
            if (StateChanged != null)
            {
                UpdateStateChangedEventArgs e = new UpdateStateChangedEventArgs { State = State, Message = message };
                Delegate[] delegateArray = StateChanged.GetInvocationList();
                int delegateArrayLength = delegateArray.Length;
                for (int i = 0; i < delegateArrayLength; i++)
                {
                    Delegate @delegate = delegateArray[i];
                    @delegate.DynamicInvoke(new object[] { this, e });
                }
            }
        }

        /// <summary>
        /// Recomputes the totals from every file on each call. Completed files count their full
        /// Length; the others count their BytesReceived so far.
        /// </summary>
        private void RaiseProgressChanged(UpdateInfo ui)
        {
            if (ProgressChanged != null)
            {
                UpdateProgressChangedEventArgs e = new UpdateProgressChangedEventArgs();
                e.TotalFiles = ui.Files.Count;
                e.TotalBytesToReceive = ui.Length;
                foreach (UpdateFileInfo ufi in ui.Files)
                {
                    if (ufi.IsCompleted)
                    {
                        e.BytesReceived += ufi.Length;
                        e.FilesReceived++;
                    }
                    else
                    {
                        e.BytesReceived += ufi.BytesReceived;
                    }
                }
                // For example, 2,500 of 10,000 bytes gives 250 per mille and 25 percent. The
                // clamps keep the value within 0 to 1000.
                e.PermillageProgress = (int)((double)e.BytesReceived / e.TotalBytesToReceive * 1000);
                if (e.PermillageProgress < 0) e.PermillageProgress = 0;
                if (e.PermillageProgress > 1000) e.PermillageProgress = 1000;
                e.PercentProgress = e.PermillageProgress / 10;

                // Whole seconds since StartTicks, at least 1, and a speed of at least 1 byte per
                // second avoid division by zero. For example, 4,000,000 bytes after 8 s is 500,000
                // B/s, so 6,000,000 remaining bytes give 12 s.
                int elapsed = (Environment.TickCount - ui.StartTicks) / 1000;
                if (elapsed == 0) elapsed = 1;
                int speed = (int)(e.BytesReceived / elapsed);
                if (speed <= 0) speed = 1;
                int remaining = (int)((e.TotalBytesToReceive - e.BytesReceived) / speed);
                e.TimeRemaining = TimeSpan.FromSeconds(remaining);

                foreach (Delegate d in ProgressChanged.GetInvocationList())
                {
                    d.DynamicInvoke(new object[] { this, e });
                }
            }
        }

        /// <summary>
        /// Copies every file under the install directory to the same relative path under the backup
        /// folder, overwriting existing copies. Paths containing the temp folder name are skipped.
        /// Any copy failure propagates out of BeginUpdate.
        /// </summary>
        private void Backup()
        {
            List<string> files = GetAllFiles(_currentDirectory);
            foreach (string filename in files)
            {
                if (filename.Contains(TempDirName)) continue;

                string relativePath = filename.Remove(0, _currentDirectory.Length);
                string destPath = _backupDirectory + relativePath;
                if (!Directory.Exists(Path.GetDirectoryName(destPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destPath));
                }
                File.Copy(filename, destPath, true);
            }
        }

        private void Rollback()
        {
        }

        /// <summary>
        /// Returns a clone of ui holding only the files to fetch. A file is selected if it is
        /// absent locally; or if both sides are assemblies and the server version is strictly
        /// greater, with hashes then ignored; or otherwise if the hashes differ. Length is rebuilt
        /// as the sum of the selected files and becomes TotalBytesToReceive. Every server entry,
        /// selected or not, is repointed to the clone through UpdateInfo.
        /// </summary>
        public UpdateInfo AnalyzeUpdateFiles(UpdateInfo ui)
        {
            UpdateInfo result = ui.Clone();
            result.Files.Clear();
            result.Length = 0;
            foreach (UpdateFileInfo serverFileInfo in ui.Files)
            {
                serverFileInfo.UpdateInfo = result;
                string clientFilename = Path.Combine(_currentDirectory + serverFileInfo.Path, serverFileInfo.Filename);
                UpdateFileInfo clientFileInfo = ReadFileInfo(clientFilename);
                if (clientFileInfo == null)
                {
                    result.Files.Add(serverFileInfo);
                    result.Length += serverFileInfo.Length;
                }
                else if (serverFileInfo.IsAssembly && clientFileInfo.IsAssembly)
                {
                    if (IsGreaterThan(serverFileInfo.Version, clientFileInfo.Version))
                    {
                        result.Files.Add(serverFileInfo);
                        result.Length += serverFileInfo.Length;
                    }
                }
                else if (serverFileInfo.Hash != clientFileInfo.Hash)
                {
                    result.Files.Add(serverFileInfo);
                    result.Length += serverFileInfo.Length;
                }
            }

            return result;
        }

        public UpdateInfo XmlDeserialize(string xml)
        {
            XmlSerializer xs = new XmlSerializer(typeof(UpdateInfo));
            using (StringReader sr = new StringReader(xml))
            {
                return xs.Deserialize(sr) as UpdateInfo;
            }
        }

        /// <summary>
        /// An empty prefix and namespace suppress the default xsi and xsd declarations. The text
        /// then depends only on the data, which keeps the manifest hash comparable.
        /// </summary>
        public string XmlSerialize(UpdateInfo ui)
        {
            XmlSerializer xs = new XmlSerializer(typeof(UpdateInfo));
            using (StringWriter sw = new StringWriter())
            {
                XmlSerializerNamespaces n = new XmlSerializerNamespaces();
                n.Add(string.Empty, string.Empty);
                xs.Serialize(sw, ui, n);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Builds a manifest of every file under path. It also sets _currentDirectory to path,
        /// which changes how later relative paths and downloads resolve.
        /// </summary>
        public UpdateInfo GenerateUpdateInfo(string path)
        {
            _currentDirectory = path;
            UpdateInfo ui = new UpdateInfo();
            List<string> allfile = GetAllFiles(path);
            foreach (string file in allfile)
            {
                UpdateFileInfo ufi = ReadFileInfo(file);
                ufi.UpdateInfo = ui;
                ui.Length += ufi.Length;
                ui.Files.Add(ufi);
            }

            return ui;
        }

        public List<string> GetAllFiles(string path)
        {
            return new List<string>(EnumerateFiles(path));
        }
        
        private bool IsGreaterThan(string serverVersion, string clientVersion)
        {
            Version sv = new Version(serverVersion);
            Version cv = new Version(clientVersion);

            return sv > cv;
        }

        /// <summary>
        /// Returns null for a missing file or any failure. Path is the folder relative to
        /// _currentDirectory: for D:\App and D:\App\bin\a.dll it is \bin\, and Filename is a.dll.
        /// Version is read only for lowercase .dll or .exe extensions; files that are not .NET
        /// assemblies throw and are left without one.
        /// </summary>
        private UpdateFileInfo ReadFileInfo(string path)
        {
            try
            {
                if (!File.Exists(path)) return null;

                var ufi = new UpdateFileInfo();
                var fi = new FileInfo(path);

                ufi.Length = fi.Length;
                ufi.Filename = fi.Name;
                ufi.Path = fi.FullName.Remove(0, _currentDirectory.Length);
                ufi.Path = ufi.Path.Remove(ufi.Path.Length - fi.Name.Length);
                ufi.Hash = ComputeHash(fi.FullName);

                if (fi.Extension == ".dll" || fi.Extension == ".exe")
                {
                    try
                    {
                        var assemblyInfo = AssemblyName.GetAssemblyName(path);
                        if (assemblyInfo != null)
                        {
                            ufi.Version = assemblyInfo.Version.ToString();
                        }
                    }
                    catch
                    {
                    }
                }

                return ufi;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                return null;
            }
        }

        private string ComputeHash(string file)
        {
            return FileHelper.GetMD5Hash(file);
        }

        /// <summary>
        /// Depth-first and lazy: the files of a folder are yielded before its subfolders. .pdb
        /// files and vshost files are skipped by suffix.
        /// </summary>
        private IEnumerable<string> EnumerateFiles(string path)
        {
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                if (file.EndsWith(".pdb") || file.EndsWith(".vshost.exe") || file.EndsWith(".vshost.exe.config") ||
                    file.EndsWith(".vshost.exe.manifest")) continue;
                yield return file;
            }

            string[] directories = Directory.GetDirectories(path);
            foreach (string dic in directories)
            {
                foreach (string s in EnumerateFiles(dic))
                    yield return s;
            }
        }

        /// <summary>
        /// Recreates the folder empty. Returns false, without recreating, when deletion fails.
        /// </summary>
        public static bool TryClearDirectory(string path)
        {
            if (TryDeleteDirectory(path))
            {
                Directory.CreateDirectory(path);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A missing folder counts as deleted. Any exception, such as a file still in use, becomes
        /// false.
        /// </summary>
        public static bool TryDeleteDirectory(string path)
        {
            if (!Directory.Exists(path)) return true;

            try
            {
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    path += Path.DirectorySeparatorChar.ToString();

                Directory.Delete(path, true);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Swallows every exception and reports it as false.
        /// </summary>
        public static bool TryDelete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
