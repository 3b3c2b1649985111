/*
 * Shows each entry of Globals.StoredSearches as a grid row with an icon, a text summary and a
 * delete toggle, and keeps the StoredSearch object in the row's Tag. Clicking the icon or text
 * reruns that search in a modal search form. Clicking the delete column only marks or unmarks the
 * entry, and NumOfDeletions keeps count of the marks. Entries leave the shared collection only
 * when the form closes and the user confirms with Yes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace BrimeFen
{
    public partial class StoredSearchesForm : Form
    {
        /// <summary>
        /// Net number of rows currently marked. Marking adds one and unmarking subtracts one, and
        /// any positive value triggers the confirmation on close.
        /// </summary>
        private int NumOfDeletions = 0;

        public StoredSearchesForm()
        {
            InitializeComponent();

            if (Globals.UseHebrew)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "חיפושים קודמים";
                c_Title.Text = "חיפושים קודמים";
                // Image 3 in the designer's image list is the right-to-left back arrow.
                c_Back.ImageIndex = 3;
            }

        }

        private void StoredSearchesForm_Load(object sender, EventArgs e)
        {
            RefreshGridData();
        }

        private void RefreshGridData()
        {
            c_Grid.Rows.Clear();

            // With nothing stored, the form closes itself from within Load.
            if (Globals.StoredSearches.Count < 1)
            {
                this.Close();
                return;
            }

            // All rows are added empty, then filled in the collection's enumeration order.
            c_Grid.Rows.Add(Globals.StoredSearches.Count); 
            // The 84 px cover the two 32 px image columns plus 20 px, so a 639 px grid gives a 555
            // px text column.
            c_Grid.Columns[1].Width = c_Grid.Width - 84;

            int i = 0;
            foreach (KeyValuePair<string, StoredSearch> kvp in Globals.StoredSearches)
            {
                DataGridViewRow gridRow = c_Grid.Rows[i];
                // The default icon is the resource whose name matches the SearchType enum value.
                gridRow.Cells[0].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(kvp.Value.SearchType.ToString());
                
                if(kvp.Value.SearchType == StoredSearchType.StoredSearchRav)
                {
                    try
                    {
                        // The first comma-separated part of SelectedItemPrompt is used as the
                        // rav's id. That photo is downloaded and scaled to 32x30, and any failure
                        // leaves the type icon in place.
                        string RavID = kvp.Value.SelectedItemPrompt.Split(new char[] { ',' })[0];
                        PictureBox pb = new PictureBox()
                        {
                            Size = new Size(32, 30),
                            SizeMode = PictureBoxSizeMode.StretchImage
                        };
                        pb.Load("http://www.media-library.example/imgs/Ravs/" + RavID + ".jpg");
                        Bitmap bmp = new Bitmap(pb.Image, new Size(32, 30));
                        pb.Dispose();
                        gridRow.Cells[0].Value = bmp;
                    }
                    catch (Exception) { }      // Not important enough to show error message
                }

                if(kvp.Value.SearchType == StoredSearchType.StoredSearchTopic)
                {
                    // Topic searches replace the type icon with a file or folder icon, chosen by
                    // IsFileSearch.
                    if (kvp.Value.IsFileSearch)
                    {
                        gridRow.Cells[0].Value = Properties.Resources.StoredSearchFile;
                    }
                    else
                    {
                        gridRow.Cells[0].Value = Properties.Resources.StoredSearchFolder;
                    }
                }

                // SelectedItemText is preferred, and the prompt is used only when the text is
                // null.
                string SearchText = kvp.Value.SelectedItemText == null ?
                    kvp.Value.SelectedItemPrompt : kvp.Value.SelectedItemText;

                c_Grid.Rows[i].Cells[1].Value = kvp.Value.SearchedText + ", " + SearchText;
                gridRow.Tag = kvp.Value;
                i++;
            }

            // Leaves no cell shown as selected after the refill.
            c_Grid.ClearSelection();
        }

        private void c_Grid_SizeChanged(object sender, EventArgs e)
        {
            c_Grid.Columns[1].Width = c_Grid.Width - 84;
        }

        private void c_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridViewRow dgr = c_Grid.Rows[e.RowIndex];
            StoredSearch storedSearch = (StoredSearch)dgr.Tag;

            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                    if (storedSearch.SearchType == StoredSearchType.StoredSearchRav)
                    {
                        SearchRavForm srf = new SearchRavForm(storedSearch);
                        srf.ShowDialog();
                    }
                    else
                    {
                        SearchTopicForm stf = new SearchTopicForm(storedSearch);
                        stf.ShowDialog();
                    }
                    // The date is stamped only after the modal search form has closed.
                    storedSearch.LastUsedDate = DateTime.Now;
                    break;
                case 2:
                    if (storedSearch.DeleteFlag)
                    {
                        // Unmarking restores the grid's default back colour and regular font, and
                        // puts the delete icon back.
                        dgr.DefaultCellStyle.BackColor = c_Grid.DefaultCellStyle.BackColor;
                        dgr.DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Regular);
                        storedSearch.DeleteFlag = false;
                        dgr.Cells[2].Value = Properties.Resources.delete_back_small;
                        NumOfDeletions--;
                    }
                    else
                    {
                        // Marking shows the row pink and struck out, with an undo icon in place of
                        // the delete icon.
                        dgr.DefaultCellStyle.BackColor = Color.LightPink;
                        dgr.DefaultCellStyle.Font = new Font(c_Grid.DefaultCellStyle.Font, FontStyle.Strikeout);
                        storedSearch.DeleteFlag = true;
                        dgr.Cells[2].Value = Properties.Resources.Undo;
                        NumOfDeletions++;
                    }
                    break;

            }
        }

        private void StoredSearchesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (NumOfDeletions > 0)
            {
                DialogResult dlgResult = MessageBox.Show(Globals.UseHebrew ?
                        "סימנתם חיפושים למחיקה. האם למחוק?" :
                        "You have marked some Stored Searches for deletion. Are you sure you want to delete?"
                        , Globals.UseHebrew ? "שאלה" : "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Cancel keeps the form open with its marks intact, and Yes removes the marked
                // entries. No clears every flag, so the marks do not carry over to the next time
                // the form opens.
                switch (dlgResult)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;

                    case DialogResult.Yes:
                        DeleteStoredSearchesMarkedForDeletion();
                        break;

                    default:
                        foreach (KeyValuePair<string, StoredSearch> kvp in Globals.StoredSearches)
                        {
                            kvp.Value.DeleteFlag = false;
                        }
                        break;
                }
            }
        }

        private void DeleteStoredSearchesMarkedForDeletion()
        {
            // Keys are collected first so the collection is not changed while it is being
            // enumerated.
            List<string> KeysToDelete = new List<string>();

            foreach (KeyValuePair<string, StoredSearch> kvp in Globals.StoredSearches)
            {
                if (kvp.Value.DeleteFlag)
                {
                    KeysToDelete.Add(kvp.Key);
                }
            }

            foreach (string key in KeysToDelete)
            {
                Globals.StoredSearches.Remove(key);
            }
        }

        private void c_Back_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
