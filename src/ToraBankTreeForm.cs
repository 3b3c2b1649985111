/*
 * Shows the signed-in user's private Torah Bank files as a folder tree above a file grid. The
 * constructor runs the login dialog. Load then reads every file from the web service, grouping the
 * files in FileDict by upper-cased folder name, and builds the tree one service call per folder.
 * Selecting a folder fills the grid from FileDict, and clicking a download or play cell hands that
 * row's ToraBankFile to Utils. ToraBankFile turns one result row into fields, and ToraBankTopic
 * only holds a name, description and count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrimeFen.Properties;

namespace BrimeFen
{
    public class ToraBankTreeForm : Form
    {
        /// <summary>
        /// Files keyed by upper-cased folder name, so lookups from the tree and the grid match
        /// whatever the case of the name.
        /// </summary>
        public Dictionary<string, List<ToraBankFile>> FileDict = new Dictionary<string, List<ToraBankFile>>();
        public ToraBankServices.ToraBankForKiosks WebSrv;
        public string ToraBankUserID, ToraBankPassword;
        public string ToraBankUserName;
        public DataSet UsersFilesDS;

        private IContainer components;
        private Label c_Title;
        private ImageList imageList1;
        private DataGridView c_Grid;
        private DataGridViewImageColumn colType;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colLoadTime;
        private DataGridViewImageColumn colDownload;
        private DataGridViewImageColumn colPlay;
        private SplitContainer c_SplitContainer;
        private TreeView c_Tree;
        
        public ToraBankTreeForm()
        { 
            ToraBankLogin loginForm = new ToraBankLogin();
            loginForm.ShowDialog();
            loginForm.Dispose();
            // A failed login returns before InitializeComponent, so none of the controls exist.
            if (!loginForm.LoginSuccessfull) { Close(); return; }
            this.ToraBankUserID = loginForm.UserID;
            ToraBankUserName = loginForm.UserName;
            ToraBankPassword = loginForm.Password;
            InitializeComponent();
        }

        private void ToraBankTreeForm_Load(object sender, EventArgs e)
        {
            c_Title.Text = "Torah Bank  - " + ToraBankUserName + " private account";
            if (Globals.UseHebrew)
            { 
                RightToLeft = RightToLeft.Yes; RightToLeftLayout = true; 
                Text = "בנק התורה"; 
                c_Title.Text = "בנק התורה  - החשבון הפרטי של " + ToraBankUserName;
                c_Tree.RightToLeft = RightToLeft.Yes; c_Tree.RightToLeftLayout = true;
                colDownload.HeaderText = "הורד";
                colLoadTime.HeaderText = "תאריך";
                colPlay.HeaderText = "השמע";
                colSize.HeaderText = "גודל";
                colTitle.HeaderText = "כותרת";
            }
            // This runs after the language block, so in both languages the download and play
            // columns show only their icons.
            colDownload.HeaderText = "";
            colPlay.HeaderText = "";
            WebSrv = new ToraBankServices.ToraBankForKiosks();
            GetUserFiles();
            // An account with no files has closed the form.
            if (FileDict.Count == 0) return;
            FillTopicList();
        }

        /// <summary>
        /// Fetches the account's files. When there are none it closes the form, which leaves
        /// FileDict empty.
        /// </summary>
        void GetUserFiles() 
        {
            ToraBankServices.ToraBankForKiosks tbWebSrv = new ToraBankServices.ToraBankForKiosks();
            UsersFilesDS = tbWebSrv.GetUserFiles(ToraBankUserID, ToraBankPassword);
            // A null result, a result with no tables and an empty first table are all handled the
            // same way.
            if (UsersFilesDS == null || UsersFilesDS.Tables.Count < 1 || UsersFilesDS.Tables[0].Rows.Count == 0)
            {
                Toast toast = new Toast(Globals.UseHebrew ? "בחשבון זה אין קבצים" : "No filewehfound forth account");
                toast.ShowDialog();
                Close();
                return;
            }
            foreach (DataRow row in UsersFilesDS.Tables[0].Rows)
            {
                ToraBankFile tbf = new ToraBankFile(row);
                List<ToraBankFile> lst;
                // Rows whose folder names differ only in case, such as "Shiur" and "SHIUR", share
                // one list.
                if (FileDict.ContainsKey(tbf.FileTopic.ToUpper())) { lst = FileDict[tbf.FileTopic.ToUpper()]; }
                else { lst = new List<ToraBankFile>(); FileDict.Add(tbf.FileTopic.ToUpper(), lst); }
                lst.Add(tbf);
            }
        }
        void FillTopicList()
        {
            c_Tree.Nodes.Clear();
            FillTreeNodes(c_Tree.Nodes, 0);
            c_Tree.ExpandAll();
        }
        /// <summary>
        /// Builds the tree depth first with one GetUserFolders call per folder. Passing 0 fetches
        /// the top level, and each row's FolderID fetches its children.
        /// </summary>
        void FillTreeNodes(TreeNodeCollection Nodes, int ParentFolderID)
        { 
            ToraBankServices.ToraBankForKiosks tbWebSrv = new ToraBankServices.ToraBankForKiosks();
            DataSet ds = tbWebSrv.GetUserFolders(ToraBankUserID, ToraBankPassword,  ParentFolderID);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) { return; }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string topic = (string)row["FolderName"];
                // The folder row's name is matched against FileDict, so only folders that hold
                // files get file data.
                bool hasFile = FileDict.ContainsKey(topic.ToUpper()); 
                // A folder with files is labelled with its first file's folder description, and
                // any other folder uses Utils.GetPromptDesc.
                TreeNode node = new TreeNode(hasFile ? FileDict[topic.ToUpper()][0].FileTopicDescription : Utils.GetPromptDesc(topic));
                node.Tag = row;
                // Index 1 is the "folder and mp3" image and index 0 is the plain folder, as keyed
                // in InitializeComponent.
                node.ImageIndex = hasFile ? 1 : 0;
                node.SelectedImageIndex = node.ImageIndex;
                // Children are filled before the node is added to its parent, so each subtree is
                // complete when it joins the tree.
                FillTreeNodes(node.Nodes, (int)row["FolderID"]);
                Nodes.Add(node);
            }
        }
        /// <summary>
        /// Clears the grid first, so a folder without files shows an empty grid.
        /// </summary>
        private void c_Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            c_Grid.Rows.Clear();
            if (c_Tree.SelectedNode == null) { return; }
            // The node's Tag holds the folder row set in FillTreeNodes.
            string topic = (string)((DataRow)c_Tree.SelectedNode.Tag)["FolderName"];
            if (!FileDict.ContainsKey(topic.ToUpper())) { return; }
            List<ToraBankFile> lst = FileDict[topic.ToUpper()];
            c_Grid.Rows.Add(lst.Count);
            int inx = 0;
            foreach (ToraBankFile tbf in lst) 
            { 
                DataGridViewRow gRow = c_Grid.Rows[inx++];
                gRow.Cells[0].Value = tbf.IsVideo ? Resources.Video : Resources.mp3_back;
                gRow.Cells[1].Value = tbf.FileTitle;
                // Integer division in millions of bytes: 2,500,000 shows as "2MB", anything under
                // 1,000,000 shows as "0MB", and -1 for an unknown size shows blank.
                gRow.Cells[2].Value = (tbf.FileSize > 0) ? (tbf.FileSize / 1000000).ToString() + "MB" : "";
                gRow.Cells[3].Value = tbf.LoadTime.ToString();
                gRow.Cells[4].Value = tbf.IsVideo ? Resources.Download_Video_back : Resources.download_back;
                gRow.Cells[5].Value = Resources.play_back;
                gRow.Tag = tbf;
            }
            // The title column takes the width left over; in a 782-pixel grid it becomes 467
            // pixels.
            c_Grid.Columns[1].Width = c_Grid.Width - 315;
            c_Grid.ClearSelection();
        }

        private void c_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and does nothing.
            if (e.RowIndex < 0) { return; }
            ToraBankFile tbf = (ToraBankFile) c_Grid.Rows[e.RowIndex].Tag;
            // Cases follow the column order in InitializeComponent: 4 is download and 5 is play.
            switch (e.ColumnIndex)
            { 
                case 4:
                    DownloadFile(tbf);
                    break;
                case 5:
                    PlayFile(tbf);
                    break;
                case 6:
                    DeleteFile(tbf);
                    break;
            }
            c_Grid.ClearSelection();
        }

        private void DeleteFile(ToraBankFile tbf)
        {
        }

        private void PlayFile(ToraBankFile tbf) { Utils.PlayMediaFunc(tbf); }
        private void DownloadFile(ToraBankFile tbf)
        {
            // Each query value is URL-escaped, with null sent as empty. The IsVideo flag is added
            // only for video files.
            Utils.DownloadOperation(Globals.ServerName + "/Downloads/ToraBankDownload.aspx?FileName=" + Uri.EscapeDataString(tbf.FileName ?? "") 
                      + "&UserID=" + Uri.EscapeDataString(this.ToraBankUserID ?? "") + "&Password=" + Uri.EscapeDataString(this.ToraBankPassword ?? "") + (tbf.IsVideo ? "&IsVideo=True" : ""), tbf.UserID, 
                      this.c_Title.Text, tbf.FileTitle, null, tbf.FileSize.ToString(), tbf.IsVideo ? "Video" : "Audio", false);
        }
        /// <summary>
        /// Column 4 and the columns after it are the clickable icon columns, so they get a hand
        /// cursor.
        /// </summary>
        private void c_Grid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            c_Grid.Cursor = e.ColumnIndex < 4 ? Cursors.Default : Cursors.Hand;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here fixes the cell indices that the grid handlers use.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToraBankTreeForm));
            c_Title = new Label();
            imageList1 = new ImageList(components);
            c_Grid = new DataGridView();
            colType = new DataGridViewImageColumn();
            colTitle = new DataGridViewTextBoxColumn();
            colSize = new DataGridViewTextBoxColumn();
            colLoadTime = new DataGridViewTextBoxColumn();
            colDownload = new DataGridViewImageColumn();
            colPlay = new DataGridViewImageColumn();
            c_SplitContainer = new SplitContainer();
            c_Tree = new TreeView();
            ((ISupportInitialize)c_Grid).BeginInit();
            c_SplitContainer.Panel1.SuspendLayout();
            c_SplitContainer.Panel2.SuspendLayout();
            c_SplitContainer.SuspendLayout();
            SuspendLayout();

            c_Title.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)177);
            c_Title.Location = new Point(12, 9);
            c_Title.Name = "c_Title";
            c_Title.Size = new Size(760, 45);
            c_Title.TabIndex = 0;
            c_Title.Text = "A";
            c_Title.TextAlign = ContentAlignment.MiddleCenter;

            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "folder.png");
            imageList1.Images.SetKeyName(1, "folder and mp3.png");

            c_Grid.AllowUserToAddRows = false;
            c_Grid.AllowUserToDeleteRows = false;
            c_Grid.AllowUserToResizeColumns = false;
            c_Grid.AllowUserToResizeRows = false;
            c_Grid.BackgroundColor = Color.White;
            c_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            c_Grid.Columns.AddRange(new DataGridViewColumn[] { colType, colTitle, colSize, colLoadTime, colDownload, colPlay });
            c_Grid.Dock = DockStyle.Fill;
            c_Grid.GridColor = Color.White;
            c_Grid.Location = new Point(0, 0);
            c_Grid.Name = "c_Grid";
            c_Grid.ReadOnly = true;
            c_Grid.RowHeadersVisible = false;
            c_Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            c_Grid.Size = new Size(782, 247);
            c_Grid.TabIndex = 2;
            c_Grid.CellClick += new DataGridViewCellEventHandler(c_Grid_CellClick);
            c_Grid.CellMouseMove += new DataGridViewCellMouseEventHandler(c_Grid_CellMouseMove);

            colType.HeaderText = "";
            colType.ImageLayout = DataGridViewImageCellLayout.Zoom;
            colType.Name = "colType";
            colType.ReadOnly = true;
            colType.Width = 24;

            colTitle.HeaderText = "TItle";
            colTitle.Name = "colTitle";
            colTitle.ReadOnly = true;
            colTitle.Width = 450;

            colSize.HeaderText = "File Size";
            colSize.Name = "colSize";
            colSize.ReadOnly = true;

            colLoadTime.HeaderText = "Loaded on";
            colLoadTime.Name = "colLoadTime";
            colLoadTime.ReadOnly = true;
            colLoadTime.Width = 120;

            colDownload.HeaderText = "Download";
            colDownload.Image = Resources.download_back;
            colDownload.ImageLayout = DataGridViewImageCellLayout.Zoom;
            colDownload.Name = "colDownload";
            colDownload.ReadOnly = true;
            colDownload.Width = 24;

            colPlay.HeaderText = "Play";
            colPlay.Image = Resources.play_back;
            colPlay.ImageLayout = DataGridViewImageCellLayout.Zoom;
            colPlay.Name = "colPlay";
            colPlay.ReadOnly = true;
            colPlay.Width = 24;

            c_SplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            c_SplitContainer.Location = new Point(2, 57);
            c_SplitContainer.Name = "c_SplitContainer";
            c_SplitContainer.Orientation = Orientation.Horizontal;
            c_SplitContainer.Panel1.Controls.Add(c_Tree);
            c_SplitContainer.Panel2.Controls.Add(c_Grid);
            c_SplitContainer.Size = new Size(782, 502);
            c_SplitContainer.SplitterDistance = 251;
            c_SplitContainer.TabIndex = 3;

            c_Tree.Dock = DockStyle.Fill;
            c_Tree.ImageIndex = 0;
            c_Tree.ImageList = imageList1;
            c_Tree.Location = new Point(0, 0);
            c_Tree.Name = "c_Tree";
            c_Tree.SelectedImageIndex = 0;
            c_Tree.Size = new Size(782, 251);
            c_Tree.TabIndex = 0;
            c_Tree.AfterSelect += new TreeViewEventHandler(c_Tree_AfterSelect);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 562);
            Controls.Add(c_SplitContainer);
            Controls.Add(c_Title);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ToraBankTreeForm";
            Text = "Torah Bank";
            Load += new EventHandler(ToraBankTreeForm_Load);
            ((ISupportInitialize)c_Grid).EndInit();
            c_SplitContainer.Panel1.ResumeLayout(false);
            c_SplitContainer.Panel2.ResumeLayout(false);
            c_SplitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// One uploaded file, built from a row of the GetUserFiles table.
    /// </summary>
    public class ToraBankFile
    {
        public string UserID;
        public string FileName;
        public string FileTitle;
        public string FileTopic; 
        public string FileTopicDescription;
        public int FolderID;
        public long FileSize;
        public DateTime LoadTime;
        public bool IsVideo;
        /// <summary>
        /// A field that fails to read stops the rest: the exception is written to the console, and
        /// later fields keep their defaults.
        /// </summary>
        public ToraBankFile(DataRow row)
        {
            try
            {
                UserID = (string)row["UserID"];
                FileName = (string)row["FileName"];
                // Using as lets a missing title become null instead of throwing.
                FileTitle = row["Title"] as string;
                FileTopic = (string)row["FolderName"];
                // A null size becomes -1, which the grid shows as blank.
                FileSize = row.IsNull("FileSize") ? -1 : Convert.ToInt64(row["FileSize"]);
                LoadTime = (DateTime)row["DateUploaded"];
                FileTopicDescription = Utils.GetValueFromRowByLanguage(row, "FolderDescriptiopn", "FolderDescriptiopnEnglish", "FolderName");
                FolderID = (int)row["FolderID"];
                IsVideo = (bool)row["IsVideo"];
            }
            catch (Exception exp) { Console.WriteLine(exp.Message); }
        }
        /// <summary>
        /// In Hebrew mode the Hebrew prompt comes first, and otherwise the English one. Both fall
        /// back to the Topic column.
        /// </summary>
        string GetPromptDesc(DataRow row)
        {
            if (Globals.UseHebrew)
            {
                if (!row.IsNull("Prompt_Desc")) return (string)row["Prompt_Desc"];
                if (!row.IsNull("Prompt_Desc_English")) return (string)row["Prompt_Desc_English"];
                return (string)row["Topic"];
                
            }
            else {
                if (!row.IsNull("Prompt_Desc_English")) return (string)row["Prompt_Desc_English"];
                if (!row.IsNull("Prompt_Desc")) return (string)row["Prompt_Desc"];
                return (string)row["Topic"];
            }
        }
    }
    /// <summary>
    /// Holds a topic name, its description and a file count.
    /// </summary>
    public class ToraBankTopic
    {
        public string TopicName;
        public string TopicDescription;
        public int NumberOfFiles;
        public ToraBankTopic(string topicName, string topicDesc, int numFiles)
        {
            TopicName = topicName;
            TopicDescription = topicDesc;
            NumberOfFiles = numFiles;
        }
    }
}
