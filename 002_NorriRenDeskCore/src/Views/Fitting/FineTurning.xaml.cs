/*
 * Fine-tuning page whose numeric text boxes accept only digit-like input and step with the mouse
 * wheel. The ear radio buttons and check boxes forward their clicks to the FineTurningViewModel.
 */
using NorriRen.Desk.Core.ViewModels.Fitting;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorriRen.Desk.Core.Views.Fitting
{
    public partial class FineTurning : Page
    {
        private FineTurningViewModel VM;

        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Fitting/FineTurning.xaml");

        public FineTurning()
        {
            VM = new FineTurningViewModel();
            // DataContext is set before InitializeComponent, so markup bindings find the view
            // model as the page loads.
            DataContext = VM;
            InitializeComponent();
        }

        private void numberWheelchange(object sender, MouseWheelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.IsSelectionActive && textBox.Text != null && short.TryParse(textBox.Text, out short value))
            {
                // Each 120-unit wheel notch moves the value by one. Integer division drops partial
                // deltas, so a delta of 60 changes nothing. Text that does not parse as a short,
                // such as 1.5, is left unchanged.
                textBox.Text = (value + e.Delta / 120).ToString();
            }
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks any typed text that contains a character other than a digit, a dot or a minus
            // sign. It does not check where those characters fall.
            Regex regex = new Regex("[^0-9.-]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void RadioButton_Click_left(object sender, RoutedEventArgs e)
        {
            VM.RadioButtonLeftCommandClick();
        }

        private void CheckBox_Click_right(object sender, RoutedEventArgs e)
        {
            VM.CheckBoxRightCommandclick();
        }

        private void CheckBox_Click_left(object sender, RoutedEventArgs e)
        {
            VM.CheckBoxLeftCommandclick();
        }

        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RadioButton_Click_right(object sender, RoutedEventArgs e)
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
        /// A topic or question picked in the assistant tree goes to the view model's tree command.
        /// </summary>
        private void myTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            VM.TreeNodeSelectedCommand.Execute(e.NewValue);
        }
    }
}
