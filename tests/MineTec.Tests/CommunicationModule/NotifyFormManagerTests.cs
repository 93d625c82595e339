/*
 * Checks that passing NotifyFormManager.CreatNotify a conversation whose session is still a new
 * client, with no agent, opens one waiting notice that is visible and on top, then closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule.NotifyForms;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.Tests.Communication;
using Xunit;

namespace MineTec.Tests.CommunicationModule
{
    /// <summary>
    /// The pop-up notices that NotifyFormManager raises for conversations.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class NotifyFormManagerTests : IClassFixture<SignedInAgentFixture>
    {
        /// <summary>
        /// The fixture is required only so the signed-in agent exists before the test; nothing is
        /// kept from it.
        /// </summary>
        public NotifyFormManagerTests(SignedInAgentFixture server)
        {
        }

        [Fact]
        public void WaitingVisitor_PopsUpAWaitingNoticeOnTop()
        {
            Conversation conversation = new Conversation(new CompanySessionParam
            {
                ID = "S-notice", AppID = "wxapp1", ClientID = "o_notice", ClientName = "访客丙", SessionStatus = SessionStatusOption.NewClient,
                UserID = string.Empty, StartTime = DateTime.Now, MessageList = new List<TickMessageParam>()
            });

            NotifyFormManager.CreatNotify(conversation);

            // Single throws if a notice left open by another test is still around.
            WaittingNotifyForm notice = Application.OpenForms.OfType<WaittingNotifyForm>().Single();
            try
            {
                Assert.True(notice.Visible);
                Assert.True(notice.TopMost);
            }
            finally
            {
                // Closed in finally, so a failed assertion leaves no notice behind for later
                // Single lookups.
                notice.Close();
            }
        }
    }
}
