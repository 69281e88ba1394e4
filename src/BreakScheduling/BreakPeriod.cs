using UserSettings;

namespace BreakScheduling
{
    /// <summary>
    /// One break: its length and whether it is long. When descanso_largo is above 0, every
    /// descanso_largo-th break is long and lasts tiempo_descanso_largo minutes; the others last
    /// tiempo_de_descanso minutes.
    /// </summary>
    class BreakPeriod
    {
        public readonly bool IsLong;
        public readonly int Minutes;

        /// <param name="number">The break's number, counting from 1.</param>
        public BreakPeriod(int number)
        {
            IsLong = AppSettings.Default.descanso_largo > 0 && number % AppSettings.Default.descanso_largo == 0;
            Minutes = IsLong ? AppSettings.Default.tiempo_descanso_largo : AppSettings.Default.tiempo_de_descanso;
        }
    }
}
