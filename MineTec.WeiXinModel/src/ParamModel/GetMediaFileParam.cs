/*
 * Describes one media file by app ID, media ID, format string, MaterialTypeOption media type, year
 * and month, title and WeiXin URL.
 */
namespace MineTec.WeiXinModel.ParamModel
{
   public class GetMediaFileParam
    {
       /// <summary>
       /// Every property except Title gets a starting value, so Title is null on a new instance
       /// while the other strings are empty.
       /// </summary>
       public GetMediaFileParam()
       {
            this.AppID = string.Empty;
            this.MediaID = string.Empty;
            this.MediaFormat = string.Empty;
            // MediaType starts as image until the caller assigns another MaterialTypeOption.
            this.MediaType = MaterialTypeOption.image;
            // Year and Month start at 0, which no calendar date uses for either part. Nothing here
            // checks that Month stays between 1 and 12.
            this.Year = 0;
            this.Month = 0;
            this.WeiXinUrl = string.Empty;
       }

       /// <summary>
       /// AppID
       /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "AppID")]
       public string AppID { get; set; }
       /// <summary>
       /// MediaID
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "MediaID")]
        public string MediaID { get; set; }
       /// <summary>
       /// 媒体文件类型
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "媒体文件类型")]
        public string MediaFormat { get; set; }
       /// <summary>
       /// 媒体类型
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "媒体类型")]
        public MaterialTypeOption MediaType { get; set; }
       /// <summary>
       /// 年
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "年")]
       public int Year { get; set; }
       /// <summary>
       /// 月
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "月")]
       public int Month { get; set; }
       /// <summary>
       /// 标题
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "标题")]
       public string Title { get; set; }
       /// <summary>
       /// 微信地址
       /// </summary>
       [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "微信地址")]
       public string WeiXinUrl { get; set; }
    }
}
