/*
 * Holds the program-wide settings and the small data types that the player's forms pass between
 * them. Globals is a static holder whose static constructor runs on first use. It reads
 * preferences from the current user's registry, falls back first to a Wow6432Node copy and then to
 * built-in defaults, and fixes the data and download-manager folders. The display properties of
 * Bookmark and of the holiday, portion, book, tractate and order types read Globals.UseHebrew on
 * every access, so changing that flag changes their text at once. Bookmarks built from data rows
 * take their saved position from Globals.RecentFiles, and the Talmud tables need Sdarim to be
 * filled before Masechtot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BrimeFen
	{
	/// <summary>
	/// Static state shared by every form and playback thread; field initializers run in textual
	/// order before the static constructor below.
	/// </summary>
	static class Globals
		{
		/// <summary>
		/// Starts true only when the current thread culture is he-IL; the static constructor then
		/// replaces it with the registry value and uses this culture result only as the default, so
		/// a stored entry always wins over the culture.
		/// </summary>
		public static bool UseHebrew = (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "he-IL");
		public static bool InitDB = false;
		public static bool DoWork = true;
		public static double KioskVersion = 3.1;
		public static double ServerKioskVersion = 3.1;
		/// <summary>
		/// These four flags start false, and the URL properties of Bookmark in this file do not
		/// read them; those build addresses from ServerMp3Folder and ServerMp4Folder alone.
		/// </summary>
		public static bool UseCloudForCartAudioDownload = false;
		public static bool UseCloudForCartVideoDownload = false;
		public static bool UseCloudForAudioStreaming = false;
		public static bool UseCloudForVideoStreaming = false;
		public static string WelririoCloudMediaMp3Root = "http://audio-cdn.example";
		public static string WelririoCloudMediaMp4Root = "http://video-cdn.example";
		/// <summary>
		/// Filled by the static constructor from the registry; null when the entry is absent or the
		/// registry cannot be read.
		/// </summary>
		public static string ToraBankUserID;
		public static string ToraBankPassword;

		public static DataSet BooksDataSet = null;
		/// <summary>
		/// Home player keys: reads try BaseRegKey first and the Wow6432Node copy second, while
		/// SetRegistryValue writes to BaseRegKey only, so a value written by this program is the
		/// one later reads find.
		/// </summary>
		private static string BaseRegKey = @"HKEY_CURRENT_USER\SOFTWARE\Kol Pelvidex\Kol Pelvidex New Home Kiosk";
		private static string Base64RegKey = @"HKEY_CURRENT_USER\SOFTWARE\Wow6432Node\Kol Pelvidex\Kol Pelvidex New Home Kiosk";

		/// <summary>
		/// Download manager keys, read only for its InstallDir entry.
		/// </summary>
		private static string BaseRegKeyCart = @"HKEY_CURRENT_USER\SOFTWARE\Kol Pelvidex\Kol Pelvidex Download Manager";
		private static string Base64RegKeyCart = @"HKEY_CURRENT_USER\SOFTWARE\Wow6432Node\Kol Pelvidex\Kol Pelvidex Download Manager";
		/// <summary>
		/// After the static constructor these folder strings always end with a backslash, so
		/// callers can append file names directly.
		/// </summary>
		public static string BaseFolder;
		public static string BaseCartFolder;
		public static string CartPath;

		/// <summary>
		/// Has no value here; code that uses it must wait until it is assigned.
		/// </summary>
		public static DataAccess DA = null;

		public static string ServerName = "http://www.lectures-portal.example";
		public static string ServerMp3Folder = "http://www.audio-library.example/mp3/";
		public static string ServerMp4Folder = "http://mp4.lectures-portal.example/";
		public static string AddCartURL = "khlp://www.lectures-portal.example/new/cart/ADDTONEWCART.ASPX";
		public static string MediaURL = "http://www.audio-library.example/New/Media/KioskMP_New.aspx";
		public static long ServerToken = 0;

		/// <summary>
		/// Keyed by media file name; InitBookmark looks entries up by Bookmark.FileName to restore
		/// the last playback position.
		/// </summary>
		public static Dictionary<string, RecentFile> RecentFiles = new Dictionary<string, RecentFile>();
		/// <summary>
		/// One entry per playback window, pairing the thread that runs it with its PlayMedia form.
		/// </summary>
		public static List<PlayFormInfo> PlayThreads = new List<PlayFormInfo>();

		public static Dictionary<string, Bookmark> Bookmarks = new Dictionary<string, Bookmark>();
		public static Dictionary<string, MoedInfo> Moadim = new Dictionary<string, MoedInfo>();

		/// <summary>
		/// On 64-bit Windows the ProgramFiles(x86) variable exists and names the 32-bit program
		/// folder; on 32-bit Windows it is absent, so the plain ProgramFiles variable is used. The
		/// result has no trailing backslash, which is why the static constructor adds one after
		/// combining it.
		/// </summary>
		public static string ProgramFilesFolder
			{
			get
				{
				string programFilesKey = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                if(programFilesKey == null)
                    programFilesKey = Environment.GetEnvironmentVariable("ProgramFiles");
                return programFilesKey;
				}
			}

		public static Dictionary<string, StoredSearch> StoredSearches = new Dictionary<string, StoredSearch>();

		public static FolderBrowser CurrentFolderBrowser = null;

		/// <summary>
		/// Runs once, on the first access to any Globals member, after all field initializers, so
		/// the registry key strings and the culture-based UseHebrew are already set when it reads
		/// them.
		/// </summary>
		static Globals()
			{
			// Data lives under the all-users application data folder, not under the install
			// folder.
			BaseFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Kol Pelvidex\Kol Pelvidex New Home Kiosk";

			if (!BaseFolder.EndsWith(@"\")) BaseFolder += @"\";

			// Uses the download manager's InstallDir entry, found under either of its two keys;
			// without one it assumes the default folder under Program Files.
			BaseCartFolder = GetRegistryEntry("InstallDir", ProgramFilesFolder + @"\Kol Pelvidex\Kol Pelvidex Download Manager", BaseRegKeyCart, Base64RegKeyCart);
			if (!BaseCartFolder.EndsWith(@"\")) BaseCartFolder += @"\";
			// Full path of the download manager executable, built from the folder that now ends
			// with a backslash.
			CartPath = BaseCartFolder + "WELRIRIO Download Manager.exe";

			// bool.ToString gives "True", so the culture default survives unchanged when no entry
			// exists; any stored text other than a case-insensitive "true", such as "yes" or "1",
			// turns Hebrew off.
			UseHebrew = (GetRegistryEntry("UseHebrew", UseHebrew.ToString()).ToUpper() == "TRUE");
			// Null default, so both credentials stay null until they are saved to the registry.
			ToraBankUserID = GetRegistryEntry("ToraBankUserId", null);
			ToraBankPassword = GetRegistryEntry("ToraBankPassword", null);
			}

		/// <summary>
		/// Shortcut that searches the home player keys.
		/// </summary>
		private static string GetRegistryEntry(string EntryName, string DefaultValue)
			{
			return GetRegistryEntry(EntryName, DefaultValue, BaseRegKey, Base64RegKey);
			}

		/// <summary>
		/// Returns the first value found, searching BaseKey then Base64Key and finally using
		/// DefaultValue. For example, with no entry under BaseKey and "C:\X" under Base64Key the
		/// result is "C:\X"; with neither it is DefaultValue, which may be null.
		/// </summary>
		private static string GetRegistryEntry(string EntryName, string DefaultValue, string BaseKey, string Base64Key)
			{
			try
				{
				// Registry.GetValue returns null when the key itself does not exist and returns
				// the "Missing" default when the key exists but the value name does not, so both
				// results are checked below.
				string Entry = (string)Registry.GetValue(BaseKey, EntryName, "Missing");

				if ((Entry == null) || (Entry=="Missing"))  // nothing in normal, see if in Base64
					Entry = (string)Registry.GetValue(Base64Key, EntryName, "Missing");

				if ((Entry == null) || (Entry == "Missing")) // Not there either, use default value
					Entry = DefaultValue;
				return Entry;
				}
			catch
				{
				// Also reached when the stored value is not a string, because the cast above
				// throws InvalidCastException and the caller then gets DefaultValue.
				return DefaultValue;    // in case app cannot access registry
				}
			}

		/// <summary>
		/// Stores a setting as a string value under BaseRegKey, the key that GetRegistryEntry reads
		/// first.
		/// </summary>
		public static void SetRegistryValue(string EntryName, string Value)
			{
			try
				{
				// Registry.SetValue creates the key if it does not exist; any failure is caught
				// and ignored, so callers get no sign that the value was not saved.
				Registry.SetValue(BaseRegKey, EntryName, Value, RegistryValueKind.String);
				}
			catch
				{
				}
			}

		/// <summary>
		/// The search now applied, or null when none has been chosen.
		/// </summary>
		public static StoredSearch CurrentSearch = null;
		}

    /// <summary>
    /// Saved playback state for one media file, stored in Globals.RecentFiles under its file name.
    /// </summary>
    [Serializable]
    class RecentFile
        {
        public int Position = 0;
        /// <summary>
        /// Both constructors leave Duration at -1, and InitBookmark copies that -1 into a bookmark
        /// unless the entry has been updated after it was built.
        /// </summary>
        public int Duration = -1;
        /// <summary>
        /// Both constructors reset this to the current time, so it records when the entry was
        /// created.
        /// </summary>
        public DateTime LastAccessed = DateTime.Now;

        public RecentFile(DataRow r, int p)
            {
            Position = p;
            LastAccessed = DateTime.Now;
            Duration = -1;
			}

        public RecentFile(int p)
            {
            Position = p;
            LastAccessed = DateTime.Now;
            Duration = -1;
			}
		}

    /// <summary>
    /// Lets code reach the form running on another thread through the thread that owns it.
    /// </summary>
    class PlayFormInfo
        {
        public Thread PlayThread = null;
        public PlayMedia PlayForm = null;

        public PlayFormInfo(Thread t, PlayMedia f)
            {
            PlayThread = t;
            PlayForm = f;
            }
        }

    /// <summary>
    /// A saved place in the library, either a folder or a single file; bookmarkType tells which of
    /// the two groups of fields is filled.
    /// </summary>
    [Serializable()]  //  only classes that are markes as serializable can see their instances saved in the registry
    public class Bookmark
        {
        public string FileName = null;
        public string Title;
        public string RavID = null;
        public string RavNameHebrew = null;
        public string RavNameEnglish = null;
        public string FolderPath = null;
        public string PathDescHebrew = null;
        public string PathDescEnglish = null;
        public int Duration = 0;
        public int Position = 0;
        public DateTime DateCreated;
        public DateTime LastAccessed;
        public bool HasVideo = false;
        /// <summary>
        /// The row-based and full file constructors set this to File; only the folder constructor
        /// keeps Folder.
        /// </summary>
        public BookmarkType bookmarkType = BookmarkType.Folder;
        public string FolderDescHebrew = null;
        public string FolderDescEnglish = null;
        public bool TreeEdge = true;
        public string FolderID = null;
        public bool DeleteFlag = false;
        public int Order = 0;
        public decimal FileSize = 0;

        /// <summary>
        /// Folder bookmark: DateCreated and LastAccessed are not set and stay DateTime.MinValue,
        /// and the file fields keep their null or zero defaults.
        /// </summary>
        public Bookmark(string fdh, string fde, string id, string p, string pdh, string pde, bool te)
            {
            FolderDescHebrew = fdh;
            FolderDescEnglish = fde;
            FolderID = id;
            FolderPath = p;
            PathDescHebrew = pdh;
            PathDescEnglish = pde;
            TreeEdge = te;
            bookmarkType = BookmarkType.Folder;
            DeleteFlag = false;
            }

        /// <summary>
        /// File bookmark with every field given by the caller; unlike the row constructors, it does
        /// not consult Globals.RecentFiles, so Position is exactly p.
        /// </summary>
        public Bookmark(string fn, string t, string rid, string rnh, string rne, string fp, string pdh, string pde, int d, int p, bool hv, int o, decimal fs)
            {
            DateCreated = LastAccessed = DateTime.Now;
            FileName = fn;
            Title = t;
            RavID = rid;
            RavNameHebrew = rnh;
            RavNameEnglish = rne;
            FolderPath = fp;
            PathDescHebrew = pdh;
            PathDescEnglish = pde;
            Duration = d;
            Position = p;
            HasVideo = hv;
            bookmarkType = BookmarkType.File;
            Order = o;
            FileSize = fs;
            DeleteFlag = false;
            }

        /// <summary>
        /// Same as the four-argument constructor with FileRecordType.FilePaths.
        /// </summary>
        public Bookmark(DataRow row, string pdh, string pde) // FilePaths
            {
            InitBookmark(row, pdh, pde, FileRecordType.FilePaths);
            }

        public Bookmark(DataRow row, string pdh, string pde, FileRecordType frt)    // Can be FilePaths Or LastMediaFiles
            {
            InitBookmark(row, pdh, pde, frt);
            }

        /// <summary>
        /// Fills a file bookmark from a data row, then lets a matching recent-file entry replace
        /// the starting position.
        /// </summary>
        private void InitBookmark(DataRow row, string pdh, string pde, FileRecordType frt)
            {
            DateCreated = LastAccessed = DateTime.Now;
            FileName = (string)row["FileName"];
            Title = (string)row["Title"];
            RavID = (string)row["RavID"];
            // The two record types name the teacher columns differently: FilePaths rows use Name
            // and Name_English, and every other FileRecordType uses RavNameHeb and RavNameEng. A
            // null name becomes an empty string.
            if (frt == FileRecordType.FilePaths)
                {
                RavNameHebrew = row.IsNull("Name") ? "" : (string)row["Name"];
                RavNameEnglish = row.IsNull("Name_English") ? "" : (string)row["Name_English"];
                }
            else
                {
                RavNameHebrew = row.IsNull("RavNameHeb") ? "" : (string)row["RavNameHeb"];
                RavNameEnglish = row.IsNull("RavNameEng") ? "" : (string)row["RavNameEng"];
                }
            // Unlike the name columns, these casts have no null check, so a DBNull or differently
            // typed value in Path, FileLength, Video, Order or FileSize throws
            // InvalidCastException and no bookmark is built.
            FolderPath = (string)row["Path"];
            PathDescHebrew = pdh;
            PathDescEnglish = pde;
            Duration = (int)row["FileLength"];
            Position = 0;
            HasVideo = (bool)row["Video"];
            Order = (int)row["Order"];
            FileSize = (decimal)row["FileSize"];
            DeleteFlag = false;

            // For example, a row with FileLength 1800 whose file has a recent entry with Position
            // 300 gives Position 300 and the entry's Duration in place of 1800.
            if (Globals.RecentFiles.ContainsKey(FileName))
                {
                RecentFile recent = Globals.RecentFiles[this.FileName];
                Position = recent.Position;
                Duration = recent.Duration;
                }
            bookmarkType = BookmarkType.File;

            }

        /// <summary>
        /// Built from the server folder, the teacher id and the file name, so RavID "r1" and
        /// FileName "a.mp3" give ServerMp3Folder + "r1/a.mp3".
        /// </summary>
        public string FileURlAudio
            {
            get
                {
                return (Globals.ServerMp3Folder + RavID + "/" + FileName);
                }
            }
        public string FileURlVideo
            {
            get
                {
                return (Globals.ServerMp4Folder + RavID + "/" + FileName);
                }
            }
        public string FilePlayURl
            {
            get
                {
                // Uses the MP4 folder when HasVideo is true and the MP3 folder otherwise, with the
                // same RavID/FileName tail as the two properties above.
                return (HasVideo ? Globals.ServerMp4Folder : Globals.ServerMp3Folder) + RavID + "/" + FileName;
                }
            }

        /// <summary>
        /// No fallback: a folder bookmark, which never sets PathDesc fields from a row, returns
        /// whatever strings its constructor received, possibly null.
        /// </summary>
        public string PathDesc
            {
            get
                {
                if (!Globals.UseHebrew)
                    return PathDescEnglish;
                else
                    return PathDescHebrew;
                }
            }
        /// <summary>
        /// Prefers the name in the current language, then the other language, then the id. For
        /// example, with Hebrew off, an empty English name and a Hebrew name present, the Hebrew
        /// name is returned.
        /// </summary>
        public string RavName
            {
            get
                {
                if (Globals.UseHebrew)
                    {
                    if (!string.IsNullOrEmpty(RavNameHebrew)) return RavNameHebrew;
                    if (!string.IsNullOrEmpty(RavNameEnglish)) return RavNameEnglish;
                    return RavID;
                    }
                else
                    {
                    if (!string.IsNullOrEmpty(RavNameEnglish)) return RavNameEnglish;
                    if (!string.IsNullOrEmpty(RavNameHebrew)) return RavNameHebrew;
                    return RavID;
                    }
                }
            }

        /// <summary>
        /// Same fallback order as RavName, but ends with FolderPath; for a file bookmark both
        /// descriptions are null, so this returns its FolderPath.
        /// </summary>
        public string FolderDesc
            {
            get
                {
                if (Globals.UseHebrew)
                    {
                    if (!string.IsNullOrEmpty(FolderDescHebrew)) return FolderDescHebrew;
                    if (!string.IsNullOrEmpty(FolderDescEnglish)) return FolderDescEnglish;
                    return FolderPath;
                    }
                else
                    {
                    if (!string.IsNullOrEmpty(FolderDescEnglish)) return FolderDescEnglish;
                    if (!string.IsNullOrEmpty(FolderDescHebrew)) return FolderDescHebrew;
                    return FolderPath;
                    }
                }
            }
        }

    /// <summary>
    /// A holiday entry kept in Globals.Moadim; Order holds the sort position given by the caller.
    /// </summary>
    [Serializable]
    public class MoedInfo
        {
        public string MoedName;
        public string MoedDescHebrew;
        public string MoedDescEnglish;
        public int Order;

        public string MoedDesc
            {
            get
                {
                if (!Globals.UseHebrew)
                    return MoedDescEnglish;
                else
                    return MoedDescHebrew;
                }
            }

        /// <summary>
        /// Windows Forms list controls show ToString when no display member is set, so holiday
        /// lists follow the current language.
        /// </summary>
        public override string ToString()
            {
            return MoedDesc;
            }

        /// <summary>
        /// Looks up both descriptions with Utils.GetPromptDesc using the holiday key m, passing
        /// true for the Hebrew text and false for the English text.
        /// </summary>
        public MoedInfo(string m, int o)
            {
            MoedName = m;
            MoedDescHebrew = Utils.GetPromptDesc(m, true);
            MoedDescEnglish = Utils.GetPromptDesc(m, false);
            Order = o;
            }

        public MoedInfo(string mn, string mdh, string mde, int o)
            {
            MoedName = mn;
            MoedDescHebrew = mdh;
            MoedDescEnglish = mde;
            Order = o;
            }
        }

    /// <summary>
    /// One weekly portion, linked to its book through Humash, which matches a HumashInfo.Humash
    /// value.
    /// </summary>
    public class ParashaInfo
        {
        public int ParashaNumber;
        public string Humash;
        public string ParashaName;
        public string ParashaDescHeb;
        public string ParashaDescEng;

        public ParashaInfo(int n, string h, string pn, string pdh, string pde)
            {
            ParashaNumber = n;
            Humash = h;
            ParashaName = pn;
            ParashaDescHeb = pdh;
            ParashaDescEng = pde;
            }
        public string ParashaDesc
            {
            get
                {
                if (!Globals.UseHebrew)
                    return ParashaDescEng;
                else
                    return ParashaDescHeb;
                }
            }
        /// <summary>
        /// Lets list controls show the portion in the current language.
        /// </summary>
        public override string ToString()
            {
            return ParashaDesc;
            }
        }

    /// <summary>
    /// One of the five books, with a display name that follows Globals.UseHebrew.
    /// </summary>
    public class HumashInfo
        {
        public string Humash;
        public string HumashNameHeb;
        public string HumashNameEng;

        public HumashInfo(string h, string hnh, string hne)
            {
            Humash = h;
            HumashNameHeb = hnh;
            HumashNameEng = hne;
            }
        public string HumashName
            {
            get
                {
                if (!Globals.UseHebrew)
                    return HumashNameEng;
                else
                    return HumashNameHeb;
                }
            }
        public override string ToString()
            {
            return HumashName;
            }

        }

    /// <summary>
    /// Fixed tables of books and portions; they are instance fields, so each new ParashotInfo
    /// builds its own copies.
    /// </summary>
    public class ParashotInfo
        {
        public HumashInfo[] AllHumashim = new HumashInfo[5] {
            new HumashInfo("Bereshit", @"בראשית", "Bereshis"),
            new HumashInfo("Shmot", @"שמות", "Shemos"),
            new HumashInfo("Vayikra", @"ויקרא", "Va'yikra"),
            new HumashInfo("Bamidbar", @"במדבר", "Bamidbar"),
            new HumashInfo("Dvarim", @"דברים", "Dvarim")
            };

        /// <summary>
        /// Listed in order with ParashaNumber running from 1 to 54, so a portion's array index is
        /// always ParashaNumber - 1.
        /// </summary>
        public ParashaInfo[] AllParashaInfo = new ParashaInfo[54]
            {
            new ParashaInfo(1, "Bereshit", "PBereshit", @"פרשת בראשית", "Parshat Bereshit"),
            new ParashaInfo(2, "Bereshit", "Noach", @"נח", "No'ach"),
            new ParashaInfo(3, "Bereshit", "Lech-Lecha", @"לך לך", "Lech Lecha"),
            new ParashaInfo(4, "Bereshit", "Vayera", @"וירא", "Va'yeiro"),
            new ParashaInfo(5, "Bereshit", "Hayey-Sara", @"חיי שרה", "Chayei Sara"),
            new ParashaInfo(6, "Bereshit", "Toldot", @"תולדות", "Toldos"),
            new ParashaInfo(7, "Bereshit", "Vayeze", @"ויצא", "Va'yetzei"),
            new ParashaInfo(8, "Bereshit", "Vayishlach", @"וישלח", "Va'yishlach"),
            new ParashaInfo(9, "Bereshit", "Vayeshev", @"וישב", "Va'yaishev"),
            new ParashaInfo(10, "Bereshit", "Miketz", @"מקץ", "Mikeitz"),
            new ParashaInfo(11, "Bereshit", "Vayigash", @"ויגש", "Va'yigash"),
            new ParashaInfo(12, "Bereshit", "Vayechi", @"ויחי", "Va'yechi"),
            new ParashaInfo(13, "Shmot", "Shmot", @"שמות", "Shemos"),
            new ParashaInfo(14, "Shmot", "Vaera", @"וארא", "Va'eira"),
            new ParashaInfo(15, "Shmot", "Bo", @"בא", "Bo"),
            new ParashaInfo(16, "Shmot", "Beshalach", @"בשלח", "Beshalach"),
            new ParashaInfo(17, "Shmot", "Yitro", @"יתרו", "Yisro"),
            new ParashaInfo(18, "Shmot", "Mishpatim", @"משפטים", "Mishpatim"),
            new ParashaInfo(19, "Shmot", "Truma", @"תרומה", "Terumah"),
            new ParashaInfo(20, "Shmot", "Tezave", @"תצוה", "Tetzaveh"),
            new ParashaInfo(21, "Shmot", "Ki-Tisa", @"כי תשא", "Ki Tisa"),
            new ParashaInfo(22, "Shmot", "Vayakhel", @"ויקהל", "Vayakhel"),
            new ParashaInfo(23, "Shmot", "Pekudey", @"פקודי", "Pekudei"),
            new ParashaInfo(24, "Vayikra", "Vayikra", @"ויקרא", "Va'yikra"),
            new ParashaInfo(25, "Vayikra", "Zav", @"צו", "Tzav"),
            new ParashaInfo(26, "Vayikra", "Shmini", @"שמיני", "Shemini"),
            new ParashaInfo(27, "Vayikra", "Tazria", @"תזריע", "Tazri'a"),
            new ParashaInfo(28, "Vayikra", "Mezora", @"מצורע", "Metzora"),
            new ParashaInfo(29, "Vayikra", "Acharey-Mot", @"אחרי מות", "Achrei Mose"),
            new ParashaInfo(30, "Vayikra", "Kdoshim", @"קדושים", "Kedoshim"),
            new ParashaInfo(31, "Vayikra", "Emor", @"אמור", "Emor"),
            new ParashaInfo(32, "Vayikra", "Behar", @"בהר", "Behar"),
            new ParashaInfo(33, "Vayikra", "Bechukotay", @"בחוקותי", "Bechukosai"),
            new ParashaInfo(34, "Bamidbar", "Bamidbar", @"במדבר", "Bamidbar"),
            new ParashaInfo(35, "Bamidbar", "Naso", @"נשא", "Noso"),
            new ParashaInfo(36, "Bamidbar", "Behaalotcha", @"בהעלתך", "Beha'aloscha"),
            new ParashaInfo(37, "Bamidbar", "Shlach", @"שלח", "Shelach"),
            new ParashaInfo(38, "Bamidbar", "Korach", @"קרח", "Korach"),
            new ParashaInfo(39, "Bamidbar", "Chukat", @"חוקת", "Chukas"),
            new ParashaInfo(40, "Bamidbar", "Balak", @"בלק", "Balak"),
            new ParashaInfo(41, "Bamidbar", "Pinchas", @"פנחס", "Pinchas"),
            new ParashaInfo(42, "Bamidbar", "Matot", @"מטות", "Matos"),
            new ParashaInfo(43, "Bamidbar", "Masaey", @"מסעי", "Mas'ei"),
            new ParashaInfo(44, "Dvarim", "Dvarim", @"דברים", "Devarim"),
            new ParashaInfo(45, "Dvarim", "Vaetchanan", @"ואתחנן", "Va'eschanan"),
            new ParashaInfo(46, "Dvarim", "Ekev", @"עקב", "Eikev"),
            new ParashaInfo(47, "Dvarim", "Ree", @"ראה", "Re'eh"),
            new ParashaInfo(48, "Dvarim", "Shoftim", @"שופטים", "Shoftim"),
            new ParashaInfo(49, "Dvarim", "Ki-Teze", @"כי תצא", "Ki Tetze"),
            new ParashaInfo(50, "Dvarim", "Ki-Tavo", @"כי תבוא", "Ki Tavo"),
            new ParashaInfo(51, "Dvarim", "Nizavim", @"נצבים", "Nitzavim"),
            new ParashaInfo(52, "Dvarim", "Veyelech", @"וילך", "Va'yeilech"),
            new ParashaInfo(53, "Dvarim", "Haazinu", @"האזינו", "Ha’azinu"),
            new ParashaInfo(54, "Dvarim", "Vezot-Habracha", @"וזאת הברכה", "Vezos HaBerachah")
            };
        }

    /// <summary>
    /// One page of the daily Talmud cycle, holding its number, its tractate and its order.
    /// </summary>
    public class DafYomiInfo
        {
        public int DafNo;
        public string Daf;
        public string DafHeb;
        public SederInfo Seder;
        public MasechetInfo Masechet;

        public DafYomiInfo(int dn, SederInfo s, MasechetInfo m)
            {
            DafNo = dn;
            // Zero-padded to three digits: 7 becomes "007" and 156 stays "156".
            Daf = dn.ToString().PadLeft(3, '0');
            Seder = s;
            Masechet = m;
            DafHeb = Utils.GetHebrewNumber(dn);
            }

        /// <summary>
        /// Always returns the Hebrew page number, whatever Globals.UseHebrew holds.
        /// </summary>
        public override string ToString()
            {
            return DafHeb;
            }
        }

    /// <summary>
    /// One tractate: its position in DafYomiCalculator.Masechtot, its order, its key name and its
    /// page count as given to the constructor.
    /// </summary>
    public class MasechetInfo
        {
        public int Index;
        public SederInfo Seder;
        public string Masechet;
        public int DafNo;
        private string MasechetDescHebrew;
        private string MasechetDescEnglish;

        public string MasechetDesc
            {
            get
                {
                if (!Globals.UseHebrew)
                    return MasechetDescEnglish;
                else
                    return MasechetDescHebrew;
                }
            }

        public MasechetInfo(int i, string sederName, string masechet, int dafNo)
            {
            Index = i;
            Masechet = masechet;
            DafNo = dafNo;
            // Matches the order name without regard to case; if no name in Sdarim matches, Seder
            // stays null. Sdarim must already be filled when this runs.
            foreach (SederInfo s in DafYomiCalculator.Sdarim)
                {
                if (s.SederName.ToUpper() == sederName.ToUpper())
                    {
                    Seder = s;
                    break;
                    }
                }

            // Descriptions come from Utils.GetPromptDesc using the tractate key exactly as passed,
            // so "Ktubot" keeps its capital letter in the lookup.
            MasechetDescEnglish = Utils.GetPromptDesc(Masechet, false);
            MasechetDescHebrew = Utils.GetPromptDesc(Masechet, true);
            }

        public override string ToString()
            {
            return MasechetDesc;
            }
        }

    /// <summary>
    /// One of the six orders; MasechetInfo finds its instance by SederName.
    /// </summary>
    public class SederInfo
        {
        public string SederName;
        public string SederDescHebrew;
        public string SederDescEnglish;

        public SederInfo(string sn, string sdh, string sde)
            {
            SederName = sn;
            SederDescHebrew = sdh;
            SederDescEnglish = sde;
            }

        public string SederDesc
            {
            get
                {
                if (!Globals.UseHebrew)
                    return SederDescEnglish;
                else
                    return SederDescHebrew;
                }
            }

        public override string ToString()
            {
            return SederDesc;
            }
        }

    public class DafYomiCalculator
        {
        /// <summary>
        /// Must stay declared above Masechtot: static fields are set in textual order, and every
        /// MasechetInfo constructor walks this array, so if it came later the loop would meet null
        /// and throw NullReferenceException.
        /// </summary>
        public static SederInfo[] Sdarim = new SederInfo[6]
            {
            new SederInfo("Zrayim", @"זרעים", "Zera'im"), 
            new SederInfo("Moed", @"מועד", "Mo'ed"), 
            new SederInfo("Nashim", @"נשים", "Nashim"), 
            new SederInfo("Nezikin", @"נזיקין", "Nezikin"),  
            new SederInfo("Kodshim", @"קודשים", "Kodshim"), 
            new SederInfo("Taharot", @"טהרות", "Taharos")
            };

        /// <summary>
        /// Each Index equals the entry's position in this array, and the entries are grouped by
        /// order in the same sequence as Sdarim.
        /// </summary>
        public static MasechetInfo[] Masechtot = new MasechetInfo[37]
		{
        // Zrayim
        new MasechetInfo(0, "Zrayim", "brachot", 63),
        // Moed
        new MasechetInfo(1, "Moed", "shabat", 156),
        new MasechetInfo(2, "Moed", "eyruvin", 104),
        new MasechetInfo(3, "Moed", "psachim", 120),
        new MasechetInfo(4, "Moed", "shakalim", 21),
        new MasechetInfo(5, "Moed", "yuma", 87),
        new MasechetInfo(6, "Moed", "suka", 55),
        new MasechetInfo(7, "Moed", "beyza", 39),
        new MasechetInfo(8, "Moed", "rosh-hashana", 34),
        new MasechetInfo(9, "Moed", "taanit", 30),
        new MasechetInfo(10, "Moed", "megila", 31),
        new MasechetInfo(11, "Moed", "moed-katan", 28),
        new MasechetInfo(12, "Moed", "hagiga", 26),
        // Nashim
        new MasechetInfo(13, "Nashim", "yebamot", 121),
        new MasechetInfo(14, "Nashim", "Ktubot", 111),
        new MasechetInfo(15, "Nashim", "nedarim", 90),
        new MasechetInfo(16, "Nashim", "nazir", 65),
        new MasechetInfo(17, "Nashim", "sota", 48),
        new MasechetInfo(18, "Nashim", "gitin", 89),
        new MasechetInfo(19, "Nashim", "kidushin", 81),
        // Nezikin
        new MasechetInfo(20, "Nezikin", "baba-kama", 118),
        new MasechetInfo(21, "Nezikin", "baba-mazia", 118),
        new MasechetInfo(22, "Nezikin", "baba-batra", 175),
        new MasechetInfo(23, "Nezikin", "sanhedrin", 112),
        new MasechetInfo(24, "Nezikin", "makot", 23),
        new MasechetInfo(25, "Nezikin", "shvuot", 48),
        new MasechetInfo(26, "Nezikin", "avoda-zara", 75),
        new MasechetInfo(27, "Nezikin", "horayot", 13),
        // Kodshim
        new MasechetInfo(28, "Kodshim", "zvachim", 119),
        new MasechetInfo(29, "Kodshim", "menachot", 109),
        new MasechetInfo(30, "Kodshim", "hulin", 141),
        new MasechetInfo(31, "Kodshim", "bchorot", 60),
        new MasechetInfo(32, "Kodshim", "erchin", 33),
        new MasechetInfo(33, "Kodshim", "tmura", 33),
        new MasechetInfo(34, "Kodshim", "kritut", 27),
        new MasechetInfo(35, "Kodshim", "meila", 36),
        // Taharot
        new MasechetInfo(36, "Taharot", "nida", 72)
		};
        }

    /// <summary>
    /// A saved search kept in Globals.StoredSearches; DeleteFlag starts false.
    /// </summary>
    [Serializable()]  //  only classes that are markes as serializable can see their instances saved in the registry
    public class StoredSearch
        {
        public StoredSearchType SearchType;
        public string SearchedText;
        public string SelectedItemPrompt;
        public string SelectedItemText;
        public bool ExactMatch;
        public bool IsFileSearch;

        public DateTime CreationDate;
        public DateTime LastUsedDate;
        public string SearchKey;

        public bool DeleteFlag = false;
        
        /// <summary>
        /// Same as the six-argument constructor with isFileSearch false.
        /// </summary>
        public StoredSearch(StoredSearchType searchType, string searchedText, string selectedItemPrompt, string selectedItemText, bool exactMatch)
            {
            InitStoredSearch(searchType, searchedText, selectedItemPrompt, selectedItemText, exactMatch, false);
            }

        public StoredSearch(StoredSearchType searchType, string searchedText, string selectedItemPrompt, string selectedItemText, bool exactMatch, bool isFileSearch)
            {
            InitStoredSearch(searchType, searchedText, selectedItemPrompt, selectedItemText, exactMatch, isFileSearch);
            }

        private void InitStoredSearch(StoredSearchType searchType, string searchedText, string selectedItemPrompt, string selectedItemText, bool exactMatch, bool isFileSearch)
            {
            SearchType = searchType;
            SearchedText = searchedText;
            ExactMatch = exactMatch;
            SelectedItemPrompt = selectedItemPrompt;
            SelectedItemText = selectedItemText;
            // The key joins the type name, the text and the item text with no separator, so
            // searches whose text and item join to the same string share a key: "ab" with "c"
            // equals "a" with "bc". A null text counts as empty.
            SearchKey = searchType.ToString()+SearchedText+SelectedItemText;
            IsFileSearch = isFileSearch;
            // Only CreationDate is set here; LastUsedDate keeps DateTime.MinValue until other code
            // assigns it.
            CreationDate = DateTime.Now;
            }
        }


    }
