using System.Windows.Forms;
using UserSettings;

namespace BreakScheduling
{
    /// <summary>
    /// Counts the work period down, then the break, then work again, one second at a time. Each
    /// period reads the settings as it starts, so saved changes apply from the next period.
    /// </summary>
    class BreakScheduler
    {
        /// <summary>
        /// Minutes of work that a postponed break gives before it comes back.
        /// </summary>
        public const int PostponeMinutes = 5;

        private readonly Timer timer = new Timer { Interval = 1000 };
        private readonly ScreenSaverConfig screenSaverConfig;
        private int breaksTaken;
        public ExpiryTimerType Type;
        public BreakPeriod Break;
        public int SecondsLeft;

        /// <summary>
        /// Raised each second, and when a period starts, with the seconds left.
        /// </summary>
        public event protector2.evento_segundos segundos;
        /// <summary>
        /// Raised when work or a break starts, before segundos.
        /// </summary>
        public event protector2.evento cambio;

        public BreakScheduler(ScreenSaverConfig screenSaverConfig)
        {
            this.screenSaverConfig = screenSaverConfig;
            timer.Tick += timer_Tick;
        }

        public void Start()
        {
            Begin(ExpiryTimerType.Work, AppSettings.Default.tiempo_de_trabajo * 60);
            timer.Start();
        }

        /// <summary>
        /// Ends the running break now. It counts as taken, so the postpones are back.
        /// </summary>
        public void EndBreak()
        {
            breaksTaken++;
            screenSaverConfig.BreakTaken();
            Begin(ExpiryTimerType.Work, AppSettings.Default.tiempo_de_trabajo * 60);
        }

        /// <summary>
        /// Puts the running break off: it comes back after PostponeMinutes of work.
        /// </summary>
        public void Postpone()
        {
            screenSaverConfig.PostponesLeft--;
            Begin(ExpiryTimerType.Work, PostponeMinutes * 60);
        }

        internal void timer_Tick(object sender, System.EventArgs e)
        {
            if (--SecondsLeft > 0)
            {
                segundos?.Invoke(SecondsLeft);
            }
            else if (Type == ExpiryTimerType.Work)
            {
                Break = new BreakPeriod(breaksTaken + 1);
                Begin(ExpiryTimerType.Break, Break.Minutes * 60);
            }
            else
            {
                EndBreak();
            }
        }

        private void Begin(ExpiryTimerType type, int seconds)
        {
            Type = type;
            SecondsLeft = seconds;
            cambio?.Invoke();
            segundos?.Invoke(SecondsLeft);
        }
    }
}
