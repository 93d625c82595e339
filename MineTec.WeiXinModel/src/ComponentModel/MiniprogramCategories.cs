/*
 * One first-level and second-level category pair; both strings start null because no constructor
 * sets them.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class MiniprogramCategories
    {
        [Field(Name = "first", Order = 1)]
        public string first { get; set; }

        [Field(Name = "second", Order = 2)]
        public string second { get; set; }
    }
}
