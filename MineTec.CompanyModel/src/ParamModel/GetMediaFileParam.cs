/*
 * Carries the parameters for looking up one media file: the owning company, the media ID, its
 * format and type, and a year and month. It is a plain parameter object with Field attributes, and
 * its constructor gives each field a neutral start.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.Model;

namespace MineTec.CompanyModel.ParamModel
{
    /// <summary>
    ///     获得媒体文件
    /// </summary>
    public class GetMediaFileParam
    {
        /// <summary>
        /// Starts every field at a known value, so a caller only needs to set what the lookup uses.
        /// </summary>
        public GetMediaFileParam()
        {
            CompanyID = string.Empty;
            MediaID = string.Empty;
            // Holds the text after the last part of the media ID, without the dot. For example, an
            // ID ending in ".jpg" gives "jpg".
            MediaFormat = string.Empty;
            // Other is the starting media type until the caller classifies the file.
            MediaType = MediaFileTypeOption.Other;
            // Year and Month start at 0. Month 0 lies outside 1 to 12, so an unset month stays
            // distinct from any real one.
            Year = 0;
            Month = 0;
        }
        #region

        /// <summary>
        ///     公司ID
        /// </summary>
        [Field(Name = "CompanyID", Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        ///     MediaID
        /// </summary>
        [Field(Name = "MediaID", Order = 2)]
        public string MediaID { get; set; }

        /// <summary>
        ///     媒体文件类型(取自媒体编号后的，并除去.)
        /// </summary>
        [Field(Name = "媒体文件类型", Order = 3)]
        public string MediaFormat { get; set; }

        /// <summary>
        ///     媒体文件类型
        /// </summary>
        [Field(Name = "媒体类型", Order = 4)]
        public MediaFileTypeOption MediaType { get; set; }

        /// <summary>
        ///     年
        /// </summary>
        [Field(Name = "年", Order = 5)]
        public int Year { get; set; }

        /// <summary>
        ///     月
        /// </summary>
        [Field(Name = "月", Order = 6)]
        public int Month { get; set; }

        #endregion
    }
}
