/*
 * Main kiosk window. On load it shows InitForm modally, so login and data loading finish before
 * the menu is used. Each button opens its own form. The two language buttons set Globals.UseHebrew
 * and relabel every control through SetUI. Closing stops open players, saves local lists and
 * settings to files and the registry, and ends the server session.
 */
using System;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Net;
using BrimeFen.WelririoAjaxSrv;

namespace BrimeFen {
    public partial class MainMenu : Form {
        public MainMenu() {
            // Sends HTTP request bodies without first waiting for a 100-Continue reply from the
            // server.
            ServicePointManager.Expect100Continue = false;
            InitializeComponent();
            SetUI();
        }
        /// <summary>
        /// Reads only Globals.UseHebrew, so it is rerun whenever the language changes.
        /// </summary>
        private void SetUI() {
            this.RightToLeft = (Globals.UseHebrew ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No);
            this.RightToLeftLayout = Globals.UseHebrew;
            this.Text = Globals.UseHebrew ? "הקיוסק הביתי של שער הדעת" : "Kol Pelvidex Home Kiosk";
            c_Download.Text = Globals.UseHebrew ? "חיפוש במאגר\nשער הדעת" : "Browse\nour archive";
            c_Bookmarks.Text = Globals.UseHebrew ? "סימניות" : "Bookmarks";
            c_Local.Text = Globals.UseHebrew ? "קבצים\nשהורדו" : "Downloaded\nFiles";
            c_Search.Text = Globals.UseHebrew ? "תפריט\nחיפושים" : "Search\nMenu";
            c_Books.Text = Globals.UseHebrew ? "ספרים" : "Books";
            c_Live.Text = Globals.UseHebrew ? "שיעורים\nמהשבוע האחרון" : "Latest\nShiurim";
            c_ToraBank.Text = Globals.UseHebrew ? "בנק התורה" : "Torah Bank";
        }

        private void MainMenu_Load(object sender, EventArgs e) {
            InitForm initForm = new InitForm();
            // Blocks the Load handler until InitForm closes.
            initForm.ShowDialog();
        }

        private void c_Download_Click(object sender, EventArgs e) {
            FolderBrowser fb = new FolderBrowser();
            fb.Show();
        }

        private void MainMenu_FormClosing(object sender, FormClosingEventArgs e) {
            // All the steps share one try, so an exception skips every later step. The error is
            // shown, but the form still closes because e.Cancel is never set.
            try {
                // Players close first, so the positions they hand back are saved.
                KillPlayThread();
                Utils.SaveRecentFiles();
                Utils.SaveBookmarks();
                Utils.SaveStoredSearches();
                Globals.SetRegistryValue("UseHebrew", Globals.UseHebrew.ToString());
                Globals.SetRegistryValue("ToraBankUserId", Globals.ToraBankUserID);
                Globals.SetRegistryValue("ToraBankPassword", Globals.ToraBankPassword);
                Logout();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, (Globals.UseHebrew ? "שגיאה" : "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Logout() {
            AjaxServices service = new AjaxServices();
            service.HomeKioskEnd(Globals.ServerToken);
        }

        private void KillPlayThread() {
            // Only players whose thread is still alive are signalled, and each TermDel runs on its
            // own form's thread. Exceptions are swallowed so that one failing player does not stop
            // the others or the saving.
            foreach (PlayFormInfo info in Globals.PlayThreads) {
                if (info.PlayThread.IsAlive) {
                    try {
                        info.PlayForm.Invoke(info.PlayForm.TermDel);
                    } catch {; }
                }
            }
        }

        private void c_Bookmarks_Click(object sender, EventArgs e) {
            BookmarkBrowser bm = new BookmarkBrowser();
            bm.Show();
        }

        private void c_Search_Click(object sender, EventArgs e) {
            SearchMenu sm = new SearchMenu();
            sm.Show();
        }

       

        private void c_Local_Click(object sender, EventArgs e) {
            Utils.StartLocalFiles();
        }

        private void c_English_Click(object sender, EventArgs e) {
            Globals.UseHebrew = false;
            SetLanguage();
        }

        private void c_Hebrew_Click(object sender, EventArgs e) {
            Globals.UseHebrew = true;
            SetLanguage();
        }
        private void SetLanguage() {
            SetUI();
        }

        private void c_Live_Click(object sender, EventArgs e) {
            try {
                LiveShiurimForm ls = new LiveShiurimForm();
                ls.Show();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, (Globals.UseHebrew ? "שגיאה" : "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void c_ToraBank_Click(object sender, EventArgs e) {
            try {
                ToraBankTreeForm tb = new ToraBankTreeForm();
                // The form is shown only when it is not already disposed once construction
                // returns.
                if (!tb.IsDisposed) tb.Show();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        private void c_Books_Click(object sender, EventArgs e) {
            BooksForm bk = new BooksForm();
            bk.Show();
        }
    }
}
