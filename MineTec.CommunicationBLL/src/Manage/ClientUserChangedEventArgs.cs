/*
 * Carries the event data for a client-owner change notice: the app ID, the client whose
 * last agent changed, and that agent's ID and name.
 */
using System;

namespace MineTec.CommunicationBLL.Manage
{
    public class ClientUserChangedEventArgs : EventArgs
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
        /// 新的接待人ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 新的接待人名称
        /// </summary>
        public string UserName { get; set; }
    }
}
