namespace Resources
{
    /// <summary>
    /// The program's texts.
    /// </summary>
    static class Texts
    {
        internal const string BreaksSuffix = " breaks";
        internal const string NoLongBreaks = "No long breaks";
        internal const string WorkTimeToolTip = "Minutes of work before each break";
        internal const string WarnBeforeToolTip = "Shows a notice in the notification area one minute before a break";
        internal const string BreakDurationToolTip = "Minutes that each break lasts";
        internal const string PlayerToolTip = "None: no sound. Sound: a system sound when a break starts and ends. iTunes playlist: iTunes plays the chosen playlist. iTunes: iTunes plays what it has";
        internal const string PlayType1ToolTip = "Music plays during breaks only";
        internal const string PlayType2ToolTip = "Music plays during work and pauses for breaks";
        internal const string PlayType3ToolTip = "Music plays during work and breaks";
        internal const string Help = "protector2 counts your work time and reminds you to take a break.\n\nTimes: how long you work before a break, how long a break lasts, and how often a long break comes.\nBreaks: whether a break can be cancelled or postponed, and a notice one minute before.\nMusic: a sound or iTunes music during breaks, work or both.\n\nDouble-click the icon in the notification area to open these settings.";
        internal const string Minutes = "{0} min";
        internal const string AboutTitle = "About protector2";
        internal const string EnterLicenceKey = "Enter your licence key:";
        internal const string InvalidLicenceKey = "The licence key is not valid.";
        internal const string NextBreakIn = "Next break in {0}";
        internal const string BreakTimeLeft = "Break: {0} left";
        internal const string BreakInOneMinute = "A break starts in one minute.";
        internal const string LongBreakTitle = "Time for a long break";
        internal const string BreakTitle = "Time for a break";
        internal const string Cancel = "Cancel";
        internal const string Postpone = "Postpone";
    }
}
