/*
 * The main application window, which hooks its Win32 message procedure once it has loaded. The
 * hook reads a COPYDATASTRUCT from lParam when the message number equals WM_COPYDATA. It then
 * returns IntPtr.Zero without setting handled, so every message still goes on to WPF's own
 * processing.
 */
using CommunityToolkit.Mvvm.Messaging;
using HandyControl.Tools;
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace NorriRen.Desk.Core
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : HandyControl.Controls.Window
    {
        #region  worm
        public const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Sequential layout keeps the field order of the native structure; lpData is marshalled as
        /// a null-terminated ANSI string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        public MainWindow()
        {
            InitializeComponent();
            
        }
        public static void NavigationSerice()
        {
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((MianViewModel)DataContext).CloseCommand.Execute(e);
        }

        /// <summary>
        /// The hook needs a window handle, which exists only once the window has a source, so it is
        /// attached in Loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WindowInteropHelper wndHelper = new(this);
            HwndSource hs = HwndSource.FromHwnd(wndHelper.Handle);
            hs.AddHook(new HwndSourceHook(MainWindowProc));
        }
        private IntPtr MainWindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case WM_COPYDATA:
                    // PtrToStructure copies the unmanaged structure at lParam into a managed value
                    // and converts lpData to a string.
                    COPYDATASTRUCT my = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
                    string result = my.lpData;
                    break;
            }
            return IntPtr.Zero;
        }
        #endregion
    }
}
