namespace protector2
{
    class ScreenSaver2 : System.Windows.Forms.Form
    {
    }
}
