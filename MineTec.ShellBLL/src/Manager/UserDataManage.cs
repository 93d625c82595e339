/*
 * Sends user account requests to the web API: each method builds its endpoint from
 * ShellBllGlobal.WebDomin, wraps the access token and a URL-encoded payload in a
 * RequestParamModel, and posts it. A call succeeds only when the transport status is true and the
 * result code is Ok. Any exception is recorded and swallowed, so callers see only the default
 * result.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using Newtonsoft.Json;

namespace MineTec.ShellBLL.Manager
{
	public class UserDataManage
	{
		public static bool SetPassword(string Password)
		{
			bool result = false;
			try
			{
				string requestUriString = FileHelper.UrlCombine(ShellBllGlobal.WebDomin, "/API/UserDataAPI/SetPassword");
				// The password is AES-encrypted by the utility helper before the whole model is
				// URL-encoded.
				string content = new RequestParamModel
				{
					Token = ShellBllGlobal.GetAccessToken(),
					Content = global::WeldeRio.Utility.SecretKeyCoding.AES.Encrypt(Password)
				}.ToEncode(CodingTypeOption.UrlCoding);
				HttpRequestResultParam requestResultParam = HttpHelper.Post(requestUriString, content, 0);
				if (requestResultParam.Status && requestResultParam.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
				{
					result = true;
				}
			}
			catch (Exception e)
			{
				MyException.Record(e);
			}
			return result;
		}

		public static PagingResult GetUserLogRecord(int Year, PagingParam PagParam)
		{
			PagingResult pagingResult = new PagingResult();
			try
			{
				string requestUriString = FileHelper.UrlCombine(ShellBllGlobal.WebDomin, "/API/UserDataAPI/GetUserLogRecord");
				string content = new RequestParamModel
				{
					Token = ShellBllGlobal.GetAccessToken(),
					Content = PagParam.ToEncode(CodingTypeOption.UrlCoding)
				}.ToEncode(CodingTypeOption.UrlCoding);
				HttpRequestResultParam requestResultParam = HttpHelper.Post(requestUriString, content, 0);
				if (requestResultParam.Status && requestResultParam.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
				{
					// On failure the empty PagingResult created above is returned rather than
					// null.
					pagingResult.ToDecode(requestResultParam.ResultParam.Result, CodingTypeOption.UrlCoding);
				}
			}
			catch (Exception e)
			{
				MyException.Record(e);
			}
			return pagingResult;
		}
	}
}
