/*
 * Records which operations users run and sends them to the main service in daily batches. Cache
 * builds an OperationModel stamped with the company, user and admin flag when connected, then
 * writes it in the background to a per-day .op file in the operation cache folder. Upload later
 * walks that folder and posts the content of each file other than today's to the UploadOperation
 * API. It deletes a file once the service accepts it, so unsent days wait for the next Upload.
 * Errors are recorded through MyException rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WeldeRio.Utility.Model;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using MineTec.ShellBLL;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 模块统计
    /// </summary>
    public class OperationModel
    {
        private OperationModel(string operationID)
        {
            // Company, user and admin flag are filled only while connected; otherwise they stay
            // null and false, and only the time and operation ID are recorded.
            if (ShellBllGlobal.IsConnected)
            {
                CompanyID = ShellBllGlobal.CompanyInfo.ID;
                UserID = ShellBllGlobal.User.UserID;
                IsAdmin = ShellBllGlobal.IsAdmin();
            }
            OperationTime = DateTime.Now;
            OperationID = operationID;
        }
        /// <summary>
        /// 统计时间
        /// </summary>
        [FieldAttribute(Name = "ticktime", Order = 0)]
        public long TickTime { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        /// <summary>
        /// 客服坐席工号
        /// </summary>
        [FieldAttribute(Name = "客服ID", Order = 2)]
        public string UserID { get; set; }

        [FieldAttribute(Name = "是否是管理员", Order = 3)]
        public bool IsAdmin { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        [FieldAttribute(Name = "操作ID", Order = 4)]
        public string OperationID { get; set; }


        /// <summary>
        /// 操作时间
        /// </summary>
        [FieldAttribute(Name = "操作时间", Order = 5)]
        public DateTime OperationTime { get; set; }


        /// <summary>
        /// Leaves every property at its default; Cache uses the private constructor instead.
        /// </summary>
        public OperationModel()
        {

        }

        /// <summary>
        /// Holds each model from its creation until its background save has finished, guarded by
        /// locking the list itself.
        /// </summary>
        private static List<OperationModel> _operationModel = new List<OperationModel>();
        public static void Cache(string operationID)
        {
            try
            {
                OperationModel model = new OperationModel(operationID);
                lock (_operationModel)
                {
                    _operationModel.Add(model);
                }
                // The file write runs off the calling thread, so Cache returns before the
                // operation is on disk.
                Task.DoAsyncTask(new TaskInvoker(() =>
                {
                    saveFile(model);
                    lock (_operationModel)
                    {
                        _operationModel.Remove(model);
                    }
                }));
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        private static void saveFile(OperationModel model)
        {
            try
            {
                string json = model.ToEncode();
                // The name takes the clock at save time, not OperationTime, as <cache
                // path><yyyy-MM-dd>.op, so one file gathers a whole day's operations.
                string fileName = string.Format("{0}{1}{2}", ShellBllGlobal.GetOperationCachePath(), DateTime.Now.ToString("yyyy-MM-dd"), ".op");
                FileHelper.SaveFile(fileName, json);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// 上传统计
        /// </summary>
        public static void Upload()
        {
            Task.DoAsyncTask(new TaskInvoker(() =>
            {
                try
                {
                    var files = Directory.GetFiles(ShellBllGlobal.GetOperationCachePath());
                    // Today's file is named the same way as in saveFile and skipped, since
                    // operations may still be written to it.
                    string todayFile = string.Format("{0}{1}{2}", ShellBllGlobal.GetOperationCachePath(), DateTime.Now.ToString("yyyy-MM-dd"), ".op");

                    foreach (var item in files)
                    {
                        //不是今天的文件
                        if (item != todayFile)
                        {
                            string json = FileHelper.ReadFile(item);
                            json.ToDecode<List<OperationModel>>();
                            //上传运行统计
                            HttpRequestResultParam result = HttpHelper.Post(ShellBllGlobal.GetMainServiceDomain() + "API/CompanyDataAPI/UploadOperation", json);
                            // A file is deleted only when the request went through and the service
                            // answered Ok; any other outcome keeps it for a later Upload.
                            if (result.Status && result.ResultParam.ResultCodeRefer == RequestResultCodeRefer.Ok)
                            {
                                File.Delete(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from one file ends this pass over the remaining files, which
                    // are tried again on a later Upload.
                    MyException.Record(ex);
                }
            })
            );



        }
    }
}
