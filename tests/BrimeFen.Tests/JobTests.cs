/*
 * Drives the kiosk's forms end to end with xUnit. Each Fact builds a form and fires its handlers
 * through the Kiosk helper by handler name, then checks grids, labels, Globals, the registry and
 * the lines the download manager received. The services answer from KioskServer's sample data, so
 * the expected counts and texts follow from that data and from the filters in SampleData, such as
 * InLanguages and Matches. The helpers below drill into folders, poll while pumping the message
 * loop, cut one service off by changing its URL setting, and collect new download requests. The
 * shared Kiosk collection keeps these tests from running in parallel with others that use the same
 * state.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrimeFen;
using BrimeFen.welririo_srv;
using Microsoft.Win32;
using Xunit;

namespace BrimeFen.Tests
{
    /// <summary>
    /// One test a job of the kiosk, through its forms as MainMenu opens them, against the server
    /// and download manager stand-ins that test.sh starts.
    /// </summary>
    [Collection("Kiosk")]
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so Kiosk.Reset runs before every test. Tests
        /// such as the exit test Add fixed keys to Globals dictionaries, and Add throws on a key
        /// that is already there.
        /// </summary>
        public JobTests() { Kiosk.Reset(); }

        /// <summary>
        /// Most forms name their main grid c_Grid; the search forms pass c_GridFiles instead.
        /// </summary>
        static DataGridView Grid(Form f, string name = "c_Grid") { return Kiosk.Get<DataGridView>(f, name); }

        static int RowWith(DataGridView grid, string text)
        {
            // Returns the index of the first row whose column 1 (the text column) contains the
            // text. First throws when no row does, which fails the test, and the cast assumes
            // column 1 holds strings.
            return grid.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells[1].Value).Contains(text)).Index;
        }

        /// <summary>
        /// A FolderBrowser from the library's root, drilled down to the named folders.
        /// </summary>
        static FolderBrowser Browse(params string[] folders)
        {
            FolderBrowser fb = new FolderBrowser();
            fb.Show();
            foreach (string f in folders)
                Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(1, RowWith(Grid(fb), f)));
            return fb;
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls up to 200 times, 50 ms apart (about ten seconds). DoEvents lets handlers and
            // timers of forms on this thread run meanwhile, and the final Assert fails if done is
            // still false.
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            Assert.True(done());
        }

        /// <summary>
        /// Runs an action with one of the kiosk's services unreachable.
        /// </summary>
        static void WithoutService(string setting, Action action)
        {
            string url = (string)BrimeFen.Properties.Settings.Default[setting];
            // The settings hold the service URLs by name, and nothing listens on port 1 of the
            // loopback address, so calls fail. The finally puts the URL back even when the action
            // throws, so later tests reach the service again.
            BrimeFen.Properties.Settings.Default[setting] = "http://127.0.0.1:1/unreachable.asmx";
            try { action(); }
            finally { BrimeFen.Properties.Settings.Default[setting] = url; }
        }

        static string[] NewRequests(int before)
        {
            // One download writes several lines (a line ending in Kiosk.dat, then path, name,
            // rabbi, size and type), so after the first new line arrives it waits 300 ms more. It
            // then returns only the lines added after index before.
            WaitFor(() => Kiosk.ManagerRequests().Length > before);
            Thread.Sleep(300);
            return Kiosk.ManagerRequests().Skip(before).ToArray();
        }

        [Fact]
        public void StartLogsInLoadsTheCatalogueAndBuildsTheHolidayList()
        {
            // Clearing the token, the holiday list and the binary catalogue cache makes InitForm
            // redo each step. HomeKioskStart returns the start-up ticks plus one or more, never 0,
            // so a nonzero token shows that a session was opened.
            Globals.ServerToken = 0;
            Globals.Moadim.Clear();
            File.Delete(Globals.BaseFolder + "FolderTree.bin");
            new InitForm().ShowDialog();
            Assert.NotEqual(0, Globals.ServerToken);
            Assert.Equal("http://audio.cloud.sample", Globals.WelririoCloudMediaMp3Root);
            Assert.Equal("http://video.cloud.sample", Globals.WelririoCloudMediaMp4Root);
            Assert.True(File.Exists(Globals.BaseFolder + "FolderTree.bin"));
            Assert.Contains("Chanuka", Globals.Moadim.Keys);
            Assert.True(File.Exists(Globals.BaseFolder + "Moadim.xml"));
        }

        [Fact]
        public void StartDownloadsANewerCatalogueWhenTheUserAgrees()
        {
            string local = Globals.BaseFolder + "FolderTree.xml";
            // Changing one English prompt text and back-dating the file by ten days makes the
            // local catalogue older than the server's and different from it. The Yes queued next
            // answers the question InitForm asks before downloading.
            File.WriteAllText(local, File.ReadAllText(local).Replace("<PromptDescEnglish>Weekly Portion<", "<PromptDescEnglish>Old name<"));
            File.SetLastWriteTime(local, DateTime.Now.AddDays(-10));
            Kiosk.Answer(DialogResult.Yes);
            new InitForm().ShowDialog();
            // After the download the local text equals the server catalogue, the previous file is
            // kept as FolderTree.backup, and prompt lookups return the new text.
            Assert.Equal(File.ReadAllText(Kiosk.Catalogue), File.ReadAllText(local));
            Assert.True(File.Exists(Globals.BaseFolder + "FolderTree.backup"));
            Assert.Equal("Weekly Portion", Utils.GetPromptDesc("Parasha"));
        }

        [Fact]
        public void LanguageButtonsRelabelAndTheChoiceIsSavedOnExit()
        {
            MainMenu menu = new MainMenu();
            Kiosk.Click(menu, "c_Hebrew_Click");
            Assert.Equal("סימניות", Kiosk.Get<Button>(menu, "c_Bookmarks").Text);
            // A SearchMenu built after the click already has the Hebrew title, so the choice holds
            // for forms created later and not only for this menu.
            Assert.Equal("תפריט חיפושים", new SearchMenu().Text);
            // Calling the FormClosing handler directly saves the choice without closing the menu.
            // The value under the current user's key reads back as the text True or False.
            Kiosk.Call(menu, "MainMenu_FormClosing", menu, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal("True", Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Kol Pelvidex\Kol Pelvidex New Home Kiosk", "UseHebrew", null));
            Kiosk.Click(menu, "c_English_Click");
            Assert.Equal("Bookmarks", Kiosk.Get<Button>(menu, "c_Bookmarks").Text);
            Kiosk.Call(menu, "MainMenu_FormClosing", menu, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal("False", Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Kol Pelvidex\Kol Pelvidex New Home Kiosk", "UseHebrew", null));
        }

        [Fact]
        public void BrowseDrillsDownToFilesAndBack()
        {
            // The three names are the row texts the grid shows. The navigation label joins them
            // with arrows after the root name, Lecture Library.
            FolderBrowser fb = Browse("Hebrew", "Weekly Portion", "Bereshis");
            DataGridView grid = Grid(fb);
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("Lecture Library -> Hebrew -> Weekly Portion -> Bereshis", Kiosk.Get<LinkLabel>(fb, "c_Navigation").Text);

            // A portion with no subfolders lists its lectures, here two. Each row starts with its
            // number, then the length in minutes and the size in MB: 29,760,000 bytes (the
            // download test's size for this row) divided by 1,048,576 is about 28.4, shown as 28
            // MB.
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(1, RowWith(grid, "Va'yigash")));
            Assert.Equal(2, grid.Rows.Count);
            Assert.StartsWith("1. Parashat Va'yigash: a lesson on the portion, 62Minutes, 28 MB", (string)grid.Rows[0].Cells[1].Value);
            Assert.Equal("Rabbi Yaakov Mizrachi", Kiosk.Get<Label>(fb, "c_RavName").Text);
            // With HdVideo gone from the loaded DataSet, reading FormattedValue formats the video
            // cell (column 4) again and must still give a value.
            Kiosk.Get<DataSet>(fb, "m_DS").Tables[0].Columns.Remove("HdVideo");   // an optional column
            Assert.NotNull(grid.Rows[1].Cells[4].FormattedValue);

            // The video filter keeps only the lecture that has video, and its row also names the
            // video's size.
            Kiosk.Click(fb, "c_Video_Click");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Contains("(video 116 MB)", (string)grid.Rows[0].Cells[1].Value);

            // Back keeps the video filter on, so the parent list is filtered as well. A second
            // click on Video lifts it and all twelve portions come back.
            Kiosk.Click(fb, "c_Back_Click");
            Assert.Equal(4, grid.Rows.Count);   // the portions with video
            Kiosk.Click(fb, "c_Video_Click");
            Assert.Equal(12, grid.Rows.Count);
            LinkLabel nav = Kiosk.Get<LinkLabel>(fb, "c_Navigation");
            // Link 0 is the root. GetFolderChildren finds no folder row for the root, so its
            // prefix is empty and it returns only the paths without a '|', here the two language
            // folders.
            Kiosk.Call(fb, "c_Navigation_LinkClicked", nav, new LinkLabelLinkClickedEventArgs(nav.Links[0]));
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Lecture Library", nav.Text);
            fb.Close();
        }

        /// <summary>
        /// Runs a play call and returns the player it shows, once closed. Mono's WebBrowser has no
        /// engine and keeps no address, so the player's fields are what the address is built from.
        /// </summary>
        static PlayMedia Play(Action play)
        {
            PlayMedia shown = null;
            // The handler keeps the player and closes it as soon as it opens, so a play call that
            // waits on the player returns. shown stays null if no player opened, which fails the
            // Assert.
            Kiosk.WhenOpen<PlayMedia>(pm => { shown = pm; pm.Close(); });
            play();
            Assert.NotNull(shown);
            return shown;
        }

        [Fact]
        public void PlayGivesThePlayerEachSourceAndKeepsThePosition()
        {
            FolderBrowser fb = Browse("Hebrew", "Weekly Portion", "Bereshis", "Va'yigash");
            PlayMedia pm = Play(() => Kiosk.Call(fb, "PlayMediaFunc", 1));
            // Row 1 is the lecture with video (S0012_R1), so the player gets the MP4 under the
            // rabbi's folder, and the row's HdVideo is passed on in FileInfo.
            Assert.Equal(Globals.ServerMp4Folder + "R1/S0012_R1.mp4", pm.SourceFile);
            Assert.Equal("Video", pm.FileType);
            Assert.True((bool)pm.FileInfo["HdVideo"]);
            Assert.True(Globals.RecentFiles.ContainsKey("S0012_R1.mp3"));
            // RecentFiles keys the lecture by its MP3 name even when the video is played. A stored
            // Position of 95 must reach the next player of the same lecture.
            Globals.RecentFiles["S0012_R1.mp3"].Position = 95;
            Assert.Equal(95, Play(() => Kiosk.Call(fb, "PlayMediaFunc", 1)).Position);
            fb.Close();

            // The text has the "HH:MM - rabbi;publish name" form that LiveList builds, and the
            // part after ';' becomes the live source.
            pm = Play(() => Utils.PlayMediaFunc(new LiveShiurInfo("10:00 - Rabbi Yitzchak Levi;levi_live", true)));
            Assert.True(pm.IsLive);
            Assert.Equal("levi_live", pm.SourceFile);
            LiveShiurimForm latest = new LiveShiurimForm();
            latest.Show();
            TreeView archive = Kiosk.Get<TreeViewWithScrollEvent>(latest, "c_ArchiveTree");
            // The archive tree fills in the background, so the test waits for its first node.
            // Nodes[0].Nodes[0] is the first lecture of the first group.
            WaitFor(() => archive.Nodes.Count > 0);
            archive.ExpandAll();
            archive.SelectedNode = archive.Nodes[0].Nodes[0];
            LiveShiurDetails lsd = (LiveShiurDetails)archive.SelectedNode.Tag;
            pm = Play(() => Kiosk.Click(latest, "c_PlayButton_Click"));
            latest.Close();
            Assert.True(pm.IsLiveArchive);
            // For an archive lecture the player's folder is the rabbi's ID. The recent-files key
            // is the ShiurID that Archive builds from "Live_", the rabbi's ID, the time as
            // yyyyMMdd_HHmm and .mp4 or .mp3.
            Assert.Equal(lsd.ShiurRavID, pm.FileFolder);
            Assert.True(Globals.RecentFiles.ContainsKey(lsd.ShiurID));

            // With the ID and password already set, the login form only needs its button. Login
            // compares both strings exactly with a Users row.
            Globals.ToraBankUserID = "123456";   // a remembered login
            Globals.ToraBankPassword = "010180";
            Kiosk.WhenOpen<ToraBankLogin>(login => Kiosk.Click(login, "c_Login_Click"));
            ToraBankTreeForm tb = new ToraBankTreeForm();
            tb.Show();
            TreeView tree = Kiosk.Get<TreeView>(tb, "c_Tree");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Kiosk.Call(tb, "c_Tree_AfterSelect", tree, new TreeViewEventArgs(tree.SelectedNode));
            // Firing AfterSelect by hand loads the first subfolder's files, and column 5 of row 0
            // plays the first of them. The player gets the 64k name gemara1-64k.mp3, while the
            // Torah Bank test's download asks for gemara1.mp3.
            pm = Play(() => Kiosk.Call(tb, "c_Grid_CellClick", Grid(tb), Kiosk.Cell(5, 0)));
            tb.Close();
            Assert.True(pm.IsToraBank);
            Assert.Equal("gemara1-64k.mp3", pm.SourceFile);
            Assert.Equal("123456", pm.FileFolder);
        }

        [Fact]
        public void DownloadHandsFilesFoldersAndLocalFilesToTheDownloadManager()
        {
            FolderBrowser fb = Browse("Hebrew", "Weekly Portion", "Bereshis");
            int before = Kiosk.ManagerRequests().Length;
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(3, RowWith(Grid(fb), "Toldos")));
            string[] req = NewRequests(before);
            // Column 3 on a folder row sends the whole folder as an /URL request to the cart
            // address. The path uses the catalogue's names (Bereshit, Toldot) while the grid shows
            // Bereshis and Toldos, and each '|' is URL-encoded as %7C.
            Assert.EndsWith("/URL " + Globals.AddCartURL + "?Path=Hebrew%7CParasha%7CBereshit%7CToldot", req[0]);

            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(1, RowWith(Grid(fb), "Va'yigash")));
            before = Kiosk.ManagerRequests().Length;
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(3, 0));
            req = NewRequests(before);
            Assert.EndsWith("Kiosk.dat", req[0]);
            // Column 3 on a lecture writes a line ending in Kiosk.dat followed by indented lines:
            // server path, numbered file name, rabbi, size in bytes and type. The size 29760000 is
            // the lecture shown as 28 MB.
            Assert.Equal(new[] { "    " + Globals.ServerMp3Folder + "R3/S0011_R3.mp3", "    1 - Parashat Va'yigash: a lesson on the portion.mp3", "    Rabbi Yaakov Mizrachi", "    29760000", "    Audio" }, req.Skip(1).ToArray());

            before = Kiosk.ManagerRequests().Length;
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(4, 1));
            // Column 4 on the video row (row 1) opens a menu. Its HD item is visible for a lecture
            // with HdVideo, and choosing it requests the file under the HD folder.
            Assert.True(Kiosk.Get<ToolStripMenuItem>(fb, "m_VideoHD").Visible);
            Kiosk.Click(fb, "m_VideoHD_Click");
            Assert.Equal("    " + Globals.ServerMp4Folder + "HD/R1/S0012_R1.mp4", NewRequests(before)[1]);
            fb.Close();

            before = Kiosk.ManagerRequests().Length;
            Kiosk.Click(new MainMenu(), "c_Local_Click");
            // The Local button sends a request ending in LOCALFILES rather than any file lines.
            Assert.EndsWith(" LOCALFILES", NewRequests(before)[0]);
        }

        [Fact]
        public void BookmarksAreSavedGroupedOpenedAndDeleted()
        {
            FolderBrowser fb = Browse("Hebrew", "Weekly Portion", "Bereshis", "Toldos");
            // Column 5 bookmarks a row. In turn this bookmarks the lecture in Toldos, the Toldos
            // folder itself, both Va'yigash lectures and the Levi folder under English Rabbis.
            // Folders are keyed by catalogue path and lectures by MP3 name, as the assertion on
            // the keys below shows.
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(5, 0));
            Kiosk.WaitForToasts();
            fb.Close();
            fb = Browse("Hebrew", "Weekly Portion", "Bereshis");
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(5, RowWith(Grid(fb), "Toldos")));
            Kiosk.WaitForToasts();
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(1, RowWith(Grid(fb), "Va'yigash")));
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(5, 0));
            Kiosk.WaitForToasts();
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(5, 1));
            Kiosk.WaitForToasts();
            fb.Close();
            fb = Browse("English", "Rabbis", "Rabbi Avraham Cohen", "Faith");
            Kiosk.Click(fb, "c_Back_Click");
            LinkLabel nav = Kiosk.Get<LinkLabel>(fb, "c_Navigation");
            // Back leaves Rabbi Avraham Cohen's folder open, and link indices count from the root
            // link at 0.
            Kiosk.Call(fb, "c_Navigation_LinkClicked", nav, new LinkLabelLinkClickedEventArgs(nav.Links[2]));   // "Rabbis"
            Kiosk.Call(fb, "c_Grid_CellClick", null, Kiosk.Cell(5, RowWith(Grid(fb), "Rabbi Yitzchak Levi")));
            Kiosk.WaitForToasts();
            fb.Close();
            Assert.Equal(new[] { "English|Ravs|Levi", "Hebrew|Parasha|Bereshit|Toldot", "S0006_R1.mp3", "S0011_R3.mp3", "S0012_R1.mp3" }, Globals.Bookmarks.Keys.OrderBy(k => k).ToArray());

            BookmarkBrowser bb = new BookmarkBrowser();
            bb.Show();
            DataGridView grid = Grid(bb);
            Assert.Equal(4, grid.Rows.Count);   // Rabbi Cohen's two files make one group row
            Assert.Equal("Rabbi Yitzchak Levi, English->Rabbis", (string)grid.Rows[RowWith(grid, "Rabbi Yitzchak Levi, ")].Cells[1].Value);
            // A click on row -1 must pass without effect or exception.
            Kiosk.Call(bb, "c_Grid_CellClick", null, Kiosk.Cell(1, -1));   // a header
            // Column 5 on the group row marks none of the group's bookmarks for deletion.
            Kiosk.Call(bb, "c_Grid_CellClick", null, Kiosk.Cell(5, RowWith(grid, "Rabbi Avraham Cohen")));
            Assert.DoesNotContain(Globals.Bookmarks.Values, b => b.DeleteFlag);
            int before = Kiosk.ManagerRequests().Length;
            Kiosk.Call(bb, "c_Grid_CellClick", null, Kiosk.Cell(3, RowWith(grid, "Toldos")));   // a folder has no download
            // A download request would arrive in the background, so it waits 1.5 s before checking
            // that none came.
            Thread.Sleep(1500);
            Assert.Equal(before, Kiosk.ManagerRequests().Length);
            // Column 1 on a folder bookmark opens a FolderBrowser at the bookmarked catalogue
            // path, which holds one lecture. The last open FolderBrowser is the new one.
            Kiosk.Call(bb, "c_Grid_CellClick", null, Kiosk.Cell(1, RowWith(grid, "Toldos")));
            FolderBrowser opened = Application.OpenForms.OfType<FolderBrowser>().Last();
            Assert.Equal("Hebrew|Parasha|Bereshit|Toldot", opened.m_Path);
            Assert.Equal(1, Grid(opened).Rows.Count);
            opened.Close();

            // Column 5 on a single lecture only sets its DeleteFlag. The deletion happens when the
            // browser closes and the queued Yes confirms it, leaving four of the five bookmarks.
            Kiosk.Call(bb, "c_Grid_CellClick", null, Kiosk.Cell(5, RowWith(grid, "Mizrachi")));
            Assert.True(Globals.Bookmarks["S0011_R3.mp3"].DeleteFlag);
            Kiosk.Answer(DialogResult.Yes);
            bb.Close();
            Assert.Equal(4, Globals.Bookmarks.Count);
            Assert.False(Globals.Bookmarks.ContainsKey("S0011_R3.mp3"));
        }

        [Fact]
        public void SearchMenuBuildsTheLanguageFilterAndShowsStoredSearchesWhenThereAreSome()
        {
            SearchMenu menu = new SearchMenu();
            menu.Show();
            Assert.False(Kiosk.Get<Button>(menu, "c_StoredSearches").Visible);
            Kiosk.Get<CheckBox>(menu, "c_English").Checked = false;
            Kiosk.Get<CheckBox>(menu, "c_Hebrew").Checked = true;
            Kiosk.Get<CheckBox>(menu, "c_Yiddish").Checked = true;
            // The checked boxes become the upper-case list that InLanguages compares with each
            // path's first segment. The Yiddish box gives IDISH.
            Kiosk.Call(menu, "GetLanguageString");
            Assert.Equal("HEBREW,IDISH", Kiosk.Get<string>(menu, "m_LanguageString"));
            foreach (string c in new[] { "c_English", "c_Franch", "c_Spanish", "c_Other" }) Kiosk.Get<CheckBox>(menu, c).Checked = true;
            Kiosk.Call(menu, "GetLanguageString");
            // With all six language boxes checked, the list becomes ALL, which InLanguages lets
            // match any path.
            Assert.Equal("ALL", Kiosk.Get<string>(menu, "m_LanguageString"));
            menu.Close();

            // The first menu had no stored searches and hid the button. One entry is enough for
            // the next SearchMenu to show it.
            Globals.StoredSearches.Add("k", new StoredSearch(StoredSearchType.StoredSearchTopic, "Faith", "Emuna", "Faith", false));
            menu = new SearchMenu();
            menu.Show();
            Assert.True(Kiosk.Get<Button>(menu, "c_StoredSearches").Visible);
            menu.Close();
        }

        [Fact]
        public void RabbiSearchListsRabbisTheirTopicsAndOpensAFolder()
        {
            SearchRavForm f = new SearchRavForm();
            f.Show();
            TextBox name = Kiosk.Get<TextBox>(f, "c_RavName");
            ListView list = Kiosk.Get<ListView>(f, "c_List");
            name.Text = "C";
            Kiosk.Call(f, "RefreshList");
            Assert.Empty(list.Items);

            // Matches upper-cases both the text and the filter, so "cohen" finds the name spelled
            // with a capital C.
            name.Text = "cohen";
            Kiosk.Call(f, "RefreshList");
            Assert.Equal(new[] { "Rabbi Avraham Cohen" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            list.Items[0].Selected = true;
            ListView topics = Kiosk.Get<ListView>(f, "c_Topics");
            // The topic tags are the service's TopicInfo items. A rabbi with lectures in both
            // languages gives paths under both Hebrew and English.
            string[] paths = topics.Items.Cast<ListViewItem>().Select(i => ((BrimeFen.WelririoAjaxSrv.TopicInfo)i.Tag).TopicPath).ToArray();
            Assert.Contains("Hebrew|Ravs|Cohen|Emuna", paths);
            Assert.Contains("English|Ravs|Cohen|Emuna", paths);
            // The item text turns catalogue names into display names: Ravs into Rabbis, Cohen into
            // the rabbi's full name and Emuna into Faith.
            Assert.Contains("Hebrew->Rabbis->Rabbi Avraham Cohen->Faith", topics.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new System.Drawing.Size(90, 110), Kiosk.Get<PictureBox>(f, "c_Image").Image.Size);   // the rabbi's photo

            // Selecting a topic opens a FolderBrowser on its path, which lists three rows.
            topics.Items[Array.IndexOf(paths, "Hebrew|Ravs|Cohen|Emuna")].Selected = true;
            FolderBrowser fb = Application.OpenForms.OfType<FolderBrowser>().Last();
            Assert.Equal(3, Grid(fb).Rows.Count);
            fb.Close();

            Kiosk.Click(f, "c_Save_Click");
            Kiosk.WaitForToasts();
            // Saving stores the selected rabbi's ID, R1, as SelectedItemPrompt.
            Assert.Equal("R1", Globals.StoredSearches.Values.Single().SelectedItemPrompt);
            f.Close();
        }

        [Fact]
        public void TopicSearchFindsGroupsFoldersAndSingleLectures()
        {
            SearchTopicForm f = new SearchTopicForm { m_LanguageString = "HEBREW" };
            f.Show();
            Kiosk.Get<TextBox>(f, "c_Topic").Text = "faith";
            Kiosk.Call(f, "RefreshList");
            ListView groups = Kiosk.Get<ListView>(f, "c_GroupList");
            ListView files = Kiosk.Get<ListView>(f, "c_FileList");
            // FilterTopicsWithInit matches "faith" against either prompt description and groups
            // the folders by Prompt, so Emuna appears once. Asked for files as well, it puts -ALL-
            // before the matching titles.
            Assert.Equal("Emuna", (string)groups.Items.Cast<ListViewItem>().Single().Tag);
            Assert.Equal("-ALL-", files.Items[0].Text);

            groups.Items[0].Selected = true;
            ListView folders = Kiosk.Get<ListView>(f, "c_FolderResultView");
            Assert.Equal(2, folders.Items.Count);   // the Hebrew ones only
            folders.Items[0].Selected = true;
            FolderBrowser fb = Application.OpenForms.OfType<FolderBrowser>().Last();
            // A folder found this way is a tree edge (TreeEdge 1 in the catalogue), so the browser
            // opens on its lectures.
            Assert.True(fb.m_TreeEdge);
            Assert.True(Grid(fb).Rows.Count > 0);
            fb.Close();

            groups.Items[0].Selected = false;
            ListViewItem one = files.Items.Cast<ListViewItem>().First(i => i.Text == "Faith: questions and answers");
            one.Selected = true;
            DataGridView grid = Grid(f);
            // With the group deselected, a single title lists its lectures by every rabbi in the
            // chosen language. A lecture grid in the search forms has six columns, while two
            // columns are the layout for no results.
            Assert.Equal(2, grid.Rows.Count);   // by Rabbi Cohen and by Rabbi Levi, in Hebrew
            Assert.Equal(6, grid.Columns.Count);

            Kiosk.Click(f, "c_Save_Click");
            Kiosk.WaitForToasts();
            // Saving while a title is selected stores a file search.
            Assert.True(Globals.StoredSearches.Values.Single().IsFileSearch);
            f.Close();
        }

        [Fact]
        public void WeeklyPortionPreselectsTheServersPortionAndListsItsLecturesAndFolders()
        {
            SearchParashaForm f = new SearchParashaForm { m_LanguageString = "HEBREW" };
            f.Show();
            ParashaInfo pi = (ParashaInfo)Kiosk.Get<ComboBox>(f, "c_Parasha").SelectedItem;
            // The portion preselected is the number GetParashaNumber gives for today. Every folder
            // listed must be a Hebrew path ending in that portion's name.
            Assert.Equal(new BrimeFen.WelririoAjaxSrv.AjaxServices().GetParashaNumber(), pi.ParashaNumber);
            DataGridView grid = Grid(f, "c_GridFiles");
            Assert.True(grid.Rows.Count > 0);
            Assert.Equal(6, grid.Columns.Count);
            ListView folders = Kiosk.Get<ListView>(f, "c_ListFolders");
            Assert.True(folders.Items.Cast<ListViewItem>().All(i => ((string)((DataRow)i.Tag)["Path"]).StartsWith("Hebrew|") && ((string)((DataRow)i.Tag)["Path"]).EndsWith(pi.ParashaName)));
            WithoutService("BrimeFen_WelririoAjaxSrv_AjaxServices", () =>
            {
                Thread told = Kiosk.Answer(DialogResult.OK);
                // With the Ajax service unreachable, refilling shows an error box. The thread from
                // Answer clicks OK and must end within 5 s, and the grid falls back to two
                // columns.
                Kiosk.Call(f, "FillFilesGrid");
                Assert.True(told.Join(5000));
            });
            Assert.Equal(2, grid.Columns.Count);   // no results
            f.Close();

            f = new SearchParashaForm { m_LanguageString = "ENGLISH" };
            f.Show();
            ComboBox humash = Kiosk.Get<ComboBox>(f, "c_Humash");
            humash.SelectedIndex = 1;   // Shemos: no lectures in English
            // Index 2 picks a portion of Shemos. Nothing exists in English, so the folder list
            // holds a single item with no DataRow tag.
            Kiosk.Get<ComboBox>(f, "c_Parasha").SelectedIndex = 2;
            Assert.Equal(2, Grid(f, "c_GridFiles").Columns.Count);
            Assert.Null(Kiosk.Get<ListView>(f, "c_ListFolders").Items[0].Tag);
            f.Close();
        }

        [Fact]
        public void DafYomiPreselectsTodaysDafListsItsLecturesAndShowsItsPages()
        {
            SearchDafForm f = new SearchDafForm();
            f.Show();
            DafYomiInfo today = Utils.CalculateDafYomi();
            DafYomiInfo shown = (DafYomiInfo)Kiosk.Get<ComboBox>(f, "c_Daf").SelectedItem;
            Assert.Equal(today.Masechet.Masechet, shown.Masechet.Masechet);
            Assert.Equal(today.DafNo, shown.DafNo);
            Assert.True(Grid(f, "c_GridFiles").Rows.Count > 0);

            Kiosk.Click(f, "c_ShowDaf_Click");
            PdfViewer viewer = Kiosk.Get<PdfViewer>(f, "m_PdfViewer");
            // Daf numbering starts at 2 and each daf has two sides, so side a of daf d is file (d
            // - 2) * 2 + 1, padded to three digits. Daf 5, for example, gives 7 and the file name
            // part 007.
            string page = ((today.DafNo - 2) * 2 + 1).ToString().PadLeft(3, '0');
            Assert.EndsWith("/" + today.Masechet.Masechet + "_Amud_" + page + ".pdf", viewer.PdfUrl);
            // The viewer passes the same address to the Acrobat control's src.
            Assert.Equal(viewer.PdfUrl, Kiosk.Get<AxAcroPDFLib.AxAcroPDF>(viewer, "c_PdfViewer").src);
            viewer.Close();
            f.Close();
        }

        [Fact]
        public void HafetzHaimPreselectsTodaysLessonAndShowsItsPage()
        {
            SearchHhForm f = new SearchHhForm();
            f.Show();
            int lesson = Utils.CalculateDailyHafezHaim();
            // The lesson combo is zero-based, so lesson n sits at index n - 1. The grid holds the
            // one lecture whose HhFrom to HhTo range contains the lesson.
            Assert.Equal(lesson - 1, Kiosk.Get<ComboBox>(f, "c_ShiurNo").SelectedIndex);
            DataGridView grid = Grid(f, "c_GridFiles");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Contains("Chafetz Chaim, lessons", (string)grid.Rows[0].Cells[1].Value);
            Kiosk.Click(f, "c_ShowDaf_Click");
            // The page is the lesson number padded to three digits under HH.
            Assert.EndsWith("/HH/" + lesson.ToString().PadLeft(3, '0') + ".pdf", Kiosk.Get<PdfViewer>(f, "m_PdfViewer").PdfUrl);
            Kiosk.Get<PdfViewer>(f, "m_PdfViewer").Close();
            f.Close();
        }

        [Fact]
        public void HolidaysListInOrderWithTheCurrentOnePreselected()
        {
            Utils.InitMoadim();
            SearchMoadimForm f = new SearchMoadimForm { m_LanguageString = "ALL" };
            f.Show();
            ComboBox moed = Kiosk.Get<ComboBox>(f, "c_Moed");
            Assert.Equal(Globals.Moadim.Count, moed.Items.Count);
            Assert.Equal(new BrimeFen.WelririoAjaxSrv.AjaxServices().GetCurrentMoed(), ((MoedInfo)moed.SelectedItem).MoedName);
            // InitMoadim refills Globals.Moadim before the form lists it. The items' Order values
            // must run 0, 1, 2 and so on in list order, and the preselected holiday must equal
            // GetCurrentMoed for today.
            Assert.True(moed.Items.Cast<MoedInfo>().Select(m => m.Order).SequenceEqual(Enumerable.Range(0, moed.Items.Count)));
            moed.SelectedItem = Globals.Moadim["Pesach"];
            Assert.Equal(3, Grid(f, "c_GridFiles").Rows.Count);   // two in Hebrew, one in English
            // With ALL, Pesach's lectures come in both languages, and two folders are listed.
            Assert.Equal(2, Kiosk.Get<ListView>(f, "c_ListFolders").Items.Count);
            f.Close();
        }

        [Fact]
        public void StoredSearchesRerunAndAreDeletedAfterConfirmation()
        {
            // Saved as the search windows save them: the rabbi by the first of his IDs (R3,R4).
            StoredSearch rav = new StoredSearch(StoredSearchType.StoredSearchRav, "mizrachi", "R3", "Rabbi Yaakov Mizrachi", false);
            StoredSearch topic = new StoredSearch(StoredSearchType.StoredSearchTopic, "prayer", "Tefila", "Prayer", true);
            Globals.StoredSearches.Add(rav.SearchKey, rav);
            Globals.StoredSearches.Add(topic.SearchKey, topic);
            StoredSearchesForm f = new StoredSearchesForm();
            f.Show();
            Assert.Equal(2, Grid(f).Rows.Count);

            int topics = -1;
            Kiosk.WhenOpen<SearchRavForm>(s => { topics = Kiosk.Get<ListView>(s, "c_Topics").Items.Count; s.Close(); });
            // Column 1 reruns the rabbi search. The handler reads how many topics the reopened
            // SearchRavForm found, then closes it, and the rerun sets LastUsedDate.
            Kiosk.Call(f, "c_Grid_CellClick", null, Kiosk.Cell(1, 0));
            Assert.True(topics > 0);
            Assert.NotEqual(DateTime.MinValue, rav.LastUsedDate);

            int folders = -1;
            bool exact = false;
            Kiosk.WhenOpen<SearchTopicForm>(s => { folders = Kiosk.Get<ListView>(s, "c_FolderResultView").Items.Count; exact = Kiosk.Get<CheckBox>(s, "c_Exact").Checked; s.Close(); });
            // The topic search reopens with c_Exact checked, as it was saved with true, and finds
            // two folders.
            Kiosk.Call(f, "c_Grid_CellClick", null, Kiosk.Cell(1, 1));
            Assert.Equal(2, folders);
            Assert.True(exact);

            // Column 2 only flags the rabbi search. The queued Yes confirms the deletion when the
            // form closes, so only the topic search remains.
            Kiosk.Call(f, "c_Grid_CellClick", null, Kiosk.Cell(2, 0));
            Assert.True(rav.DeleteFlag);
            Kiosk.Answer(DialogResult.Yes);
            f.Close();
            Assert.Equal(new[] { topic.SearchKey }, Globals.StoredSearches.Keys.ToArray());
        }

        [Fact]
        public void LatestShiurimListsLiveAndLastWeeksLecturesByDateOrRabbi()
        {
            LiveShiurimForm f = new LiveShiurimForm();
            f.Show();
            ListView live = Kiosk.Get<ListView>(f, "c_LiveList");
            Assert.Equal(3, live.Items.Count);
            // Latest start first by the time's text (the stand-in's times cross midnight after 00:00).
            string[] shown = live.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            Assert.Equal(shown.OrderByDescending(t => t, StringComparer.Ordinal), shown);
            TreeView tree = Kiosk.Get<TreeViewWithScrollEvent>(f, "c_ArchiveTree");
            WaitFor(() => tree.Nodes.Count > 0);
            Assert.Equal(5, tree.Nodes.Count);   // five days
            Assert.Equal(6, tree.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));

            Kiosk.Click(f, "c_ByRav_Click");
            // By rabbi, the groups are named surname first and sorted by that text.
            Assert.Equal(new[] { "Cohen, Rabbi Avraham", "Levi, Rabbi Yitzchak", "Mizrachi, Rabbi Yaakov" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

            tree.ExpandAll();
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            LiveShiurDetails lsd = (LiveShiurDetails)tree.SelectedNode.Tag;
            int before = Kiosk.ManagerRequests().Length;
            Kiosk.Click(f, "c_DownloadButton_Click");
            // The archive download path is the MP3 or MP4 folder, then Live, the rabbi's ID (R1
            // for the first group, Cohen) and the ShiurID with the extension that matches IsVideo.
            Assert.Equal("    " + (lsd.IsVideo ? Globals.ServerMp4Folder : Globals.ServerMp3Folder) + "Live/R1/" + Path.ChangeExtension(lsd.ShiurID, lsd.IsVideo ? ".mp4" : ".mp3"), NewRequests(before)[1]);
            Kiosk.Click(f, "c_Back_Click");
            Assert.False(Kiosk.Get<System.Windows.Forms.Timer>(f, "m_Timer").Enabled);   // no refresh after Back

            // LastArchiveRefresh is reset so the new form fetches last week's list again. Both the
            // live list and the archive call then reach the unreachable iPhone service, and each
            // error box needs its own OK.
            LiveShiurimForm.LastArchiveRefresh = DateTime.MinValue;
            WithoutService("BrimeFen_welririo_srv_iPhoneServices", () =>
            {
                Kiosk.Answer(DialogResult.OK);   // the live list's error
                f = new LiveShiurimForm();
                f.Show();
                Assert.True(Kiosk.Answer(DialogResult.OK).Join(15000));   // last week's
            });
            f.Close();
        }

        [Fact]
        public void TorahBankLogsInAndShowsTheUsersFoldersAndFiles()
        {
            // The handler first tries a wrong password, which leaves LoginSuccessfull false, then
            // the right one with Remember me checked. The login runs inside ToraBankTreeForm's
            // constructor, since the user name is known before Show.
            Kiosk.WhenOpen<ToraBankLogin>(login =>
            {
                Kiosk.Get<MaskedTextBox>(login, "c_UserID").Text = "123456";
                Kiosk.Get<MaskedTextBox>(login, "c_Password").Text = "999999";
                Kiosk.Click(login, "c_Login_Click");
                Assert.False(login.LoginSuccessfull);
                Kiosk.Get<MaskedTextBox>(login, "c_Password").Text = "010180";
                Kiosk.Get<CheckBox>(login, "c_RememberMe").Checked = true;
                Kiosk.Click(login, "c_Login_Click");
            });
            ToraBankTreeForm tb = new ToraBankTreeForm();
            Assert.Equal("David Katz", tb.ToraBankUserName);
            Assert.Equal("123456", Globals.ToraBankUserID);
            tb.Show();
            TreeView tree = Kiosk.Get<TreeView>(tb, "c_Tree");
            // The top folders are the user's UserFolders rows with ParentID 0. GetUserFolders
            // returns only that user's folders directly under the given parent, and returns
            // nothing when the password fails.
            Assert.Equal(new[] { "My lectures", "Family events" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(new[] { "Gemara", "Halacha" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Kiosk.Call(tb, "c_Tree_AfterSelect", tree, new TreeViewEventArgs(tree.SelectedNode));
            DataGridView grid = Grid(tb);
            Assert.Equal(new[] { "Bava Metzia chapter 2", "Bava Metzia chapter 3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray());

            int before = Kiosk.ManagerRequests().Length;
            Kiosk.Call(tb, "c_Grid_CellClick", grid, Kiosk.Cell(4, 0));
            // Column 4 downloads a file: the manager is given the server's ToraBankDownload page
            // with the file name, user ID and password in its query.
            Assert.Equal("    " + Globals.ServerName + "/Downloads/ToraBankDownload.aspx?FileName=gemara1.mp3&UserID=123456&Password=010180", NewRequests(before)[1]);
            tb.Close();

            // A file row with no title and its size in an int column still reads its folder and size.
            DataTable files = tb.UsersFilesDS.Tables[0].Clone();
            // Clone copies only the columns, and a column's DataType can be changed only while the
            // table is still empty. ImportRow then stores the long size in the int column.
            files.Columns["FileSize"].DataType = typeof(int);
            files.ImportRow(tb.UsersFilesDS.Tables[0].Rows[0]);
            files.Rows[0]["Title"] = DBNull.Value;
            ToraBankFile untitled = new ToraBankFile(files.Rows[0]);
            Assert.Equal(files.Rows[0]["FolderName"], untitled.FileTopic);
            Assert.Equal(Convert.ToInt64(files.Rows[0]["FileSize"]), untitled.FileSize);
        }

        [Fact]
        public void BooksListByNameAndOpenInThePdfViewer()
        {
            Globals.BooksDataSet = null;
            BooksForm f = new BooksForm();
            f.Show();
            ListView books = Kiosk.Get<ListView>(f, "c_Books");
            Assert.Equal(new[] { "Mesillat Yesharim", "Chafetz Chaim", "The Kuzari" }, books.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            // Selecting a book opens a PdfViewer titled with the book's name, and its Acrobat
            // control gets the book's PDF address.
            books.Items[2].Selected = true;
            PdfViewer viewer = Application.OpenForms.OfType<PdfViewer>().Last();
            Assert.Equal("The Kuzari", viewer.FormTitle);
            Assert.EndsWith("/books/kuzari.pdf", Kiosk.Get<AxAcroPDFLib.AxAcroPDF>(viewer, "c_PdfViewer").src);
            viewer.Close();
            f.Close();
        }

        [Fact]
        public void ExitSavesTheKiosksStateAndClosesPlayers()
        {
            // A token from HomeKioskStart gives the exit an open session on the server.
            Globals.ServerToken = new BrimeFen.WelririoAjaxSrv.AjaxServices().HomeKioskStart();
            // old.mp3 was last used 90 days ago and new.mp3 now. After the save and reload only
            // new.mp3 remains, so saving drops the older entry.
            Globals.RecentFiles.Add("old.mp3", new RecentFile(1) { LastAccessed = DateTime.Now.AddDays(-90) });
            Globals.RecentFiles.Add("new.mp3", new RecentFile(1));
            Globals.Bookmarks.Add("Hebrew|Ravs", new Bookmark("רבנים", "Rabbis", "9", "Hebrew|Ravs", "", "", false));
            PlayMedia player = null;
            Kiosk.WhenOpen<PlayMedia>(pm => player = pm);
            // The player runs on its own thread so that the closing handler can close it. The Join
            // shows that the play call returned within 10 s.
            Thread playing = new Thread(() => Utils.PlayMediaFunc(new LiveShiurInfo("10:00 - Rabbi Yitzchak Levi;levi_live", true)));
            playing.Start();
            WaitFor(() => player != null);

            MainMenu menu = new MainMenu();
            Kiosk.Call(menu, "MainMenu_FormClosing", menu, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.True(playing.Join(10000));
            // The lists are emptied and read back from disk, so the checks see what the exit wrote
            // and not what stayed in memory.
            Globals.RecentFiles.Clear();
            Globals.Bookmarks.Clear();
            Utils.ReadRecentFiles();
            Utils.ReadBookmarks();
            Assert.Equal(new[] { "new.mp3" }, Globals.RecentFiles.Keys.ToArray());
            Assert.Equal(new[] { "Hebrew|Ravs" }, Globals.Bookmarks.Keys.ToArray());
        }
    }
}
