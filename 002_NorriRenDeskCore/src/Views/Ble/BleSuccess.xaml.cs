/*
 * Code-behind for the success screen: it loads the XAML and exposes its pack URI as the static
 * ViewPath.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleSuccess.xaml 的交互逻辑
    /// </summary>
    public partial class BleSuccess
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Ble/BleSuccess.xaml");
        public BleSuccess()
        {
            InitializeComponent();
        }
    }
}
