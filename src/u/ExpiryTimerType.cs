namespace u
{
    enum ExpiryTimerType
    {
    }
}
