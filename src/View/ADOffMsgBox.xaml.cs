/*
 * Modal message dialog that shows a caller-supplied title and message. DialogResult becomes true
 * from OK or from Return on a focused OK, and false from the close button or Escape.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ActiveDisplayOff_GARLAVIO.View
{
    /// <summary>
    /// ADOffMsgBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ADOffMsgBox : Window
    {
        private string sTitle;
        private string sMsg;

        // [2012/10/27] オーナーウインド作成
        private Window OwnerWnd;

        //
        // コンストラクタ
        //
        public ADOffMsgBox(Window o, string t, string m)
        {
            // These are stored before InitializeComponent so the values are ready when
            // Window_Initialized copies them into the title and msg elements.
            sTitle = t;
            sMsg = m;
            OwnerWnd = o;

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
                    // Return acts only when OK has focus; otherwise it is still marked handled and
                    // does nothing.
                    if (OK.IsFocused)       this.buttonOK_Click(this, e);
                    e.Handled = true;
                }
            };


            //ドラッグ移動
            MouseLeftButtonDown += (sender, e) => {
                // DragMove needs the left button held, which this handler guarantees.
                DragMove();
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

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void Window_Initialized(object sender, EventArgs e)
        {
            title.Text = this.sTitle;
            msg.Text = this.sMsg;
        }

        /// <summary>
        /// ウインドウを中央に配置するかしないか
        /// </summary>
        public void setTopLeft()
        {
            WindowStartupLocation = WindowStartupLocation.Manual;
            // Centres by the window's own size: a 1920x1040 work area and a 400x200 window give
            // Left 760 and Top 420.
            Left = SystemParameters.WorkArea.Width / 2 - this.Width / 2;
            Top = SystemParameters.WorkArea.Height / 2 - this.Height / 2;
        }
    }
}
