/*
 * Model-selection window bound to its own SelectHearingAidsViewModel, which can close the window
 * through CloseAction; a plain button also closes it directly.
 */
using NorriRen.Desk.Core.ViewModels;
using System;
using System.Windows;

namespace NorriRen.Desk.Core.Views
{
    public partial class SelectHearingAids : HandyControl.Controls.Window
    {
        public SelectHearingAids()
        {
            InitializeComponent();
            SelectHearingAidsViewModel viewModel = new SelectHearingAidsViewModel();
            DataContext = viewModel;
            // CloseAction is filled only when the view model left it unset.
            if (viewModel.CloseAction == null)
            {
                viewModel.CloseAction = new Action(Close);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
