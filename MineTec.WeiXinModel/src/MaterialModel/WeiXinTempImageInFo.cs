/*
 * Stores one uploaded image row, keyed by its MD5 string, along with its file path, length,
 * format, source URL, WeiXin URL and upload time. Because the key is the MD5 value, two files with
 * the same hash share one row.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;


namespace MineTec.WeiXinModel.MaterialModel
{
    [DbTableSet(1)]
    public class WeiXinTempImageInFo : TableTemplate
    {
        public WeiXinTempImageInFo()
        {
            MD5 = string.Empty;
            FilePath = string.Empty;
            MaterialLength = 0;
            MaterialFormat = string.Empty;
            SourceUrl = string.Empty;
            WeiXinUrl = string.Empty;
            WeiXinUrl = string.Empty;
            // UploadTime takes the local time at construction, so it records when the object was
            // built unless a caller overwrites it.
            UploadTime = DateTime.Now;
        }
        [Field(Name = "Md5", Order = 1)]
        [PrimaryKey]
        public string MD5 { get; set; }
        [Field(Name = "文件路径", Order = 2)]
        public string FilePath { get; set; }
        [Field(Name = "素材长度", Order = 3)]
        public long MaterialLength { get; set; }
        [Field(Name = "素材格式", Order = 4)]
        public string MaterialFormat { get; set; }
        [Field(Name = "来源Url", Order = 5)]
        public string SourceUrl { get; set; }

        [Field(Name = "微信Url", Order = 6)]
        public string  WeiXinUrl { get; set; }
        /// <summary>
        /// 录入时间
        /// </summary>
        [Field(Name = "上传时间", Order = 7)]
        public DateTime UploadTime { get; set; }
    }
}
