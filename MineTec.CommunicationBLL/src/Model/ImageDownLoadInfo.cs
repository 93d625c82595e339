/*
 * Records one image download as plain strings plus its ImageDownloadType; the FieldAttribute Order
 * values 1 to 5 fix the sequence in which these fields are listed.
 */
using WeldeRio.Utility;

namespace MineTec.CommunicationBLL.Model
{
    public class ImageDownloadInfo
    {
        [FieldAttribute(Order = 1, Name = "显示客服名称")]
        public string Path { get; set; }
        [FieldAttribute(Order = 2, Name = "显示客服名称")]
        public string Url { get; set; }

        [FieldAttribute(Order = 3, Name = "显示客服名称")]
        public string ErrorMsg { get; set; }
        [FieldAttribute(Order = 4, Name = "显示客服名称")]
        public string Key { get; set; }
        [FieldAttribute(Order = 5, Name = "显示客服名称")]
        public ImageDownloadType DownloadType { get; set; }
    }
}
