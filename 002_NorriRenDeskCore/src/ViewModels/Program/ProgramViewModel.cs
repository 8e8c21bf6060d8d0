/*
 * Sends the fitted settings for one ear to the hearing aid and reports the outcome while the
 * step's controls are locked. Each save command checks that ear's Bluetooth flag on
 * MianViewModel.VM, then either waits a fixed second or runs IBleOperationServices.DataLock on a
 * long-running task. The result is marshalled back through the captured dispatcher, which hides
 * the spinner, re-enables the controls and shows a Growl pop-up. The two navigation commands only
 * change the shared NavigationBarViewModel.VM index.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using GalaSoft.MvvmLight.Messaging;
using HandyControl.Controls;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using NorriRen.Region.Services.Ble;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Program
{
    public partial class ProgramViewModel : ObservableObject
    {
        /// <summary>
        /// Captured in the constructor from the constructing thread, which is the thread allowed to
        /// touch the bound properties and show Growl pop-ups. Background work posts back through
        /// it.
        /// </summary>
        private Dispatcher _dispatcher;
        protected readonly IBleOperationServices IBleOperationServices;
        protected readonly IPatientInfoServices IPatientInfoServices;
        public ProgramViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            // Both services are looked up from the application host's container. A null _host
            // leaves them null.
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            IsEnabledAll = true;
            LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
            // Runs on every construction and updates the state of the current session id held by
            // MianViewModel.VM.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 5);
        }


        private bool _IsEnabledAll;
        /// <summary>
        /// Bound so that false locks the step's controls while a write is pending. Every exit path
        /// of the save commands sets it back to true.
        /// </summary>
        public bool IsEnabledAll
        {
            get { return _IsEnabledAll; }
            set { _IsEnabledAll = value; OnPropertyChanged(nameof(IsEnabledAll)); }
        }


         private Visibility _loadingCircleVisibility;
         /// <summary>
         /// Drives the spinner. It is Visible only between the start of a save and its reported
         /// result.
         /// </summary>
         public Visibility LoadingCircleVisibility
         {
             get { return _loadingCircleVisibility; }
             set { _loadingCircleVisibility = value; OnPropertyChanged(nameof(LoadingCircleVisibility)); }
         }

        /// <summary>
        /// 保存右耳到助听器
        /// </summary>
        [RelayCommand]
        public void SaveRightToHearingAid()
        {

            // Checks the right-ear connection flag before anything is locked. A disconnected ear
            // only gets the info pop-up, and nothing is sent.
            if (!MianViewModel.VM.Overall_BleConn_Isright)
            {
                // Pop-up texts are looked up by key in the third merged resource dictionary, so
                // reordering MergedDictionaries changes which dictionary these keys are read from.
                var msginfo = App.Current.Resources.MergedDictionaries[2]["Please check whether the Bluetooth is connected or reconnect the Bluetooth and try again"].ToString();
                Growl.Info(msginfo);
                LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                IsEnabledAll = true;
            }
            else
            {
                IsEnabledAll = false;
                LoadingCircleVisibility = Visibility.Visible;//加载转圈是否可见
                // When Amachinetype is 2, no DataLock call is made. The command waits 1000 ms
                // without blocking the calling thread and then queues a success pop-up.
                if (MianViewModel.VM.Amachinetype == 2)
                {
                    Task.Delay(1000).ContinueWith(_ =>
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                        IsEnabledAll = true;
                        var msgsuccinfo = App.Current.Resources.MergedDictionaries[2]["Import successfully"].ToString();
                        Growl.Success(msgsuccinfo);
                    }));
                }
                else
                {
                    // LongRunning gives the blocking DataLock call its own thread. The task is
                    // never awaited, so the command returns at once and all feedback arrives
                    // through the dispatcher.
                    var exexmd = Task.Factory.StartNew(() =>
                    {
                        // The protocol fields are fixed literals. Only cfg differs between ears,
                        // and here it carries the right-ear settings from MianViewModel.VM.
                        var dsplockdto = new conf_dspModel()
                        {
                            requestId = Guid.NewGuid(),
                            protocolType = "7",
                            chipType = "1",
                            mode = 0,
                            channel = 0,
                            protocolIndex = 0,
                            cmd = "",
                            cfg = MianViewModel.VM.ASPinfoModel_right
                        };
                        // The right ear passes 0 as the second argument. A null return is treated
                        // as failure, and any non-null string, even an empty one, is treated as
                        // success.
                        string msg = IBleOperationServices.DataLock(dsplockdto, 0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                            IsEnabledAll = true;
                            // A failure on the right ear shows the text under this key, while the
                            // left ear uses a different key.
                            var msgeininfo = App.Current.Resources.MergedDictionaries[2]["Import Import failed"].ToString();
                            var msgsuccinfo = App.Current.Resources.MergedDictionaries[2]["Import successfully"].ToString();
                            if (msg == null)
                            {
                                Growl.Error(msgeininfo);
                            }
                            else
                            {
                                Growl.Success(msgsuccinfo);
                            }
                        });
                    }, TaskCreationOptions.LongRunning);
                }
            }
        }


        /// <summary>
        /// 保存左耳到助听器
        /// </summary>
        [RelayCommand]
        public void SaveLeftToHearingAid()
        {
            // Unlike the right-ear command, the controls are locked and the spinner is shown
            // before the connection check. The disconnected branch below therefore has to undo
            // both.
            IsEnabledAll = false;
            LoadingCircleVisibility = Visibility.Visible;//加载转圈是否可见
            if (!MianViewModel.VM.Overall_BleConn_Isleft)
            {
                var msginfo = App.Current.Resources.MergedDictionaries[2]["Please check whether the Bluetooth is connected or reconnect the Bluetooth and try again"].ToString();
                Growl.Info(msginfo);
                LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                IsEnabledAll = true;
            }
            else
            {
                if (MianViewModel.VM.Amachinetype == 2)
                {
                    Task.Delay(1000).ContinueWith(_ =>
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                        IsEnabledAll = true;
                        var msgsuccinfo = App.Current.Resources.MergedDictionaries[2]["Import successfully"].ToString();
                        Growl.Success(msgsuccinfo);
                    }));
                }
                else
                {
                    var exexmd = Task.Factory.StartNew(() =>
                    {
                        var dsplockdto = new conf_dspModel()
                        {
                            requestId = Guid.NewGuid(),
                            protocolType = "7",
                            chipType = "1",
                            mode = 0,
                            channel = 0,
                            protocolIndex = 0,
                            cmd = "",
                            cfg = MianViewModel.VM.ASPinfoModel_left
                        };
                        // Same request shape as the right ear, but with the left-ear cfg and 1 as
                        // the second argument. The result is read the same way: null means
                        // failure.
                        string msg = IBleOperationServices.DataLock(dsplockdto, 1);
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = Visibility.Hidden;//加载转圈是否可见
                            IsEnabledAll = true;
                            var msgeininfo = App.Current.Resources.MergedDictionaries[2]["Please check if the hearing aid is connected. If it is, please try again"].ToString();
                            var msgsuccinfo = App.Current.Resources.MergedDictionaries[2]["Import successfully"].ToString();
                            if (msg == null)
                            {

                                Growl.Error(msgeininfo);
                            }
                            else
                            {
                                Growl.Success(msgsuccinfo);
                            }
                        });
                    }, TaskCreationOptions.LongRunning);
                }
            }
        }

        [RelayCommand]
        public void SaveAndLastSep()
        {
            // Only moves the wizard by setting the shared navigation index to 4. Nothing is
            // written to the device here.
            NavigationBarViewModel.VM.Index = 4;
        }

        [RelayCommand]
        public void SaveAndClose()
        {
            // Sets the shared navigation index to 0 and performs no save, whatever the command
            // name suggests.
            NavigationBarViewModel.VM.Index = 0;
        }
    }
}
