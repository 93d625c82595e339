/*
 * Holds the lines of an AssemblyInfo source file and reads or rewrites single assembly attribute
 * lines by key. Each attribute property calls GetValue or SetValue. Both look for the first line
 * starting exactly with "[assembly: " plus the key name, so indented lines, or ones without the
 * space after the colon, are not found. Setters change the FileContent array in place, and nothing
 * here reads or writes the file at Filename.
 */
using System;
using System.Text.RegularExpressions;

namespace MineTec.UpdateBLL.Model
{
    /// <summary>
    /// 项目信息
    /// 通过读取AssemblyInfo.cs文件内容获取项目信息
    /// </summary>
    public class ProjectInfo
    {
        public ProjectInfo(string[] content, string filename)
        {
            FileContent = content;
            Filename = filename;
        }
        /// <summary>
        /// AssemblyInfo.cs路径
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// 程序集信息
        /// </summary>
        public string AssemblyTitle
        {
            get { return GetValue("AssemblyTitle"); }
            set { SetValue("AssemblyTitle", value); }
        }
        /// <summary>
        /// 程序集版本
        /// </summary>
        public string AssemblyVersion
        {
            get { return GetValue("AssemblyVersion"); }
            set { SetValue("AssemblyVersion", value); }
        }
        /// <summary>
        /// 程序集文件版本
        /// </summary>
        public string AssemblyFileVersion
        {
            get { return GetValue("AssemblyFileVersion"); }
            set { SetValue("AssemblyFileVersion", value); }
        }
        /// <summary>
        /// 程序集开发公司
        /// </summary>
        public string AssemblyCompany
        {
            get { return GetValue("AssemblyCompany"); }
            set { SetValue("AssemblyCompany", value); }
        }
        /// <summary>
        /// 程序集描述
        /// </summary>
        public string AssemblyDescription
        {
            get { return GetValue("AssemblyDescription"); }
            set { SetValue("AssemblyDescription", value); }
        }
        /// <summary>
        /// 程序集版本说明
        /// </summary>
        public string AssemblyCopyright
        {
            get { return GetValue("AssemblyCopyright"); }
            set { SetValue("AssemblyCopyright", value); }
        }
        //文件内容
        public string[] FileContent { get; set; }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns></returns>
        private string GetValue(string key)
        {
            foreach (var item in FileContent)
            {
                if (item.StartsWith("[assembly: " + key))
                {
                    // The greedy pattern captures from the first to the last quote on the line,
                    // e.g. [assembly: AssemblyTitle("Shell")] yields Shell; an empty "" does not
                    // match because .+ needs at least one character.
                    var match = Regex.Match(item, "\"(.+)\"");
                    if (match.Success && match.Groups.Count == 2)
                        return match.Groups[1].Value;
                    else break;
                }
            }
            // Reached when no line has the key, or when the first such line has no quoted value.
            return string.Empty;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        private void SetValue(string key, string value)
        {
            // index ends as the position of the first matching line; with no match it equals the
            // array length.
            var index = 0;
            foreach (var item in FileContent)
            {
                if (item.StartsWith("[assembly: " + key))
                    break;
                else
                    index++;
            }
            try
            {
                // The whole line is replaced, dropping anything else on it, and value is inserted
                // unescaped. With no match, e.g. three lines giving index 3, the out-of-range
                // write throws and is swallowed, so the set does nothing.
                FileContent[index] = string.Format("[assembly: {0}(\"{1}\")]", key, value);
            }
            catch { }
        }
    }
}
