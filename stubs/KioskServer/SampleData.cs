/*
 * STAND-IN data layer of the kiosk server stand-in: it loads the sample data (App_Data/Sample.xml)
 * and the folder catalogue (iphone/foldertree.xml) once, and builds the answer tables of the web
 * services from them with the column names and types the kiosk reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace KioskServer
{
    static class SampleData
    {
        public static readonly DataSet Data = Load(Path.Combine("App_Data", "Sample.xml"));
        public static readonly DataTable Folders = Load(Path.Combine("iphone", "foldertree.xml")).Tables["FolderTree"];

        static DataSet Load(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(HttpRuntime.AppDomainAppPath, file));
            return ds;
        }

        public static IEnumerable<DataRow> FolderRows
        {
            get { return Folders.Rows.Cast<DataRow>(); }
        }

        public static IEnumerable<DataRow> Rows(string table)
        {
            return Data.Tables[table].Rows.Cast<DataRow>();
        }

        public static string Str(DataRow row, string col)
        {
            return row != null && row.Table.Columns.Contains(col) && !row.IsNull(col) ? (string)row[col] : "";
        }

        public static int Int(DataRow row, string col)
        {
            string s = Str(row, col);
            return s == "" ? 0 : int.Parse(s);
        }

        public static bool Bool(DataRow row, string col)
        {
            return Str(row, col) == "True";
        }

        /// <summary>
        /// True when a path's first segment (its language) is one of the languages in the list:
        /// "ALL" or a comma list such as "HEBREW,IDISH"; an empty list matches nothing.
        /// </summary>
        public static bool InLanguages(string path, string languages)
        {
            string lang = path.Split('|')[0].ToUpperInvariant();
            return (languages ?? "").ToUpperInvariant().Split(',').Any(l => l == "ALL" || l == lang);
        }

        /// <summary>
        /// Not exact: every word of the filter appears in the text, in any order. Exact: the
        /// filter appears in the text as a whole. Both ignore letter case.
        /// </summary>
        public static bool Matches(string text, string filter, bool exact)
        {
            text = (text ?? "").ToUpperInvariant();
            filter = (filter ?? "").Trim().ToUpperInvariant();
            if (filter == "") return false;
            if (exact) return Regex.IsMatch(text, @"(^|\W)" + Regex.Escape(filter) + @"($|\W)");
            return filter.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).All(w => text.Contains(w));
        }

        public static DataRow Rav(string ravID)
        {
            return Rows("Rabbis").FirstOrDefault(r => Str(r, "RavID") == ravID);
        }

        /// <summary>
        /// The folder rows in a "FolderTree" table, as the catalogue services answer.
        /// </summary>
        public static DataSet FolderSet(IEnumerable<DataRow> rows)
        {
            DataTable t = Folders.Clone();
            t.TableName = "FolderTree";
            foreach (DataRow r in rows) t.ImportRow(r);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>
        /// Lecture rows with typed columns, sorted by path and order. The catalogue's own listing
        /// (GetFilesForPath) names the rav columns Name and Name_English; the searches name them
        /// RavNameHeb and RavNameEng.
        /// </summary>
        public static DataSet FileSet(IEnumerable<DataRow> rows, bool catalogueNames)
        {
            DataTable t = new DataTable("Files");
            foreach (string c in new[] { "FileName", "Title", "RavID", catalogueNames ? "Name" : "RavNameHeb", catalogueNames ? "Name_English" : "RavNameEng", "Path", "description", "description_heb" })
                t.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "Video", "HdVideo", "Marker" }) t.Columns.Add(c, typeof(bool));
            foreach (string c in new[] { "FileLength", "FileLengthVideo", "Order" }) t.Columns.Add(c, typeof(int));
            foreach (string c in new[] { "FileSize", "FileSizeVideo" }) t.Columns.Add(c, typeof(decimal));
            foreach (DataRow r in rows.OrderBy(r => Str(r, "Path")).ThenBy(r => Int(r, "Order")))
            {
                DataRow rav = Rav(Str(r, "RavID"));
                t.Rows.Add(Str(r, "FileName"), Str(r, "Title"), Str(r, "RavID"), Str(rav, "Name"), Str(rav, "NameEnglish"), Str(r, "Path"),
                    Str(r, "description"), Str(r, "description_heb"), Bool(r, "Video"), Bool(r, "HdVideo"), Bool(r, "Marker"),
                    Int(r, "FileLength"), Int(r, "FileLengthVideo"), Int(r, "Order"), (decimal)Int(r, "FileSize"), (decimal)Int(r, "FileSizeVideo"));
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }
    }
}
