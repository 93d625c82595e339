/*
 * Checks how the client turns company-server data into what its readers show: history rows,
 * downloaded image and video-thumbnail files, a team list after one member quits, the home page's
 * contact count, tag filters, and batch-invite eligibility. Each test seeds a follower, sometimes
 * edits the server store's records in place, then calls the manager or form and asserts on its
 * output. The ShellBllGlobal collection keeps these tests from running in parallel with the other
 * tests of that collection, since they share global shell state. A sign-in precedes every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.MultiInvent;
using MineTec.HomeInfoBLL.Manage;
using MineTec.ReportModel.FilterParam;
using MineTec.ShellBLL;
using MineTec.Tests.Shell;
using MineTec.WeiXinModel.ClientModel;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs
{
    /// <summary>
    /// Answers of the stand-in and the codec in the form that the first commit's readers take them: history rows, a
    /// follower's image key, a colleague quitting a team, the home page's visitor count, the tag filters, and a visitor
    /// without an owner.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ClientReadingsTests
    {
        public ClientReadingsTests()
        {
            // xUnit builds a new instance for each test, so this sign-in runs before every test.
            // Any answer other than "1" fails the test here, before it reads anything.
            Assert.Equal("1", StandIn.SignIn());
        }

        [Fact]
        public void HistoryRowsShowTheDurationInMinutesAndTheSourceInWords()
        {
            Follower("o_read_hist", "时长访客");
            // Backdating the store's last session for this follower by three minutes is what makes
            // the Duration column below read 3分钟.
            CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_read_hist").StartTime = DateTime.Now.AddMinutes(-3);
            int pages, total;
            // The client name is unique to this test, so the session view holds one row, which
            // Single requires. The page count and total are returned but not checked.
            DataTable rows = HistoryManager.CreateInstance().GetViewByFilter(new WeiXinHistoryFilterParam { ClientName = "时长访客" }, WeiXinHistoryViewTypeOption.SessionView, 1, out pages, out total);
            DataRow row = rows.Rows.Cast<DataRow>().Single();
            Assert.Equal("3分钟", row["Duration"]);
            Assert.Equal("访客发起", row["SessionSource"]);
        }

        /// <summary>The served follower sends a small picture, and the conversation takes the poll's update of it.</summary>
        static void SendsAnImage(Conversation conversation)
        {
            using (MemoryStream image = new MemoryStream())
            {
                // A blank 40×30 bitmap saved as JPEG gives real image bytes to post. The bitmap is
                // disposed before ToArray, which only needs the stream.
                using (Bitmap bitmap = new Bitmap(40, 30))
                {
                    bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                Sim("POST", "message?appId=wxapp1&openId=" + conversation.ClientID + "&msgType=image", image.ToArray());
            }
            // Update is given the store's last session for this client, so the conversation's
            // messages include the image just posted.
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == conversation.ClientID));
        }

        [Fact]
        public void AFollowersImageIsDownloadedIntoTheLocalMediaFolder()
        {
            Conversation conversation = Served("o_read_img", "图片访客");
            SendsAnImage(conversation);
            // What ChatPanel.tryGetChatImages does for each image of the transcript that has no local file yet.
            string key = conversation.GetUnLoadImageMessage().Single();
            // GetImgByKey returns a local path for the key. The test requires a file at that path,
            // under the client's data folder.
            string path = DownloadManager.GetImgByKey(conversation.AppID, conversation.ClientID, key);
            Assert.True(File.Exists(path), "path: " + path);
            // Both paths are normalised to forward slashes and the folder's trailing slash is
            // dropped, so the prefix check holds whichever separator each path uses.
            Assert.StartsWith(ShellBllGlobal.GetWeiXinClientDataPath("wxapp1", "o_read_img").Replace('\\', '/').TrimEnd('/'), path.Replace('\\', '/'));
        }

        [Fact]
        public void AFollowersVideoThumbnailIsDownloadedAsTheMonitorAsksForIt()
        {
            Conversation conversation = Served("o_read_video", "视频访客");
            SendsAnImage(conversation);
            string thumb = conversation.GetUnLoadImageMessage().Single();
            // The image's key serves as both the video ID and the thumbnail ID, so the video
            // message points at media already posted.
            string video = Newtonsoft.Json.JsonConvert.SerializeObject(new MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel { VideoID = thumb, VideoThumbID = thumb });
            Sim("POST", "message?appId=wxapp1&openId=o_read_video&msgType=video&content=" + Uri.EscapeDataString(video));
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_read_video"));
            // What MonitorForm (and the history) does for a video of the transcript: its thumbnail under "<key>.videoImg".
            var record = Newtonsoft.Json.JsonConvert.DeserializeObject<MineTec.WeiXinModel.MessageModel.ReceiveMessageModel.ReceiveVideoMessageRecordModel>(conversation.MessageList.Last(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.video).Content);
            FileDownloadedEventArgs done = null;
            // The handler matches the bare key, while the request below appends .videoImg. The
            // test therefore requires the event to report the key without that suffix.
            HistoryManager.CreateInstance().FileDownloadedEvent += (s, e) => { if (e.key == thumb) done = e; };
            HistoryManager.CreateInstance().GetImg(new List<string> { record.VideoThumbID + ".videoImg" }, "wxapp1", "o_read_video");
            // Pump waits on the condition that the handler has captured the event's arguments.
            Pump(() => done != null);
            Assert.True(File.Exists(done.path), "path: " + done.path);
            // The media ID is read from the key's JSON. No file in the exception folder may
            // contain it, so a download that logged an error fails the test even if the file
            // arrived. A missing folder counts as no records.
            string mediaId = (string)Newtonsoft.Json.Linq.JObject.Parse(thumb)["MediaID"];
            string records = WeldeRio.Utility.UtilityGlobal.Path.MyExceptionDirectory;
            Assert.DoesNotContain(Directory.Exists(records) ? Directory.GetFiles(records) : new string[0], f => File.ReadAllText(f).Contains(mediaId));
        }

        [Fact]
        public void AColleagueWhoQuitsLeavesTheRestOfTheTeamInPlace()
        {
            Conversation conversation = Served("o_read_team", "协作访客");
            // The team list is a comma-separated string set directly on the store's follower
            // record.
            CompanyServer.Store.FindFollower("wxapp1", "o_read_team").Info.TeamUserIDList = "U1,U2,U3";
            using (TeamUserForm team = new TeamUserForm(conversation))
            {
                Call(team, "quitTeamwork", false); // Btn_Quit_Click, once its question is answered yes
            }
            // Expecting U1,U3 from U1,U2,U3 means quitting removes only U2 and keeps the remaining
            // IDs in their order.
            Assert.Equal("U1,U3", WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_read_team", "wxapp1", true).TeamUserIDList);
        }

        [Fact]
        public void TheHomePageCountsAFirstTimeVisitorOnce()
        {
            // The poll hands each new package to HomeInfoManager on a pool thread; UserDataChanged tells when it has counted it.
            int mine = -1;
            // mine is reset to -1 before each poll, so each Pump waits for a fresh count rather
            // than seeing the previous one.
            EventHandler<UserDataChangeEventargs> counted = (s, e) => mine = e.MyRecord.ContactCount;
            HomeInfoManager.CreateInstance().UserDataChanged += counted;
            // The poll's timer handler is private and static. It is found by reflection and
            // invoked with a null sender and null arguments to run one poll at once.
            MethodInfo poll = typeof(ShellBllGlobal).GetMethod("GetCompanyPackTimer_Elapsed", BindingFlags.Static | BindingFlags.NonPublic);
            Follower("o_read_new", "新访客");
            poll.Invoke(null, new object[] { null, null });
            Pump(() => mine >= 0);
            // The count after the follower is merely known, and not yet served, is the baseline.
            int before = mine;
            mine = -1;
            Served("o_read_new", "新访客");
            poll.Invoke(null, new object[] { null, null });
            Pump(() => mine >= 0);
            // The handler is detached before the assertion, so later tests do not write into this
            // test's variable.
            HomeInfoManager.CreateInstance().UserDataChanged -= counted;
            // Serving the same follower must raise the count by exactly one, for example from 7 to
            // 8.
            Assert.Equal(before + 1, mine);
        }

        [Fact]
        public void TheTagFiltersAllAndNoTagGiveEveryVisitorAndThoseWithoutTags()
        {
            Follower("o_read_tag1", "标签筛选甲");
            Follower("o_read_tag2", "标签筛选乙");
            // Only the first follower gets a tag. The second stays untagged.
            CompanyServer.Store.FindFollower("wxapp1", "o_read_tag1").Info.ClientTagID = "T1";
            Func<string, string[]> visitors = tag =>
            {
                int total, pages;
                // The shared name prefix and UserID All limit the query to this test's two
                // followers.
                GuestFileterParam filter = new GuestFileterParam { TagID = tag, GuestName = "标签筛选", UserID = "All" };
                // IDs are sorted, so the comparisons below do not depend on the order of the
                // results.
                return ConversationCenter.Instance.GetGuestInfo(filter, 1, out total, out pages).Select(g => g.ClientID).OrderBy(id => id).ToArray();
            };
            Assert.Equal(new[] { "o_read_tag1", "o_read_tag2" }, visitors("all"));
            Assert.Equal(new[] { "o_read_tag2" }, visitors("NoTag"));
        }

        [Fact]
        public void AVisitorWithoutAnOwnerCanBeBatchInvited()
        {
            Follower("o_read_free", "无主访客");
            // Closing the session over the sim endpoint leaves the follower with no open session.
            Sim("POST", "close?appId=wxapp1&openId=o_read_free");
            // Inviting visitors that are no one's is an administrator's right.
            bool wasAdmin = ShellBllGlobal.User.IsAdmin;
            // IsAdmin is global user state. It is restored in the finally block, so later tests
            // see the original value even when an assertion fails.
            ShellBllGlobal.User.IsAdmin = true;
            try
            {
                using (MultiInventForm form = new MultiInventForm(new Dictionary<string, string> { { "o_read_free", "wxapp1" } }))
                {
                    form.Show();
                    // The form's private list is fetched once and then watched, so the check sees
                    // rows added to that same list object.
                    List<WeiXinClientInFo> listed = Field<List<WeiXinClientInFo>>(form, "_clientInfos");
                    Pump(() => listed.Count > 0);
                    Assert.Equal("o_read_free", listed.Single().OpenID);
                    // The row's invite status is asserted through Province.
                    Assert.Equal("可直接邀请", listed.Single().Province);
                }
            }
            finally
            {
                ShellBllGlobal.User.IsAdmin = wasAdmin;
            }
        }

        [Fact]
        public void AVisitorOfAnAgentOutsideTheFriendListIsNotBatchInvited()
        {
            Follower("o_read_other", "他人访客");
            Sim("POST", "close?appId=wxapp1&openId=o_read_other");
            // U9 is in no one's friend list: an administrator invites the visitors of his friends only.
            WeiXinInfoManager.CreateInstance().SetWeixinLastUser("o_read_other", "wxapp1", "U9", "客服九");
            bool wasAdmin = ShellBllGlobal.User.IsAdmin;
            ShellBllGlobal.User.IsAdmin = true;
            try
            {
                using (MultiInventForm form = new MultiInventForm(new Dictionary<string, string> { { "o_read_other", "wxapp1" } }))
                {
                    form.Show();
                    List<WeiXinClientInFo> listed = Field<List<WeiXinClientInFo>>(form, "_clientInfos");
                    Pump(() => listed.Count > 0);
                    Assert.Equal("无法邀请好友列表之外的所属客服访客", listed.Single().Province);
                    // Besides the status text, the visitor is marked with SubscribeBroadcast
                    // false.
                    Assert.False(listed.Single().SubscribeBroadcast);
                }
            }
            finally
            {
                ShellBllGlobal.User.IsAdmin = wasAdmin;
            }
        }
    }
}
