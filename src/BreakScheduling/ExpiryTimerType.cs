namespace BreakScheduling
{
    /// <summary>
    /// Which period the running countdown ends.
    /// </summary>
    enum ExpiryTimerType
    {
        Work,
        Break
    }
}
