/*
 * The kiosk's enumerations, each holding only the values the forms and helpers use.
 */
namespace BrimeFen
{
    /// <summary>
    /// Which column names a file row uses for the rav: FilePaths rows (GetFilesForPath) carry
    /// Name and Name_English, NewFilePathsData rows (the search services) RavNameHeb and
    /// RavNameEng.
    /// </summary>
    public enum FileRecordType { FilePaths, NewFilePathsData }

    /// <summary>
    /// The web service lookup that a GetDataSet dialog runs.
    /// </summary>
    public enum WevSrvType { GetFilesForPath, GetNewFilePathsData, GetParashaFiles, GetDafFiles, GetHhFiles, GetMoedFiles }

    public enum BookmarkType { Folder, File }

    /// <summary>
    /// The value's name is also the name of the resource image shown for the stored search.
    /// </summary>
    public enum StoredSearchType { StoredSearchRav, StoredSearchTopic }

    public enum ArchiveGroupType { ByDate, ByRav }
}
