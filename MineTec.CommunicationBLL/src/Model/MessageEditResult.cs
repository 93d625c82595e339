using System;
using System.Collections.Generic;
using MineTec.WeiXinModel.MaterialModel;
using MineTec.WeiXinModel.MessageModel.TemplateMessageModel;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// Tagged by MessageEditResultType, it carries either single values (Path, MediaInfo,
    /// TemplateInfo, Text) or the list fields for several items, plus MediaAppID.
    /// </summary>
    public class MessageEditResult
    {
        public MessageEditResultType Type { get; set; }
        public string Path { get; set; }
        public WeiXinMaterialInFo MediaInfo { get; set; }
        public TemplateMessageParam TemplateInfo { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Paths and MediaInfos are public fields created empty per instance, so adding needs no
        /// null check and instances never share a list.
        /// </summary>
        public List<string> Paths = new List<string>();
        public List<WeiXinMaterialInFo> MediaInfos = new List<WeiXinMaterialInFo>();

        public string MediaAppID { get; set; }
    }
}
