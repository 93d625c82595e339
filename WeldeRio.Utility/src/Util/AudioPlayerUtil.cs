/*
 * Wraps the Windows MCI string interface in winmm.dll to open, play, pause, seek and query one
 * media file at a time through the fixed device alias NOWMUSIC, and every instance uses that same
 * alias. OpenAudio must run first. It closes whatever the alias held, converts the path to its
 * short form and picks an MCI device type from the last three characters of the file name. It then
 * opens the file and switches the time format to milliseconds. The play, pause, resume, seek and
 * setting methods send commands to that alias, while the status methods read MCI's reply into a
 * space-filled text buffer, trim it and parse it. Every public method catches exceptions, hands
 * them to MyException.Record and reports failure as false, zero, an empty string or Stopped
 * instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// Windowm Mci播放器
    /// </summary>
    public class AudioPlayerUtil
    {

        #region correlation parameters and data

        #region define inner enum

        /// <summary>
        /// 音源选项
        /// </summary>
        public enum AudioSourceOption : byte
        {
            /// <summary>
            /// 立体声
            /// </summary>
            Stereo = 0,
            /// <summary>
            /// 左声道
            /// </summary>
            Left = 1,
            /// <summary>
            /// 右声道
            /// </summary>
            Right = 2
        }
        /// <summary>
        /// 播放状态
        /// </summary>
        public enum PlayStateOption : byte
        {
            /// <summary>
            /// 停止
            /// </summary>
            Stopped = 1,
            /// <summary>
            /// 正在播放
            /// </summary>
            Playing = 2,
            /// <summary>
            /// 暂停
            /// </summary>
            Pause = 3
        }
        #endregion

        #region Define method  and  file

        /// <summary>
        /// Sends one MCI command string, and a return of 0 means success, the only value the
        /// callers here accept. The second and third arguments give a reply buffer and its size,
        /// which only the status queries fill in.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// Returns the numeric device ID that MCI assigned to an alias. GetDeviceID calls it with
        /// NOWMUSIC.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciGetDeviceID", CharSet = CharSet.Auto)]
        private static extern int mciGetDeviceID(string lpstrName);

        /// <summary>
        /// Writes the short form of a long file path into the buffer passed as the second argument.
        /// OpenAudio puts the resulting path unquoted into the open command.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        public static extern int GetShortPathName(string lpszLongPath, string shortFile, int cchBuffer);
        #endregion
        /// <summary>
        /// Path buffer that OpenAudio refills with 260 spaces before each GetShortPathName call and
        /// then replaces with the cleaned-up result.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        private string ShortPathName = "";
        /// <summary>
        /// Reply buffer shared by all status queries. Each query resets it to 128 spaces before the
        /// call and trims it afterwards.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        private string mciStatusText = "";

        [MarshalAs(UnmanagedType.LPTStr)]
        private string TemStr = "";
        #endregion

        #region definition  property and send

        /// <summary>
        /// 音频文件名称
        /// </summary>
        public string AudioName { get; private set; }

        /// <summary>
        ///  音量大小（0-1000）
        /// </summary>
        public int Volume { get; set; } = 1000;

        /// <summary>
        /// 音源输出选项
        /// </summary>
        public AudioSourceOption AudioSource { get; set; }

        /// <summary>
        /// 是否慢速播放
        /// </summary>
        public bool IsSlowly { get; set; }
        #endregion

        #region custom method Or funcation
        /// <summary>
        /// 获得设备ID
        /// </summary>
        /// <returns></returns>
        private int GetDeviceID()
        {
            try
            {
                // Gives -1 only when the call throws. Otherwise it returns whatever MCI reports
                // for the alias.
                return mciGetDeviceID("NOWMUSIC");
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return -1;
        }
        /// <summary>
        /// Upper-cases and trims the path, then maps its last three characters to an MCI device
        /// type. MIDI-family endings give Sequencer, WAV gives Waveaudio, the listed Windows Media
        /// endings give MPEGVideo2 and the RealMedia endings give RealPlay. Anything else falls
        /// back to MPEGVideo: "song.mp3" ends in "MP3", which is not listed.
        /// </summary>
        private string GetDriverID(string MusicFilePath)
        {
            string tStr = string.Empty;
            try
            {
                MusicFilePath = MusicFilePath.ToUpper().Trim();
                // Two-letter extensions are compared together with their dot, so "clip.ra" yields
                // ".RA" and "a.wm" yields ".WM". A path shorter than three characters makes
                // Substring throw; the error is recorded and the empty string is returned.
                string ExtStr = MusicFilePath.Substring(MusicFilePath.Length - 3);
                switch (ExtStr)
                {
                    case "MID":
                        tStr = "Sequencer";
                        break;
                    case "RMI":
                        tStr = "Sequencer";
                        break;
                    // Matches the ".midi" extension, whose last three letters are IDI.
                    case "IDI":
                        tStr = "Sequencer";
                        break;
                    case "WAV":
                        tStr = "Waveaudio";
                        break;
                    case "ASX":
                        tStr = "MPEGVideo2";
                        break;
                    case "IVF":
                        tStr = "MPEGVideo2";
                        break;
                    case "LSF":
                        tStr = "MPEGVideo2";
                        break;
                    case "LSX":
                        tStr = "MPEGVideo2";
                        break;
                    case "P2V":
                        tStr = "MPEGVideo2";
                        break;
                    case "WAX":
                        tStr = "MPEGVideo2";
                        break;
                    case "WVX":
                        tStr = "MPEGVideo2";
                        break;
                    case ".WM":
                        tStr = "MPEGVideo2";
                        break;
                    case "WMX":
                        tStr = "MPEGVideo2";
                        break;
                    case "WMP":
                        tStr = "MPEGVideo2";
                        break;
                    case ".RM":
                        tStr = "RealPlay";
                        break;
                    case "RAM":
                        tStr = "RealPlay";
                        break;
                    case ".RA":
                        tStr = "RealPlay";
                        break;
                    case "MVB":
                        tStr = "RealPlay";
                        break;
                    default:
                        tStr = "MPEGVideo";
                        break;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tStr;
        }
        /// <summary>
        ///  打开音频
        /// </summary>
        /// <param name="FileName">音频全路径</param>
        /// <returns>返回是否成功打开</returns>
        public bool OpenAudio(string FileName, IntPtr Handle)
        {
            // Stays false on every path unless the open command itself returns 0.
            bool IsSuccess = false;
            try
            {
                // Closes the NOWMUSIC alias first so the new file can take it over. The result is
                // ignored because nothing may be open yet.
                this.CloseAudio();
                ShortPathName = "";
                // Space-fills 260 characters so GetShortPathName has room, and passes that length
                // as the buffer size.
                ShortPathName = ShortPathName.PadLeft(260, Convert.ToChar(" "));
                GetShortPathName(FileName, ShortPathName, ShortPathName.Length);
                // GetCurrPath trims the padding and drops one more trailing character. Both the
                // device type and the open command use the result.
                ShortPathName = this.GetCurrPath(ShortPathName);
                string driveID = GetDriverID(ShortPathName);
                // RealPlay files are refused before any open command is sent. Because CloseAudio
                // already ran, the alias is closed after this return, and AudioName keeps its
                // previous value.
                if (driveID == "RealPlay")
                {
                    return false;
                }
                // For example, the short path C:\MUSIC\SONG.WAV gives "open C:\MUSIC\SONG.WAV type
                // Waveaudio alias NOWMUSIC ".
                string str = string.Format("open {0} type {1} alias NOWMUSIC ", ShortPathName, driveID);
                // For video-capable device types, the playback window becomes a child of the given
                // window handle when one is supplied. With IntPtr.Zero, MCI is asked for its own
                // overlapped window instead.
                if (driveID == "AVIVideo" || driveID == "MPEGVideo" || driveID == "MPEGVideo2")
                {
                    if (Handle != IntPtr.Zero)
                    {
                        // The handle is formatted as its numeric value inside the command text.
                        str += string.Format(" parent {0} style child ", Handle);
                    }
                    else
                    {
                        str += " style overlapped ";
                    }
                }
                TemStr = "";
                TemStr = TemStr.PadLeft(128, Convert.ToChar(" "));
                int res = mciSendString(str, null, 0, 0);
                // This is sent whether or not the open succeeded. With the millisecond format,
                // every position, length and seek value used by the other methods is in
                // milliseconds.
                mciSendString("set NOWMUSIC time format milliseconds", null, 0, 0);
                if (res == 0)
                {
                    // On success, AudioName becomes the file name without folder or extension, for
                    // example "song" for C:\Music\song.mp3.
                    IsSuccess = true;
                    AudioName = Path.GetFileNameWithoutExtension(FileName);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return IsSuccess;
        }
        /// <summary>
        /// 播放音频
        /// </summary>
        /// <returns>返回是否成功播放</returns>
        public bool PlayAudio()
        {
            // Starts playback without waiting, then applies Volume, speed and channel to the
            // now-playing device. These are applied only when play returned 0, and their own
            // results do not change the return value.
            bool IsSuccess = false;
            try
            {
                int res = mciSendString("play NOWMUSIC", null, 0, 0);
                if (res == 0)
                {
                    IsSuccess = true;
                    SetVolume(Volume);
                    // Slow mode uses speed 800, which is 80 percent of the normal 1000.
                    if (IsSlowly)
                        SetSpeed(800);
                    else
                        SetSpeed(1000);
                    // Switches on the byte value, so an AudioSource outside the three defined
                    // values sends no source command and leaves the device's current channel
                    // setting.
                    switch ((byte)AudioSource)
                    {
                        case (byte)AudioSourceOption.Stereo:
                            SetAudioSource(AudioSourceOption.Stereo);
                            break;
                        case (byte)AudioSourceOption.Left:
                            SetAudioSource(AudioSourceOption.Left);
                            break;
                        case (byte)AudioSourceOption.Right:
                            SetAudioSource(AudioSourceOption.Right);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return IsSuccess;
        }
        /// <summary>
        /// 阻断式播放
        /// </summary>
        /// <returns></returns>
        public bool PlayAudioSync()
        {
            // Applies the settings before playing because "play ... wait" does not return until
            // playback ends or fails, which blocks the calling thread. The result reflects only
            // the play command.
            bool IsSuccess = false;
            try
            {
                SetVolume(Volume);
                if (IsSlowly)
                    SetSpeed(800);
                else
                    SetSpeed(1000);
                switch ((byte)AudioSource)
                {
                    case (byte)AudioSourceOption.Stereo:
                        SetAudioSource(AudioSourceOption.Stereo);
                        break;
                    case (byte)AudioSourceOption.Left:
                        SetAudioSource(AudioSourceOption.Left);
                        break;
                    case (byte)AudioSourceOption.Right:
                        SetAudioSource(AudioSourceOption.Right);
                        break;
                }
                // The wait flag makes this call return only after playback completes.
                int res = mciSendString("play NOWMUSIC wait", " ", 0, 0);
                if (res == 0)
                {
                    IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return IsSuccess;
        }
        /// <summary>
        /// 设置音量大小
        /// </summary>
        /// <param name="Volume">音量大小（0-1000）</param>
        /// <returns></returns>
        public bool SetVolume(int Volume)
        {
            try
            {
                // Sends the value unchanged: the property documents 0 to 1000, and nothing here
                // clamps it. Returns true only when MCI reports 0.
                int res = mciSendString("setaudio NOWMUSIC volume to " + Volume, null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 设置播放速度
        /// </summary>
        /// <param name="Speed">播放速度（正常是1000，每增加或减少100会是播放速度变快或变慢）</param>
        /// <returns>返回是否成功设置</returns>
        public bool SetSpeed(int Speed)
        {
            try
            {
                // 1000 is normal speed, so 800 plays slower and 1200 faster.
                int res = mciSendString("set NOWMUSIC speed to " + Speed.ToString(), null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 设置音源
        /// </summary>
        /// <param name="audioSource">音源类型</param>
        /// <returns></returns>
        public bool SetAudioSource(AudioSourceOption audioSource)
        {
            try
            {
                // The lower-cased enum name gives the MCI source keyword: stereo, left or right.
                int res = mciSendString("setaudio  NOWMUSIC source to " + audioSource.ToString().ToLower(), null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 播放设备音频开关
        /// </summary>
        /// <param name="AudioOff">音频开关</param>
        /// <returns></returns>
        public bool SetAudioOnOff(bool AudioOff)
        {
            bool result = false;
            try
            {
                // Starts at -1 so the result can only become true after a command actually
                // returned 0. Passing true turns the sound off and false turns it back on.
                int res = -1;
                if (AudioOff)
                {
                    res = mciSendString("setaudio NOWMUSIC off", null, 0, 0);
                }
                else
                {
                    res = mciSendString("setaudio NOWMUSIC on", null, 0, 0);
                }
                if (res == 0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result;
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <returns>返回是否成功</returns>
        public bool CloseAudio()
        {
            try
            {
                // Releases the NOWMUSIC alias, and any nonzero MCI code gives false. OpenAudio
                // also calls this before every open.
                int res = mciSendString("close NOWMUSIC", null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 暂停
        /// </summary>
        /// <returns>返回是否成功</returns>
        public bool PauseAudio()
        {
            try
            {
                // Returns true only when MCI accepts the pause. ResumeAudio continues from the
                // paused point.
                int res = mciSendString("pause NOWMUSIC", null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 再继续播放
        /// </summary>
        /// <returns>返回是否成功</returns>
        public bool ResumeAudio()
        {
            try
            {
                int res = mciSendString("resume NOWMUSIC", null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// 获得播放器状态
        /// </summary>
        /// <returns></returns>
        public PlayStateOption GetPlayState()
        {
            // Defaults to Stopped, which is also the result when the reply is empty, is some other
            // mode such as seeking, or the call throws.
            PlayStateOption st = PlayStateOption.Stopped;
            try
            {
                mciStatusText = "";
                mciStatusText = mciStatusText.PadLeft(128, Convert.ToChar(" "));
                // MCI writes the mode text into the padded buffer, whose length tells it how much
                // room there is.
                mciSendString("status NOWMUSIC mode", mciStatusText, mciStatusText.Length, 0);
                mciStatusText = mciStatusText.Trim();
                // Matches by prefix, in English or in Chinese. For example, a reply of "paused"
                // maps to Pause.
                if (mciStatusText.StartsWith("playing", StringComparison.Ordinal) || mciStatusText.StartsWith("播放", StringComparison.Ordinal))
                {
                    st = PlayStateOption.Playing;
                }
                else if (mciStatusText.StartsWith("stopped", StringComparison.Ordinal) || mciStatusText.StartsWith("停止", StringComparison.Ordinal))
                {
                    st = PlayStateOption.Stopped;
                }
                else if (mciStatusText.StartsWith("paused", StringComparison.Ordinal) || mciStatusText.StartsWith("暂停", StringComparison.Ordinal))
                {
                    st = PlayStateOption.Pause;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return st;
        }
        /// <summary>
        /// 获得当前播放的音频秒数
        /// </summary>
        /// <returns></returns>
        public int GetAudioPos()
        {
            try
            {
                mciStatusText = "";
                mciStatusText = mciStatusText.PadLeft(128, Convert.ToChar(" "));
                // Because OpenAudio set the millisecond format, the reply is a position in
                // milliseconds.
                mciSendString("status NOWMUSIC position", mciStatusText, mciStatusText.Length, 0);
                mciStatusText = mciStatusText.Trim();
                if (!string.IsNullOrEmpty(mciStatusText))
                {
                    // Parses the reply as a double and truncates it to int. An unparsable reply
                    // throws, is recorded and yields 0.
                    return (int)Convert.ToDouble(mciStatusText);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return 0;
        }
        /// <summary>
        /// 获得当前播放的音频位置（时间格式）
        /// </summary>
        /// <returns></returns>
        public string GetAudioPosString()
        {
            try
            {
                mciStatusText = "";
                mciStatusText = mciStatusText.PadLeft(128, Convert.ToChar(" "));
                mciSendString("status NOWMUSIC position", mciStatusText, mciStatusText.Length, 0);
                mciStatusText = mciStatusText.Trim();
                if (!string.IsNullOrEmpty(mciStatusText))
                {
                    // For example, a reply of "3723500" gives t = 3723 seconds, h = 1, m = (3723 -
                    // 3600) / 60 = 2 and s = 3723 - 3720 = 3, which formats as "01:02:03". Any
                    // fraction of a second is dropped.
                    int t = Convert.ToInt32(mciStatusText) / 1000;
                    int h = t / 3600;
                    int m = (t - h * 3600) / 60;
                    int s = t - (h * 3600 + m * 60);
                    return string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return string.Empty;
        }
        /// <summary>
        /// 获得音频总秒数
        /// </summary>
        /// <returns></returns>
        public int GetAudioLength()
        {
            try
            {
                mciStatusText = "";
                mciStatusText = mciStatusText.PadLeft(128, Convert.ToChar(" "));
                // Returns the total length in milliseconds under the format OpenAudio set, for
                // example 185000 for a 3 minute 5 second file. An empty or unparsable reply yields
                // 0.
                mciSendString("status NOWMUSIC length", mciStatusText, mciStatusText.Length, 0);
                mciStatusText = mciStatusText.Trim();
                if (!string.IsNullOrEmpty(mciStatusText))
                {
                    return Convert.ToInt32(mciStatusText);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return 0;
        }
        /// <summary>
        /// 获得音频总秒数(时间格式)
        /// </summary>
        public string GetAudioLengthString()
        {
            try
            {
                mciStatusText = "";
                mciStatusText = mciStatusText.PadLeft(128, Convert.ToChar(" "));
                mciSendString("status NOWMUSIC length", mciStatusText, mciStatusText.Length, 0);
                mciStatusText = mciStatusText.Trim();
                if (!string.IsNullOrEmpty(mciStatusText))
                {
                    // For example, "185000" gives t = 185, h = 0, m = 3 and s = 5, which formats
                    // as "00:03:05".
                    int t = Convert.ToInt32(mciStatusText) / 1000;
                    int h = t / 3600;
                    int m = (t - h * 3600) / 60;
                    int s = t - (h * 3600 + m * 60);
                    return string.Format("{0:D2}:{1:D2}:{2:D2}", h, m, s);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return string.Empty;
        }
        /// <summary>
        /// 设置要播放的音频位置
        /// </summary>
        /// <param name="Position">音频位置</param>
        /// <returns></returns>
        public bool SetAudioPos(int Position)
        {
            try
            {
                // The position is in milliseconds, so 30000 seeks to the 30-second mark.
                int res = mciSendString("seek NOWMUSIC to " + Position.ToString(), null, 0, 0);
                if (res == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return false;
        }
        /// <summary>
        /// Trims the space padding, then removes the last remaining character. Empty input returns
        /// the empty string. Input of only spaces trims to nothing, which makes Substring throw;
        /// the error is recorded and the empty string is returned.
        /// </summary>
        private string GetCurrPath(string name)
        {
            string tmpStr = string.Empty;
            try
            {
                if (name.Length < 1)
                {
                    return string.Empty;
                }
                name = name.Trim();
                name = name.Substring(0, name.Length - 1);
                tmpStr = name;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return tmpStr;
        }

        #endregion
    }
}
