/*
 * Holds the result of a material upload: the returned media_id and url, a LocalUrl next to them,
 * and an error code and message, each tagged with a Field attribute in Order 1 to 5. Every string
 * starts empty.
 */
namespace MineTec.WeiXinModel.ReturnModel
{
    using WeldeRio.Utility;

    /// <summary>
    /// 上传素材返回
    /// </summary>
    public class UploadMaterialReturn
    {
        #region 构造函数
        public UploadMaterialReturn()
        {
            media_id = string.Empty;
            url = string.Empty;
            LocalUrl = string.Empty;
            // errcode starts at -1 rather than 0, so an object never filled from a reply does not
            // look the same as one that carried a 0 code.
            errcode = -1;
            errmsg = string.Empty;
        }
        #endregion

        #region 属性

        /// <summary>
        /// media_id
        /// </summary>
        [Field(Name = "media_id", Order = 1)]
        public string media_id { get; set; }

        /// <summary>
        /// url
        /// </summary>
        [Field(Name = "url", Order = 2)]
        public string url { get; set; }

        /// <summary>
        /// LocalUrl
        /// </summary>
        [Field(Name = "LocalUrl", Order = 3)]
        public string LocalUrl { get; set; }

        /// <summary>
        /// errcode
        /// </summary>
        [Field(Name = "errcode", Order = 4)]
        public int errcode { get; set; }

        /// <summary>
        /// errmsg
        /// </summary>
        [Field(Name = "errmsg", Order = 5)]
        public string errmsg { get; set; }
        #endregion
    }
}
