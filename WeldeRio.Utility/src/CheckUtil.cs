/*
 * Static validators that test a string against a fixed regular expression or, for versions, parse
 * and compare System.Version values, returning a bool. The methods are independent and share no
 * state. CheckEMail, CheckUrl, IsOnlyNumber, IsNumber, CheckPhone and CheckVersion wrap their work
 * in try/catch and return false on an exception, the last four passing it to MyException.Record
 * first. IsNumberAndString, CheckStringChinessUn and IsOnlyWord have no handler, so a null
 * argument throws to the caller.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Text.RegularExpressions;
namespace WeldeRio.Utility
{
    public static class CheckUtil
    {
        /// <summary>
        /// 检查邮件地址
        /// </summary>
        /// <param name="EMail">要检查的邮件地址</param>
        /// <returns></returns>
        public static bool CheckEMail(string EMail)
        {
            bool _return = false;
            try
            {
                System.Text.RegularExpressions.Regex objRegex = new System.Text.RegularExpressions.Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
                _return = objRegex.IsMatch(EMail);
            }
            catch {; }
            return _return;
        }

        /// <summary>
        /// 检查URL
        /// </summary>
        /// <param name="Url">要检查的URL</param>
        /// <returns></returns>
        public static bool CheckUrl(string Url)
        {
            bool _return = false;
            try
            {
                System.Text.RegularExpressions.Regex objRegex = new System.Text.RegularExpressions.Regex(@"(http|https):[/\\]{2}(\w+\.)?\w+\.\w{2,4}([/\\][/\\a-z\?#\.0-9%&=]+)?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                _return = objRegex.IsMatch(Url);
            }
            catch {; }
            return _return;
        }

        /// <summary>
        /// 是否为整数 允许正负号
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>bool</returns>
        public static bool IsOnlyNumber(string value)
        {
            bool _return = false;
            try
            {
                // Null or empty input skips the regex and returns false.
                if (!string.IsNullOrEmpty(value))
                {
                    // One optional sign followed by digits only: "+12" and "-7" pass, "1.5" fails.
                    // In .NET, \d also matches non-ASCII decimal digits.
                    Regex r = new Regex(@"^[+-]?\d+$");
                    Match m = r.Match(value);
                    _return = m.Success;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 是否为数字 允许正负号和小数
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>bool</returns>
        public static bool IsNumber(string value)
        {
            bool _return = false;
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Accepts an optional sign and either digits with an optional point and
                    // fraction, or a point followed by digits: "1.", ".5" and "-3.14" pass, while
                    // ".", "+" and "1e5" fail.
                    Regex r = new Regex(@"^[+-]?(\d+[.]?\d*|[.]\d+)$");
                    Match m = r.Match(value);
                    _return = m.Success;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 是否为数字和字母
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>bool</returns>
        public static bool IsNumberAndString(string value)
        {
            // Unanchored, so the string passes if a digit run touches an ASCII letter anywhere:
            // "ab12" and "x1!" are true, "a-1" and "abc" are false. There is no try/catch, so null
            // throws.
            Regex r = new Regex(@"(\d+[a-zA-Z])|([a-zA-Z]\d+)");
            var m = r.Match(value);
            return m.Success;
        }

        /// <summary>
        ///  是否包含中文
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool CheckStringChinessUn(string Value)
        {
            // True when any character falls in U+4E00 to U+9FBB; null throws.
            if (System.Text.RegularExpressions.Regex.IsMatch(Value, @"[\u4e00-\u9fbb]"))
            {
                //字符串中含有汉字
                return true;
            }
            //未含有汉字
            return false;
        }

        /// <summary>
        /// 是否为纯字母
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>bool</returns>
        public static bool IsOnlyWord(string value)
        {
            // ASCII letters only; the + makes an empty string false, and null throws.
            Regex r = new Regex(@"^[a-zA-Z]+$");
            var m = r.Match(value);
            return m.Success;
        }

        /// <summary>
        /// 检查手机号
        /// </summary>
        /// <param name="Phone"></param>
        /// <returns></returns>
        public static bool CheckPhone(string Phone)
        {
            // A null number makes IsMatch throw; the exception is recorded and false is returned.
            bool _return = false;
            try
            {
                //1开头，第二位数在 3，4，5，6，7，8，9 之间 后面9位数字
                _return = System.Text.RegularExpressions.Regex.IsMatch(Phone, @"^1[3-9]\d{9}$");
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }

        /// <summary>
        /// 检查版本号 是否需要更新
        /// </summary>
        /// <param name="CurrentVersion">当前版本号</param>
        /// <param name="NewVersion">新版本号</param>
        /// <returns></returns>
        public static bool CheckVersion(string CurrentVersion, string NewVersion)
        {
            bool _return = false;
            try
            {
                // System.Version needs two to four dot-separated integers; anything else throws,
                // is recorded, and gives false.
                Version Current = new Version(CurrentVersion);//版本号格式1.0.0.0
                Version New = new Version(NewVersion);//版本号格式1.0.0.1
                // Only a strictly greater new version returns true. Components that are not given
                // count as lower than 0, so going from "1.0" to "1.0.0" is true, while equal
                // versions give false.
                if (New > Current)
                {
                    _return = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return _return;
        }
    }
}
