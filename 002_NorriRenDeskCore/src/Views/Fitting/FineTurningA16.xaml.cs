/*
 * Code-behind for the A16 fine-tuning page. It builds its own FineTurningA16ViewModel and makes it
 * the DataContext, then forwards left and right radio-button and check-box clicks to view-model
 * methods. It also handles raw input: text boxes accept only digits, '.' and '-', and their
 * integer value steps with the mouse wheel. Wheel events inside scroll viewers are re-raised from
 * the scroll viewer as plain MouseWheel events.
 */
using NorriRen.Desk.Core.ViewModels.Fitting;
using HandyControl.Controls;
using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorriRen.Desk.Core.Views.Fitting
{
    /// <summary>
    /// FineTurningA16.xaml 的交互逻辑
    /// </summary>
    public partial class FineTurningA16 : Page
    {
        FineTurningA16ViewModel VM;
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Fitting/FineTurningA16.xaml");
        public FineTurningA16()
        {
            // The view model is set before InitializeComponent, so XAML bindings resolve against
            // it as soon as the elements are built.
            VM = new FineTurningA16ViewModel();
            this.DataContext = VM;
            InitializeComponent();
        }
        /// <summary>
        /// 滚轮调整参数
        /// </summary>
        private void numberWheelchange(object sender, MouseWheelEventArgs e)
        {
            var t = (System.Windows.Controls.TextBox)sender;
            if (t.IsSelectionActive)
            {
                // Text that doesn't parse as a short does nothing here, such as an empty box, 1.5,
                // or anything outside -32768..32767.
                if (short.TryParse(t.Text, out short number))
                {
                    // One notch reports Delta 120, so each notch moves the value by 1: 10 with
                    // Delta -240 becomes 8. Integer division drops partial deltas, so a Delta of
                    // 60 changes nothing.
                    t.Text = ((number + (e.Delta / 120))).ToString();
                }
            }

        }
        /// <summary>
        /// 只允许输入数字
        /// </summary>
        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The input is cancelled when it contains any character other than a digit, '.' or
            // '-'. So 'a' is rejected while '5' or '-' goes through.
            Regex re = new Regex("[^0-9.-]+"); //正则表达式，表示只能输入数字不能输入非数字
            e.Handled = re.IsMatch(e.Text); //如果被允许 则反转
        }


        /// <summary>
        /// The left/right click handlers pass straight to the matching view-model method and ignore
        /// the event arguments.
        /// </summary>
        private void RadioButton_Click_left(object sender, System.Windows.RoutedEventArgs e)
        {
            
            VM.RadioButtonLeftCommandClick();
        }

        private void CheckBox_Click_right(object sender, System.Windows.RoutedEventArgs e)
        {
            VM.CheckBoxRightCommandclick();
        }

        private void CheckBox_Click_left(object sender, System.Windows.RoutedEventArgs e)
        {
            VM.CheckBoxLeftCommandclick();
        }

        private void RadioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            
        }

        private void RadioButton_Click_right(object sender, System.Windows.RoutedEventArgs e)
        {
            VM.RadioButtonRightCommandClick();
        }

        /// <summary>
        /// The equalizer sliders send their ear's bands when the mouse is released over them.
        /// </summary>
        private void Slider_left_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            VM.Sliderleft1Command.Execute(null);
        }

        private void Slider_right_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            VM.Sliderright1Command.Execute(null);
        }
        /// <summary>
        /// 滚动条滚动传递事件
        /// </summary>
        private void ListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Sender must be a HandyControl ScrollViewer or the cast throws.
            HandyControl.Controls.ScrollViewer scrollViewer = (HandyControl.Controls.ScrollViewer)sender;
            ScrollViewer_PreviewMouseWheel(scrollViewer, e);
        }



        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
          

            // A new MouseWheel event with the same device, timestamp, delta and source is raised
            // from the scroll viewer. The original preview event is marked handled so it goes no
            // further.
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = MouseWheelEvent;
            eventArg.Source = e.Source;
            HandyControl.Controls.ScrollViewer scrollViewer = (HandyControl.Controls.ScrollViewer)sender;
            scrollViewer.RaiseEvent(eventArg);
            e.Handled = true;
        }
    }
}
