namespace ActiveDisplayOff_GARLAVIO
{
    /// <summary>
    /// Detection status names, as ConvertDetectText reads them.
    /// </summary>
    public class ADOffCtrlTask
    {
        /// <summary>
        /// Values of ADOffSettingViewModel.IsDetect.
        /// </summary>
        public enum DETECT_STATUS
        {
            OTHER = 0,
            BOTH_ZERO = 1,
            NO_CAMERA = 2,
        }
    }
}
