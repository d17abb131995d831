namespace ActiveDisplayOff_GARLAVIO.ViewModel
{
    /// <summary>
    /// State of the settings screen: the feature switch and the detection status.
    /// </summary>
    public class ADOffSettingViewModel : ModelBase
    {
        private bool isSliderEnabled = true;
        private int enableFeature;
        private int isDetect = 1;

        /// <summary>
        /// False when no camera is found, so the feature can't be switched on.
        /// </summary>
        public bool IsSliderEnabled
        {
            get { return this.isSliderEnabled; }
            set
            {
                this.isSliderEnabled = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 0: feature off, 1: feature on. A change waits to be saved with Update.
        /// </summary>
        public int EnableFeature
        {
            get { return this.enableFeature; }
            set
            {
                if (this.enableFeature != value)
                {
                    MainWindowViewModel.Instance.IsUpdate = true;
                }
                this.enableFeature = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 0: detected, 1: not detected, 2: no camera (ADOffCtrlTask.DETECT_STATUS).
        /// </summary>
        public int IsDetect
        {
            get { return this.isDetect; }
            set
            {
                this.isDetect = value;
                this.OnPropertyChanged();
            }
        }

        private static ADOffSettingViewModel _instance;
        public static ADOffSettingViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ADOffSettingViewModel();
                }
                return _instance;
            }
        }
    }
}
