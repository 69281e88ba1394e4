namespace Playback
{
    class MediaPlaybackTimer
    {
    }
}
