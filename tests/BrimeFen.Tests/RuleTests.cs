/*
 * Checks the kiosk's rules through its own Utils, comparers, DataAccess and grid customizer, with
 * no server involved. Each test starts from Kiosk.Reset, so Globals point at a new temporary data
 * folder that holds only the sample catalogue, with empty bookmarks, searches and recent files.
 * The save-and-read tests replace the global dictionaries between the save and the read, so the
 * values checked can only have come from the files. The grid test reaches private handlers by
 * reflection and closes the PlayMedia forms the code opens from a watcher thread. Tests in the
 * shared "Kiosk" collection run one at a time, because they all share the same static Globals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BrimeFen;
using BrimeFen.welririo_srv;
using Xunit;

namespace BrimeFen.Tests
{
    /// <summary>
    /// The rules the jobs rest on, through the program's own classes, with no server.
    /// </summary>
    [Collection("Kiosk")]
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each [Fact], so every test gets its own data folder and
        /// cleared globals.
        /// </summary>
        public RuleTests() { Kiosk.Reset(); }

        /// <summary>
        /// CalculateDafYomi takes an offset in days from today, so the helper turns an absolute day
        /// into that offset: a day three days ahead passes 3 and yesterday passes -1. The asserts
        /// can then name fixed calendar days whatever day the tests run.
        /// </summary>
        static DafYomiInfo DafOn(DateTime day) { return Utils.CalculateDafYomi((day - DateTime.Today).Days); }

        [Fact]
        public void DafYomiFollowsTheCycleAcrossTractates()
        {
            DafYomiInfo d = DafOn(new DateTime(2020, 1, 5));   // the 14th cycle began with Berachot 2
            Assert.Equal("brachot", d.Masechet.Masechet);
            Assert.Equal(2, d.DafNo);
            Assert.Equal("Zrayim", d.Seder.SederName);
            // Page 64 is the last page of the first tractate, and the next day must carry over to
            // the second tractate at page 2.
            Assert.Equal("brachot", DafOn(new DateTime(2020, 3, 7)).Masechet.Masechet);
            Assert.Equal(64, DafOn(new DateTime(2020, 3, 7)).DafNo);
            d = DafOn(new DateTime(2020, 3, 8));
            Assert.Equal("shabat", d.Masechet.Masechet);
            Assert.Equal(2, d.DafNo);
            // Daf is the page number padded to three digits, so 2 becomes "002".
            Assert.Equal("002", d.Daf);
            // Both days must be the last day of a cycle, which ends on page 73 of the final
            // tractate.
            foreach (DateTime lastDay in new[] { new DateTime(2020, 1, 4), new DateTime(2027, 6, 7) })
            {
                d = DafOn(lastDay);   // a cycle's last day
                Assert.Equal("nida", d.Masechet.Masechet);
                Assert.Equal(73, d.DafNo);
            }
            // The day after the later cycle end starts over at the first tractate, page 2.
            Assert.Equal("brachot", DafOn(new DateTime(2027, 6, 8)).Masechet.Masechet);
            Assert.Equal(2, DafOn(new DateTime(2027, 6, 8)).DafNo);
        }

        [Fact]
        public void DailyHafezHaimLessonStaysInTheBook()
        {
            // Every day offset from 0 to 399 must give a lesson from 1 to 150 inclusive. A wrap
            // past the end of the sequence would show up as 0 or 151.
            for (int day = 0; day < 400; day++)
            {
                int lesson = Utils.CalculateDailyHafezHaim(day);
                Assert.InRange(lesson, 1, 150);
            }
        }

        [Fact]
        public void HebrewNumbersSpellUnitsTensAndHundred()
        {
            // Letters add up by value: 42 is 40 plus 2, and 156 is 100, 50 and 6. Fifteen follows
            // the customary spelling 9 plus 6 instead of 10 plus 5.
            Assert.Equal("א", Utils.GetHebrewNumber(1));
            Assert.Equal("טו", Utils.GetHebrewNumber(15));
            Assert.Equal("מב", Utils.GetHebrewNumber(42));
            Assert.Equal("ל", Utils.GetHebrewNumber(30));
            Assert.Equal("ק", Utils.GetHebrewNumber(100));
            Assert.Equal("קנו", Utils.GetHebrewNumber(156));
            // Zero has no letter and comes back as the string "000".
            Assert.Equal("000", Utils.GetHebrewNumber(0));
        }

        [Fact]
        public void RavNamesPutTheSurnameFirst()
        {
            // The last word moves to the front, followed by a comma. A trailing Hebrew honorific
            // and a bracketed suffix are dropped first. A name that starts with the Hebrew word
            // for lesson only loses that word, and a quoted name only loses its quotes.
            Assert.Equal("Mizrachi, Rabbi Yaakov", Utils.ReverseRavName("Rabbi Yaakov Mizrachi"));
            Assert.Equal("מזרחי, הרב יעקב", Utils.ReverseRavName("הרב יעקב מזרחי שליטא"));
            Assert.Equal("B, Rav A", Utils.ReverseRavName("Rav A B (X)"));
            Assert.Equal("א ב", Utils.ReverseRavName("שיעור א ב"));
            Assert.Equal("Plain Name", Utils.ReverseRavName("\"Plain Name\""));
        }

        [Fact]
        public void LiveStringsParseAndSortNewestFirst()
        {
            // The text has the form "HH:MM - name;publication". The part after ';' becomes
            // PubName, and ToString rebuilds the part before it.
            LiveShiurInfo a = new LiveShiurInfo("09:30 - Rav X;pubx", false);
            Assert.Equal("09", a.StartHour);
            Assert.Equal("30", a.StartMinute);
            Assert.Equal("Rav X", a.RavName);
            Assert.Equal("pubx", a.PubName);
            Assert.Equal("09:30 - Rav X", a.ToString());
            // Without a ';' the publication stays null.
            Assert.Null(new LiveShiurInfo("no separator", true).PubName);

            List<LiveShiurInfo> list = new List<LiveShiurInfo> { a, new LiveShiurInfo("no separator", true), new LiveShiurInfo("10:05 - B;b", true), new LiveShiurInfo("09:45 - C;c", false) };
            list.Sort(new LiveInfoComparer());
            // The list is sorted newest start time first. The entry with no separator has an empty
            // hour and minute, prints as ": - ", and sorts last.
            Assert.Equal(new[] { "10:05 - B", "09:45 - C", "09:30 - Rav X", ": - " }, list.ConvertAll(l => l.ToString()));
        }

        [Fact]
        public void ArchiveSortsByDateOrByReversedRavName()
        {
            // x and z share a rav, while x and y share a time.
            DateTime day = new DateTime(2026, 12, 1, 20, 0, 0);
            LiveShiurDetails x = new LiveShiurDetails { ShiurRavName = "Rabbi Avi Zilber", ShiurDateTime = day };
            LiveShiurDetails y = new LiveShiurDetails { ShiurRavName = "Rabbi Zvi Adler", ShiurDateTime = day };
            LiveShiurDetails z = new LiveShiurDetails { ShiurRavName = "Rabbi Avi Zilber", ShiurDateTime = day.AddDays(-1) };
            List<LiveShiurDetails> list = new List<LiveShiurDetails> { x, y, z };
            // Ascending by date puts z, a day earlier, first. The test also fixes x before y,
            // which share the same time.
            list.Sort(new ArchiveDateComparer());
            Assert.Equal(new[] { z, x, y }, list);
            // The reversed names are compared, so "Adler, Rabbi Zvi" comes before "Zilber, Rabbi
            // Avi". Under the same name, z comes before x.
            list.Sort(new ArchiveRavNameComparer());
            Assert.Equal(new[] { y, z, x }, list);
        }

        /// <summary>
        /// Builds a one-row table with the columns the cart writer reads. The Path "A|B" has the
        /// pipe that the folder address must escape, and Order 3 and FileSize 1234 appear in the
        /// cart file.
        /// </summary>
        static DataRow FileRow(string ravID)
        {
            DataTable t = new DataTable();
            foreach (string c in new[] { "FileName", "RavID", "Title", "Name", "Name_English", "Path" }) t.Columns.Add(c);
            t.Columns.Add("Order", typeof(int));
            t.Columns.Add("FileSize", typeof(decimal));
            return t.Rows.Add("x.wav", ravID, "T", "רב", "Rav", "A|B", 3, 1234m);
        }

        [Fact]
        public void CartFileDescribesOneFileInFiveLines()
        {
            // Each call rewrites this file with five lines: source address, target name, rav name,
            // size and media type.
            string file = Globals.BaseFolder + "Kiosk.dat";
            Utils.CreateCartFileFile(FileRow("R1"), file, "Audio", FileRecordType.FilePaths);
            // The .wav file name becomes .mp3 under ServerMp3Folder and the RavID. The target name
            // is "Order - Title.mp3", here "3 - T.mp3".
            Assert.Equal(new[] { Globals.ServerMp3Folder + "R1/x.mp3", "3 - T.mp3", "Rav", "1234", "Audio" }, File.ReadAllLines(file));

            // With both extra flags true, a Video request takes the HD/Marker path and the .mp4
            // extension.
            Utils.CreateCartFileFile(FileRow("R1"), file, "Video", FileRecordType.FilePaths, true, true);
            Assert.Equal(Globals.ServerMp4Folder + "HD/Marker/R1/x.mp4", File.ReadAllLines(file)[0]);

            // The flag is reset in finally so that a failed assert cannot carry cloud mode into
            // later tests.
            Globals.UseCloudForCartAudioDownload = true;
            try
            {
                Utils.CreateCartFileFile(FileRow("R1"), file, "Audio", FileRecordType.FilePaths);
                Assert.Equal(Globals.WelririoCloudMediaMp3Root + "/R1/x.mp3", File.ReadAllLines(file)[0]);
                // Live paths stay on the server folder even in cloud mode. With no order given,
                // the target name is just the title.
                Utils.CreateCartFileFile("f.mp3", "Live/R1", "Rav", "T", null, "9", file, "Audio");
                Assert.Equal(new[] { Globals.ServerMp3Folder + "Live/R1/f.mp3", "T.mp3", "Rav", "9", "Audio" }, File.ReadAllLines(file));
            }
            finally { Globals.UseCloudForCartAudioDownload = false; }

            // An address that is already a full http URL is written unchanged.
            Utils.CreateCartFileFile("http://x/y?a=1", "U1", "Rav", "T", null, "9", file, "Video", false);
            Assert.Equal("http://x/y?a=1", File.ReadAllLines(file)[0]);
        }

        [Fact]
        public void CartFolderAddressEscapesThePath()
        {
            DataRow row = FileRow("R1");
            // '|' is escaped as %7C. Only a Video request adds &Video=True.
            Assert.Equal(Globals.AddCartURL + "?Path=A%7CB&Video=True", Utils.CreateCartFileFolder(row, "Video"));
            Assert.Equal(Globals.AddCartURL + "?Path=A%7CB", Utils.CreateCartFileFolder(row, "Audio"));
        }

        [Fact]
        public void RecentFilesOlderThanSixtyDaysAreDropped()
        {
            // Entries 62 and 59 days old sit on either side of the sixty-day limit.
            Globals.RecentFiles.Add("old.mp3", new RecentFile(5) { LastAccessed = DateTime.Now.AddDays(-62) });
            Globals.RecentFiles.Add("new.mp3", new RecentFile(7) { LastAccessed = DateTime.Now.AddDays(-59) });
            Utils.SaveRecentFiles();
            // A new dictionary forces the read to rebuild the entries from the saved file.
            Globals.RecentFiles = new Dictionary<string, RecentFile>();
            Utils.ReadRecentFiles();
            Assert.Equal(new[] { "new.mp3" }, Globals.RecentFiles.Keys);
            Assert.Equal(7, Globals.RecentFiles["new.mp3"].Position);
        }

        [Fact]
        public void BookmarksAndStoredSearchesSurviveSaveAndRead()
        {
            Globals.Bookmarks.Add("Hebrew|Parasha", new Bookmark("פרשה", "Portion", "2", "Hebrew|Parasha", "עברית", "Hebrew", false));
            StoredSearch s = new StoredSearch(StoredSearchType.StoredSearchRav, "Cohen", "R1", "Rabbi Avraham Cohen", true);
            Globals.StoredSearches.Add(s.SearchKey, s);
            Utils.SaveBookmarks();
            Utils.SaveStoredSearches();
            Globals.Bookmarks = new Dictionary<string, Bookmark>();
            Globals.StoredSearches = new Dictionary<string, StoredSearch>();
            Utils.ReadBookmarks();
            Utils.ReadStoredSearches();
            Assert.Equal("Portion", Globals.Bookmarks["Hebrew|Parasha"].FolderDesc);
            Assert.Equal(BookmarkType.Folder, Globals.Bookmarks["Hebrew|Parasha"].bookmarkType);
            // The search key joins the type name, the search text and the display name:
            // "StoredSearchRav", then "Cohen", then "Rabbi Avraham Cohen".
            Assert.Equal("R1", Globals.StoredSearches["StoredSearchRavCohenRabbi Avraham Cohen"].SelectedItemPrompt);
        }

        [Fact]
        public void CatalogueFallsBackFromABadCacheToTheXmlAndRewritesTheCache()
        {
            // A corrupt cache makes DataAccess fall back to the XML and show a message box.
            // Kiosk.Answer is started first so that the box is answered and the test does not
            // hang.
            File.WriteAllText(Globals.BaseFolder + "FolderTree.bin", "not a cache");
            Kiosk.Answer(DialogResult.OK);
            DataAccess da = new DataAccess();
            Assert.True(da.m_FolderTree.Rows.Count > 100);
            Assert.Equal("FolderTree", da.m_FolderTree.TableName);

            // With the XML gone, this DataAccess can only load from the cache the first one
            // rewrote, and it must find the same number of rows.
            File.Delete(Globals.BaseFolder + "FolderTree.xml");
            DataAccess cached = new DataAccess();
            Assert.Equal(da.m_FolderTree.Rows.Count, cached.m_FolderTree.Rows.Count);

            // A cache that cannot be written keeps the catalogue read from the XML.
            File.Copy(Kiosk.Catalogue, Globals.BaseFolder + "FolderTree.xml");
            File.Delete(Globals.BaseFolder + "FolderTree.bin");
            // A directory in place of the cache file makes writing it fail, but a data set must
            // still result.
            Directory.CreateDirectory(Globals.BaseFolder + "FolderTree.bin");
            Kiosk.Answer(DialogResult.OK);
            Assert.NotNull(new DataAccess().m_DS);
        }

        [Fact]
        public void ResultsGridShowsItsOwnColumnsAfterANoResultsAnswer()
        {
            DataGridView grid = new DataGridView { Width = 645 };
            ShiurimGridCustomizer sgc = new ShiurimGridCustomizer { SetGrid = grid };
            DataTable t = new DataTable();
            foreach (string c in new[] { "FileName", "Title", "RavID", "RavNameHeb", "RavNameEng", "Path", "description", "description_heb" }) t.Columns.Add(c);
            t.Columns.Add("Video", typeof(bool));
            t.Columns.Add("FileLength", typeof(int));
            t.Columns.Add("FileLengthVideo", typeof(int));
            t.Columns.Add("Order", typeof(int));
            t.Columns.Add("FileSize", typeof(decimal));
            t.Rows.Add("a.mp3", "T", "R1", "רב", "Rav", "Hebrew|Parasha", "d", "ד", false, 30, 30, 1, 5000000m);

            // A null data set gives the two-column no-results layout with one row. A real table
            // swaps in six columns, and an empty table goes back to two.
            sgc.DisplayGrid((DataSet)null);
            Assert.Equal(2, grid.Columns.Count);
            sgc.DisplayGrid(t);
            Assert.Equal(6, grid.Columns.Count);
            Assert.Equal(1, grid.Rows.Count);
            sgc.DisplayGrid(new DataTable());
            Assert.Equal(2, grid.Columns.Count);
            Assert.Equal(1, grid.Rows.Count);
            sgc.DisplayGrid(t);
            Assert.Equal(6, grid.Columns.Count);
            sgc.DisplayGrid((DataSet)null);
            Assert.Equal(1, grid.Rows.Count);
            sgc.DisplayGrid(t);

            // Column 5 of row 0 bookmarks the file under its file name. The toast is waited out
            // before the check.
            Kiosk.Call(sgc, "c_Grid_CellClick", grid, Kiosk.Cell(5, 0));
            Kiosk.WaitForToasts();
            Assert.True(Globals.Bookmarks.ContainsKey("a.mp3"));

            // A play that ends after the results changed colours only its own row, if still shown.
            Form window = new Form();
            window.Controls.Add(grid);
            window.Show();
            // The watcher is started before PlayMediaFunc, which returns only after the PlayMedia
            // form has closed. While the form is open the results are replaced, so row 0 is the
            // no-results row and must not take RecentColor.
            Kiosk.WhenOpen<PlayMedia>(pm => { sgc.DisplayGrid(new DataTable()); pm.Close(); });
            Kiosk.Call(sgc, "PlayMediaFunc", 0);
            Assert.NotEqual(Kiosk.Get<System.Drawing.Color>(sgc, "RecentColor"), grid.Rows[0].DefaultCellStyle.BackColor);
            sgc.DisplayGrid(t);
            // With the results unchanged, the played row takes RecentColor.
            Kiosk.WhenOpen<PlayMedia>(pm => pm.Close());
            Kiosk.Call(sgc, "PlayMediaFunc", 0);
            Assert.Equal(Kiosk.Get<System.Drawing.Color>(sgc, "RecentColor"), grid.Rows[0].DefaultCellStyle.BackColor);
            window.Close();
        }
    }
}
