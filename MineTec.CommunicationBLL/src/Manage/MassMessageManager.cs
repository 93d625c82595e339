/*
 * Wraps the remote calls for mass-message tasks. Most methods JSON-encode their argument, post it
 * to an endpoint through a service proxy singleton, and read the reply only when its result code
 * is Ok. Task records, WeiXin mass entries and auto-mass schedules go to the company service.
 * Filtered visitor lists come from the report service, and the actual send goes through the WeiXin
 * service. The auto-mass list is cached in a static field: GetAutoMassMessage fills it on first
 * use or when isSync is true, and the Set, Del and Add methods never touch it, so callers must
 * reload with isSync to see their changes.
 */
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel.MassMessageModel;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using System.Collections.Generic;
using System.Data;

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 群发管理类
    /// </summary>
    public class MassMessageManager
    {
        /// <summary>
        /// Static, so the cache is shared by every MassMessageManager instance in the process. Null
        /// means it has not been loaded yet, and GetAutoMassMessage fetches it in that case.
        /// </summary>
        public static List<AutoMassTaskInfo> AutoMassTaskList = null;

        /// <summary>
        /// Fetches one page of mass tasks. On a non-Ok reply the caller gets a freshly constructed
        /// PagingResult with default contents, not null, so callers should check its contents
        /// rather than test for null.
        /// </summary>
        public WeldeRio.Utility.Model.PagingResult GetMassMessageTasks(WeldeRio.Utility.Model.PagingParam param)
        {
            WeldeRio.Utility.Model.PagingResult result = new WeldeRio.Utility.Model.PagingResult();
            WeldeRio.Utility.Model.RequestResultParam taskResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/Paging", param.ToEncode(WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json));
            if (taskResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                result.ToDecode(taskResult.Result, WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json);
            }
            return result;
        }

        /// <summary>
        /// 添加群发任务
        /// </summary>
        public CustomMassTaskInFo AddTask(CustomMassTaskInFo taskInfo)
        {
            // Returns a new object decoded from the reply, not the taskInfo that was passed in,
            // and returns null on a non-Ok reply.
            WeldeRio.Utility.Model.RequestResultParam taskResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/Add", taskInfo.ToEncode(WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json));
            if (taskResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                CustomMassTaskInFo info = new CustomMassTaskInFo();
                info.ToDecode(taskResult.Result, WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json);
                return info;
            }
            return null;
        }

        public List<CustomWeiXinMassMessageInFo> GetWeiXinTasks(string taskId, int year)
        {
            List<CustomWeiXinMassMessageInFo> infos = new List<CustomWeiXinMassMessageInFo>();
            // The query goes out as a key/value dictionary instead of a JSON-encoded body, with
            // the year converted to its decimal string.
            Dictionary<string, string> p = new Dictionary<string, string>();
            p.Add("MassID", taskId);
            p.Add("Year", year.ToString());
            WeldeRio.Utility.Model.RequestResultParam taskResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/GetWeiXinMass", p);
            if (taskResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                infos.ToDecode( taskResult.Result, WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json);
            }
            return infos;
        }

        /// <summary>
        /// 添加群发任务
        /// </summary>
        public List<CustomWeiXinMassMessageInFo> AddWeiXinTask(List<CustomWeiXinMassMessageInFo> list)
        {
            // Posts the whole list in a single request. Unlike GetWeiXinTasks, which returns an
            // empty list on failure, this returns null on a non-Ok reply, so callers must
            // null-check.
            WeldeRio.Utility.Model.RequestResultParam taskResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/AddWeiXinMass", list.ToEncode(WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json));
            if (taskResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                List<CustomWeiXinMassMessageInFo> result = new List<CustomWeiXinMassMessageInFo>();
                result.ToDecode(taskResult.Result, WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json);
                return result;
            }
            return null;
        }

        public bool SetWeiXinTask(CustomWeiXinMassMessageInFo info)
        {
            // Success is judged by the result code alone; the reply body is ignored.
            WeldeRio.Utility.Model.RequestResultParam taskResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/SetWeiXinMass", info.ToEncode(WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json));
            if (taskResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取筛选出的群发访客列表
        /// </summary>
        public DataTable GetMassAppList(GuestFileterParam FilterParam)
        {
            DataTable result = new DataTable();
            // On a non-Ok reply the DataTable comes back empty, with no columns or rows.
            var historyResult = ReportServiceProxy.Instance.Post("API/GuestDataAPI/GetMassList", FilterParam.ToEncode(CodingTypeOption.Json));
            if (historyResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                result.ToEntity(historyResult.Result);
            }
            return result;
        }

        /// <summary>
        /// 发送群发消息
        /// </summary>
        public bool SendMassMessage(CustomWeiXinMassMessageInFo info)
        {
            // info.AppID is passed to the WeiXin proxy along with the body, so the message must
            // carry its AppID before it is sent.
            var result = WeiXinServiceProxy.Instance.Post("/API/MessageAPI/SendCustomMassMessage", info.ToEncode(CodingTypeOption.Json), info.AppID);
            if (result.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
            {
                return true;
            }
            return false;
        }

        public void SetAutoMassMessge(List<AutoMassTaskInfo> infos)
        {
            foreach (AutoMassTaskInfo info in infos)
            {
                // Every task in the batch is changed in place before posting, so the caller's
                // objects keep TickTime 1 afterwards. DelAutoMassMessge posts to the same
                // SetMassTask endpoint with -1, so TickTime is the only field these two methods
                // change.
                info.TickTime = 1;
            }
            // The reply is never inspected, so a failed request is not reported to the caller, and
            // the static cache stays as it was.
            var result = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/SetMassTask", infos.ToEncode(CodingTypeOption.Json));
        }

        public void DelAutoMassMessge(AutoMassTaskInfo info)
        {
            // This mutates the caller's object, which keeps -1 after the call.
            info.TickTime = -1;
            var result = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/SetMassTask", info.ToEncode(CodingTypeOption.Json));
        }

        public void AddAutoMassMessage(AutoMassTaskInfo info)
        {
            // Posts the task unchanged, keeping whatever TickTime the caller set on it.
            var result = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/SetMassTask", info.ToEncode(CodingTypeOption.Json));
        }

        public List<AutoMassTaskInfo> GetAutoMassMessage(bool isSync = false)
        {
            if (isSync || AutoMassTaskList == null)
            {
                // The new list is assigned before the request is made. If the reply is not Ok, the
                // cache becomes an empty list rather than null, and later calls without isSync
                // return that empty list without retrying.
                AutoMassTaskList = new List<AutoMassTaskInfo>();
                var handResult = CompanyServiceProxy.Instance.Post("/API/CustomMassDataAPI/GetMassTask", "");
                if (handResult.ResultCodeRefer == WeldeRio.Utility.Model.RequestResultCodeRefer.Ok)
                {
                    AutoMassTaskList.ToDecode(handResult.Result, WeldeRio.Utility.ConvertEntity.CodingTypeOption.Json);
                }
            }
            // Returns the cached instance itself, so any change a caller makes to the list is seen
            // by every later caller.
            return AutoMassTaskList;
        }
    }
}
