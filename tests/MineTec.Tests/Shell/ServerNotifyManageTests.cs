/*
 * Tests how ServerNotifyManage holds notices and when it releases them. Each notice is back-dated
 * through TickTime. The store is static and shared by both tests, so each test uses model names
 * the other does not.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using MineTec.ShellBLL;
using Xunit;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// The poll hands each package's InformList to ServerNotifyManage.Add; Get releases the notices once they are old enough.
    /// </summary>
    public class ServerNotifyManageTests
    {
        static UpdateInformParam Notice(string model, double secondsAgo)
        {
            // TickTime holds local-time ticks, moved back by secondsAgo seconds.
            return new UpdateInformParam { ModelName = model, TickTime = DateTime.Now.AddSeconds(-secondsAgo).Ticks };
        }

        [Fact]
        public void TagNoticeIsHandedOutAfterThreeSecondsAndOnlyOnce()
        {
            // At 10 seconds old, this notice is already past the three-second hold.
            ServerNotifyManage.Add(new List<UpdateInformParam> { Notice("GuestTagInFo", 10) });

            Assert.Contains(ServerNotifyManage.Get(), n => n.ModelName == "GuestTagInFo");
            Assert.DoesNotContain(ServerNotifyManage.Get(), n => n.ModelName == "GuestTagInFo");
        }

        [Fact]
        public void OtherNoticesWaitAMinuteAndOnePerModelIsKept()
        {
            ServerNotifyManage.Add(new List<UpdateInformParam> { Notice("ShortcutReplyInFo", 10), Notice("ShortcutReplyInFo", 120) });
            // Neither notice is released. That fits only if a single ShortcutReplyInFo notice is
            // kept and it is the 10-second one.
            Assert.DoesNotContain(ServerNotifyManage.Get(), n => n.ModelName == "ShortcutReplyInFo");

            ServerNotifyManage.Add(new List<UpdateInformParam> { Notice("UserInFo", 61) });
            var released = ServerNotifyManage.Get();
            Assert.Single(released, n => n.ModelName == "UserInFo");
            // The kept 10-second notice is still inside its minute, while UserInFo at 61 seconds
            // has just passed it.
            Assert.DoesNotContain(released, n => n.ModelName == "ShortcutReplyInFo");
        }
    }
}
