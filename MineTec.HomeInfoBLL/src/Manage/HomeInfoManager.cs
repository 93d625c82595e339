/*
 * Merges per-user session statistics that arrive with each company pack into one list of one
 * record per user, ranks it by ended receptions, and raises UserDataChanged with the totals, the
 * top three and the current user's record. The handler runs under lockflag, and it builds those
 * three results through GetTotal, GetTop3 and GetMine, which read the lists that the handler has
 * just refreshed. GetYesterdayData works on its own: it posts a request to the report service,
 * ranks the users by a computed score, and caches the result for the current calendar day.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.HomeInfoBLL.Model;
using WeldeRio.Utility.ConvertEntity;
using MineTec.ReportModel.FilterParam;
using WeldeRio.Utility.Model;
using System.Data;
using MineTec.CompanyModel;

namespace MineTec.HomeInfoBLL.Manage
{
	public class HomeInfoManager
	{
		/// <summary>
		/// Shared instance, built on the first CreateInstance call; building it subscribes to
		/// company packs.
		/// </summary>
		private static HomeInfoManager _instance;
		public event EventHandler<UserDataChangeEventargs> UserDataChanged;

		/// <summary>
		/// Holds either a three-item copy from AllUserList or the AllUserList object itself when
		/// there are three users or fewer.
		/// </summary>
		private List<UserSessionStatisticsRecord> _top3List = new List<UserSessionStatisticsRecord>();
		private List<UserSessionStatisticsRecord> AllUserList = new List<UserSessionStatisticsRecord>();
		private UserDataModel _modelTotal = new UserDataModel();
		private UserDataChangeEventargs _yesterdayData;
		private DateTime _yesterdayDataDate;

		object lockflag = new object();
		private HomeInfoManager()
		{
			ShellBllGlobal.GotCompanyPack += new ShellBllGlobal.GotCompanyPackEventHandler(ShellBllGlobal_GotCompanyPack);
		}

		public static HomeInfoManager CreateInstance()
		{
			if (_instance == null)
			{
				_instance = new HomeInfoManager();
			}
			return _instance;
		}

		private void ShellBllGlobal_GotCompanyPack(object sender, CompanyPackEventArgs e)
		{
			lock (lockflag)
			{
				try
				{
                    _modelTotal.ContactCount = e.CompanyPackeModel.GuestTotal;//这里更新的是GuestCount

					// A new record replaces any stored one with the same UserID, so the latest
					// pack wins and each user appears once.
					foreach (var item in e.CompanyPackeModel.UserSessionStatistics)
					{
						if(AllUserList.Exists(n=>n.UserID==item.UserID))
						{
							AllUserList.RemoveAll(n=>n.UserID==item.UserID);
						}
						AllUserList.Add(item);
					}
					// Sorts by EndReceptionCount in descending order; ties compare equal, and
					// List.Sort is unstable, so tied users may swap places between packs.
					AllUserList.Sort(delegate(UserSessionStatisticsRecord x, UserSessionStatisticsRecord y)
					{
						if (x.EndReceptionCount != y.EndReceptionCount)
							return x.EndReceptionCount < y.EndReceptionCount ? 1 : -1;
						return 0;
					});
					// With 5 users, GetRange copies positions 0 to 2; with 2 users, _top3List
					// shares the list object itself.
					if (AllUserList.Count > 3)
					{
						_top3List = AllUserList.GetRange(0, 3);
					}
					else
					{
						_top3List = AllUserList;
					}

					// All three getters run inside the lock, so they read the lists this handler
					// has just updated.
					UserDataChangeEventargs args = new UserDataChangeEventargs() { TotalRecord = GetTotal(), Top3List = GetTop3(),MyRecord=GetMine() };

					// Handlers run inside the lock and the try block, so their exceptions are
					// recorded here instead of reaching the event source.
					if (UserDataChanged != null)
					{
						UserDataChanged(this, args);
					}
				}
				catch (Exception ex)
				{
					MyException.Record(ex);
				}
			}
		}


		public List<UserDataModel> GetTop3()
		{
            List<UserDataModel> modelList = new List<UserDataModel>();
			foreach (var item in _top3List)
			{
				UserDataModel model = new UserDataModel();
				model.UserID = item.UserID;

                // Contact count is guests plus first contacts; for example, 4 guests and 2 first
                // contacts give 6.
                model.ContactCount = item.TotalGuestCount  + item.TotalFirstCount;
				model.SessionCount = item.EndReceptionCount;
				model.ValidCount = item.EfficaciousCount;
				model.PhoneCount = item.PhoneCount;

				model.MissedCount = item.MissCount;
				
				model.FirstCount = item.TotalFirstCount;
				// Users missing from the shell's user list get a placeholder name and a null
				// avatar.
				if (ShellBllGlobal.AllUserList.Find(n=>n.UserID==item.UserID)!=null)
				{
					model.UserName = ShellBllGlobal.AllUserList.Find(n => n.UserID == item.UserID).UserName;
					model.HeaderUrl = ShellBllGlobal.AllUserList.Find(n => n.UserID == item.UserID).HeadImgUrl;
				}
				else
				{
					model.UserName = "未知客服";
					model.HeaderUrl = null;
				}
				modelList.Add(model);
			}
			return modelList;
		}

		/// <summary>
		/// Rebuilds _modelTotal from scratch by summing every stored user, so repeated calls do not
		/// double count; MissedCount is left at zero.
		/// </summary>
		public UserDataModel GetTotal()
		{
			_modelTotal = new UserDataModel();
			foreach (var item in AllUserList)
			{
                _modelTotal.ContactCount += item.TotalGuestCount + item.TotalFirstCount;
				_modelTotal.SessionCount += item.EndReceptionCount;
				_modelTotal.ValidCount += item.EfficaciousCount;
				_modelTotal.PhoneCount += item.PhoneCount;
				_modelTotal.FirstCount += item.TotalFirstCount;
			}
			return _modelTotal;
		}

		public UserDataModel GetMine()
		{
			UserDataModel model = new UserDataModel();
			if (AllUserList.Exists(n => n.UserID == ShellBllGlobal.User.UserID))
			{
				var item = AllUserList.Find(n => n.UserID == ShellBllGlobal.User.UserID);
				model.UserID = item.UserID;
				model.UserName = ShellBllGlobal.AllUserList.Find(n => n.UserID == item.UserID).UserName;
                model.ContactCount = item.TotalGuestCount + item.TotalFirstCount;
				model.SessionCount = item.EndReceptionCount;
				model.ValidCount = item.EfficaciousCount;
				model.PhoneCount = item.PhoneCount;
				model.MissedCount = item.MissCount;

				model.UserCloseCount = item.UserCloseCount;

				model.HeaderUrl = ShellBllGlobal.AllUserList.Find(n => n.UserID == item.UserID).HeadImgUrl;
				model.Score = item.TotalGrade;
				// A 1-based position in AllUserList, which reflects the EndReceptionCount order
				// set by the last pack; index 0 becomes rank 1.
				model.Range = AllUserList.FindIndex(n => n.UserID == ShellBllGlobal.User.UserID) + 1;
                // Average response time, cast to int; for example, 900 over 3 responses gives 300,
                // and no responses gives -1.
                model.RespandTime = item.TotalResponseCount != 0 ? (int)(item.TotalResponseTime / item.TotalResponseCount) : -1;
				model.FirstCount = item.TotalFirstCount;
			}
			return model;
		}

		/// <summary>
		/// Asks the service again only when nothing is cached or the cache was made on an earlier
		/// day; after a failed request it returns the previous cache, which may be null.
		/// </summary>
		public UserDataChangeEventargs GetYesterdayData()
		{
			if (_yesterdayData == null || _yesterdayDataDate != DateTime.Today)
			{
				// Taken before the request, so the cache is stamped with the day it was requested
				// for.
				DateTime requestDay = DateTime.Today;
				UserSessionStatisticsFilterParam param = new UserSessionStatisticsFilterParam();
				// Days are sent as eight-digit yyyyMMdd integers, spanning yesterday through
				// today.
				param.StartDay = int.Parse(DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
				param.EndDay = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
				string postContent = CodingExtend.ToEncode(param, CodingTypeOption.XML);
				RequestResultParam result = ReportServiceProxy.Instance.Post("/API/ReportDataAPI/GetUserSessionStatistics", postContent);

				if (result.ResultCodeRefer == RequestResultCodeRefer.Ok)
				{
					DataTable dt = new DataTable();
					dt.ToEntity(result.Result);
					List<UserSessionStatisticsRecord> modelList = new List<UserSessionStatisticsRecord>();
					modelList = dt.ToEntity<UserSessionStatisticsRecord>();


					UserDataModel myRecord = new UserDataModel();
					UserDataModel totalRecord = new UserDataModel();
					List<UserDataModel> top3List = new List<UserDataModel>();
					List<UserDataModel> totalList = new List<UserDataModel>();
					foreach (var item in modelList)
					{
						// A row that throws is logged and skipped, but any totals added before the
						// throw stay in totalRecord.
						try
						{
							totalRecord.ContactCount += item.TotalGuestCount + item.TotalFirstCount;
							totalRecord.SessionCount += item.EndReceptionCount;
							totalRecord.ValidCount += item.EfficaciousCount;
							totalRecord.PhoneCount += item.PhoneCount;
							totalRecord.FirstCount += item.TotalFirstCount;

							UserDataModel userRecord = new UserDataModel();
                            userRecord.ContactCount = item.TotalGuestCount + item.TotalFirstCount;
							userRecord.SessionCount = item.EndReceptionCount;
							userRecord.ValidCount = item.EfficaciousCount;
							userRecord.PhoneCount = item.PhoneCount;
							userRecord.FirstCount = item.TotalFirstCount;
							userRecord.MissedCount = item.MissCount;
							// Score is contacts plus valid plus phone minus missed; for example, 6
							// + 3 + 1 − 2 = 8.
							userRecord.Score = userRecord.ContactCount + userRecord.ValidCount + userRecord.PhoneCount - userRecord.MissedCount;

							userRecord.UserID = item.UserID;
							var user = ShellBllGlobal.AllUserList.Find(m => m.UserID == item.UserID);
							userRecord.UserName = user != null ? user.UserName : "未知客服";
							totalList.Add(userRecord);

							// If the current user has no row, myRecord stays an empty model and
							// its Range becomes 0, since FindIndex returns -1.
							if (item.UserID == ShellBllGlobal.User.UserID)
							{
								myRecord = userRecord;
							}
						}
						catch (Exception ex)
						{
							MyException.Record(ex);
						}
					}
					// Ranks users by Score in descending order; this ranking drives both the Range
					// value and the top three.
					totalList.Sort(delegate(UserDataModel x, UserDataModel y)
					{
						if (x.Score != y.Score)
							return x.Score < y.Score ? 1 : -1;
						return 0;
					});
					myRecord.Range = totalList.FindIndex(n => n.UserID == ShellBllGlobal.User.UserID) + 1;

					// Caps the slice at the list size, so fewer than three users still yields a
					// valid GetRange.
					int count = totalList.Count > 3 ? 3 : totalList.Count;
					top3List = totalList.GetRange(0, count);
					_yesterdayData = new UserDataChangeEventargs() { MyRecord = myRecord, Top3List = top3List, TotalRecord = totalRecord };
					_yesterdayDataDate = requestDay;
				}
			}
			return _yesterdayData;

		}
	}
	/// <summary>
	/// Carries the totals, the current user's record and the top three users, both for the live
	/// event and for the cached yesterday data.
	/// </summary>
	public class UserDataChangeEventargs : EventArgs
	{
		public UserDataModel TotalRecord;

		public UserDataModel MyRecord;

		public List<UserDataModel> Top3List = new List<UserDataModel>();
	}
}
