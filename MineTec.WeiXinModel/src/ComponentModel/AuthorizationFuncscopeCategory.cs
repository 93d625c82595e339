/*
 * Wraps a function-scope category whose numeric id can also be read back as a WeiXinMPFuncOption
 * value.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizationFuncscopeCategory
    {
        [Field(Name = "MyName", Order = 1)]
        public FuncscopeCategory funcscope_category { get; set; } 
    }

    //功能ID
    public class FuncscopeCategory
    {
        [Field(Name = "ID", Order = 1)]
        public int id { get; set; }
        public WeiXinMPFuncOption FuncType
        {
            // Re-parsed from id's digits on each read; an id with no named member still converts
            // without error.
            get { return  (WeiXinMPFuncOption)System.Enum.Parse(typeof (WeiXinMPFuncOption),id.ToString()); }
        }
    }
}
