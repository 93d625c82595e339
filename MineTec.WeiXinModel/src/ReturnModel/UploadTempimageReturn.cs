/*
 * Holds a temporary image upload result: an error code, an error message and the image Url, tagged
 * in Field Order 1 to 3.
 */
namespace MineTec.WeiXinModel.ReturnModel
{
    using WeldeRio.Utility;

    /// <summary>
    /// 上传临时素材返回
    /// </summary>
    public class UploadTempImageReturn
    {
        #region 构造函数
        public UploadTempImageReturn()
        {
            // errcode starts at 0 here, unlike the -1 in UploadMaterialReturn, so a fresh object
            // already shows a 0 code before any reply fills it.
            errcode = 0;
            errmsg = string.Empty;
            Url = string.Empty;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Errcode
        /// </summary>
        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }

        /// <summary>
        /// Errmsg
        /// </summary>
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        [Field(Name = "Url", Order = 3)]
        public string Url { get; set; }
        #endregion
    }
}
