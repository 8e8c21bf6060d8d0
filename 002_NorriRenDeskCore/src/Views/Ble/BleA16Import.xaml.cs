/*
 * Code-behind for the A16 import screen; it only loads its XAML and exposes the pack URI through
 * ViewPath.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleA16Import.xaml 的交互逻辑
    /// </summary>
    public partial class BleA16Import
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Ble/BleA16Import.xaml");
        public BleA16Import()
        {
            InitializeComponent();
        }
    }
}
