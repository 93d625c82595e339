/*
 * Runs the external ffmpeg program to convert or rotate media or to grab a video frame. Callers
 * first call SetMediaInFo to set the input file, then call ToEncode with either a preset, which
 * GetArguments turns into ffmpeg options, or with raw options. Run starts the process, keeps its
 * error output as the message and reports whether it succeeded. Each instance holds only its input
 * path, while the program path is a static shared by all instances.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace WeldeRio.Utility.MediaEncoderUtil
{
    /// <summary>
    /// 媒体转换：调用ffmpeg程序(需在PATH中，或设置FFmpegPath)
    /// </summary>
    public class FFmpegUtil
    {
        /// <summary>
        /// ffmpeg程序路径
        /// </summary>
        public static string FFmpegPath = "ffmpeg";

        /// <summary>
        /// 当前媒体文件
        /// </summary>
        public string MediaPath { get; private set; }

        /// <summary>
        /// 设置要处理的媒体文件，文件存在时为true
        /// </summary>
        public bool SetMediaInFo(string MediaPath)
        {
            // The path is stored even when the file is missing, so check the return value before
            // encoding; only backslashes are converted here.
            this.MediaPath = Normalize(MediaPath);
            return File.Exists(this.MediaPath);
        }

        /// <summary>
        /// 转换为指定格式
        /// </summary>
        public MediaHandlerCompleteEnentArgs ToEncode(ToEncodeMediaTypeOpation MediaType, string OutPath)
        {
            return ToEncode(GetArguments(MediaType), OutPath);
        }

        /// <summary>
        /// 以自定参数转换
        /// </summary>
        public MediaHandlerCompleteEnentArgs ToEncode(string Arguments, string OutPath)
        {
            OutPath = Normalize(OutPath);
            FileHelper.CreateFolder(OutPath);
            // -y lets ffmpeg overwrite an existing output, and both paths are quoted to allow
            // spaces; input a.wav with preset MP3_64Kbps and output out.mp3 gives -y -i "a.wav"
            // -b:a 64k "out.mp3".
            return Run("-y -i \"" + MediaPath + "\" " + Arguments + " \"" + OutPath + "\"", OutPath);
        }

        /// <summary>
        /// 保存视频第一帧为缩略图
        /// </summary>
        public bool SaveVideoThumbnail(string ImagePath)
        {
            // -frames:v 1 stops after the first video frame, and -f image2 writes that frame as an
            // image file.
            return ToEncode("-frames:v 1 -f image2", ImagePath).Success;
        }

        private static string GetArguments(ToEncodeMediaTypeOpation MediaType)
        {
            switch (MediaType)
            {
                case ToEncodeMediaTypeOpation.MP3_128Kbps: return "-b:a 128k";
                case ToEncodeMediaTypeOpation.MP3_96Kbps: return "-b:a 96k";
                case ToEncodeMediaTypeOpation.MP3_64Kbps: return "-b:a 64k";
                case ToEncodeMediaTypeOpation.MP3_32Kbps: return "-b:a 32k";
                case ToEncodeMediaTypeOpation.MP3_8Kbps: return "-b:a 8k";
                case ToEncodeMediaTypeOpation.WAV: return "-acodec pcm_s16le -f wav";
                case ToEncodeMediaTypeOpation.AMR: return "-ar 8000 -ac 1 -f amr";
                case ToEncodeMediaTypeOpation.MP4: return "-f mp4";
                case ToEncodeMediaTypeOpation.WMV: return "-vcodec wmv2 -acodec wmav2 -f asf";
                // Each transpose=2 turns the video 90 degrees counter-clockwise, so the two
                // together turn it 180 degrees.
                case ToEncodeMediaTypeOpation.Rotate: return "-vf \"transpose=2,transpose=2\"";
                // An unknown preset adds no options, and ffmpeg then chooses the format from the
                // output file name.
                default: return string.Empty;
            }
        }

        private static MediaHandlerCompleteEnentArgs Run(string Arguments, string OutPath)
        {
            MediaHandlerCompleteEnentArgs Result = new MediaHandlerCompleteEnentArgs { OutPath = OutPath, Message = string.Empty };
            try
            {
                ProcessStartInfo Info = new ProcessStartInfo(FFmpegPath, Arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (Process Process = Process.Start(Info))
                {
                    // ffmpeg writes its log to standard error, which is read to the end before
                    // WaitForExit; waiting first could block once that pipe filled.
                    Result.Message = Process.StandardError.ReadToEnd();
                    Process.WaitForExit();
                    // Success needs both a zero exit code and an output file on disk.
                    Result.Success = Process.ExitCode == 0 && File.Exists(OutPath);
                }
            }
            catch (Exception ex)
            {
                // A failure to start the process, such as ffmpeg not being found, is caught and
                // returned as the message instead of being thrown.
                Result.Message = ex.Message;
                MyException.Record(ex, Arguments);
            }
            return Result;
        }

        private static string Normalize(string Path)
        {
            return (Path ?? string.Empty).Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }
    }
}
