namespace MP3TAGEDITTOR
{
    using System.Collections.Generic;

    /// <summary>
    /// The song list's KList2: a tap is clamped against CommonFunctions.songlist.
    /// </summary>
    public class KList : KList2
    {
        public KList(int x, int y, int width, int height, string title) : base(x, y, width, height, title)
        {
        }

        protected override List<string> clamplist
        {
            get { return CommonFunctions.songlist; }
        }
    }
}
