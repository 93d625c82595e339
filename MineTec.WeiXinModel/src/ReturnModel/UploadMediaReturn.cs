/*
 * Holds a media upload result as three strings, a Key, a FilePath and a Content, each tagged with
 * a Field attribute in Order 1 to 3. The constructor sets all three to empty, so none of them is
 * null on a new object.
 */
namespace MineTec.WeiXinModel.ReturnModel
{
    using WeldeRio.Utility;

    /// <summary>
    /// 上传媒体返回
    /// </summary>
    public class UploadMediaReturn
    {
        #region 构造函数
        public UploadMediaReturn()
        {
            Key = string.Empty;
            FilePath = string.Empty;
            Content = string.Empty;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Key
        /// </summary>
        [Field(Name = "Key", Order = 1)]
        public string Key { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [Field(Name = "文件路径", Order = 2)]
        public string FilePath { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [Field(Name = "内容", Order = 3)]
        public string Content { get; set; }
        #endregion
    }
}
