namespace protector2
{
    static class Program
    {
        /// <summary>
        /// The program starts hidden in the notification area and runs until Exit is chosen.
        /// </summary>
        [System.STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            App.Licensing.LicenseChecker checker = new App.Licensing.LicenseChecker();
            System.Windows.Forms.Application.Run();
            System.GC.KeepAlive(checker);
        }
    }
}
