/*
 * Names the sources a conversation can start from, each with a fixed integer code.
 */
using WeldeRio.Utility;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 会话来源
    /// </summary>
    public enum ConversationSource
    {
        /// <summary>
        /// Being zero, this is the default value of any unset field of this type.
        /// </summary>
        FromUnknow = 0,
        FromSession = 1,
        FromGuestInfo = 2,
        FromClientInfo = 3,
        FromRecentContact = 4

    }

}
