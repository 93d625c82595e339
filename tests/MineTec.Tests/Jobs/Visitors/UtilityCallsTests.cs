/*
 * Checks the utility-library calls that the exports, poll and voice downloads use. Each test
 * builds its input in the temp folder or in memory, runs one call, and checks the result
 * independently: through NPOI for workbooks, through the file system for folders and audio, or
 * through the inverse call for compressed text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using WeldeRio.Utility;
using WeldeRio.Utility.FileUtil;
using WeldeRio.Utility.MediaEncoderUtil;
using WeldeRio.Utility.OfficeUtil;
using Xunit;

namespace MineTec.Tests.Jobs.Visitors
{
    /// <summary>The library calls that the exports, the poll and the voice downloads rest on.</summary>
    public class UtilityCallsTests
    {
        [Fact]
        public void ExcelExportWritesTheTableWithoutTheExcludedColumns()
        {
            string path = Path.Combine(Path.GetTempPath(), "jobsC-export.xls");
            // Deleting first means the workbook read below can only be the one this run saved.
            File.Delete(path);
            DataTable table = new DataTable("访客");
            table.Columns.Add("ID");
            table.Columns.Add("姓名");
            table.Columns.Add("电话");
            table.Rows.Add("1", "张三", "13800000001");
            ExcelUtil export = new ExcelUtil(path);
            // ID is dropped and AppID, which the table lacks, is ignored, so the two remaining
            // columns must shift left into cells 0 and 1.
            Assert.True(export.ImportExcel(table, new List<string> { "ID", "AppID" }));
            Assert.True(export.Save());

            using (FileStream file = File.OpenRead(path))
            {
                // Reading the file through NPOI rather than ExcelUtil keeps the check independent
                // of the class under test.
                NPOI.SS.UserModel.ISheet sheet = NPOI.SS.UserModel.WorkbookFactory.Create(file).GetSheetAt(0);
                Assert.Equal("姓名", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("电话", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("张三", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("13800000001", sheet.GetRow(1).GetCell(1).ToString());
            }
        }

        [Fact]
        public void ExcelReadsBackEveryRowOfASavedWorkbook()
        {
            string path = Path.Combine(Path.GetTempPath(), "jobsC-load.xls");
            ExcelUtil export = new ExcelUtil(path);
            DataTable table = new DataTable("访客");
            table.Columns.Add("姓名");
            table.Rows.Add("张三");
            // With &&, Save runs only after ExportExcel succeeded, and either call returning false
            // fails the test.
            Assert.True(export.ExportExcel(table) && export.Save());
            ExcelUtil load = new ExcelUtil(path);
            Assert.True(load.Load());
            // A fresh ExcelUtil loads the saved file, and the value is expected at row index 1,
            // below the row at index 0.
            Assert.Equal("张三", load.Workbook.Sheets[0][1][0].StringCellValue);
        }

        [Fact]
        public void ZipOfAFolderFailsWhenAFileCannotBeRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jobsC-zip");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            using (var zip = new WeldeRio.Utility.ZIPUtil.CompressZipFile(folder + ".zip"))
            {
                // Deleting each file as it is reported leaves nothing to read, so
                // CompressDirectory must return false rather than throw, since an exception would
                // fail the test before Assert.False.
                zip.CompressProgressHandler += (file, n) => File.Delete(file);
                Assert.False(zip.CompressDirectory(folder));
            }
        }

        [Fact]
        public void ZipRoundTripsThePollsPackage()
        {
            string package = "{\"Sessions\":[{\"ClientName\":\"张三\",\"Content\":\"你好\"}]}";
            // The package holds quotes and Chinese text, so the round trip checks that non-ASCII
            // characters and JSON punctuation survive.
            Assert.Equal(package, ZipUtil.Decompress(ZipUtil.Compress(package)));
        }

        [Fact]
        public void NumberedRecordFilesGoIntoAFolderGivenWithoutATrailingSeparator()
        {
            string folder = Path.Combine(Path.GetTempPath(), "jobsC-records", "logs");
            // Removing the folder makes the numbering start at 1 and lets the test check that
            // Build creates the folder; the separator missing from the folder path must be
            // inserted by Build.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Assert.Equal(Path.Combine(folder, "MyLog_1.config"), new FilePathIncrBuilder().Build(folder, "MyLog_"));
            Assert.True(Directory.Exists(folder));
        }

        [Fact]
        public void FFmpegConvertsAVoiceFile()
        {
            string wav = Path.Combine(Path.GetTempPath(), "jobsC-voice.wav");
            string mp3 = Path.ChangeExtension(wav, ".mp3");
            File.Delete(mp3);
            // one second of 8 kHz 16-bit mono silence
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                // 8000 samples per second × 2 bytes × 1 channel = 16000 bytes, which is one second
                // of audio.
                int data = 16000;
                // Char arrays go out one byte per ASCII letter and ints as 4 little-endian bytes;
                // the RIFF size counts what follows its 8-byte header: WAVE (4), the fmt chunk
                // (24) and the data header (8), so 36 plus the data.
                w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(data); w.Write(new byte[data]);
            }
            FFmpegUtil ffmpeg = new FFmpegUtil();
            // SetMediaInFo registers the input before ToEncode, which is given only the output
            // path.
            Assert.True(ffmpeg.SetMediaInFo(wav));
            Assert.True(ffmpeg.ToEncode(ToEncodeMediaTypeOpation.MP3_64Kbps, mp3).Success);
            Assert.True(new FileInfo(mp3).Length > 0);
        }
    }
}
