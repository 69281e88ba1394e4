using iTunesLib;

namespace App.Integration
{
    /// <summary>
    /// Holds iTunes, created on first use, and tells it what to play. When iTunes is about to quit
    /// it is let go and Notified is invoked, so that the next play starts iTunes again.
    /// </summary>
    class ITunesMonitor
    {
        iTunesApp itunes;
        /// <summary>
        /// A public field rather than an event, so any holder can invoke or replace it; it stays
        /// null until assigned.
        /// </summary>
        public protector2.evento Notified;

        private iTunesApp ITunes
        {
            get
            {
                if (itunes == null)
                {
                    itunes = new iTunesApp();
                    itunes.OnAboutToPromptUserToQuitEvent += OnAboutToQuit;
                }
                return itunes;
            }
        }

        /// <summary>
        /// Plays what iTunes has.
        /// </summary>
        public void Play()
        {
            ITunes.Play();
        }

        /// <summary>
        /// Plays the playlist file with the shuffle and volume given.
        /// </summary>
        public void Play(string playlist, bool shuffle, int volume)
        {
            ITunes.SoundVolume = volume;
            ITunes.PlayFile(playlist);
            ITunes.CurrentPlaylist.Shuffle = shuffle;
        }

        public void Pause()
        {
            ITunes.Pause();
        }

        private void OnAboutToQuit()
        {
            itunes.OnAboutToPromptUserToQuitEvent -= OnAboutToQuit;
            itunes = null;
            Notified();
        }
    }
}
