using System;

namespace iTunesLib
{
    /// <summary>
    /// Stand-in for iTunes' COM library; iTunes is a host program that is not here. It keeps the
    /// state it is given and writes each call to the console, so that a run shows what iTunes was
    /// told. Quit announces that iTunes is about to quit, as a user quitting iTunes would.
    /// </summary>
    class iTunesApp
    {
        private int soundVolume = 100;
        public readonly IITPlaylist CurrentPlaylist = new IITPlaylist();
        public event Action OnAboutToPromptUserToQuitEvent;

        public iTunesApp()
        {
            Console.WriteLine("iTunes: started");
        }

        public int SoundVolume
        {
            get { return soundVolume; }
            set { soundVolume = value; Console.WriteLine("iTunes: SoundVolume " + value); }
        }

        public void Play()
        {
            Console.WriteLine("iTunes: Play");
        }

        public void Pause()
        {
            Console.WriteLine("iTunes: Pause");
        }

        public void PlayFile(string filePath)
        {
            Console.WriteLine("iTunes: PlayFile " + filePath);
        }

        public void Quit()
        {
            Console.WriteLine("iTunes: Quit");
            OnAboutToPromptUserToQuitEvent?.Invoke();
        }
    }

    class IITPlaylist
    {
        private bool shuffle;

        public bool Shuffle
        {
            get { return shuffle; }
            set { shuffle = value; Console.WriteLine("iTunes: Shuffle " + value); }
        }
    }
}
