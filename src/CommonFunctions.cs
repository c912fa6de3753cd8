namespace MP3TAGEDITTOR
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// State shared by the screens. songlist and location hold the titles and paths of the songs at
    /// the same index, and temp_songlist and temp_location the search results in the same way.
    /// </summary>
    public static class CommonFunctions
    {
        public static List<string> songlist = new List<string>();
        public static List<string> location = new List<string>();
        public static List<string> temp_songlist = new List<string>();
        public static List<string> temp_location = new List<string>();
        /// <summary>
        /// The file that the tag editor opens.
        /// </summary>
        public static string Selectedlocation;
        /// <summary>
        /// "on" shows the play widget, "off" hides it.
        /// </summary>
        public static string PlayWidgetStatus = "on";
        /// <summary>
        /// Player volume, 0 to 100.
        /// </summary>
        public static int PlayVolume = 50;

        /// <summary>
        /// Adds every .mp3 file below folder to the song list.
        /// </summary>
        public static void scan(string folder)
        {
            foreach (string path in Directory.GetFiles(Path.GetFullPath(folder), "*.mp3", SearchOption.AllDirectories))
            {
                songlist.Add(gettitle(path));
                location.Add(path);
            }
        }

        /// <summary>
        /// The file's ID3v2 title, or its name without the extension when it has none.
        /// </summary>
        public static string gettitle(string path)
        {
            string title = new ID3v2(path).GetText("TIT2");
            return (title.Length > 0) ? title : Path.GetFileNameWithoutExtension(path);
        }
    }
}
