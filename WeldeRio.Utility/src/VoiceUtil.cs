/*
 * Records sound through the MCI string interface in winmm.dll, plays wave files with SoundPlayer,
 * and measures the length in seconds of .amr and .mp3 files. Recording is split across two calls
 * that share one MCI device opened under the alias movie. OpenRecordVoice opens, configures and
 * starts the device, and StopRecordVoice stops it, saves it to a file and closes it. They must
 * therefore be called in that order, and only one recording can be open at a time.
 * GetVoiceDuration counts AMR frames itself, and for MP3 it parses the Duration line that FFmpeg
 * prints.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Media;
namespace WeldeRio.Utility
{
    /// <summary>
    /// 工具_语音
    /// </summary>
    public class VoiceUtil
    {
        #region 语音操作相关
        /// <summary>
        /// 录音（存储方式必须是Wave格式）
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public static bool OpenRecordVoice(RecordVoiceParam Param)
        {
            bool tresult = false;
            try
            {
                // mciSendString returns 0 on success. If the device cannot be opened, no further
                // command is sent and nothing needs closing.
                if (mciSendString("open new type WAVEAudio alias movie", "", 0, 0) != 0) //打开文件（通过类型和别名来打开）
                {
                    return false;
                }
                // Each setting's return code is OR-ed into terr, so any non-zero code marks the
                // whole setup as failed. The later commands are still sent.
                int terr = mciSendString("set movie bitspersample " + ((int)Param.Sample).ToString(), "", 0, 0); //设置样本的采样大小
                terr |= mciSendString("set movie samplespersec " + Param.SamplesPerSec.ToString(), "", 0, 0); //设置样本的采样比率
                if (Param.DoubleChannel)
                {
                    terr |= mciSendString("set movie channels 2", "", 0, 0); //设置声道个数
                }
                else
                {
                    terr |= mciSendString("set movie channels 1", "", 0, 0); //设置声道个数
                }
                string tsample = Param.Format.ToString();
                // The format enum name becomes the MCI tag by turning underscores into spaces and
                // lowering the case, e.g. PCM gives pcm.
                tsample = tsample.Replace("_", " ").ToLower();
                terr |= mciSendString("set movie format tag " + tsample, "", 0, 0);//设置样本的格式
                // Recording starts only when every setting succeeded. Otherwise, or if the record
                // command fails, the device is closed so the alias movie can be opened again.
                if (terr == 0 && mciSendString("record movie", "", 0, 0) == 0)
                {
                    tresult = true;
                }
                else
                {
                    mciSendString("close movie", "", 0, 0);
                }
            }
            catch (Exception tex)
            {
                MyException.Record(tex);
            }
            return tresult;
        }
        /// <summary>
        /// 停止录音
        /// </summary>
        /// <param name="VoiceSaveFilePath">录音文件全路径</param>
        /// <returns></returns>
        public static bool StopRecordVoice(string VoiceSaveFilePath)
        {
            bool tresult = false;
            try
            {
                FileHelper.CreateFolder(VoiceSaveFilePath);
                mciSendString("stop movie", "", 0, 0);//暂停录音
                // The path is wrapped in quotes so a path with spaces stays one argument. The
                // return codes of stop and save are not checked, so the result reports only
                // whether close succeeded.
                mciSendString("save movie \"" + VoiceSaveFilePath + "\"", "", 0, 0);//保存文件
                if (mciSendString("close movie", "", 0, 0) == 0)
                {
                    tresult = true;
                }
            }
            catch (Exception tex)
            {
                MyException.Record(tex);
            }
            return tresult;
        }
        /// <summary>
        /// 播放录音
        /// </summary>
        /// <param name="VoiceFilePath">录音文件路径</param>
        public static bool PlayVoice(string VoiceFilePath)
        {
            bool tresult = false;
            // A missing file returns false without taking the lock.
            if (File.Exists(VoiceFilePath))
            {
                try
                {
                    // The lock flag on the file path is released in finally, even if the player
                    // throws. SoundPlayer.Play returns after starting playback on another thread,
                    // so the flag covers only loading and starting the sound, not its whole
                    // length.
                    LockManage.LockFlagEnter(VoiceFilePath);
                    SoundPlayer player = new SoundPlayer(VoiceFilePath);
                    player.Play();
                    tresult = true;
                }
                catch (Exception tex)
                {
                    MyException.Record(tex);
                }
                finally
                {
                    LockManage.LockFlagExit(VoiceFilePath);
                }
            }
            return tresult;
        }
        #region
        /// <summary>
        /// 录音通过声明调用WINDOWS API
        /// </summary>
        /// <param name="lpstrCommand"></param>
        /// <param name="lpstrReturnString"></param>
        /// <param name="uReturnLength"></param>
        /// <param name="hwndCallback"></param>
        /// <returns></returns>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        static extern int mciSendString(string lpstrCommand,
            string lpstrReturnString, int uReturnLength,
            int hwndCallback);
        #endregion
        /// <summary>
        /// 获取播放时间（单位秒）
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static Int64 GetVoiceDuration(String FilePath)
        {
            Int64 tresult = 0;
            // Returns 0 for a null, empty or missing path and for any extension other than .amr or
            // .mp3, compared in lower case. It also returns 0 when an exception is recorded before
            // a value is set.
            if (!string.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
            {
                try
                {
                    string supportFiles = System.IO.Path.GetExtension(FilePath).ToLower();
                    switch (supportFiles)
                    {
                        case ".amr":
                            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                byte[] FrameSizes = new byte[] { 12, 13, 15, 17, 19, 20, 26, 31, 5, 0, 0, 0, 0, 0, 0, 0 };
                                int FramePosition = 0;
                                // Skips the 6-byte file header. Frames then follow one after
                                // another, each starting with a one-byte header.
                                FramePosition += 6;//文件头6个字节，跳过  

                                Int64 length = fs.Length;
                                byte[] FrameHeader = new byte[1];
                                int i = 0;
                                while (FramePosition < length)
                                {
                                    fs.Seek(FramePosition, SeekOrigin.Begin);
                                    if (1 != fs.Read(FrameHeader, 0, 1))
                                    {
                                        tresult = length > 0 ? (length - 6) / 650 : 0;
                                        fs.Close();
                                        break;
                                    }

                                    // Dividing by 8 drops the low three bits, and the mask keeps
                                    // four bits, giving an index from 0 to 15 into FrameSizes. For
                                    // example, header byte 0x3C gives 60 / 8 = 7 and FrameSizes[7]
                                    // = 31, so the next frame starts 32 bytes later, counting the
                                    // header byte.
                                    byte FrameType = (byte)((FrameHeader[0] / 8) & 0x0F);//计算帧大小  
                                    FramePosition += (FrameSizes[FrameType] + 1); //计算下一针开始位置  
                                    i++;
                                }
                                // Converts the frame count with integer arithmetic, e.g. 500
                                // frames give 500 * 20 / 1000 = 10. Fewer than 50 frames give 0.
                                tresult = i * 20 / 1000;
                                if (tresult < 0)
                                {
                                    tresult = 1;
                                }
                            }
                            break;
                        case ".mp3":
                            string SrcFilePath = MediaEncoderUtil.FFmpegUtil.FFmpegPath;
                            if (!string.IsNullOrEmpty(SrcFilePath))
                            {
                                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                                {
                                    // FFmpeg writes its media information to standard error, so
                                    // only that stream is redirected, and no window is shown.
                                    p.StartInfo.UseShellExecute = false;
                                    p.StartInfo.CreateNoWindow = true;
                                    p.StartInfo.ErrorDialog = false;
                                    p.StartInfo.RedirectStandardOutput = false;
                                    p.StartInfo.RedirectStandardError = true;
                                    p.StartInfo.FileName = SrcFilePath;
                                    p.StartInfo.Arguments = " -i \"" + FilePath + "\"";
                                    p.Start();
                                    StreamReader reader = p.StandardError;
                                    // Waits at most one second for FFmpeg to exit. ReadToEnd then
                                    // still blocks until FFmpeg closes its error stream.
                                    p.WaitForExit(1000); // 超时(用毫秒表示)1000毫秒已经足够提取MEDIA信息
                                    var strResult = reader.ReadToEnd();
                                    if (!string.IsNullOrEmpty(strResult))
                                    {
                                        // Takes the eight characters after "Duration: " and drops
                                        // any fractional seconds. For example, Duration:
                                        // 00:03:25.12 gives 00:03:25, which splits into 0 hours, 3
                                        // minutes and 25 seconds for a result of 205.
                                        strResult = strResult.Substring(strResult.IndexOf("Duration: ") + ("Duration: ").Length, ("00:00:00").Length);
                                        int hh = Convert.ToInt32(strResult.Substring(0, 2));
                                        strResult = strResult.Substring(3);
                                        int mm = Convert.ToInt32(strResult.Substring(0, 2));
                                        strResult = strResult.Substring(3);
                                        int ss = Convert.ToInt32(strResult);
                                        tresult = hh * 60 * 60 + mm * 60 + ss;
                                        if (tresult < 0)
                                        {
                                            tresult = 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without an FFmpeg path the file is not probed; the empty path
                                // value is logged and 0 is returned.
                                MyLog.Record("FFmpeg File Is Null转换文件不存在！", SrcFilePath);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            return tresult;
        }
        #endregion
    }
    /// <summary>
    /// 语音参数
    /// </summary>
    public class RecordVoiceParam
    {
        public RecordVoiceParam()
        {
            // Defaults are the Sample8K sample size, 2000 samples per second, two channels and the
            // PCM format tag. OpenRecordVoice sends these values unchanged.
            this.Sample = RecordVoiceBitPerSampleOpation.Sample8K;
            this.SamplesPerSec = 2000;
            this.DoubleChannel = true;
            this.Format = RecordVoiceFormatOption.PCM;
        }
        /// <summary>
        /// 样本的采样大小，单位为比特
        /// </summary>
        public RecordVoiceBitPerSampleOpation Sample { get; set; }
        /// <summary>
        /// 样本的采样比率
        /// </summary>
        public int SamplesPerSec { get; set; }
        /// <summary>
        /// 是否双通道
        /// </summary>
        public bool DoubleChannel { get; set; }
        /// <summary>
        /// 样本的格式（一般para等于1）
        /// </summary>
        public RecordVoiceFormatOption Format { get; set; }
    }
}
