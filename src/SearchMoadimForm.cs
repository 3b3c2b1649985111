/*
 * Lets the user pick a holiday (moed), then shows its lecture files in a grid and lists its
 * folders for the chosen languages. Clicking a folder opens a folder browser. Load fills the combo
 * box in the order given by each MoedInfo.Order and preselects the moed named by the web service.
 * That selection fires c_Moed_SelectedIndexChanged, which loads the grid and then the folder list.
 * Each folder item keeps its DataRow in Tag for the click handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrimeFen.Properties;
using System.Collections.Generic;

namespace BrimeFen
{
    public class SearchMoadimForm : Form
    {
        private WelririoAjaxSrv.AjaxServices m_WebSrv;
        /// <summary>
        /// Name returned by the web service in Load, compared against MoedInfo.MoedName to choose
        /// the default selection.
        /// </summary>
        private string m_CurrentMoed;

        private IContainer components;
        private ComboBox c_Moed;
        private Label c_MoedLabel;
        private PictureBox pictureBox2;
        private SplitContainer c_Split;
        private ListView c_ListFolders;
        private ColumnHeader c_ResultFolderColumn;
        private ImageList c_ImageList;
        private DataGridView c_GridFiles;

        private ParashotInfo m_Parashot = new ParashotInfo();
        /// <summary>
        /// Must be set before the form is shown, because Load's default selection already queries
        /// with it; holds one upper-case language, ALL, or a comma-separated list.
        /// </summary>
        public string m_LanguageString = "HEBREW";
        private ShiurimGridCustomizer m_Sgc = new ShiurimGridCustomizer();

        private List<string> m_Moadim = new List<string>();

        public SearchMoadimForm()
        {
            InitializeComponent();

            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = @"מועדים השנה";
                c_MoedLabel.Text = @"מועד:";
                c_ListFolders.RightToLeft = RightToLeft.Yes;
                c_ListFolders.RightToLeftLayout = true;
                c_Split.RightToLeft = RightToLeft.Yes;
            }

            m_Sgc.SetGrid = c_GridFiles;
        }

        private void SearchMoadim_Load(object sender, EventArgs e)
        {
            // Fill combo box with Moadim.
            //
            int current = -1;
            int itemCount = 0;
            m_WebSrv = new WelririoAjaxSrv.AjaxServices();
            m_CurrentMoed = m_WebSrv.GetCurrentMoed();

            // Each MoedInfo goes into the slot given by its Order, so Order values must be
            // distinct and run from 0 to Count-1; for example, entries with Order 2, 0, 1 come out
            // as 0, 1, 2, whatever order the dictionary yields them in.
            MoedInfo[] mia = new MoedInfo[Globals.Moadim.Count];
            foreach (KeyValuePair<string, MoedInfo> kvp in Globals.Moadim)
            {
                mia[kvp.Value.Order] = kvp.Value;
            }

            foreach (MoedInfo mi in mia)
            {
                c_Moed.Items.Add(mi);

                // If several names matched, the last one would win; if none does, current stays
                // -1.
                if (mi.MoedName == m_CurrentMoed)
                {
                    current = itemCount;
                }

                ++itemCount;
            }

            // A valid index fires c_Moed_SelectedIndexChanged and loads both views; with -1
            // nothing loads until the user picks a moed.
            c_Moed.SelectedIndex = current;
        }

        private void c_Moed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the portion combo box, this one has no prompt entry, so every real index
            // triggers the queries.
            if (c_Moed.SelectedIndex < 0)
            {
                return;
            }

            // The grid query runs in a modal dialog first, and the folder list is rebuilt after
            // that dialog closes.
            FillFilesGrid();

            FillFolderView();
        }

        void FillFolderView()
        {
            c_ListFolders.Items.Clear();

            var mi = (MoedInfo) c_Moed.SelectedItem;

            var gds = new GetDataSet();
            // GetDataSet.GetFolderRowsFromPartialPath() will return this DataRow array sorted by language/path.
            // It will also return any non-matching subfolders of any path that begins with the partial path.
            // That means that here the set will contain Hebrew, English, Chinese... any language available
            // for the moed, as well as any subfolder of BASE like BASE/EventUploads.
            //
            DataRow[] rows = gds.GetFolderRowsFromPartialPath("%" + mi.MoedName, false);

            // The language string may contain one of 3 things: 
            // (1) Just a single language e.g. HEBREW.
            // (2) "ALL".
            // (3) A comma-delimited list of languages.
            //
            var a_Languages = m_LanguageString.Split(new char[] { ',' });

            // Entries are not trimmed, and a row that matches several entries is listed once per
            // entry.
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
                // A null Tag lets the click handler skip this message row.
                c_ListFolders.Items[0].Tag = null;
            }

            c_ListFolders.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        void AddRowsOfLanguage(DataRow[] rows, string language)
        {
            foreach (DataRow dr in rows)
            {
                // Only the path is upper-cased, so language entries must already be upper case to
                // match.
                string path = ((string)dr["Path"]).ToUpper();

                if ((language == "ALL") || path.StartsWith(language))
                {
                    c_ListFolders.Items.Add(Utils.GetPathDescription(path));

                    // The DataRow in Tag feeds the folder browser when the row is clicked.
                    c_ListFolders.Items[c_ListFolders.Items.Count - 1].Tag = dr;
                    c_ListFolders.Items[c_ListFolders.Items.Count - 1].ImageIndex = 0;
                }
            }
        }

        private void c_ListFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_ListFolders.SelectedItems.Count < 1)
            {
                return;
            }

            if (c_ListFolders.SelectedItems[0].Tag == null)
            {
                return;
            }

            var dr = (DataRow)c_ListFolders.SelectedItems[0].Tag;

            // Open new window to get info and browse. We could do this in the same window with
            // Panel expand and collapse, but this is much easier.
            //
            var fb = new FolderBrowser();

            fb.m_ParentID = (string)dr["TreeID"];
            fb.m_VideoOnly = false;
            fb.m_Path = (string)dr["Path"];
            // Only the text "1" in TreeEdge counts as true.
            fb.m_TreeEdge = (((string)dr["TreeEdge"]) == "1");
            fb.m_StartTitle = c_ListFolders.SelectedItems[0].Text;

            // Modeless, so every new selection opens another browser window.
            fb.Show();
        }

        void FillFilesGrid()
        {
            var mi = (MoedInfo) c_Moed.SelectedItem;

            var gds = new GetDataSet();
            // Same flow as the portion search, but with the moed query and m_Mi as input; ResultDS
            // is read once the modal dialog has closed.
            gds.WebSrvMethod = WevSrvType.GetMoedFiles;
            gds.m_Mi = mi;
            gds.m_LanguageString = m_LanguageString;
            gds.ShowDialog();

            // An empty DataSet will be returned if an error occurred.
            //
            m_Sgc.DisplayGrid(gds.ResultDS);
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
        /// The layout mirrors the portion search form but has a single moed combo box; image list
        /// slot 0 is the folder icon and slot 1 the no-results icon.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SearchMoadimForm));
            c_Moed = new ComboBox();
            c_MoedLabel = new Label();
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
            // c_Moed
            //
            c_Moed.FormattingEnabled = true;
            c_Moed.Location = new Point(55, 18);
            c_Moed.Name = "c_Moed";
            c_Moed.Size = new Size(181, 21);
            c_Moed.TabIndex = 0;
            c_Moed.SelectedIndexChanged += c_Moed_SelectedIndexChanged;
            //
            // c_MoedLabel
            //
            c_MoedLabel.AutoSize = true;
            c_MoedLabel.Location = new Point(12, 21);
            c_MoedLabel.Name = "c_MoedLabel";
            c_MoedLabel.Size = new Size(37, 13);
            c_MoedLabel.TabIndex = 1;
            c_MoedLabel.Text = "Moed:";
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
            // SearchMoadimForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(834, 578);
            Controls.Add(pictureBox2);
            Controls.Add(c_Split);
            Controls.Add(c_MoedLabel);
            Controls.Add(c_Moed);
            DoubleBuffered = true;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "SearchMoadimForm";
            Text = "Search Moadim";
            Load += SearchMoadim_Load;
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
