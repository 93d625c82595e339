/*
 * Holds a video's title, description and file path; there is no constructor, so all three stay
 * null until set.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MaterialModel
{
    public class UploadVideoMaterialModel
    {
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }
        [Field(Name = "VideoFilePath", Order = 3)]
        public string VideoFilePath { get; set; }


    }
}
