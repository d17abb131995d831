using System.Windows.Controls;
using ActiveDisplayOff_GARLAVIO.View;


namespace ActiveDisplayOff_GARLAVIO.ViewModel
{
    /// <summary>
    /// State of the main window and the settings read from the registry.
    /// </summary>
    public class MainWindowViewModel : ModelBase
    {
        private bool isEULA;
        private bool isUpdate;
        private bool autoRun;
        private bool battery;
        private bool workStationLock;
        private UserControl rightContent;
        private double notDetectFrameOpacity = 1;

        /// <summary>
        /// True while the licence is shown instead of the settings.
        /// </summary>
        public bool IsEULA
        {
            get { return this.isEULA; }
            set
            {
                this.isEULA = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// True while a change waits to be saved with Update.
        /// </summary>
        public bool IsUpdate
        {
            get { return this.isUpdate; }
            set
            {
                this.isUpdate = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// The feature switch that the settings screen edits, kept in ADOffSettingViewModel.
        /// </summary>
        public int EnableFeature
        {
            get { return ADOffSettingViewModel.Instance.EnableFeature; }
            set { ADOffSettingViewModel.Instance.EnableFeature = value; }
        }

        public bool AutoRun
        {
            get { return this.autoRun; }
            set
            {
                this.autoRun = value;
                this.OnPropertyChanged();
            }
        }

        public bool Battery
        {
            get { return this.battery; }
            set
            {
                this.battery = value;
                this.OnPropertyChanged();
            }
        }

        public bool WorkStationLock
        {
            get { return this.workStationLock; }
            set
            {
                this.workStationLock = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// The screen that the main window's right content shows.
        /// </summary>
        public UserControl RightContent
        {
            get { return this.rightContent; }
            set
            {
                this.rightContent = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Opacity of the frame shown until the first detection event.
        /// </summary>
        public double NotDetectFrameOpacity
        {
            get { return this.notDetectFrameOpacity; }
            set
            {
                this.notDetectFrameOpacity = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shows the licence screen.
        /// </summary>
        public void setEULAControl()
        {
            ADOffEULAControl control = new ADOffEULAControl();
            control.DataContext = ADOffEULAViewModel.Instance;
            this.RightContent = control;
        }

        /// <summary>
        /// Shows the settings screen.
        /// </summary>
        public void setSettingControl()
        {
            ADOffSettingControl control = new ADOffSettingControl();
            control.DataContext = ADOffSettingViewModel.Instance;
            this.RightContent = control;
        }

        /// <summary>
        /// Sets the opacity of the not-detected frame.
        /// </summary>
        /// <param name="opacity"></param>
        public void Set_NotDetectFrameOpacity(double opacity)
        {
            this.NotDetectFrameOpacity = opacity;
        }

        private static MainWindowViewModel _instance;
        public static MainWindowViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MainWindowViewModel();
                }
                return _instance;
            }
        }
    }
}
