/*
 * Groups news articles under one media ID, with a group number and an update time. The constructor
 * starts with an empty ID, an empty article list, group 0 and the current local time, so articles
 * can be appended to News straight away.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.MaterialModel
{
    public class NewsMasterialParam
    {
        public NewsMasterialParam()
        {
            MediaID = string.Empty;
            News = new System.Collections.Generic.List<NewsMasterialItemParam>();
            GroupID = 0;
            UpdateTime = System.DateTime.Now;
        }
        [Field(Name = "素材ID", Order = 1)]
        public string MediaID { get; set; }

        [Field(Name = "图文", Order = 2)]
        public System.Collections.Generic.List<NewsMasterialItemParam> News { get; set; }
        [Field(Name = "分组ID", Order = 3)]
        public int GroupID { get; set; }
        [Field(Name = "UpdateTime", Order = 4)]
        public System.DateTime UpdateTime { get; set; }
    }
}
