/*
 * Navigable page built wholly from its markup and located through the ViewPath pack URI.
 */
using System;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Program
{
    public partial class Program : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Program/Program.xaml");

        public Program()
        {
            InitializeComponent();
        }
    }
}
