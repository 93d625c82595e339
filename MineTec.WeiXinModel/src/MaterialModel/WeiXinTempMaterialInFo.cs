/*
 * Stores one uploaded material row with its file path, material type, media ID, upload time and
 * MD5. No property carries a PrimaryKey attribute here, unlike WeiXinTempImageInFo, which keys on
 * MD5. New rows default to the material type other, empty strings and the current local time.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;


namespace MineTec.WeiXinModel.MaterialModel
{
    [DbTableSet(2)]
    public class WeiXinTempMaterialInFo : TableTemplate
    {
        public WeiXinTempMaterialInFo()
        {
            FilePath = string.Empty;
            MaterialType = MaterialTypeOption.other;
            MediaID = string.Empty;
            UploadTime = DateTime.Now;
            MD5 = string.Empty;
        }
        [Field(Name = "文件路径", Order = 1)]
        public string FilePath { get; set; }
        [Field(Name = "素材类型", Order = 2)]
        public MaterialTypeOption MaterialType { get; set; }
        [Field(Name = "MediaID", Order = 3)]
        public string MediaID { get; set; }
        [Field(Name = "上传时间", Order = 4)]
        public DateTime UploadTime { get; set; }
        [Field(Name = "MD5", Order = 5)]
        public string MD5 { get; set; }
    }
}
