/*
 * Holds a video material's title, description and download URL; there is no constructor, so all
 * three start null.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class VideoMaterialModel
    {
        [Field(Name = "title",  Order = 1)]
        public string title { get; set; }
        [Field(Name = "description", Order = 2)]
        public string description { get; set; }
        [Field(Name = "down_url", Order = 3)]
        public string down_url { get; set; }
    }
}
