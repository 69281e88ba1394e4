using UserSettings;

namespace BreakScheduling
{
    /// <summary>
    /// What the break screen offers: Cancel when permitir_cancelar is set, and Postpone while
    /// postpones are left. They start at permitir_aplazar and are back there once a break is taken.
    /// </summary>
    class ScreenSaverConfig
    {
        public int PostponesLeft = AppSettings.Default.permitir_aplazar;

        public bool CanCancel
        {
            get { return AppSettings.Default.permitir_cancelar; }
        }

        public bool CanPostpone
        {
            get { return PostponesLeft > 0; }
        }

        public void BreakTaken()
        {
            PostponesLeft = AppSettings.Default.permitir_aplazar;
        }
    }
}
