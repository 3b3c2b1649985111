/*
 * Turns lecture DataRows into a styled DataGridView list, and clicks on a row's icons play,
 * download, bookmark or open the lecture's folder. Each row has a type icon, a wrapped text
 * description and four action icons. Assigning SetGrid configures the grid and hooks its click,
 * formatting, mouse-move and resize events, so it must come before any DisplayGrid call.
 * DisplayGrid stores the rows in m_Rows, and every handler maps a grid row index straight back
 * into that array, so grid rows and m_Rows must keep the same order. A null m_Rows marks the
 * no-results state, in which all handlers return at once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrimeFen
{
    class ShiurimGridCustomizer
    {
        private DataGridView c_Grid;

        private Image m_Mp3Image;
        private Image m_VideoImage;
        private Image m_DownloadImage;
        private Image m_DownloadVideoImage;
        private Image m_BookmarkImage;
        private Image m_PlayImage;
        private Image m_EmptyImage;
        private Image m_CancelImage;

        /// <summary>
        /// Pixels kept out of the text column's width for the image columns. The five 25 px image
        /// columns use 125 of the 145, so a 645 px grid gives a 500 px text column.
        /// </summary>
        private const int LineLength = 145;
        /// <summary>
        /// Source rows for the grid, where index i is grid row i. Null means the grid shows only
        /// the no-results message.
        /// </summary>
        private DataRow[] m_Rows;
        /// <summary>
        /// These setters only swap m_Rows and redraw nothing, so the array they set should match
        /// the rows the grid already shows.
        /// </summary>
        public DataRow[] SetGridRowsArray { set { m_Rows = value; } }
        public DataTable SetGridRowsList { set { m_Rows = value.Select(); } }
        public DataGridView SetGrid { set { c_Grid = value; SetGridProperties(); } }

        /// <summary>
        /// Row backgrounds for bookmarked, played and downloaded lectures. FillDataGrid and the
        /// click actions set them per row.
        /// </summary>
        private Color BookmarkColor = Color.FromArgb(255, 255, 255, 150);
        private Color RecentColor = Color.FromArgb(255, 220, 200, 255);
        private Color DownloadColor = Color.FromArgb(255, 150, 255, 150);

        public ShiurimGridCustomizer()
        {
            m_CancelImage = Properties.Resources.Cancel;
            m_Mp3Image = Properties.Resources.mp3_back;
            m_VideoImage = Properties.Resources.VideoAndAudio_back;
            m_DownloadImage = Properties.Resources.download_back;
            m_DownloadVideoImage = Properties.Resources.Download_Video_back;
            m_BookmarkImage = Properties.Resources.Bookmark_back;
            m_PlayImage = Properties.Resources.play_back;
            m_EmptyImage = Properties.Resources.Empty;
        }

        private void SetGridProperties()
        {
            // Right-to-left is only ever turned on here, never back off.
            if (Globals.UseHebrew)
            {
                c_Grid.RightToLeft = RightToLeft.Yes;
            }


            // Both alternating and normal rows are white, so the only row colouring comes from the
            // bookmark, recent and download colours set per row.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();

            c_Grid.AllowUserToAddRows = false;
            c_Grid.AllowUserToDeleteRows = false;
            c_Grid.AllowUserToResizeColumns = false;
            c_Grid.AllowUserToResizeRows = false;
            
            style.BackColor = Color.White;
            c_Grid.AlternatingRowsDefaultCellStyle = style;
            c_Grid.BackgroundColor = Color.White;
            c_Grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            c_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            c_Grid.ColumnHeadersVisible = false;
            c_Grid.Cursor = Cursors.Hand;
            c_Grid.MultiSelect = false;
            c_Grid.ReadOnly = true;
            c_Grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            c_Grid.RowHeadersVisible = false;
            c_Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            style1.BackColor = Color.White;
            c_Grid.RowsDefaultCellStyle = style1;
            c_Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // Rows grow in height to fit the wrapped two-line description in the text column.
            c_Grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // The handlers read m_Rows, so clicks and formatting follow whatever rows the last
            // DisplayGrid stored.
            c_Grid.CellClick += new DataGridViewCellEventHandler(c_Grid_CellClick);
            c_Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(c_Grid_CellFormatting);
            c_Grid.CellMouseMove += new DataGridViewCellMouseEventHandler(c_Grid_CellMouseMove);
            c_Grid.Resize += new EventHandler(c_Grid_Resize);
                        
        }

        public void DisplayGrid(DataSet ds)
        {
            // A null DataSet, or one with no tables, shows the no-results row. Otherwise only the
            // first table is displayed.
            if (ds == null || ds.Tables.Count < 1)
            {
                ShowNoResults();
                return;
            }

            DisplayGrid(ds.Tables[0]);
        }

        public void DisplayGrid(DataTable table)
        {
            if (table == null)
            {
                ShowNoResults();
                return;
            }

            DisplayGrid(table.Select());
        }

        public void DisplayGrid(DataRow[] rows)
        {
            // Old rows are cleared first. An empty or null array then shows the no-results message
            // instead of lectures.
            c_Grid.Rows.Clear();
            m_Rows = rows;
            if (m_Rows == null || m_Rows.Length == 0)
            {
                ShowNoResults();
                return;
            }

            // The six result columns are created when the grid does not already show them (a new
            // grid, or one that showed the no-results message); otherwise the rows are refilled.
            CreateGridColumns();
            
            FillDataGrid();
        }

        private void ShowNoResults()
        {
            // Nulling m_Rows makes every event handler ignore the single message row, which has no
            // DataRow behind it.
            m_Rows = null;
            c_Grid.AutoGenerateColumns = false;
            // The message has its own two columns, in place of any result columns.
            c_Grid.Columns.Clear();
            AddImageColumn(m_CancelImage);

            DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();

            txtcol.Width = c_Grid.Width - LineLength;
            c_Grid.Columns.Add(txtcol);

            // The first cell is null, so the image column's default Cancel image is shown.
            c_Grid.Rows.Add(new object[] { null, Globals.UseHebrew ? "לא נמצאו תוצאות בשפה שנבחרה" : "No results were found for the selected language(s)" });
        }

        private void CreateGridColumns()
        {
            if (c_Grid.Columns.Count == 6)
                return;

            c_Grid.Columns.Clear();
            c_Grid.AutoGenerateColumns = false;
            // Column layout is 0 type icon, 1 text, 2 play, 3 audio download, 4 video download and
            // 5 bookmark. The click, formatting and cursor handlers all rely on these indexes.
            AddImageColumn(m_Mp3Image);

            DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
            txtcol.Width = c_Grid.Width - LineLength;
            // Wrapping lets the newline before the path description show as a second line.
            txtcol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            c_Grid.Columns.Add(txtcol);

            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
            AddImageColumn(m_EmptyImage);
        }

        private void AddImageColumn(Image ColumnImage)
        {
            // Passing false makes the column treat cell values as Image objects rather than icons.
            // The image set below is the default shown for a null cell value.
            DataGridViewImageColumn imgcol = new DataGridViewImageColumn(false);
            imgcol.Image = ColumnImage;
            imgcol.ImageLayout = DataGridViewImageCellLayout.Zoom;
            imgcol.Width = 25;
            c_Grid.Columns.Add(imgcol);
        }

        private void FillDataGrid()
        {
            int i = 0;

            foreach (DataRow dr in m_Rows)
            {
                // Builds text such as "3. name,description,title,45Minutes, 12 MB", numbering from
                // 1. The Hebrew description column is used when Hebrew is on.
                System.Text.StringBuilder buf = new System.Text.StringBuilder((i + 1).ToString() + ". " + Utils.GetRavName(dr, FileRecordType.NewFilePathsData));
                buf.Append("," + (string)dr[Globals.UseHebrew ? "description_heb" : "description"]);
                buf.Append("," + (string)dr["Title"] + ",");
                buf.Append((int)dr["FileLength"]);
                buf.Append(Globals.UseHebrew ? " דקות, " : "Minutes, ");
                // FileSize comes from a decimal column. Dividing by 1024 twice in integer
                // arithmetic truncates, so 5,500,000 bytes shows as 5 MB.
                int FileSize = (int)(decimal)dr["FileSize"];
                buf.Append(FileSize / 1024 / 1024);
                buf.Append(" MB");

                // Video lectures also show the video file's size in brackets.
                if ((bool)dr["Video"])
                {
                    FileSize = (int)(decimal)dr["FileSizeVideo"];
                    buf.Append(", (");
                    buf.Append(Globals.UseHebrew ? "וידאו " : "video ");
                    buf.Append(FileSize / 1024 / 1024);
                    buf.Append(" MB)");
                }

                buf.Append("\n" + Utils.GetPathDescription((string)dr["Path"]));

                // Only the text cell gets a value. The icon cells stay null and receive their
                // images from CellFormatting.
                c_Grid.Rows.Add(new object[] { null, buf.ToString() });

                if (Globals.Bookmarks.ContainsKey((string)dr["FileName"]))
                {
                    c_Grid.Rows[i].DefaultCellStyle.BackColor = BookmarkColor;
                }
                // This check runs after the bookmark check, so a file that is both recent and
                // bookmarked shows the recent colour.
                if (Globals.RecentFiles.ContainsKey((string)dr["FileName"]))
                {
                    c_Grid.Rows[i].DefaultCellStyle.BackColor = RecentColor;
                }

                i++;
            }
        }

        /// <summary>
        /// Images are supplied at paint time from the row's Video flag instead of being stored in
        /// the cells. Column 1 keeps its own text.
        /// </summary>
        private void c_Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (m_Rows == null)
                return;

            DataRow dr = m_Rows[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = (bool)dr["Video"] ? m_VideoImage : m_Mp3Image;
                    break;
                case 1:
                    break;
                case 2:
                    e.Value = m_PlayImage;
                    break;
                case 3:
                    e.Value = m_DownloadImage;
                    break;
                case 4:
                    // Video rows get a video-download icon, while audio-only rows show the empty
                    // image in that slot.
                    e.Value = (bool)dr["Video"] ? m_DownloadVideoImage : m_EmptyImage;
                    break;
                case 5:
                    e.Value = m_BookmarkImage;
                    break;
            }
        }

        void c_Grid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_Rows == null)
                return;

            DataRow dr = m_Rows[e.RowIndex];

            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                case 5:
                    c_Grid.Cursor = Cursors.Hand;
                    break;
                case 2:
                    c_Grid.Cursor = Cursors.Hand;
                    break;
                case 3:
                    c_Grid.Cursor = Cursors.Hand;
                    break;
                case 4:
                    // Column 4 shows the hand cursor only for video rows, matching the empty icon
                    // that audio-only rows show there.
                    c_Grid.Cursor = (bool)dr["Video"] ? Cursors.Hand : Cursors.Default;
                    break;
            }
        }

        void c_Grid_Resize(object sender, EventArgs e)
        {
            // Keeps the text column filling the width left over after the image columns (see
            // LineLength). Mono also resizes a grid that has no columns yet when it is shown.
            if (c_Grid.Columns.Count > 1)
                c_Grid.Columns[1].Width = c_Grid.Width - LineLength;
        }



        void c_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_Rows == null)
                return;

            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                    // Clicking the icon or the text opens the lecture's folder rather than playing
                    // it.
                    DrillDown(e.RowIndex);
                    break;
                case 2:
                    // Playback runs on a separate STA thread, so the click handler returns at
                    // once. The row index is boxed here and unboxed in PlayMediaFunc.
                    System.Threading.Thread PlayThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PlayMediaFunc));
                    PlayThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    PlayThread.Start(e.RowIndex);
                    break;
                case 3:
                    DownloadOperation(e.RowIndex, "Audio");
                    break;
                case 4:
                    DownloadOperation(e.RowIndex, "Video");
                    break;
                case 5:
                    SaveBookmark(e.RowIndex);
                    break;
            }
        }

        private void PlayMediaFunc(object RowIndex)
        {
            DataRow row = m_Rows[(int)RowIndex];
            Utils.PlayMediaFunc(row, FileRecordType.NewFilePathsData);
            // The row is recoloured as recent once the Utils playback call returns, on the grid's
            // thread and only while the grid still shows it; a closed window is left alone.
            try
            {
                c_Grid.Invoke((MethodInvoker)delegate
                {
                    int i = m_Rows == null ? -1 : Array.IndexOf(m_Rows, row);
                    if (i >= 0)
                        c_Grid.Rows[i].DefaultCellStyle.BackColor = RecentColor;
                });
            }
            catch (InvalidOperationException) { }
        }

        private void DownloadOperation(int RowIndex, string FileType)
        {
            // The row turns green only after the Utils download call returns.
            Utils.DownloadOperation(m_Rows[RowIndex], FileType, true, FileRecordType.NewFilePathsData);

            c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = DownloadColor;
        }

        private void SaveBookmark(int RowIndex)
        {
            DataRow dr = m_Rows[RowIndex];

            Utils.SaveBookmark(dr, (string)dr["Path"], true, FileRecordType.NewFilePathsData);

            c_Grid.Rows[RowIndex].DefaultCellStyle.BackColor = BookmarkColor;
        }


        /// <summary>
        /// Finds the folder record for the lecture's path and opens a non-modal FolderBrowser there
        /// with this file preselected. Nothing opens if no folder row matches the path.
        /// </summary>
        private void DrillDown(int RowIndex)
        {
            DataRow dr = m_Rows[RowIndex];

            GetDataSet gDataSet = new GetDataSet();
            DataRow[] rows = gDataSet.GetFolderRowFromPath((string)dr["Path"]);

            if (rows.Length == 0)
                return;

            // TreeEdge is true only when the folder row's TreeEdge string is exactly "1".
            FolderBrowser fb = new FolderBrowser()
            {
                m_ParentID = (string)rows[0]["TreeID"]
                ,
                m_VideoOnly = false
                ,
                m_Path = (string)rows[0]["Path"]
                ,
                m_TreeEdge = ((string)rows[0]["TreeEdge"] == "1" ? 1 : 0) == 1
                ,
                m_StartTitle = Utils.GetPathDescription((string)dr["Path"])
                ,
                m_StartFileName = (string)dr["FileName"]
            };

            fb.Show();
        }


    }
}
