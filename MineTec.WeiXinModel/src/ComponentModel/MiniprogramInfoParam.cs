/*
 * Groups a mini program's network domain lists, its category pairs and a visit_status integer; the
 * constructor builds an empty network and an empty category list so neither is null, and
 * visit_status starts at 0.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class MiniprogramInfoParam
    {
        public MiniprogramInfoParam()
        {
            network = new MiniprogramNetwork();
            categories = new List<MiniprogramCategories>();
            visit_status = 0;
        }

        [Field(Name = "network", Order = 1)]
        public MiniprogramNetwork network { set; get; }
        [Field(Name = "categories", Order = 2)]
        public List<MiniprogramCategories> categories { set; get; }
        [Field(Name = "visit_status", Order = 3)]
        public int visit_status { set; get; }
    }
}
