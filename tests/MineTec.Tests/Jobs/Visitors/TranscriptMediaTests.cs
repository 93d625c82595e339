/*
 * Checks how the chat transcript deals with media and message rendering: clicks on images and QR
 * codes, incoming images downloaded and linked, mini program thumbnails, face symbol conversion on
 * two threads, the multi-card QR request shape, agent reply titles, image placeholders and image
 * downloads. ShowChat builds a window holding a ChatPanel and binds the conversation to it;
 * callers dispose the returned form. Most tests sign in, get a conversation through Served, post
 * messages through Sim, and then call conversation.Update with that visitor's last session so
 * MessageList and Content include the new messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.Tests.Shell;
using WeldeRio.Utility.ConvertEntity;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class TranscriptMediaTests
    {
        /// <summary>A window with a chat panel showing the conversation, as the conversation page shows it.</summary>
        static Form ShowChat(Conversation conversation, out ChatPanel panel)
        {
            Form host = new Form();
            panel = new ChatPanel { Dock = DockStyle.Fill };
            host.Controls.Add(panel);
            host.Show();
            // The panel is initialised only once it sits on a shown form, and it receives the
            // conversation only after that.
            panel.Initialize();
            panel.SetConversation(conversation);
            return host;
        }

        [Fact]
        public void ClickingAnImageOrAQrCodeInTheTranscriptOpensItsViewer()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_med13", "媒体访客");
            ChatPanel panel;
            using (ShowChat(conversation, out panel))
            {
                Application.DoEvents();

                // an image in the transcript (its cached file) opens the image viewer on it
                string image = Path.Combine(Path.GetTempPath(), "jobsC-transcript.png");
                using (Bitmap bitmap = new Bitmap(64, 48))
                {
                    bitmap.Save(image);
                }
                // Call runs the panel's click handler by name with a null sender; the URL is the
                // path of the cached image file.
                Call(panel, "Web_ChatContent_ElementClickEvent", null, new ElementClickEventArgs { Url = image });
                // Single requires exactly one open image viewer; it is closed again so later
                // lookups of open forms do not find it.
                ImageViewer viewer = Application.OpenForms.OfType<ImageViewer>().Single();
                Assert.Equal("媒体访客", viewer.Text);
                // The viewer's picture is 64 pixels wide, the width of the bitmap saved above.
                Assert.Equal(64, Field<PictureBox>(viewer, "Pic_Image").Image.Width);
                viewer.Close();

                // a channel QR code opens its detail, read from the account
                string title = null;
                // Answer is given a callback that reads the code name from the detail form; title
                // stays null until that callback has run, which is what the Pump below waits on.
                using (Answer<QRCodeDetailForm>(form => title = Field<Control>(form, "Lab_CodeName").Text))
                {
                    Call(panel, "Web_ChatContent_ElementClickEvent", null, new ElementClickEventArgs { Url = "about:1001.perpetual.qrcode" });
                    Pump(() => title != null);
                }
                Assert.Equal("门店二维码", title);
            }
        }

        [Fact]
        public void A_followers_two_images_reach_the_live_transcript_linked_to_their_downloaded_files()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_med2img", "两图访客");
            // Each image is a solid color, orange then teal, so the two uploads carry different
            // bytes.
            foreach (Color color in new[] { Color.Orange, Color.Teal })
            {
                MemoryStream jpg = new MemoryStream();
                using (Bitmap bitmap = new Bitmap(64, 48))
                {
                    Graphics.FromImage(bitmap).Clear(color);
                    bitmap.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                Sim("POST", "message?appId=wxapp1&openId=o_med2img&nickName=o_med2img&msgType=image", jpg.ToArray());
            }
            // Update takes the visitor's last session from the store so that MessageList includes
            // both images.
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_med2img"));
            ChatPanel panel;
            using (ShowChat(conversation, out panel))
            {
                // the chat panel downloads each image and links it in the transcript to its local file
                var images = conversation.MessageList.Where(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.image).ToList();
                Assert.Equal(2, images.Count);
                // local maps a message's key to its downloaded file and returns an empty string
                // while no file is known.
                Func<string, string> local = key => MineTec.CommunicationBLL.Manage.MediaMsgManager.GetLocalFile("wxapp1", "o_med2img", key);
                // Each image must have a local file and an href pointing to that exact path in the
                // transcript HTML before the asserts run.
                Pump(() => images.All(m => local(m.Content) != "" && conversation.Content.Contains("href=\"" + local(m.Content) + "\"")));
                Assert.All(images, m => Assert.Contains("href=\"" + local(m.Content) + "\"", conversation.Content));
                Assert.All(images, m => Assert.True(File.Exists(local(m.Content))));
            }
        }

        [Fact]
        public void Two_transcripts_drawn_at_once_both_get_their_faces()
        {
            // The expected output is produced once on this thread and is the reference both racing
            // threads must match.
            string whole = MineTec.CommunicationBLL.Manage.ConvertWeiXinMessage.ReplaceWXSymbol("hi /::) /:oY");
            var table = typeof(MineTec.CommunicationBLL.Manage.ConvertWeiXinMessage).GetField("_WXFace", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            for (int round = 0; round < 200; round++)
            {
                // The private static face table is reset through reflection, so in each of the 200
                // rounds both threads start with no table built.
                table.SetValue(null, null); // as at the start: the face table not made yet
                string[] drawn = new string[2];
                // The barrier releases both threads together, so they enter ReplaceWXSymbol at the
                // same moment.
                using (var start = new System.Threading.Barrier(2))
                {
                    var threads = Enumerable.Range(0, 2).Select(i => new System.Threading.Thread(() =>
                    {
                        start.SignalAndWait();
                        try { drawn[i] = MineTec.CommunicationBLL.Manage.ConvertWeiXinMessage.ReplaceWXSymbol("hi /::) /:oY"); }
                        catch (Exception e) { drawn[i] = e.Message; }
                    })).ToList();
                    threads.ForEach(t => t.Start());
                    threads.ForEach(t => t.Join());
                }
                Assert.All(drawn, html => Assert.Equal(whole, html));
            }
        }

        [Fact]
        public void A_sent_mini_program_cards_thumbnail_is_downloaded_to_the_file_the_transcript_reads()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_medmini", "卡片访客");
            // The card JSON is the content of material M7; its ThumbUrl is the key the downloaded
            // file is later looked up by.
            string card = CompanyServer.Store.Data.Materials.Single(m => m.MediaID == "M7").Content;
            Assert.Equal("", conversation.SendMinApp(card));
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_medmini"));
            string thumb = (string)Newtonsoft.Json.Linq.JObject.Parse(card)["ThumbUrl"];
            ChatPanel panel;
            using (ShowChat(conversation, out panel))
            {
                // the chat panel downloads the link; the transcript builder finds the same file by it
                Func<string> local = () => MineTec.CommunicationBLL.Manage.MediaMsgManager.GetLocalFile("wxapp1", "o_medmini", thumb);
                // The wait ends once a local file is known for the thumbnail link; the file must
                // also exist on disk.
                Pump(() => local() != "");
                Assert.True(File.Exists(local()));
            }
        }

        [Fact]
        public void A_multi_card_qr_code_request_carries_its_cards_under_action_info()
        {
            // A default-constructed request is serialised, so the checks cover only the fixed
            // action name and the nested action_info.multiple_card.card_list path.
            string json = WeldeRio.Utility.ConvertEntity.JsonExtend.ToJson(new MineTec.WeiXinModel.QrcodeModel.CardQrcodeListCardParam());
            Newtonsoft.Json.Linq.JObject request = Newtonsoft.Json.Linq.JObject.Parse(json);
            Assert.Equal("QR_MULTIPLE_CARD", (string)request["action_name"]);
            Assert.NotNull(request.SelectToken("action_info.multiple_card.card_list"));
        }

        [Fact]
        public void An_agents_reply_is_titled_with_his_name_not_as_an_automatic_reply()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_medreply", "回复访客");
            Assert.Equal("", conversation.SendMsg("请稍等"));
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_medreply"));
            Assert.Contains(">小一(客服一) &nbsp;", conversation.Content); // his nickname, then his name
            // The reply must not carry the automatic-reply title.
            Assert.DoesNotContain("自动回复", conversation.Content);
        }

        [Fact]
        public void An_images_placeholder_holds_its_whole_key_and_gives_way_to_the_downloaded_file()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_medkey", "键访客");
            // Three bytes that form no valid image, so the placeholder stays in the transcript.
            Sim("POST", "message?appId=wxapp1&openId=o_medkey&nickName=o_medkey&msgType=image", new byte[] { 1, 2, 3 });
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_medkey"));
            string key = conversation.MessageList.Last(m => m.MsgType == MineTec.WeiXinModel.MsgTypeOption.image).Content;
            // The key contains a double quote, so it can only appear inside double-quoted
            // attributes in HTML-escaped form.
            Assert.Contains("\"", key);
            // a double-quoted attribute's value as the page reads it (getElementById compares the decoded value)
            Func<string, string, string[]> values = (html, name) => System.Text.RegularExpressions.Regex.Matches(html, " " + name + "=\"([^\"]*)\"")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
            // The placeholder carries the whole key in its id, a second element's id is the key
            // followed by "Link", and an href holds the key too.
            Assert.Contains(key, values(conversation.Content, "id"));
            Assert.Contains(key + "Link", values(conversation.Content, "id"));
            Assert.Contains(key, values(conversation.Content, "href"));

            string image = Path.Combine(Path.GetTempPath(), "jobsC-key.png");
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                bitmap.Save(image);
            }
            // UpdateContent swaps the placeholder for the saved file: afterwards an href holds the
            // file's path and no id equals the key.
            conversation.UpdateContent(key, image);
            Assert.Contains(image, values(conversation.Content, "href"));
            Assert.DoesNotContain(key, values(conversation.Content, "id"));
        }

        [Fact]
        public void An_image_that_downloads_as_no_picture_gives_no_path()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_medbad", "坏图访客");
            Sim("POST", "message?appId=wxapp1&openId=o_medbad&nickName=o_medbad&msgType=image", new byte[] { 1, 2, 3 });
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_medbad"));
            // Single requires exactly one image still waiting for download.
            string key = conversation.GetUnLoadImageMessage().Single();
            // the chat panel links the transcript to the path it gets back, so a file that was not kept gives none
            Assert.Equal("", MineTec.CommunicationBLL.Manage.DownloadManager.GetImgByKey("wxapp1", "o_medbad", key));
        }

        [Fact]
        public void An_image_whose_platform_address_names_no_size_is_downloaded_from_that_address()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_medwx", "原图访客");
            MemoryStream jpg = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                bitmap.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            Sim("POST", "message?appId=wxapp1&openId=o_medwx&nickName=o_medwx&msgType=image", jpg.ToArray());
            conversation.Update(CompanyServer.Store.Sessions.Last(s => s.ClientID == "o_medwx"));
            string key = conversation.GetUnLoadImageMessage().Single();
            // The key decodes to a GetMediaFileParam; its WeiXinUrl is replaced before the
            // download is requested.
            var param = key.ToDecode<MineTec.WeiXinModel.ParamModel.GetMediaFileParam>();
            // The API domain comes from the domain code configured for the account.
            string domain = MineTec.ShellBLL.TokenManager.GetWeiXinWebAPIDomain(MineTec.CommunicationBLL.Manage.WeiXinInfoManager.CreateInstance().GetWeixinDomainCode("wxapp1"));
            // The new address calls the GetMediaFile API with the original key as its Key query
            // value, and names no size; it is stored encoded.
            param.WeiXinUrl = WeldeRio.Utility.FileHelper.UrlCombine(domain, "/API/FileDataAPI/GetMediaFile?Key=" + key).ToEncode();
            // The edited param, encoded again, is passed as the key, and the file path returned
            // must exist on disk.
            string path = MineTec.CommunicationBLL.Manage.DownloadManager.GetImgByKey("wxapp1", "o_medwx", param.ToEncode());
            Assert.True(File.Exists(path), "path: " + path);
        }
    }
}
