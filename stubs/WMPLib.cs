// Stand-in for Windows Media Player's COM library (WMPLib), which these machines lack. It holds only
// the members SongList calls and plays nothing: play() and stop() each print one line to standard
// output naming the URL and the volume, so that a run shows what would play.
namespace WMPLib
{
    using System;

    public interface WindowsMediaPlayer
    {
        string URL { get; set; }
        IWMPControls controls { get; }
        IWMPSettings settings { get; }
    }

    public class WindowsMediaPlayerClass : WindowsMediaPlayer
    {
        public WindowsMediaPlayerClass()
        {
            this.controls = new IWMPControls(this);
            this.settings = new IWMPSettings();
        }

        public string URL { get; set; }

        public IWMPControls controls { get; private set; }

        public IWMPSettings settings { get; private set; }
    }

    public class IWMPSettings
    {
        public int volume { get; set; }
    }

    public class IWMPControls
    {
        private WindowsMediaPlayer player;

        public IWMPControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            Console.WriteLine("play " + this.player.URL + " volume " + this.player.settings.volume);
        }

        public void stop()
        {
            Console.WriteLine("stop " + this.player.URL + " volume " + this.player.settings.volume);
        }
    }
}
