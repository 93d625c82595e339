/*
 * Holds the counters, display name, avatar URL, score and rank of one user, or the summed totals;
 * HomeInfoManager fills it.
 */
using System;

namespace MineTec.HomeInfoBLL.Model
{
	public class UserDataModel
	{
		public string UserID { get; set; }

		public int ContactCount { get; set; }

		public int SessionCount { get; set; }

		public int ValidCount { get; set; }

		public int MissedCount { get; set; }//未接数

		public int PhoneCount { get; set; }

		public int PhonePercent { get; set; }

		public int UserCloseCount { get; set; }//用户主动结束数


		public int FirstCount { get; set; }

		public string UserName { get; set; }

		public string HeaderUrl { get; set; }

		/// <summary>
		/// Average response time per response, or -1 when the user had no responses.
		/// </summary>
		public int RespandTime { get; set; }

		public int Score { get; set; }

		/// <summary>
		/// 以分数来排名的名次，这个排名排序以用户次数LL服务次数为优先
		/// </summary>
		public int Range { get; set; }
	}
}
