/*
 * Callback types, one without arguments and one carrying seconds.
 */
namespace protector2
{
    public delegate void evento();
    public delegate void evento_segundos(int Segundos);
}
