/*
 * Holds the state of one visitor's conversation: who the visitor is, which agent is handling it,
 * message counts and timestamps for both sides, the visitor's state and the linked session, WeChat
 * and guest records. ContactGroupInfo keeps a list of these. Most properties carry a Field
 * attribute with a Chinese name and an Order. The two list fields and the properties from
 * InformationMsg onward mostly do not.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel.MessageModel;
using WeldeRio.Utility;

namespace MineTec.CommunicationBLL.Model
{
    public class ContactInfo
    {

        /// <summary>
        /// Every value stays at its default until set: null references, zero counts, false flags
        /// and DateTime.MinValue times. The only exceptions are the two lists initialised below.
        /// </summary>
        public ContactInfo()
        {
        }

        [Field(Name = "访客ID", Order = 1)]
        public string ContactID { get; set; }

        [Field(Name = "访客名称", Order = 2)]
        public string ContactName { get; set; }

        [Field(Name = "访客说的一句话", Order = 3)]
        public string ContactWords { get; set; }

        [Field(Name = "访客头像", Order = 4)]
        public string ContactImg { get; set; }

        [Field(Name = "客服最后一次发消息的时间", Order = 5)]
        public DateTime LastOutMsgTime { get; set; }

        [Field(Name = "访客本次会话的消息数", Order = 6)]
        public int InMsgCount { get; set; }

        [Field(Name = "坐席本次会话的消息数", Order = 7)]
        public int OutMsgCount { get; set; }

        [Field(Name = "坐席本次会话的消息数", Order = 8)]
        public string HtmlToShow { get; set; }

        [Field(Name = "坐席ID", Order = 9)]
        //── 当前座席ID
        public string UserID { get; set; }

        [Field(Name = "坐席名字", Order = 10)]
        //── 当前座席名字
        public string UserName { get; set; }

        [Field(Name = "访客状态", Order = 11)]
        public ContactState ContactState { get; set; }

        [Field(Name = "AppID", Order = 12)]
        public string AppID { get; set; }

        [Field(Name = "SessionID", Order = 13)]
        public string SessionID { get; set; }

        [Field(Name = "新获取的session", Order = 14)]
        public CompanySessionParam NewSession { get; set; }

        [Field(Name = "访客最后一次发消息的时间", Order = 15)]
        public DateTime LastInMsgTime { get; set; }

        [Field(Name = "等待的开始时间", Order = 15)]
        public DateTime StartWaitReplyTime { get; set; }

        [Field(Name = "访客的无回复消息数", Order = 16)]
        public int ClientNoReplyMsgCount { get; set; }

        [Field(Name = "访客到访次数", Order = 17)]
        public int ClientVisitCount { get; set; }

        [Field(Name = "转接内容", Order = 18)]
        public string TransferContent { get; set; }

        [Field(Name = "系统消息", Order = 19)]
        public string SystemMsg { get; set; }

        /// <summary>
        /// Unlike the properties around it, this one carries no Field attribute.
        /// </summary>
        public string InformationMsg { get; set; }

        [Field(Name = "是否有未读访客消息", Order = 20)]
        public bool IsUnRead { get; set; }

        [Field(Name = "此会话进入已离开的事件", Order = 21)]
        public DateTime StartPastTime { get; set; }


        /// <summary>
        /// 首次进入需要加载的图片
        /// </summary>
        public List<string> UnLoadImgList = new List<string>();

        public List<WeiXinHistoryMessageInFo> WeixinMsgList = new List<WeiXinHistoryMessageInFo>();

        /// <summary>
        /// This count is separate from the IsUnRead flag, and nothing in this class keeps the two
        /// in agreement.
        /// </summary>
        public int UnReadMsgCount { get; set; }



        public WeiXinClientInFo WeiXinInfo { get; set; }


        public GuestInFo GuestInfo { get; set; }

        public WeiXinHistorySessionInFo HisSessionInfo { get; set; }

        

        public RecentContactInfo RecentContactInfo { get; set; }
    }

}
