/*
 * Window in which MainWindow sizes Win32HostBorder and places the ControlHost for the detector.
 */
using System.Windows;
using System.Windows.Controls;

namespace ActiveDisplayOff_GARLAVIO
{
    /// <summary>
    /// Win32HostWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class Win32HostWindow : Window
    {
        public Win32HostWindow()
        {
            InitializeComponent();
        }
    }
}
