/*
 * Code-behind for the Bluetooth window: it makes a BleWindowViewModel its DataContext and gives it
 * the window's Close method.
 */
using NorriRen.Desk.Core.ViewModels;
using HandyControl.Controls;
using System;
using System.Windows.Interop;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleWindows.xaml 的交互逻辑
    /// </summary>
    public partial class BleWindows : Window

    {
        public BleWindows()
        {
            InitializeComponent();
            BleWindowViewModel vm = new BleWindowViewModel();
            this.DataContext = vm;
            // CloseAction is filled only when empty, keeping any action already set. Calling it
            // closes this window without the view model holding a window reference.
            if (vm.CloseAction == null)
                vm.CloseAction = new Action(this.Close);    //Close()函数默认为隐藏,   先绑定Close函数给Action CloseAction，在MoodelWindow中调用此函数即可关闭
        }
    }
}
