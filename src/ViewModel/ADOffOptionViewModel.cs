/*
 * Holds the options dialog's three flags and whether the machine has a battery, raising
 * PropertyChanged through ModelBase on every assignment, even when the value doesn't change. One
 * lazily created instance is shared through Instance.
 */
namespace ActiveDisplayOff_GARLAVIO.ViewModel
{
    /// <summary>
    /// State of the options dialog.
    /// </summary>
    public class ADOffOptionViewModel : ModelBase
    {
        private bool autoRun;
        private bool battery;
        private bool workStationLock;
        private bool isBatterySupport;

        public bool AutoRun
        {
            get { return this.autoRun; }
            set
            {
                // Unlike ADOffSettingViewModel.EnableFeature, setting this doesn't mark
                // MainWindowViewModel.IsUpdate.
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
        /// True when the machine has a battery.
        /// </summary>
        public bool IsBatterySupport
        {
            get { return this.isBatterySupport; }
            set
            {
                this.isBatterySupport = value;
                this.OnPropertyChanged();
            }
        }

        private static ADOffOptionViewModel _instance;
        public static ADOffOptionViewModel Instance
        {
            get
            {
                // The object is built on the first read, so every later caller gets the same one,
                // and its flags start false.
                if (_instance == null)
                {
                    _instance = new ADOffOptionViewModel();
                }
                return _instance;
            }
        }
    }
}
