/*
 * Round-trips model objects through the CodingExtend codec and checks that enum values, times,
 * list order and text with special characters come back equal. The first test mirrors the poll: it
 * encodes and zips a company package, then unzips and decodes it into a fresh object. The others
 * cover the member card's JSON key and two history filters, one through the parameterless calls
 * and one with explicit JSON.
 */
using System;
using System.Collections.Generic;
using MineTec.CompanyModel;
using MineTec.CompanyModel.SessionModel;
using MineTec.ReportModel.FilterParam;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using Xunit;

namespace MineTec.Tests.Models
{
    public class ModelCodecTests
    {
        /// <summary>
        /// A fixed time with non-zero seconds, so equality checks also cover the seconds, and
        /// offsets from it give distinct times.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 12, 18, 9, 30, 15);

        [Fact]
        public void CompanyPackeSurvivesEncodeZipDecodeAsThePollReadsIt()
        {
            var sent = new CompanyPackeModel { ServerTickTime = 638700000000000000, CompanyID = "C1", TotalSessionCount = 3 };
            // The one session carries two messages, each with its own time offset; the first holds
            // a quote, an ampersand and angle brackets, characters that JSON or XML escaping must
            // handle.
            sent.SessionList.Add(new CompanySessionParam
            {
                ID = "S1", AppID = "wx1", ClientID = "open1", ClientName = "访客甲",
                SessionType = SessionTypeOption.WeiXin, SessionStatus = SessionStatusOption.TransferSession,
                SessionSource = SessionSourceOption.ClientOpenSession, StartTime = Start,
                MessageList = new List<TickMessageParam>
                {
                    new TickMessageParam { TickTime = 1, MsgActionType = MsgActionTypeOption.ReceiveMessage, MessageContent = "你好, \"hi\" & <b>", MsgKey = "k1", MessageTime = Start.AddSeconds(5) },
                    new TickMessageParam { TickTime = 2, MsgActionType = MsgActionTypeOption.SendMessage, MessageContent = "在的", MessageTime = Start.AddMinutes(1) },
                },
            });
            sent.UserList.Add(new CacheUserParam { UserID = "U1", UserName = "客服一", UserOnlineStatus = UserOnlineStatusOption.Busy, AppName = AppNameOption.Desktop, LastTime = Start });
            // The two users differ in status, app and last time, so the order check and the
            // per-user checks can tell them apart.
            sent.UserList.Add(new CacheUserParam { UserID = "U2", UserName = "客服二", UserOnlineStatus = UserOnlineStatusOption.OffLine, AppName = AppNameOption.Android, LastTime = Start.AddHours(-3) });

            // The server encodes and zips the package; ShellBllGlobal.requestData unzips and decodes it.
            string wire = ZipUtil.Compress(CodingExtend.ToEncode(sent));
            // Decoding into a fresh object means each asserted value must have come through the
            // wire string.
            var got = new CompanyPackeModel();
            CodingExtend.ToDecode(got, ZipUtil.Decompress(wire));

            Assert.Equal(sent.ServerTickTime, got.ServerTickTime);
            Assert.Equal(3, got.TotalSessionCount);
            // Assert.Single also fails if the decode adds or drops sessions.
            var session = Assert.Single(got.SessionList);
            Assert.Equal(SessionTypeOption.WeiXin, session.SessionType);
            Assert.Equal(SessionStatusOption.TransferSession, session.SessionStatus);
            Assert.Equal(SessionSourceOption.ClientOpenSession, session.SessionSource);
            Assert.Equal(Start, session.StartTime);
            Assert.Equal("访客甲", session.ClientName);
            Assert.Equal(2, session.MessageList.Count);
            Assert.Equal(MsgActionTypeOption.ReceiveMessage, session.MessageList[0].MsgActionType);
            // The special characters must come back unescaped.
            Assert.Equal("你好, \"hi\" & <b>", session.MessageList[0].MessageContent);
            Assert.Equal(Start.AddSeconds(5), session.MessageList[0].MessageTime);
            Assert.Equal(MsgActionTypeOption.SendMessage, session.MessageList[1].MsgActionType);
            // ConvertAll keeps list order, so this checks that users decode in the order they were
            // sent.
            Assert.Equal(new[] { "U1", "U2" }, got.UserList.ConvertAll(u => u.UserID));
            Assert.Equal(UserOnlineStatusOption.Busy, got.UserList[0].UserOnlineStatus);
            Assert.Equal(AppNameOption.Android, got.UserList[1].AppName);
            Assert.Equal(Start.AddHours(-3), got.UserList[1].LastTime);
        }

        [Fact]
        public void MemberCardSendsItsPrivilegeTextUnderThePlatformsKey()
        {
            // A fresh card must write the key prerogative for its privilege text, as an empty
            // string rather than leaving it out.
            Assert.Contains("\"prerogative\":\"\"", new MineTec.WeiXinModel.CardModel.MemberCard.MemberCardExtendParam().ToJson());
        }

        [Fact]
        public void HistoryFiltersSurviveTheCodec()
        {
            // GuestSubscribe is an int holding an enum value while the other enum fields are
            // typed, so both storage forms are checked.
            var guest = new GuestFileterParam
            {
                AppID = "wx1", GuestSubscribe = (int)GuestSubscribeTypeOption.GuestMessage, FilterTime = FilterTimeOption.Custom,
                TimeField = FilterTimeFieldOption.LastReceiveTime, SourceType = GuestSourceTypeOption.Qrcode,
                StartTime = Start.AddDays(-2), EndTime = Start, GuestName = "张三", PageIndex = 2,
            };
            // ToEncode and ToDecode<T> with no coding type give a new object from the text.
            var back = guest.ToEncode().ToDecode<GuestFileterParam>();
            Assert.Equal(FilterTimeOption.Custom, back.FilterTime);
            Assert.Equal(FilterTimeFieldOption.LastReceiveTime, back.TimeField);
            Assert.Equal(GuestSourceTypeOption.Qrcode, back.SourceType);
            Assert.Equal((int)GuestSubscribeTypeOption.GuestMessage, back.GuestSubscribe);
            Assert.Equal(Start.AddDays(-2), back.StartTime);
            Assert.Equal(Start, back.EndTime);
            Assert.Equal("张三", back.GuestName);
            Assert.Equal(2, back.PageIndex);

            // HistoryManager posts the history filter as JSON and clones it the same way.
            var history = new WeiXinHistoryFilterParam
            {
                AppID = "wx1", ClientID = "open1", ViewType = WeiXinHistoryViewTypeOption.SessionView,
                FilterTime = FilterTimeOption.LastWeek, StartTime = Start.AddDays(-7), EndTime = Start, ClientName = "访客甲", PageIndex = 3, PageSize = 5,
            };
            // This variant decodes into an existing object, with JSON named on both sides.
            var copy = new WeiXinHistoryFilterParam();
            copy.ToDecode(history.ToEncode(CodingTypeOption.Json), CodingTypeOption.Json);
            Assert.Equal(WeiXinHistoryViewTypeOption.SessionView, copy.ViewType);
            Assert.Equal(FilterTimeOption.LastWeek, copy.FilterTime);
            Assert.Equal(Start.AddDays(-7), copy.StartTime);
            Assert.Equal(Start, copy.EndTime);
            Assert.Equal("访客甲", copy.ClientName);
            Assert.Equal(3, copy.PageIndex);
        }
    }
}
