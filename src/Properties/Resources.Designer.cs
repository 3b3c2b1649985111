/*
 * The strongly typed access to Resources.resx, in the form Visual Studio generates: one Bitmap
 * property for each image the forms name. The images are blank placeholders for the missing art.
 */
namespace BrimeFen.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BrimeFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap BookmarkMp3Video_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BookmarkMp3Video_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap BookmarkMp3_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BookmarkMp3_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Bookmark_Rav_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bookmark_Rav_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Bookmark_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bookmark_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Bookmark_folder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Bookmark_folder", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ByRavSmall {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ByRavSmall", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CalanderSmall {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CalanderSmall", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Cancel {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Cancel", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap DafYomi {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DafYomi", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Download_Video_HD {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Download_Video_HD", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Download_Video_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Download_Video_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Empty {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Empty", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap FolderAndMp3_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FolderAndMp3_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Folder_Bookmark_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Folder_Bookmark_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Folders_Bookmark_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Folders_Bookmark_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Login {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Login", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Parasha {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Parasha", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap SaveSmall {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SaveSmall", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap SearchRavs {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SearchRavs", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap SearchTopic {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SearchTopic", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap SearchTopics {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SearchTopics", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StoredSearchFile {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StoredSearchFile", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StoredSearchFolder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StoredSearchFolder", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StoredSearches {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StoredSearches", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Undo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Undo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Video {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Video", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap VideoAndAudio_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("VideoAndAudio_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap delete_back_small {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete_back_small", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap download_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap folder_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap moadim {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("moadim", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap mp3_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mp3_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap play_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("play_back", resourceCulture))); }
        }
    }
}
