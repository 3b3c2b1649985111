/*
 * Lets the user pick a book (Humash) and weekly portion, then loads that portion's lecture files
 * into a grid and lists its folders for the chosen languages. Clicking a folder opens a folder
 * browser. On Load the web service supplies the current portion number. Selecting that portion's
 * book fills the portion combo box through its change handler, and selecting the portion then
 * calls FillFilesGrid and FillFolderView. Both read m_LanguageString, and each folder list item
 * keeps its DataRow in Tag for the click handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrimeFen.Properties;

namespace BrimeFen
{
    public class SearchParashaForm : Form
    {
        /// <summary>
        /// Created in the Load handler; the constructor leaves it null.
        /// </summary>
        private WelririoAjaxSrv.AjaxServices m_WebSrv;

        private IContainer components;
        private ComboBox c_Humash;
        private Label c_HumashLabel;
        private Label c_ParashaLabel;
        private ComboBox c_Parasha;
        private PictureBox pictureBox2;
        private SplitContainer c_Split;
        private ListView c_ListFolders;
        private ColumnHeader c_ResultFolderColumn;
        private ImageList c_ImageList;
        private DataGridView c_GridFiles;

        private ParashotInfo m_Parashot = new ParashotInfo();
        /// <summary>
        /// One-based portion number from the web service; Load subtracts one to index
        /// AllParashaInfo, so portion 1 maps to element 0.
        /// </summary>
        private int m_CurrParashaNumber = 1;
        /// <summary>
        /// Must be set before the form is shown, because Load's default selection already runs both
        /// queries with it; holds one upper-case language, ALL, or a comma-separated list.
        /// </summary>
        public string m_LanguageString = "HEBREW";
        private ShiurimGridCustomizer m_Sgc = new ShiurimGridCustomizer();

        public SearchParashaForm()
        {
            InitializeComponent();

            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = @"פרשת השבוע";
                c_HumashLabel.Text = @"חומש:";
                c_ParashaLabel.Text = @"פרשה:";
                c_ListFolders.RightToLeft = RightToLeft.Yes;
                c_ListFolders.RightToLeftLayout = true;
                c_Split.RightToLeft = RightToLeft.Yes;
            }

            // Hands the grid to the customizer so that later DisplayGrid calls fill this form's
            // c_GridFiles.
            m_Sgc.SetGrid = c_GridFiles;
        }

        private void SearchParasha_Load(object sender, EventArgs e)
        {
            m_WebSrv = new WelririoAjaxSrv.AjaxServices();
            // A blocking web service call on the UI thread; its result decides which book and
            // portion start selected.
            m_CurrParashaNumber = m_WebSrv.GetParashaNumber();

            // Fill combo box with Humashim.
            //
            int current = -1;
            int itemCount = 0;
            // Records the position of the book that contains the current portion; if no book
            // matches, current stays -1 and no book is selected.
            foreach (HumashInfo hi in m_Parashot.AllHumashim)
            {
                c_Humash.Items.Add(hi);

                if (hi.Humash == m_Parashot.AllParashaInfo[m_CurrParashaNumber - 1].Humash)
                {
                    current = itemCount;
                }

                ++itemCount;
            }

            // Must come before the portion search below: selecting a book fires
            // c_Humash_SelectedIndexChanged, which fills c_Parasha, while -1 leaves that list
            // empty so the loop does nothing.
            c_Humash.SelectedIndex = current;

            // Select the correct Parsha.
            //
            itemCount = 1;
            // Starts at 1 to skip the prompt in slot 0; selecting the matching portion fires
            // c_Parasha_SelectedIndexChanged, which loads the grid and the folder list.
            for (; itemCount < c_Parasha.Items.Count; ++itemCount)
            {
                if (((ParashaInfo) c_Parasha.Items[itemCount]).ParashaNumber == m_CurrParashaNumber)
                {
                    c_Parasha.SelectedIndex = itemCount;
                    break;
                }
                // Until a match is found, the prompt becomes selected; the portion handler ignores
                // index 0, so this loads nothing.
                if (c_Parasha.SelectedIndex < 0)
                {
                    c_Parasha.SelectedIndex = 0;
                }
            }
        }

        private void c_Humash_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_Humash.SelectedIndex < 0)
            {
                return;
            }

            // Humash has changed. Fill list of Parashot.
            //
            c_Parasha.Items.Clear();
            // The prompt takes index 0, which is why the portion handler and the Load loop treat
            // real portions as starting at 1.
            c_Parasha.Items.Add(Globals.UseHebrew ? "-בחר פרשה-" : "-Select Parasha-");

            var hi = (HumashInfo) c_Humash.SelectedItem;
            foreach (ParashaInfo pi in m_Parashot.AllParashaInfo)
            {
                if (pi.Humash == hi.Humash)
                {
                    c_Parasha.Items.Add(pi);
                }
            }
        }

        private void c_Parasha_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the prompt and -1 means nothing is selected; neither one triggers a
            // query.
            if (c_Parasha.SelectedIndex < 1)
            {
                return;
            }

            // The grid is filled first, and its query runs in a modal dialog, so the folder list
            // is rebuilt only after that dialog closes.
            FillFilesGrid();

            FillFolderView();
        }

        void FillFolderView()
        {
            c_ListFolders.Items.Clear();

            var pi = (ParashaInfo) c_Parasha.SelectedItem;

            var gds = new GetDataSet();
            // GetDataSet.GetFolderRowsFromPartialPath() will return this DataRow array sorted by language/path.
            // It will also return any non-matching subfolders of any path that begins with the partial path.
            // That means that here the set will contain Hebrew, English, Chinese... any language available
            // for the parasha, as well as any subfolder of BASE like BASE/EventUploads.
            //
            DataRow[] rows = gds.GetFolderRowsFromPartialPath("%" + pi.ParashaName, false);

            // The language string may contain one of 3 things: 
            // (1) Just a single language e.g. HEBREW.
            // (2) "ALL".
            // (3) A comma-delimited list of languages.
            //
            var a_Languages = m_LanguageString.Split(new char[]{','});

            // Each entry is matched as it stands, with no trimming; a row that matches several
            // entries is added once per entry, so "ALL,HEBREW" lists the Hebrew folders twice.
            foreach (string language in a_Languages)
            {
                AddRowsOfLanguage(rows, language);
            }

            if (c_ListFolders.Items.Count == 0)
            {
                c_ListFolders.Items.Add(Globals.UseHebrew
                    ? "לא נמצאו תוצאות בשפה שנבחרה"
                    : "There were no results in the selected language(s).");
                c_ListFolders.Items[0].ImageIndex = 1; // This is the image for canceled searches or no search results.
                // A null Tag marks this message row as not a folder, so the click handler ignores
                // it.
                c_ListFolders.Items[0].Tag = null;
            }

            c_ListFolders.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        void AddRowsOfLanguage(DataRow[] rows, string language)
        {
            foreach (DataRow dr in rows)
            {
                // Only the path is upper-cased, not the language, so only upper-case entries such
                // as HEBREW can match by prefix.
                string path = ((string) dr["Path"]).ToUpper();

                if ((language == "ALL") || path.StartsWith(language))
                {
                    c_ListFolders.Items.Add(Utils.GetPathDescription(path));

                    // The DataRow kept in Tag is what c_ListFolders_SelectedIndexChanged reads to
                    // open the browser; image 0 is the folder icon.
                    c_ListFolders.Items[c_ListFolders.Items.Count - 1].Tag = dr;
                    c_ListFolders.Items[c_ListFolders.Items.Count - 1].ImageIndex = 0;
                }
            }
        }

        private void c_ListFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, which leaves zero selected
            // items.
            if (c_ListFolders.SelectedItems.Count < 1)
            {
                return;
            }

            if (c_ListFolders.SelectedItems[0].Tag == null)
            {
                return;
            }

            var dr = (DataRow) c_ListFolders.SelectedItems[0].Tag;

            // Open new window to get info and browse. We could do this in the same window with
            // Panel expand and collapse, but this is much easier.
            //
            var fb = new FolderBrowser();

            fb.m_ParentID = (string) dr["TreeID"];
            fb.m_VideoOnly = false;
            fb.m_Path = (string) dr["Path"];
            // TreeEdge is stored as text, and only "1" counts as true.
            fb.m_TreeEdge = (((string) dr["TreeEdge"]) == "1");
            fb.m_StartTitle = c_ListFolders.SelectedItems[0].Text;

            // Shown modelessly, so this form stays usable and each new selection opens another
            // browser window.
            fb.Show();
        }

        void FillFilesGrid()
        {
            var pi = (ParashaInfo) c_Parasha.SelectedItem;

            var gds = new GetDataSet();
            // GetDataSet runs the chosen web service query from the portion and the language
            // string while shown as a modal dialog, and ResultDS is read after it closes.
            gds.WebSrvMethod = WevSrvType.GetParashaFiles;
            gds.m_Pi = pi;
            gds.m_LanguageString = m_LanguageString;
            gds.ShowDialog();

            // An empty DataSet will be returned if an error occurred.
            //
            m_Sgc.DisplayGrid(gds.ResultDS);
            gds.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The folder list sits in the upper split panel and the grid in the lower one; image list
        /// slot 0 is the folder icon and slot 1 the no-results icon used by FillFolderView.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SearchParashaForm));
            c_Humash = new ComboBox();
            c_HumashLabel = new Label();
            c_ParashaLabel = new Label();
            c_Parasha = new ComboBox();
            pictureBox2 = new PictureBox();
            c_Split = new SplitContainer();
            c_ListFolders = new ListView();
            c_ResultFolderColumn = new ColumnHeader();
            c_ImageList = new ImageList(components);
            c_GridFiles = new DataGridView();
            ((ISupportInitialize) pictureBox2).BeginInit();
            c_Split.Panel1.SuspendLayout();
            c_Split.Panel2.SuspendLayout();
            c_Split.SuspendLayout();
            ((ISupportInitialize) c_GridFiles).BeginInit();
            SuspendLayout();
            //
            // c_Humash
            //
            c_Humash.FormattingEnabled = true;
            c_Humash.Location = new Point(67, 18);
            c_Humash.Name = "c_Humash";
            c_Humash.Size = new Size(121, 21);
            c_Humash.TabIndex = 0;
            c_Humash.SelectedIndexChanged += c_Humash_SelectedIndexChanged;
            //
            // c_HumashLabel
            //
            c_HumashLabel.AutoSize = true;
            c_HumashLabel.Location = new Point(12, 21);
            c_HumashLabel.Name = "c_HumashLabel";
            c_HumashLabel.Size = new Size(49, 13);
            c_HumashLabel.TabIndex = 1;
            c_HumashLabel.Text = "Humash:";
            //
            // c_ParashaLabel
            //
            c_ParashaLabel.AutoSize = true;
            c_ParashaLabel.Location = new Point(241, 21);
            c_ParashaLabel.Name = "c_ParashaLabel";
            c_ParashaLabel.Size = new Size(49, 13);
            c_ParashaLabel.TabIndex = 3;
            c_ParashaLabel.Text = "Parasha:";
            //
            // c_Parasha
            //
            c_Parasha.FormattingEnabled = true;
            c_Parasha.Location = new Point(296, 18);
            c_Parasha.Name = "c_Parasha";
            c_Parasha.Size = new Size(171, 21);
            c_Parasha.TabIndex = 2;
            c_Parasha.SelectedIndexChanged += c_Parasha_SelectedIndexChanged;
            //
            // pictureBox2
            //
            pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox2.Image = Resources.SearchTopic;
            pictureBox2.Location = new Point(757, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(65, 39);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 17;
            pictureBox2.TabStop = false;
            //
            // c_Split
            //
            c_Split.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            c_Split.BorderStyle = BorderStyle.Fixed3D;
            c_Split.Location = new Point(15, 45);
            c_Split.Name = "c_Split";
            c_Split.Orientation = Orientation.Horizontal;
            c_Split.Panel1.Controls.Add(c_ListFolders);
            c_Split.Panel2.Controls.Add(c_GridFiles);
            c_Split.Size = new Size(807, 521);
            c_Split.SplitterDistance = 257;
            c_Split.SplitterWidth = 6;
            c_Split.TabIndex = 16;
            //
            // c_ListFolders
            //
            c_ListFolders.Columns.AddRange(new ColumnHeader[] { c_ResultFolderColumn });
            c_ListFolders.Dock = DockStyle.Fill;
            c_ListFolders.FullRowSelect = true;
            c_ListFolders.HeaderStyle = ColumnHeaderStyle.None;
            c_ListFolders.HideSelection = false;
            c_ListFolders.Location = new Point(0, 0);
            c_ListFolders.MultiSelect = false;
            c_ListFolders.Name = "c_ListFolders";
            c_ListFolders.Size = new Size(803, 253);
            c_ListFolders.SmallImageList = c_ImageList;
            c_ListFolders.TabIndex = 0;
            c_ListFolders.UseCompatibleStateImageBehavior = false;
            c_ListFolders.View = View.Details;
            c_ListFolders.SelectedIndexChanged += c_ListFolders_SelectedIndexChanged;
            //
            // c_ImageList
            //
            c_ImageList.ImageStream = (ImageListStreamer) resources.GetObject("c_ImageList.ImageStream");
            c_ImageList.TransparentColor = Color.Transparent;
            c_ImageList.Images.SetKeyName(0, "folder.png");
            c_ImageList.Images.SetKeyName(1, "Cancel.png");
            //
            // c_GridFiles
            //
            c_GridFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            c_GridFiles.Dock = DockStyle.Fill;
            c_GridFiles.Location = new Point(0, 0);
            c_GridFiles.Name = "c_GridFiles";
            c_GridFiles.Size = new Size(803, 254);
            c_GridFiles.TabIndex = 0;
            //
            // SearchParashaForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(834, 578);
            Controls.Add(pictureBox2);
            Controls.Add(c_Split);
            Controls.Add(c_ParashaLabel);
            Controls.Add(c_Parasha);
            Controls.Add(c_HumashLabel);
            Controls.Add(c_Humash);
            DoubleBuffered = true;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "SearchParashaForm";
            Text = "Search Parashat Hashavua";
            Load += SearchParasha_Load;
            ((ISupportInitialize) pictureBox2).EndInit();
            c_Split.Panel1.ResumeLayout(false);
            c_Split.Panel2.ResumeLayout(false);
            c_Split.ResumeLayout(false);
            ((ISupportInitialize) c_GridFiles).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
