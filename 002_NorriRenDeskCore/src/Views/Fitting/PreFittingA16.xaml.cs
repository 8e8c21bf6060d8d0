/*
 * Code-behind for the A16 pre-fitting page; it only loads its XAML and offers the page's pack URI
 * through ViewPath.
 */
using System;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Fitting
{
    /// <summary>
    /// PreFittingA16.xaml 的交互逻辑
    /// </summary>
    public partial class PreFittingA16 : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Fitting/PreFittingA16.xaml");
        public PreFittingA16()
        {
            InitializeComponent();
        }
    }
}
