/*
 * Backs the Bluetooth hearing-aid connection screen. On construction it resets the shared
 * connection flags, then on a long-running background task it closes and reopens the Bluetooth
 * serial port, sends the At command, scans, and hands the results to the UI thread through the
 * captured dispatcher. Choosing a scanned device runs LoadSelectHearingAid_info, which treats
 * channel 0 as the right ear and any other channel as the left. It checks the device's aidType
 * against the model picked in HearingAidsViewModel, connects through IBleOperationServices, and
 * records the result both here and in MianViewModel.VM. The removal methods disconnect one side
 * and undo that state, and Next hands both selections to BleWindowViewModel and switches it to the
 * import view.
 */
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Desk.Core.Views.Ble;
using NorriRen.Region.IServices.Ble;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Region.IServices.Data;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class BleConnectionsViewModel : ObservableObject
    {
        /// <summary>
        /// A single static logger serves every instance; it is requested with the App type, so
        /// entries are filed under that logger name rather than this view model's.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(App));

        /// <summary>
        /// Captured in the constructor, which runs on the UI thread, so background tasks can post
        /// property and collection changes back to that thread with InvokeAsync or BeginInvoke.
        /// </summary>
        private Dispatcher _dispatcher;

        public string imageUrlL { get; set; }

        public string imageUrlR { get; set; }

        protected readonly IBleOperationServices IBleOperationServices;

        protected readonly IPatientInfoServices IPatientInfoServices;

        /// <summary>
        /// Holds the most recently constructed instance, so other code can reach this screen's
        /// state without a reference; each new screen replaces it.
        /// </summary>
        public static BleConnectionsViewModel VM { get; private set; }

        /// <summary>
        /// Replaced as a whole by each scan; between scans its entries are edited in place or
        /// swapped by index, so the list raises change notifications for single rows.
        /// </summary>
        private ObservableCollection<ScanBleModelDto> _scanBleModels;

        public ObservableCollection<ScanBleModelDto> ScanBleModels
        {
            get { return _scanBleModels; }
            set { _scanBleModels = value; OnPropertyChanged("ScanBleModels"); }
        }

        /// <summary>
        /// Mirrors ScanBleModels.Count after each successful scan; it is not updated when entries
        /// are swapped, because swapping never changes the count.
        /// </summary>
        private int _scanNum = 0;

        public int ScanNum { get { return _scanNum; } set { _scanNum = value; OnPropertyChanged("ScanNum"); } }

        /// <summary>
        /// The four visibility pairs below are always set together: the "_none" member is Visible
        /// when no device is connected on that side, and the other is then Hidden.
        /// </summary>
        private Visibility _selectHearingAid_Vis_left_none;

        public Visibility SelectHearingAid_Vis_left_none { get { return _selectHearingAid_Vis_left_none; } set { _selectHearingAid_Vis_left_none = value; OnPropertyChanged("SelectHearingAid_Vis_left_none"); } }

        private Visibility _selectHearingAid_Vis_left;

        public Visibility SelectHearingAid_Vis_left { get { return _selectHearingAid_Vis_left; } set { _selectHearingAid_Vis_left = value; OnPropertyChanged("SelectHearingAid_Vis_left"); } }

        private Visibility _selectHearingAid_Vis_rightt_none;

        public Visibility SelectHearingAid_Vis_rightt_none { get { return _selectHearingAid_Vis_rightt_none; } set { _selectHearingAid_Vis_rightt_none = value; OnPropertyChanged("SelectHearingAid_Vis_rightt_none"); } }

        private Visibility _selectHearingAid_Vis_rightt;

        public Visibility SelectHearingAid_Vis_rightt { get { return _selectHearingAid_Vis_rightt; } set { _selectHearingAid_Vis_rightt = value; OnPropertyChanged("SelectHearingAid_Vis_rightt"); } }

        private Visibility _loadLine_vis;

        public Visibility LoadLine_vis { get { return _loadLine_vis; } set { _loadLine_vis = value; OnPropertyChanged("LoadLine_vis"); } }

        /// <summary>
        /// False while a serial operation (initialize, connect, disconnect) is in progress and true
        /// once it ends; it starts true.
        /// </summary>
        private bool _loadBtnforbidden = true;

        public bool LoadBtnforbidden { get { return _loadBtnforbidden; } set { _loadBtnforbidden = value; OnPropertyChanged("LoadBtnforbidden"); } }

        /// <summary>
        /// True only while at least one side is connected; every connect and disconnect recomputes
        /// it from the two global connection flags in MianViewModel.VM.
        /// </summary>
        private bool _loadBtnforbidden_Next = false;

        public bool LoadBtnforbidden_Next { get { return _loadBtnforbidden_Next; } set { _loadBtnforbidden_Next = value; OnPropertyChanged("LoadBtnforbidden_Next"); } }

        private ScanBleModelDto _selectHearingAid_left;

        public ScanBleModelDto SelectHearingAid_left { get { return _selectHearingAid_left; } set { _selectHearingAid_left = value; OnPropertyChanged("SelectHearingAid_left"); } }

        private ScanBleModelDto _selectHearingAid_right;

        public ScanBleModelDto SelectHearingAid_right { get { return _selectHearingAid_right; } set { _selectHearingAid_right = value; OnPropertyChanged("SelectHearingAid_right"); } }

        /// <summary>
        /// The constructor must run on the UI thread, because it captures
        /// Dispatcher.CurrentDispatcher for all later marshalling.
        /// </summary>
        public BleConnectionsViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            // Both services come from the application's host container; if _host is null the
            // fields stay null and the ConnType call below and later service calls would throw.
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            VM = this;
            // Clears the global per-side connection flags, so the Next button stays disabled until
            // a side connects on this screen.
            MianViewModel.VM.Overall_BleConn_Isright = false;
            MianViewModel.VM.Overall_BleConn_Isleft = false;

            //设置蓝牙连接链接方式
            Task.Factory.StartNew(() =>
            {
                // Runs on a long-running task because opening the port, sending At and scanning
                // are blocking serial calls that would otherwise freeze the window.
                BleInitialize();
            }, TaskCreationOptions.LongRunning);
            // The connection type is sent to the service and recorded only when the global
            // selection differs from 2, so reopening the screen does not resend it.
            if (MianViewModel.VM.SelectBleId != 2)
            {
                IBleOperationServices.ConnType(2);

                MianViewModel.VM.SelectBleId = 2;
            }


        }


        /// <summary>
        /// 垃圾桶右箭头
        /// </summary>
        [RelayCommand]
        public void removeHearingAid_Right(PointerCommandArgs args)
        {
        }

        /// <summary>
        /// 垃圾桶左箭头
        /// </summary>

        [RelayCommand]
        public void removeHearingAid_Left(PointerCommandArgs args)
        {

        }

        /// <summary>
        /// Copies both current selections (empty DTOs for an unconnected side) into the window view
        /// model before it moves on; switching Source to BleImport.ViewPath changes the displayed
        /// step, and hegth is set to 350 for that step.
        /// </summary>
        [RelayCommand]
        public void Next()
        {
            BleWindowViewModel.VM.Source = BleImport.ViewPath;
            BleWindowViewModel.VM.SelectHearingAid_right = SelectHearingAid_right;
            BleWindowViewModel.VM.SelectHearingAid_left = SelectHearingAid_left;
            BleWindowViewModel.VM.hegth = 350;
        }

        /// <summary>
        /// Starts the same sequence the constructor starts: clear both sides, close the port if it
        /// is open, reopen, send At and scan again.
        /// </summary>
        [RelayCommand]
        public void Retry()
        {
            Task.Factory.StartNew(() =>
            {
                BleInitialize();
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Delegates closing to the action held by the window view model; no disconnect or port
        /// close happens here.
        /// </summary>
        [RelayCommand]
        public void Close()
        {
            BleWindowViewModel.VM.CloseAction();
        }

        /// <summary>
        /// Runs on a background thread. The selections are reset to empty DTOs, not null, so later
        /// mac comparisons against SelectHearingAid_left and SelectHearingAid_right can read .mac
        /// safely.
        /// </summary>
        public void BleInitialize()
        {
            try
            {
                _log.Info("1. 蓝牙初始化开始！");
                SelectHearingAid_right = new ScanBleModelDto();
                SelectHearingAid_left = new ScanBleModelDto();
                MianViewModel.VM.Ble_right = new ScanBleModelDto();
                MianViewModel.VM.Ble_left = new ScanBleModelDto();
                MianViewModel.VM.Overall_BleConn_Isright = false;
                MianViewModel.VM.Overall_BleConn_Isleft = false;
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = Visibility.Visible;
                // The port is closed first only if the global flag says it is open; the flag is
                // cleared only when Close reports success, so a failed close leaves it true.
                if (MianViewModel.VM.Overall_IsOpenBle)
                {
                    if (IBleOperationServices.Close())
                    {
                        _log.Info("2. 关闭蓝牙串口！");
                        MianViewModel.VM.Overall_IsOpenBle = false;
                    }
                }
                // Open, At and Scan are blocking calls made in sequence; each later step runs only
                // if the previous one succeeded, and each failure shows its own localized notice.
                if (IBleOperationServices.Open())
                {
                    _log.Info("3. 打开蓝牙串口成功！");
                    MianViewModel.VM.Overall_IsOpenBle = true;
                    if (IBleOperationServices.At())
                    {
                        _log.Info("4. At指令完成！");
                        // Scan(0) runs on the background thread; only the resulting list is passed
                        // to the dispatcher, so the UI thread never waits on the radio.
                        var listScanBleModels = IBleOperationServices.Scan(0);
                        _dispatcher.InvokeAsync(() =>
                        {
                            _log.Info("5. 扫描开始");
                            // A new collection is built from the scan list, so rows from an
                            // earlier scan disappear; for example three devices found gives
                            // ScanNum 3.
                            ScanBleModels = new ObservableCollection<ScanBleModelDto>(listScanBleModels);
                            ScanNum = ScanBleModels.Count;
                            _log.Info("6. 扫描开始：数量：" + ScanNum.ToString());
                            LoadLine_vis = Visibility.Hidden;
                            LoadBtnforbidden = true;
                            // After a scan both sides show their "none" state, matching the empty
                            // selections set at the start of this method.
                            SelectHearingAid_Vis_left_none = Visibility.Visible;
                            SelectHearingAid_Vis_left = Visibility.Hidden;
                            SelectHearingAid_Vis_rightt_none = Visibility.Visible;
                            SelectHearingAid_Vis_rightt = Visibility.Hidden;
                        });
                    }
                    else
                    {
                        _log.Info("5-1. At指令失败！");
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadLine_vis = Visibility.Hidden;
                            LoadBtnforbidden = true;
                            // Localized text comes from the third merged resource dictionary,
                            // looked up by its English key; a missing key or too few dictionaries
                            // throws inside the dispatched delegate, not in this try block.
                            var lang = App.Current.Resources.MergedDictionaries[2];
                            var str = lang["The current status of the serial port is not reachable"].ToString();
                            HandyControl.Controls.Growl.Info(str, "");
                        });
                    }
                }
                else
                {
                    _log.Info("3-1. 打开蓝牙串口失败！");
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadLine_vis = Visibility.Hidden;
                        LoadBtnforbidden = true;
                        var lang = App.Current.Resources.MergedDictionaries[2];
                        var str = lang["Serial port opening failed!Please unplug and plug the Bluetooth device again"].ToString();
                        HandyControl.Controls.Growl.Info(str, "");
                    });
                }
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                _dispatcher.InvokeAsync(() =>
                {
                    LoadLine_vis = Visibility.Hidden;
                    LoadBtnforbidden = true;
                    HandyControl.Controls.Growl.Info(ex.Message, "");
                });
            }
        }

        /// <summary>
        /// Re-enables every scanned row that is neither the right nor the left selection.
        /// </summary>
        private void EnableFreeRows()
        {
            for (int i = 0; i < ScanBleModels.Count; i++)
            {
                if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                {
                    ScanBleModels[i].BtnIsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Marks every scan entry whose mac equals the given DTO's mac as disabled by storing the
        /// given object at that index; with duplicate macs every match is replaced.
        /// </summary>
        public void BtnIsEnabled(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
                        scanBleModelDto.BtnIsEnabled = false;
                        // Assigning through the indexer makes the ObservableCollection raise a
                        // Replace notification, so a bound list redraws that row even if the DTO
                        // does not notify on its own.
                        ScanBleModels[i] = scanBleModelDto;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Connects one scanned device. Before the background work starts, every row is disabled
        /// and the spinner shown, so no second connection can be requested while one is running.
        /// </summary>
        public void LoadSelectHearingAid_info(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = Visibility.Visible;
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    ScanBleModels[i].BtnIsEnabled = false;
                }

                // The task is not awaited; the try/catch here only covers starting it. A fault in the
                // task body is logged by the continuation below, which undoes the busy state.
                Task task = Task.Factory.StartNew(() =>
                {
                    // Channel 0 selects the right-ear path; every other channel value takes the
                    // left-ear path below.
                    if (scanBleModelDto.channel == 0)
                    {
                        if (HearingAidsViewModel.VM.selectItemright != null)
                        {
                            // The scanned device connects only when its aidType equals the
                            // modelName picked for the right side; for example a picked "A" and
                            // scanned "B" goes to the mismatch notice.
                            if (HearingAidsViewModel.VM.selectItemright.modelName == scanBleModelDto.aidType)
                            {
                                // Conn blocks on the background thread; all UI and selection
                                // updates after success are posted to the dispatcher.
                                if (IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac))
                                {
                                    // Ble_right is set to an empty DTO at once on the background
                                    // thread and then to the connected device on the UI thread
                                    // once the dispatcher runs the delegate.
                                    MianViewModel.VM.Ble_right = new ScanBleModelDto();
                                    _dispatcher.BeginInvoke(() =>
                                    {
                                        SelectHearingAid_right = scanBleModelDto;
                                        SelectHearingAid_Vis_rightt_none = Visibility.Hidden;
                                        SelectHearingAid_Vis_rightt = Visibility.Visible;
                                        LoadLine_vis = Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        MianViewModel.VM.Ble_right = scanBleModelDto;
                                        MianViewModel.VM.Overall_BleConn_Isright = true;
                                        LoadBtnforbidden_Next = true;
                                        // The picked model is copied into the global state only
                                        // after a successful connection, so the global model
                                        // always belongs to a connected side.
                                        MianViewModel.VM.overall_selectItemright = HearingAidsViewModel.VM.selectItemright;
                                        if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                                        {
                                            LoadBtnforbidden_Next = true;
                                        }
                                        else
                                        {
                                            LoadBtnforbidden_Next = false;
                                        }
                                        // Re-enables every row that is not the device connected on
                                        // either side. For example with rows A, B and C, right
                                        // connected to A and left empty, B and C are enabled and A
                                        // stays disabled.
                                        for (int i = 0; i < ScanBleModels.Count; i++)
                                        {
                                            if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                            {
                                                ScanBleModels[i].BtnIsEnabled = true;
                                            }

                                        }
                                    });
                                }
                                else
                                {
                                    // On a failed connection the spinner and busy flag are
                                    // restored and the rows not held by either side are
                                    // enabled again. Next stays enabled while a side is connected.
                                    _dispatcher.BeginInvoke(() =>
                                    {
                                        LoadLine_vis = Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        EnableFreeRows();
                                    });
                                }
                            }
                            else
                            {
                                // The model does not match: no connection is tried, a localized
                                // notice is shown, and the rows not held by either side are
                                // enabled again.
                                LoadLine_vis = Visibility.Hidden;
                                LoadBtnforbidden = true;
                                var lang = App.Current.Resources.MergedDictionaries[2];
                                var str = lang["The selected hearing aid does not match the model of the connected hearing aid"].ToString();
                                HandyControl.Controls.Growl.Info(str, "");
                                for (int i = 0; i < ScanBleModels.Count; i++)
                                {
                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                    {
                                        ScanBleModels[i].BtnIsEnabled = true;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // No model has been picked for the right side, so nothing is connected
                            // and the user is told to pick one first.
                            LoadLine_vis = Visibility.Hidden;
                            LoadBtnforbidden = true;
                            var lang = App.Current.Resources.MergedDictionaries[2];
                            var str = lang["Please select the corresponding hearing aid"].ToString();
                            HandyControl.Controls.Growl.Info(str, "");
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                {
                                    ScanBleModels[i].BtnIsEnabled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The left branch follows the right branch step for step, using
                        // selectItemleft, Ble_left, Overall_BleConn_Isleft and the left visibility
                        // pair.
                        if (HearingAidsViewModel.VM.selectItemleft != null)
                        {
                            if (HearingAidsViewModel.VM.selectItemleft.modelName == scanBleModelDto.aidType)
                            {
                                if (IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac))
                                {
                                    MianViewModel.VM.Ble_left = new ScanBleModelDto();
                                    _dispatcher.BeginInvoke(() =>
                                    {
                                        // Global state is written on the UI thread together with
                                        // the local selection, so MianViewModel.VM.Ble_left and
                                        // SelectHearingAid_left change in the same dispatcher
                                        // step.
                                        MianViewModel.VM.Ble_left = scanBleModelDto;
                                        MianViewModel.VM.Overall_BleConn_Isleft = true;
                                        SelectHearingAid_left = scanBleModelDto;
                                        SelectHearingAid_Vis_left_none = Visibility.Hidden;
                                        SelectHearingAid_Vis_left = Visibility.Visible;
                                        LoadLine_vis = Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        MianViewModel.VM.overall_selectItemleft = HearingAidsViewModel.VM.selectItemleft;
                                        // Next is enabled when either side is connected; after
                                        // this success the left flag is true, so this branch
                                        // always enables it.
                                        if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                                        {
                                            LoadBtnforbidden_Next = true;
                                        }
                                        else
                                        {
                                            LoadBtnforbidden_Next = false;
                                        }
                                        // The same re-enable rule as the right branch: rows whose
                                        // mac matches neither selected side become clickable
                                        // again.
                                        for (int i = 0; i < ScanBleModels.Count; i++)
                                        {
                                            if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                            {
                                                ScanBleModels[i].BtnIsEnabled = true;
                                            }
                                        }
                                    });
                                }
                                else
                                {
                                    // A failed left connection restores the spinner, the busy flag
                                    // and the rows not in use, and Next while a side is connected.
                                    _dispatcher.BeginInvoke(() =>
                                    {
                                        LoadLine_vis = Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        EnableFreeRows();
                                    });
                                }
                            }
                            else
                            {
                                // Mismatch between the picked left model and the scanned aidType:
                                // notify the user and restore the rows not in use.
                                LoadLine_vis = Visibility.Hidden;
                                LoadBtnforbidden = true;
                                var lang = App.Current.Resources.MergedDictionaries[2];
                                var str = lang["The selected hearing aid does not match the model of the connected hearing aid"].ToString();
                                HandyControl.Controls.Growl.Info(str, "");
                                for (int i = 0; i < ScanBleModels.Count; i++)
                                {
                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                    {
                                        ScanBleModels[i].BtnIsEnabled = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No left model picked: notify the user and restore the rows not in
                            // use.
                            LoadLine_vis = Visibility.Hidden;
                            LoadBtnforbidden = true;
                            var lang = App.Current.Resources.MergedDictionaries[2];
                            var str = lang["Please select the corresponding hearing aid"].ToString();
                            HandyControl.Controls.Growl.Info(str, "");
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                {
                                    ScanBleModels[i].BtnIsEnabled = true;
                                }
                            }
                        }
                    }
                }, TaskCreationOptions.LongRunning);
                task.ContinueWith(t =>
                {
                    _log.Warn("异常！原因：" + t.Exception.GetBaseException().Message);
                    _dispatcher.BeginInvoke(() =>
                    {
                        EnableFreeRows();
                        LoadLine_vis = Visibility.Hidden;
                        LoadBtnforbidden = true;
                    });
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Sets the right side to the given device without calling the Bluetooth service, disabling
        /// its row and showing the right side's connected state; the spinner is shown and hidden
        /// within the same synchronous call.
        /// </summary>
        public void taskLoadhearingAid(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;
                // Only the local right selection changes; MianViewModel.VM's right device and flag
                // are left untouched, so the Next button state is not recomputed.
                SelectHearingAid_right = scanBleModelDto;
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    // As in BtnIsEnabled, every row with a matching mac is replaced by the given
                    // DTO through the indexer so the list is notified.
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
                        scanBleModelDto.BtnIsEnabled = false;
                        ScanBleModels[i] = scanBleModelDto;
                    }
                }


                SelectHearingAid_Vis_rightt_none = Visibility.Hidden;
                SelectHearingAid_Vis_rightt = Visibility.Visible;
                LoadLine_vis = Visibility.Hidden;
                LoadBtnforbidden = true;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Disconnects the left device on a long-running background task; the service is told which
        /// channel to disconnect from the current left selection's channel.
        /// </summary>
        public void removeHearingAid_Lef()
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;

                Task task = Task.Factory.StartNew(() =>
                {
                    // If Disc reports failure, the left selection, its row and the global left
                    // flag all stay as they were.
                    if (IBleOperationServices.Disc(SelectHearingAid_left.channel, true))
                    {
                        _dispatcher.BeginInvoke(() =>
                        {
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac == SelectHearingAid_left.mac)
                                {
                                    // The row object is changed and then written back through the
                                    // indexer, so the collection raises a Replace notification for
                                    // that row.
                                    var row = ScanBleModels[i];
                                    row.BtnIsEnabled = true;
                                    ScanBleModels[i] = row;
                                }

                            }
                            SelectHearingAid_Vis_left_none = Visibility.Visible;
                            SelectHearingAid_Vis_left = Visibility.Hidden;
                            // The left selection becomes an empty DTO rather than null, which
                            // keeps the mac comparisons in the re-enable loops valid.
                            SelectHearingAid_left = new ScanBleModelDto();
                            MianViewModel.VM.Ble_left = new ScanBleModelDto();
                            MianViewModel.VM.Overall_BleConn_Isleft = false;
                            // Next stays enabled if the right side is still connected; with both
                            // sides gone it is disabled.
                            if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else
                            {
                                LoadBtnforbidden_Next = false;
                            }
                        });

                    }

                    // Whether or not the disconnect succeeded, the spinner is hidden and the busy
                    // flag restored from inside the background task.
                    LoadLine_vis = Visibility.Hidden;
                    LoadBtnforbidden = true;

                }, TaskCreationOptions.LongRunning);
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The right-side counterpart of removeHearingAid_Lef, working on the right selection,
        /// Ble_right and Overall_BleConn_Isright.
        /// </summary>
        public void removeHearingAid_Right()
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;


                // This task is started with default options, unlike the left-side removal, which
                // asks for a long-running task.
                Task task = Task.Factory.StartNew(() =>
                {
                    if (IBleOperationServices.Disc(SelectHearingAid_right.channel, true))
                    {
                        _dispatcher.BeginInvoke(() =>
                        {
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac == SelectHearingAid_right.mac)
                                {
                                    var row = ScanBleModels[i];
                                    row.BtnIsEnabled = true;
                                    ScanBleModels[i] = row;
                                }

                            }
                            SelectHearingAid_Vis_rightt_none = Visibility.Visible;
                            SelectHearingAid_Vis_rightt = Visibility.Hidden;
                            // Resetting to an empty DTO frees the right slot; the row re-enabled
                            // above can then be connected again.
                            SelectHearingAid_right = new ScanBleModelDto();
                            MianViewModel.VM.Ble_right = new ScanBleModelDto();
                            MianViewModel.VM.Overall_BleConn_Isright = false;
                            if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else
                            {
                                LoadBtnforbidden_Next = false;
                            }
                        });

                    }

                    // These run whether or not Disc succeeded, so the screen leaves the busy state
                    // even when the device stays connected.
                    LoadLine_vis = Visibility.Hidden;
                    LoadBtnforbidden = true;

                });
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches model configuration rows from the patient-info service with argument 1; any
        /// failure is logged and then rethrown to the caller.
        /// </summary>
        public List<conf_modelInfoDto> GetCardDataList()
        {
            try
            {
                List<conf_modelInfoDto> conf_ModelInfoDtos = IPatientInfoServices.GetconfModelInfo(1);
                return conf_ModelInfoDtos;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
    }
}
