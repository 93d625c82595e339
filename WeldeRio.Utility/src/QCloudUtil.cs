/*
 * Calls a cloud DNS service's v2 HTTP API to list domains, create domains, add records and read
 * records, and holds the JSON result types those calls are mapped into. Every DNSUtil call takes
 * one path: build a RequestParam, add call-specific entries to Param, sign the query text with the
 * static SecretKey, send a GET through HttpHelper and map the body with JsonExtend.ToEntity. The
 * static SecretId and SecretKey are shared by all requests, so they must be set before the first
 * call. Exceptions are recorded through MyException.Record, and the caller gets a default result
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web;
using System.Drawing;
using Newtonsoft.Json;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 腾讯云
    /// </summary>
    public static class QCloudUtil
    {
        /// <summary>
        /// SecretId
        /// </summary>
        public static string SecretId = "YOUR_SECRET_ID";
        /// <summary>
        /// SecretKey
        /// </summary>
        public static string SecretKey = "YOUR_SECRET_KEY";

        /// <summary>
        /// 请求结果
        /// </summary>
        public class RequestResultBase
        {
            /// <summary>
            /// Base of every DNS result type. Its defaults are what a caller sees when no response
            /// body was mapped.
            /// </summary>
            public RequestResultBase()
            {
                this.code = 0;
                this.message = string.Empty;
            }
            [Field(Name = "返回编码", Order = 1)]
            public int code { get; set; }
            [Field(Name = "消息", Order = 2)]
            public string message { get; set; }
        }
        /// <summary>
        /// 请求参数基类
        /// </summary>
        public class RequestParam
        {
            /// <summary>
            /// Sets the fields every request needs. Timestamp and Nonce are fixed at construction,
            /// and SecretId is copied from QCloudUtil.SecretId at that moment, so a new instance is
            /// needed per request, and a later change to the static key ID does not reach an
            /// existing one.
            /// </summary>
            public RequestParam()
            {
                // New requests default to DescribeDomains in region gz. Each DNSUtil method
                // overwrites Action, while Region stays gz.
                this.Action = ActionTypeOption.DescribeDomains;
                this.Region = RegionOption.gz;
                // Subtracting the 1970 epoch, converted with ToLocalTime, from local now gives
                // milliseconds since the Unix epoch. The value is rounded and then integer-divided
                // into whole seconds, so 12,345,678.6 ms becomes 12,345,679 and then 12,345 s.
                double timestamp = (DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalMilliseconds;
                timestamp = Math.Round(timestamp, MidpointRounding.AwayFromZero);
                this.Timestamp = (long)timestamp / 1000; //获取 Unix 时间戳
                // Next(999999) gives a value from 0 to 999998, which is sent as its decimal text.
                this.Nonce = new Random().Next(999999).ToString();
                this.SecretId = QCloudUtil.SecretId;
                // Param starts empty; each DNSUtil method adds its own keys, and ToString appends
                // them only when at least one is present.
                this.Param = new Dictionary<string, string>();
            }
            [Field(Name = "接口类型", Order = 1)]
            public ActionTypeOption Action { get; set; }
            [Field(Name = "区域", Order = 2)]
            public RegionOption Region { get; set; }
            [Field(Name = "时间戳", Order = 3)]
            public long Timestamp { get; set; }
            [Field(Name = "随机数", Order = 4)]
            public string Nonce { get; set; }
            [Field(Name = "密钥ID", Order = 5)]
            public string SecretId { get; set; }
            [Field(Name = "签名", Order = 6)]
            public string Signature { get; set; }
            [Field(Name = "参数", Order = 7)]
            public Dictionary<string, string> Param { get; set; }
            /// <summary>
            /// 签名参数
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Builds the query text used both for signing and for the request URL. The five
                // common fields, plus Signature once it is set, go through ParametersSort. The
                // call's own Param entries are then formatted the same way and appended after '&'.
                string result = string.Empty;
                Dictionary<string,string> HeadParamers=new Dictionary<string, string>();
                // Enum values are added by member name, so Action and Region appear as text such
                // as 'DescribeDomains' and 'gz'; renaming a member changes what is sent.
                HeadParamers.Add("Action",this.Action.ToString());
                HeadParamers.Add("Region", this.Region.ToString());
                HeadParamers.Add("Timestamp", this.Timestamp.ToString());
                HeadParamers.Add("Nonce", this.Nonce);
                HeadParamers.Add("SecretId", this.SecretId);
                // Signature is left out while it is empty. This lets the DNSUtil methods call
                // ToString once to get the text to sign, and again after assigning Signature to
                // get the final query.
                if (!string.IsNullOrEmpty(this.Signature))
                {
                    HeadParamers.Add("Signature", this.Signature);
                }
                result = SecretKeyCoding.Signature.ParametersSort(HeadParamers);
                if (Param != null && Param.Count > 0)
                {
                    result = result + "&" + SecretKeyCoding.Signature.ParametersSort(this.Param);
                }
                return result;
            }
        }

        /// <summary>
        /// 域名
        /// </summary>
        public static class DNSUtil
        {
            /// <summary>
            /// 域名状态
            /// </summary>
            public enum DomainStatusOption
            {
                /// <summary>
                /// The numbers are set explicitly and are not contiguous. An int outside them still
                /// converts to this enum but has no member name.
                /// </summary>
                未注册 = 10,
                创建中 = 20,
                暂停中 = 30,
                暂停解析 = 31,
                启用中 = 40,
                正常解析 = 41,
                删除中 = 50,
                修改中 = 60,
                未知状态 = 62,
                失败 = 71,
                未设置 = 80
            }
            /// <summary>
            /// 域名记录类型
            /// </summary>
            public enum DomainRecordTypeOption
            {
                /// <summary>
                /// Members are sent by name as the recordType value in CreateResourceRecord, so
                /// their spelling is what the request carries.
                /// </summary>
                A,
                CNAME,
                MX,
                TXT,
                NS,
                AAAA,
                SRV
            }
            /// <summary>
            /// 域名信息
            /// </summary>
            public class DomainInFo
            {
                /// <summary>
                /// One entry of GetDomainResult.domainSet, filled by JsonExtend.ToEntity in
                /// GetDomain. status starts at 未注册 (10), the lowest DomainStatusOption value.
                /// </summary>
                public DomainInFo()
                {
                    this.status = DomainStatusOption.未注册;
                    this.domain = string.Empty;
                    this.recordCount = 0;
                    this.isDistributed = 0;
                }
                [Field(Name = "状态", Order = 1)]
                public DomainStatusOption status { get; set; }

                [Field(Name = "域名", Order = 1)]
                public string domain { get; set; }

                [Field(Name = "域名的解析记录数目", Order = 1)]
                public int recordCount { get; set; }

                [Field(Name = "分区分服标识", Order = 1)]
                public int isDistributed { get; set; }
            }
            /// <summary>
            /// 域名查询结果
            /// </summary>
            public class GetDomainResult : RequestResultBase
            {
                /// <summary>
                /// Result of GetDomain. The list is created up front, so a failed call returns
                /// totalCount 0 and an empty domainSet rather than null.
                /// </summary>
                public GetDomainResult()
                {
                    this.totalCount = 0;
                    this.domainSet = new List<DomainInFo>();
                }
                [Field(Name = "域名数量", Order = 3)]
                public int totalCount { get; set; }

                [Field(Name = "域名信息",Order=4)]
                public List<DomainInFo> domainSet { get; set; }
            }
            /// <summary>
            /// 创建域名记录参数
            /// </summary>
            public class CreateDomainRecordParam
            {
                /// <summary>
                /// Input for CreateResourceRecord: Domain, SubDomain and RecordValue are copied
                /// into the request unchanged, and RecordType is sent by name, defaulting to A.
                /// </summary>
                public CreateDomainRecordParam()
                {
                    this.Domain = string.Empty;
                    this.SubDomain = string.Empty;
                    this.RecordType = DomainRecordTypeOption.A;
                    this.RecordValue = string.Empty;
                }
                [Field(Name = "域名", Order = 1)]
                public string Domain { get; set; }
                [Field(Name = "记录ID", Order = 2)]
                public string SubDomain { get; set; }
                [Field(Name = "记录类型", Order = 3)]
                public DomainRecordTypeOption RecordType { get; set; }
                [Field(Name = "值", Order = 4)]
                public string RecordValue { get; set; }
            }
            /// <summary>
            /// 创建域名记录结果
            /// </summary>
            public class CreateRecordResult: RequestResultBase
            {
                /// <summary>
                /// Result of CreateResourceRecord. The constructors create data and its record, so
                /// result.data.record.id can be read on the default object returned after a
                /// failure.
                /// </summary>
                public CreateRecordResult()
                {
                    this.codeDesc = string.Empty;
                    this.data = new CreateRecordResultData();
                }
                [Field(Name = "结果", Order = 3)]
                public string codeDesc { get; set; }
                [Field(Name = "数据", Order = 4)]
                public CreateRecordResultData data { get; set; }
            }
            /// <summary>
            /// 创建域名记录结果数据
            /// </summary>
            public class CreateRecordResultData
            {
                public CreateRecordResultData()
                {
                    this.record = new CreateRecordResultParam();
                }
                [Field(Name = "参数", Order = 1)]
                public CreateRecordResultParam record { get; set; }
            }
            /// <summary>
            /// 创建域名记录结果参数
            /// </summary>
            public class CreateRecordResultParam
            {
                /// <summary>
                /// All four fields, including weight, are held as strings and start empty.
                /// </summary>
                public CreateRecordResultParam()
                {
                    this.id = string.Empty;
                    this.name = string.Empty;
                    this.status = string.Empty;
                    this.weight = string.Empty;
                }
                [Field(Name = "id", Order = 1)]
                public string id { get; set; }
                [Field(Name = "名称", Order = 2)]
                public string name { get; set; }
                [Field(Name = "状态", Order = 3)]
                public string status { get; set; }
                [Field(Name = "weight", Order = 4)]
                public string weight { get; set; }
            }
            /// <summary>
            /// 获取域名记录结果
            /// </summary>
            public class GetRecordResult: RequestResultBase
            {
                /// <summary>
                /// Result of GetResourceRecord. recordSet starts as an empty list, so a failed call
                /// yields a count of 0 and no records.
                /// </summary>
                public GetRecordResult()
                {
                    this.codeDesc = string.Empty;
                    this.totalCount = 0;
                    this.recordSet = new List<RecordItem>();
                }
                [Field(Name = "结果", Order = 3)]
                public string codeDesc { get; set; }
                [Field(Name = "记录总数",Order=4)]
                public int totalCount { get; set; }
                [Field(Name = "记录",Order=5)]
                public List<RecordItem> recordSet { get; set; }
            }
            /// <summary>
            /// 域名记录
            /// </summary>
            public class RecordItem
            {
                /// <summary>
                /// One entry of GetRecordResult.recordSet. ttl and status are ints here, and
                /// recordType stays text rather than a DomainRecordTypeOption.
                /// </summary>
                public RecordItem()
                {
                    this.attachType = 0;
                    this.recordLine = string.Empty;
                    this.subDomain = string.Empty;
                    this.recordType = string.Empty;
                    this.ttl = 0;
                    this.status = 0;
                    this.recordId = string.Empty;
                    this.recordValue = string.Empty;
                }
                [Field(Name = "attachType", Order = 1)]
                public int attachType { get; set; }
               [Field(Name = "recordLine", Order = 2)]
                public string recordLine { get; set; }
                [Field(Name = "subDomain", Order = 3)]
                public string subDomain { get; set; }
                [Field(Name = "recordType", Order = 4)]
                public string recordType { get; set; }
                [Field(Name = "ttl", Order = 5)]
                public int ttl { get; set; }
                [Field(Name = "状态", Order = 6)]
                public int status { get; set; }
                [Field(Name = "recordId", Order = 7)]
                public string recordId { get; set; }
                [Field(Name = "recordValue", Order = 8)]
                public string recordValue { get; set; }
            }

            /// <summary>
            /// 域名内的解析记录
            /// </summary>
            public class GetDomainRecordResult : RequestResultBase
            {
                /// <summary>
                /// Wraps DomainRecordData. The constructor chain creates its domain, info and
                /// records members, so none of them is null on a default instance.
                /// </summary>
                public GetDomainRecordResult()
                {
                    this.codeDesc = string.Empty;
                    this.data = new DomainRecordData();
                }
                [Field(Name = "结果", Order = 3)]
                public string codeDesc { get; set; }
                [Field(Name = "数据",Order=4)]
                public DomainRecordData data { get; set; }
            }
            /// <summary>
            /// 域名内的解析记录数据
            /// </summary>
            public class DomainRecordData
            {
                public DomainRecordData()
                {
                    this.domain = new DomainRecordParam();
                    this.info = new DomainRecordInfo();
                    this.records = new List<DomainRecordItem>();
                }
                [Field(Name = "域名信息", Order = 1)]
                public DomainRecordParam domain { get; set; }
                [Field(Name = "信息", Order = 2)]
                public DomainRecordInfo info { get; set; }
                [Field(Name = "记录", Order = 3)]
                public List<DomainRecordItem> records { get; set; }
            }
            /// <summary>
            /// 域名内的解析记录域名信息
            /// </summary>
            public class DomainRecordParam
            {
                /// <summary>
                /// Domain details inside DomainRecordData. dnspod_ns starts as an empty array
                /// rather than null; the TTL values are ints, while id and status are strings.
                /// </summary>
                public DomainRecordParam()
                {
                    this.id=string.Empty;
                    this.name = string.Empty;
                    this.punycode = string.Empty;
                    this.grade = string.Empty;
                    this.owner = string.Empty;
                    this.ext_status = string.Empty;
                    this.ttl = 0;
                    this.min_ttl = 0;
                    this.dnspod_ns = new string[] { };
                    this.status = string.Empty;
                    this.q_project_id = 0;
                }
               [Field(Name = "域名ID", Order = 1)]
                public string id { get; set; }

               [Field(Name = "域名", Order = 2)]
                public string name { get; set; }

               [Field(Name = "PunyCode编码后的域名", Order = 3)]
                public string punycode { get; set; }

                [Field(Name = "域名等级", Order = 4)]
                public string grade { get; set; }

                [Field(Name = "域名所有者的邮箱账号", Order = 5)]
                public string owner { get; set; }

                [Field(Name = "域名扩展的状态信息", Order = 6)]
                public string ext_status { get; set; }

                [Field(Name = "域名下的解析记录默认的 TTL 值", Order = 7)]
                public int ttl { get; set; }

                [Field(Name = "当前域名允许的最小的 TTL", Order = 8)]
                public int min_ttl { get; set; }

                [Field(Name = "域名应该设置的 NS 地址", Order = 9)]
                public string[] dnspod_ns { get; set; }

                [Field(Name = "域名的状态", Order = 10)]
                public string status { get; set; }

                [Field(Name = "域名所在项目的ID", Order = 11)]
                public int q_project_id { get; set; }
            }
            /// <summary>
            /// 域名内的解析记录数据信息
            /// </summary>
            public class DomainRecordInfo
            {
                /// <summary>
                /// Both counts are kept as strings, so a caller must parse them before doing
                /// arithmetic.
                /// </summary>
                public DomainRecordInfo()
                {
                    this.sub_domains = string.Empty;
                    this.record_total = string.Empty;
                }
                [Field(Name = "解析记录的总数", Order = 1)]
                public string sub_domains { get; set; }

                [Field(Name = "有过滤条件，当前实际返回的记录条数", Order = 2)]
                public string record_total { get; set; }
            }
            /// <summary>
            /// 域名内的解析记录数据信息
            /// </summary>
            public class DomainRecordItem
            {
                /// <summary>
                /// One record in DomainRecordData.records; id, ttl, enabled and mx are ints, while
                /// line_id stays text.
                /// </summary>
                public DomainRecordItem()
                {
                    this.id = 0;
                    this.ttl = 0;
                    this.value = string.Empty;
                    this.enabled = 0;
                    this.updated_on = string.Empty;
                    this.q_project_id = 0;
                    this.name = string.Empty;
                    this.line = string.Empty;
                    this.line_id = string.Empty;
                    this.type = string.Empty;
                    this.remark = string.Empty;
                    this.mx = 0;
                }
                [Field(Name = "解析记录的ID", Order = 1)]
                public int id { get; set; }

                [Field(Name = "记录的 TTL 值", Order = 2)]
                public int ttl { get; set; }

                [Field(Name = "记录的值", Order = 3)]
                public string value { get; set; }

                [Field(Name = "状态", Order = 4)]
                public int enabled { get; set; }

                [Field(Name = "解析记录的最后修改时间", Order = 5)]
                public string updated_on { get; set; }

                [Field(Name = "解析记录所属的项目ID", Order = 6)]
                public int q_project_id { get; set; }

                [Field(Name = "子域名", Order = 7)]
                public string name { get; set; }

                [Field(Name = "解析记录的线路名称", Order = 8)]
                public string line { get; set; }

                [Field(Name = "解析记录的线路编号", Order = 9)]
                public string line_id { get; set; }

                [Field(Name = "解析记录的类型", Order = 10)]
                public string type { get; set; }

                [Field(Name = "解析记录的备注信息", Order = 11)]
                public string remark { get; set; }

                [Field(Name = "记录的优先级", Order = 12)]
                public int mx { get; set; }

                [Field(Name = "hold", Order = 13)]
                public string hold { get; set; }
            }
            /// <summary>
            /// 域名查询
            /// </summary>
            /// <param name="offset"></param>
            /// <param name="limit"></param>
            /// <returns></returns>
            public static GetDomainResult GetDomain(int offset, int limit)
            {
                // Lists domains one page at a time. offset and limit go into Param as text. The
                // default GetDomainResult is returned unchanged when the request throws or
                // HttpHelper reports a failed status.
                GetDomainResult result = new GetDomainResult();
                try
                {
                    //参数
                    RequestParam param = new RequestParam();
                    param.Action = ActionTypeOption.DescribeDomains;
                    param.Param.Add("offset", offset.ToString());
                    param.Param.Add("limit", limit.ToString());
                    //签名参数
                    string url = "cns.api.qcloud.com/v2/index.php?";
                    // The text to sign is 'GET', then the host and path in url without the scheme,
                    // then the query built so far. It must be built before Signature is assigned,
                    // or ToString would feed the signature into its own input.
                    string SignText = "GET" + url + param.ToString();
                    // The digest from SecretKeyCoding.SHA1.Encrypt, keyed with
                    // QCloudUtil.SecretKey, is URL-encoded before it is stored, because the next
                    // ToString places it into the query text as is.
                    param.Signature = ConvertEntity.CodingExtend.ToEncode(SecretKeyCoding.SHA1.Encrypt(SignText, QCloudUtil.SecretKey), ConvertEntity.CodingTypeOption.UrlCoding);
                    //请求接口
                    url = "https://" + url + param.ToString();
                    HttpRequestResultParam Parame = HttpHelper.Get(url);
                    // Only a successful status replaces the default result with the mapped body;
                    // otherwise the constructor defaults are returned.
                    if (Parame.Status)
                    {
                        result = ConvertEntity.JsonExtend.ToEntity<GetDomainResult>(Parame.ResultString);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return result;
            }
            /// <summary>
            /// 增加域名解析记录
            /// </summary>
            /// <param name="CreateParam"></param>
            /// <returns></returns>
            public static CreateRecordResult CreateResourceRecord(CreateDomainRecordParam CreateParam)
            {
                // Adds one record. Besides the caller's domain, subdomain, record type and value,
                // it sends type 1, recordLine 1, ttl 600 and mxLevel 10 for every record type,
                // then signs and sends the request the same way GetDomain does.
                CreateRecordResult result = new CreateRecordResult();
                try
                {
                    //参数
                    RequestParam param = new RequestParam();
                    param.Action = ActionTypeOption.CreateResourceRecord;
                    param.Param.Add("type", "1");
                    // Dictionary.Add needs distinct keys, and each key is added once here. A null
                    // Domain, SubDomain or RecordValue is stored as a null value rather than
                    // rejected.
                    param.Param.Add("domain", CreateParam.Domain);
                    param.Param.Add("subDomain", CreateParam.SubDomain);
                    param.Param.Add("recordType", CreateParam.RecordType.ToString());
                    param.Param.Add("recordLine", "1");//默认
                    param.Param.Add("recordValue", CreateParam.RecordValue);
                    param.Param.Add("ttl", "600");
                    param.Param.Add("mxLevel", "10");
                    //签名参数
                    string url = "cns.api.qcloud.com/v2/index.php?";
                    string SignText = "GET" + url + param.ToString();
                    param.Signature = ConvertEntity.CodingExtend.ToEncode(SecretKeyCoding.SHA1.Encrypt(SignText, QCloudUtil.SecretKey), ConvertEntity.CodingTypeOption.UrlCoding);
                    param.Param["recordLine"] = "1";
                    //请求接口
                    url = "https://" + url + param.ToString();
                    HttpRequestResultParam Parame = HttpHelper.Get(url);
                    if (Parame.Status)
                    {
                        result = ConvertEntity.JsonExtend.ToEntity<CreateRecordResult>(Parame.ResultString);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return result;
            }
            /// <summary>
            /// 创建域名
            /// </summary>
            /// <param name="Domain"></param>
            /// <returns></returns>
            public static bool CreateDomain(string Domain)
            {
                // Signs and sends a CreateDomain request built the same way as GetDomain, with
                // domain as the only call-specific parameter.
                bool result = false;
                try
                {
                    //参数
                    RequestParam param = new RequestParam();
                    param.Action = ActionTypeOption.CreateDomain;
                    param.Param.Add("domain", Domain);
                    //签名参数
                    string url = "cns.api.qcloud.com/v2/index.php?";
                    string SignText = "GET" + url + param.ToString();
                    param.Signature = ConvertEntity.CodingExtend.ToEncode(SecretKeyCoding.SHA1.Encrypt(SignText, QCloudUtil.SecretKey), ConvertEntity.CodingTypeOption.UrlCoding);
                    //请求接口
                    url = "https://" + url + param.ToString();
                    HttpRequestResultParam Parame = HttpHelper.Get(url);
                    if (Parame.Status)
                    {
                        RequestResultBase Reply = ConvertEntity.JsonExtend.ToEntity<RequestResultBase>(Parame.ResultString);
                        result = Reply != null && Reply.code == 0;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return result;
            }
            /// <summary>
            /// 获取域名解析查询记录
            /// </summary>
            /// <param name="Domain"></param>
            /// <param name="offset"></param>
            /// <param name="limit"></param>
            /// <returns></returns>
            public static GetRecordResult GetResourceRecord(string Domain,int offset, int limit)
            {
                // Reads one page of a domain's records, with domain, offset and limit as the
                // call-specific parameters. The default GetRecordResult comes back on any
                // exception or failed status.
                GetRecordResult result = new GetRecordResult();
                try
                {
                    //参数
                    RequestParam param = new RequestParam();
                    param.Action = ActionTypeOption.DescribeResourceRecord;
                    param.Param.Add("domain", Domain);
                    param.Param.Add("offset", offset.ToString());
                    param.Param.Add("limit", limit.ToString());
                    //签名参数
                    string url = "cns.api.qcloud.com/v2/index.php?";
                    string SignText = "GET" + url + param.ToString();
                    param.Signature = ConvertEntity.CodingExtend.ToEncode(SecretKeyCoding.SHA1.Encrypt(SignText, QCloudUtil.SecretKey), ConvertEntity.CodingTypeOption.UrlCoding);
                    //请求接口
                    url = "https://" + url + param.ToString();
                    HttpRequestResultParam Parame = HttpHelper.Get(url);
                    if (Parame.Status)
                    {
                        result = ConvertEntity.JsonExtend.ToEntity<GetRecordResult>(Parame.ResultString);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return result;
            }
        }
        /// <summary>
        /// 接口类型
        /// </summary>
        public enum ActionTypeOption
        {
            /// <summary>
            /// 获取域名列表
            /// </summary>
            DescribeDomains = 0,
            /// <summary>
            /// 获取实例信息
            /// </summary>
            DescribeInstances = 1,
            /// <summary>
            /// 添加域名
            /// </summary>
            CreateDomain = 2,
            /// <summary>
            /// 增加域名解析
            /// </summary>
            CreateResourceRecord = 3,
            /// <summary>
            /// 获取域名解析记录
            /// </summary>
            DescribeResourceRecord = 4
        }
        /// <summary>
        /// 地区
        /// </summary>
        public enum RegionOption
        {
            /// <summary>
            /// 北京
            /// </summary>
            bj,
            /// <summary>
            /// 广州
            /// </summary>
            gz,
            /// <summary>
            /// 上海
            /// </summary>
            sh,
            /// <summary>
            /// 香港
            /// </summary>
            hk,
            /// <summary>
            /// 硅谷
            /// </summary>
            ca
        }
        /// <summary>
        /// FileDB密钥参数
        /// </summary>
        public class FileDbKeyParam
        {
            /// <summary>
            /// Holds the values for a file-storage signature. Timestamp is computed as in
            /// RequestParam, and Epoch is set 10000 seconds later, which is 2 h 46 min 40 s.
            /// </summary>
            public FileDbKeyParam()
            {
                AppID = string.Empty;
                Bucket = string.Empty;
                SecretID = string.Empty;
                double timestamp = (DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalMilliseconds;
                timestamp = Math.Round(timestamp, MidpointRounding.AwayFromZero);
                Timestamp = (long)timestamp / 1000; //获取 Unix 时间戳
                Epoch = Timestamp + 10000;
                // Nonce is stored as an int from 0 to 999998, not as text.
                Nonce = new Random().Next(999999);
                FileID = string.Empty;
            }

            /// <summary>
            /// 开发者ID
            /// </summary>
            [Field(Name = "开发者ID", Order = 1)]
            public string AppID { get; set; }

            /// <summary>
            /// 空间名称Bucket
            /// </summary>
           [Field(Name = "空间名称Bucket", Order = 2)]
            public string Bucket { get; set; }

            /// <summary>
            /// SecretID
            /// </summary>
           [Field(Name = "SecretID", Order = 3)]
            public string SecretID { get; set; }

            /// <summary>
            /// 当前时间戳 unix时间 不是13位的
            /// </summary>
           [Field(Name = "当前时间戳", Order = 4)]
            public long Timestamp { get; set; }

            /// <summary>
            /// 有效时间戳 unix时间  不是13位的
            /// </summary>
          [Field(Name = "有效时间戳", Order = 5)]
            public long Epoch { get; set; }

            /// <summary>
            /// 随机数
            /// </summary>
          [Field(Name = "随机字符串(10位)", Order = 6)]
            public int Nonce { get; set; }

            /// <summary>
            /// 文件id
            /// </summary>
          [Field(Name = "文件id", Order = 7)]
            public string FileID { get; set; }

            /// <summary>
            /// 签名
            /// </summary>
          [Field(Name = "签名", Order = 8)]
            public string Signature { get; set; }
        }

        /// <summary>
        /// Keeps the AppID, SecretId and SecretKey passed to its constructor, for building
        /// FileDbKeyParam values.
        /// </summary>
        public class FileDbUtil
        {
            public string AppID { get; set; }
            public string SecretId { get; set; }
            public string SecretKey { get; set; }
            public FileDbUtil(string AppID, string SecretId, string SecretKey)
            {
                this.AppID = AppID;
                this.SecretId = SecretId;
                this.SecretKey = SecretKey;
            }
            /// <summary>
            /// Returns a new FileDbKeyParam with the Timestamp, Epoch and Nonce its constructor
            /// just set, plus this instance's AppID and SecretId copied in. Bucket and FileID stay
            /// empty and Signature stays unset.
            /// </summary>
            private FileDbKeyParam MakeSig()
            {
                FileDbKeyParam FileDbKeyParame = new FileDbKeyParam();
                try
                {
                    FileDbKeyParame.AppID = AppID;
                    FileDbKeyParame.SecretID = SecretId;

                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return FileDbKeyParame;
            }
        } 
    }
}
