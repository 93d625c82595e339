/*
 * A card message template that has no properties; its constructor does nothing.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 卡券消息
    /// </summary>
    public class CardMessageTemplateModel
    {
        public CardMessageTemplateModel()
        {
        }
    }
}
