/// <summary>
/// Stand-in for the program's hidden strings: the buy address (acj), the website address (aci) and
/// the playlist dialog's first file name (aeh). They stay hidden here, so each method returns an
/// empty string; the links then start nothing.
/// </summary>
static class ResourceKeys
{
    public static object acj() { return ""; }
    public static object aci() { return ""; }
    public static object aeh() { return ""; }
}
