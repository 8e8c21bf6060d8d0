/*
 * Code-behind for the page that adds users and sessions; it only loads its XAML and exposes a
 * static pack URI that navigation code can use to reach the page.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Region.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace NorriRen.Desk.Core.Views
{
    /// <summary>
    /// AddUserAndSession.xaml 的交互逻辑
    /// </summary>
    public partial class AddUserAndSession : Page
    {
        public AddUserAndSession()
        {
            this.InitializeComponent();
        }

        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/AddUserAndSession.xaml");
    }
}
