namespace MP3TAGEDITTOR
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images in UIResource.resx.
    /// </summary>
    internal class UIResource
    {
        private static ResourceManager resourceMan = new ResourceManager("MP3TAGEDITTOR.UIResource", typeof(UIResource).Assembly);

        internal static Bitmap play
        {
            get { return (Bitmap) resourceMan.GetObject("play"); }
        }

        internal static Bitmap select
        {
            get { return (Bitmap) resourceMan.GetObject("select"); }
        }

        internal static Bitmap stop
        {
            get { return (Bitmap) resourceMan.GetObject("stop"); }
        }
    }
}
