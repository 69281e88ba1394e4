/*
 * Connects the tray window, the break scheduler, the music timer and the break screen, and keeps
 * the product license. The constructor loads a saved license if one validates, hooks the window's
 * events and then starts the scheduler. After that, two scheduler callbacks drive the rest: cambio
 * runs on each switch between work and break, and segundos runs on each countdown tick. A break
 * screen exists only while a break runs, and its cancel and postpone events go straight back to
 * the scheduler. The license only reaches the window through actualizar_formulario.
 */
using System.IO;
using System.Windows.Forms;
using protector2;

namespace App.Licensing
{
    class LicenseChecker
    {

        /// <summary>
        /// Key and signature data passed to every Validate call, both for the saved file and for a
        /// typed key.
        /// </summary>
        private const string LicenseParameters = @"<LicenseParameters><RSAKeyValue><Modulus>tCutAXgniGR2iGTFFyaSl3av0v4Rd4qGeCgzF3CvaHYFzlDxsUf8Itt8tXziGlZJGusZcfaqkl+LhF8WAtodHteaUulqxgcx+I9sE3sN67BbyuEWMHcKMgVSHOpDIdEjFNhbM8FxIipTlMdqFXSxTFB11o5LiR1w+3mwoRRlNh8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>CyOI8Zn9CHHtDqssu0nIZ53IqV2ZqM+dhnaU9Ispttup/XCTNkwXYjOLfX2IyxHD3GNTfSQHGPsd1UAXvQ29hp/l56qTOfnXxScl2+8zMnooXDmM4xJBnt31G0DZ8OnQTTHjwX6S33ftsu/zwP+ns5OmSCsOd+58tBKtPmQJFjg=</DesignSignature><RuntimeSignature>bMReUmLQbcaRf6nqiP+hdzte3S2d1JAHYouMhefpuQgPRLsO3z9mtvyCRmU7/nrKh/PoRNv3xy/bIie0YcvYpMmQk3fnEKxqcTX52FKqiJG8BAmCyVkY3B0KeBPmc6najBCrCmGQSxA1nNH8WRromIyqR+0FZf0aXIMKMXD7KnA=</RuntimeSignature><KeyStrength>7</KeyStrength></LicenseParameters>";
        /// <summary>
        /// A relative name, so it is read and written in the current working directory.
        /// </summary>
        const string LicenseFile = "LicensedApp.lic";
        private Form1 mainForm;
        private ScreenSaver2 screenSaver;
        private BreakScheduling.BreakPeriod breakPeriod;
        private Playback.MediaPlaybackTimer playbackTimer;
        private BreakScheduling.ExpiryTimerType expiryTimerType;
        private BreakScheduling.BreakScheduler breakScheduler;

        private TimeFormatter firstFormatter;
        private TimeFormatter secondFormatter;
        private TimeFormatter thirdFormatter;
        private TimeFormatter fourthFormatter;
        private bool firstFlag;
        private bool secondFlag;
        private string text;
        private BreakScheduling.ScreenSaverConfig screenSaverConfig;
        /// <summary>
        /// Stays null while no key has validated; mostrarventana reports that to the window as
        /// unlicensed.
        /// </summary>
        private global::Licensing.ProductLicense license;

        public LicenseChecker()
        {
            if (File.Exists(LicenseFile))
            {
                // A file whose text fails validation leaves license null, just as a missing file
                // does.
                license = global::Licensing.ProductLicense.Validate(File.ReadAllText(LicenseFile), LicenseParameters);
            }
            mainForm = new Form1();
            mainForm.mostrarventana += mostrarventana;
            mainForm.ayuda += ayuda;
            mainForm.registrar += registrar;
            // The tray icon goes down with the program, before its finalizer would try to.
            Application.ApplicationExit += (sender, e) => mainForm.NotifyIcon1.Visible = false;
            playbackTimer = new Playback.MediaPlaybackTimer();
            screenSaverConfig = new BreakScheduling.ScreenSaverConfig();
            breakScheduler = new BreakScheduling.BreakScheduler(screenSaverConfig);
            breakScheduler.cambio += cambio;
            breakScheduler.segundos += segundos;
            // Both handlers are attached before Start, so the scheduler's first callbacks reach
            // this class.
            breakScheduler.Start();
        }

