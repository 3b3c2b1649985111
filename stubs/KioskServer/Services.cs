/*
 * STAND-IN for the organisation's three SOAP web services (AjaxServices, iPhoneServices and
 * ToraBankForKiosks), with the method names, namespace and types of the kiosk's client proxies.
 * Every answer is worked out from the call's arguments, today's date and the sample data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Services;
using static KioskServer.SampleData;

namespace KioskServer
{
    public class ListItem
    {
        public string Text;
        public string Value;
    }

    public class TopicInfo
    {
        public string TopicPath;
        public bool TopicIsEdge;
    }

    public class LiveShiurDetails
    {
        public string ShiurID;
        public string ShiurRavID;
        public string ShiurRavName;
        public string ShiurLabel;
        public string ShiurTime;
        public DateTime ShiurDateTime;
        public bool IsVideo;
        public int FileLength;
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class AjaxServices : WebService
    {
        static readonly HashSet<long> Sessions = new HashSet<long>();
        static long LastToken = DateTime.Now.Ticks;

        [WebMethod]
        public long HomeKioskStart()
        {
            lock (Sessions)
            {
                Sessions.Add(++LastToken);
                Console.WriteLine("session " + LastToken + " started");
                return LastToken;
            }
        }

        [WebMethod]
        public void HomeKioskEnd(long token)
        {
            lock (Sessions)
                Console.WriteLine("session " + token + (Sessions.Remove(token) ? " ended" : " was not open"));
        }

        [WebMethod]
        public string GetHomeKioskParameters()
        {
            return Str(Rows("Settings").First(), "Parameters");
        }

        [WebMethod]
        public DataSet FilterFiles(string filter, string languages)
        {
            return Lectures(languages, r => Matches(Str(r, "Title"), filter, false) || Matches(Str(r, "description"), filter, false) || Matches(Str(r, "description_heb"), filter, false));
        }

        [WebMethod]
        public DataSet GetParashaFiles(string humash, string parasha, string parashaDescHeb, string parashaDescEng, string languages)
        {
            return Lectures(languages, r => string.Equals(Str(r, "Parasha"), parasha, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The lectures of that tractate whose range of pages holds the daf ("005" is daf 5).
        /// </summary>
        [WebMethod]
        public DataSet GetDafFiles(string masechet, string daf, bool useCurrent, string languages)
        {
            int d = int.Parse(daf);
            return Lectures(languages, r => string.Equals(Str(r, "Masechet"), masechet, StringComparison.OrdinalIgnoreCase) && Int(r, "DafFrom") <= d && d <= Int(r, "DafTo"));
        }

        [WebMethod]
        public DataSet GetHhFiles(int shiurNumber, string languages)
        {
            return Lectures(languages, r => Str(r, "HhFrom") != "" && Int(r, "HhFrom") <= shiurNumber && shiurNumber <= Int(r, "HhTo"));
        }

        [WebMethod]
        public DataSet GetMoedFiles(string moed, string moedDescHeb, string moedDescEng, string languages)
        {
            return Lectures(languages, r => string.Equals(Str(r, "Moed"), moed, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The searches' answer: the lectures in those languages that the rule accepts.
        /// </summary>
        static DataSet Lectures(string languages, Func<DataRow, bool> match)
        {
            return FileSet(Rows("Files").Where(r => InLanguages(Str(r, "Path"), languages) && match(r)), false);
        }

        /// <summary>
        /// The folders one level below the folder with that TreeID ("0" is the root).
        /// </summary>
        [WebMethod]
        public DataSet GetFolderChildren(string parentID, bool videoOnly)
        {
            DataRow parent = FolderRows.FirstOrDefault(r => Str(r, "TreeID") == parentID);
            string prefix = parent == null ? "" : Str(parent, "Path") + "|";
            return FolderSet(FolderRows.Where(r =>
            {
                string path = Str(r, "Path");
                return path.StartsWith(prefix) && path.IndexOf('|', prefix.Length) < 0 && (!videoOnly || Str(r, "Video") == "1");
            }));
        }

        [WebMethod]
        public DataSet GetFolderRowFromPath(string path)
        {
            return FolderSet(FolderRows.Where(r => string.Equals(Str(r, "Path"), path, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The folders whose path fits the pattern, '%' standing for any text, sorted by path.
        /// </summary>
        [WebMethod]
        public DataSet GetFolderRowsFromPartialPath(string partialPath, int useLinks)
        {
            Regex pattern = new Regex("^" + Regex.Escape(partialPath).Replace("%", ".*") + "$", RegexOptions.IgnoreCase);
            return FolderSet(FolderRows.Where(r => pattern.IsMatch(Str(r, "Path"))).OrderBy(r => Str(r, "Path"), StringComparer.Ordinal));
        }

        [WebMethod]
        public string GetCurrentMoed()
        {
            return JewishCalendar.CurrentMoed(DateTime.Today, Rows("Holidays").Select(r => Tuple.Create(Str(r, "Moed"), Int(r, "Month"), Int(r, "Day"))));
        }

        [WebMethod]
        public int GetParashaNumber()
        {
            return JewishCalendar.ParashaNumber(DateTime.Today);
        }

        /// <summary>
        /// The rabbis whose Hebrew name, or in English also whose English name, fits the text;
        /// notExact is 0 for an exact match. A rabbi with several records is one item whose Value
        /// joins their IDs with commas.
        /// </summary>
        [WebMethod]
        public ListItem[] FilterRabbanimWithInit(string filter, int notExact, bool english)
        {
            return Rows("Rabbis").Where(r => Matches(Str(r, "Name"), filter, notExact == 0) || (english && Matches(Str(r, "NameEnglish"), filter, notExact == 0)))
                .GroupBy(r => Str(r, english ? "NameEnglish" : "Name"))
                .Select(g => new ListItem { Text = g.Key, Value = string.Join(",", g.Select(r => Str(r, "RavID"))) }).ToArray();
        }

        /// <summary>
        /// Topic groups (folder names whose description fits the text, Value = the folder's
        /// Prompt) and, when withFiles is 1, single lectures by title (Value empty), led by -ALL-.
        /// </summary>
        [WebMethod]
        public ListItem[] FilterTopicsWithInit(string filter, int notExact, int withFiles, bool english)
        {
            bool exact = notExact == 0;
            List<ListItem> items = FolderRows
                .Where(r => Matches(Str(r, "PromptDesc"), filter, exact) || Matches(Str(r, "PromptDescEnglish"), filter, exact))
                .GroupBy(r => Str(r, "Prompt"))
                .Select(g => new ListItem { Text = Str(g.First(), english ? "PromptDescEnglish" : "PromptDesc"), Value = g.Key }).ToList();
            if (withFiles == 1)
            {
                List<string> titles = Rows("Files").Select(r => Str(r, "Title")).Where(t => Matches(t, filter, exact)).Distinct().ToList();
                if (titles.Count > 0) items.Add(new ListItem { Text = "-ALL-", Value = "" });
                items.AddRange(titles.Select(t => new ListItem { Text = t, Value = "" }));
            }
            return items.ToArray();
        }

        /// <summary>
        /// The file folders that hold the rabbi's lectures in that language.
        /// </summary>
        [WebMethod]
        public TopicInfo[] GetTopicsForRavInLang(string ravID, string language)
        {
            return Rows("Files").Where(r => Str(r, "RavID") == ravID && InLanguages(Str(r, "Path"), language))
                .Select(r => Str(r, "Path")).Distinct().Select(p => new TopicInfo { TopicPath = p, TopicIsEdge = true }).ToArray();
        }

        /// <summary>
        /// The folders of that topic (their Prompt) in that language.
        /// </summary>
        [WebMethod]
        public TopicInfo[] GetTopicsForTopicInLang(string topic, string language, bool hebrew, bool withPaths)
        {
            return FolderRows.Where(r => Str(r, "Prompt") == topic && InLanguages(Str(r, "Path"), language))
                .Select(r => new TopicInfo { TopicPath = Str(r, "Path"), TopicIsEdge = Str(r, "TreeEdge") == "1" }).ToArray();
        }

        [WebMethod]
        public DataSet GetBooks()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Data.Tables["Books"].Copy());
            return ds;
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class iPhoneServices : WebService
    {
        static readonly string[] HebrewDays = { "ראשון", "שני", "שלישי", "רביעי", "חמישי", "שישי", "שבת" };

        [WebMethod]
        public DataSet GetFilesForPath(string path)
        {
            return FileSet(Rows("Files").Where(r => string.Equals(Str(r, "Path"), path, StringComparison.OrdinalIgnoreCase)), true);
        }

        [WebMethod]
        public string[] GetNewLiveAudioList(bool withLinks, bool english)
        {
            return LiveList(false, english);
        }

        [WebMethod]
        public string[] GetLiveVideoList(bool withLinks, bool english)
        {
            return LiveList(true, english);
        }

        /// <summary>
        /// "HH:MM - rabbi;publishName" for each lecture on the air, started MinutesAgo minutes ago.
        /// </summary>
        static string[] LiveList(bool video, bool english)
        {
            return Rows("Live").Where(r => Bool(r, "IsVideo") == video)
                .Select(r => DateTime.Now.AddMinutes(-Int(r, "MinutesAgo")).ToString("HH:mm") + " - " + Str(Rav(Str(r, "RavID")), english ? "NameEnglish" : "Name") + ";" + Str(r, "PubName"))
                .ToArray();
        }

        [WebMethod]
        public LiveShiurDetails[] GetNewLiveVideoArchiveDetailsList(bool english)
        {
            return Archive(true, english);
        }

        [WebMethod]
        public LiveShiurDetails[] GetNewLiveAudioArchiveDetailsList(bool english)
        {
            return Archive(false, english);
        }

        /// <summary>
        /// Last week's recorded live lectures, DaysAgo days before today at their Time. ShiurTime
        /// reads e.g. "Thursday 17/12/2026, at 20:30".
        /// </summary>
        static LiveShiurDetails[] Archive(bool video, bool english)
        {
            return Rows("Archive").Where(r => Bool(r, "IsVideo") == video).Select(r =>
            {
                DateTime when = DateTime.Today.AddDays(-Int(r, "DaysAgo")) + TimeSpan.Parse(Str(r, "Time"));
                string date = when.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + ", ";
                DataRow rav = Rav(Str(r, "RavID"));
                return new LiveShiurDetails
                {
                    ShiurID = "Live_" + Str(r, "RavID") + "_" + when.ToString("yyyyMMdd_HHmm") + (video ? ".mp4" : ".mp3"),
                    ShiurRavID = Str(r, "RavID"),
                    ShiurRavName = Str(rav, english ? "NameEnglish" : "Name"),
                    ShiurLabel = Str(r, "Label"),
                    ShiurTime = english ? when.DayOfWeek + " " + date + "at " + when.ToString("HH:mm") : "יום " + HebrewDays[(int)when.DayOfWeek] + " " + date + when.ToString("HH:mm"),
                    ShiurDateTime = when,
                    IsVideo = video,
                    FileLength = Int(r, "FileLength")
                };
            }).ToArray();
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ToraBankForKiosks : WebService
    {
        [WebMethod]
        public bool Login(string userID, string password)
        {
            return Rows("Users").Any(r => Str(r, "UserID") == userID && Str(r, "Password") == password);
        }

        [WebMethod]
        public string GetUserName(string userID)
        {
            return Str(Rows("Users").FirstOrDefault(r => Str(r, "UserID") == userID), "Name");
        }

        /// <summary>
        /// The user's files with their folder's name and descriptions; nothing without a login.
        /// </summary>
        [WebMethod]
        public DataSet GetUserFiles(string userID, string password)
        {
            DataSet ds = new DataSet();
            if (!Login(userID, password)) return ds;
            DataTable t = ds.Tables.Add("Files");
            foreach (string c in new[] { "UserID", "FileName", "Title", "FolderName", "FolderDescriptiopn", "FolderDescriptiopnEnglish" }) t.Columns.Add(c, typeof(string));
            t.Columns.Add("FolderID", typeof(int));
            t.Columns.Add("FileSize", typeof(long));
            t.Columns.Add("DateUploaded", typeof(DateTime));
            t.Columns.Add("IsVideo", typeof(bool));
            foreach (DataRow r in Rows("UserFiles").Where(r => Str(r, "UserID") == userID))
            {
                DataRow folder = Rows("UserFolders").First(f => Str(f, "FolderID") == Str(r, "FolderID"));
                t.Rows.Add(userID, Str(r, "FileName"), Str(r, "Title"), Str(folder, "FolderName"), Str(folder, "FolderDescriptiopn"), Str(folder, "FolderDescriptiopnEnglish"),
                    Int(r, "FolderID"), long.Parse(Str(r, "FileSize")), DateTime.Parse(Str(r, "DateUploaded"), CultureInfo.InvariantCulture), Bool(r, "IsVideo"));
            }
            return ds;
        }

        /// <summary>
        /// The user's folders directly under the folder parentFolderID (0 is the top).
        /// </summary>
        [WebMethod]
        public DataSet GetUserFolders(string userID, string password, int parentFolderID)
        {
            DataSet ds = new DataSet();
            if (!Login(userID, password)) return ds;
            DataTable t = ds.Tables.Add("Folders");
            t.Columns.Add("FolderName", typeof(string));
            t.Columns.Add("FolderID", typeof(int));
            foreach (DataRow r in Rows("UserFolders").Where(r => Str(r, "UserID") == userID && Int(r, "ParentID") == parentFolderID))
                t.Rows.Add(Str(r, "FolderName"), Int(r, "FolderID"));
            return ds;
        }
    }
}
