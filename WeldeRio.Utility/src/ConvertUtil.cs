/*
 * Static helpers that turn values from one form into another: strings into split items, enum
 * values, half-width text, currency text, Chinese uppercase amounts, padded strings and pinyin
 * initials; image files into thumbnails, compressed files or watermarked streams; and bitmaps,
 * files and streams into byte arrays, text or other bitmaps. Most members catch their own
 * exceptions, pass them to MyException.Record and return a fallback such as null, an empty string
 * or a blank bitmap, so callers should check the result rather than expect an exception. The image
 * members build on each other: CompressImage loads the file through FilePathToBitmap, scales it
 * through the percent overload of ToThumb, which calls the width/height overload, and then
 * overwrites the file. No state is kept between calls except the per-file lock that CompressImage
 * takes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using WeldeRio.Utility.Model;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Text;

namespace WeldeRio.Utility
{
	/// <summary>
	/// 格式数据转换
	/// </summary>
	public static class ConvertUtil
	{
		/// <summary>
		/// 按分隔符拆分字符串(去掉空项)
		/// </summary>
		public static System.Collections.Generic.IEnumerable<string> ToSplit(this string Value, char Separator)
		{
			// A null input gives an empty sequence, and runs of separators yield no empty items,
			// so "a,,b" split on ',' gives "a" and "b".
			return (Value ?? string.Empty).Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
		}

		#region 枚举值
		/// <summary>
		/// 获取枚举类型值
		/// </summary>
		/// <typeparam name="T">枚举类型</typeparam>
		/// <param name="EnumKey">枚举项--格式：枚举类型.枚举项</param>
		/// <param name="IgnoreCase">忽略大小写</param>
		/// <returns></returns>
		public static T ToEnum<T>(string EnumKey, bool IgnoreCase = true)
		{
			// A name that is not defined gives default(T), the enum's zero value, instead of
			// throwing. A call with only the key binds to the one-argument ToEnum overload further
			// down, not to this one, because C# prefers the candidate that needs no omitted
			// optional argument.
			if (Enum.IsDefined(typeof(T), EnumKey))
			{
				return (T)Enum.Parse(typeof(T), EnumKey, IgnoreCase);
			}
			return default(T);
		}
		#endregion

		#region 转换
		#region 全角转半角DBC
		/// <summary>
		/// 全角转半角
		/// </summary>
		public static string ToDBC(string Value)
		{
			// Works on a copy of the characters, so the input string is unchanged. Characters
			// outside the tested values pass through as they are.
			char[] c = Value.ToCharArray();
			for (int i = 0; i < c.Length; i++)
			{
				// The ideographic space becomes an ordinary space and the ideographic full stop
				// becomes '.'.
				if (c[i] == 12288)
				{
					c[i] = (char)32;
				}
				else if (c[i] == 12290)
				{
					c[i] = (char)46;
				}
				else if ((c[i] > 65280) && (c[i] < 65375))
				{
					// Covers 65281 to 65374, both bounds excluded from the test, and shifts each
					// one down by 65248; for example 'Ａ' (65313) becomes 65313 - 65248 = 65, which
					// is 'A'.
					c[i] = (char)(c[i] - 65248);
				}
			}
			return new string(c);
		}
		#endregion

		#region 数字转换成货币格式
		/// <summary>
		/// 转换成货币格式
		/// </summary>
		/// <param name="NumberValue">金额</param>
		/// <param name="DecimalDigits">货币小数点后的位数</param>
		/// <returns>值</returns>
		public static string ToMoney(string NumberValue, int DecimalDigits)
		{
			string str = string.Empty;
			try
			{
				// The culture is created fresh with user overrides off, so setting
				// CurrencyDecimalDigits below changes only this local copy and not the shared
				// culture data.
				System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("zh-CN", false);
				System.Globalization.NumberFormatInfo df = cultureInfo.NumberFormat;
				df.CurrencyDecimalDigits = DecimalDigits;
				// Formatting zero gives a sample currency string whose first character is the
				// culture's currency symbol; the input is compared against it to detect text that
				// is already formatted.
				string clip = Convert.ToDouble("0").ToString("C", df);
				// Text that already starts with the symbol is returned untouched, so calling this
				// twice does not format twice. An empty NumberValue makes Substring throw, which
				// the catch turns into an empty result.
				if (NumberValue.Substring(0, 1) == clip.Substring(0, 1))
				{
					str = NumberValue;
				}
				else
				{
					// For example "1234.5" with 2 digits becomes the symbol followed by
					// "1,234.50".
					str = Convert.ToDouble(NumberValue).ToString("C", df);
				}
			}
			catch (Exception ex)
			{
				// On any failure the empty string set at the start is returned.
				MyException.Record(ex);
			}
			return str;
		}
		#endregion
		#region 货币数字中的符号转换成数值
		/// <summary>
		/// 货币数字中的符号转换成数值
		/// </summary>
		/// <param name="NumberValue">金额</param>
		/// <param name="DecimalDigits">货币小数点后的位数</param>
		/// <returns>数值</returns>
		public static string ToNumber(string NumberValue, int DecimalDigits)
		{
			string str = string.Empty;
			try
			{
				System.Globalization.CultureInfo enUs = new System.Globalization.CultureInfo("zh-CN", false);
				System.Globalization.NumberFormatInfo df = enUs.NumberFormat;
				df.CurrencyDecimalDigits = DecimalDigits;
				df.NumberDecimalDigits = DecimalDigits;
				// Same symbol detection as ToMoney; this is its reverse, stripping the symbol and
				// reformatting with the number ("N") format.
				string clip = Convert.ToDouble("0").ToString("C", df);
				if (NumberValue.Substring(0, 1) == clip.Substring(0, 1))
				{
					// Drops the first character and parses the rest, so "¥1,234.50" with 2 digits
					// becomes "1,234.50". Text without the symbol is returned as given, and any
					// failure is swallowed and yields the empty string.
					str = Convert.ToDouble(NumberValue.Substring(1, Convert.ToInt32(NumberValue.Length) - 1)).ToString("N", df);
				}
				else
				{
					str = NumberValue;
				}
			}
			catch
			{
			}
			return str;
		}
		#endregion
		#region 小写转大写
		/// <summary>
		/// 将一个保留两位小数，小数位数小于21位的数字转化成大写金额
		/// </summary>
		/// <param name="NumberValue">数字</param>
		/// <returns>大写金额（汉字表示）</returns>
		public static string ToChineseNumber(string NumberValue)
		{
			string rtn = string.Empty;
			try
			{
				double dNumber = 0.00;     //需要转换的数字是实数型//
				if (double.TryParse(NumberValue, out dNumber))
				{
					// In this custom format each '#' is a digit slot and the Chinese unit
					// characters are literals; the integer digits fill the slots nearest the
					// decimal point, the unused leading slots print nothing, and the two
					// fractional slots round to two decimals. For 123.45 the result ends in
					// "1佰2拾3元.4角5分", preceded by the unit literals of the empty slots.
					rtn = dNumber.ToString("#千兆#百兆#拾兆#兆#仟亿#百亿#拾亿#亿#千万#百万#拾万#万#仟#佰#拾#元.#角#分");
				}
				else
				{
					return "输入的不是数字或者过超出范围！";
				}
				// Cuts off the run of unit characters left over from the unused leading slots, so
				// the text starts at the first digit.
				int startPos = rtn.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
				if (startPos >= 0)
				{
					rtn = rtn.Substring(startPos);
				}
				int endPos = rtn.LastIndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
				// Keeps the unit that follows the last digit, which is why the end is endPos + 2.
				// When there are no digits at all, as for 0, the text becomes "0元" and then "零元".
				rtn = endPos >= 0 ? rtn.Substring(0, endPos + 2) : "0元";
				// After the decimal point is removed, each digit is swapped for its Chinese
				// numeral, so "1佰2拾3元4角5分" becomes "壹佰贰拾叁元肆角伍分".
				rtn = rtn.Replace(".", "");
				rtn = rtn.Replace("0", "零");
				rtn = rtn.Replace("1", "壹");
				rtn = rtn.Replace("2", "贰");
				rtn = rtn.Replace("3", "叁");
				rtn = rtn.Replace("4", "肆");
				rtn = rtn.Replace("5", "伍");
				rtn = rtn.Replace("6", "陆");
				rtn = rtn.Replace("7", "柒");
				rtn = rtn.Replace("8", "捌");
				rtn = rtn.Replace("9", "玖");
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return rtn;
		}
		/// <summary>
		/// 将一个保留两位小数，小数位数小于21位的数字转化成大写金额
		/// </summary>
		/// <param name="NumberValue">数字</param>
		/// <returns>大写金额（汉字表示）</returns>
		public static string ToChineseNumber(decimal NumberValue)
		{
			string Value = string.Empty;
			try
			{
				//数量金额大写转换函数
				//传入参数是decimal型数字，返回是大写的中文金额
				string chineseDigits = "零壹贰叁肆伍陆柒捌玖";            //0-9所对应的汉字 
				string digitChars = "0123456789";    //0-9所对应的数字字符
				// Unlike the string overload, this builds the text by hand: every digit is
				// written, zeros included, each followed by the unit of its place.
				string numberText = NumberValue.ToString();           //将数字转换为字符串
				int loca = numberText.IndexOf(".");  //取小数点在字符串中的位置
				string number = null;
				string pointDigit = null;
				string point = null;
				string digitChar = null;
				string numberDigit = null;   //字符串中对应数字
				string chineseDigit = null;   //X位对应的汉字数字
				if (loca != -1)
				{           //如果小数点存在
					char[] c = ".".ToCharArray();
					string[] s = numberText.Split(c);
					number = s[0].ToString();    //分离出整数部分
					// A single fractional digit is padded, so .5 reads as "50"; only the first two
					// fractional digits are read later, so 1.239 gives 贰角叁分 with no rounding.
					point = s[1].ToString().PadRight(2, '0');     //分离出小数部分(人民币的角分)
				}
				else
				{
					number = numberText;
					point = "00";
				}
				// The place units below only go up to 16 integer digits, so longer integer parts
				// return the out-of-range text instead of a partial result.
				if (number.Length > 16)
				{       //如果数字的整数部分超出该函数对数字所能描述的范围(16位)则返回“数值超界”
					Value = "数值超界";
				}
				else
				{
					// The inner loop finds the digit's index in digitChars and appends the Chinese
					// numeral at the same index; every switch case appends the same thing. A
					// character that is not a digit adds no numeral but still gets the unit of its
					// place.
					for (int i = 1; i <= number.Length; i++)
					{         //大写金额的整数部分的转换
						numberDigit = number.Substring(i - 1, 1);
						for (int j = 0; j <= 9; j++)
						{
							digitChar = digitChars.Substring(j, 1);
							chineseDigit = chineseDigits.Substring(j, 1);
							if (numberDigit == digitChar)
							{
								switch (digitChar)
								{
									case "0":
										Value = Value + chineseDigit;
										break;
									case "1":
										Value = Value + chineseDigit;
										break;
									case "2":
										Value = Value + chineseDigit;
										break;
									case "3":
										Value = Value + chineseDigit;
										break;
									case "4":
										Value = Value + chineseDigit;
										break;
									case "5":
										Value = Value + chineseDigit;
										break;
									case "6":
										Value = Value + chineseDigit;
										break;
									case "7":
										Value = Value + chineseDigit;
										break;
									case "8":
										Value = Value + chineseDigit;
										break;
									case "9":
										Value = Value + chineseDigit;
										break;
								}
							}
						}

						// k counts the places from this digit to the end, so the last digit gets
						// 元. For "1203" the output is 壹仟贰佰零拾叁元; k is never 0 here, so 整 is not
						// appended.
						int k = number.Length - i + 1;
						switch (k)
						{         //整数部分位数转换 如角、分、元、拾、百
							case 16:
								Value = Value + "仟万";
								break;
							case 15:
								Value = Value + "佰万";
								break;
							case 14:
								Value = Value + "拾万";
								break;
							case 13:
								Value = Value + "万";
								break;
							case 12:
								Value = Value + "仟";
								break;
							case 11:
								Value = Value + "佰";
								break;
							case 10:
								Value = Value + "拾";
								break;
							case 9:
								Value = Value + "亿";
								break;
							case 8:
								Value = Value + "仟";
								break;
							case 7:
								Value = Value + "佰";
								break;
							case 6:
								Value = Value + "拾";
								break;
							case 5:
								Value = Value + "万";
								break;
							case 4:
								Value = Value + "仟";
								break;
							case 3:
								Value = Value + "佰";
								break;
							case 2:
								Value = Value + "拾";
								break;
							case 1:
								Value = Value + "元";
								break;
							case 0:
								Value = Value + "整";
								break;
						}
					}

					// Always writes exactly two fractional places, so a whole number ends in 零角零分.
					for (int i = 1; i <= 2; i++)
					{ //大写小数部分转换
						pointDigit = point.Substring(i - 1, 1);
						for (int j = 0; j <= 9; j++)
						{
							digitChar = digitChars.Substring(j, 1);
							chineseDigit = chineseDigits.Substring(j, 1);
							if (pointDigit == digitChar)
							{
								switch (digitChar)
								{
									case "0":
										Value = Value + chineseDigit;
										break;
									case "1":
										Value = Value + chineseDigit;
										break;
									case "2":
										Value = Value + chineseDigit;
										break;
									case "3":
										Value = Value + chineseDigit;
										break;
									case "4":
										Value = Value + chineseDigit;
										break;
									case "5":
										Value = Value + chineseDigit;
										break;
									case "6":
										Value = Value + chineseDigit;
										break;
									case "7":
										Value = Value + chineseDigit;
										break;
									case "8":
										Value = Value + chineseDigit;
										break;
									case "9":
										Value = Value + chineseDigit;
										break;
								}
							}
						}

						switch (i)
						{         //小数部分位数转换 如角、分
							case 1:
								Value = Value + "角";
								break;
							case 2:
								Value = Value + "分";
								break;
						}
					}

				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return Value;
		}
		#endregion
		#region 首尾进位补充结尾
		/// <summary>
		/// 进位符赋值开头
		/// </summary>
		/// <param name="Value">要补充的字符</param>
		/// <param name="PositionValue">位置</param>
		/// <param name="Length">字符长度</param>
		/// <returns>赋值完成的字符</returns>
		public static string CoveringPositionStart(string Value, char PositionValue, int Length)
		{
			// Null or empty input starts as one pad character, so the result has at least one
			// character even when Length is 0 or 1.
			string newValue = Value;
			if (string.IsNullOrEmpty(newValue))
			{
				newValue = PositionValue.ToString();
			}
			// Pads on the left until Length is reached, so ("7", '0', 3) gives "007"; a longer
			// value is returned as is, never cut.
			if (Length > 0)
			{
				while (newValue.Length < Length)
				{
					newValue = PositionValue.ToString() + newValue;
				}
			}
			return newValue;
		}
		/// <summary>
		/// 进位符赋值结尾
		/// </summary>
		/// <param name="Value">要补充的字符</param>
		/// <param name="PositionValue">位置</param>
		/// <param name="Length">字符长度</param>
		/// <returns>赋值完成的字符</returns>
		public static string CoveringPositionEnd(string Value, char PositionValue, int Length)
		{
			// Mirror of CoveringPositionStart that pads on the right, so ("7", '0', 3) gives
			// "700".
			string newValue = Value;
			if (string.IsNullOrEmpty(newValue))
			{
				newValue = PositionValue.ToString();
			}
			if (Length > 0)
			{
				while (newValue.Length < Length)
				{
					newValue = newValue + PositionValue.ToString();
				}
			}
			return newValue;
		}
		#endregion

		#region 汉字转拼音
		/// <summary>
		/// 汉字转拼音
		/// </summary>
		/// <param name="chinese">汉字</param>
		/// <returns>字串</returns>
		public static string ToPinYin(string chinese, bool Caps)
		{
			// Maps each character on its own, so the result has the same length as the input. A
			// null input throws.
			char[] letters = new char[chinese.Length];
			for (int i = 0; i < chinese.Length; i++)
			{
				letters[i] = CharToPinYin(chinese[i], Caps);
			}
			return new string(letters);
		}

		/// <summary>
		/// 汉字首字母，大写参数true大写，false小写
		/// </summary>
		/// <param name="chinese">汉字</param>
		/// <returns>获得第一个汉字拼音首字母，如果不是汉字，将原值返回</returns>
		private static char CharToPinYin(char chinese, bool Caps)
		{
			// Whitespace is returned directly, which also keeps the Trim below from ever producing
			// an empty string.
			if (char.IsWhiteSpace(chinese))
			{
				return chinese;
			}
			chinese = Convert.ToChar(chinese.ToString().Trim());
			if (!string.IsNullOrEmpty(chinese.ToString()))
			{
				Encoding ascii = Encoding.GetEncoding("GB2312");//默认是GB2312 
				Encoding native = Encoding.Unicode; ;
				// The character is re-encoded from UTF-16 into GB2312. A character that becomes
				// one byte yields a code of that byte shifted left by 8, which lies below every
				// range tested, so it is returned unchanged.
				byte[] nativeBytes = native.GetBytes(new char[] { chinese });
				byte[] asciiBytes = Encoding.Convert(native, ascii, nativeBytes);
				try
				{
					// The two GB2312 bytes are joined into one 16-bit code, high byte first, for
					// the range tests below.
					int asciicode = asciiBytes[0] << 8;
					if (asciiBytes.Length > 1)
					{
						asciicode = asciicode + asciiBytes[1];
					}
					if (Caps)
					{
						// The ranges are tested in order, and the first one that holds the code
						// returns its letter. The lowercase branch uses the same ranges.
						if (In(0xB0A1, 0xB0C4, asciicode))
							return 'A';
						if (In(0xB0C5, 0xB2C0, asciicode))
							return 'B';
						if (In(0xB2C1, 0xB4ED, asciicode))
							return 'C';
						if (In(0xB4EE, 0xB6E9, asciicode))
							return 'D';
						if (In(0xB6EA, 0xB7A1, asciicode))
							return 'E';
						if (In(0xB7A2, 0xB8c0, asciicode))
							return 'F';
						if (In(0xB8c1, 0xB9FD, asciicode))
							return 'G';
						if (In(0xB9FE, 0xBBF6, asciicode))
							return 'H';
						if (In(0xBBF7, 0xBFA5, asciicode))
							return 'J';
						if (In(0xBFA6, 0xC0AB, asciicode))
							return 'K';
						if (In(0xC0AC, 0xC2E7, asciicode))
							return 'L';
						if (In(0xC2E8, 0xC4c2, asciicode))
							return 'M';
						if (In(0xC4c3, 0xC5B5, asciicode))
							return 'N';
						if (In(0xC5B6, 0xC5BD, asciicode))
							return 'O';
						if (In(0xC5BE, 0xC6D9, asciicode))
							return 'P';
						if (In(0xC6DA, 0xC8BA, asciicode))
							return 'Q';
						if (In(0xC8BB, 0xC8F5, asciicode))
							return 'R';
						if (In(0xC8F6, 0xCBF9, asciicode))
							return 'S';
						if (In(0xCBFA, 0xCDD9, asciicode))
							return 'T';
						if (In(0xCDDA, 0xCEF3, asciicode))
							return 'W';
						if (In(0xCEF4, 0xD1B8, asciicode))
							return 'X';
						if (In(0xD1B9, 0xD4D0, asciicode))
							return 'Y';
						if (In(0xD4D1, 0xD7F9, asciicode))
							return 'Z';
					}
					else
					{
						if (In(0xB0A1, 0xB0C4, asciicode))
							return 'a';
						if (In(0xB0C5, 0xB2C0, asciicode))
							return 'b';
						if (In(0xB2C1, 0xB4ED, asciicode))
							return 'c';
						if (In(0xB4EE, 0xB6E9, asciicode))
							return 'd';
						if (In(0xB6EA, 0xB7A1, asciicode))
							return 'e';
						if (In(0xB7A2, 0xB8c0, asciicode))
							return 'f';
						if (In(0xB8c1, 0xB9FD, asciicode))
							return 'g';
						if (In(0xB9FE, 0xBBF6, asciicode))
							return 'h';
						if (In(0xBBF7, 0xBFA5, asciicode))
							return 'j';
						if (In(0xBFA6, 0xC0AB, asciicode))
							return 'k';
						if (In(0xC0AC, 0xC2E7, asciicode))
							return 'l';
						if (In(0xC2E8, 0xC4c2, asciicode))
							return 'm';
						if (In(0xC4c3, 0xC5B5, asciicode))
							return 'n';
						if (In(0xC5B6, 0xC5BD, asciicode))
							return 'o';
						if (In(0xC5BE, 0xC6D9, asciicode))
							return 'p';
						if (In(0xC6DA, 0xC8BA, asciicode))
							return 'q';
						if (In(0xC8BB, 0xC8F5, asciicode))
							return 'r';
						if (In(0xC8F6, 0xCBF9, asciicode))
							return 's';
						if (In(0xCBFA, 0xCDD9, asciicode))
							return 't';
						if (In(0xCDDA, 0xCEF3, asciicode))
							return 'w';
						if (In(0xCEF4, 0xD1B8, asciicode))
							return 'x';
						if (In(0xD1B9, 0xD4D0, asciicode))
							return 'y';
						if (In(0xD4D1, 0xD7F9, asciicode))
							return 'z';
					}
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
					return chinese;
				}
			}
			// Codes that fall in no range are returned as the original character.
			return chinese;
		}

		/// <summary>
		/// 指定GB2312编码是否在指定范围
		/// </summary>
		/// <param name="lp"></param>
		/// <param name="hp"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private static bool In(int lp, int hp, int value)
		{
			return value <= hp && value >= lp;
		}
		#endregion
		#endregion

		#region 图片缩略图格式转换
		#region 取得缩略图路径
		/// <summary>
		/// 缩略图路径
		/// </summary>
		/// <param name="ImagePath">图片路径</param>
		/// <param name="ThumbnailWidth">缩略图宽</param>
		/// <param name="ThumbnailHeight">缩略图高</param>
		/// <param name="ThumbnailPath">保存点路径为空时保存到图片目录下子目录</param>
		/// <returns>是否生成图片</returns>
		public static Image ToThumbnail(string ImagePath, int ThumbnailWidth, int ThumbnailHeight, ref string ThumbnailPath)
		{
			Image image = null;
			try
			{
				// With no target path given, the thumbnail goes beside the source with "_Thumb"
				// added to the name; for example "C:\img\a.jpg" gives "C:\img\a_Thumb.jpg". The
				// chosen path is passed back through the ref parameter.
				if (string.IsNullOrEmpty(ThumbnailPath))
				{
					ThumbnailPath = Path.GetDirectoryName(ImagePath);
					ThumbnailPath = ThumbnailPath + @"\" + Path.GetFileNameWithoutExtension(ImagePath) + "_Thumb" + Path.GetExtension(ImagePath);
				}
				// An existing thumbnail file is loaded instead of being rebuilt, so a size change
				// has no effect until that file is removed. The caller owns the returned image and
				// should dispose it.
				if (!File.Exists(ThumbnailPath))
				{
					image = ToThumbnail(ImagePath, ThumbnailWidth, ThumbnailHeight);
					if (image != null)
					{
						image.Save(ThumbnailPath);
					}
				}
				else
				{
					image = Image.FromFile(ThumbnailPath);
				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return image;
		}
		#endregion
		#region 生成图片
		/// <summary>
		/// 缩略图
		/// </summary>
		/// <param name="ImagePath">图片路径</param>
		/// <param name="ThumbnailWidth">缩略图宽</param>
		/// <param name="ThumbnailHeight">缩略图高</param>
		/// <returns>是否生成图片</returns>
		public static Image ToThumbnail(string ImagePath, int ThumbnailWidth, int ThumbnailHeight)
		{
			Image image = null;
			if (File.Exists(ImagePath))
			{
				try
				{
					Image Img = Image.FromFile(ImagePath);           
					//原始图片宽高    

					int iTrueWidth = ThumbnailWidth;  //缩略图宽     
					int iTrueHeight = ThumbnailHeight;//缩略图高 

					int x = 0;
					int y = 0;
					int w = Img.Width;
					int h = Img.Height;
					// A zero width or height means half the source size with no cropping; the
					// source rectangle then stays the whole image.
					if (ThumbnailWidth == 0 || ThumbnailHeight == 0)
					{
						iTrueWidth = Img.Width / 2;  //缩略图宽     
						iTrueHeight = Img.Height / 2;//缩略图高
					}
					else if ((Double)Img.Width / (Double)Img.Height > (Double)iTrueWidth / (Double)iTrueHeight)
					{
						h = Img.Height;
						// A source wider than the target ratio is cropped to a centred strip of
						// full height. For 400x200 into 100x100: w = 200 * 100 / 100 = 200 and x =
						// (400 - 200) / 2 = 100.
						w = Img.Height * iTrueWidth / iTrueHeight;
						y = 0;
						x = (Img.Width - w) / 2;
					}
					else
					{
						w = Img.Width;
						h = Img.Width * ThumbnailHeight / iTrueWidth;
						x = 0;
						y = (Img.Height - h) / 2;
					}

					// The cropped rectangle is drawn scaled onto a new canvas of the target size.
					// Null is returned when the file is missing or loading fails.
					image = new Bitmap(iTrueWidth, iTrueHeight);
					Graphics g = Graphics.FromImage(image);
					g.InterpolationMode = InterpolationMode.High;//插值算法的质量
					g.SmoothingMode = SmoothingMode.HighQuality;//平滑处理
					g.Clear(Color.Transparent);
					g.DrawImage(Img, new Rectangle(0, 0, iTrueWidth, iTrueHeight), new Rectangle(x, y, w, h), GraphicsUnit.Pixel);
					Img.Dispose();
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
			}
			return image;
		}
		/// <summary>
		/// 生成图片
		/// </summary>
		/// <param name="ImgBitmap">图片路径</param>
		/// <param name="ImgWidth">缩略图宽</param>
		/// <param name="ImgHeight">缩略图高</param>
		/// <returns>是否生成图片</returns>
		public static System.Drawing.Bitmap ToThumb(System.Drawing.Bitmap ImgBitmap, int ImgWidth, int ImgHeight)
		{
			// Starting from a 1x1 bitmap means the method never returns null; if a later step
			// throws, the bitmap built so far is returned.
			System.Drawing.Bitmap ImgStream = new System.Drawing.Bitmap(1, 1);
			try
			{
				//原始图片宽高    
				
				int iTrueWidth = ImgWidth;  //图片宽     
				int iTrueHeight = ImgHeight;//图片高 
				int x = 0;
				int y = 0;
				int w = ImgBitmap.Width;
				int h = ImgBitmap.Height;
				// Here the halved size still runs through the ratio test below. Unlike
				// ToThumbnail, the halved width and height can round differently, so a thin crop
				// can remain.
				if (ImgWidth == 0 || ImgHeight == 0)
				{
					iTrueWidth = ImgBitmap.Width / 2;  //图片宽     
					iTrueHeight = ImgBitmap.Height / 2;//图片高
				}
				if ((Double)ImgBitmap.Width / (Double)ImgBitmap.Height > (Double)iTrueWidth / (Double)iTrueHeight)
				{
					h = ImgBitmap.Height;
					w = ImgBitmap.Height * iTrueWidth / iTrueHeight;
					y = 0;
					x = (ImgBitmap.Width - w) / 2;
				}
				else
				{
					w = ImgBitmap.Width;
					h = ImgBitmap.Width * iTrueHeight / iTrueWidth;
					x = 0;
					y = (ImgBitmap.Height - h) / 2;
				}
				//定义画布     
				ImgStream = new Bitmap(iTrueWidth, iTrueHeight, ImgBitmap.PixelFormat);
				// The new bitmap gets half the source's horizontal and vertical resolution; the
				// values are raised to 1 only when both are below 1.
				float vh = ImgBitmap.HorizontalResolution / 2;
				float hv = ImgBitmap.VerticalResolution / 2;
				if (vh < 1 && hv < 1)
				{
					vh = 1;
					hv = 1;
				}
				ImgStream.SetResolution(vh, hv);//设置图片水平和垂直分辨率     
				
			

				// The canvas keeps the source's pixel format, and the same centred crop as in
				// ToThumbnail is drawn into it.
				using (Graphics g = Graphics.FromImage(ImgStream))
				{
					g.InterpolationMode = InterpolationMode.Default;//插值算法的质量
					g.Clear(Color.Transparent);
					g.DrawImage(ImgBitmap, new Rectangle(0, 0, iTrueWidth, iTrueHeight), new Rectangle(x, y, w, h), GraphicsUnit.Pixel);
				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return ImgStream;
		}
		/// <summary>
		/// 图片按比例缩放
		/// </summary>
		/// <param name="ImgBitmap">图片</param>
		/// <param name="Percent">缩放</param>
		/// <returns>需要位置</returns>
		public static System.Drawing.Bitmap ToThumb(System.Drawing.Bitmap ImgBitmap, Double Percent)
		{
			System.Drawing.Bitmap ImgStream = null;
			try
			{
				if (ImgBitmap != null)
				{
					ImgStream = ImgBitmap;
					int Width = ImgBitmap.Width;
					int Height = ImgBitmap.Height;
					// A negative percent is treated as its absolute value. A percent of 0 or 1
					// keeps the original size, yet the image is still redrawn into a new bitmap.
					if (Percent < 0)
					{
						Percent = Math.Abs(Percent);
					}
					// For example 0.5 on an 800x600 bitmap gives 400x300.
					if (Percent != 1 && Percent > 0)
					{
						Height = int.Parse((Math.Round(ImgBitmap.Height * Percent)).ToString());
						Width = int.Parse((Math.Round(ImgBitmap.Width * Percent)).ToString());
					}
					// A null bitmap returns null; ImgBitmap is not disposed here and stays owned
					// by the caller.
					ImgStream = ToThumb(ImgBitmap, Width, Height);
				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return ImgStream;
		}
		#endregion
		#region 进行图片压缩处理=是否压缩
		/// <summary>
		/// 进行图片压缩处理=是否压缩
		/// </summary>
		/// <param name="ImagePath">图片路径</param>
		/// <param name="ImageSize">压缩KB</param>
		/// <returns>是否压缩</returns>
		public static bool CompressImage(string ImagePath, Double ImageSize = 1)
		{
			bool rz = false;
			if (File.Exists(ImagePath))
			{
				if (FileHelper.GetFileType(ImagePath) == MediaFileTypeOption.Image)
				{
					// The lock label includes the path, so compressions of different files do not
					// block each other, while two calls on the same file run one after the other.
					string LockLabel = "CompressImg" + ImagePath;//线程锁定标记
					try
					{
						LockManage.LockFlagEnter(LockLabel);//线程锁定
						// The returned FileSize is compared with ImageSize in the same unit; only
						// a file larger than the limit is touched, and rz stays false otherwise.
						Double FileSize = ConvertEntity.LenghtExtend.ToMB(FileHelper.GetFileLength(ImagePath));
						if (FileSize > ImageSize)
						{
							// The size ratio is used as a linear scale for both sides. For
							// ImageSize 1 and FileSize 4 the factor is 0.25, and it is never below
							// 0.1.
							Double newPercent = ImageSize / FileSize;
							if (newPercent < 0.1)
							{
								newPercent = 0.1;
							}
							System.Drawing.Bitmap srcBitmap = ConvertUtil.FilePathToBitmap(ImagePath);
							// The scaled image overwrites the source file in its original format.
							// FilePathToBitmap reads the file into memory first, so the file is
							// not held open when it is written back.
							ToThumb(srcBitmap, newPercent).Save(ImagePath, srcBitmap.RawFormat);
							rz = true;
						}
					}
					catch (Exception ex)
					{
						MyException.Record(ex);
					}
					finally
					{
						// The finally block releases the per-file lock even when loading or saving
						// throws.
						LockManage.LockFlagExit(LockLabel);//解除线程锁定
					}
				}
			}
			return rz;
		}
		#endregion
		#region 水印效果测试
		/// <summary>
		/// 水印效果测试
		/// </summary>
		/// <param name="ImgFilePath">图片文件路径</param>
		/// <param name="Text">水印内容</param>
		/// <param name="LogoImgFilePath">LOGO文件路径</param>
		/// <returns>图片连接流</returns>
		public static MemoryStream ImageWaterMarkTest(string ImgFilePath, string Text, string LogoImgFilePath = "")
		{
			MemoryStream MStream = new MemoryStream();
			if (File.Exists(ImgFilePath))
			{
				Image Img = null;
				Image LogoImg = null;
				try
				{
					Img = Image.FromFile(ImgFilePath);

					// ImageWatermarkUtil receives the text and, when the logo file exists, the
					// logo image; the result of Attach is saved as JPEG into the stream.
					WeldeRio.Utility.Util.ImageWatermarkUtil watermarkUtil = new WeldeRio.Utility.Util.ImageWatermarkUtil();
					watermarkUtil.Text = Text;
					if (!string.IsNullOrEmpty(LogoImgFilePath))
					{
						if (File.Exists(LogoImgFilePath))
						{
							LogoImg = Image.FromFile(LogoImgFilePath);
							watermarkUtil.Logo = LogoImg;
						}
					}

					// Saving happens before the finally block disposes the source and logo images,
					// which Attach relies on. The stream is left positioned at its end, so a
					// reader must reset Position first.
					watermarkUtil.Attach(Img).Save(MStream, ImageFormat.Jpeg);
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
				finally
				{
					// A missing file or a failure returns the empty stream created at the start.
					if (Img != null) Img.Dispose();
					if (LogoImg != null) LogoImg.Dispose();
				}
			}
			return MStream;
		}
		#endregion
		#endregion

		#region 结构体数据转换
		/// <summary>
		/// 将任意类型枚举化
		/// </summary>
		/// <typeparam name="T">枚举类</typeparam>
		/// <param name="per">值</param>
		/// <returns>枚举目标</returns>
		public static T ToEnum<T>(string per)
		{
			// The match is case-sensitive, and a name that is not defined throws instead of
			// returning a default.
			return (T)Enum.Parse(typeof(T), per, false);
		}
		/// <summary>
		/// 将任意类型枚举化
		/// </summary>
		/// <typeparam name="T">枚举类</typeparam>
		/// <param name="per">值</param>
		/// <returns>枚举目标</returns>
		public static T ToEnum<T>(int per)
		{
			// Enum.Parse accepts any numeric string, so a number with no named member still
			// converts to that numeric value of T.
			return (T)Enum.Parse(typeof(T), per.ToString());
		}
		/// <summary>
		/// 将任意类型枚举化
		/// </summary>
		/// <typeparam name="T">枚举类</typeparam>
		/// <param name="per">值</param>
		/// <returns>枚举目标</returns>
		public static T ToEnum<T>(long per)
		{
			return (T)Enum.Parse(typeof(T), per.ToString());
		}
		#endregion

		#region Bytes结构数据转换
		/// <summary>
		/// 位图转字节数组
		/// </summary>
		/// <param name="Bitmap"></param>
		/// <param name="ImgType"></param>
		/// <returns>字节码</returns>
		public static byte[] BitmapToBytes(System.Drawing.Bitmap Bitmap, System.Drawing.Imaging.ImageFormat ImgType)
		{
			byte[] byRZValue = null;
			if (Bitmap != null)
			{
				try
				{
					// A null bitmap or a failed save returns null rather than an empty array.
					using (MemoryStream ms = new MemoryStream())
					{
						Bitmap.Save(ms, ImgType); //把BitMap保存到ms中
						byRZValue = ms.ToArray();
					}
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
			}
			return byRZValue;
		}
		/// <summary>
		/// 字节数组转位图
		/// </summary>
		/// <param name="Bytes"></param>
		/// <returns>Bitmap</returns>
		public static Bitmap BytesToBitmap(byte[] Bytes)
		{
			System.Drawing.Bitmap bitmap = null;
			if (Bytes != null && Bytes.Length > 0)
			{
				try
				{
					using (MemoryStream ms = new MemoryStream(Bytes))
					{
						// The decoded image is copied into a new Bitmap so the result does not
						// depend on the memory stream that the using block closes.
						bitmap = new Bitmap(Image.FromStream(ms));
					}
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
			}
			return bitmap;
		}
		#endregion

		#region 水印效果
		/// <summary>
		/// 图片路径转换成位图
		/// </summary>
		/// <param name="FilePath">资源路径</param>
		/// <returns>位图</returns>
		public static System.Drawing.Bitmap FilePathToBitmap(string FilePath)
		{
			System.Drawing.Bitmap ImgBitmap = null;
			if (File.Exists(FilePath))
			{
				try
				{
					// FileShare.Read lets other readers keep the file open while it is copied. The
					// file stream is closed once the copy is done, so only the memory stream stays
					// behind.
					using (System.IO.FileStream stream = new FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
					{
						if (stream.Length > 0)
						{
							// An empty file gives null.
							MemoryStream ms = new MemoryStream();//位图依赖该内存流，不能关闭
							stream.CopyTo(ms);
							ImgBitmap = new System.Drawing.Bitmap(ms);
						}
					}
				}
				catch (Exception ex) 
				{
					//文件使用，不能打开问题-可能
					System.GC.Collect();
					MyException.Record(ex);
				}
			}
			return ImgBitmap;
		}
		/// <summary>
		/// 文件路径转字节数组
		/// </summary>
		/// <param name="FilePath">文件路径</param>
		/// <returns>字节数组</returns>
		public static byte[] FilePathToBytes(string FilePath)
		{
			byte[] byRZValue = null;
			if (File.Exists(FilePath))
			{
				try
				{
					using (System.IO.FileStream fileStream = new FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
					{
						if (fileStream.Length > 0)
						{
							byRZValue = new byte[fileStream.Length];
							// A single Read fills the array, and the length is cast to int. An
							// empty file returns null, not an empty array.
							fileStream.Read(byRZValue, 0, (int)fileStream.Length);
						}
					}
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
			}
			return byRZValue;
		}
		#endregion

		#region 颜色
		/// <summary>
		/// 将指定的颜色转换成对比明显的颜色
		/// </summary>
		/// <param name="FromColor">Color值</param>
		/// <returns>需要颜色</returns>
		public static Color ContrastColor(Color FromColor)
		{
			Color rz = Color.White;
			try
			{
				// Each colour channel is inverted while alpha is kept; for example (10, 200, 255)
				// becomes (245, 55, 0).
				rz = Color.FromArgb(FromColor.A, 255 - FromColor.R, 255 - FromColor.G, 255 - FromColor.B);
			}
			catch (Exception ex)
			{
				MyException.Record(ex);
			}
			return rz;
		}
		#endregion

		#region 文件流转换

		/// <summary>
		/// 文件流转文本
		/// </summary>
		/// <param name="Value">文件流</param>
		/// <returns>文本值</returns>
		public static string StreamToString(Stream Value)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				if (Value != null)
				{
					// The stream is rewound first, so it must support seeking. Disposing the
					// reader also closes the stream that was passed in.
					Value.Position = 0;
					using (StreamReader reader = new StreamReader(Value))
					{
						// The lines are joined with Environment.NewLine between them and no
						// trailing newline, so "a\r\nb\n" comes back as "a" and "b" on two lines
						// with no final break. A null stream gives an empty string.
						String OutputString = reader.ReadLine();
						while (OutputString != null)
						{
							sb.Append(OutputString);
							OutputString = reader.ReadLine();
							// The break is added only when another line follows, which keeps a
							// trailing newline off the result.
							if (OutputString != null) sb.AppendLine();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex, "StreamToString");
			}
			return sb.ToString();
		}

		/// <summary>
		/// 文件流转字节数组
		/// </summary>
		/// <param name="Value">文件流</param>
		/// <returns>字节</returns>
		public static byte[] StreamToByte(Stream Value)
		{
			byte[] sb = null;
			try
			{
				if (Value != null)
				{
					// The stream must report its Length, and one Read call fills the array. A null
					// stream returns null.
					sb = new byte[Value.Length];
					Value.Position = 0;
					Value.Read(sb, 0, sb.Length);
				}
			}
			catch (Exception ex)
			{
				MyException.Record(ex, "StreamToByte");
			}
			return sb;
		}

		#endregion

		#region 字符和字符数组转换

		/// <summary>
		/// 字符串转字节数组
		/// </summary>
		/// <param name="Value">需要转换的字符串</param>
		/// <returns>字节数组</returns>
		public static byte[] StringToByte(string Value)
		{
			try
			{
				// ASCII turns every non-ASCII character into '?' (0x3F). A null value throws, and
				// the catch turns that into a null result.
				return System.Text.Encoding.ASCII.GetBytes(Value);
			}
			catch (Exception ex) 
			{
				MyException.Record(ex);
			}
			return null;
		}

		/// <summary>
		/// 字节数组转字符串
		/// </summary>
		/// <param name="Value">需要转换的字节数组</param>
		/// <returns>字符串</returns>
		public static string ByteToString(byte[] Value)
		{
			try
			{
				// Bytes above 0x7F decode as '?'. A null array yields an empty string.
				return System.Text.Encoding.ASCII.GetString(Value);
			}
			catch (Exception ex) 
			{
				MyException.Record(ex);
			}
			return "";
		}

		/// <summary>
		/// 判断字符串的编码
		/// </summary>
		/// <param name="Value">文本流</param>
		/// <returns>判断出的编码，无法判断时为默认编码</returns>
		public static Encoding GetStringEncoding(string Value)
		{
			byte[] s = ConvertUtil.StringToByte(Value);
			// Value must not be null: StringToByte would return null and s.Length would throw
			// here, outside any catch. The first two bytes are compared with the byte-order-mark
			// pairs of UTF-8 and both UTF-16 orders.
			if (s.Length > 1 && s[0] >= 0xEF)
			{
				if (s[0] == 0xEF && s[1] == 0xBB)
				{
					return Encoding.UTF8;
				}
				else if (s[0] == 0xFE && s[1] == 0xFF)
				{
					return Encoding.BigEndianUnicode;
				}
				else if (s[0] == 0xFF && s[1] == 0xFE)
				{
					return Encoding.Unicode;
				}
				// Any other pair, or a string shorter than two characters, falls back to
				// Encoding.Default.
				return Encoding.Default;
			}
			else
			{
				return Encoding.Default;
			}
		}
		#endregion
	}
}
