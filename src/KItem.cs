namespace MP3TAGEDITTOR
{
    /// <summary>
    /// An item of KList2: the text drawn on its row, a description and a sub text.
    /// </summary>
    public class KItem
    {
        public string text;
        public string description;
        public string subtext;

        public KItem(string text, string description, string subtext)
        {
            this.text = text;
            this.description = description;
            this.subtext = subtext;
        }
    }
}
