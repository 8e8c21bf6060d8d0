/*
 * Navigable page built wholly from its markup; ViewPath is the pack URI used to locate it.
 */
using System;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views
{
    public partial class PatientHearingAids : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/PatientHearingAids.xaml");

        public PatientHearingAids()
        {
            InitializeComponent();
        }
    }
}
