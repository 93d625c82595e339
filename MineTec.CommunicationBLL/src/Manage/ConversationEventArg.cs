/*
 * Event data that carries a list of Conversation objects, which starts out empty.
 */
using System;
using System.Collections.Generic;
using MineTec.CommunicationBLL.Model;

namespace MineTec.CommunicationBLL.Manage
{
    public class ConversationEventArg : EventArgs
    {
        public List<Conversation> Conversations = new List<Conversation>();
    }
}
