/*
 * Shared static helpers for the kiosk. The playback methods build a PlayMedia form from one of
 * four sources: a catalogue row, a live stream, a live archive or a user-uploaded file. Each
 * registers the form in Globals.PlayThreads and blocks on it as a modal dialog; the row variant
 * then copies the played duration back into the row. The download methods either write a five-line
 * temp file or build a folder URL, and start the cart helper at Globals.CartPath with it as the
 * argument. Bookmarks, stored searches, recent files and holidays live in Globals dictionaries and
 * are binary-serialized under Globals.BaseFolder, so each Read must run before its matching Save
 * or the file is overwritten with whatever the dictionary holds.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BrimeFen
{
	/// <summary>
	/// Stateless: every member is static and reads or writes the shared Globals values.
	/// </summary>
	class Utils
	{
		#region Play Media

		/// <summary>
		/// Plays a recorded catalogue item. The source is the audio or video server folder, the
		/// RavID subfolder, then the row's FileName with its extension replaced; for example,
		/// FileName "a.wav" with Video false gives ServerMp3Folder + RavID + "/a.mp3". ShowDialog
		/// blocks until the player closes, and only then is pm.Duration written into both length
		/// columns, so callers see the new length once this returns.
		/// </summary>
		public static void PlayMediaFunc( DataRow row, FileRecordType frt )
		{
			PlayMedia pm = new PlayMedia();

			pm.WindowTitle = Utils.GetRavName(row, frt) + ", " + row["title"];
			pm.FileType = (bool)row["Video"] ? "Video" : "Audio";
			string Ext = (pm.FileType == "Audio") ? ".mp3" : ".mp4";

			pm.SourceFile = (pm.FileType == "Audio" ? Globals.ServerMp3Folder : Globals.ServerMp4Folder ) + (string)row["RavID"] + "/" + Path.ChangeExtension((string)row["FileName"], Ext);

			// The row with the data about the shiur
			pm.FileInfo = row;

			// For logging purposes, we want to now this shiur was started successfully. PlayMedia
			// Form has the thread for this shiur, so can't get those myself, only after the fact
			// after the window has closed.
			//
			PlayFormInfo pfi = new PlayFormInfo(Thread.CurrentThread, pm);
			// Registered before ShowDialog because the dialog blocks this thread until the window
			// is closed.
			Globals.PlayThreads.Add(pfi);

			// Start the shiur window as a modal dialog box
			//
			pm.ShowDialog();

			// Deal with the logging
			//
			row["FileLength"] = pm.Duration;
			row["FileLengthVideo"] = pm.Duration;
		}

		/// <summary>
		/// Live stream: the publish name is the source, and FileInfo stays null with IsLive set so
		/// the player takes its live path. Nothing is written back afterwards.
		/// </summary>
		public static void PlayMediaFunc(LiveShiurInfo lsi)
		{
			PlayMedia pm = new PlayMedia();

			pm.WindowTitle = lsi.ToString();
			pm.FileType = lsi.IsVideo ? "Video" : "Audio";

			// Live Streaming....
			pm.SourceFile = lsi.PubName;

			// The row with the data about the shiur  - must be null, this is a check in the play file to see whether it is live or not
			//
			pm.FileInfo = null;
			pm.IsLive = true;

			// For logging purposes, we want to now this shiur was started successfully. PlayMedia
			// Form has the thread for this shiur, so can't get those myself, only after the fact
			// after the window has closed.
			//
			PlayFormInfo pfi = new PlayFormInfo(Thread.CurrentThread, pm);
			Globals.PlayThreads.Add(pfi);

			// Start the shiur window as a modal dialog box
			//
			pm.ShowDialog();
		}

		/// <summary>
		/// Plays a recorded live session. ShiurID is the source, ShiurRavID becomes the folder, and
		/// IsLiveArchive tells the player to build the address from those two instead of from a
		/// catalogue row.
		/// </summary>
		public static void PlayMediaFunc( BrimeFen.welririo_srv.LiveShiurDetails lsd )
		{
			PlayMedia pm = new PlayMedia();

			pm.WindowTitle = lsd.ShiurLabel;
			pm.FileType = lsd.IsVideo ? "Video" : "Audio";

			// Live Streaming....
			pm.SourceFile = lsd.ShiurID;

			// The row with the data about the shiur  - must be null, this is a check in the play file to see whether it is live or not
			//
			pm.FileInfo = null;
			pm.FileFolder = lsd.ShiurRavID;
			pm.IsLiveArchive = true;

			// For logging purposes, we want to now this shiur was started successfully. PlayMedia
			// Form has the thread for this shiur, so can't get those myself, only after the fact
			// after the window has closed.
			//
			PlayFormInfo pfi = new PlayFormInfo(Thread.CurrentThread, pm);
			Globals.PlayThreads.Add(pfi);

			// Start the shiur window as a modal dialog box
			//
			pm.ShowDialog();
		}

		/// <summary>
		/// Plays a user-uploaded file with "-64k" inserted before the extension, so "talk.mp3"
		/// becomes "talk-64k.mp3". UserID serves as the folder and IsToraBank selects that source
		/// in the player.
		/// </summary>
		public static void PlayMediaFunc( ToraBankFile tbf )
		{
			PlayMedia pm = new PlayMedia();

			pm.WindowTitle = tbf.FileTopicDescription + " / " + tbf.FileTitle;
			pm.FileType = tbf.IsVideo ? "Video" : "Audio";

			// Live Streaming....
			pm.SourceFile = Path.GetFileNameWithoutExtension(tbf.FileName) + "-64k" + Path.GetExtension(tbf.FileName) ;

			// The row with the data about the shiur  - must be null, this is a check in the play file to see whether it is live or not
			//
			pm.FileInfo = null;
			pm.FileFolder = tbf.UserID;
			pm.IsToraBank = true;

			// For logging purposes, we want to now this shiur was started successfully. PlayMedia
			// Form has the thread for this shiur, so can't get those myself, only after the fact
			// after the window has closed.
			//
			PlayFormInfo pfi = new PlayFormInfo(Thread.CurrentThread, pm);
			Globals.PlayThreads.Add(pfi);

			// Start the shiur window as a modal dialog box
			//
			pm.ShowDialog();
		}

		#endregion

		#region Download To Cart

		/// <summary>
		/// Shorthand for the full overload with HD and Marker both off.
		/// </summary>
		public static void DownloadOperation( DataRow row, string FileType, bool TreeEdge, FileRecordType frt )
		{
			DownloadOperation(row, FileType, TreeEdge, frt, false, false);
		}

		/// <summary>
		/// TreeEdge true means the row is a single file, which is described in a temp file passed
		/// to the helper. False means a folder, sent as a /URL argument built from the row's Path.
		/// Any failure, including Start not finding the helper, is shown in a message box instead
		/// of being thrown.
		/// </summary>
		public static void DownloadOperation( DataRow row, string FileType, bool TreeEdge, FileRecordType frt, bool HD, bool Marker )
		{
			try
			{
				// A fixed name in the temp folder, so each call overwrites the previous
				// description before the helper is started with it.
				string TempFileName = Path.GetTempPath() + "Kiosk.dat";

				Process prc = CreateDownloadOperationProcess();
				// Null means CreateDownloadOperationProcess has already shown its error, so this
				// returns without a second message.
				if (prc == null)
					return;

				if (TreeEdge)
				{
					CreateCartFileFile(row, TempFileName, FileType, frt, HD, Marker);
					prc.StartInfo.Arguments = "\"" + TempFileName + "\"";
				}
				else
				{
					prc.StartInfo.Arguments = "/URL \"" + CreateCartFileFolder(row, FileType) + "\"";
				}

				prc.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Takes the file details directly instead of from a row and always describes a single file
		/// in the temp file; URL formatting defaults to on.
		/// </summary>
		public static void DownloadOperation( string SoureFileName, string RavID, string RavName, string Title, string Order, string FileSize, string FileType )
		{
			DownloadOperation(SoureFileName, RavID, RavName, Title, Order, FileSize, FileType, true);
		}

		public static void DownloadOperation( string SoureFileName, string RavID, string RavName, string Title, string Order, string FileSize, string FileType, bool FormatUrl )
		{
			try
			{
				string TempFileName = Path.GetTempPath() + "Kiosk.dat";

				Process prc = CreateDownloadOperationProcess();
				if (prc == null)
					return;

				CreateCartFileFile(SoureFileName, RavID, RavName, Title, Order, FileSize, TempFileName, FileType, FormatUrl);
				prc.StartInfo.Arguments = "\"" + TempFileName + "\"";

				prc.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Set up the process to call cart.exe
		/// </summary>
		public static Process CreateDownloadOperationProcess()
		{
			try
			{
				// Only configures the process; nothing is started here, so callers set Arguments
				// and call Start. With shell execute off, CartPath must name an executable
				// directly.
				Process prc = new Process();

				prc.StartInfo.FileName = Globals.CartPath;
				prc.StartInfo.CreateNoWindow = true;
				prc.StartInfo.UseShellExecute = false;

				return prc;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		public static void CreateCartFileFile( DataRow row, string TempFileName, string FileType, FileRecordType frt )
		{
			CreateCartFileFile(row, TempFileName, FileType, frt, false, false);
		}

		/// <summary>
		/// Pulls the fields out of a catalogue row. Order is cast from int and FileSize from
		/// decimal, so the row must hold exactly those types or the casts throw. URL formatting is
		/// always on here.
		/// </summary>
		public static void CreateCartFileFile( DataRow row, string TempFileName, string FileType, FileRecordType frt, bool HD, bool Marker )
		{
			CreateCartFileFile((string)row["FileName"],
							   (string)row["RavID"],
							   Utils.GetRavName(row, frt),
							   (string)row["Title"],
							   ((int)row["Order"]).ToString(),
							   ((decimal)row["FileSize"]).ToString(),
							   TempFileName,
							   FileType,
							   true,
							   HD,
							   Marker );
		}

		public static void CreateCartFileFile( string SoureFileName, string RavID, string RavName, string Title, string Order, string FileSize, string TempFileName, string FileType )
		{
			CreateCartFileFile(SoureFileName,
							   RavID,
							   RavName,
							   Title,
							   Order,
							   FileSize,
							   TempFileName,
							   FileType,
							   true);
		}

		public static void CreateCartFileFile( string SoureFileName, string RavID, string RavName, string Title, string Order, string FileSize, string TempFileName, string FileType, bool FormatUrl )
		{
			CreateCartFileFile(SoureFileName,
							   RavID,
							   RavName,
							   Title,
							   Order,
							   FileSize,
							   TempFileName,
							   FileType,
							   FormatUrl,
							   false,
							   false );
		}

		/// <summary>
		/// Writes the description the cart helper reads, one item per line in this order: URL,
		/// display name, rav name, size, type. For example, Audio with RavID "R1", file "x.wav",
		/// Order "3" and Title "T" gives the mp3 root + "R1/x.mp3", then "3 - T.mp3".
		/// </summary>
		public static void CreateCartFileFile( string SoureFileName, string RavID, string RavName, string Title, string Order, string FileSize, string TempFileName, string FileType, bool FormatUrl, bool HD, bool Marker )
		{
			string Ext = null;

			// Audio and Video force the extension; any other type keeps the source file's own
			// extension, which is used both in the URL and in the display name.
			switch(FileType)
			{
				case "Audio":
					Ext = ".mp3";
					break;
				case "Video":
					Ext = ".mp4";
					break;
				default:
					Ext = System.IO.Path.GetExtension(SoureFileName);
					break;
			}

			// FileMode.Create truncates an existing file, so nothing from a previous, longer
			// description survives.
			StreamWriter sw = new StreamWriter(new FileStream(TempFileName, FileMode.Create, FileAccess.ReadWrite));

			// The URL of the file
			//
			if (FormatUrl)
			{
				string Url = null;
				// The cloud root is used only when enabled and the RavID doesn't begin with "LIVE"
				// in any letter case; LIVE items always come from the server folder.
				if (FileType == "Audio")
					Url = Globals.UseCloudForCartAudioDownload && !RavID.ToUpper().StartsWith("LIVE") ? Globals.WelririoCloudMediaMp3Root + "/" : Globals.ServerMp3Folder;
				else
				{
					Url = Globals.UseCloudForCartVideoDownload && !RavID.ToUpper().StartsWith("LIVE") ? Globals.WelririoCloudMediaMp4Root + "/" : Globals.ServerMp4Folder;
					// HD and Marker add subfolders only on the video branch, HD first, giving root
					// + "HD/Marker/" when both are set.
					if (HD) Url += "HD/";
					if (Marker) Url += "Marker/";
				}

				sw.WriteLine(Url + RavID + "/" + Path.ChangeExtension(SoureFileName, Ext));
			}
			else
			{
				// Without formatting, SoureFileName is written as given and so must already be a
				// full address.
				sw.WriteLine(SoureFileName);
			}

			// The Display text of the file
			//
			sw.WriteLine((Order == null ? "" : Order+" - ") + Title + Ext);

			// The Display text of the rav name
			//
			sw.WriteLine(RavName);

			// Remaining items
			//
			sw.WriteLine(FileSize);

			sw.WriteLine(FileType);

			// Close flushes the writer, so the file is complete before the caller starts the
			// helper.
			sw.Close();
		}

		/// <summary>
		/// Builds the folder-download URL. Path is percent-escaped because it carries '|'
		/// separators and possibly Hebrew text; for example, "A|B" as Video becomes AddCartURL +
		/// "?Path=A%7CB&amp;Video=True".
		/// </summary>
		public static string CreateCartFileFolder( DataRow row, string FileType )
		{
			return Globals.AddCartURL + "?Path=" + Uri.EscapeDataString((string)row["Path"]) + (FileType == "Video" ? "&Video=True" : "");
		}

		public static void StartLocalFiles()
		{
			try
			{
				Process prc = new Process();

				prc.StartInfo.FileName = Globals.CartPath;
				prc.StartInfo.CreateNoWindow = true;
				prc.StartInfo.UseShellExecute = false;
				// The LOCALFILES argument asks the helper for its local-files view instead of a
				// download.
				prc.StartInfo.Arguments = "LOCALFILES";

				prc.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Globals.UseHebrew ? "שגיאה" : "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
#endregion

		/// <summary>
		/// Catalogue (FilePaths) rows and other record types keep the rav name in differently named
		/// columns. The current language's column is tried first, then the other language, then
		/// "Unknown", so a string is always returned.
		/// </summary>
		public static string GetRavName( DataRow row, FileRecordType frt )
		{
			// Determine the column name for shiurim and records, based on the current language settings
			//
			string HebNameCol = (frt == FileRecordType.FilePaths) ? "Name" : "RavNameHeb";
			string EngNameCol = (frt == FileRecordType.FilePaths) ? "Name_English" : "RavNameEng";

			// Build the file name to open
			//
			if (Globals.UseHebrew)
			{
				if (!row.IsNull(HebNameCol))
					return (string)row[HebNameCol];
				else if (!row.IsNull(EngNameCol))
					return (string)row[EngNameCol];
				else
					return "Unknown";
			}
			else
			{
				if (!row.IsNull(EngNameCol))
					return (string)row[EngNameCol];
				else if (!row.IsNull(HebNameCol))
					return (string)row[HebNameCol];
				else
					return "Unknown";
			}
		}

		public static string GetPathDescription( string WebPath )
		{
			return GetPathDescription(WebPath, Globals.UseHebrew);
		}

		/// <summary>
		/// Turns a '|'-separated path into readable text by looking up each segment as a Prompt in
		/// the folder tree, so "A|B" becomes "descA-&gt;descB". A segment with no matching row is
		/// kept as raw text.
		/// </summary>
		public static string GetPathDescription( string WebPath, bool UseHebrew )
		{
			// Build a description for the popup tooltip.
			//
			StringBuilder PathText = new StringBuilder();
			foreach (string s in WebPath.Split(new char[] { '|' }))
			{
				string PromptName = s;

				// Single quotes are doubled because DataTable.Select filters delimit string
				// literals with them.
				DataRow[] rows = Globals.DA.m_FolderTree.Select("[Prompt]='" + s.Replace("'", "''") + "'");
				if (rows.Length > 0)
					PromptName = Utils.GetPromptDesc(rows[0], UseHebrew);

				if (PathText.Length > 0)
					PathText.Append("->");
				PathText.Append(PromptName);
			}

			return PathText.ToString();
		}

		public static string GetPromptDesc( string PromptName )
		{
			return GetPromptDesc(PromptName, Globals.UseHebrew);
		}

		/// <summary>
		/// Resolves one prompt name to its description, or returns the name unchanged when no row
		/// matches; the first matching row wins.
		/// </summary>
		public static string GetPromptDesc( string PromptName, bool UseHebrew )
		{
			DataRow[] rows = Globals.DA.m_FolderTree.Select("[Prompt]='"+PromptName.Replace("'", "''")+"'");
			if (rows.Length == 0)
				return PromptName;
			else
				return GetPromptDesc(rows[0], UseHebrew);
		}

		public static string GetPromptDesc( DataRow row )
		{
			return GetPromptDesc(row, Globals.UseHebrew);
		}

		/// <summary>
		/// Uses the same language fallback as GetRavName, on the PromptDesc and PromptDescEnglish
		/// columns.
		/// </summary>
		public static string GetPromptDesc( DataRow row, bool UseHebrew )
		{
			// Build the file name to open
			//
			if (UseHebrew)
			{
				if (!row.IsNull("PromptDesc"))
					return (string)row["PromptDesc"];
				else if (!row.IsNull("PromptDescEnglish"))
					return (string)row["PromptDescEnglish"];
				else
					return "Unknown";
			}
			else
			{
				if (!row.IsNull("PromptDescEnglish"))
					return (string)row["PromptDescEnglish"];
				else if (!row.IsNull("PromptDesc"))
					return (string)row["PromptDesc"];
				else
					return "Unknown";
			}
		}

		#region Bookmarks

		/// <summary>
		/// Saves a bookmark - creates a data structure based on the row of data that is passed in.
		/// </summary>
		public static void SaveBookmark( DataRow row, string Path, bool TreeEdge )
		{
			SaveBookmark(row, Path, TreeEdge, FileRecordType.FilePaths);
		}

		/// <summary>
		/// Saves a bookmark - creates a data structure based on the row of data that is passed in.
		/// </summary>
		public static void SaveBookmark( DataRow row, string Path, bool TreeEdge, FileRecordType frt )
		{
			string FriendlyPathHeb = null;
			string FriendlyPathEng = null;
			string ItemFileName = null;

			// Build a description for the popup tooltip.
			//
			FriendlyPathHeb = Utils.GetPathDescription(Path, true);
			FriendlyPathEng = Utils.GetPathDescription(Path, false);

			// Create the bookmark entry
			//
			Bookmark bkmk = null;
			// Files are keyed by FileName and folders by Path, both in one dictionary. The folder
			// constructor gets descriptions in both languages and turns the row's TreeEdge string
			// "1" into true.
			if (TreeEdge)
			{
				ItemFileName = (string)row["FileName"];
				bkmk = new Bookmark(row, FriendlyPathHeb, FriendlyPathEng, frt);
			}
			else
			{
				ItemFileName = (string)row["Path"];
				bkmk = new Bookmark(Utils.GetPromptDesc(row, true),
									Utils.GetPromptDesc(row, false),
									(string)row["TreeID"],
									(string)row["Path"],
									FriendlyPathHeb,
									FriendlyPathEng,
									(string)row["TreeEdge"] == "1");
			}

			// Duplicate keys are reported and skipped, since Add would throw on them. The
			// dictionary reaches disk only through SaveBookmarks.
			if (Globals.Bookmarks.ContainsKey(ItemFileName))
			{
				ShowToast(Globals.UseHebrew ? "סימנייה זו כבר נשמרה" : "This bookmark was already saved.");
				return;
			}

			Globals.Bookmarks.Add(ItemFileName, bkmk);
			ShowToast(Globals.UseHebrew ? "הסימנייה נשמרה בהצלחה" : "The bookmark was successfully saved.");
		}

		public static void ShowToast( string Msg )
		{
			// The toast runs on its own thread so that its ShowDialog loop doesn't block the
			// caller's form. ShowToastFunc is that thread's body, and the thread ends when the
			// toast closes.
			Thread ThreadPid = new Thread(new ParameterizedThreadStart(ShowToastFunc));
			ThreadPid.Start(Msg);
		}

		public static void ShowToastFunc( object Msg )
		{
			Toast ShowMsg = new Toast((string)Msg);
			ShowMsg.ShowDialog();
		}

		#endregion

		#region Moadim Processing

		/// <summary>
		/// This method takes an int and converts it into the Hebrew
		/// translation.
		/// </summary>
		/// <param name="No"></param>
		/// <returns></returns>
		public static string GetHebrewNumber( int No )
		{
			// Handles 1 to 199; zero or a negative number returns "000".
			if (No <= 0)
				return "000";

			// Aleph[n - 1] spells n for 1 to 19, and Yud[t - 2] spells the tens t from 2 to 9.
			string[] Aleph = { "א", "ב", "ג", "ד", "ה", "ו", "ז", "ח", "ט", "י", "יא", "יב", "יג", "יד", "טו", "טז", "יז", "יח", "יט" };
			string[] Yud = { "כ", "ל", "מ", "נ", "ס", "ע", "פ", "צ" };
			string s = "";

			// Exactly 100 returns early, because subtracting the hundred below would leave 0 and
			// index Aleph[-1].
			if (No == 100)
				return "ק";

			if (No > 100)
			{
				s = "ק";
				No -= 100;
			}

			int Units = 0;
			// For example, 42 splits into 4 and 2, giving Yud[2] then Aleph[1]. 15 has a tens
			// digit of 1, so the whole value indexes Aleph[14]. 130 gives the hundred letter, then
			// 30 gives Yud[1] with no units letter.
			int Tens = Math.DivRem(No, 10, out Units);
			if (Tens >= 2 )
			{
				s = s + Yud[Tens - 2];
				if (Units != 0)
					s = s + Aleph[Units - 1];
			}
			else
			{
				s = s + Aleph[No - 1];
			}
			return s;
		}
		#endregion

		#region Daf Yomi Calculations

		/// <summary>
		/// Cycle Start March 1, 2005 (21 Adar 5765)
		/// 
		/// Pretty Simple:  Figure out how many days there are between now and the cycle start.
		/// then:
		///	
		///	(1) Divide by 2,711 to get the number of full cycles since 21 Adar 5765
		/// (2) Take the remainder, and add up the lengths of all masechtot until you exceed the remainder
		/// (3) Subtract the stuff you added that got you over the remainder to find the remainder's place
		///		in the current masechet.
		///	
		///	If you are interested in knowing the Daf Yomi for March 1, 2005, then look to the DafYomiCalculator class to
		///	understand a couple kinks. Cycle completion would be Jan 5, 2012
		/// </summary>
		public static DafYomiInfo CalculateDafYomi()
		{
			return CalculateDafYomi(0);
		}

		/// <summary>
		/// Finds today's place in the 2711-day cycle counted from 1 March 2005. Math.DivRem returns
		/// the number of complete cycles and puts the day within the current cycle into CycleDay,
		/// and the rest of the method works from that day.
		/// </summary>
		public static DafYomiInfo CalculateDafYomi(int DaysOffset)
		{
			DateTime RefDate = new DateTime(2005, 3, 1, 0, 0, 0);
			// DaysOffset shifts by whole days, so 1 gives tomorrow. TimeSpan.Days drops the part
			// of a day since midnight.
			TimeSpan Date = (DateTime.Now - RefDate) + new TimeSpan(DaysOffset, 0, 0, 0);

			int days = Date.Days;
			int CycleDay = 0;
			int daysRemainder = 0, MasechetIndex = 0;
			int CompleteCycles = Math.DivRem(days, 2711, out CycleDay);
			// Day 0 is the previous cycle's last day (Niddah 73), so it counts as day 2711.
			if (CycleDay == 0)
				CycleDay = 2711;

			MasechetIndex = 0;
			// Sums tractate lengths until the total reaches the day within the cycle, then steps
			// back one tractate so daysRemainder is the day that tractate began. If the first two
			// had 63 and 156 pages and the day is 70, the loop stops at index 2. Stepping back
			// gives index 1 and start 63, so the page is 70 - 63 + 1 = 8.
			while (daysRemainder < CycleDay && MasechetIndex < DafYomiCalculator.Masechtot.Length)
			{
				daysRemainder += DafYomiCalculator.Masechtot[MasechetIndex++].DafNo;
			}
			MasechetIndex -= 1;
			daysRemainder -= DafYomiCalculator.Masechtot[MasechetIndex].DafNo;
			int CurDaf = CycleDay - daysRemainder + 1;
			MasechetInfo Mas = DafYomiCalculator.Masechtot[MasechetIndex];
			SederInfo Seder = DafYomiCalculator.Masechtot[MasechetIndex].Seder;

			return new DafYomiInfo(CurDaf, Seder, Mas);
		}
		#endregion

		#region Hafez Haim Calculation

		/// <summary>
		/// Hafetz Haim Calculations (Mon - Thu)
		/// 
		/// Goal: Given a start date, calculate what day of the cycle we encounter a certain date.
		///  
		/// Basic algorithm: Consider how many days since the cycle began (Given, September 11, 2005 -> 8 Elul 5765)
		/// and then take that whole thing divided by 119 remainming 1 something like that (119 is the amount of
		/// days in the cycle (4 months, Thu-Mon thrice, then Thu-Tue once);
		/// 
		/// But we must remember that in Leap Years its one extra month, so 129.
		/// </summary>
		public static int CalculateDailyHafezHaim()
		{
			return CalculateDailyHafezHaim(0);
		}

		/// <summary>
		/// Takes the day of the Hebrew year and fits it to a cycle of 119 days, or 129 in a leap
		/// year. .NET HebrewCalendar numbers months from Tishrei, so months 2 and 3 are Heshvan and
		/// Kislev. A day is added after each of them that has only 29 days, so every year counts as
		/// if both had 30.
		/// </summary>
		public static int CalculateDailyHafezHaim(int DaysOffset)
		{
			HebrewCalendar hc = new HebrewCalendar();
			System.DateTime Date = System.DateTime.Now.AddDays(DaysOffset);
			int days = 0;
			int cycleDays = 119;
			int cycleMonths = 1;
			int y = hc.GetYear(Date);
			bool isLeap = hc.IsLeapYear(y);
			days = hc.GetDayOfYear(Date);
			
			if (isLeap)
				cycleDays = 129;

			// Adjust days for Adar 2, or if Marchesvan is shorted by 1 day.
			if ((hc.GetMonth(Date) > 2) && (hc.GetDaysInMonth(hc.GetYear(Date), 2) == 29))
				days += 1;
			if ((hc.GetMonth(Date) > 3) && (hc.GetDaysInMonth(hc.GetYear(Date), 3) == 29))
				days += 1;

			// Added this just in case more than one year passes where the current days are less than 119
			// While it is a remote chance this ever happens, it has to be covered.
			if (days > cycleDays)
			{
				days -= cycleDays;
				cycleDays -= 1;
				cycleMonths += 1;
			}

			// JIC
			if (days > cycleDays)
			{
				days = days - cycleDays;
				cycleMonths += 1;
			}

			// Cycle takes 4 1/2 months; correct for broken day.
			if (cycleMonths > 1 && days > 6)
				days += 1;

			// We have now figured out the place in the month (according to the computer).
			// Only one year a year does this calculation apply.
			if (isLeap && (days > 46))
			{
				if (days >= 47 && days <= 50)
					days = 130 + (days - 47);
				else if (days >= 51 && days <= 63)
					days = days - 2;
				else if (days >= 64 && days <= 65)
					days = 134 + (days - 64);
				else if (days >= 66 && days <= 68)
					days = days - 3;
				else if (days >= 69 && days <= 70)
					days = 136 + (days - 69);
				else if (days >= 71 && days <= 78)
					days = days - 4;
				else if (days >= 79 && days <= 80)
					days = 138 + (days - 79);
				else if (days >= 81 && days <= 84)
					days = days - 5;
				else if (days >= 85 && days <= 86)
					days = 140 + (days - 85);
				else if (days >= 87 && days <= 88)
					days = days - 6;
				else if (days >= 89 && days <= 90)
					days = 142 + (days - 89);
				else if (days >= 91 && days <= 105)
					days = days - 7;
				else if (days >= 106 && days <= 109)
					days = days + 38;
				else if (days >= 110 && days <= 123)
					days = days - 9;
				else if (days >= 124 && days <= 125)
					days = 148 + (days - 124);
				else if (days == 126)
					days = 116;
				else if (days == 127)
					days = 150;
				else
					days = days - 10;
			}
			return days;
		}

		#endregion

		#region Moadim Menu Auto Maintenance

		/// <summary>
		/// This function will initialize the daily calculations for the Moadim list, if it has not been set up yet.
		/// </summary>
		internal static void InitMoadim()
		{
			// Rebuilds the holiday list from folder-tree rows under the MoadeyShanaDir path,
			// skipping file rows, whose TreeEdge is "1".
			GetDataSet GDS = new GetDataSet();
			System.Data.DataRow[] rows = GDS.GetFolderRowsFromPartialPath("Hebrew|MoadeyShanaDir|%", true);
			int i = 0;
			foreach (DataRow row in rows)
			{
				if ((string)row["TreeEdge"] == "1") continue;
				
				// The second-to-last path segment is the key, so "Hebrew|MoadeyShanaDir|X|Y" gives
				// "X". Existing keys are kept, and i grows only on a new key, so new entries are
				// numbered 0, 1, 2 in order of first appearance.
				string[] editted = ((string)row["Path"]).Split('|');
				string PromptName = editted[editted.Length - 2];
				if(!Globals.Moadim.ContainsKey(PromptName))
					Globals.Moadim.Add(PromptName, new MoedInfo(PromptName, i++));
			}

			// Save the Moadim data to the Disk
			//
			string fn = Globals.BaseFolder + "Moadim.xml";

			// Overwrites Moadim.xml with the whole dictionary, including entries that were already
			// there before this call.
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Create);
			bf.Serialize(fs, Globals.Moadim);
			fs.Close();
		}
		#endregion

		/// <summary>
		/// Saves the bookmarks to disk, used to persist the last used bookmarks between accesses to the kiosk.
		/// </summary>
		public static void SaveBookmarks()
		{
			string fn = Globals.BaseFolder + "Bookmarks.xml";

			// FileMode.Create replaces the previous file with the whole current dictionary.
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Create);
			bf.Serialize(fs, Globals.Bookmarks);
			fs.Close();
		}

		/// <summary>
		/// Saves the stored search items to disk, used to persist the items between accesses to the kiosk.
		/// </summary>
		public static void SaveStoredSearches()
		{
			string fn = Globals.BaseFolder + "StoredSearches.xml";

			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Create);
			bf.Serialize(fs, Globals.StoredSearches);
			fs.Close();
		}

		public static void SaveRecentFiles()
		{
			// Remove all files that haven't been played in the last 60 days
			//
			List<string> DeleteList = new List<string>();

			// Keys are collected first because removing from a Dictionary while enumerating it
			// throws. TimeSpan.Days counts whole days, so an entry goes once 61 full days have
			// passed since it was last accessed.
			foreach (KeyValuePair<string, RecentFile> kvp in Globals.RecentFiles) {
				if ((DateTime.Now - kvp.Value.LastAccessed).Days > 60)
					DeleteList.Add(kvp.Key);
			}
			foreach (string s in DeleteList) {
				Globals.RecentFiles.Remove(s);
			}

			// Serialize the items in the Globals object to disk.
			//
			string fn = Globals.BaseFolder + "RecentFiles.xml";

			// Written only after pruning, so expired entries never reach the file.
			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Create);
			bf.Serialize(fs, Globals.RecentFiles);
			fs.Close();
		}

		public static void ReadRecentFiles()
		{
			string fn = Globals.BaseFolder + "RecentFiles.xml";

			// A missing file leaves Globals.RecentFiles as it was. If deserializing fails, the
			// message goes to the console and the current dictionary is kept; the stream is closed
			// either way.
			if (!File.Exists(fn))
				return;		// First time, nothing to read

			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Open);
			try
			{
				// Read into the kiosk global object.
				//
				Globals.RecentFiles = (Dictionary<string, RecentFile>)bf.Deserialize(fs);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			fs.Close();
		}

		/// <summary>
		/// Reads the bookmarks from disk, used to persist the last used bookmarks between accesses to the kiosk.
		/// <para>If it doesn't exist, it will simply set the bookmarks to empty, not reporting an error.</para>
		/// </summary>
		public static void ReadBookmarks()
		{
			string fn = Globals.BaseFolder + "Bookmarks.xml";

			// Same pattern as ReadRecentFiles: no file or a failed read keeps the current
			// Globals.Bookmarks.
			if (!File.Exists(fn))
				return;		// First time, nothing to read

			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Open);
			try
			{
				// Read into the kiosk global object.
				//
				Globals.Bookmarks = (Dictionary<string, Bookmark>)bf.Deserialize(fs);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			fs.Close();
		}

		/// <summary>
		/// Reads the stored search items from disk, used to persist the items between accesses to the kiosk.
		/// <para>If it doesn't exist, it will simply set the data to empty, not reporting an error.</para>
		/// </summary>
		public static void ReadStoredSearches()
		{
			string fn = Globals.BaseFolder + "StoredSearches.xml";

			// Same pattern again: no file or a failed read keeps the current
			// Globals.StoredSearches.
			if (!File.Exists(fn))
				return;		// First time, nothing to read

			BinaryFormatter bf = new BinaryFormatter();
			FileStream fs = new FileStream(fn, FileMode.Open);
			try
			{
				// Read into the kiosk global object.
				//
				Globals.StoredSearches = (Dictionary<string, StoredSearch>)bf.Deserialize(fs);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			fs.Close();
		}

		/// <summary>
		/// Takes a full or short rav name, and does the crazy things to it that we need it to do
		/// </summary>
		/// <param name="RavName"></param>
		/// <returns></returns>
		public static string ReverseRavName( string RavName )
		{
			// Remove real quote
			RavName = RavName.Replace("\"", "").Trim();

			// For titled names, moves the word taken as the surname to the front, followed by a
			// comma and the words before it. For example, "Rav A B" becomes "B, Rav A".
			string NewRav = RavName;
			// Cut Off the Rav part (also Harav for admor. etc.)
			if (RavName.StartsWith("הרב") ||
				RavName.StartsWith("האדמו") ||
				RavName.StartsWith("הגברת") ||
				RavName.StartsWith("גברת") ||
				RavName.StartsWith("Rav") ||
				RavName.StartsWith("Rebe") ||
				RavName.StartsWith("Rabbi") ||
				RavName.StartsWith("HaAdmor") ||
				RavName.StartsWith("H'Admor") ||
				RavName.StartsWith("Mr") ||
				RavName.StartsWith("חסידות") ||
				RavName.StartsWith("המורה") ||
				RavName.StartsWith("דר ") ||
				RavName.StartsWith("Dr") ||
				RavName.StartsWith("רבי")
				)
			{
				// Splits on single spaces. A trailing honorific moves the surname one word back,
				// and a surname word holding '(' moves it back once more; words after the surname
				// are dropped. For example, "Rav A B (X)" gives "B, Rav A".
				string[] Rav = RavName.Split(' ');

				// It is either the end of the name, or one end from the end
				int EndIndex = 1;
				if (Rav[Rav.Length - 1] == "זצל" ||
					Rav[Rav.Length - 1] == "שליטא" ||
					Rav[Rav.Length - 1] == "ע\"ה" ||
					Rav[Rav.Length - 1] == "זל")
				{
					EndIndex = 2;
				}

				// Look for extra designations after the name
				if (Rav[Rav.Length - EndIndex].IndexOf('(') >= 0)
					EndIndex++;

				NewRav = Rav[Rav.Length - EndIndex] + ",";
				// For the two Admor forms, the first one or two characters of the surname word are
				// cut off before the rest is added.
				if (RavName.StartsWith("האדמו")) 
					NewRav = NewRav.Substring(1);
				if (RavName.StartsWith("HaAdmor") || RavName.StartsWith("H'Admor")) 
					NewRav = NewRav.Substring(2);

				// Add all the back to the middle
				for (int i = 0; i < Rav.Length - EndIndex; i++)
				{
					NewRav += " " + Rav[i];
				}
			}
			else if (RavName.StartsWith("ארגון") ||
					 RavName.StartsWith("סמינר") ||
					 RavName.StartsWith("שיעור") ||
					 RavName.StartsWith("שעור")
					 )
			{
				// For the four prefixes in this branch, only the first word is dropped, so "P A B"
				// becomes "A B". With no space, IndexOf gives -1 and Substring(0) keeps the whole
				// name.
				NewRav = RavName.Substring(RavName.IndexOf(' ') + 1);
			}

			NewRav = NewRav.Trim();

			return NewRav;
		}

		/// <summary>
		/// A three-column version of the language fallback: current language, then the other
		/// language, then a default column. It returns an empty string instead of "Unknown" when
		/// all three are null.
		/// </summary>
		public static string GetValueFromRowByLanguage( DataRow row, string HebColName, string EngColName, string DefColName )
		{
			// Build the file name to open
			//
			if (Globals.UseHebrew)
			{
				if (!row.IsNull(HebColName))
					return (string)row[HebColName];
				else if (!row.IsNull(EngColName))
					return (string)row[EngColName];
				else if (!row.IsNull(DefColName))
					return (string)row[DefColName];
				else
					return "";
			}
			else
			{
				if (!row.IsNull(EngColName))
					return (string)row[EngColName];
				else if (!row.IsNull(HebColName))
					return (string)row[HebColName];
				else if (!row.IsNull(DefColName))
					return (string)row[DefColName];
				else
					return "";
			}
		}
	}
}
