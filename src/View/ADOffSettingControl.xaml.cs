using System.Windows;
using System.Windows.Controls;


namespace ActiveDisplayOff_GARLAVIO.View
{
    /// <summary>
    /// ADOffSettingControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ADOffSettingControl : UserControl
    {
        /// <summary>
        /// The feature switch and the detection status, bound to ADOffSettingViewModel.
        /// </summary>
        public ADOffSettingControl()
        {
            InitializeComponent();
        }
    }
}
