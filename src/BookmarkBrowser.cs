/*
 * Shows Globals.Bookmarks in a two-level grid. The top level has one row per group key, and
 * clicking a group with several bookmarks drills into it through m_CurrentBookmarkGroup. Every
 * row's Tag holds a List<Bookmark>, and a one-item list stands for that single bookmark. Cell
 * clicks are routed by column index to drill-down, a FolderBrowser, playback on an STA thread, a
 * download helper fed through a temp file, or a delete-flag toggle. CellFormatting supplies the
 * icon for each image column. Flagged bookmarks are removed from Globals.Bookmarks only when the
 * form closes and the user confirms.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BrimeFen.Properties;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Collections.Generic;

namespace BrimeFen
{
    public partial class BookmarkBrowser : Form
    {
        /// <summary>
        /// Toggled by c_Video. When true, FillDataGrid skips top-level rows with no video bookmark,
        /// and the flag is passed on to any FolderBrowser opened from here.
        /// </summary>
        bool m_VideoOnly;

        /// <summary>
        /// Loaded once in the constructor and returned from c_Grid_CellFormatting as the values of
        /// the image columns.
        /// </summary>
        System.Drawing.Image m_BookmarkFolderImage;
        System.Drawing.Image m_FolderBookmarkImage;
        System.Drawing.Image m_FoldersBookmarkImage;
        System.Drawing.Image m_BookmarkMp3Image;
        System.Drawing.Image m_BookmarkMp3VideoImage;
        System.Drawing.Image m_BookmarkRavImage;
        System.Drawing.Image m_DownloadImage;
        System.Drawing.Image m_DownloadVideoImage;
        System.Drawing.Image m_PlayImage;
        System.Drawing.Image m_EmptyImage;

        private Color BookmarkColor = Color.FromArgb(255, 255, 255, 150);
        private Color RecentColor = Color.FromArgb(255, 220, 200, 255);
        /// <summary>
        /// Background given to a row after its download helper process has started.
        /// </summary>
        private Color DownloadColor = Color.FromArgb(255, 150, 255, 150);

        /// <summary>
        /// Pixels reserved for everything except the text column. The five 25-pixel image columns
        /// take 125, leaving 17 spare; for a 778-pixel grid the text column is 778 - 142 = 636.
        /// </summary>
        private const int LineLength = 142;

        /// <summary>
        /// Group key mapped to its bookmarks, rebuilt from Globals.Bookmarks by InitDictionary.
        /// These same list objects become row Tags and m_CurrentBookmarkGroup, so they are shared
        /// by reference.
        /// </summary>
        private Dictionary<string, List<Bookmark>> m_BookmarkDict = new Dictionary<string, List<Bookmark>>();
        /// <summary>
        /// c_Grid_CellFormatting returns early while this is true. It covers clearing the rows and
        /// GetRowSet, but not FillDataGrid.
        /// </summary>
        private bool m_ReadingData;
        /// <summary>
        /// Null at the top level. Otherwise it is the group being shown one bookmark per row, so a
        /// row index is also an index into this list.
        /// </summary>
        private List<Bookmark> m_CurrentBookmarkGroup;

        public BookmarkBrowser()
        {
            InitializeComponent();

            m_DownloadImage = Resources.download_back;
            m_DownloadVideoImage = Resources.Download_Video_back;
            m_PlayImage = Resources.play_back;
            m_EmptyImage = Resources.Empty;
            m_BookmarkFolderImage = Resources.Bookmark_folder;
            m_FoldersBookmarkImage = Resources.Folder_Bookmark_back;
            m_FolderBookmarkImage = Resources.Folders_Bookmark_back;
            m_BookmarkMp3Image = Resources.BookmarkMp3_back;
            m_BookmarkMp3VideoImage = Resources.BookmarkMp3Video_back;
            m_BookmarkRavImage = Resources.Bookmark_Rav_back;

            // The dictionary is a snapshot of Globals.Bookmarks; later changes show up only after
            // InitDictionary runs again, as in FullGridRefresh.
            InitDictionary();
        }

        /// <summary>
        /// File bookmarks are keyed by RavName and folder bookmarks by FolderDesc, in one shared
        /// key space. For example, two files with RavName "A" and a folder with FolderDesc "A" all
        /// land in one three-item group "A". Rows later appear in the dictionary's enumeration
        /// order.
        /// </summary>
        void InitDictionary()
        {
            m_BookmarkDict.Clear();
            foreach (KeyValuePair<string, Bookmark> bookmarkItem in Globals.Bookmarks)
            {
                string Key;
                if (bookmarkItem.Value.bookmarkType == BookmarkType.File)
                    Key = bookmarkItem.Value.RavName;
                else
                    Key = bookmarkItem.Value.FolderDesc;
                // Creates the list the first time a key is seen; each later bookmark with that key
                // is appended to the same list.
                if (!m_BookmarkDict.ContainsKey(Key))
                    m_BookmarkDict.Add(Key, new List<Bookmark>());
                m_BookmarkDict[Key].Add(bookmarkItem.Value);
            }
        }

        private void FolderBrowser_Load(object sender, EventArgs e)
        {
            // Image index 3 is the right-to-left variant of the back arrow.
            if (Globals.UseHebrew)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                c_Back.ImageIndex = 3;
            }

            this.Text = Globals.UseHebrew ? "סימניות" : "Bookmarks";

            // Columns must exist before RefreshData adds rows, because Rows.Add fills cells by
            // column position.
            CreateGridColumns();
            RefreshData();
        }

        /// <summary>
        /// The column order is fixed: 0 type icon, 1 description, 2 play, 3 audio download, 4 video
        /// download, 5 delete or undo. CellClick, CellFormatting, CellMouseMove and ToggleDelete
        /// all depend on these indices.
        /// </summary>
        private void CreateGridColumns()
        {
            this.c_Grid.AutoGenerateColumns = false;
            AddImageColumn(m_EmptyImage);
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.Width = this.c_Grid.Width - BookmarkBrowser.LineLength;
            this.c_Grid.Columns.Add(textColumn);
            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
        }

        /// <summary>
        /// The column image is only a default; each cell's real picture is set in
        /// c_Grid_CellFormatting. The false argument makes the column hold Image values rather than
        /// Icons.
        /// </summary>
        private void AddImageColumn(System.Drawing.Image ColumnImage)
        {
            DataGridViewImageColumn imgColumn = new DataGridViewImageColumn(false);
            imgColumn.Image = ColumnImage;
            imgColumn.ImageLayout = DataGridViewImageCellLayout.Stretch;
            imgColumn.Width = 25;
            this.c_Grid.Columns.Add(imgColumn);
        }

        /// <summary>
        /// Rebuilds the grid from m_BookmarkDict or m_CurrentBookmarkGroup, depending on which
        /// level is shown. m_ReadingData is cleared before FillDataGrid so formatting can run for
        /// the new rows.
        /// </summary>
        private void RefreshData()
        {
            m_ReadingData = true;
            this.c_Grid.Rows.Clear();
            GetRowSet();
            m_ReadingData = false;
            FillDataGrid();
        }

        private void GetRowSet()
        {
        }

        private void FillDataGrid()
        {
            // Counts only rows actually added, because groups skipped by the video filter add
            // none; this keeps the Tag and style writes on the row just added.
            int RowIndex = 0;

            if (m_CurrentBookmarkGroup == null)
            {
                foreach (KeyValuePair<string,List<Bookmark>> bookmarks in m_BookmarkDict)
                {
                    string BookmarkDesc = null;
                    // A one-bookmark group is shown as the bookmark itself, "RavName, Title" for a
                    // file or "FolderDesc, PathDesc" for a folder. A larger group is shown by its
                    // key.
                    if (bookmarks.Value.Count == 1)
                    {
                        if (!bookmarks.Value[0].HasVideo && m_VideoOnly)
                            continue;
                        if (bookmarks.Value[0].bookmarkType == BookmarkType.File)
                            BookmarkDesc = bookmarks.Value[0].RavName + ", " + bookmarks.Value[0].Title;
                        else
                            BookmarkDesc = bookmarks.Value[0].FolderDesc + ", " + bookmarks.Value[0].PathDesc;
                    }
                    else
                    {
                        // A larger group passes the video filter if any member has video. For
                        // example, a group of three with one video bookmark is still listed.
                        bool bHasVideo = false;
                        foreach (Bookmark bookmark in bookmarks.Value)
                        {
                            if (bookmark.HasVideo)
                            {
                                bHasVideo = true;
                                break;
                            }
                        }
                        if (!bHasVideo && m_VideoOnly)
                            continue;
                        BookmarkDesc = bookmarks.Key;
                    }
                    // Only the icon and text cells get values here; the image columns get theirs
                    // from CellFormatting.
                    this.c_Grid.Rows.Add(
                        null,
                        BookmarkDesc);
                    this.c_Grid.Rows[RowIndex].Tag = bookmarks.Value;
                    // The strikeout style marks only single-bookmark rows; flags inside larger
                    // groups become visible after drilling in.
                    if ((bookmarks.Value.Count == 1) && (bookmarks.Value[0].DeleteFlag))
                    {
                        this.c_Grid.Rows[RowIndex].DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Strikeout);
                        this.c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = Color.LightPink;
                    }
                    ++RowIndex;
                }
                c_RavName.Text = "";
            }
            else
            {
                // Inside a group, the video filter is not applied. Each bookmark is wrapped in a
                // one-item list so its Tag has the same shape as a top-level single row.
                foreach (Bookmark bookmark in m_CurrentBookmarkGroup)
                {
                    List<Bookmark> ValueList = new List<Bookmark>();
                    ValueList.Add(bookmark);
                    string BookmarkDesc;
                    if (bookmark.bookmarkType == BookmarkType.File)
                        BookmarkDesc = bookmark.RavName + ", " + bookmark.Title;
                    else
                        BookmarkDesc = bookmark.FolderDesc + ", " + bookmark.PathDesc;
                    this.c_Grid.Rows.Add(
                        null,
                        BookmarkDesc);
                    this.c_Grid.Rows[RowIndex].Tag = ValueList;
                    if (bookmark.DeleteFlag)
                    {
                        this.c_Grid.Rows[RowIndex].DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Strikeout);
                        this.c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = Color.LightPink;
                    }
                    ++RowIndex;
                }
                // DrillDown only enters groups with more than one bookmark, and FullGridRefresh
                // only keeps a group found in m_BookmarkDict, so index 0 exists.
                c_RavName.Text = m_CurrentBookmarkGroup[0].RavName;
            }
        }

        private void c_Back_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        void GoBack()
        {
            GoBack(true);
        }

        /// <summary>
        /// At the top level this closes the form, which runs the delete confirmation in
        /// BookmarkBrowser_FormClosing; inside a group it returns to the top level.
        /// </summary>
        private void GoBack(bool bRefreshData)
        {
            if (m_CurrentBookmarkGroup == null)
            {
                this.Close();
                return;
            }
            m_CurrentBookmarkGroup = null;
            RefreshData();
        }

        private void c_Video_Click(object sender, EventArgs e)
        {
            m_VideoOnly = !m_VideoOnly;
            // Image 0 is the video-only icon and image 1 the video-and-audio icon.
            c_Video.ImageIndex = m_VideoOnly ? 0 : 1;
            RefreshData();
        }

        private void FolderBrowser_ResizeEnd(object sender, EventArgs e)
        {
            // Runs only when a resize finishes, keeping the description column at the grid width
            // minus LineLength.
            this.c_Grid.Columns[1].Width = this.c_Grid.Width - BookmarkBrowser.LineLength;
        }

        /// <summary>
        /// Columns 0 and 1 drill into a larger group or open a folder bookmark. Columns 2 to 5 act
        /// only on single-bookmark rows (downloads on file bookmarks alone), and column 5 toggles
        /// the delete flag. A click on a header (row -1) does nothing.
        /// </summary>
        private void c_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            List<Bookmark> Bookmarks = (List<Bookmark>)this.c_Grid.Rows[e.RowIndex].Tag;
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                    if (Bookmarks.Count > 1)
                        DrillDown(e.RowIndex);
                    else
                        ShowFolderBrowser(e.RowIndex);
                    break;

                case 2:
                    if (Bookmarks.Count <= 1)
                    {
                        // Playback runs on its own STA thread, which Windows Forms requires, so
                        // the modal player does not block this window.
                        Thread PlayMedia = new Thread(PlayMediaFunc);
                        PlayMedia.SetApartmentState(ApartmentState.STA);
                        PlayMedia.Start(e.RowIndex);
                    }
                    break;

                case 3:
                    if (Bookmarks.Count <= 1 && Bookmarks[0].bookmarkType == BookmarkType.File)
                        DownloadOperation(e.RowIndex, "Audio");
                    break;

                case 4:
                    if (Bookmarks.Count <= 1 && Bookmarks[0].bookmarkType == BookmarkType.File)
                        DownloadOperation(e.RowIndex, "Video");
                    break;

                case 5:
                    if (Bookmarks.Count <= 1)
                        ToggleDelete(e.RowIndex);
                    break;
            }
        }

        /// <summary>
        /// The flag is set on the shared Bookmark object itself, so it stays in Globals.Bookmarks
        /// across refreshes until DeleteItemsDialog acts on it. Only this row's style and icon are
        /// updated, with no full refresh.
        /// </summary>
        void ToggleDelete(int RowIndex)
        {
            Bookmark bookmark = (m_CurrentBookmarkGroup == null) ?
                ((List<Bookmark>)this.c_Grid.Rows[RowIndex].Tag)[0] :
                m_CurrentBookmarkGroup[RowIndex];
            bookmark.DeleteFlag = !bookmark.DeleteFlag;
            if (bookmark.DeleteFlag)
            {
                this.c_Grid.Rows[RowIndex].DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Strikeout);
                this.c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = Color.LightPink;
                this.c_Grid.Rows[RowIndex].Cells[5].Value = m_EmptyImage;
                this.c_Grid.Rows[RowIndex].Cells[5].Value = Resources.Undo;
            }
            else
            {
                this.c_Grid.Rows[RowIndex].DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Regular);
                this.c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = Color.White;
                this.c_Grid.Rows[RowIndex].Cells[5].Value = Resources.delete_back_small;
            }
        }

        /// <summary>
        /// Shows the clicked row's group, the same list instance as in m_BookmarkDict. On a
        /// DataException the message goes to the console and the view returns to the top level.
        /// </summary>
        private void DrillDown(int RowIndex)
        {
            try
            {
                List<Bookmark> Bookmarks = (List<Bookmark>)this.c_Grid.Rows[RowIndex].Tag;

                m_CurrentBookmarkGroup = (List<Bookmark>)Bookmarks;
                RefreshData();
            }
            catch (DataException ex)
            {
                Console.WriteLine(ex.Message);
                GoBack();
            }
        }

        /// <summary>
        /// Does nothing for file bookmarks. For a folder, it opens a non-modal FolderBrowser seeded
        /// with the folder's ID, path, TreeEdge, title and the current video filter.
        /// </summary>
        private void ShowFolderBrowser(int RowIndex)
        {
            Bookmark bookmark = (m_CurrentBookmarkGroup == null) ?
                ((List<Bookmark>)this.c_Grid.Rows[RowIndex].Tag)[0] :
                m_CurrentBookmarkGroup[RowIndex];
            if (bookmark.bookmarkType != BookmarkType.Folder)
                return;
            FolderBrowser browser = new FolderBrowser();
            browser.m_ParentID = bookmark.FolderID;
            browser.m_VideoOnly = m_VideoOnly;
            browser.m_Path = bookmark.FolderPath;
            browser.m_TreeEdge = bookmark.TreeEdge;
            browser.m_StartTitle = bookmark.FolderDesc;
            browser.Show();
        }

        /// <summary>
        /// The media address is built the same way as in CreateCartFileFile. For example, an audio
        /// bookmark with RavID 7 and FileName "lec.wav" plays ServerMp3Folder + "7/lec.mp3". Any
        /// exception is written to the console and the thread ends.
        /// </summary>
        private void PlayMediaFunc(object RowIndex)
        {
            try
            {
                Bookmark bookmark = m_CurrentBookmarkGroup == null ?
                    ((List<Bookmark>)this.c_Grid.Rows[(int)RowIndex].Tag)[0] :
                    m_CurrentBookmarkGroup[(int)RowIndex];
                if (bookmark.bookmarkType != BookmarkType.File)
                    return;

                PlayMedia form = new PlayMedia();
                form.WindowTitle = bookmark.RavName + ", " + bookmark.Title;
                form.FileType = bookmark.HasVideo ? "Video" : "Audio";
                string Extension = form.FileType == "Audio" ? ".mp3" : ".mp4";
                form.SourceFile = (form.FileType == "Audio" ? Globals.ServerMp3Folder : Globals.ServerMp4Folder) + bookmark.RavID + "/" + Path.ChangeExtension(bookmark.FileName, Extension);
                form.FileInfo = null;
                form.m_Bookmark = bookmark;

                // Records this thread and its player form in Globals.PlayThreads.
                Globals.PlayThreads.Add(new PlayFormInfo(Thread.CurrentThread, form));

                RecentFile recentFile;
                // Recent files are keyed by FileName. An existing entry has its access time
                // refreshed, and a new one starts from RecentFile(0).
                if (Globals.RecentFiles.ContainsKey(bookmark.FileName))
                {
                    recentFile = Globals.RecentFiles[bookmark.FileName];
                    recentFile.LastAccessed = DateTime.Now;
                }
                else
                {
                    recentFile = new RecentFile(0);
                    Globals.RecentFiles.Add(bookmark.FileName, recentFile);
                }

                form.Position = recentFile.Position;
                // Blocks this thread until the player closes. The position and duration are then
                // copied back, so the next play of this FileName resumes where it stopped.
                form.ShowDialog();
                recentFile.Position = form.Position;
                bookmark.Duration = form.Duration;
                recentFile.Duration = form.Duration;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        void SaveBookmark(int RowIndex)
        {
        }

        /// <summary>
        /// The toast runs on its own thread, so its modal dialog does not block the caller.
        /// </summary>
        public void ShowToast(string Msg)
        {
            Thread ShowToast = new Thread(ShowToastFunc);
            ShowToast.Start(Msg);
        }

        public void ShowToastFunc(object Msg)
        {
            Toast toast = new Toast((string)Msg);
            toast.ShowDialog();
        }

        /// <summary>
        /// The helper reads its job from a fixed temp file, "Kiosk.dat", which is overwritten on
        /// each call, and receives the quoted path as its only argument. Any failure is swallowed.
        /// The row turns DownloadColor only after Start succeeds.
        /// </summary>
        void DownloadOperation(int RowIndex, string FileType)
        {
            try
            {
                string FileName = Path.GetTempPath() + "Kiosk.dat";

                Process p = new Process();
                p.StartInfo.FileName = Globals.CartPath;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                CreateCartFileFile(RowIndex, FileName, FileType);
                p.StartInfo.Arguments = "\"" + FileName + "\"";
                p.Start();
                c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = DownloadColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes five lines: source address, display name, RavName, FileSize and FileType. For
        /// example, Order 3, Title "Intro", "Audio" gives the name "3 - Intro.mp3". Folder
        /// bookmarks write nothing.
        /// </summary>
        void CreateCartFileFile(int RowIndex, string FileName, string FileType)
        {
            string Extension = FileType == "Audio" ? ".mp3" : ".mp4";

            Bookmark bookmark = m_CurrentBookmarkGroup == null ?
                ((List<Bookmark>)this.c_Grid.Rows[RowIndex].Tag)[0] :
                m_CurrentBookmarkGroup[RowIndex];
            if (bookmark.bookmarkType != BookmarkType.File)
                return;

            // FileMode.Create truncates any earlier job file left in the temp folder.
            StreamWriter sw = new StreamWriter((Stream)new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite));

            sw.WriteLine((FileType == "Audio" ? Globals.ServerMp3Folder : Globals.ServerMp4Folder) + bookmark.RavID + "/" + Path.ChangeExtension(bookmark.FileName, Extension));
            sw.WriteLine(bookmark.Order.ToString() + " - " + bookmark.Title + Extension);
            sw.WriteLine(bookmark.RavName);
            sw.WriteLine(bookmark.FileSize.ToString());
            sw.WriteLine(FileType);
            sw.Close();
        }

        string CreateCartFileFolder(int RowIndex, string FileType)
        {
            return null;
        }

        /// <summary>
        /// Runs whenever a cell is painted. It picks each image from the row's Tag, so the pictures
        /// always follow the current Bookmark state, including the delete flag toggled by
        /// ToggleDelete.
        /// </summary>
        private void c_Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (m_ReadingData)
                return;
            List<Bookmark> Bookmarks = (List<Bookmark>)this.c_Grid.Rows[e.RowIndex].Tag;
            // Play and audio download apply only to a single file bookmark. Column 4 also needs
            // HasVideo, while column 5 shows delete or undo for any single bookmark, folders
            // included.
            bool bSingleFile = (Bookmarks.Count == 1 && Bookmarks[0].bookmarkType == BookmarkType.File);
            switch (e.ColumnIndex)
            {
                case 0:
                    if (Bookmarks.Count == 1)
                    {
                        if (Bookmarks[0].bookmarkType == BookmarkType.File)
                            e.Value = Bookmarks[0].HasVideo ? m_BookmarkMp3VideoImage : m_BookmarkMp3Image;
                        else
                            e.Value = m_FolderBookmarkImage;
                    }
                    else
                        e.Value = m_BookmarkRavImage;
                    break;
                case 1:
                    break;
                case 2:
                    e.Value = bSingleFile ? m_PlayImage : m_EmptyImage;
                    break;
                case 3:
                    e.Value = bSingleFile ? m_DownloadImage : m_EmptyImage;
                    break;
                case 4:
                    e.Value = bSingleFile ? (Bookmarks[0].HasVideo ? m_DownloadVideoImage : m_EmptyImage) : m_EmptyImage;
                    break;
                case 5:
                    e.Value = Bookmarks.Count == 1 ? (Bookmarks[0].DeleteFlag ? Resources.Undo : Resources.delete_back_small) : m_EmptyImage;
                    break;
            }
        }

        /// <summary>
        /// The hand cursor appears over every column except the icon and text columns inside a
        /// group.
        /// </summary>
        private void c_Grid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                    if (m_CurrentBookmarkGroup == null)
                        this.c_Grid.Cursor = Cursors.Hand;
                    else
                        this.c_Grid.Cursor = Cursors.Default;
                    break;

                case 2:
                    this.c_Grid.Cursor = Cursors.Hand;
                    break;
                case 3:
                    this.c_Grid.Cursor = Cursors.Hand;
                    break;
                case 4:
                    this.c_Grid.Cursor = Cursors.Hand;
                    break;

                case 5:
                    this.c_Grid.Cursor = Cursors.Hand;
                    break;
            }
        }

        /// <summary>
        /// Keys are gathered first because removing entries from Globals.Bookmarks while
        /// enumerating it would throw.
        /// </summary>
        void DeleteMarkedBookmarks(bool refresh)
        {
            List<string> RemoveKeys = new List<string>();
            foreach (KeyValuePair<string, Bookmark> item in Globals.Bookmarks)
            {
                if (item.Value.DeleteFlag)
                    RemoveKeys.Add(item.Key);
            }
            foreach (string Key in RemoveKeys)
                Globals.Bookmarks.Remove(Key);
            if (refresh)
                FullGridRefresh();
        }

        /// <summary>
        /// After the dictionary is rebuilt, the open group is looked up again by its first
        /// bookmark's key. If that group no longer exists, the view falls back to the top level.
        /// </summary>
        void FullGridRefresh()
        {
            InitDictionary();
            if (m_CurrentBookmarkGroup != null)
            {
                Bookmark bookmark = m_CurrentBookmarkGroup[0];
                string Key = bookmark.bookmarkType == BookmarkType.File ?
                    bookmark.RavName : bookmark.FolderDesc;
                if (m_BookmarkDict.ContainsKey(Key))
                    m_CurrentBookmarkGroup = m_BookmarkDict[Key];
                else
                    m_CurrentBookmarkGroup = null;
            }
            RefreshData();
        }

        private void BookmarkBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A true result cancels the close, leaving the form open.
            if (DeleteItemsDialog(false))
                e.Cancel = true;
        }

        /// <summary>
        /// Returns true when the form should stay open. In Hebrew the dialog offers Yes/No/Cancel,
        /// but in English only Yes/No, so Cancel can come only from the Hebrew dialog. No clears
        /// every delete flag, and Yes removes the flagged bookmarks.
        /// </summary>
        bool DeleteItemsDialog(bool refresh)
        {
            bool MarkedBookmarks = false;
            foreach (KeyValuePair<string,Bookmark> item in Globals.Bookmarks)
            {
                if (item.Value.DeleteFlag)
                {
                    MarkedBookmarks = true;
                    break;
                }
            }
            if (MarkedBookmarks)
            {
                DialogResult answer;
                answer = Globals.UseHebrew ? MessageBox.Show(
                    "?סימנתם סימניות למחיקה. האם למחוק",
                    "מחיקת סימניות",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) :
                    MessageBox.Show("You have marked some bookmarks for deleting. Realy delete?",
                        "Bookmark Deleting",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question); switch (answer)
                {
                    case DialogResult.Yes:
                        DeleteMarkedBookmarks(refresh);
                        return false;
                    case DialogResult.Cancel:
                        return true;
                    case DialogResult.No:
                        foreach (KeyValuePair<string, Bookmark> item in Globals.Bookmarks)
                            item.Value.DeleteFlag = false;
                        return false;
                }
                // After the switch, only answers other than Yes, No and Cancel reach this point;
                // they end in return true.
                if (answer == DialogResult.Yes)
                {
                    DeleteMarkedBookmarks(refresh);
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
