namespace a
{
    class BreakPeriod
    {
    }
}
