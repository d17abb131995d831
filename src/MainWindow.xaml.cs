/*
 * Runs the main window. On construction it loads per-user settings from the registry into the
 * shared view models. Once loaded, unless the EULA is showing, it opens a host window, puts a
 * ControlHost in it and initializes the face detector against that host's native handle. Detector
 * results arrive as registered window messages through WndProc and set the detection status in the
 * setting view model. The host window is kept at a fixed offset from this window on move, on
 * display changes and on the first detection event. Buttons write settings back to the registry
 * and set App.exitCode before closing.
 */
using System;
using Microsoft.Win32;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ActiveDisplayOff_GARLAVIO.ViewModel;
using ActiveDisplayOff_GARLAVIO.View;


namespace ActiveDisplayOff_GARLAVIO
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Hosts the native window whose handle the face detector is initialized with.
        /// </summary>
        ControlHost ChildWindow;
        /// <summary>
        /// Created only on the settings path in Window_Loaded, so it is null while the EULA is
        /// shown.
        /// </summary>
        FaceDetector_Wrapper.Wrap_FaceDetect WFD;
        Win32HostWindow Win32HW;
        /// <summary>
        /// Created at the end of Window_Loaded's settings branch and stays null on the EULA path.
        /// </summary>
        BackgroundWorker bw;
        HwndSource hwndSource;


        /// <summary>
        /// Exit code reported by the Agree button.
        /// </summary>
        const int IDYES = 6;

        /// <summary>
        /// Error codes returned by InitFaceDetectEngine, each mapped to a message in Window_Loaded.
        /// Any other return value counts as success.
        /// </summary>
        private const int FD_E_INIT_ENGINE = -2146828282;
        private const int FD_E_CAMERA_BUSY = -2146828286;
        private const int FD_E_NO_CAMERA = -2146828287;
        private const int FD_E_INVALID_PARAM = -2146828284;
        private const int FD_E_INTERNAL = -2146828278;

        /// <summary>
        /// Message delivered when a camera event finishes
        /// </summary>
        private static readonly int MSG_DETECTION_EVENT = RegisterWindowMessage("MSG_DETECTION_EVENT");

        /// <summary>
        /// Message delivered when a setting window is closed
        /// </summary>
        private static readonly int MSG_SE_FOREGROUND_CONFIG = RegisterWindowMessage("MSG_SE_FOREGROUND_CONFIG");

        /// <summary>
        /// Values carried in wParam of MSG_DETECTION_EVENT. Only the first two change the detection
        /// status.
        /// </summary>
        private enum DETECTION_EVENT
        {
            DETECTION_EVENT_DETECTED = 1,
            DETECTION_EVENT_NOT_DETECTED = 2,
            DETECTION_EVENT_DETECTION_TIMEDOUT = 3,
            DETECTION_EVENT_ERROR = 4,
        }

        /// <summary>
        /// True from Window_Loaded until the first detection message. That message sets the
        /// not-detected frame opacity to 0 and moves the host window from its off-screen spot to
        /// its place beside this window.
        /// </summary>
        private bool IsfirstDetect;

        /// <summary>
        /// Windows
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int RegisterWindowMessage(string message);

        [DllImport("user32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Resource strings are looked up once per window at construction, and FindResource throws
        /// if a key is absent.
        /// </summary>
        private string IDS_APP_TITLE = (string)System.Windows.Application.Current.FindResource("IDS_APP_TITLE");
        private string IDS_MSG_INIT_ERROR = (string)System.Windows.Application.Current.FindResource("IDS_MSG_INIT_ERROR");
        private string IDS_MSG_CAMERA_USING_OTHER_APP_CONFIG = (string)System.Windows.Application.Current.FindResource("IDS_MSG_CAMERA_USING_OTHER_APP_CONFIG");
        private string IDS_MSG_CAMERA_NOT_FOUND = (string)System.Windows.Application.Current.FindResource("IDS_MSG_CAMERA_NOT_FOUND");
        private string IDS_MSG_INIT_ERROR_CONFIG = (string)System.Windows.Application.Current.FindResource("IDS_MSG_INIT_ERROR_CONFIG");


        public MainWindow()
        {
            InitializeComponent();
            this.MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);
            this.DataContext = MainWindowViewModel.Instance;
            // Setting _instance here makes Instance return this window instead of creating a
            // second one.
            _instance = this;
            // Fills the shared view models before Window_Loaded runs, so the registry values are
            // already in place when the view is shown.
            this.ReadADOffRegistry();
        }

        /// <summary>
        /// Window Loaded Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Instance.IsUpdate = false;

            // Clamps the window so its left and top are never below 4.
            if (mainWindow.Left < 4)
            {
                mainWindow.Left = 4;
            }

            if (mainWindow.Top < 4)
            {
                mainWindow.Top = 4;
            }

            // The detector, host window and worker are created only on the settings path. On the
            // EULA path, WFD, Win32HW and bw all stay null.
            if (!MainWindowViewModel.Instance.IsEULA)
            {
                Win32HW = new Win32HostWindow();
                Win32HW.Owner = this;
                // Parked off screen until the first detection event moves it into place.
                Win32HW.Left = -5000;
                Win32HW.Top = -5000;

                this.IsfirstDetect = true;

                // The border is sized before Show, so after layout its ActualHeight and
                // ActualWidth are valid for the ControlHost constructor below.
                Win32HW.Win32HostBorder.Width = Win32HW.Width;
                Win32HW.Win32HostBorder.Height = Win32HW.Height;

                Win32HW.Show();
                Win32HW.PreviewKeyDown += new KeyEventHandler(this.Window_KeyDown);
                Win32HW.MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);

                // Display changes reposition the host and start the positioning worker.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
                

                ChildWindow = new ControlHost(Win32HW.Win32HostBorder.ActualHeight,Win32HW.Win32HostBorder.ActualWidth);

                Win32HW.Win32HostBorder.Child = ChildWindow;

                WFD = new FaceDetector_Wrapper.Wrap_FaceDetect();
                // Both calls need the ControlHost's native handle, so the host must be attached to
                // the border first.
                WFD.InitFaceDetector(ChildWindow.hwndHostWindow);
                long nRet = WFD.InitFaceDetectEngine(ChildWindow.hwndHostWindow);

                string strError;

                ADOffMsgBox ADO;

                // FD_E_NO_CAMERA hides the host, disables the slider, turns the feature off in
                // memory and in the registry, and marks the status NO_CAMERA. A busy camera only
                // hides the host. The two init-error groups also set the WM_CLOSE exit code, so
                // the window closes after the message.
                switch (nRet)
                {
                    case FD_E_NO_CAMERA:
                        strError = IDS_MSG_CAMERA_NOT_FOUND;
                        this.Win32HW.Visibility = System.Windows.Visibility.Hidden;
                        ADOffSettingViewModel.Instance.IsSliderEnabled = false;
                        ADOffSettingViewModel.Instance.EnableFeature = 0;
                        this.WriteADOffRegistry(0);
                        ADOffSettingViewModel.Instance.IsDetect = (int)ADOffCtrlTask.DETECT_STATUS.NO_CAMERA;
                        break;

                    case FD_E_CAMERA_BUSY:
                        strError = IDS_MSG_CAMERA_USING_OTHER_APP_CONFIG;
                        this.Win32HW.Visibility = System.Windows.Visibility.Hidden;
                        break;

                    case FD_E_INTERNAL:
                    case FD_E_INVALID_PARAM:
                        strError = IDS_MSG_INIT_ERROR_CONFIG;
                        this.Win32HW.Visibility = System.Windows.Visibility.Hidden;
                        App.exitCode = App.WM_CLOSE;
                        break;

                    case FD_E_INIT_ENGINE:
                        strError = IDS_MSG_INIT_ERROR;
                        this.Win32HW.Visibility = System.Windows.Visibility.Hidden;
                        App.exitCode = App.WM_CLOSE;
                        break;

                    default:
                        strError = "";
                        break;
                }

                // An empty strError means initialization succeeded, and no message box is shown.
                if (strError != "")
                {
                    ADO = new ADOffMsgBox(this, IDS_APP_TITLE, strError);
                    ADO.Owner = this;
                    // setTopLeft places the box first, then its left edge gets the same floor of 4
                    // as the main window.
                    ADO.setTopLeft();

                    if (ADO.Left < 4)
                    {
                        ADO.Left = 4;
                    }

                    ADO.ShowDialog();

                    // Only the init-error cases close. No camera and a busy camera leave the
                    // settings open.
                    if (App.exitCode == App.WM_CLOSE)
                    {
                        Close();
                    }
                }

                // The worker is created here but is first started by
                // SystemEvents_DisplaySettingsChanged.
                bw = new BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            }

            this.Focus();
            this.Opacity = 1;
        }

        /// <summary>
        /// Window Location Chenged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_LocationChenged(object sender, EventArgs e)
        {
            if (this.Win32HW != null)
            {
                if (!MainWindowViewModel.Instance.IsEULA)
                {
                    // Keeps the host at 237+6 = 243 right and 163+6 = 169 down from this window's
                    // top-left; for example, Left 100 and Top 50 put the host at 343, 219.
                    // SystemEvents_DisplaySettingsChanged, SetPositionWorker and WndProc use the
                    // same offset.
                    this.Win32HW.Left = this.Left + 237 + 6;
                    this.Win32HW.Top = this.Top + 163 + 6;
                }
            }
        }

        /// <summary>
        /// SystemEvents_DisplaySettingsChanged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // Moves the host once right away, then the worker repeats the move twenty more times
            // over about 200 ms.
            if (this.Win32HW != null)
            {
                if (!MainWindowViewModel.Instance.IsEULA)
                {
                    this.Win32HW.Left = this.Left + 237 + 6;
                    this.Win32HW.Top = this.Top + 163 + 6;
                }
            }

            // RunWorkerAsync throws while the worker is busy, so a change during a running pass is
            // skipped. bw is still null while Window_Loaded shows an error dialog.
            if (bw != null && !bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Function for Finalize FaceDetector_Wrapper
        /// </summary>
        public void EndFaceDetector()
        {
            // Ends the detector's settings UI. WFD exists only after the settings view has loaded,
            // so call this only on that path.
            WFD.EndSettingUI();
        }

        //SetPosition Backbroundworker
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. It queues 20 position updates to the UI thread about 10 ms
            // apart, because Win32HW may only be changed on the dispatcher thread.
            for (int i = 0; i < 20; i++)
            {
                this.Dispatcher.BeginInvoke(new Action(SetPositionWorker));
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Set Win32HostWindow Position
        /// </summary>
        private void SetPositionWorker()
        {
            if (this.Win32HW != null)
            {
                if (!MainWindowViewModel.Instance.IsEULA)
                {
                    this.Win32HW.Left = this.Left + 237 + 6;
                    this.Win32HW.Top = this.Top + 163 + 6;
                }
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// min botton click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// mouse map left button down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be held down. This handler is also attached to
            // Win32HW, so dragging the host moves this window.
            this.DragMove();
            
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// Close button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Option button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOption_Click(object sender, RoutedEventArgs e)
        {
            // MainWindowViewModel holds the last saved options, and ADOffOptionViewModel holds the
            // ones being edited in the dialog.
            ADOffOptionView option = new ADOffOptionView();
            option.Owner = this;
            option.DataContext = ADOffOptionViewModel.Instance;

            // OK saves the options at once. Cancel, × and Esc put back the saved values.
            if (option.ShowDialog() == true)
            {
                this.WriteOptionRegistry(ADOffOptionViewModel.Instance.Battery, ADOffOptionViewModel.Instance.WorkStationLock);
                MainWindowViewModel.Instance.Battery = ADOffOptionViewModel.Instance.Battery;
                MainWindowViewModel.Instance.WorkStationLock = ADOffOptionViewModel.Instance.WorkStationLock;

                // The Run entry is rewritten only when MainWindowViewModel.AutoRun is true, which
                // this file sets only from the registry at construction.
                if (MainWindowViewModel.Instance.AutoRun)
                {
                    this.WriteRunRegistry();
                }
            }
            else
            {
                ADOffOptionViewModel.Instance.Battery = MainWindowViewModel.Instance.Battery;
                ADOffOptionViewModel.Instance.WorkStationLock = MainWindowViewModel.Instance.WorkStationLock;
            }
        }

        /// <summary>
        /// OK button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OK_Click(object sender, RoutedEventArgs e)
        {
            // Saves EnableFeature and reports 0. Cancel below reports 1 and saves nothing.
            this.WriteADOffRegistry(MainWindowViewModel.Instance.EnableFeature);
            App.exitCode = 0;
            this.Close();
        }
        /// <summary>
        /// cancel button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            App.exitCode = 1;
            this.Close();
        }
        /// <summary>
        /// Update button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Update_Click(object sender, RoutedEventArgs e)
        {
            // Saves without closing and clears IsUpdate, which Window_Loaded also clears.
            this.WriteADOffRegistry(MainWindowViewModel.Instance.EnableFeature);
            MainWindowViewModel.Instance.IsUpdate = false;
        }

        /// <summary>
        /// Agree button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Agree_Click(object sender, RoutedEventArgs e)
        {
            // The EULA buttons report the choice only through the exit code, IDYES for agree and 0
            // for not agree. This window writes no Agreement value.
            App.exitCode = IDYES;
            Close();
        }

        /// <summary>
        /// Not Agree button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_NotAgree_Click(object sender, RoutedEventArgs e)
        {
            App.exitCode = 0;
            Close();
        }

        /// <summary>
        /// write registry
        /// </summary>
        /// <param name="nEnableFeature"></param>
        private void WriteADOffRegistry(int nEnableFeature)
        {
            // CreateSubKey opens the key or creates it, so the first save also works when the key
            // does not exist yet.
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Solvimex\\ActiveDisplayOff");

            if (regKey == null) return;

            regKey.SetValue("EnableFeature", nEnableFeature, Microsoft.Win32.RegistryValueKind.DWord);

            regKey.Close();
        }

        /// <summary>
        /// write option registry
        /// </summary>
        /// <param name="bBattery"></param>
        /// <param name="bWorkStationLock"></param>
        private void WriteOptionRegistry(bool bBattery, bool bWorkStationLock)
        {
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Solvimex\\ActiveDisplayOff");

            if (regKey == null) return;

            // Booleans are stored as DWORD 1 or 0, which matches the == 1 test in
            // ReadADOffRegistry.
            regKey.SetValue("Battery", (bBattery ? 1 : 0), Microsoft.Win32.RegistryValueKind.DWord);
            regKey.SetValue("WorkStationLock", (bWorkStationLock ? 1 : 0), Microsoft.Win32.RegistryValueKind.DWord);

            regKey.Close();
        }

        /// <summary>
        /// Read registry
        /// </summary>
        private void ReadADOffRegistry()
        {
            RegistryKey regKey;

            // With no key, nothing is loaded and the view models keep their defaults. The battery
            // check below is also skipped, leaving IsBatterySupport unchanged.
            regKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Solvimex\\ActiveDisplayOff");
            if (regKey == null) return;

            // Each flag is true only when the DWORD equals 1. A missing value reads as 0.
            MainWindowViewModel.Instance.AutoRun = (int)regKey.GetValue("AutoRun", 0) == 1;
            MainWindowViewModel.Instance.Battery = (int)regKey.GetValue("Battery", 0) == 1;
            MainWindowViewModel.Instance.EnableFeature = (int)regKey.GetValue("EnableFeature", 0);
            MainWindowViewModel.Instance.WorkStationLock = (int)regKey.GetValue("WorkStationLock", 0) == 1;
            ADOffOptionViewModel.Instance.AutoRun = (int)regKey.GetValue("AutoRun", 0) == 1;
            ADOffOptionViewModel.Instance.Battery = (int)regKey.GetValue("Battery", 0) == 1;
            ADOffOptionViewModel.Instance.WorkStationLock = (int)regKey.GetValue("WorkStationLock", 0) == 1;
            ADOffSettingViewModel.Instance.EnableFeature = (int)regKey.GetValue("EnableFeature", 0);

            regKey.Close();

            // The battery option is offered only when the ACPI PNP0C0A device key exists under the
            // local machine.
            regKey = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Enum\\ACPI\\PNP0C0A");
            if (regKey == null)
            {
                ADOffOptionViewModel.Instance.IsBatterySupport = false;
                return;
            }

            ADOffOptionViewModel.Instance.IsBatterySupport = true;

            regKey.Close();
        }

        /// <summary>
        /// Write Autorun registry
        /// </summary>
        private void WriteRunRegistry()
        {
            String strCmdLine;
            
            RegistryKey regKey;

            regKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

            if (regKey == null) return;

            // Builds the quoted executable path followed by /start, for example
            // "C:\App\ActiveDisplayOff_GARLAVIO.exe" /start. A launch from the Run entry therefore
            // passes App.OnStartup's check and opens this window directly.
            strCmdLine = ('"' + System.Environment.GetCommandLineArgs()[0] + '"');
            strCmdLine += " /start";

            // The value name comes from the App_Name resource, so saving again overwrites the same
            // entry.
            regKey.SetValue((string)System.Windows.Application.Current.FindResource("App_Name"), strCmdLine, Microsoft.Win32.RegistryValueKind.String);

            regKey.Close();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The hook needs the native HwndSource, which exists only once OnSourceInitialized
            // runs.
            hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            if (hwndSource != null)
            {
                hwndSource.AddHook(WndProc);
            }
        }

        IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                // RegisterWindowMessage returns values in 0xC000 through 0xFFFF, so any message
                // below 0x0401 is passed on untouched. handled stays false for every message.
                if (msg < 0x0401)
                {
                    return IntPtr.Zero;
                }

                if (msg == MSG_DETECTION_EVENT)
                {
                    if (this.IsfirstDetect)
                    {
                        this.IsfirstDetect = false;
                        MainWindowViewModel.Instance.Set_NotDetectFrameOpacity(0);
                        this.Win32HW.Left = this.Left + 237 + 6;
                        this.Win32HW.Top = this.Top + 163 + 6;
                    }

                    // wParam holds the event. Timeout, error and unknown values leave the status
                    // unchanged.
                    DETECTION_EVENT ev = (DETECTION_EVENT)(int)wParam;
                    switch (ev)
                    {
                        case DETECTION_EVENT.DETECTION_EVENT_DETECTED:
                            ADOffSettingViewModel.Instance.IsDetect = (int)ADOffCtrlTask.DETECT_STATUS.OTHER;
                            break;

                        case DETECTION_EVENT.DETECTION_EVENT_NOT_DETECTED:
                            ADOffSettingViewModel.Instance.IsDetect = (int)ADOffCtrlTask.DETECT_STATUS.BOTH_ZERO;
                            break;
                        default:
                            break;
                    }
                }

                if (msg == MSG_SE_FOREGROUND_CONFIG)
                {
                    // Brings this window to the front, restoring it first if it is minimized.
                    if (this.WindowState == System.Windows.WindowState.Minimized)
                    {
                        this.WindowState = System.Windows.WindowState.Normal;
                    }
                    HwndSource w = PresentationSource.FromVisual(this) as HwndSource;
                    MainWindow.SetForegroundWindow(w.Handle);
                }
                return IntPtr.Zero;
            }
            catch (Exception)
            {
                // Any exception while handling is dropped, and the message is reported as
                // unhandled.
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// mainWindow_Closeing Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainWindow_Closing(object sender, CancelEventArgs e)
        {
            // WFD exists only when the settings view was loaded, so on the EULA path the detector
            // UI is not ended.
            if (!MainWindowViewModel.Instance.IsEULA)
            {
                this.WFD.EndSettingUI();
            }
        }

        /// <summary>
        /// Window KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Also attached to the host window's PreviewKeyDown, so Alt+F4 while the host has
            // focus closes this window.
            if (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) || e.KeyboardDevice.IsKeyDown(Key.RightAlt))
            {
                if (e.KeyboardDevice.IsKeyDown(Key.F4))
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Set by the constructor. The getter creates a window only when none has been constructed
        /// yet.
        /// </summary>
        private static MainWindow _instance;
        public static MainWindow Instance
        {
            get { 
                if(_instance == null){
                    _instance = new MainWindow();
                }
                return _instance;
            }
        }
    }
}
