namespace BreakScheduling
{
    class BreakScheduler
    {
    }
}
