/*
 * Runs a rabbi search form: typing at least two characters, not ending in a space, restarts a
 * one-second timer, and when it fires the list is refilled from the web service's rabbi filter.
 * Each list item's Tag holds a comma-separated ID string; selecting an item shows the photo of the
 * first ID and collects topics for every ID. Picking a topic finds its folder row and opens a
 * folder browser. Save appears only when results exist and stores the text, exact flag and
 * selection in a shared collection keyed by the search key. A stored search given to the
 * constructor is replayed on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrimeFen.WelririoAjaxSrv;

namespace BrimeFen
{
    public class SearchRavForm : Form
    {
        private AjaxServices m_WebSrv;		// WebService connection
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Null for a new search; when set, Load replays it through LoadStoredSearch.
        /// </summary>
        private StoredSearch PrevSearch = null;
        /// <summary>
        /// True only while a stored search is being replayed, so the text change it causes neither
        /// hides Save nor starts the timer.
        /// </summary>
        private bool IniInit = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label c_Title;
        private System.Windows.Forms.TextBox c_RavName;
        private System.Windows.Forms.ListView c_Topics;
        private System.Windows.Forms.ListView c_List;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.PictureBox c_Image;
        private System.Windows.Forms.CheckBox c_Exact;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button c_Save;

        public SearchRavForm()
        {
            Init();
        }

        public SearchRavForm(StoredSearch storedSearch)
        {
            PrevSearch = storedSearch;
            Init();
        }

        private void Init()
        {
            InitializeComponent();

            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "חיפוש רבנים";
                c_List.RightToLeft = RightToLeft.Yes;
                c_List.RightToLeftLayout = true;
                c_Topics.RightToLeft = RightToLeft.Yes;
                c_Topics.RightToLeftLayout = true;
                c_Title.Text = "הכנס את שם הרב או חלקו:";
                c_Exact.Text = "חיפוש מדוייק";
                c_Save.Text = "שמור";
            }
        }

        private void SearchRavForm_Load(object sender, EventArgs e)
        {
            m_WebSrv = new AjaxServices();
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Tick += new EventHandler(TimerEventProcessor);  // Every time the timer ticks, TimerEventProcessor will be called
            // TextChanged stops and restarts the timer, so typing "Ab" and then "Abc" within a
            // second sends a single query.
            m_Timer.Interval = 1000;

            if (PrevSearch != null)
            {
                // The service and timer are created above first, because the replay calls
                // RefreshList, which needs m_WebSrv.
                LoadStoredSearch();
            }
        }

        private void LoadStoredSearch()
        {
            IniInit = true;     // Do not activate Save Button!
            c_RavName.Text = PrevSearch.SearchedText;
            // If this changes the value, c_Exact_CheckedChanged runs RefreshList with no IniInit
            // check, so the list may be fetched once before the explicit call below.
            c_Exact.Checked = PrevSearch.ExactMatch;

            RefreshList();

            // Select stored entry
            foreach (ListViewItem li in c_List.Items)
            {
                // Compares the first of the comma-separated IDs, the one c_Save_Click stores;
                // selecting the first match fires c_List_SelectedIndexChanged, which loads the
                // photo and topics.
                if (((string)li.Tag).Split(',')[0] == PrevSearch.SelectedItemPrompt)
                {
                    li.EnsureVisible();
                    li.Selected = true;
                    c_List.Select();
                    break;
                }
            }

            IniInit = false;
        }

        private void c_RavName_TextChanged(object sender, EventArgs e)
        {
            if (IniInit) return;

            c_Save.Visible = false;

            // For example, "Co " is skipped until the next word starts, and Save stays hidden
            // meanwhile.
            if (c_RavName.Text.Length < 2 || c_RavName.Text[c_RavName.Text.Length - 1] == ' ') return;

            m_Timer.Stop();     // Cancel pending event
            m_Timer.Start();    // Activate after a second of no input
        }

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            // Stopping at once makes each tick one-shot until the next keystroke.
            m_Timer.Stop();

            RefreshList();
        }


        private void RefreshList()
        {
            // The same guard is repeated because the checkbox handler and the replay call here
            // directly, bypassing TextChanged.
            if (c_RavName.Text.Length < 2 || c_RavName.Text[c_RavName.Text.Length - 1] == ' ') return;

            c_List.Items.Clear();
            c_Topics.Items.Clear();
            
            // Search by Name, allow words out of order, and include localized name if app language is English
           ListItem[] rabbis = m_WebSrv.FilterRabbanimWithInit(c_RavName.Text, (c_Exact.Checked ? 0 : 1), !Globals.UseHebrew);
            for (int i = 0; i < rabbis.Length; i++)
            {
                c_List.Items.Add(rabbis[i].Text);
                // Index i lines up with rabbis[i] only because the list was cleared above.
                c_List.Items[i].Tag = rabbis[i].Value;
            }

            c_Save.Visible = (c_List.Items.Count > 0);
        }

        private void GetTopics(string RavID)
        {
            // Each topic's Tag keeps its TopicInfo so a later selection can open the folder for
            // that path.
            TopicInfo[] topics = m_WebSrv.GetTopicsForRavInLang(RavID, "ALL");

            foreach (TopicInfo topic in topics)
            {
                c_Topics.Items.Add(Utils.GetPathDescription(topic.TopicPath));
                c_Topics.Items[c_Topics.Items.Count - 1].Tag = topic;
            }
        }

        private void c_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_List.SelectedItems.Count == 0) return;

            // For a Tag of "12,40", the photo uses 12, and topics for 12 and then 40 are appended
            // to one list.
            string id = ((string)c_List.SelectedItems[0].Tag).Split(',')[0];
            c_Image.ImageLocation = Properties.Settings.Default.ImagesUrl + "Ravs/" + id + ".jpg";

            // Search topics per Rav
            c_Topics.Items.Clear();
            foreach (string ravID in ((string)c_List.SelectedItems[0].Tag).Split(','))
            {
                GetTopics(ravID);
            }
        }

        private void c_Exact_CheckedChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void c_Topics_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_Topics.SelectedItems.Count == 0) return;

            TopicInfo ravTopic = (TopicInfo)c_Topics.SelectedItems[0].Tag;
            GetDataSet gDataSet = new GetDataSet();
            DataRow[] rows = gDataSet.GetFolderRowFromPath(ravTopic.TopicPath);
            // With no folder row matching the topic path, nothing opens.
            if (rows.Length == 0) return;
            
            FolderBrowser folder = new FolderBrowser() {
                m_ParentID = (string)rows[0]["TreeID"],
                m_VideoOnly = false,
                m_Path = ravTopic.TopicPath,
                m_TreeEdge = ravTopic.TopicIsEdge,
                m_StartTitle = c_Topics.SelectedItems[0].Text
            };
            folder.Show();
        }

        private void c_Save_Click(object sender, EventArgs e)
        {
            string ravID = null;
            string ravName = null;
            if (c_List.SelectedItems.Count > 0)     // At least one Rav was selected
            {
                ravID = ((string)c_List.SelectedItems[0].Tag).Split(',')[0];    // First Rav ID is used to display picture
                ravName = c_List.SelectedItems[0].Text;
            }
            StoredSearch save = new StoredSearch(StoredSearchType.StoredSearchRav, c_RavName.Text, ravID, ravName, c_Exact.Checked);
            // Removing an entry with the same key first lets this search replace it instead of
            // adding the key twice.
            if (Globals.StoredSearches.ContainsKey(save.SearchKey)) Globals.StoredSearches.Remove(save.SearchKey);

            Globals.StoredSearches.Add(save.SearchKey, save);
            // Persists the whole collection after the change, then tells the user in the current
            // language.
            Utils.SaveStoredSearches();
            Utils.ShowToast(Globals.UseHebrew ? "החיפוש נשמר ונמצא במסך \"חיפושים קודמים\" בתפריט החיפושים" :
                "Your search eas saved and is accessible from the \"Stored Searches\" option of the search menu");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_Timer != null)
                m_Timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; Save starts hidden and the picture box shows a general directory
        /// image until a rabbi is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchRavForm));
            this.c_Title = new System.Windows.Forms.Label();
            this.c_RavName = new System.Windows.Forms.TextBox();
            this.c_Topics = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.c_List = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.c_Exact = new System.Windows.Forms.CheckBox();
            this.c_Save = new System.Windows.Forms.Button();
            this.c_Image = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.c_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Title
            // 
            this.c_Title.AutoSize = true;
            this.c_Title.Location = new System.Drawing.Point(12, 27);
            this.c_Title.Name = "c_Title";
            this.c_Title.Size = new System.Drawing.Size(139, 13);
            this.c_Title.TabIndex = 0;
            this.c_Title.Text = "Enter Rav's name or part of:";
            // 
            // c_RavName
            // 
            this.c_RavName.Location = new System.Drawing.Point(157, 24);
            this.c_RavName.Name = "c_RavName";
            this.c_RavName.Size = new System.Drawing.Size(216, 20);
            this.c_RavName.TabIndex = 1;
            this.c_RavName.TextChanged += new System.EventHandler(this.c_RavName_TextChanged);
            // 
            // c_Topics
            // 
            this.c_Topics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Topics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.c_Topics.FullRowSelect = true;
            this.c_Topics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.c_Topics.HideSelection = false;
            this.c_Topics.Location = new System.Drawing.Point(12, 331);
            this.c_Topics.MultiSelect = false;
            this.c_Topics.Name = "c_Topics";
            this.c_Topics.Size = new System.Drawing.Size(702, 263);
            this.c_Topics.TabIndex = 3;
            this.c_Topics.UseCompatibleStateImageBehavior = false;
            this.c_Topics.View = System.Windows.Forms.View.Details;
            this.c_Topics.SelectedIndexChanged += new System.EventHandler(this.c_Topics_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 693;
            // 
            // c_List
            // 
            this.c_List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.c_List.FullRowSelect = true;
            this.c_List.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.c_List.HideSelection = false;
            this.c_List.Location = new System.Drawing.Point(12, 58);
            this.c_List.MultiSelect = false;
            this.c_List.Name = "c_List";
            this.c_List.Size = new System.Drawing.Size(361, 253);
            this.c_List.TabIndex = 4;
            this.c_List.UseCompatibleStateImageBehavior = false;
            this.c_List.View = System.Windows.Forms.View.Details;
            this.c_List.SelectedIndexChanged += new System.EventHandler(this.c_List_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 250;
            // 
            // c_Exact
            // 
            this.c_Exact.AutoSize = true;
            this.c_Exact.Location = new System.Drawing.Point(392, 22);
            this.c_Exact.Name = "c_Exact";
            this.c_Exact.Size = new System.Drawing.Size(85, 17);
            this.c_Exact.TabIndex = 6;
            this.c_Exact.Text = "Exact match";
            this.c_Exact.UseVisualStyleBackColor = true;
            this.c_Exact.CheckedChanged += new System.EventHandler(this.c_Exact_CheckedChanged);
            // 
            // c_Save
            // 
            this.c_Save.Image = global::BrimeFen.Properties.Resources.SaveSmall;
            this.c_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Save.Location = new System.Drawing.Point(616, 12);
            this.c_Save.Name = "c_Save";
            this.c_Save.Size = new System.Drawing.Size(98, 32);
            this.c_Save.TabIndex = 7;
            this.c_Save.Text = "Save";
            this.c_Save.UseVisualStyleBackColor = true;
            this.c_Save.Visible = false;
            this.c_Save.Click += new System.EventHandler(this.c_Save_Click);
            // 
            // c_Image
            // 
            this.c_Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Image.ErrorImage = ((System.Drawing.Image)(resources.GetObject("c_Image.ErrorImage")));
            // Loaded at once: Mono refuses a new address while an earlier load is still running.
            this.c_Image.WaitOnLoad = true;
            this.c_Image.ImageLocation = Properties.Settings.Default.ImagesUrl + "RavDirectory.jpg";
            this.c_Image.InitialImage = ((System.Drawing.Image)(resources.GetObject("c_Image.InitialImage")));
            this.c_Image.Location = new System.Drawing.Point(392, 58);
            this.c_Image.Name = "c_Image";
            this.c_Image.Size = new System.Drawing.Size(322, 253);
            this.c_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.c_Image.TabIndex = 5;
            this.c_Image.TabStop = false;
            // 
            // SearchRavForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 606);
            this.Controls.Add(this.c_Save);
            this.Controls.Add(this.c_Exact);
            this.Controls.Add(this.c_Image);
            this.Controls.Add(this.c_List);
            this.Controls.Add(this.c_Topics);
            this.Controls.Add(this.c_RavName);
            this.Controls.Add(this.c_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchRavForm";
            this.Text = "Search Rav";
            this.Load += new System.EventHandler(this.SearchRavForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c_Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
