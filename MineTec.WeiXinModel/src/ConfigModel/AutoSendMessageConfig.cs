/*
 * Describes one automatic message: its position, send time value, message type, content and an
 * enabled flag. New instances start at Index 0, SendTime 5, the Default message type, empty
 * content and Status false.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ConfigModel
{
    public class AutoSendMessageConfig
    {
        public AutoSendMessageConfig()
        {
            Index = 0;
            SendTime = 5;
            MsgType = MsgTypeOption.Default;
            MessageContent = string.Empty;
            Status = false;
        }
        [Field(Name = "顺序", Order = 1)]
        public int Index { get; set; }

        [Field(Name = "发送时间", Order = 2)]
        public int SendTime { get; set; }

        [Field(Name = "MsgType", Order = 3)]
        public MsgTypeOption MsgType { get; set; }

        [Field(Name = "MessageContent", Order = 4)]
        public string MessageContent { get; set; }

        [Field(Name = "Status", Order = 5)]
        public bool Status { get; set; }
    }
}
