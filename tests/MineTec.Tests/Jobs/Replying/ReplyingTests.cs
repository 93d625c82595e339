/*
 * Exercises the reply-side jobs of the chat client. These cover sending text, links, images,
 * faces, media, voice and templates, managing quick replies, and transfer, close, send-back and
 * teamwork. Most tests take a fresh session for a unique openId through AcceptedConversation and
 * open the UI class in a host form. They call its private handlers by reflection, then check
 * /sim/outbox or /sim/state for what reached the follower or how the session ended. A modal dialog
 * that a handler opens is answered by Answer<T>, a UI timer that acts on the dialog while the
 * handler waits in its modal loop. The constructor signs in again before each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Manage;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.CommunicationModule.Material;
using MineTec.CommunicationModule.ReplyForms;
using MineTec.WeiXinModel.ClientModel;
using MineTec.WeiXinModel;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using Minetec.BaseUI.BaseControl;
using MineTec.ShellBLL;
using MineTec.Tests.Shell;
using Newtonsoft.Json.Linq;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using Xunit;

namespace MineTec.Tests.Jobs.Replying
{
    /// <summary>
    /// The reply, quick-reply, transfer, close/send-back and teamwork jobs, each through the UI class it starts in, against
    /// the stand-in with a follower played through /sim/ and agent1 signed in.
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class ReplyingTests
    {
        /// <summary>
        /// Paths are appended with no separator, so BaseUrl is expected to end with a slash.
        /// </summary>
        static string Server { get { return CompanyServer.Program.BaseUrl; } }

        public ReplyingTests()
        {
            // xUnit builds a new instance for every test, so every test starts only after SignIn
            // returns "1".
            Assert.Equal("1", StandIn.SignIn());
        }

        static JToken Sim(string path)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Message and close calls are sent as POSTs with an empty body; all other /sim/
                // paths are read with GET. Both replies are parsed as JSON.
                return JToken.Parse(path.StartsWith("sim/message") || path.StartsWith("sim/close") ? client.UploadString(Server + path, "") : client.DownloadString(Server + path));
            }
        }

        /// <summary>The follower writes in; agent1 takes the session; the conversation as the poll's package gives it.</summary>
        static Conversation AcceptedConversation(string openId)
        {
            // The follower's nickname is its openId, so every test's follower has a distinct name.
            Sim("sim/message?appId=wxapp1&openId=" + openId + "&nickName=" + openId + "&content=hello");
            Conversation conversation = new Conversation(Session(openId));
            // Accept must succeed before the conversation can send.
            Assert.True(conversation.Accept());
            // Refreshed from a second package fetch, so the conversation carries the state the
            // server holds after the accept.
            conversation.Update(Session(openId));
            return conversation;
        }

        static CompanySessionParam Session(string openId)
        {
            // Fetches the same company package the client's poll requests, using the current
            // access token.
            RequestParamModel rq = new RequestParamModel { Action = ActionOption.Default, Content = "0", Token = ShellBllGlobal.GetAccessToken() };
            HttpRequestResultParam response = HttpHelper.Post(ShellBllGlobal.WebDomin + "/API/MessageAPI/GetCompanyPacke", CodingExtend.ToEncode(rq));
            CompanyPackeModel pack = new CompanyPackeModel();
            // The response body is compressed, so it is decompressed before it is decoded into the
            // model.
            CodingExtend.ToDecode(pack, ZipUtil.Decompress(response.ResultParam.Result));
            // Takes the last session listed for the follower; Last throws when the follower has
            // none.
            return pack.SessionList.Last(s => s.ClientID == openId);
        }

        static JToken State(string openId)
        {
            return Sim("sim/state")["Sessions"].Last(s => (string)s["ClientID"] == openId);
        }

        /// <summary>Waits for the background send (Task.DoAsyncTask) to reach the follower.</summary>
        static JArray Outbox(string openId, int count)
        {
            // Polls up to 100 times, 100 ms apart (about ten seconds), until at least count
            // messages are there. It returns the last list even if that list is shorter, so the
            // caller's assertion shows what did arrive.
            JArray list = null;
            for (int i = 0; i < 100; i++)
            {
                list = (JArray)Sim("sim/outbox?appId=wxapp1&openId=" + openId);
                // With count 0 the first fetch already satisfies the check, which lets a caller
                // assert that nothing was sent.
                if (list.Count >= count) break;
                Thread.Sleep(100);
                Application.DoEvents();
            }
            return list;
        }

        static T Field<T>(object owner, string name)
        {
            // Unlike the helper in the module tests, this one finds only non-public fields; a
            // public field name gives null and then a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            // An exception thrown inside the invoked handler reaches the test wrapped in a
            // TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        static ChatPanel OpenChat(Form host, Conversation conversation)
        {
            ChatPanel panel = new ChatPanel { Dock = DockStyle.Fill };
            host.Controls.Add(panel);
            // The panel is shown before Initialize and SetConversation, the order every chat test
            // here relies on.
            host.Show();
            panel.Initialize();
            panel.SetConversation(conversation);
            // One pump lets work queued by SetConversation run before the test starts typing.
            Application.DoEvents();
            return panel;
        }

        [Fact]
        public void ChatPanel_SendsComposedTextLinkAndImageToTheFollower()
        {
            Conversation conversation = AcceptedConversation("o_jobsB_text");
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                MessageEditor editor = Field<MessageEditor>(panel, "MsgEditer");
                editor.Text = "您好，请问有什么可以帮您";
                // The handler is called with a null sender, as every send in these tests is.
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);

                JArray sent = Outbox("o_jobsB_text", 1);
                Assert.Equal("您好，请问有什么可以帮您", (string)sent.Last["Content"]);
                // The message goes out as U2, the signed-in agent1.
                Assert.Equal("U2", (string)sent.Last["UserID"]);
                // A successful send empties the composer.
                Assert.False(editor.HasContent);

                // A link from AddLinkForm goes out as an anchor.
                using (Answer<AddLinkForm>(form =>
                {
                    Field<DZTextBox>(form, "Txb_Name").Text = "官网";
                    Field<DZTextBox>(form, "Txb_Url").Text = "example.com/help";
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    // Btn_Link_Click shows AddLinkForm modally; Answer fills it in and confirms
                    // while the call waits. Disposing the answer afterwards stops its timer.
                    Call(editor, "Btn_Link_Click", null, EventArgs.Empty);
                }
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                Assert.Equal("<a href='http://example.com/help'>官网</a>", (string)Outbox("o_jobsB_text", 2).Last["Content"]);

                // A dropped .png goes into the temp folder as .jpg, up through FileDataAPI/UploadMediaMessage, and reaches
                // the follower as image media that can be fetched back.
                string image = Png("jobsB-reply.png");
                // The image path is passed in the sender's place, as a drag of that file would
                // deliver it.
                Call(editor, "RTxb_ChatInput_DragImg", image, EventArgs.Empty);
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                sent = Outbox("o_jobsB_text", 3);
                Assert.Equal("image", (string)sent.Last["MsgType"]);
                using (WebClient client = new WebClient())
                using (Image fetched = Image.FromStream(new MemoryStream(client.DownloadData(Server + "wx/WX-1/API/FileDataAPI/GetMediaFile?Key=" + ((string)sent.Last["Content"]).Replace("#ActionMediaUrl#", "")))))
                {
                    // The file was made as a PNG, so a JPEG coming back shows it was converted on
                    // the way up.
                    Assert.Equal(ImageFormat.Jpeg, fetched.RawFormat);
                }

                // A link whose name has capitals goes out with them.
                using (Answer<AddLinkForm>(form =>
                {
                    Field<DZTextBox>(form, "Txb_Name").Text = "About Us";
                    Field<DZTextBox>(form, "Txb_Url").Text = "example.com/help";
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(editor, "Btn_Link_Click", null, EventArgs.Empty);
                }
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                Assert.Equal("<a href='http://example.com/help'>About Us</a>", (string)Outbox("o_jobsB_text", 4).Last["Content"]);
            }
        }

        [Fact]
        public void MessageEditor_SendsAFaceAndAMaterialImageToTheFollower()
        {
            Conversation conversation = AcceptedConversation("o_jobsF_face");
            // Uploads an image to the account's material library, so MediaSelectForm has an
            // ImageCard to offer.
            WeiXinInfoManager.CreateInstance().UploadWeiXinMaterial("wxapp1", MaterialTypeOption.image, Png("jobsF-material.png"), "0");
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                MessageEditor editor = Field<MessageEditor>(panel, "MsgEditer");
                // A face picked in FaceSelectForm (the click hides it) goes out as its WeChat code.
                Call(editor, "Btn_SelectFace_Click", null, EventArgs.Empty);
                FaceSelectForm faces = Field<FaceSelectForm>(editor, "_faceSelectForm");
                // Clicks the first face picture; the handler ignores nothing but the sender it is
                // given.
                Call(faces, "Pb_MouseClick", Descendants(faces).OfType<PictureBox>().First(), null);
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                Assert.Equal("/::)", (string)Outbox("o_jobsF_face", 1).Last["Content"]);

                // The image picked in MediaSelectForm goes out at once (the editor raises EditCompleted) as image media.
                using (Answer<MediaSelectForm>(form =>
                {
                    Control card = Descendants(form).OfType<ImageCard>().FirstOrDefault();
                    // The cards load after the form opens; returning false makes Answer try again
                    // on its next tick.
                    if (card == null) return false;
                    Call(card, "Img_Click", card, EventArgs.Empty);
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(editor, "Btn_SelectArticle_Click", null, EventArgs.Empty);
                }
                Assert.Equal("image", (string)Outbox("o_jobsF_face", 2).Last["MsgType"]);
            }
        }

        [Fact]
        public void MessageEditor_DisposedWithItsFormNoLongerHearsThePlayerStop()
        {
            MessageEditor editor;
            using (Form host = new Form())
            {
                host.Controls.Add(editor = new MessageEditor());
                host.Show();
            }
            // the handler reads the editor's window handle, which a disposed editor no longer has
            Delegate stopped = (Delegate)typeof(PlayerForm).GetField("PlayStopped", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // A null event has no invocation list, so an empty array stands in for it.
            Assert.DoesNotContain(editor, (stopped == null ? new Delegate[0] : stopped.GetInvocationList()).Select(d => d.Target));
        }

        [Fact]
        public void MediaSelectForm_SendsTheSeededArticleFileAndCardToTheFollower()
        {
            Conversation conversation = AcceptedConversation("o_jobs23_media");
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                MessageEditor editor = Field<MessageEditor>(panel, "MsgEditer");
                // Each pair is a tab title and the MsgType expected for the card picked there.
                string[][] picks = { new[] { "图文", "news" }, new[] { "文件", "file" }, new[] { "卡片", "miniprogrampage" }, new[] { "视频", "video" } };
                for (int i = 0; i < picks.Length; i++)
                {
                    // The tab's card, once loaded, is picked and confirmed; the editor sends it at once.
                    using (Answer<MediaSelectForm>(form =>
                    {
                        TabControl tabs = Field<TabControl>(form, "Tab_Main");
                        TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == picks[i][0]);
                        // Switching tabs starts loading that tab's cards, so the first tick after
                        // a switch only switches and waits.
                        if (tabs.SelectedTab != page) { tabs.SelectedTab = page; return false; }
                        Control card = Descendants(page).FirstOrDefault(c => c is ArticleContainer || c is FileCard || c is MiniAppCard || c is VideoCard);
                        if (card == null) return false;
                        // Article containers react to a left mouse click at (5, 5); the other card
                        // types each have their own click handler.
                        if (card is ArticleContainer) Call(card, "Article_MouseClick", card, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        else Call(card, card is FileCard ? "this_Click" : card is VideoCard ? "Video_Click" : "Img_Click", card, EventArgs.Empty);
                        Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                        return true;
                    }))
                    {
                        Call(editor, "Btn_SelectArticle_Click", null, EventArgs.Empty);
                    }
                    // After pick i, the follower has received i + 1 messages, and the last one is
                    // of the expected type.
                    Assert.Equal(picks[i][1], (string)Outbox("o_jobs23_media", i + 1).Last["MsgType"]);
                }
                // the video goes out as the JSON that the transcript reads
                Assert.Equal("M5", (string)JObject.Parse((string)Outbox("o_jobs23_media", 4).Last["Content"])["MediaID"]);
            }
        }

        [Fact]
        public void MediaSelectForm_SwitchedToTheOtherAccountListsItsGroupsOnceAndLoadsItsCardsAgain()
        {
            using (MediaSelectForm form = new MediaSelectForm("wxapp2"))
            {
                form.Show();
                TabControl tabs = Field<TabControl>(form, "Tab_Main");
                Control groups = Field<Control>(form, "Pan_Group");
                Func<MiniAppCard> shownCard = () =>
                {
                    TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "卡片");
                    tabs.SelectedTab = page;
                    // Waits up to 100 times 50 ms for the tab's mini-program card; Single then
                    // requires exactly one.
                    for (int i = 0; i < 100 && !Descendants(page).OfType<MiniAppCard>().Any(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                    return Descendants(page).OfType<MiniAppCard>().Single();
                };
                MiniAppCard first = shownCard();
                // The group count is taken before the switch so that the switch can be shown not
                // to add the groups a second time.
                int groupCount = groups.Controls.Count;
                // The event args carry wxapp1's settings, as a pick in the account combo would.
                Call(form, "Cmb_App_SelectedItemChanged", null, new Minetec.BaseUI.BaseControl.Cmb.ComboBoxItemClickedEventArgs(WeiXinInfoManager.CreateInstance().GetWeixinInfo("wxapp1")));
                // A different card instance shows that the cards were loaded again for the new
                // account.
                Assert.NotSame(first, shownCard());
                Assert.Equal(groupCount, groups.Controls.Count);
            }
        }

        [Fact]
        public void MediaSelectForm_OpensForAnAccountThatHasNoSettingsAndOffersTheFirstAccount()
        {
            using (MediaSelectForm form = new MediaSelectForm("wxapp_gone"))
            {
                form.Show();
                Application.DoEvents();
                // With no settings for the requested account, the combo shows the name of the
                // first configured account.
                Assert.Equal("测试公众号", Field<Control>(form, "Cmb_App").Text);
                Assert.Contains(Field<TabControl>(form, "Tab_Main").TabPages.Cast<TabPage>(), p => p.Text == "语音");
            }
        }

        [Fact]
        public void ChatPanel_SendsAVoiceFileThatShowsItsLength()
        {
            Conversation conversation = AcceptedConversation("o_jobs23_voice");
            string mp3 = Path.Combine(Path.GetTempPath(), "jobs23-voice.mp3");
            // Produces a one-second sine tone as an mp3; -y overwrites an earlier file, and
            // WaitForExit makes sure the file is complete before it is used.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg", "-loglevel error -y -f lavfi -i sine=duration=1 \"" + mp3 + "\"") { UseShellExecute = false }).WaitForExit();
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                MessageEditor editor = Field<MessageEditor>(panel, "MsgEditer");
                editor.AddVoiceToEditor(mp3);
                // The editor labels the voice with its length, so the one-second tone shows as 1".
                Assert.Equal("1\"", Descendants(editor).OfType<DZLable>().Single(l => mp3.Equals(l.Tag)).Text);
                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                Assert.Equal("voice", (string)Outbox("o_jobs23_voice", 1).Last["MsgType"]);
            }
        }

        [Fact]
        public void ChatPanel_FindsTheAgentsOwnImagesAgainWhenTheConversationOpensAgain()
        {
            Conversation conversation = AcceptedConversation("o_jobs34_own");
            string mp4 = Path.Combine(Path.GetTempPath(), "jobs34-own.mp4");
            // The seeded M5 media's bytes are written to disk, so there is a real video to send.
            File.WriteAllBytes(mp4, CompanyServer.Store.MediaFiles["M5"].Bytes);
            // a video and a voice before the images: a content that the search for images cannot read ends it
            Assert.Equal("", conversation.SendMedia(mp4, MsgTypeOption.video));
            Assert.Equal("", conversation.SendLinkVoice("M6"));
            Assert.Equal("", conversation.SendMedia(Png("jobs34-own.jpg"), MsgTypeOption.image));
            Assert.Equal("", conversation.SendLinkImg("M2"));

            // A new Conversation built from the package, as opening the chat again would build it.
            Conversation again = new Conversation(Session("o_jobs34_own"));
            using (Form host = new Form())
            {
                OpenChat(host, again);
                string[] copies = { };
                // Waits up to ten seconds until both images have a local copy and each copy's path
                // appears in the transcript as src ="…".
                for (int i = 0; i < 100 && !(copies.Length == 2 && copies.All(c => c != "" && again.Content.Contains("src =\"" + c + "\""))); i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                    // An empty path from GetLocalFile means the image has not been downloaded yet.
                    copies = again.MessageList.Where(m => m.MsgType == MsgTypeOption.image).Select(m => MediaMsgManager.GetLocalFile("wxapp1", "o_jobs34_own", m.Content)).ToArray();
                }
                Assert.Equal(2, copies.Length);
                Assert.All(copies, c => Assert.Contains("src =\"" + c + "\"", again.Content));
            }
        }

        [Fact]
        public void DownloadManager_KeepsAFollowersImageThatSeveralOpeningsFetchAtOnce()
        {
            Conversation conversation = AcceptedConversation("o_jobs34_race");
            MineTec.Tests.Jobs.Visitors.VisitorJobs.Sim("POST", "message?appId=wxapp1&openId=o_jobs34_race&msgType=image", File.ReadAllBytes(Png("jobs34-race.jpg")));
            // The key of the follower's latest image, taken from the package's message list.
            string key = new Conversation(Session("o_jobs34_race")).MessageList.Last(m => m.MsgType == MsgTypeOption.image).Content;
            // All eight threads wait at the barrier and are released together, so their downloads
            // of the same key overlap.
            Barrier start = new Barrier(8);
            Thread[] openings = Enumerable.Range(0, 8).Select(i => new Thread(() => { start.SignalAndWait(); DownloadManager.GetImgByKey("wxapp1", "o_jobs34_race", key); })).ToArray();
            Array.ForEach(openings, t => t.Start());
            Array.ForEach(openings, t => t.Join());
            // After every thread has finished, the one local file must still be a readable image.
            Assert.True(DownloadManager.checkImageValid(MediaMsgManager.GetLocalFile("wxapp1", "o_jobs34_race", key)));
        }

        [Fact]
        public void TemplateSelectView_OpensTheSavedTemplateInTemplateMessageEditForm()
        {
            using (TemplateSelectForm form = new TemplateSelectForm("wxapp1"))
            {
                form.Show();
                TemplateMessageCard card = null;
                // Waits up to 100 times 50 ms for the saved template's card to load.
                for (int i = 0; i < 100 && card == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                    card = Descendants(form).OfType<TemplateMessageCard>().FirstOrDefault();
                }
                TemplateSelectView view = Field<TemplateSelectView>(form, "_selectView");
                // Clicking the card selects it; Btn_Edit_Click then edits the selected template.
                Call(view, "Card_Click", card, EventArgs.Empty);
                // 编辑 shows the saved message's values; the one changed there is what the form hands back.
                using (Answer<TemplateMessageEditForm>(edit =>
                {
                    // The box that holds the seeded value A1001 gets the new value.
                    Descendants(edit).OfType<TextBox>().Single(t => t.Text == "A1001").Text = "A2002";
                    // the link's box lies whole inside the form, below the template's rows
                    TextBox link = Field<TextBox>(Field<TemplateEditView>(edit, "templateEditView1"), "Txb_Link");
                    Assert.True(edit.RectangleToScreen(edit.ClientRectangle).Contains(link.RectangleToScreen(link.ClientRectangle)), link.Bounds + " outside the form");
                    link.Text = "http://example.com/order";
                    Call(edit, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(view, "Btn_Edit_Click", null, EventArgs.Empty);
                }
                // The edit form's OK also closes the select form with OK, and TemplateMsg holds
                // the edited values.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("TM1", form.TemplateMsg.TemplateID);
                Assert.Contains(form.TemplateMsg.Data, d => d.Value == "A2002");
                Assert.Equal("http://example.com/order", form.TemplateMsg.Url);
            }
        }

        static string Png(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // A 64×64 solid bitmap always saved in PNG format, even when the name ends in .jpg, as
            // some callers' names do. A file of the same name is overwritten.
            using (Bitmap bitmap = new Bitmap(64, 64))
            {
                Graphics.FromImage(bitmap).Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void ReplyForm_PutsAQuickReplyIntoTheComposerThatThenGoesOut()
        {
            Conversation conversation = AcceptedConversation("o_jobsB_quick");
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                ReplyItem item = Descendants(panel._replyView).OfType<ReplyItem>().First(r => r.ReplyInfo.ID == "R1a");
                // A double-click is raised with a click count of 2, as the item's handler expects.
                typeof(ReplyItem).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                // The quick reply goes into the composer rather than straight to the follower.
                Assert.Equal("您好，很高兴为您服务！", Field<MessageEditor>(panel, "MsgEditer").Text);

                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                Assert.Equal("您好，很高兴为您服务！", (string)Outbox("o_jobsB_quick", 1).Last["Content"]);
            }
        }

        [Fact]
        public void ReplyEditForm_SavesANewGroupAndReplyThatItsHotCodeFinds()
        {
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                using (Answer<ShortcutReplyGroupCreatForm>(form =>
                {
                    Field<Control>(form, "Txb_Name").Text = "售后";
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(edit, "Btn_NewGroup_Click", null, EventArgs.Empty);
                }
                // The new group is found by the ShortcutReplyGroupInFo in its Tag and then
                // selected, so the new reply is added to it.
                Control group = Descendants(edit).Single(c => c.Tag is ShortcutReplyGroupInFo && ((ShortcutReplyGroupInFo)c.Tag).Title == "售后");
                Call(edit, "Rgi_Click", group, EventArgs.Empty);
                using (Answer<ShortcutReplyCreatForm>(form =>
                {
                    Field<DZTextBox>(form, "Txb_Title").TextS = "退换";
                    Field<HtmlTextBox>(form, "Txb_Content").HtmlText = "七天无理由退换";
                    // The code is typed without a slash; the lookup below finds it as "/38".
                    Field<DZTextBox>(form, "Txb_Code").TextS = "38";
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(edit, "Btn_New_Click", null, EventArgs.Empty);
                }
                Call(edit, "Btn_OK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, edit.DialogResult);
            }

            ShortcutReplyGroupInFo saved = ShortCutReplyManager.GetReply().Single(g => g.Title == "售后");
            // A group made here belongs to U2, the signed-in agent.
            Assert.Equal("U2", saved.BelongUserID);
            Assert.Equal("七天无理由退换", saved.ShortcutReplyList.Single().Content);
            // The composer's hot code looks the reply up by its code.
            Assert.Equal("退换", ShortCutReplyManager.GetReplyWithCode("/38").Title);
        }

        [Fact]
        public void ReplyEditForm_DeletedReplyAndGroupStayDeleted()
        {
            // GUIDs keep these groups apart from groups that earlier tests or runs saved.
            string kept = Guid.NewGuid().ToString("N"), gone = Guid.NewGuid().ToString("N");
            // The reply kept gets ShowIndex 0 and the deleted one gets 1; the ID prefix r or x
            // keeps the two IDs distinct.
            Func<string, string, ShortcutReplyInFo> reply = (id, title) => new ShortcutReplyInFo { ID = id, GroupID = kept, Title = title, Content = title, ShowIndex = title == "留" ? 0 : 1 };
            new ShortCutReplyManager().UpdateReplyGroup(new List<ShortcutReplyGroupInFo> {
                new ShortcutReplyGroupInFo { ID = kept, Title = "删回复", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo> { reply("r" + kept, "留"), reply("x" + kept, "删") } },
                new ShortcutReplyGroupInFo { ID = gone, Title = "删分组", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo>() } });
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                Call(edit, "Rgi_Click", Descendants(edit).Single(c => c.Tag is ShortcutReplyGroupInFo && ((ShortcutReplyGroupInFo)c.Tag).ID == kept), EventArgs.Empty);
                Descendants(edit).OfType<ReplyEditItem>().Single(r => r.ReplyInfo.Title == "删").IsCheck = true;
                Call(edit, "Btn_Del_Click", null, EventArgs.Empty);
                Call(edit, "Rgi_Click", Descendants(edit).Single(c => c.Tag is ShortcutReplyGroupInFo && ((ShortcutReplyGroupInFo)c.Tag).ID == gone), EventArgs.Empty);
                Call(edit, "Btn_DelGroup_Click", null, EventArgs.Empty);
                // Both deletions must be saved by OK, and the groups list read afterwards comes
                // from the manager.
                Call(edit, "Btn_OK_Click", null, EventArgs.Empty);
            }

            List<ShortcutReplyGroupInFo> groups = ShortCutReplyManager.GetReply();
            Assert.DoesNotContain(groups, g => g.ID == gone);
            Assert.Equal(new[] { "留" }, groups.Single(g => g.ID == kept).ShortcutReplyList.Select(r => r.Title));
        }

        [Fact]
        public void ShortCutReplyManager_AReplyAddedAfterTheListLoadedIsListedAndFoundByItsHotCode()
        {
            string group = Guid.NewGuid().ToString("N");
            new ShortCutReplyManager().UpdateReplyGroup(new List<ShortcutReplyGroupInFo> {
                new ShortcutReplyGroupInFo { ID = group, Title = "加回复", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo>() } });
            // Loading the list before AddReply checks that a reply added to an already loaded list
            // is listed and found too.
            ShortCutReplyManager.GetReply();
            Assert.NotNull(new ShortCutReplyManager().AddReply(new ShortcutReplyInFo { GroupID = group, Title = "新加", Content = "新加的回复", Hotkey = "/77" }));
            Assert.Equal(new[] { "新加" }, ShortCutReplyManager.GetReply().Single(g => g.ID == group).ShortcutReplyList.Select(r => r.Title));
            Assert.Equal("新加", ShortCutReplyManager.GetReplyWithCode("/77").Title);
        }

        [Fact]
        public void ReplyForm_BackFromASearchShowsTheGroupsAgain()
        {
            using (var form = new MineTec.CommunicationModule.ReplyForms.ReplyForm())
            {
                form.Show();
                form.SearchReplyKey("问候");
                ReplySearchView results = Field<ReplySearchView>(form, "replySearchView");
                Control main = Field<Control>(form, "Pan_Main");
                // Index 0 is the front of the z-order, so the search results cover the groups.
                Assert.Equal(0, main.Controls.GetChildIndex(results));
                Call(form, "Btn_Back_Click", results.Btn_Back, EventArgs.Empty);
                // Back sends the results to the last index, the back of the z-order, which brings
                // the groups to the front again.
                Assert.Equal(main.Controls.Count - 1, main.Controls.GetChildIndex(results));
            }
        }

        [Fact]
        public void ReplyEditForm_PaintsAGroupRowThatIsNotSelectedOpaque()
        {
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                using (Answer<ShortcutReplyGroupCreatForm>(form =>
                {
                    Field<Control>(form, "Txb_Name").Text = "夜班";
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(edit, "Btn_NewGroup_Click", null, EventArgs.Empty);
                }
                DZSuperLable row = Descendants(edit).OfType<DZSuperLable>().Single(c => c.Text == "夜班");
                Assert.False(row.IsSelected);
                // A new Bitmap starts fully transparent, so any pixel the row does not paint would
                // keep alpha 0.
                using (Bitmap shot = new Bitmap(row.Width, row.Height))
                {
                    row.DrawToBitmap(shot, new Rectangle(Point.Empty, row.Size));
                    Assert.Equal(255, shot.GetPixel(row.Width - 2, row.Height / 2).A);
                }
            }
        }

        [Fact]
        public void ReplyEditForm_ImportSkipsTheHeaderThatExportWrites()
        {
            string csv = Path.Combine(Path.GetTempPath(), "jobsB-replies.csv");
            // The first line is the header that export writes, with its trailing comma; the import
            // must not turn it into a group.
            File.WriteAllText(csv, "分组,标题,内容,\r\n夜班,交接,稍后由同事为您服务,\r\n", Encoding.UTF8);
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                // ChooseFile answers the open-file dialog that Btn_Input_Click shows while the
                // call waits.
                using (ChooseFile(csv))
                {
                    Call(edit, "Btn_Input_Click", null, EventArgs.Empty);
                }
                string[] groups = Descendants(edit).Where(c => c.Tag is ShortcutReplyGroupInFo).Select(c => c.Text).ToArray();
                Assert.Contains("夜班", groups);
                Assert.DoesNotContain("分组", groups);
            }
        }

        [Fact]
        public void ReplyEditForm_ImportKeepsAQuotedReplyWithACommaWhole()
        {
            string csv = Path.Combine(Path.GetTempPath(), "jobsB-quoted.csv");
            // The content is quoted because it contains a comma; it must stay one field.
            File.WriteAllText(csv, "分组,标题,内容,\r\n早班,问候,\"您好,请问有什么可以帮您？\",\r\n", Encoding.UTF8);
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                using (ChooseFile(csv))
                {
                    Call(edit, "Btn_Input_Click", null, EventArgs.Empty);
                }
                Control group = Descendants(edit).Single(c => c.Tag is ShortcutReplyGroupInFo && c.Text == "早班");
                Assert.Equal("您好,请问有什么可以帮您？", ((ShortcutReplyGroupInFo)group.Tag).ShortcutReplyList.Single().Content);
            }
        }

        [Fact]
        public void ReplyEditForm_DeletedReplyStaysGoneWhenItsGroupIsShownAgain()
        {
            string first = Guid.NewGuid().ToString("N"), second = Guid.NewGuid().ToString("N");
            new ShortCutReplyManager().UpdateReplyGroup(new List<ShortcutReplyGroupInFo> {
                new ShortcutReplyGroupInFo { ID = first, Title = "回看", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo> {
                    new ShortcutReplyInFo { ID = "r" + first, GroupID = first, Title = "删", Content = "删" } } },
                new ShortcutReplyGroupInFo { ID = second, Title = "别组", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo>() } });
            using (ReplyEditForm edit = new ReplyEditForm(false))
            {
                edit.Show();
                Func<string, Control> group = id => Descendants(edit).Single(c => c.Tag is ShortcutReplyGroupInFo && ((ShortcutReplyGroupInFo)c.Tag).ID == id);
                Call(edit, "Rgi_Click", group(first), EventArgs.Empty);
                Descendants(edit).OfType<ReplyEditItem>().Single(r => r.ReplyInfo.ID == "r" + first).IsCheck = true;
                Call(edit, "Btn_Del_Click", null, EventArgs.Empty);
                // Showing another group and then returning reloads the first group's items, where
                // the deleted reply must not come back.
                Call(edit, "Rgi_Click", group(second), EventArgs.Empty);
                Call(edit, "Rgi_Click", group(first), EventArgs.Empty);
                Assert.Empty(Descendants(edit).OfType<ReplyEditItem>());
            }
        }

        /// <summary>A personal group with one reply, in a reply panel's tree: its node is dropped on another node, as a drag ends there.</summary>
        static void DragInReplyPanel(string groupID, Func<TreeView, TreeNode> dragged, Func<TreeView, TreeNode> target, Action<TreeView> check)
        {
            new ShortCutReplyManager().UpdateReplyGroup(new List<ShortcutReplyGroupInFo> {
                new ShortcutReplyGroupInFo { ID = groupID, Title = "拖动", BelongUserID = ShellBllGlobal.User.UserID, ShortcutReplyList = new List<ShortcutReplyInFo> {
                    new ShortcutReplyInFo { ID = "r" + groupID, GroupID = groupID, Title = "拖", Content = "拖" } } } });
            // The tall host gives room to show the expanded tree, so the target node has real
            // bounds.
            using (Form host = new Form { Width = 400, Height = 900 })
            {
                ReplyPanel panel = new ReplyPanel { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                host.Show();
                panel.ExpandAllNode();
                TreeView tree = Field<TreeView>(panel, "Tree_Reply");
                TreeNode drop = target(tree);
                // DragEventArgs takes screen coordinates, so the drop point, 2 px inside the
                // target's left edge and halfway down it, is converted from tree coordinates.
                Point at = tree.PointToScreen(new Point(drop.Bounds.X + 2, drop.Bounds.Y + drop.Bounds.Height / 2));
                // The dragged TreeNode travels in a DataObject, as a real drag carries it.
                Call(panel, "Tree_Reply_DragDrop", tree, new DragEventArgs(new DataObject(dragged(tree)), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                check(tree);
            }
        }

        [Fact]
        public void ReplyPanel_GroupDraggedOntoTheSharedRootLeavesTheOwnGroupAsItWas()
        {
            string id = Guid.NewGuid().ToString("N");
            // Nodes[0] is the tree's root of own groups and Nodes[1] its root of shared groups.
            Func<TreeView, TreeNode> own = tree => tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((ShortcutReplyGroupInFo)n.Tag).ID == id);
            DragInReplyPanel(id, own, tree => tree.Nodes[1], tree =>
            {
                // The drop puts a copy into the shared root, and that copy has no owner.
                Assert.Contains(tree.Nodes[1].Nodes.Cast<TreeNode>(), n => n.Text == "拖动" && ((ShortcutReplyGroupInFo)n.Tag).BelongUserID == null);
                Assert.Equal(ShellBllGlobal.User.UserID, ((ShortcutReplyGroupInFo)own(tree).Tag).BelongUserID);
                Assert.Equal(id, ((ShortcutReplyInFo)own(tree).Nodes[0].Tag).GroupID);
            });
        }

        [Fact]
        public void ReplyPanel_ReplyDraggedOntoASharedGroupLeavesTheOwnReplyInItsGroup()
        {
            string id = Guid.NewGuid().ToString("N");
            Func<TreeView, TreeNode> reply = tree => tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((ShortcutReplyGroupInFo)n.Tag).ID == id).Nodes[0];
            // R1 is a seeded shared group.
            Func<TreeView, TreeNode> shared = tree => tree.Nodes[1].Nodes.Cast<TreeNode>().Single(n => ((ShortcutReplyGroupInFo)n.Tag).ID == "R1");
            DragInReplyPanel(id, reply, shared, tree =>
            {
                Assert.Contains(shared(tree).Nodes.Cast<TreeNode>(), n => n.Text == "拖");
                // The reply copied into the shared group leaves the original reply in its own
                // group.
                Assert.Equal(id, ((ShortcutReplyInFo)reply(tree).Tag).GroupID);
            });
        }

        static ConversationOptionType Pick(Conversation conversation, string button)
        {
            // Stays None when the button raises no option, for example when the option is refused.
            ConversationOptionType picked = ConversationOptionType.None;
            using (ConversationOption option = new ConversationOption())
            {
                option.SetBind(conversation, false);
                option.OnConversationOption += (s, e) => picked = e.OptionType;
                Call(option, button, null, EventArgs.Empty);
            }
            return picked;
        }

        [Fact]
        public void TransferSelectForm_HandsTheSessionToTheChosenColleague()
        {
            Conversation conversation = AcceptedConversation("o_jobsB_transfer");
            Assert.Equal(ConversationOptionType.Transfer, Pick(conversation, "Btn_Transfer_Click"));

            using (TransferSelectForm form = new TransferSelectForm(new List<string> { "U3" }))
            {
                form.Show();
                TreeView tree = Field<TreeView>(form, "Tv_Departments");
                // Selecting the first department node lists that department's users.
                tree.SelectedNode = tree.Nodes[0];
                ListView users = Field<ListView>(form, "Lv_Users");
                users.Items.Cast<ListViewItem>().Single(i => ((UserInFo)i.Tag).UserID == "U3").Checked = true;
                Field<Control>(form, "Txt_Reason").Text = "请售后同事处理";
                Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);

                // Transfer is called with the form's result, as ChatPanel does after an OK.
                conversation.Transfer(form.TargetID, form.Reason);
            }
            JToken state = State("o_jobsB_transfer");
            Assert.Equal("TransferSession", (string)state["Status"]);
            Assert.Equal("U3", (string)state["UserID"]);
            // The session now belongs to U3, and the server records U2 as the agent it came from.
            Assert.Equal("U2", (string)state["FromUserID"]);
        }

        /// <summary>OK on the reason form, once it shows a preset reason: with none (the settings did not load), OK stops on a modal message box.</summary>
        static void Ok(ReasonForm form)
        {
            // A blank reason means the preset reasons did not load; OK would then block on a
            // message box.
            Assert.NotEqual("", Field<DZTextBox>(form, "Txb_Reason").TextS.Trim());
            Call(form, "Btn_OK_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ReasonForm_ClosesOrSendsBackWithThePresetReason()
        {
            Conversation closing = AcceptedConversation("o_jobsB_close");
            // agent1 holds no close or send-back right (trial company), so ConversationOption would refuse in a message box:
            // the test starts at the reason form that ChatPanel opens once the option is allowed.
            using (ReasonForm form = new ReasonForm(2))
            {
                form.Show();
                Ok(form);
                Assert.Equal("问题已解决", form.Reason);
                closing.Close(form.Reason);
            }
            Assert.Equal("UserCloseSession", (string)State("o_jobsB_close")["Status"]);

            Conversation back = AcceptedConversation("o_jobsB_back");
            using (ReasonForm form = new ReasonForm(1))
            {
                form.Show();
                Ok(form);
                Assert.Equal("非本人负责", form.Reason);
                back.SendBack(form.Reason);
            }
            JToken state = State("o_jobsB_back");
            Assert.Equal("BackSession", (string)state["Status"]);
            // A session sent back has no agent.
            Assert.Equal("", (string)state["UserID"]);
        }

        [Fact]
        public void ReasonForm_CountTurnsBackFromRedWhenTheReasonIsShortenedBelowTheLimit()
        {
            using (ReasonForm form = new ReasonForm(2))
            {
                form.Show();
                Label count = Field<Label>(form, "LabReasonCount");
                DZTextBox reason = Field<DZTextBox>(form, "Txb_Reason");
                // 100 characters is the limit, and reaching it turns the count red.
                reason.TextS = new string('a', 100);
                Assert.Equal(Color.Red.ToArgb(), count.ForeColor.ToArgb());
                reason.TextS = new string('a', 90);
                // 90 characters leave 100 − 90 = 10, and the count turns blue again.
                Assert.Equal("*还可以输入10个字符。", count.Text);
                Assert.Equal(ColorTranslator.FromHtml("#00a8ff").ToArgb(), count.ForeColor.ToArgb());
            }
        }

        [Fact]
        public void Teamwork_InvitesTheColleaguePickedInUserSelectForm()
        {
            Conversation conversation = AcceptedConversation("o_jobsB_team");
            Assert.Equal(ConversationOptionType.TeamWork, Pick(conversation, "Btn_Team_Click"));
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                // ChatPanel.teamwork shows UserSelectForm modally; the test picks agent2 in it once it is up.
                using (Answer<UserSelectForm>(form =>
                {
                    Descendants(form).OfType<TransferCard>().Single(c => c.UserID == "U3").IsSelected = true;
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    // The handler is called with TeamWork, as the option form raises it; ChatPanel
                    // then shows UserSelectForm, which Answer fills in.
                    Call(panel, "_optionForm_OnConversationOption", null, new ConversationOptionEventArgs { OptionType = ConversationOptionType.TeamWork });
                }
            }
            WeiXinClientInFo client = WeiXinInfoManager.CreateInstance().GetClientWeiXinInfo("o_jobsB_team", "wxapp1", true);
            // The team lists agent1 first, then the colleague who was invited.
            Assert.Equal("U2,U3", client.TeamUserIDList);

            // TeamUserForm shows the team the server now holds.
            using (TeamUserForm team = new TeamUserForm(new Conversation(Session("o_jobsB_team"))))
            {
                Assert.Equal(new[] { "U2", "U3" }, Descendants(team).OfType<UserCard>().Select(c => c.UserID).ToArray());
            }
        }

        [Fact]
        public void TeamUserForm_AddsAFourthMemberAndShowsEveryMemberAndTheAddButtonWhole()
        {
            AcceptedConversation("o_jobsB_team4");
            // agent1's team of three, as ChatPanel.teamwork posts it
            WeiXinServiceProxy.Instance.Post("/API/WeiXinClientDataAPI/SetClientTeamUser", new Dictionary<string, string> { { "OpenID", "o_jobsB_team4" },
                { "UserID", "U2" }, { "UserName", "客服一" }, { "TeamUserID", "U2,U1,U3" }, { "TeamUserName", "客服一,管理员,客服二" } }, "wxapp1");
            using (TeamUserForm team = new TeamUserForm(new Conversation(Session("o_jobsB_team4"))))
            {
                team.Show();
                using (Answer<UserSelectForm>(form =>
                {
                    Descendants(form).OfType<TransferCard>().Single(c => c.UserID == "U4").IsSelected = true;
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    // Adds U4 through UserSelectForm, making the fourth member.
                    Call(team, "Btn_Add_Click", null, EventArgs.Empty);
                }
                Application.DoEvents();
                Control[] shown = Descendants(team).Where(c => c is UserCard || c.Name == "Btn_Add").ToArray();
                // Five controls: four member cards and the add button.
                Assert.Equal(5, shown.Length);
                // each lies whole inside every panel that holds it (the scroller's 279 px take the three rows)
                foreach (Control c in shown)
                {
                    // Each control must lie wholly inside the client area of every ancestor, up to
                    // the form.
                    for (Control p = c.Parent; p != null; p = p.Parent)
                    {
                        Assert.True(p.RectangleToScreen(p.ClientRectangle).Contains(c.RectangleToScreen(c.ClientRectangle)), c.Name + " " + c.Bounds + " outside " + p.Name + " " + p.ClientRectangle);
                    }
                }
            }
        }

        [Fact]
        public void TemplateSelectForm_FillsATemplateThatGoesToTheFollower()
        {
            Conversation conversation = AcceptedConversation("o_jobsB_template");
            using (Form host = new Form())
            {
                ChatPanel panel = OpenChat(host, conversation);
                MessageEditor editor = Field<MessageEditor>(panel, "MsgEditer");
                Assert.True(Field<Control>(editor, "Btn_Template").Visible);
                // The composer's template button shows TemplateSelectForm modally: the test fills the account's template
                // once its rows have loaded, and confirms.
                using (Answer<TemplateSelectForm>(form =>
                {
                    // The template's rows load after the form opens; until they do, the answer
                    // returns false and waits for the next tick.
                    TemplateItem[] items = Descendants(form).OfType<TemplateItem>().ToArray();
                    if (items.Length == 0) return false;
                    foreach (TemplateItem item in items)
                    {
                        // Each row gets "值" followed by its index, so the second row's value is
                        // "值1".
                        Descendants(item).OfType<TextBox>().Single().Text = "值" + Array.IndexOf(items, item);
                    }
                    Call(form, "Btn_OK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Call(editor, "Btn_Template_Click", null, EventArgs.Empty);
                }
                // Confirming leaves the editor holding a template result, which the send button
                // then sends.
                Assert.Equal(MessageEditResultType.Template, editor.EditResult.Type);

                Call(panel, "Btn_SendMsg_Click", null, EventArgs.Empty);
                JToken sent = Outbox("o_jobsB_template", 1).Last;
                Assert.Equal("TemplateMessage", (string)sent["MsgType"]);
                string content = (string)sent["Content"];
                // Template messages go out as JSON that names the template.
                Assert.Equal("TM1", (string)JObject.Parse(content)["TemplateID"]);
                Assert.Contains("值1", content);
            }
        }

        /// <summary>
        /// Answers the modal form that the job's own path shows: once a T is open, act does its part (true when
        /// done); modal forms still open after ten seconds (a refusal in a
        /// message box too) are closed, so the test cannot hang.
        /// </summary>
        internal static IDisposable Answer<T>(Func<T, bool> act) where T : Form
        {
            // A WinForms timer fires on the UI thread, so it keeps ticking inside the modal loop
            // of the dialog being answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            bool done = false;
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened form of type T; ticks with no such form open are
                // not counted.
                T form = Application.OpenForms.OfType<T>().LastOrDefault();
                if (form == null) return;
                // Once act has returned true it is not called again, because || stops at done.
                done = done || act(form);
                // After 50 counted ticks (about ten seconds) every modal form is closed, including
                // any message box that appeared on top.
                if (++ticks > 50)
                {
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) modal.Close();
                }
            };
            timer.Start();
            // The timer is returned as the IDisposable; disposing it stops the ticks once the call
            // that showed the dialog has returned.
            return timer;
        }

        /// <summary>Answers Mono's open-file dialog (a form of its own) as a user does: the path typed as file name, then Open.</summary>
        internal static IDisposable ChooseFile(string path)
        {
            // the dialog is looked for among all open forms: one that opens after it (a notice) comes last
            return Answer<Form>(_ =>
            {
                // Matches by type name, because the dialog's class is not referenced here.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm");
                if (form == null) return false;
                // The file-name box is the first plain ComboBox (not a subclass) with DropDown
                // style; other combos on the dialog do not match.
                Descendants(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Descendants(form).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return true;
            });
        }

        internal static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first and lazy: each control is yielded before its own children, and the tree
            // is read while the caller enumerates it.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child))
                {
                    yield return grandchild;
                }
            }
        }

        [Fact]
        public void Conversation_ReportsAnImageThatFailsToUploadAndSendsNothing()
        {
            Conversation conversation = AcceptedConversation("o_jobs34_gone");
            // The outbox count before the attempt, which must not change.
            int sent = ((JArray)Sim("sim/outbox?appId=wxapp1&openId=o_jobs34_gone")).Count;
            string gone = Png("jobs34-gone.jpg");
            File.Delete(gone);

            // SendMedia returns a non-empty message when the upload fails.
            Assert.NotEqual("", conversation.SendMedia(gone, MsgTypeOption.image));
            Assert.Equal(sent, ((JArray)Sim("sim/outbox?appId=wxapp1&openId=o_jobs34_gone")).Count);
        }

        [Fact]
        public void ShortcutReplyCreatForm_KeepsFace100OfAnEditedReplyAsItsCode()
        {
            // The content ends with a face code, and the hotkey is empty.
            ShortcutReplyInFo reply = new ShortcutReplyInFo { ID = Guid.NewGuid().ToString("N"), Title = "道别", Content = "再见/:oY", Hotkey = "" };
            using (ShortcutReplyCreatForm form = new ShortcutReplyCreatForm(reply, new List<ShortcutReplyInFo>(), false))
            {
                form.Show();
                Call(form, "Btn_OK_Click", null, EventArgs.Empty);
            }
            // Saving an existing reply must leave its face code in the content as it was.
            Assert.Equal("再见/:oY", reply.Content);
        }

        [Fact]
        public void AFileWhoseUploadFailsIsReportedAndNothingReachesTheFollower()
        {
            Conversation conversation = AcceptedConversation("o_jobsD_gone");
            // the file was removed from its folder before it was sent
            string gone = Path.Combine(Path.GetTempPath(), "jobsD-gone.pdf");
            File.Delete(gone);
            Assert.NotEqual("", conversation.SendFile(gone));
            // With a count of 0, Outbox returns after one fetch, which must be empty.
            Assert.Empty(Outbox("o_jobsD_gone", 0));
        }
    }
}
