/*
 * Carries the event data for a client-tag change notice: the app ID, the client whose tags
 * changed, and that client's new tag IDs.
 */
using System;

namespace MineTec.CommunicationBLL.Manage
{
    public class ClientTagChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppID { get; set; }
        /// <summary>
        /// 被改变的客户ID
        /// </summary>
        public string ClientID { get; set; }
        /// <summary>
        /// 被改变的客户新的标签ID
        /// </summary>
        public string NewTagIDS { get; set; }
    }
}
