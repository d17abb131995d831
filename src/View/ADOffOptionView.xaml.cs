/*
 * Option dialog whose OK and Cancel buttons and keyboard shortcuts set DialogResult, plus two
 * one-way value converters that turn an integer into a bool or into a localized detection-status
 * resource. Once loaded, the window sizes both buttons to the wider one; it can be dragged with
 * the left mouse button and opens centred on its owner. Both converters catch any conversion or
 * lookup failure and return null instead of throwing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace ActiveDisplayOff_GARLAVIO.View
{
    /// <summary>
    /// ADOffOptionView.xaml の相互作用ロジック
    /// </summary>
    public partial class ADOffOptionView : Window
    {
        public ADOffOptionView()
        {
            InitializeComponent();

            PreviewKeyDown += (sender, e) => {
                if (e.Key == Key.Escape)
                {
                    this.DialogResult = false;
                    e.Handled = true;
                    this.Close();
                }
                else if (e.Key == Key.Return)
                {
                    // Return triggers whichever of OK or Cancel holds focus; with neither focused,
                    // the key is swallowed and the dialog stays open.
                    if (OK.IsFocused) { this.buttonOK_Click(this, e); }
                    if (Cancel.IsFocused) { this.buttonCancel_Click(this, e); }
                    e.Handled = true;
                }
            };

            //ボタンの幅を自動調整。一番大きいボタン幅に合わせる。
            Loaded += (sender, e) => {
                // OKとキャンセルボタンの幅を自動調整
                if (OK.ActualWidth > Cancel.ActualWidth)
                    OK.Width = Cancel.Width = OK.ActualWidth;
                else
                    Cancel.Width = OK.Width = Cancel.ActualWidth;
            };

            //ドラッグ移動
            MouseLeftButtonDown += (sender, e) => {
                this.DragMove();
            };

            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        //
        // ボタンが押されたときの処理
        //
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
        /// <summary>
        /// Cancel closes with DialogResult false, which ShowDialog returns to the caller.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        /// <summary>
        /// Same outcome as Cancel: the dialog closes with DialogResult false.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }

    /// <summary>
    /// 与えられたInt値でBooleanを返す ConvertOnOrOff
    /// </summary>
    [ValueConversion(typeof(int), typeof(bool))]
    public class ConvertOnOrOffHelp : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // NullがくればとりあえずTrueを返す
                if (value == null)                return true;

                // 文字列で来るのでInt32に変換。
                // OnならTrue、OffならFalse

                // NOTE:return3つにしたじゃんルールで記述しているので、少々風変わり
                int i = System.Convert.ToInt32(value);
                // Only zero maps to true, so "0" or 0 give true and "1" or 5 give false; a
                // non-numeric string such as "abc" throws in ToInt32 and falls to the catch,
                // returning null.
                return i == 0;

            }
            catch
            {
                // 失敗は親でフォーマットして表示してね^^
                return null;
            }
        }

        //
        // ConvertBackの必要性はない
        //
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This converter supports one-way bindings only; any attempt to convert back throws.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 検出状態を表す文字列値に変換
    /// </summary>
    [ValueConversion(typeof(int), typeof(string))]
    public class ConvertDetectText : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // nullさんが来たとき
            try
            {
                // A missing value is shown with the same Detect_Off text as BOTH_ZERO.
                if (value == null)      return Application.Current.FindResource("Detect_Off");


                // Staticの値から表示文字列がほしかったときはCurrentなAppインスタンスからリソースを
                // 引っ張って表示させればいいのです。

                int i = System.Convert.ToInt32(value);
                // Each listed DETECT_STATUS value picks a string resource from the application,
                // and any other integer falls back to Detect_Off. A missing resource key makes
                // FindResource throw, which the catch turns into null.
                switch (i)
                {
                case (int)ADOffCtrlTask.DETECT_STATUS.OTHER:
                    return Application.Current.FindResource("Detect_On");

                case (int)ADOffCtrlTask.DETECT_STATUS.BOTH_ZERO	:
                    return Application.Current.FindResource("Detect_Off");

                case (int)ADOffCtrlTask.DETECT_STATUS.NO_CAMERA	:
                    return Application.Current.FindResource("Detect_NoCamera");

                default:
                    return Application.Current.FindResource("Detect_Off");
                }

            }
            catch
            {
                // 失敗
                return null;
            }
        }

        //
        // ConvertBackの必要性はない
        //
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; converting back throws.
            throw new NotImplementedException();
        }
    }
}
