/*
 * Searches lecture topics as the user types and shows the matches in two lists: topic groups and
 * single lectures. Typing restarts a one-second timer, so RefreshList calls the web service only
 * after a pause, while the exact-match box and a stored search call it directly. Choosing a group
 * fills the lower pane with its folders, one service call per language, and choosing a folder
 * opens a folder browser; choosing a lecture fills the grid instead. Only one of the two lists
 * holds a selection at a time, and the save button records that selection so LoadStoredSearch can
 * select it again later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrimeFen
{
    public partial class SearchTopicForm : Form
    {
        private WelririoAjaxSrv.AjaxServices m_WebSrv;
        /// <summary>
        /// Debounce timer, created in SearchTopicForm_Load along with m_WebSrv. Each accepted
        /// keystroke stops and restarts it, and its tick stops it before refreshing, so one pause
        /// in typing gives a single search.
        /// </summary>
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Set by the second constructor after Init has run. It is read in SearchTopicForm_Load,
        /// which runs later, so the stored search is already in place there.
        /// </summary>
        private StoredSearch PrevSearch;
        /// <summary>
        /// True while LoadStoredSearch sets the topic text, so the TextChanged handler does not
        /// start a second, timed search for the same text.
        /// </summary>
        private bool InInit;
        /// <summary>
        /// Comma-separated language list. GetTopics makes one service request per entry, and
        /// GetFiles passes the whole string on.
        /// </summary>
        public string m_LanguageString = "ALL";
        ShiurimGridCustomizer m_Sgc = new ShiurimGridCustomizer();

        public SearchTopicForm()
        {
            Init();
        }

        public SearchTopicForm(StoredSearch storedSearch)
        {
            Init();
            PrevSearch = storedSearch;
        }

        public void Init()
        {
            InitializeComponent();

            if (Globals.UseHebrew)
            {
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "חיפוש נושאים";
                c_GroupList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_GroupList.RightToLeftLayout = true;
                c_FileList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_FileList.RightToLeftLayout = true;
                c_FolderResultView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_FolderResultView.RightToLeftLayout = true;
                c_Split.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                c_Title.Text = "הקש את הנושא המבוקש או חלקו:";
                c_Exact.Text = "חיפוש מדוייק";
                c_Save.Text = "שמור";
                c_SubjectsColumn.Text = "קבוצות שיעורים";
                c_ShiurimColumn.Text = "שיעורים בודדים";
                // The topic box moves 80 pixels and narrows by 80, so its far edge stays at 126 +
                // 287 = 413 while its near edge moves from 126 to 206.
                System.Drawing.Point Loc = c_Topic.Location;
                Loc.X += 80;
                c_Topic.Location = Loc;
                System.Drawing.Size Size = c_Topic.Size;
                Size.Width -= 80;
                c_Topic.Size = Size;
                // The two lists swap places: the group list takes the 407 position and the lecture
                // list takes 3.
                System.Drawing.Point Loc1 = c_GroupList.Location;
                System.Drawing.Point Loc2 = c_FileList.Location;
                c_FileList.Location = Loc1;
                c_GroupList.Location = Loc2;

                // After the swap the group list sits on the far side, so it anchors Right instead
                // of Left to keep that position when the form resizes.
                c_GroupList.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Right;
            }

            // GetFiles shows its results through m_Sgc, which is bound here to c_Grid.
            m_Sgc.SetGrid = c_Grid;
            // c_Grid is already hidden by the designer, so until a choice is made the lower pane
            // shows only the picture.
            c_FolderResultView.Visible = false;
        }

        private void SearchTopicForm_Load(object sender, EventArgs e)
        {
            m_WebSrv = new WelririoAjaxSrv.AjaxServices();
            m_Timer = new System.Windows.Forms.Timer(components);
            m_Timer.Tick += new EventHandler(TimerEventProcessor);
            // 1000 ms is how long typing must pause before a search runs.
            m_Timer.Interval = 1000;

            if (PrevSearch != null)
            {
                LoadStoredSearch();
            }
        }

        private void LoadStoredSearch()
        {
            InInit = true;
            c_Topic.Text = PrevSearch.SearchedText;
            c_Exact.Checked = PrevSearch.ExactMatch;
            // The search is called directly because InInit blocks the TextChanged path, which
            // would also wait for the timer.
            RefreshList();
            if (PrevSearch.IsFileSearch)
            {
                foreach (ListViewItem Item in c_FileList.Items)
                {
                    // Lectures are matched by their shown text and groups by the service Value in
                    // their Tag, the same fields c_Save_Click stores. Selecting the item fires
                    // that list's SelectedIndexChanged, so the lecture's files or the group's
                    // folders load too.
                    if (Item.Text == PrevSearch.SelectedItemPrompt)
                    {
                        Item.EnsureVisible();
                        Item.Selected = true;
                        c_FileList.Select();
                        break;
                    }
                }
            }
            else
            {
                foreach (ListViewItem Item in c_GroupList.Items)
                {
                    if ((string)Item.Tag == PrevSearch.SelectedItemPrompt)
                    {
                        Item.EnsureVisible();
                        Item.Selected = true;
                        c_GroupList.Select();
                        break;
                    }
                }
            }
            InInit = false;
        }

        private void c_Topic_TextChanged(object sender, EventArgs e)
        {
            if (InInit)
                return;
            // One-character text and text ending in a space start no timer. If "ab" started the
            // timer and a space follows, the pending tick finds "ab " and RefreshList's own check
            // returns without a search.
            if (c_Topic.Text.Length < 2 || c_Topic.Text[c_Topic.Text.Length - 1] == ' ') // avoid wrong initial search
                return;
            m_Timer.Stop();
            m_Timer.Start();
        }

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            m_Timer.Stop();
            RefreshList();
        }

        private void c_Exact_CheckedChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            // The check is repeated here because the checkbox, the timer and LoadStoredSearch all
            // reach this method.
            if (c_Topic.Text.Length < 2 || c_Topic.Text[c_Topic.Text.Length - 1] == ' ') // avoid wrong initial search
                return;
            c_GroupList.Items.Clear();
            c_FileList.Items.Clear();
            c_FolderResultView.Items.Clear();
            // The second argument is 0 when exact match is checked and 1 otherwise.
            WelririoAjaxSrv.ListItem[] titles = m_WebSrv.FilterTopicsWithInit(c_Topic.Text, c_Exact.Checked ? 0 : 1, 1, !Globals.UseHebrew);
            foreach (WelririoAjaxSrv.ListItem Title in titles)
            {
                // An empty Value marks a single lecture, which is listed by text. Any other item
                // is a group, and its Value is kept in Tag for GetTopics and stored searches.
                if (string.IsNullOrEmpty(Title.Value))
                {
                    // Under Hebrew layout the "-ALL-" entry is shown in Hebrew. GetFiles maps both
                    // spellings back to a search on the typed topic.
                    if (Title.Text.ToUpper() == "-ALL-" && Globals.UseHebrew)
                        c_FileList.Items.Add("-הכל-");
                    else
                        c_FileList.Items.Add(Title.Text);
                }
                else
                {
                    c_GroupList.Items.Add(Title.Text);
                    c_GroupList.Items[c_GroupList.Items.Count - 1].Tag = Title.Value;
                }
            }
        }

        private void c_GroupList_SelectedIndexChanged(object sender, EventArgs e)//thier is a search result, function is adding item to c_FolderResultView
        {
            if (c_GroupList.SelectedItems.Count < 1)
                return;
            // Clearing the other list's selection fires its handler, which returns at its
            // empty-selection check. This keeps at most one selection for c_Save_Click.
            if (c_FileList.SelectedItems.Count > 0)
            {
                c_FileList.Items[c_FileList.SelectedIndices[0]].Selected = false;
            }

            c_FolderResultView.Visible = true;
            c_Grid.Visible = false;
            GetTopics((string)c_GroupList.SelectedItems[0].Tag);
        }

        private void GetTopics(string TopicName)
        {
            c_FolderResultView.Items.Clear();
            // With the default "ALL" this makes a single request. A list like "a,b" makes two
            // requests, and their results are appended in order.
            foreach (string lang in m_LanguageString.Split(','))
            {
                var FolderPaths = m_WebSrv.GetTopicsForTopicInLang(TopicName, lang, Globals.UseHebrew, true);
                foreach (WelririoAjaxSrv.TopicInfo FolderPath in FolderPaths)
                {
                    c_FolderResultView.Items.Add(Utils.GetPathDescription(FolderPath.TopicPath));
                    c_FolderResultView.Items[c_FolderResultView.Items.Count - 1].Tag = FolderPath;
                    c_FolderResultView.Items[c_FolderResultView.Items.Count - 1].ImageIndex = 0;
                }
            }
            // When no language returns a folder, a placeholder row is added with Tag "-" and image
            // 1. c_FolderResultView_SelectedIndexChanged ignores that row.
            if (c_FolderResultView.Items.Count == 0)
            {
                c_FolderResultView.Items.Add(Globals.UseHebrew ? "לא נמצאו תוצאות בשפות שנבחרו" : "No results found for the selected languages");
                c_FolderResultView.Items[0].Tag = "-";
                c_FolderResultView.Items[0].ImageIndex = 1;
            }
        }

        private void c_FolderResultView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_FolderResultView.SelectedItems.Count < 1)
                return;
            if ((c_FolderResultView.SelectedItems[0].Tag is string) && ((string)c_FolderResultView.SelectedItems[0].Tag == "-"))
                return;

            var FolderPath = (WelririoAjaxSrv.TopicInfo)c_FolderResultView.SelectedItems[0].Tag;
            var DS = new GetDataSet();
            var Rows = DS.GetFolderRowFromPath(FolderPath.TopicPath);
            // If no folder row matches the path, nothing opens. Otherwise the browser starts at
            // the TreeID of the first row.
            if (Rows.Length == 0)
                return;
            var Browser = new FolderBrowser();
            Browser.m_ParentID = (string)Rows[0]["TreeID"];
            Browser.m_VideoOnly = false;
            Browser.m_Path = FolderPath.TopicPath;
            Browser.m_TreeEdge = FolderPath.TopicIsEdge;
            Browser.m_StartTitle = c_FolderResultView.SelectedItems[0].Text;
            // Show, not ShowDialog, so the search form stays usable while the browser is open.
            Browser.Show();
        }

        private void c_FileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_FileList.SelectedItems.Count < 1)
                return;
            if (c_GroupList.SelectedItems.Count > 0)
            {
                c_GroupList.Items[c_GroupList.SelectedIndices[0]].Selected = false;
            }
                        
            c_FolderResultView.Visible = false;
            c_Grid.Visible = true;
            GetFiles(c_FileList.SelectedItems[0].Text);
        }

        private void GetFiles(string FileTitle)
        {
            c_Grid.Rows.Clear();
            // The "-ALL-" entry, in either language, searches with the whole typed topic text. Any
            // other title searches for that title alone.
            var FilterString = (FileTitle.ToUpper() == "-ALL-" || FileTitle.ToUpper() == "-הכל-") ? c_Topic.Text : FileTitle;
            var DS = new GetDataSet();
            DS.WebSrvMethod = WevSrvType.GetNewFilePathsData;
            DS.m_FilterText = FilterString;
            
            DS.m_LanguageString = m_LanguageString;
            // ShowDialog blocks until the dialog closes, so ResultDS is read only after it has
            // finished.
            DS.ShowDialog();
            m_Sgc.DisplayGrid(DS.ResultDS);
            DS.Dispose();
        }

        private void c_Save_Click(object sender, EventArgs e)
        {
            string FolderName = null;
            string ValueField;
            bool IsFileSearch = false;
            // The group list is checked first. A group saves its Tag and a lecture saves its text,
            // matching what LoadStoredSearch compares. With nothing selected, ValueField is null
            // and only the text and exact flag are kept.
            if (c_GroupList.SelectedItems.Count > 0)
            {
                ValueField = (string)c_GroupList.SelectedItems[0].Tag;
                FolderName = c_GroupList.SelectedItems[0].Text;
            }
            else if (c_FileList.SelectedItems.Count > 0)
            {
                ValueField = c_FileList.SelectedItems[0].Text;
                IsFileSearch = true;
            }
            else
                ValueField = null;
            var StoredSearch = new StoredSearch(StoredSearchType.StoredSearchTopic, c_Topic.Text, ValueField, FolderName, c_Exact.Checked, IsFileSearch);
            // The existing entry with the same key is removed before Add, so saving the same
            // search again replaces it.
            if (Globals.StoredSearches.ContainsKey(StoredSearch.SearchKey))
                Globals.StoredSearches.Remove(StoredSearch.SearchKey);
            Globals.StoredSearches.Add(StoredSearch.SearchKey, StoredSearch);
            Utils.SaveStoredSearches();
            Utils.ShowToast(Globals.UseHebrew ? "החיפוש נשמר ונמצא במסך \"חיפושים קודמים\" בתפריט החיפושים" : "Your search eas saved and is accessible from the \"Stored Searches\" option of the search menu");
        }
    }
}
