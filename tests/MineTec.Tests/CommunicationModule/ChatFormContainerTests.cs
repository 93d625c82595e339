/*
 * Opens a separate chat window for a conversation that agent U2 is receiving, using
 * ChatFormContainer.OpenChatForm. It checks that the window is visible and that its private
 * pan_Contacts panel holds a ContactCardMini for that visitor. The shared fixture signs in first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    /// <summary>
    /// The separate chat windows that the OpenHistoryChatWindow command opens.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ChatFormContainerTests : IClassFixture<SignedInAgentFixture>
    {
        /// <summary>
        /// Taking the fixture is what makes xUnit create and sign it in; the parameter is not used
        /// otherwise.
        /// </summary>
        public ChatFormContainerTests(SignedInAgentFixture server)
        {
        }

        [Fact]
        public void OpenChatForm_ShowsTheAgentsWindowWithTheVisitorsCard()
        {
            Conversation conversation = new Conversation(new CompanySessionParam
            {
                ID = "S-window", AppID = "wxapp1", ClientID = "o_window", ClientName = "访客丁", SessionStatus = SessionStatusOption.UserReception,
                UserID = "U2", StartTime = DateTime.Now, MessageList = new List<TickMessageParam>()
            });

            ChatFormContainer.OpenChatForm(conversation);

            // Single() throws if another ChatFormContainer is still open, which is why this window
            // is closed in finally.
            ChatFormContainer window = Application.OpenForms.OfType<ChatFormContainer>().Single();
            try
            {
                Assert.True(window.Visible);
                // The panel is read by reflection because pan_Contacts is private.
                Assert.Contains(((FlowLayoutPanel)typeof(ChatFormContainer).GetField("pan_Contacts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Controls.OfType<ContactCardMini>(), c => c.Conversation.ClientID == "o_window");
            }
            finally
            {
                window.Close();
            }
        }
    }
}
