/*
 * Adds a string content, starting empty, to the shared request result base.
 */
namespace MineTec.WeiXinModel.CardModel
{
    public class WeiXinCardNewsResult : WeiXinRequestResultBase
    {
        public WeiXinCardNewsResult()
        {
            this.content = string.Empty;
        }

        [WeldeRio.Utility.FieldAttribute(Order=3,Name="卡卷")]
        public string content { get; set; }
    }
}
