/*
 * Plays one lecture in an embedded browser page and keeps the listener's place in the shared
 * Globals.RecentFiles table. The caller sets the public fields before showing the form, and on
 * load they select one of four URL shapes. For archived and ordinary lectures, the stored position
 * is looked up first and passed in the query. On closing, the page's player is asked through
 * script for its position and duration, and both are written to the same RecentFile entry with the
 * current time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace BrimeFen
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class PlayMedia : Form
    {
        public string WindowTitle;
        public string SourceFile;
        public string FileFolder;
        public string FileType;
        public bool IsLive;
        public bool IsLiveArchive;
        public bool IsToraBank;
        /// <summary>
        /// Playback position, restored from the recent-files entry at load and read back from the
        /// player on close.
        /// </summary>
        public int Position;
        public int Duration;
        public DataRow FileInfo;
        public Bookmark m_Bookmark;

        public delegate void TermDelType();
        /// <summary>
        /// Assigned only in PlayMedia_Load, so it is null until the form has loaded; invoking it
        /// closes the form.
        /// </summary>
        public TermDelType TermDel;

        /// <summary>
        /// Recent-files entry for the current lecture; it is set only on the archive and ordinary
        /// paths and updated on close.
        /// </summary>
        private RecentFile rf;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser c_WebBrowser;

        public PlayMedia()
        {
            string appName = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
            // Runs before InitializeComponent, so the emulation value is written before the
            // WebBrowser is created.
            SetIE8KeyforWebBrowserControl(appName);
            InitializeComponent();
        }

        private void PlayMedia_Load(object sender, EventArgs e)
        {
            Text = WindowTitle;

            string url;
            // Flags are tested in order, so IsLiveArchive wins over IsLive and IsLive over
            // IsToraBank; every branch needs a non-empty FileType for Substring(0, 1).
            if (IsLiveArchive)
            {
                GetPositionFromRecentFiles(SourceFile);
                url = Globals.MediaURL + "?IsLiveArchive=True&FileName=" + SourceFile + "&Type=" + FileType.Substring(0, 1) + "&Folder=" + FileFolder +
                    "&Position=" + Position.ToString();
            }
            else if (IsLive)
            {
                url = Globals.MediaURL + "?IsLive=True&FileName=" + SourceFile + "&Type=" + FileType.Substring(0, 1);
            }
            else if (IsToraBank)
            {
                url = Globals.MediaURL + "?IsToraBank=True&FileName=" + SourceFile + "&Type=" + FileType.Substring(0, 1) + "&Folder=" + FileFolder;
            }
            else
            {
                GetPositionFromRecentFiles();

                string[] splitFile = SourceFile.Split('/');
                FileFolder = splitFile[splitFile.Length - 2];
                string fileName = splitFile[splitFile.Length - 1];
                string fileDomain = splitFile[2];
                if (fileDomain.ToUpper().StartsWith("MP4")) fileDomain = "www" + fileDomain.Substring(3);
                // Video when FileType starts with an upper-case V or equals MP4 in any case; for
                // example Video or mp4 give V, and Audio gives A.
                string mediaType = (FileType.Substring(0, 1) == "V") || (FileType.ToUpper() == "MP4") ? "V" : "A";
                url = Globals.MediaURL + "?Folder=" + FileFolder + "&FileName=" + HttpUtility.UrlPathEncode(fileName) + "&Type=" + mediaType + "&Position=" + Position.ToString();
                // HD and Marker are added only for video, and only when FileInfo holds a non-null
                // true value in that column.
                if (mediaType == "V" && FileInfo != null && !FileInfo.IsNull("HdVideo") && (bool) FileInfo["HdVideo"]) url += "&HD=True";
                if (mediaType == "V" && FileInfo != null && !FileInfo.IsNull("Marker") && (bool) FileInfo["Marker"]) url += "&Marker=True";
            }
            c_WebBrowser.Url = new Uri(url);

            TermDel = new TermDelType(TermFunc);
        }

        private void GetPositionFromRecentFiles()
        {
            // Without FileInfo the lookup key comes from m_Bookmark, which must then be set.
            if (FileInfo == null)
            {
                GetPositionFromRecentFiles(m_Bookmark.FileName);
                return;
            }
            GetPositionFromRecentFiles((string) FileInfo["FileName"]);
        }

        private void GetPositionFromRecentFiles(string FileName)
        {
            // An existing entry supplies the saved position; otherwise a new entry with position 0
            // is registered and Position keeps whatever the caller set.
            if (Globals.RecentFiles.ContainsKey(FileName))
            {
                rf = Globals.RecentFiles[FileName];
                Position = rf.Position;
                return;
            }

            rf = new RecentFile(FileInfo, 0);
            Globals.RecentFiles.Add(FileName, rf);
        }

        public void TermFunc()
        {
            Close();
        }

        private void PlayMedia_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                try
                {
                    // The script result is tried as a double first, so 125.7 becomes 125; if that
                    // cast fails, the script is called again and the result is cast as an int. A
                    // failure there skips the save and leaves the stored position unchanged.
                    double pos = (double)c_WebBrowser.Document.InvokeScript("getPlayerPosition");
                    Position = (int)pos;
                }
                catch
                {
                    Position = (int)c_WebBrowser.Document.InvokeScript("getPlayerPosition");
                }

                try
                {
                    double dur = (double)c_WebBrowser.Document.InvokeScript("getPlayerDuration");
                    Duration = (int)dur;
                }
                catch
                {
                    Duration = (int)c_WebBrowser.Document.InvokeScript("getPlayerDuration");
                }

                // On the live and Tora bank paths rf is null, so this throws and the outer catch
                // only writes the message to the console.
                SavePositionInRecentFiles();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void SavePositionInRecentFiles()
        {
            rf.Position = Position;
            rf.Duration = Duration;
            rf.LastAccessed = DateTime.Now;
        }

        private void SetIE8KeyforWebBrowserControl(string appName)
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                // Opens the per-user FEATURE_BROWSER_EMULATION key for writing; if the key does
                // not exist, nothing is created.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", true);

                if (key == null) return;
                string s = Convert.ToString(key.GetValue(appName));
                if (s == "11001")
                {
                    key.Close();
                    return;
                }

                // A value is written only when none exists for this exe; any other existing value
                // is left as it is.
                if ((String.IsNullOrEmpty(s)))
                    key.SetValue(appName, 11001, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (Exception) {
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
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
        /// Minimum and maximum size are equal, so the window cannot be resized; drops, browser
        /// shortcuts and script error dialogs are turned off in the embedded browser.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayMedia));
            this.c_WebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.c_WebBrowser.AllowNavigation = false;
            this.c_WebBrowser.AllowWebBrowserDrop = false;
            this.c_WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_WebBrowser.Location = new System.Drawing.Point(0, 0);
            this.c_WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.c_WebBrowser.Name = "c_WebBrowser";
            this.c_WebBrowser.ScriptErrorsSuppressed = true;
            this.c_WebBrowser.ScrollBarsEnabled = false;
            this.c_WebBrowser.Size = new System.Drawing.Size(709, 516);
            this.c_WebBrowser.TabIndex = 0;
            this.c_WebBrowser.WebBrowserShortcutsEnabled = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 516);
            this.Controls.Add(this.c_WebBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(725, 555);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(725, 555);
            this.Name = "PlayMedia";
            this.Text = "Play Media";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayMedia_FormClosing);
            this.Load += new System.EventHandler(this.PlayMedia_Load);
            this.ResumeLayout(false);
        }
    }
}