        /// <summary>
        /// Shows the break screen when a break starts, and closes it when work starts again; the
        /// music follows.
        /// </summary>
        private void cambio()
        {
            // Kept in a field because segundos uses it on every tick to pick the tray text and
            // whether a break screen exists.
            expiryTimerType = breakScheduler.Type;
            playbackTimer.cambio(expiryTimerType);
            if (expiryTimerType == BreakScheduling.ExpiryTimerType.Break)
            {
                breakPeriod = breakScheduler.Break;
                // Each break gets a new screen with the scheduler's current break and the shared
                // config.
                screenSaver = new ScreenSaver2(breakPeriod, screenSaverConfig);
                screenSaver.cancelar += breakScheduler.EndBreak;
                screenSaver.aplazar += breakScheduler.Postpone;
                screenSaver.Show();
            }
            else if (screenSaver != null)
            {
                // The null check covers a switch to work when no break screen was ever opened.
                screenSaver.Close();
                screenSaver = null;
            }
        }

        /// <summary>
        /// Puts the time left in the tray text and on the break screen, and warns one minute before
        /// a break when avisar_antes is set.
        /// </summary>
        private void segundos(int segundos)
        {
            // Minutes and zero-padded seconds, e.g. 125 gives 2 and 05, so "2:05", and 59 gives
            // "0:59".
            text = segundos / 60 + ":" + (segundos % 60).ToString("00");
            if (expiryTimerType == BreakScheduling.ExpiryTimerType.Break)
            {
                mainForm.cambiar_texto_icono(string.Format(Resources.Texts.BreakTimeLeft, text));
                // Uses the screen that cambio opened when this Break period began.
                screenSaver.mostrar_tiempo(text);
                return;
            }
            mainForm.cambiar_texto_icono(string.Format(Resources.Texts.NextBreakIn, text));
            // The warning fires only on the tick that reports exactly 60 seconds of work left.
            if (segundos == 60 && UserSettings.AppSettings.Default.avisar_antes)
            {
                mainForm.NotifyIcon1.BalloonTipText = Resources.Texts.BreakInOneMinute;
                // The balloon's timeout is given in milliseconds.
                mainForm.NotifyIcon1.ShowBalloonTip(10000);
            }
        }

        /// <summary>
        /// Shows the window with the saved values when it is hidden, and hides it when it is shown.
        /// </summary>
        private void mostrarventana()
        {
            if (mainForm.Visible)
            {
                mainForm.Hide();
                // The Run key is rewritten each time the window hides, so a changed "iniciar"
                // setting takes effect then.
                iniciar_con_windows();
            }
            else
            {
                mainForm.actualizar_formulario(license != null);
                mainForm.Show();
                mainForm.Activate();
            }
        }

        private void ayuda()
        {
            MessageBox.Show(Resources.Texts.Help, Application.ProductName);
        }

        private void registrar()
        {
            // The typed key goes through registrar_clave, and any false result shows the
            // invalid-key message.
            if (!registrar_clave(Microsoft.VisualBasic.Interaction.InputBox(Resources.Texts.EnterLicenceKey, Application.ProductName)))
            {
                MessageBox.Show(Resources.Texts.InvalidLicenceKey, Application.ProductName);
            }
        }

        /// <summary>
        /// A valid key is written to LicenseFile and hides Register and Buy; an empty or invalid key
        /// changes nothing and returns false.
        /// </summary>
        internal bool registrar_clave(string clave)
        {
            global::Licensing.ProductLicense checkedLicense = global::Licensing.ProductLicense.Validate(clave, LicenseParameters);
            if (checkedLicense == null)
            {
                return false;
            }
            // The file is written only after the key validates, so this method never stores a
            // rejected key for the next start.
            File.WriteAllText(LicenseFile, clave);
            license = checkedLicense;
            mainForm.actualizar_formulario(true);
            return true;
        }

        /// <summary>
        /// Starts the program with Windows when "iniciar" is saved, through the user's Run key.
        /// </summary>
        private void iniciar_con_windows()
        {
            // CreateSubKey opens the key or creates it, and the using block closes it.
            using (Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (UserSettings.AppSettings.Default.iniciar)
                {
                    run.SetValue(Application.ProductName, Application.ExecutablePath);
                }
                else
                {
                    // Passing false means no exception is thrown when the value is absent.
                    run.DeleteValue(Application.ProductName, false);
                }
            }
        }
    }
}
