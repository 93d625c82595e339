/*
 * Builds a small SQLite-backed context with one keyed table and checks that rows survive closing
 * and reopening the database file. NoteRecord describes the columns through Field attributes, and
 * its PrimaryKey is NoteID. Each test writes through one context instance, disposes it, then reads
 * the row back through a new instance on the same file. Reading through a fresh context shows the
 * value came from disk and not from the first instance.
 */
using System;
using System.IO;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using Xunit;

namespace MineTec.Tests.Utility
{
    public class SQLiteDataBaseTests
    {
        /// <summary>
        /// The Field Name values are the column names and Order sets their sequence.
        /// </summary>
        public class NoteRecord : TableTemplate
        {
            [Field(Name = "编号", Order = 1)]
            [PrimaryKey]
            public string NoteID { get; set; }

            [Field(Name = "内容", Order = 2)]
            public string Content { get; set; }

            [Field(Name = "次数", Order = 3)]
            public int Count { get; set; }
        }

        public class NoteDbContext : IDbContext
        {
            public DbTableSet<NoteRecord> Notes { get; set; }

            public NoteDbContext(string Path)
            {
                // Path, DisposeIsClose and the password are all set before InitDbContext, which
                // runs last.
                DataBase = new SQLiteDataBase();
                DataBase.DataBasePath = Path;
                DataBase.DisposeIsClose = true;
                DataBase.Password = "WXDBtest";
                InitDbContext();
            }

            /// <summary>
            /// These overrides return no custom table parameters, seed no data and apply no version
            /// upgrades, so the tables come only from the DbTableSet properties.
            /// </summary>
            protected override TableParamModel InitCustomTableDbSetParam(string ModelName) { return null; }
            protected override void InitTableData(string TableName) { }
            protected override void UpdateTableData(string TableName, int TableVersions) { }
        }

        [Fact]
        public void CreatesTablesAndReadsBackAStoredRow()
        {
            // A new random folder per test keeps each run on a fresh database file.
            string path = Path.Combine(Path.GetTempPath(), "012db" + Guid.NewGuid().ToString("N"), "Test.db");
            using (var db = new NoteDbContext(path))
            {
                Assert.True(db.DbStatus, db.DbMessage);
                db.Notes.Add(new NoteRecord { NoteID = "n1", Content = "你好 world", Count = 3 });
                // SaveChanges returns a count, and a value above zero means the insert was
                // written.
                Assert.True(db.Notes.SaveChanges() > 0);
            }
            using (var db = new NoteDbContext(path))
            {
                Assert.True(db.DbStatus, db.DbMessage);
                NoteRecord row = db.Notes.Find(x => x.NoteID == "n1");
                Assert.NotNull(row);
                Assert.Equal("你好 world", row.Content);
                Assert.Equal(3, row.Count);
            }
        }

        [Fact]
        public void KeepsAChangeMadeRightAfterAddingARow()
        {
            string path = Path.Combine(Path.GetTempPath(), "012db" + Guid.NewGuid().ToString("N"), "Test.db");
            using (var db = new NoteDbContext(path))
            {
                Assert.True(db.DbStatus, db.DbMessage);
                NoteRecord note = new NoteRecord { NoteID = "n2", Content = "draft", Count = 1 };
                db.Notes.Add(note);
                // The row is changed after Add but before SaveChanges; the reopened read expects
                // the stored row to hold "final", not "draft".
                note.Content = "final";
                db.Notes.Update(note);
                db.Notes.SaveChanges();
            }
            using (var db = new NoteDbContext(path))
            {
                NoteRecord row = db.Notes.Find(x => x.NoteID == "n2");
                Assert.NotNull(row);
                Assert.Equal("final", row.Content);
            }
        }
    }
}
