/*
 * Decides at startup whether this window runs at all. Without a leading /start argument it
 * launches a sibling executable and exits. With it, it builds MainWindow, lets ToShowDisclaimer
 * pick the EULA or the settings view from a per-user registry flag, and shows the window. The
 * static exitCode is set by MainWindow's buttons and error paths and becomes the process exit code
 * on exit.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;

using System.Windows;
using ActiveDisplayOff_GARLAVIO.ViewModel;
using ActiveDisplayOff_GARLAVIO.View;
using Microsoft.Win32;


namespace ActiveDisplayOff_GARLAVIO
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private static MainWindow view;
        public static int exitCode;

        protected override void OnStartup(StartupEventArgs e)
        {
            string applicationPath;
            string newAppName;
            string appPath;


            // Any launch without "/start" as the first argument hands off. For example, a path
            // ending in ActiveDisplayOff_GARLAVIO.exe becomes the same folder's
            // ActiveDisplayOff.exe, a failure to start it is ignored, and this process exits with
            // 0.
            if (e.Args.Length < 1 || !e.Args[0].Equals("/start"))
            {
                applicationPath = System.Environment.GetCommandLineArgs()[0];
                newAppName = applicationPath.Replace("ActiveDisplayOff_GARLAVIO.exe", "ActiveDisplayOff.exe");

                appPath = System.IO.Path.GetFullPath(newAppName);

                try
                {
                    System.Diagnostics.Process.Start(appPath);
                }
                catch { }

                System.Environment.Exit(0);
                return;
            }

            // view must exist before ToShowDisclaimer runs, because that method switches the view
            // model reached through view.DataContext.
            view = new MainWindow();

            ToShowDisclaimer();

            view.Show();
            base.OnStartup(e);

            App.exitCode = 0;
        }

        /// <summary>
        /// To Show EULA or Setting Window
        /// </summary>
        public static void ToShowDisclaimer()
        {
            int nAccept = 0;

            try
            {
                // If the key is missing, nAccept stays 0. If the Agreement value is missing or not
                // an int, the cast throws and the empty catch also leaves 0. Either way the EULA
                // is shown.
                GetDisclaimerAcceptFlag(ref nAccept);
            }
            catch (Exception)
            {
            }

            if (nAccept == 0)
            {
                (view.DataContext as MainWindowViewModel).setEULAControl();
                (view.DataContext as MainWindowViewModel).IsEULA = true;
            }
            else
            {
                (view.DataContext as MainWindowViewModel).setSettingControl();
                (view.DataContext as MainWindowViewModel).IsEULA = false;
            }
        }

        /// <summary>
        /// Function to get whether the EULA agreed or not, from the registry
        /// </summary>
        /// <param name="disclaimer">0:NotAccepted 1:Accepted </param>
        private static void GetDisclaimerAcceptFlag(ref int disclaimer)
        {
            RegistryKey regKey;

            regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Solvimex\\ActiveDisplayOff");
            if(regKey == null)
               return;

            disclaimer = (int)regKey.GetValue("Agreement");
            regKey.Close();
        }

        /// <summary>
        /// Application_Exit Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // Copies whatever exitCode the window left, for example 1 after Cancel or WM_CLOSE
            // after an init error.
            e.ApplicationExitCode = App.exitCode;
        }

        /// <summary>
        /// Exit code MainWindow sets before closing when detector initialization fails.
        /// </summary>
        public static int WM_CLOSE
        {
            get
            {
                return 16;
            }
        }
    }
}
