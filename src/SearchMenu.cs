/*
 * Menu form that, on construction, localizes its labels and mirrors the layout for Hebrew, then
 * opens one modal search dialog per button. Before opening the topic, weekly-reading, daily-page,
 * Hafetz Haim or festival dialog, it rebuilds a language filter from the six checkboxes and hands
 * it to that dialog. The stored-searches button is shown only while Globals.StoredSearches has
 * entries, and is re-checked on load and after the rav and topic dialogs close.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen
{
    public partial class SearchMenu : Form
    {
        /// <summary>
        /// Comma-separated language filter passed to the search dialogs, rebuilt by
        /// GetLanguageString just before each dialog that takes it.
        /// </summary>
        string m_LanguageString;
        public SearchMenu()
        {
            InitializeComponent();
            // Exactly one language box starts checked, matching the UI language, so the default
            // filter is "HEBREW" or "ENGLISH".
            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes; RightToLeftLayout = true;
                c_SearchRav.Text = "חיפוש רבנים";
                c_SearchTopic.Text = "חיפוש נושאים";
                c_SearchDafYomi.Text = "דף היומי";
                c_Parasha.Text = "פרשת השבוע";
                c_Moadim.Text = "מועדים";
                c_HH.Text = "החפץ חיים";
                c_Other.Text = "שפות אחרות";
                c_StoredSearches.Text = "חיפושים קודמים";
                c_Hebrew.Checked = true;
            }
            else
            {
                // Only this label is overridden in English mode; the other buttons keep their
                // designer text.
                c_Parasha.Text = "Parashat\nHaShavua";
                c_English.Checked = true;
            }
            Text = Globals.UseHebrew ? "תפריט חיפושים" : "Search Menu";
        }

        private void SearchMenu_Load(object sender, EventArgs e)
        {
            c_StoredSearches.Visible = Globals.StoredSearches.Count > 0;
        }

        private void c_SearchRav_Click(object sender, EventArgs e)
        {
            var search = new SearchRavForm();
            search.ShowDialog();
            // Re-evaluated after the modal dialog closes, so a search stored during it makes the
            // button appear.
            c_StoredSearches.Visible = Globals.StoredSearches.Count > 0;
        }

        private void c_SearchTopic_Click(object sender, EventArgs e)
        {
            GetLanguageString();
            var search = new SearchTopicForm { m_LanguageString = m_LanguageString };
            search.ShowDialog();
            c_StoredSearches.Visible = Globals.StoredSearches.Count > 0;
        }

        private void c_Parasha_Click(object sender, EventArgs e)
        {
            GetLanguageString();
            var search = new SearchParashaForm { m_LanguageString = m_LanguageString };
            search.ShowDialog();
        }

        private void c_SearchDafYomi_Click(object sender, EventArgs e)
        {
            GetLanguageString();
            var search = new SearchDafForm { m_LanguageString = m_LanguageString };
            search.ShowDialog();
        }

        private void c_HH_Click(object sender, EventArgs e)
        {
            GetLanguageString();
            var search = new SearchHhForm { m_LanguageString = m_LanguageString };
            search.ShowDialog();
        }

        private void c_Moadim_Click(object sender, EventArgs e)
        {
            GetLanguageString();
            var search = new SearchMoadimForm { m_LanguageString = m_LanguageString };
            search.ShowDialog();
        }

        /// <summary>
        /// Example: Hebrew and Yiddish checked gives "HEBREW,IDISH"; all six checked gives "ALL";
        /// none checked gives an empty string.
        /// </summary>
        void GetLanguageString()
        {
            if (c_Hebrew.Checked && c_English.Checked && c_Yiddish.Checked && c_Franch.Checked && c_Spanish.Checked && c_Other.Checked)
            {
                m_LanguageString = "ALL";
                return;
            }
            var sb = new System.Text.StringBuilder();
            if (c_Hebrew.Checked)
            {
                AddLanguagePart(ref sb, "HEBREW");
            }
            if (c_English.Checked)
            {
                AddLanguagePart(ref sb, "ENGLISH");
            }
            if (c_Yiddish.Checked)
            {
                AddLanguagePart(ref sb, "IDISH");
            }
            if (c_Franch.Checked)
            {
                AddLanguagePart(ref sb, "FRANCH");
            }
            if (c_Spanish.Checked)
            {
                AddLanguagePart(ref sb, "SPANISH");
            }
            if (c_Other.Checked)
            {
                AddLanguagePart(ref sb, "OTHERLANG");
            }
            m_LanguageString = sb.ToString();
        }

        /// <summary>
        /// Adds a comma only when an entry is already present, so the result has no leading or
        /// trailing separator.
        /// </summary>
        void AddLanguagePart(ref System.Text.StringBuilder sb, string LanguageName)
        {
            if (sb.Length > 0)
            {
                sb.Append(",");
            }
            sb.Append(LanguageName);
        }

        private void c_StoredSearches_Click(object sender, EventArgs e)
        {
            // Shows a message and opens nothing when the list is empty.
            if (Globals.StoredSearches.Count < 1)
            {
                Utils.ShowToast(Globals.UseHebrew ? "אין חיפושים קודמים" : "There are no Stored Searches");
                return;
            }

            var list = new StoredSearchesForm();
            list.ShowDialog();
        }

    }
}
