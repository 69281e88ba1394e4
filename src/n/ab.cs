namespace n
{
    /// <summary>
    /// The program's texts.
    /// </summary>
    static class ab
    {
        internal const string String2 = " breaks";
        internal const string String3 = "No long breaks";
        internal const string String6 = "Minutes of work before each break";
        internal const string String7 = "Shows a notice in the notification area one minute before a break";
        internal const string String8 = "Minutes that each break lasts";
        internal const string String9 = "None: no sound. Sound: a system sound when a break starts and ends. iTunes playlist: iTunes plays the chosen playlist. iTunes: iTunes plays what it has";
        internal const string String10 = "Music plays during breaks only";
        internal const string String11 = "Music plays during work and pauses for breaks";
        internal const string String12 = "Music plays during work and breaks";
        internal const string String13 = "protector2 counts your work time and reminds you to take a break.\n\nTimes: how long you work before a break, how long a break lasts, and how often a long break comes.\nBreaks: whether a break can be cancelled or postponed, and a notice one minute before.\nMusic: a sound or iTunes music during breaks, work or both.\n\nDouble-click the icon in the notification area to open these settings.";
        internal const string String14 = "{0} min";
        internal const string String15 = "About protector2";
        internal const string String16 = "Enter your licence key:";
        internal const string String17 = "The licence key is not valid.";
        internal const string String18 = "Next break in {0}";
        internal const string String19 = "Break: {0} left";
        internal const string String20 = "A break starts in one minute.";
        internal const string String21 = "Time for a long break";
        internal const string String22 = "Time for a break";
        internal const string String23 = "Cancel";
        internal const string String24 = "Postpone";
    }
}
