/*
 * User control for the EULA view, with only the XAML-generated InitializeComponent behind it.
 */
using System.Windows;
using System.Windows.Controls;


namespace ActiveDisplayOff_GARLAVIO.View
{
    /// <summary>
    /// ADOffEULAControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ADOffEULAControl : UserControl
    {
        public ADOffEULAControl()
        {
            InitializeComponent();
        }

    }
}
