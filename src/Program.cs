namespace MP3TAGEDITTOR
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// Scans the folder named by the first argument, or the current folder, and shows the song
        /// list. Every screen disposes itself before it opens the next one, so the message loop
        /// runs without a main form, and OPTIONS > Close ends it.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            CommonFunctions.scan((args.Length > 0) ? args[0] : Directory.GetCurrentDirectory());
            if (CommonFunctions.songlist.Count == 0)
            {
                MessageBox.Show("No MP3 file was found");
                return;
            }
            new SongList().Show();
            Application.Run();
        }
    }
}
