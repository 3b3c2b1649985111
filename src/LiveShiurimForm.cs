/*
 * Builds a window with a list of live lectures on the left and a tree of recorded lectures on the
 * right. On load it fetches the live list on the UI thread and starts a timer that repeats that
 * fetch. The recorded list is fetched on a worker thread and kept in a static list for an hour.
 * The worker then marshals back through Invoke to build the tree, grouped by date or by speaker.
 * Selecting a recording places a small play/download panel beside its node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BrimeFen.welririo_srv;

namespace BrimeFen
{
    /// <summary>
    /// Parsed from a server string. For example, "09:30 - Rav X;pub" splits on ';' into "09:30 -
    /// Rav X" and "pub". The time part gives StartHour "09" (characters 0–1) and StartMinute "30"
    /// (characters 3–4). RavName is "Rav X", taken after the first '-', and PubName is "pub".
    /// </summary>
    public class LiveShiurInfo
    {
        public string StartHour;
        public string StartMinute;
        public string RavName;
        public string PubName;
        public bool IsVideo;

        public LiveShiurInfo(string ServerString, bool isVideo)
        {
            string[] MainParts = ServerString.Split(new char[] { ';' });
            // With fewer than two parts, every field keeps its default, including IsVideo, so
            // ToString yields ": - ".
            if (MainParts.Length < 2)
                return;

            string[] StartParts = MainParts[0].Split(new char[] { '-' });
            if (StartParts.Length < 2)
                return;

            // If the text before the first '-' is shorter than five characters, Substring throws,
            // and the exception reaches the caller's catch.
            StartHour = StartParts[0].Substring(0, 2);
            StartMinute = StartParts[0].Substring(3, 2);
            RavName = MainParts[0].Substring(MainParts[0].IndexOf('-') + 1).Trim();
            PubName = MainParts[1];
            IsVideo = isVideo;            
        }

        /// <summary>
        /// Used as the ListView item text.
        /// </summary>
        public override string ToString()
        {
            return StartHour + ":" + StartMinute + " - " + RavName;
        }
    }

    /// <summary>
    /// Sorts newest start first. It compares the hour strings, then the minute strings, and negates
    /// the result; two-digit strings order the same as numbers, so "10" precedes "09". An entry
    /// that did not parse (null time) goes last.
    /// </summary>
    public class LiveInfoComparer : Comparer<LiveShiurInfo>
    {
        public override int Compare(LiveShiurInfo x, LiveShiurInfo y)
        {
            if (x.StartHour != y.StartHour)
                return -string.Compare(x.StartHour, y.StartHour);

            return -string.Compare(x.StartMinute, y.StartMinute);
        }
    }

    /// <summary>
    /// Ascending by date and time, with ties broken by speaker name. FillArchiveTree relies on this
    /// to keep items from the same day adjacent.
    /// </summary>
    public class ArchiveDateComparer : Comparer<LiveShiurDetails>
    {
        public override int Compare(LiveShiurDetails x, LiveShiurDetails y)
        {
            if (x.ShiurDateTime == y.ShiurDateTime)
                return x.ShiurRavName.CompareTo(y.ShiurRavName);

            return x.ShiurDateTime.CompareTo(y.ShiurDateTime);
        }
    }

    /// <summary>
    /// Equality uses the raw name, but ordering uses Utils.ReverseRavName, the same text shown on
    /// the tree headings. Items by one speaker are ordered by date.
    /// </summary>
    public class ArchiveRavNameComparer : Comparer<LiveShiurDetails>
    {
        public override int Compare(LiveShiurDetails x, LiveShiurDetails y)
        {
            if (x.ShiurRavName == y.ShiurRavName)
                return x.ShiurDateTime.CompareTo(y.ShiurDateTime);

            return Utils.ReverseRavName(x.ShiurRavName).CompareTo(Utils.ReverseRavName(y.ShiurRavName));
        }
    }

    public class LiveShiurimForm : Form
    {
        /// <summary>
        /// Rebuilt on every live refresh; its order matches the items in c_LiveList.
        /// </summary>
        List<LiveShiurInfo> LiveList = new List<LiveShiurInfo>();
        /// <summary>
        /// Static, so every instance of the form shares it, and it outlives the window. Together
        /// with LastArchiveRefresh it acts as a one-hour cache.
        /// </summary>
        public static List<LiveShiurDetails> ArchiveList = new List<LiveShiurDetails>();
        /// <summary>
        /// MinValue makes the first GetArchiveShiurim call always fetch.
        /// </summary>
        public static DateTime LastArchiveRefresh = DateTime.MinValue;

        public ArchiveGroupType ArchiveGrouping = ArchiveGroupType.ByDate;

        System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Created in Load; the worker thread passes it to Invoke, so Load must run before any
        /// archive fetch starts.
        /// </summary>
        Action<object> FillArchiveTreeDel;

        private IContainer components;
        private ImageList imageList1;
        private Label c_Title;
        private Button c_Back;
        private SplitContainer c_Split;
        private ListView c_LiveList;
        private ColumnHeader col_LiveShiur;
        private Label c_LiveLabel;
        private Label c_ArchiveLabel;
        private TreeViewWithScrollEvent c_ArchiveTree;
        private ImageList imageList2;
        private ProgressBar c_Progress;
        private Button c_ByRav;
        private Button c_ByDate;
        private GroupBox c_GroupBy;
        private Panel c_ArchiveButtonsPanel;
        private PictureBox c_PlayButton;
        private PictureBox c_DownloadButton;

        public LiveShiurimForm()
        {
            InitializeComponent();            
        }

        private void LiveShiurimForm_Load(object sender, EventArgs e)
        {
            FillArchiveTreeDel = new Action<object>(FillArchiveTree);

            // Both panels start behind the tree and only appear when FillArchiveTree or a
            // selection brings them to the front.
            c_GroupBy.SendToBack();
            c_ArchiveButtonsPanel.SendToBack();

            if (Globals.UseHebrew)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;

                // Index 3 of imageList1 is back_rtl.png.
                c_Back.ImageIndex = 3;
                c_Title.Text = "שיעורים חיים ומהשבוע האחרון";
                c_LiveLabel.Text = "שיעורים חיים";
                c_ArchiveLabel.Text = "שיעורים מהשבוע האחרון";

                c_LiveList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_LiveList.RightToLeftLayout = true;

                c_ArchiveTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_ArchiveTree.RightToLeftLayout = true;

                c_GroupBy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
                c_GroupBy.Location = new Point(20, c_GroupBy.Location.Y);

                c_GroupBy.Text = "קיבוץ לפי...";
                c_ByDate.Text = "תאריך";
                c_ByRav.Text = "שם הרב";
            }

            // The window caption follows the title in whichever language was chosen.
            this.Text = c_Title.Text;

            // Runs synchronously, so the window waits for both service calls before the columns
            // are sized to the new text.
            GetLiveShiurim();
            c_LiveList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            GetArchiveShiurim();

            // A Forms timer ticks on the UI thread, so TimerEventProcessor can touch controls
            // directly.
            m_Timer = new System.Windows.Forms.Timer(components);
            m_Timer.Tick += new EventHandler(TimerEventProcessor);
            m_Timer.Interval = 30000;
            m_Timer.Start();
        }

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            GetLiveShiurim();
        }

        private void GetLiveShiurim()
        {            
            // Both lists are cleared first, so if a service call throws, the list stays empty and
            // the message box reports the error.
            try
            {
                c_LiveList.Items.Clear();
                LiveList.Clear();

                iPhoneServices iphoneSrv = new iPhoneServices();
                string[] LiveAudio = iphoneSrv.GetNewLiveAudioList(false, !Globals.UseHebrew);
                string[] LiveVideo = iphoneSrv.GetLiveVideoList(false, !Globals.UseHebrew);
                
                if (LiveAudio != null)
                    foreach (string shiur in LiveAudio)
                        LiveList.Add(new LiveShiurInfo(shiur, false));

                if (LiveVideo != null)
                    foreach (string shiur in LiveVideo)
                        LiveList.Add(new LiveShiurInfo(shiur, true));

                // Audio items are added before video items, but the sort then interleaves them by
                // start time.
                LiveList.Sort(new LiveInfoComparer());
                foreach (LiveShiurInfo lsi in LiveList)
                {
                    ListViewItem lvi = new ListViewItem(lsi.ToString());
                    lvi.Tag = lsi;
                    // Index 0 is Video.png and index 6 is mp3.png in imageList2.
                    lvi.ImageIndex = lsi.IsVideo ? 0 : 6;

                    c_LiveList.Items.Add(lvi);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }       

        private void c_Back_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Selecting a live item plays it at once, on a new STA thread, so the UI thread keeps
        /// running during playback.
        /// </summary>
        private void c_LiveList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_LiveList.SelectedItems.Count < 1)
                return;

            LiveShiurInfo lsi = (LiveShiurInfo)c_LiveList.SelectedItems[0].Tag;
            Thread t = new Thread(new ParameterizedThreadStart(PlayLiveShiurFunc));
            t.SetApartmentState(ApartmentState.STA);
            t.Start(lsi);
        }

        public void PlayLiveShiurFunc(object lsi)
        {
            Utils.PlayMediaFunc((LiveShiurInfo)lsi);
        }

        /// <summary>
        /// If the last fetch was, say, 45 minutes ago (45 &lt; 60), regrouping only re-sorts the
        /// cached list and rebuilds the tree synchronously. At 75 minutes the progress bar shows
        /// and a worker thread fetches again.
        /// </summary>
        private void GetArchiveShiurim()
        {
            TimeSpan ts = DateTime.Now - LastArchiveRefresh;
            // Hides the play/download panel, since the nodes it sat beside are about to be
            // replaced.
            c_ArchiveButtonsPanel.SendToBack();
            if (ts.TotalMinutes < 60)
            {
                FillArchiveTree(null);
                return;
            }

            c_Progress.Visible = true;
            Thread t = new Thread(new ThreadStart(GetArchiveAndFillTree));
            t.Start();
        }

        /// <summary>
        /// Runs on the worker thread. The order of adding video and audio items does not matter,
        /// because FillArchiveTree sorts the list.
        /// </summary>
        public void GetArchiveAndFillTree()
        {            
            try
            {
                iPhoneServices iphoneSrv = new iPhoneServices();
                LiveShiurDetails[] LiveVideoArchive = iphoneSrv.GetNewLiveVideoArchiveDetailsList(!Globals.UseHebrew);
                LiveShiurDetails[] LiveAudioArchive = iphoneSrv.GetNewLiveAudioArchiveDetailsList(!Globals.UseHebrew);

                ArchiveList.Clear();
                if (LiveVideoArchive != null)
                    foreach (LiveShiurDetails lsd in LiveVideoArchive)
                        ArchiveList.Add(lsd);

                if (LiveAudioArchive != null)
                    foreach (LiveShiurDetails lsd in LiveAudioArchive)
                        ArchiveList.Add(lsd);

                // Set only after the list is refilled, so the cache check never skips a fetch that
                // has not finished.
                LastArchiveRefresh = DateTime.Now;

                // Invoke blocks this thread until FillArchiveTree has finished on the UI thread.
                // The null argument only satisfies Action<object>.
                this.Invoke(FillArchiveTreeDel, new object[] { null });            
            }
            catch (Exception ex)
            {
                // A failed fetch is reported as the live list's is; a window closed meanwhile is
                // left alone.
                if (!IsDisposed)
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sorts the shared list for the current grouping and walks it once. Whenever the date or
        /// speaker differs from the previous item, it starts a new top-level node; Nodes then
        /// points at that group, and leaves are added to it. For example, two items on one day and
        /// one on the next give two date nodes, holding two leaves and one leaf.
        /// </summary>
        public void FillArchiveTree(object o)
        {                 
            DateTime dtLast = DateTime.MinValue;
            string strLast = "";                      
            TreeNodeCollection Nodes = c_ArchiveTree.Nodes;

            if(ArchiveGrouping == ArchiveGroupType.ByDate)
                ArchiveList.Sort(new ArchiveDateComparer());
            else
                ArchiveList.Sort(new ArchiveRavNameComparer());

            c_ArchiveTree.Nodes.Clear();
            TreeNode tn;   
            foreach (LiveShiurDetails lsd in ArchiveList)
            {
                if (ArchiveGrouping == ArchiveGroupType.ByDate)
                {
                    if (dtLast.Date != lsd.ShiurDateTime.Date)
                    {
                        // The heading is the part of ShiurTime before the first comma, shown with
                        // Calander.png (index 8).
                        tn = new TreeNode(lsd.ShiurTime.Split(new char[] { ',' })[0]);
                        tn.ImageIndex = 8;
                        tn.SelectedImageIndex = 8;
                        c_ArchiveTree.Nodes.Add(tn);

                        Nodes = tn.Nodes;
                    }
                }
                else
                {
                    if (strLast != lsd.ShiurRavName)
                    {
                        // The speaker heading uses the reversed name, shown with ByRav.png (index
                        // 9).
                        tn = new TreeNode(Utils.ReverseRavName(lsd.ShiurRavName));
                        tn.ImageIndex = 9;
                        tn.SelectedImageIndex = 9;
                        c_ArchiveTree.Nodes.Add(tn);

                        Nodes = tn.Nodes;
                    }
                }

                // Under date grouping the leaf shows the fourth space-separated token of ShiurTime
                // (index 3); under speaker grouping it shows the whole ShiurTime.
                tn = new TreeNode((ArchiveGrouping == ArchiveGroupType.ByDate ? lsd.ShiurTime.Split(new char[] { ' ' })[3] : lsd.ShiurTime) + " - " + lsd.ShiurRavName);
                tn.ImageIndex = lsd.IsVideo ? 0 : 6;
                tn.SelectedImageIndex = tn.ImageIndex;
                tn.Tag = lsd;
                Nodes.Add(tn);

                // Both trackers are updated for every item, so each comparison sees the previous
                // item.
                dtLast = lsd.ShiurDateTime;
                strLast = lsd.ShiurRavName;
            }

            c_Progress.Visible = false;
            // The group box is disabled at design time and becomes usable only after the first
            // fill.
            c_GroupBy.Enabled = true;
            c_GroupBy.BringToFront();
        }

        /// <summary>
        /// The pressed button is drawn darker. Within the hour, regrouping makes no service call.
        /// </summary>
        private void c_ByRav_Click(object sender, EventArgs e)
        {
            ArchiveGrouping = ArchiveGroupType.ByRav;
            c_ByRav.BackColor = SystemColors.ControlDark;
            c_ByDate.BackColor = SystemColors.ControlLight;

            GetArchiveShiurim();
        }

        private void c_ByDate_Click(object sender, EventArgs e)
        {
            ArchiveGrouping = ArchiveGroupType.ByDate;
            c_ByDate.BackColor = SystemColors.ControlDark;
            c_ByRav.BackColor = SystemColors.ControlLight;

            GetArchiveShiurim();
        }

        /// <summary>
        /// Also called with null arguments by the expand and collapse handlers. Those handlers
        /// clear SelectedNode first, so the first test short-circuits before e is read. Headings
        /// have no Tag, so they hide the panel.
        /// </summary>
        private void c_ArchiveTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (c_ArchiveTree.SelectedNode == null || e.Node.Tag == null)
            {
                c_ArchiveButtonsPanel.SendToBack();
                return;
            }

            LiveShiurDetails lsd = (LiveShiurDetails)e.Node.Tag;
            c_DownloadButton.Image = lsd.IsVideo ? Properties.Resources.Download_Video_back : Properties.Resources.download_back;
            c_ArchiveButtonsPanel.BringToFront();
            // In Hebrew the offset is mirrored from the tree's width. For example, 487 − (100 +
            // 150 + 79 + 20) = 138 for a node at X 100 that is 150 wide. Otherwise the panel sits
            // 20 pixels right of the node text.
            int pos = Globals.UseHebrew ? c_ArchiveTree.Width - (e.Node.Bounds.X + e.Node.Bounds.Width + c_ArchiveButtonsPanel.Width+20) :
                                          e.Node.Bounds.X + e.Node.Bounds.Width + 20;
            if (pos < 0)
                pos = 0;
            // Raised 10 pixels above the node's top, or placed at 0 when the top is 10 or less.
            c_ArchiveButtonsPanel.Location = new Point(pos, e.Node.Bounds.Y > 10 ? e.Node.Bounds.Y - 10 : 0);
        }
        
        private void c_PlayButton_Click(object sender, EventArgs e)
        {
            if (c_ArchiveTree.SelectedNode == null || c_ArchiveTree.SelectedNode.Tag == null)
                return;

            Utils.PlayMediaFunc((LiveShiurDetails)c_ArchiveTree.SelectedNode.Tag);
        }

        private void c_DownloadButton_Click(object sender, EventArgs e)
        {
            if (c_ArchiveTree.SelectedNode == null || c_ArchiveTree.SelectedNode.Tag == null)
                return;

            LiveShiurDetails lsd = (LiveShiurDetails)c_ArchiveTree.SelectedNode.Tag;
            // Passes "Live/" plus the speaker ID, the file length as text, and "Video" or "Audio",
            // chosen by IsVideo.
            Utils.DownloadOperation(lsd.ShiurID, "Live/" + lsd.ShiurRavID, lsd.ShiurRavName, lsd.ShiurLabel, null, lsd.FileLength.ToString(), lsd.IsVideo ? "Video" : "Audio");
        }

        /// <summary>
        /// Expanding or collapsing moves the nodes, so the selection is cleared and the panel
        /// hidden rather than left beside the wrong row.
        /// </summary>
        private void c_ArchiveTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            c_ArchiveTree.SelectedNode = null;
            c_ArchiveTree_AfterSelect(null, null);
        }

        private void c_ArchiveTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            c_ArchiveTree.SelectedNode = null;
            c_ArchiveTree_AfterSelect(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two ImageLists and the timer; the base class disposes the child
            // controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. imageList2 supplies the list and tree icons, and imageList1 is used
        /// only by the back button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LiveShiurimForm));
            this.imageList1 = new ImageList(this.components);
            this.c_Title = new Label();
            this.c_Split = new SplitContainer();
            this.c_LiveList = new ListView();
            this.col_LiveShiur = new ColumnHeader();
            this.imageList2 = new ImageList(this.components);
            this.c_ArchiveButtonsPanel = new Panel();
            this.c_PlayButton = new PictureBox();
            this.c_DownloadButton = new PictureBox();
            this.c_GroupBy = new GroupBox();
            this.c_ByRav = new Button();
            this.c_ByDate = new Button();
            this.c_Progress = new ProgressBar();
            this.c_ArchiveTree = new TreeViewWithScrollEvent();
            this.c_LiveLabel = new Label();
            this.c_ArchiveLabel = new Label();
            this.c_Back = new Button();
            this.c_Split.Panel1.SuspendLayout();
            this.c_Split.Panel2.SuspendLayout();
            this.c_Split.SuspendLayout();
            this.c_ArchiveButtonsPanel.SuspendLayout();
            ((ISupportInitialize)(this.c_PlayButton)).BeginInit();
            ((ISupportInitialize)(this.c_DownloadButton)).BeginInit();
            this.c_GroupBy.SuspendLayout();
            this.SuspendLayout();

            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Video.png");
            this.imageList1.Images.SetKeyName(1, "VideoAndAudio.png");
            this.imageList1.Images.SetKeyName(2, "back.png");
            this.imageList1.Images.SetKeyName(3, "back_rtl.png");
            this.imageList1.Images.SetKeyName(4, "delete.png");
            this.imageList1.Images.SetKeyName(5, "ok_icon.png");
            this.imageList1.Images.SetKeyName(6, "mp3.png");
            this.imageList1.Images.SetKeyName(7, "folder.png");

            this.c_Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.c_Title.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.c_Title.Location = new Point(81, 9);
            this.c_Title.Name = "c_Title";
            this.c_Title.Size = new Size(628, 26);
            this.c_Title.TabIndex = 5;
            this.c_Title.Text = "Live and Latest Shiurim";
            this.c_Title.TextAlign = ContentAlignment.TopCenter;

            this.c_Split.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.c_Split.Location = new Point(0, 75);
            this.c_Split.Name = "c_Split";
            this.c_Split.Panel1.Controls.Add(this.c_LiveList);
            this.c_Split.Panel2.Controls.Add(this.c_ArchiveButtonsPanel);
            this.c_Split.Panel2.Controls.Add(this.c_GroupBy);
            this.c_Split.Panel2.Controls.Add(this.c_Progress);
            this.c_Split.Panel2.Controls.Add(this.c_ArchiveTree);
            this.c_Split.Size = new Size(783, 484);
            this.c_Split.SplitterDistance = 292;
            this.c_Split.TabIndex = 6;

            this.c_LiveList.Columns.AddRange(new ColumnHeader[] { this.col_LiveShiur });
            this.c_LiveList.Dock = DockStyle.Fill;
            this.c_LiveList.FullRowSelect = true;
            this.c_LiveList.HeaderStyle = ColumnHeaderStyle.None;
            this.c_LiveList.HideSelection = false;
            this.c_LiveList.Location = new Point(0, 0);
            this.c_LiveList.MultiSelect = false;
            this.c_LiveList.Name = "c_LiveList";
            this.c_LiveList.Size = new Size(292, 484);
            this.c_LiveList.SmallImageList = this.imageList2;
            this.c_LiveList.TabIndex = 0;
            this.c_LiveList.UseCompatibleStateImageBehavior = false;
            this.c_LiveList.View = View.Details;
            this.c_LiveList.SelectedIndexChanged += new EventHandler(this.c_LiveList_SelectedIndexChanged);

            this.col_LiveShiur.Width = 200;

            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Video.png");
            this.imageList2.Images.SetKeyName(1, "VideoAndAudio.png");
            this.imageList2.Images.SetKeyName(2, "back.png");
            this.imageList2.Images.SetKeyName(3, "back_rtl.png");
            this.imageList2.Images.SetKeyName(4, "delete.png");
            this.imageList2.Images.SetKeyName(5, "ok_icon.png");
            this.imageList2.Images.SetKeyName(6, "mp3.png");
            this.imageList2.Images.SetKeyName(7, "folder.png");
            this.imageList2.Images.SetKeyName(8, "Calander.png");
            this.imageList2.Images.SetKeyName(9, "ByRav.png");

            this.c_ArchiveButtonsPanel.BackColor = Color.White;
            this.c_ArchiveButtonsPanel.Controls.Add(this.c_PlayButton);
            this.c_ArchiveButtonsPanel.Controls.Add(this.c_DownloadButton);
            this.c_ArchiveButtonsPanel.Location = new Point(282, 102);
            this.c_ArchiveButtonsPanel.Name = "c_ArchiveButtonsPanel";
            this.c_ArchiveButtonsPanel.Size = new Size(79, 42);
            this.c_ArchiveButtonsPanel.TabIndex = 5;

            this.c_PlayButton.Cursor = Cursors.Hand;
            this.c_PlayButton.Image = Properties.Resources.play_back;
            this.c_PlayButton.Location = new Point(40, 3);
            this.c_PlayButton.Name = "c_PlayButton";
            this.c_PlayButton.Size = new Size(38, 38);
            this.c_PlayButton.TabIndex = 1;
            this.c_PlayButton.TabStop = false;
            this.c_PlayButton.Click += new EventHandler(this.c_PlayButton_Click);

            this.c_DownloadButton.Cursor = Cursors.Hand;
            this.c_DownloadButton.Image = Properties.Resources.download_back;
            this.c_DownloadButton.Location = new Point(3, 3);
            this.c_DownloadButton.Name = "c_DownloadButton";
            this.c_DownloadButton.Size = new Size(38, 38);
            this.c_DownloadButton.TabIndex = 0;
            this.c_DownloadButton.TabStop = false;
            this.c_DownloadButton.Click += new EventHandler(this.c_DownloadButton_Click);

            this.c_GroupBy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.c_GroupBy.BackColor = Color.White;
            this.c_GroupBy.Controls.Add(this.c_ByRav);
            this.c_GroupBy.Controls.Add(this.c_ByDate);
            this.c_GroupBy.Enabled = false;
            this.c_GroupBy.Location = new Point(281, 3);
            this.c_GroupBy.Name = "c_GroupBy";
            this.c_GroupBy.Size = new Size(183, 52);
            this.c_GroupBy.TabIndex = 4;
            this.c_GroupBy.TabStop = false;
            this.c_GroupBy.Text = "Group By...";

            this.c_ByRav.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.c_ByRav.BackColor = SystemColors.ControlLight;
            this.c_ByRav.Image = Properties.Resources.ByRavSmall;
            this.c_ByRav.ImageAlign = ContentAlignment.MiddleRight;
            this.c_ByRav.Location = new Point(6, 19);
            this.c_ByRav.Name = "c_ByRav";
            this.c_ByRav.Size = new Size(84, 23);
            this.c_ByRav.TabIndex = 3;
            this.c_ByRav.Text = "Rav Name";
            this.c_ByRav.TextAlign = ContentAlignment.MiddleLeft;
            this.c_ByRav.UseVisualStyleBackColor = false;
            this.c_ByRav.Click += new EventHandler(this.c_ByRav_Click);

            this.c_ByDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.c_ByDate.BackColor = SystemColors.ControlDark;
            this.c_ByDate.Image = Properties.Resources.CalanderSmall;
            this.c_ByDate.ImageAlign = ContentAlignment.MiddleRight;
            this.c_ByDate.Location = new Point(93, 19);
            this.c_ByDate.Name = "c_ByDate";
            this.c_ByDate.Size = new Size(84, 23);
            this.c_ByDate.TabIndex = 2;
            this.c_ByDate.Text = "Date";
            this.c_ByDate.TextAlign = ContentAlignment.MiddleLeft;
            this.c_ByDate.UseVisualStyleBackColor = false;
            this.c_ByDate.Click += new EventHandler(this.c_ByDate_Click);

            this.c_Progress.Anchor = AnchorStyles.None;
            this.c_Progress.Location = new Point(69, 217);
            this.c_Progress.Name = "c_Progress";
            this.c_Progress.Size = new Size(360, 35);
            this.c_Progress.Style = ProgressBarStyle.Marquee;
            this.c_Progress.TabIndex = 1;

            this.c_ArchiveTree.Dock = DockStyle.Fill;
            this.c_ArchiveTree.ImageIndex = 0;
            this.c_ArchiveTree.ImageList = this.imageList2;
            this.c_ArchiveTree.Location = new Point(0, 0);
            this.c_ArchiveTree.Name = "c_ArchiveTree";
            this.c_ArchiveTree.SelectedImageIndex = 0;
            this.c_ArchiveTree.Size = new Size(487, 484);
            this.c_ArchiveTree.TabIndex = 0;
            this.c_ArchiveTree.BeforeCollapse += new TreeViewCancelEventHandler(this.c_ArchiveTree_BeforeCollapse);
            this.c_ArchiveTree.BeforeExpand += new TreeViewCancelEventHandler(this.c_ArchiveTree_BeforeExpand);
            this.c_ArchiveTree.AfterSelect += new TreeViewEventHandler(this.c_ArchiveTree_AfterSelect);

            this.c_LiveLabel.Location = new Point(4, 59);
            this.c_LiveLabel.Name = "c_LiveLabel";
            this.c_LiveLabel.Size = new Size(122, 13);
            this.c_LiveLabel.TabIndex = 7;
            this.c_LiveLabel.Text = "Live Shiurim";
            this.c_LiveLabel.TextAlign = ContentAlignment.BottomLeft;

            this.c_ArchiveLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.c_ArchiveLabel.Location = new Point(585, 59);
            this.c_ArchiveLabel.Name = "c_ArchiveLabel";
            this.c_ArchiveLabel.Size = new Size(194, 13);
            this.c_ArchiveLabel.TabIndex = 8;
            this.c_ArchiveLabel.Text = "Passing Week Shiurim";
            this.c_ArchiveLabel.TextAlign = ContentAlignment.MiddleRight;

            this.c_Back.ImageIndex = 2;
            this.c_Back.ImageList = this.imageList1;
            this.c_Back.Location = new Point(6, 3);
            this.c_Back.Name = "c_Back";
            this.c_Back.Size = new Size(60, 40);
            this.c_Back.TabIndex = 4;
            this.c_Back.UseVisualStyleBackColor = true;
            this.c_Back.Click += new EventHandler(this.c_Back_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.c_ArchiveLabel);
            this.Controls.Add(this.c_LiveLabel);
            this.Controls.Add(this.c_Split);
            this.Controls.Add(this.c_Title);
            this.Controls.Add(this.c_Back);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LiveShiurimForm";
            this.Text = "LiveShiurimForm";
            this.Load += new EventHandler(this.LiveShiurimForm_Load);
            this.c_Split.Panel1.ResumeLayout(false);
            this.c_Split.Panel2.ResumeLayout(false);
            this.c_Split.ResumeLayout(false);
            this.c_ArchiveButtonsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.c_PlayButton)).EndInit();
            ((ISupportInitialize)(this.c_DownloadButton)).EndInit();
            this.c_GroupBy.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
