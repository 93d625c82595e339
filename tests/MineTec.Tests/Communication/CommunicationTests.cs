/*
 * Integration tests of the communication layer against the company server that StandIn.Start runs,
 * with agent U2 signed in. SignedInAgentFixture prepares this once per test class: it points
 * ShellBllGlobal at that server, deletes remembered *.cdat domains and the local WXDB.db history
 * cache, and clears the cached database contexts. Its VisitorSays posts a follower message through
 * the server's sim/message route. Tests build CompanySessionParam packages by hand and either wrap
 * them in a Conversation or hand them to ConversationCenter through its handler on
 * ShellBllGlobal's private GotCompanyPack event. Classes in the "ShellBllGlobal" collection do not
 * run in parallel, which protects the static state they share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ShellBLL;
using MineTec.WeiXinModel;
using MineTec.WeiXinModel.MessageModel;
using Newtonsoft.Json.Linq;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using Xunit;

namespace MineTec.Tests.Communication
{
    /// <summary>
    /// agent1 (U2) signed in to the company server stand-in (Shell/StandIn), with an empty local history cache.
    /// </summary>
    public class SignedInAgentFixture
    {
        /// <summary>
        /// The order of steps matters. The server runs and the domain is set before LoadCompanyInfo
        /// and SignIn contact it. WXDB.db is deleted after the sign-in, under a folder named by
        /// ShellBllGlobal.CompanyInfo.ID.
        /// </summary>
        public SignedInAgentFixture()
        {
            // GetMainServiceDomain keeps what it read from App.config's MineTecMainDomain; Mono's test host reads no
            // App.config, so it is given the stand-in's address directly.
            MineTec.Tests.Shell.StandIn.Start();
            // Writes the private static MainServiceDomain by reflection. If the field is renamed,
            // GetField returns null and the fixture fails with a NullReferenceException.
            typeof(ShellBllGlobal).GetField("MainServiceDomain", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, CompanyServer.Program.BaseUrl);
            // A company domain that an earlier run remembered (the *.cdat files) may name another port: forgotten here.
            string dataPath = ShellBllGlobal.GetMinetecDataPath().Replace('\\', '/');
            // The folder may not exist yet on a first run, and Directory.GetFiles throws for a
            // missing folder.
            if (Directory.Exists(dataPath))
            {
                foreach (string file in Directory.GetFiles(dataPath, "*.cdat", SearchOption.AllDirectories))
                {
                    File.Delete(file);
                }
            }
            // As the program starts: the local company list (which makes the data folder), then the sign-in.
            new MineTec.ShellBLL.Manager.LoginManager().LoadCompanyInfo();
            // The sign-in is expected to answer "1".
            Assert.Equal("1", MineTec.Tests.Shell.StandIn.SignIn());
            // The session IDs restart with each seeding: a history cache left by an earlier run would answer for them.
            File.Delete(Path.Combine(dataPath, ShellBllGlobal.CompanyInfo.ID, "WXDB.db"));
            // ...and a context that earlier tests opened on the deleted file (its tables made) is forgotten with it.
            ((System.Collections.IDictionary)typeof(DbContextManage).GetField("CacheWeiXinDbContext", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>Plays a follower sending a text into the account; returns the session the server put it in.</summary>
        public string VisitorSays(string openId, string content)
        {
            // UTF-8 is set so the Chinese content and the reply are sent and read as UTF-8. If the
            // reply has no SessionID, the cast yields null.
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string reply = client.UploadString(CompanyServer.Program.BaseUrl + "sim/message",
                    new JObject { ["appId"] = "wxapp1", ["openId"] = openId, ["nickName"] = "访客", ["content"] = content }.ToString());
                return (string)JToken.Parse(reply)["SessionID"];
            }
        }
    }

    [Collection("ShellBllGlobal")]
    public class CommunicationTests : IClassFixture<SignedInAgentFixture>
    {
        readonly SignedInAgentFixture server;

        public CommunicationTests(SignedInAgentFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Builds one text message in session S-H1. A sent message carries agent U2 and 客服一; a
        /// received one has empty user fields. Status is true.
        /// </summary>
        static WeiXinHistoryMessageInFo Text(string id, ActionTypeOption action, string content, DateTime time)
        {
            return new WeiXinHistoryMessageInFo
            {
                AppID = "wxapp1", ID = id, SessionID = "S-H1", ActionType = action, MsgType = MsgTypeOption.text, Content = content,
                MessageTime = time, UserID = action == ActionTypeOption.SendMessage ? "U2" : string.Empty,
                UserName = action == ActionTypeOption.SendMessage ? "客服一" : string.Empty, Status = true
            };
        }

        /// <summary>
        /// TickTime is the message time in ticks, which is what the page sorts by. The message
        /// itself travels JSON-encoded in MessageContent.
        /// </summary>
        static TickMessageParam Tick(MsgActionTypeOption action, WeiXinHistoryMessageInFo message)
        {
            return new TickMessageParam { TickTime = message.MessageTime.Ticks, MsgActionType = action, MessageContent = message.ToEncode(CodingTypeOption.Json), MessageTime = message.MessageTime };
        }

        /// <summary>
        /// Session package with ID "S-" + clientID and an empty MessageList. Tests set status and
        /// userID to choose the ConversationState they expect.
        /// </summary>
        static CompanySessionParam Session(string clientID, SessionStatusOption status, string userID)
        {
            return new CompanySessionParam
            {
                ID = "S-" + clientID, AppID = "wxapp1", ClientID = clientID, ClientName = "访客甲", SessionStatus = status, UserID = userID,
                StartTime = DateTime.Now, SessionSource = SessionSourceOption.ClientOpenSession, MessageList = new List<TickMessageParam>()
            };
        }

        /// <summary>
        /// The search for second starts after the end of first, so any index it finds is above a.
        /// The check therefore means second occurs somewhere after first; for "xAyB" with A then B
        /// it passes, and for "BxA" it fails.
        /// </summary>
        static void AssertInOrder(string html, string first, string second)
        {
            int a = html.IndexOf(first, StringComparison.Ordinal);
            Assert.True(a >= 0, "missing: " + first);
            Assert.True(html.IndexOf(second, a + first.Length, StringComparison.Ordinal) > a, "missing after the first: " + second);
        }

        [Fact]
        public void LiveSessionHtmlShowsTheVisitorTextThenTheAgentReply()
        {
            DateTime start = DateTime.Now.AddMinutes(-2);
            CompanySessionParam session = Session("o_live", SessionStatusOption.UserReception, "U2");
            // Listed out of order: the page sorts the package's messages by tick time.
            session.MessageList.Add(Tick(MsgActionTypeOption.SendMessage, Text("m2", ActionTypeOption.SendMessage, "您好，请问有什么可以帮您", start.AddSeconds(30))));
            session.MessageList.Add(Tick(MsgActionTypeOption.ReceiveMessage, Text("m1", ActionTypeOption.ReceiveMessage, "我想咨询订单", start)));

            // The Conversation is built straight from the package, without going through
            // ConversationCenter.
            Conversation conversation = new Conversation(session);

            AssertInOrder(conversation.GetConversationContent(), "我想咨询订单", "您好，请问有什么可以帮您");
        }

        [Fact]
        public void HistorySessionHtmlShowsItsMessagesInOrder()
        {
            DateTime start = DateTime.Now.AddHours(-1);
            WeiXinHistorySessionInFo session = new WeiXinHistorySessionInFo
            {
                AppID = "wxapp1", SessionID = "S-H1", ClientID = "o_his", ClientName = "访客乙", UserID = "U2", UserName = "客服一",
                StartTime = start, EndTime = start.AddMinutes(5),
                MessageList = new List<WeiXinHistoryMessageInFo>
                {
                    Text("h1", ActionTypeOption.ReceiveMessage, "发货了吗", start),
                    Text("h2", ActionTypeOption.SendMessage, "今天下午发出", start.AddMinutes(1))
                }
            };

            // History sessions are rendered by HistoryManager, not by Conversation.
            string html = HistoryManager.CreateInstance().GetSessionHtml(session);

            AssertInOrder(html, "发货了吗", "今天下午发出");
        }

        /// <summary>
        /// With U2 signed in: NewClient gives Waitting, UserReception by U2 gives Doing, by U3
        /// gives Others, TransferSession gives Transfer, and UserCloseSession gives History.
        /// </summary>
        [Theory]
        [InlineData(SessionStatusOption.NewClient, "", ConversationState.Waitting)]
        [InlineData(SessionStatusOption.UserReception, "U2", ConversationState.Doing)]
        [InlineData(SessionStatusOption.UserReception, "U3", ConversationState.Others)]
        [InlineData(SessionStatusOption.TransferSession, "U3", ConversationState.Transfer)]
        [InlineData(SessionStatusOption.UserCloseSession, "U2", ConversationState.History)]
        public void ConversationStateFollowsTheSessionStatusAndItsAgent(SessionStatusOption status, string userID, ConversationState expected)
        {
            // Guard for the rows above, which mean "mine" or "a colleague's" only while U2 is the
            // signed-in user.
            Assert.Equal("U2", ShellBllGlobal.User.UserID);

            Assert.Equal(expected, new Conversation(Session("o_state", status, userID)).ConversationState);
        }

        /// <summary>
        /// Delivers a package only to ConversationCenter.Instance's handler, so other subscribers
        /// to GotCompanyPack do not run. The backing field of an event is null while nothing is
        /// subscribed, and GetInvocationList would then throw, so the center must have subscribed
        /// first.
        /// </summary>
        static void RaiseCompanyPack(params CompanySessionParam[] sessions)
        {
            CompanyPackeModel pack = new CompanyPackeModel
            {
                ServerTickTime = DateTime.Now.Ticks, SessionList = new List<CompanySessionParam>(sessions), RecentContactList = new List<RecentContactInfo>()
            };
            Delegate handlers = (Delegate)typeof(ShellBllGlobal).GetField("GotCompanyPack", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                if (handler.Target == ConversationCenter.Instance)
                {
                    // The handler is invoked with a null sender.
                    handler.DynamicInvoke(null, new CompanyPackEventArgs { CompanyPackeModel = pack });
                }
            }
        }

        [Fact]
        public void ConversationCenterAddsAWaitingSessionAndRemovesItOnceClosed()
        {
            // ConversationCenter.Instance is shared by every test in the process, so handlers are
            // removed in finally and the session is closed inside the test.
            ConversationCenter center = ConversationCenter.Instance;
            // What CommunicationForm does on load: start the feed, then load the leave-message and recent-contact lists.
            center.Initialize();
            center.GetAllLeaveMessageContact();
            center.GetAllRecentContact();
            List<string> added = new List<string>(), removed = new List<string>();
            EventHandler<ConversationEventArg> onAdded = (s, e) => e.Conversations.ForEach(c => added.Add(c.ClientID));
            EventHandler<ConversationEventArg> onRemoved = (s, e) => e.Conversations.ForEach(c => removed.Add(c.ClientID));
            center.ConversationAdded += onAdded;
            center.ConversationRemoved += onRemoved;
            try
            {
                // A NewClient package is expected to add the conversation in the Waitting state.
                RaiseCompanyPack(Session("o_center", SessionStatusOption.NewClient, ""));
                Assert.Contains("o_center", added);
                Assert.Equal(ConversationState.Waitting, center.Conversations.Find(c => c.ClientID == "o_center").ConversationState);

                // The same client closed by U2 is expected to be removed from Conversations and
                // announced through ConversationRemoved.
                RaiseCompanyPack(Session("o_center", SessionStatusOption.UserCloseSession, "U2"));
                Assert.Contains("o_center", removed);
                Assert.DoesNotContain(center.Conversations, c => c.ClientID == "o_center");
            }
            finally
            {
                center.ConversationAdded -= onAdded;
                center.ConversationRemoved -= onRemoved;
            }
        }

        [Fact]
        public void ASessionTransferredToMeIsAnnouncedAsANewTransfer()
        {
            ConversationCenter center = ConversationCenter.Instance;
            center.Initialize();
            center.GetAllLeaveMessageContact();
            center.GetAllRecentContact();
            List<string> transfers = new List<string>();
            EventHandler<ConversationEventArg> onTransfer = (s, e) => e.Conversations.ForEach(c => transfers.Add(c.ClientID));
            center.GotNewTransferConversation += onTransfer;
            try
            {
                // A session received by colleague U3 is not announced as a transfer.
                RaiseCompanyPack(Session("o_moved", SessionStatusOption.UserReception, "U3"));
                Assert.Empty(transfers);

                RaiseCompanyPack(Session("o_moved", SessionStatusOption.TransferSession, "U2"));
                // Comparing to a one-item array proves exactly one announcement, made by the
                // second package, which transfers the session to U2.
                Assert.Equal(new[] { "o_moved" }, transfers);
                Assert.Equal(ConversationState.Transfer, center.Conversations.Find(c => c.ClientID == "o_moved").ConversationState);
            }
            finally
            {
                center.GotNewTransferConversation -= onTransfer;
            }
        }

        [Fact]
        public void SessionFetchedOnceIsStoredInTheLocalCacheAndReadBackFromIt()
        {
            // The first lookup fetches the session from the server and stores it. A lookup without
            // the fourth argument then returns the stored copy, even after the server's session
            // has grown. Passing true asks again and sees both messages.
            string sessionID = server.VisitorSays("o_cache", "在吗");

            WeiXinHistorySessionInFo fetched = HistoryManager.GetWeiXinSessionByID("wxapp1", sessionID, "o_cache");
            Assert.NotNull(fetched);
            Assert.Equal("在吗", Assert.Single(fetched.MessageList).Content);

            // The server's session grows; the cached copy answers until a new request is asked for.
            Assert.Equal(sessionID, server.VisitorSays("o_cache", "还在吗"));
            WeiXinHistorySessionInFo cached = HistoryManager.GetWeiXinSessionByID("wxapp1", sessionID, "o_cache");
            Assert.Equal(sessionID, cached.SessionID);
            Assert.Equal("在吗", Assert.Single(cached.MessageList).Content);

            // The fourth argument true forces a new request, so the second visitor message
            // appears.
            Assert.Equal(2, HistoryManager.GetWeiXinSessionByID("wxapp1", sessionID, "o_cache", true).MessageList.Count);
        }

        [Fact]
        public void ACachedSessionAskedForAgainWhileThePlatformFailsIsReadFromTheReports()
        {
            string sessionID = server.VisitorSays("o_refetch", "在吗");
            Assert.NotNull(HistoryManager.GetWeiXinSessionByID("wxapp1", sessionID, "o_refetch"));
            // Fail makes the named route fail and returns an Action that undoes this.
            Action restore = MineTec.Tests.Shell.StandIn.Fail("W:api/messageapi/getsession");
            try
            {
                // Even with getsession failing, the forced lookup is expected to return the single
                // message.
                Assert.Equal("在吗", Assert.Single(HistoryManager.GetWeiXinSessionByID("wxapp1", sessionID, "o_refetch", true).MessageList).Content);
            }
            finally
            {
                // Restored in finally so later tests find the route working.
                restore();
            }
        }

        [Fact]
        public void AWaitingSessionIsAddedBeforeTheLeaveMessageListHasLoaded()
        {
            ConversationCenter center = ConversationCenter.Instance;
            center.Initialize();
            center.GetAllRecentContact();
            // CommunicationForm starts the feed and loads the leave-message list at once: a pack can come first.
            List<Conversation> leaveMessages = center.LeaveMessageContacts;
            center.LeaveMessageContacts = null;
            try
            {
                RaiseCompanyPack(Session("o_early", SessionStatusOption.NewClient, ""));
                Assert.Equal(ConversationState.Waitting, center.Conversations.Find(c => c.ClientID == "o_early").ConversationState);
            }
            finally
            {
                center.LeaveMessageContacts = leaveMessages;
                // Closes o_early so the shared center does not keep it for later tests.
                RaiseCompanyPack(Session("o_early", SessionStatusOption.UserCloseSession, "U2"));
            }
        }

        [Fact]
        public void AReplyAfterAColleaguesInTheSamePollIsTitledWithItsOwnAgent()
        {
            // The first package holds U2's message. The next one holds U3's message, then U2's,
            // and is applied with Update.
            DateTime start = DateTime.Now.AddMinutes(-2);
            CompanySessionParam first = Session("o_pair", SessionStatusOption.UserReception, "U2");
            first.MessageList.Add(Tick(MsgActionTypeOption.SendMessage, Text("p1", ActionTypeOption.SendMessage, "我先看看", start)));
            Conversation conversation = new Conversation(first);

            // 客服二 answers, then 客服一 again: both come in the next poll.
            WeiXinHistoryMessageInFo colleague = Text("p2", ActionTypeOption.SendMessage, "我来补充", start.AddSeconds(2));
            colleague.UserID = "U3";
            colleague.UserName = "客服二";
            CompanySessionParam next = Session("o_pair", SessionStatusOption.UserReception, "U2");
            next.MessageList.Add(Tick(MsgActionTypeOption.SendMessage, colleague));
            next.MessageList.Add(Tick(MsgActionTypeOption.SendMessage, Text("p3", ActionTypeOption.SendMessage, "好的谢谢", start.AddSeconds(4))));
            conversation.Update(next);

            string html = conversation.Content;
            // The search starts at the colleague's text, so the 客服一 title on the first message
            // cannot satisfy it. The check then needs a 客服一 title between the colleague's message
            // and "好的谢谢".
            AssertInOrder(html.Substring(html.IndexOf("我来补充", StringComparison.Ordinal)), "客服一", "好的谢谢");
        }

        [Fact]
        public void HistoryShowsAnInternalMessageThatFailedToSend()
        {
            DateTime start = DateTime.Now.AddHours(-1);
            WeiXinHistoryMessageInFo asked = Text("n1", ActionTypeOption.ReceiveMessage, "能开发票吗", start);
            // UserMessage with Status false marks an internal note that failed to send; the
            // history page is still expected to show it after the visitor's question.
            WeiXinHistoryMessageInFo note = Text("n2", ActionTypeOption.UserMessage, "这位访客要开发票", start.AddMinutes(1));
            note.UserID = "U2";
            note.UserName = "客服一";
            note.Status = false;
            WeiXinHistorySessionInFo session = new WeiXinHistorySessionInFo
            {
                AppID = "wxapp1", SessionID = "S-H1", ClientID = "o_note", ClientName = "访客丙", UserID = "U2", UserName = "客服一",
                StartTime = start, EndTime = start.AddMinutes(5),
                MessageList = new List<WeiXinHistoryMessageInFo> { asked, note }
            };

            AssertInOrder(HistoryManager.CreateInstance().GetSessionHtml(session), "能开发票吗", "这位访客要开发票");
        }

        [Fact]
        public void ABroadcastOfADeletedAgentStillShows()
        {
            // UserID U-gone belongs to no agent in these tests; the broadcast view is expected to
            // show the text anyway.
            BroadcastMessageInFo broadcast = new BroadcastMessageInFo
            {
                ID = "B-gone", AppID = "wxapp1", UserID = "U-gone", SendStatus = SendBroadcastStatusOption.Ok, SendType = SendBroadcastTypeOption.All,
                SendCount = 3, CreateTime = DateTime.Now,
                MessageContent = new MineTec.WeiXinModel.ParamModel.WeiXinMessageParam { MsgType = MsgTypeOption.text, MessageContent = "今晚八点上新" }.ToEncode(CodingTypeOption.Json)
            };

            // MessageContent is a JSON-encoded WeiXinMessageParam, so the view has to decode it to
            // find the text.
            Assert.Contains("今晚八点上新", MsgHtmlConverter.WeiXinHtml.ConvertBroadcastView(new List<BroadcastMessageInFo> { broadcast }));
        }
    }
}
