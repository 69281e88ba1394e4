using App.Integration;
using BreakScheduling;
using UserSettings;

namespace Playback
{
    /// <summary>
    /// Told of the program's start and of each change between work and break, it decides from the
    /// settings whether music plays now, and starts or pauses it. Players: 0 none, 1 a system sound
    /// when a break starts and ends, 2 iTunes with the playlist file, 3 iTunes as it is. Play types:
    /// 1 breaks only, 2 work only, 3 work and breaks.
    /// </summary>
    class MediaPlaybackTimer
    {
        private readonly ITunesMonitor itunes = new ITunesMonitor();
        private bool playing;
        private bool started;

        public MediaPlaybackTimer()
        {
            itunes.Notified = () => playing = false;
        }

        public void cambio(ExpiryTimerType period)
        {
            AppSettings settings = AppSettings.Default;
            if (settings.reproductor == 1 && started)
            {
                System.Media.SystemSounds.Asterisk.Play();
            }
            started = true;
            bool music = settings.reproductor >= 2
                && (settings.tipo_reproduccion == 3 || settings.tipo_reproduccion == (period == ExpiryTimerType.Break ? 1 : 2));
            if (music && !playing)
            {
                if (settings.reproductor == 2)
                {
                    itunes.Play(settings.archivo_lista, settings.aleatorio, settings.volumen);
                }
                else
                {
                    itunes.Play();
                }
            }
            else if (!music && playing)
            {
                itunes.Pause();
            }
            playing = music;
        }
    }
}
