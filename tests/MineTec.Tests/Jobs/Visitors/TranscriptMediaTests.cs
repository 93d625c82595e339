using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MineTec.CommunicationBLL.Model;
using MineTec.CommunicationModule;
using MineTec.CommunicationModule.Controls;
using MineTec.Tests.Shell;
using Xunit;
using static MineTec.Tests.Jobs.Visitors.VisitorJobs;

namespace MineTec.Tests.Jobs.Visitors
{
    public class TranscriptMediaTests
    {
        [Fact]
        public void ClickingAnImageOrAQrCodeInTheTranscriptOpensItsViewer()
        {
            Assert.Equal("1", StandIn.SignIn());
            Conversation conversation = Served("o_med13", "媒体访客");
            using (Form host = new Form())
            {
                ChatPanel panel = new ChatPanel { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                host.Show();
                panel.Initialize();
                panel.SetConversation(conversation);
                Application.DoEvents();

                // an image in the transcript (its cached file) opens the image viewer on it
                string image = Path.Combine(Path.GetTempPath(), "jobsC-transcript.png");
                using (Bitmap bitmap = new Bitmap(64, 48))
                {
                    bitmap.Save(image);
                }
                Call(panel, "Web_ChatContent_ElementClickEvent", null, new ElementClickEventArgs { Url = image });
                ImageViewer viewer = Application.OpenForms.OfType<ImageViewer>().Single();
                Assert.Equal("媒体访客", viewer.Text);
                Assert.Equal(64, Field<PictureBox>(viewer, "Pic_Image").Image.Width);
                viewer.Close();

                // a channel QR code opens its detail, read from the account
                string title = null;
                using (Answer<QRCodeDetailForm>(form => title = Field<Control>(form, "Lab_CodeName").Text))
                {
                    Call(panel, "Web_ChatContent_ElementClickEvent", null, new ElementClickEventArgs { Url = "about:1001.perpetual.qrcode" });
                    Pump(() => title != null);
                }
                Assert.Equal("门店二维码", title);
            }
        }
    }
}
