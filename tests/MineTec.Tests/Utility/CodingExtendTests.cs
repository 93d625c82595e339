/*
 * Round-trip tests for the ToEncode and ToDecode extension methods of WeldeRio.Utility. Under each
 * coding option, a sample object is encoded and then decoded both into an existing instance and
 * into a new one. Further tests check that the default coding produces URL-safe text with enums
 * written by name, and that a server result envelope reads the same through HttpRequestResultParam
 * as through ToEntity. A last test sends a list through a DataTable and maps it back to entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WeldeRio.Utility;
using WeldeRio.Utility.ConvertEntity;
using WeldeRio.Utility.Model;
using Xunit;

namespace MineTec.Tests.Utility
{
    public class CodingExtendTests
    {
        public enum Shade { Light, Dark }

        public class Item
        {
            /// <summary>
            /// The constructor creates Children, so the collection initializers in Sample and in
            /// the decode target add to an existing list.
            /// </summary>
            public Item() { Children = new List<Item> { }; }
            public string Name { get; set; }
            public Shade Shade { get; set; }
            public DateTime Time { get; set; }
            public long Ticks { get; set; }
            public double Rate { get; set; }
            public bool Flag { get; set; }
            public List<Item> Children { get; set; }
        }

        public class Row
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public DateTime Day { get; set; }
        }

        private static Item Sample()
        {
            // The name mixes URL-significant characters and non-ASCII text, so escaping is
            // exercised. The child's DateTime.MinValue tests the lower end of the date range.
            return new Item
            {
                Name = "客服 a+b=c&d/%20",
                Shade = Shade.Dark,
                Time = new DateTime(2026, 12, 18, 10, 30, 5, DateTimeKind.Local),
                Ticks = 638000000000000000,
                Rate = 0.25,
                Flag = true,
                Children = { new Item { Name = "child", Time = DateTime.MinValue } }
            };
        }

        [Theory]
        [InlineData(CodingTypeOption.UrlCoding)]
        [InlineData(CodingTypeOption.Json)]
        [InlineData(CodingTypeOption.Base64)]
        [InlineData(CodingTypeOption.Gzip)]
        [InlineData(CodingTypeOption.Rc4)]
        [InlineData(CodingTypeOption.XML)]
        public void EncodeThenDecodeGivesBackTheObject(CodingTypeOption coding)
        {
            Item item = Sample();
            string text = item.ToEncode(coding);

            // The target starts with two empty children, but exactly one child is expected back.
            // So decoding into an existing object replaces the list instead of merging into it.
            Item filled = new Item { Children = { new Item(), new Item() } };
            filled.ToDecode(text, coding);
            Item created = text.ToDecode<Item>(coding);

            foreach (Item back in new[] { filled, created })
            {
                Assert.Equal(item.Name, back.Name);
                Assert.Equal(Shade.Dark, back.Shade);
                Assert.Equal(item.Time, back.Time);
                Assert.Equal(item.Ticks, back.Ticks);
                Assert.Equal(item.Rate, back.Rate);
                Assert.True(back.Flag);
                Assert.Equal("child", Assert.Single(back.Children).Name);
                Assert.Equal(DateTime.MinValue, back.Children[0].Time);
            }
        }

        [Fact]
        public void DefaultCodingIsUrlSafeWithEnumsByName()
        {
            string text = Sample().ToEncode();
            Assert.DoesNotContain("+", text);
            Assert.DoesNotContain("&", text);
            Assert.DoesNotContain(" ", text);
            // Decoding without a coding option gives back JSON text, with the enum written by its
            // name.
            Assert.Contains("\"Shade\":\"Dark\"", text.ToDecode());
            // A space and a plus sign must come back as they went in, and must not be confused
            // with each other.
            Assert.Equal("a b+c", "a b+c".ToEncode().ToDecode());
        }

        [Fact]
        public void ServerEnvelopeIsReadByBothClientPaths()
        {
            var list = new List<Item> { Sample(), new Item { Name = "二" } };
            // Result already holds the list as encoded text, so the envelope's body carries one
            // encoded string nested inside another.
            var envelope = new RequestResultParam(RequestResultCodeRefer.UserOffline) { Msg = "公司信息不存在", Result = list.ToEncode() };
            string body = envelope.ToEncode();

            RequestResultParam viaHelper = new HttpRequestResultParam { ResultString = body }.ResultParam;
            RequestResultParam viaDecode = new RequestResultParam();
            viaDecode.ToEntity(body.ToDecode());

            foreach (RequestResultParam back in new[] { viaHelper, viaDecode })
            {
                Assert.Equal(RequestResultCodeRefer.UserOffline, back.ResultCodeRefer);
                Assert.Equal("公司信息不存在", back.Msg);
                // The list starts with one empty item and is expected to hold exactly two names
                // afterwards, so decoding into a list replaces its contents.
                var items = new List<Item> { new Item() };
                items.ToDecode(back.Result);
                Assert.Equal(new[] { list[0].Name, "二" }, items.ConvertAll(x => x.Name));
            }
        }

        [Fact]
        public void DataTableRoundTripsAndMapsBackToEntities()
        {
            var rows = new List<Row> { new Row { Name = "a", Count = 2, Day = new DateTime(2026, 1, 2) } };
            // The list goes into a DataTable, and that table is encoded as text.
            string text = rows.ToDataTable().ToEncode();

            DataTable table = new DataTable();
            table.ToEntity(text.ToDecode());
            List<Row> back = table.ToEntity<Row>();

            Row row = Assert.Single(back);
            Assert.Equal("a", row.Name);
            Assert.Equal(2, row.Count);
            // The date stored in the DataTable has to survive both encoding and the mapping back
            // to Row.
            Assert.Equal(new DateTime(2026, 1, 2), row.Day);
        }
    }
}
