/*
 * Code-behind for the pre-fitting page: it only builds the XAML and exposes its pack URI as
 * ViewPath.
 */
using System;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Fitting
{
    /// <summary>
    /// PreFitting.xaml 的交互逻辑
    /// </summary>
    public partial class PreFitting : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Fitting/PreFitting.xaml");
        public PreFitting()
        {
            InitializeComponent();
        }
    }
}
