namespace iTunesLib
{
    class iTunesApp
    {
    }
}
