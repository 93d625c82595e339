/*
 * Plain payload classes carried by the conversation, new-message, user-state and file-download
 * events, with no behaviour of their own. ContactEventInfo items reach subscribers inside the list
 * held by ConversationEventArgs. UserStateChangedArgs does not derive from EventArgs, and its
 * delegate is declared to take it directly.
 */
using MineTec.CommunicationBLL.Model;
using System;
using System.Collections.Generic;

namespace MineTec.CommunicationBLL.Manage
{
    public class ContactEventInfo
    {
        public ContactInfo contactinfo;
        public int GroupIndex;
        public string UserID;
        public ContactEventType Type;
    }
    public class ConversationEventArgs : EventArgs
    {
        /// <summary>
        /// Not initialized, so it stays null until whoever raises the event assigns a list.
        /// </summary>
        public List<ContactEventInfo> ContactEventInfoList;
    }
    public class NewMsgEventArgs : EventArgs
    {
        /// <summary>
        /// Created empty with each instance, so handlers can read it without a null check.
        /// </summary>
        public Dictionary<string, string> NewMsgDic = new Dictionary<string, string>();
    }
    public class UserStateChangedArgs
    {
        public List<ContactGroupInfo> GroupList = new List<ContactGroupInfo>();
    }
    public class FileDownloadedEventArgs : EventArgs
    {
        public string ExtandName;
        public ContactInfo contactInfo;
        public string key;
        public string path;
        public string ErrorMsg;
        public Guid ID;
    }
}
