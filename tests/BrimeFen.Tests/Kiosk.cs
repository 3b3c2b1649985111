using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrimeFen;
using Xunit;

namespace BrimeFen.Tests
{
    /// <summary>
    /// Test helpers: a fresh data folder for the kiosk, the download manager stand-in, and access
    /// to a form's controls and handlers.
    /// </summary>
    static class Kiosk
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        public static readonly string Catalogue = Path.Combine(Repo, "stubs/KioskServer/site/iphone/foldertree.xml");
        public static readonly string ManagerLog = Path.Combine(Repo, "stubs/DownloadManager/bin/ProgramFiles/Kol Pelvidex/Kol Pelvidex Download Manager/requests.log");

        /// <summary>
        /// Mono's settings provider reads the entry program's config (the test runner's), so the
        /// program's own settings (app.config, copied beside the tests) are applied here.
        /// </summary>
        static Kiosk()
        {
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/BrimeFen.Properties.Settings");
            foreach (SettingElement setting in section.Settings)
                BrimeFen.Properties.Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
        }

        /// <summary>
        /// Points the kiosk at an empty data folder holding the sample catalogue, with no saved
        /// state, Hebrew off and the catalogue loaded. The download manager stand-in is found by the
        /// kiosk's own CartPath, under the ProgramFiles that test.sh sets as start.sh does.
        /// </summary>
        public static void Reset()
        {
            Interlocked.Increment(ref Generation);
            WaitForToasts();
            Globals.BaseFolder = Path.Combine(Path.GetTempPath(), "kiosk-tests-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(Globals.BaseFolder);
            File.Copy(Catalogue, Globals.BaseFolder + "FolderTree.xml");
            Globals.UseHebrew = false;
            Globals.ToraBankUserID = Globals.ToraBankPassword = null;
            Globals.Bookmarks.Clear();
            Globals.RecentFiles.Clear();
            Globals.StoredSearches.Clear();
            Globals.PlayThreads.Clear();
            Globals.DA = new DataAccess();
        }

        /// <summary>
        /// Waits until the notices (Toast, each on a thread of its own) have closed: Mono's
        /// Windows Forms is not safe with several busy UI threads.
        /// </summary>
        public static void WaitForToasts()
        {
            for (int quiet = 0, i = 0; quiet < 3 && i < 100; i++)
            {
                quiet = Application.OpenForms.Cast<Form>().ToList().OfType<Toast>().Any() ? 0 : quiet + 1;
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Click(Form f, string handler, object args = null)
        {
            Call(f, handler, null, args ?? EventArgs.Empty);
        }

        /// <summary>
        /// Counts the tests; a waiting WhenOpen gives up once its test is over.
        /// </summary>
        static int Generation;

        /// <summary>
        /// Waits on another thread for a visible form of type T (such as a modal dialog that the
        /// code under test opens) and runs the action on that form's thread.
        /// </summary>
        public static Thread WhenOpen<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            int generation = Generation;
            Thread t = new Thread(() =>
            {
                for (int i = 0; i < 300 && generation == Generation; i++)
                {
                    T form = Application.OpenForms.Cast<Form>().ToList().OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (match == null || match(f)));
                    if (form != null)
                    {
                        Thread.Sleep(200);
                        try { form.Invoke(action, form); } catch (Exception ex) { Console.WriteLine(ex); }
                        return;
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            t.Start();
            return t;
        }

        /// <summary>
        /// Answers the next message box with the given button.
        /// </summary>
        public static Thread Answer(DialogResult result)
        {
            return WhenOpen<Form>(f => f.DialogResult = result, f => f.GetType().Name == "MessageBoxForm");
        }

        public static string[] ManagerRequests()
        {
            return File.Exists(ManagerLog) ? File.ReadAllLines(ManagerLog) : new string[0];
        }

        public static DataGridViewCellEventArgs Cell(int column, int row)
        {
            return new DataGridViewCellEventArgs(column, row);
        }
    }
}
