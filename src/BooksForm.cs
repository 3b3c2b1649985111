/*
 * Lists the organisation's books by name in the current language and opens the chosen one in a
 * PdfViewer. The book list comes once from the web service and is kept in Globals.BooksDataSet,
 * so later windows reuse it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrimeFen
{
    public class BooksForm : Form
    {
        private ListView c_Books;
        private ColumnHeader columnHeader1;

        public BooksForm()
        {
            InitializeComponent();
            // Globals.UseHebrew is read only here, so the right-to-left layout and the Hebrew
            // title match the language in force when the form is built.
            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                c_Books.RightToLeft = RightToLeft.Yes;
                c_Books.RightToLeftLayout = true;
                Text = "ספרים";
            }
        }

        private void BooksForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The service is called only while the shared data set is null; a failed call
                // leaves it null, so the next load tries again.
                if (Globals.BooksDataSet == null)
                {
                    WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
                    Globals.BooksDataSet = srv.GetBooks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Skips filling the list, so after the message the form stays open with no books.
                return;
            }

            foreach (DataRow row in Globals.BooksDataSet.Tables[0].Rows)
            {
                c_Books.Items.Add(Utils.GetValueFromRowByLanguage(row, "NameHeb", "NameEng", "BookID"));
                // The row is kept in the item's Tag so the selection handler can read its PdfUrl
                // without another lookup.
                c_Books.Items[c_Books.Items.Count - 1].Tag = row;
            }
        }

        private void c_Books_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, which leaves no
            // selected item.
            if (c_Books.SelectedItems.Count == 0) return;

            DataRow row = (DataRow)c_Books.SelectedItems[0].Tag;
            // Each selection opens a separate viewer window titled with the item's text.
            PdfViewer viewer = new PdfViewer();
            viewer.FormTitle = c_Books.SelectedItems[0].Text;
            viewer.PdfUrl = (string)row["PdfUrl"];
            viewer.PdfUrl2 = null;
            viewer.Show();
        }

        private void InitializeComponent()
        {
            this.c_Books = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // c_Books
            // 
            this.c_Books.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.c_Books.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_Books.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.c_Books.FullRowSelect = true;
            this.c_Books.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.c_Books.MultiSelect = false;
            this.c_Books.Name = "c_Books";
            this.c_Books.View = System.Windows.Forms.View.Details;
            this.c_Books.SelectedIndexChanged += new System.EventHandler(this.c_Books_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 380;
            // 
            // BooksForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 450);
            this.Controls.Add(this.c_Books);
            this.Name = "BooksForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Books";
            this.Load += new System.EventHandler(this.BooksForm_Load);
            this.ResumeLayout(false);
        }
    }
}
