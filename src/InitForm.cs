/*
 * Shows a modal wait dialog while two background threads run side by side: one logs in to the
 * server, copies its parameters into Globals and loads the saved local state, and the other checks
 * whether the web copy of the folder tree is newer and, if the user agrees, downloads it and swaps
 * it in. Each thread clears its own flag when it finishes and marshals Terminate onto the UI
 * thread. The dialog closes only once both flags are clear, so whichever thread ends second closes
 * it. If login fails, InDbInit stays true and Application.Exit ends the program instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using BrimeFen.WelririoAjaxSrv;

namespace BrimeFen {
    public partial class InitForm : Form {
        /// <summary>
        /// Passed to Invoke by both worker threads so that Terminate, and with it Close, runs on
        /// the UI thread.
        /// </summary>
        private TermFunc TermFuncDel;
        private Thread WorkThread;
        private Thread UpdateThread;
        /// <summary>
        /// One completion flag per worker thread; Terminate closes the form only when both are
        /// false.
        /// </summary>
        private bool InDbInit = true;
        private bool InUpdate = true;

        delegate void TermFunc();

        public InitForm() {
            InitializeComponent();
            // Hebrew also flips the layout to right-to-left and replaces the designer's
            // placeholder text.
            if (Globals.UseHebrew) {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                c_Message.Text = "אנא המתן. מאתחל את הנתונים...";
                c_Cancel.Text = "בטל";
            } else {
                c_Message.Text = "Please Wait. Initializing data...";
                c_Cancel.Text = "Cancel";
            }
        }

        private void InitForm_Load(object sender, EventArgs e) {
            // Created before either thread starts, because either may Invoke it as soon as it
            // finishes.
            TermFuncDel = new TermFunc(Terminate);
            UpdateThread = new Thread(UpdateDb);
            UpdateThread.Start();
            WorkThread = new Thread(DoInitialization);
            WorkThread.Start();
        }

        public void DoInitialization() {
            // Without the server the kiosk is exiting, so nothing more is loaded.
            if (!Login()) return;
            // Built only after a successful login; UpdateDb can replace Globals.DA again after it
            // swaps in a new folder tree.
            Globals.DA = new DataAccess();
            Utils.ReadRecentFiles();
            Utils.ReadBookmarks();
            Utils.ReadStoredSearches();
            ReadMoadim();
            // Cleared before the Invoke so that Terminate sees this thread as finished.
            InDbInit = false;
            Invoke(TermFuncDel);
        }

        /// <summary>
        /// Returns true even when the parameter string is empty or has fewer than seven fields, and
        /// the globals then keep their old values. Any exception, including from HomeKioskStart,
        /// shows the error, exits the application and returns false.
        /// </summary>
        private bool Login() {
            try {
                AjaxServices service = new AjaxServices();
                Globals.ServerToken = service.HomeKioskStart();

                string pars = service.GetHomeKioskParameters();
                if (!String.IsNullOrEmpty(pars)) {
                    // For "2.5~a~b~true~false~true~true" the version becomes 2.5, the two roots
                    // become "a" and "b", and the four flags become true, false, true, true. A
                    // field that fails to parse sets its target to 0 or false.
                    string[] parts = pars.Split('~');
                    if (parts.Length < 7) return true;
                    Double.TryParse(parts[0], out Globals.ServerKioskVersion);
                    Globals.WelririoCloudMediaMp3Root = parts[1];
                    Globals.WelririoCloudMediaMp4Root = parts[2];
                    Boolean.TryParse(parts[3], out Globals.UseCloudForCartAudioDownload);
                    Boolean.TryParse(parts[4], out Globals.UseCloudForCartVideoDownload);
                    Boolean.TryParse(parts[5], out Globals.UseCloudForAudioStreaming);
                    Boolean.TryParse(parts[6], out Globals.UseCloudForVideoStreaming);
                }
            } catch (Exception e) {
                MessageBox.Show((Globals.UseHebrew ? "אין קשר לשרת שער הדעת\nבלי קשר לשרת תוכנת ההורדה אינה יכולה לפעול" :
                                                    "No network connection to Kol Pelvidex server.\n"+
                                                    "Without it this Kiosk cannot function.")+"\n\n"+e.Message+"\n\n"+e.StackTrace, 
                                                    (Globals.UseHebrew ? "תקלה" : "ERROR"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }
            return true;
        }

        private void ReadMoadim() {
            bool errFlag = false;
            string FileNameOnDevice = Globals.BaseFolder + "Moadim.xml";
            // A missing file, or one that fails to deserialize, falls back to Utils.InitMoadim.
            if (!System.IO.File.Exists(FileNameOnDevice)) {
                Utils.InitMoadim();
                return;
            }

            var formatter = new BinaryFormatter();
            var s = new FileStream(FileNameOnDevice, FileMode.Open);

            try {
                Globals.Moadim = (Dictionary<string, MoedInfo>)formatter.Deserialize(s);
            } catch (Exception e) {
                System.Console.WriteLine(e.Message);
                errFlag = true;
            }
            // Closed whether or not deserialization failed, and before the fallback runs.
            s.Close();
            if (errFlag) {
                Utils.InitMoadim();
            }
        }

        public void UpdateDb() {
            // The current FolderTree.xml is moved aside before the rename, because File.Move
            // throws if the target already exists.
            if (CheckAndUpdateDb()) {
                try {
                    if (File.Exists(Globals.BaseFolder + "FolderTree.backup")) {
                        File.Delete(Globals.BaseFolder + "FolderTree.Backup");
                    }
                    if (File.Exists(Globals.BaseFolder + "FolderTree.xml"))
                        File.Move(Globals.BaseFolder + "FolderTree.xml", Globals.BaseFolder + "FolderTree.backup");
                    File.Move(Globals.BaseFolder + "FolderTree.New", Globals.BaseFolder + "FolderTree.xml");
                    if (File.Exists(Globals.BaseFolder + "FolderTree.bin")) {
                        File.Delete(Globals.BaseFolder + "FolderTree.bin");
                    }
                    Globals.DA = new DataAccess();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, (Globals.UseHebrew ? "שגיאה בעדכון":"ERROR in update"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Cleared even when no update happened or the swap failed, so the dialog can still
            // close.
            InUpdate = false;
            Invoke(TermFuncDel);
        }

        /// <summary>
        /// A HEAD request reads the server file's length and modification time. If it fails,
        /// lastMod stays DateTime.MinValue, newerBy is negative and nothing is downloaded.
        /// </summary>
        public bool CheckAndUpdateDb() {
            WebResponse webResponse = null;
            Stream source = null;
            FileStream dest = null;
            string folderTreeUrl = Properties.Settings.Default.FolderTreeUrl;
            WebResponse response = null;
            int length = 0;
            DateTime lastMod = DateTime.MinValue;

            try {
                WebRequest request = WebRequest.Create(folderTreeUrl);
                request.Method = "HEAD";
                response = request.GetResponse();
                int h;
                if (int.TryParse(response.Headers.Get("Content-Length"), out h)) {
                    length = h;         // this is the length of foldertree.xml
                }

                DateTime d;
                if (DateTime.TryParse(response.Headers.Get("Last-Modified"), out d)) {
                    lastMod = d;        // this is the data foldertree.xml was last written
                }
            } catch (Exception e) {
                Console.WriteLine("Getting web length {0}", e);
            } finally {
                if (response != null) {
                    response.Close();
                }
            }

            FileInfo fInfo = new FileInfo(Globals.BaseFolder + "FolderTree.xml");
            // For a server file modified 3.5 days after the local write, Days is 3 and the user is
            // asked. For 1.9 days, Days is 1 and the method returns false. A missing local file
            // reports a 1601 write time, so any parsed Last-Modified counts as newer.
            TimeSpan newerBy = lastMod - fInfo.LastWriteTime;
            if (newerBy.Days <= 1) {
                return false;
            }

            if(MessageBox.Show(Globals.UseHebrew ?  "נמצא עדכון לרשימת התיקיות. האם להוריד?" : "An update for the folder list was found. Download?",
                Globals.UseHebrew ? "עדכון" : "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) {
                return false;
            }

            // Streams the body into FolderTree.New in 10 KB chunks. On any failure it returns
            // false, so UpdateDb leaves FolderTree.xml as it is.
            HttpWebRequest downloadRequest = (HttpWebRequest)WebRequest.Create(folderTreeUrl);
            downloadRequest.UserAgent = "WELRIRIO New Home Kiosk";
            try {
                webResponse = downloadRequest.GetResponse();
                source = webResponse.GetResponseStream();
                Byte[] buf = new Byte[10240];
                int count = source.Read(buf, 0, buf.Length);
                dest = File.Create(Globals.BaseFolder+"FolderTree.New");
                int total = 0;
                while (count > 0) {
                    dest.Write(buf, 0, count);
                    count = source.Read(buf, 0, buf.Length);
                    total += count;
                    if (total > length) {
                        total = length;
                    }
                }
            } catch (Exception e) {
                Console.WriteLine("CopyFileFromWeb {0}", e);
                return false;
            }
            finally {
                if (source != null) {
                    source.Close();
                }
                if (dest != null) {
                    dest.Close();
                }
                if (webResponse != null) {
                    webResponse.Close();
                }
            }
            return true;
        }


        /// <summary>
        /// Each worker calls this once through Invoke; the first call returns early and the second
        /// closes the form.
        /// </summary>
        public void Terminate() {
            if (InUpdate || InDbInit) {
                return;
            }
            Close();
        }

        private void c_Cancel_Click(object sender, EventArgs e) {
            // Aborts both worker threads wherever they are, then exits the whole application.
            if (WorkThread != null) {
                WorkThread.Abort();
            }
            if (UpdateThread != null) {
                UpdateThread.Abort();
            }
            Application.Exit();
        }
    }
}
