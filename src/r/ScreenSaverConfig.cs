namespace r
{
    class ScreenSaverConfig
    {
    }
}
