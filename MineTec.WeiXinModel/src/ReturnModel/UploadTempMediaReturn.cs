/*
 * Holds the result of a temporary media upload: the material type, the media and thumbnail media
 * IDs, a created_at value, and an error code and message.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ReturnModel
{
    /// <summary>
    /// 上传素材返回
    /// </summary>
    public class UploadTempMediaReturn
    {
        public UploadTempMediaReturn()
        {
            // type starts at MaterialTypeOption.other, created_at and errcode start at 0, and none
            // of these properties carries a Field attribute.
            type = MaterialTypeOption.other;
            media_id = string.Empty;
            thumb_media_id = string.Empty;
            created_at = 0;
            errcode = 0;
            errmsg = string.Empty;
        }

        public MaterialTypeOption type { get; set; }

        public string media_id { get; set; }

        public string thumb_media_id { get; set; }

        public long created_at { get; set; }

        public int errcode { get; set; }

        public string errmsg { get; set; }
    }
}
