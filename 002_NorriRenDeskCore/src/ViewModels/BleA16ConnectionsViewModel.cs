/*
 * Drives a screen that scans for Bluetooth hearing aids, links the chosen devices to the right and
 * left ears, and then hands them on to the import step. Scans, connections and removals run on
 * long-running worker tasks that call IBleOperationServices. Their results are posted back through
 * the captured dispatcher, which updates the bound visibility, busy and button-enable properties.
 * Connection state is shared with other screens through the static MianViewModel.VM,
 * HearingAidsViewModel.VM and BleWindowViewModel.VM instances. A device is linked only after its
 * series matches the model chosen for that ear and it accepts a connect, ear-setting, disconnect
 * and reconnect sequence. Next passes both selections on, and Retry rescans from a clean state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.Views.Ble;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class BleA16ConnectionsViewModel : ObservableObject
    {
        /// <summary>
        /// Dispatcher of the thread that built this view model; worker tasks post their UI results
        /// back through it with BeginInvoke.
        /// </summary>
        Dispatcher _dispatcher;
        /// <summary>
        /// Resolved once from the host's service provider; carries every serial and Bluetooth call
        /// (Open, Close, At, ScanA16, Conn, DataA16, Disc).
        /// </summary>
        protected readonly IBleOperationServices IBleOperationServices;
        /// <summary>
        /// Patient-data service used only by GetCardDataList to fetch model information.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices;
        /// <summary>
        /// Resolves the services, starts the first scan on a background task without waiting for
        /// it, and publishes this instance through VM.
        /// </summary>
        public BleA16ConnectionsViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            // When App.Current._host is null, the null-conditional leaves both service fields
            // null.
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            // The scan blocks on serial I/O, so it gets its own long-running task; the task handle
            // is discarded, and any failure is handled inside BleInitialize.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    BleInitialize();
                }, System.Threading.Tasks.TaskCreationOptions.LongRunning);
            // Exposes the most recently constructed instance through the static VM. A second
            // construction replaces the previous one.
            VM = this;
            // Clears the shared left/right connected flags right away, because the background scan
            // that also clears them may not have started yet.
            MianViewModel.VM.Overall_BleConn_Isright = false;
            MianViewModel.VM.Overall_BleConn_Isleft = false;
        }

        /// <summary>
        /// Number of devices found by the last successful scan; bound through ScanNum.
        /// </summary>
        private int _scanNum = 0;
        /// <summary>
        /// Backs LoadBtnforbidden. When true, the list and action buttons can be used; it is set
        /// false while a scan, connect or removal is in progress.
        /// </summary>
        private bool _loadBtnforbidden = true;
        /// <summary>
        /// Backs LoadBtnforbidden_Next, which enables Next once at least one ear is connected.
        /// </summary>
        private bool _loadBtnforbidden_Next = false;
        public string imageUrlL { get; set; }
        public string imageUrlR { get; set; }
        /// <summary>
        /// Static handle to the latest instance, assigned in the constructor.
        /// </summary>
        public static BleA16ConnectionsViewModel VM { get; private set; }

        /// <summary>
        /// 广播集合
        /// </summary>
        private ObservableCollection<ScanBleModelDto> _scanBleModels;
        /// <summary>
        /// Replaced as a whole collection after each scan, and rows are reassigned in place
        /// elsewhere. Both assignments raise notifications, so the bound list redraws.
        /// </summary>
        public ObservableCollection<ScanBleModelDto> ScanBleModels
        {
            get { return _scanBleModels; }
            set { _scanBleModels = value; OnPropertyChanged("ScanBleModels"); }
        }
        /// <summary>
        /// Set to ScanBleModels.Count after each successful scan.
        /// </summary>
        public int ScanNum
        {
            get { return _scanNum; }
            set { _scanNum = value; OnPropertyChanged("ScanNum"); }
        }
        /// <summary>
        /// 选择助听器L显示为空
        /// </summary>
        private Visibility _selectHearingAid_Vis_left_none;
        /// <summary>
        /// This pair and the right-ear pair toggle between an empty placeholder and the device card
        /// for each ear. They are always set in opposite states.
        /// </summary>
        public Visibility SelectHearingAid_Vis_left_none
        {
            get { return _selectHearingAid_Vis_left_none; }
            set { _selectHearingAid_Vis_left_none = value; OnPropertyChanged("SelectHearingAid_Vis_left_none"); }
        }

        /// <summary>
        /// 选择助听器L显示为信息
        /// </summary>
        private Visibility _selectHearingAid_Vis_left;
        public Visibility SelectHearingAid_Vis_left
        {
            get { return _selectHearingAid_Vis_left; }
            set { _selectHearingAid_Vis_left = value; OnPropertyChanged("SelectHearingAid_Vis_left"); }
        }

        /// <summary>
        /// 选择助听器R显示为空
        /// </summary>
        private Visibility _selectHearingAid_Vis_rightt_none;
        public Visibility SelectHearingAid_Vis_rightt_none
        {
            get { return _selectHearingAid_Vis_rightt_none; }
            set { _selectHearingAid_Vis_rightt_none = value; OnPropertyChanged("SelectHearingAid_Vis_rightt_none"); }
        }
        /// <summary>
        /// 选择助听器R显示为信息
        /// </summary>
        private Visibility _selectHearingAid_Vis_rightt;
        public Visibility SelectHearingAid_Vis_rightt
        {
            get { return _selectHearingAid_Vis_rightt; }
            set { _selectHearingAid_Vis_rightt = value; OnPropertyChanged("SelectHearingAid_Vis_rightt"); }
        }
        /// <summary>
        /// 加载控件信息
        /// </summary>
        private Visibility _loadLine_vis;
        /// <summary>
        /// Busy indicator. It is shown when a scan, connect or removal starts and collapsed on
        /// every exit path that updates the screen.
        /// </summary>
        public Visibility LoadLine_vis
        {
            get { return _loadLine_vis; }
            set { _loadLine_vis = value; OnPropertyChanged("LoadLine_vis"); }
        }
        public bool LoadBtnforbidden
        {
            get { return this._loadBtnforbidden; }
            set { this._loadBtnforbidden = value; this.OnPropertyChanged("LoadBtnforbidden"); }
        }
        public bool LoadBtnforbidden_Next
        {
            get { return this._loadBtnforbidden_Next; }
            set { this._loadBtnforbidden_Next = value; this.OnPropertyChanged("LoadBtnforbidden_Next"); }
        }
        /// <summary>
        /// 助听器L
        /// </summary>
        private ScanBleModelDto _selectHearingAid_left;
        /// <summary>
        /// Right-ear device. After a scan it holds an empty ScanBleModelDto rather than null, so
        /// MAC comparisons against it in the button loops do not dereference null.
        /// </summary>
        public ScanBleModelDto SelectHearingAid_left
        {
            get { return _selectHearingAid_left; }
            set { _selectHearingAid_left = value; OnPropertyChanged("SelectHearingAid_left"); }
        }
        /// <summary>
        /// 助听器R
        /// </summary>
        private ScanBleModelDto _selectHearingAid_right;
        /// <summary>
        /// Left-ear device, kept in the same way as the right one.
        /// </summary>
        public ScanBleModelDto SelectHearingAid_right
        {
            get { return _selectHearingAid_right; }
            set { _selectHearingAid_right = value; OnPropertyChanged("SelectHearingAid_right"); }
        }

        /// <summary>
        /// 助听器remove_R
        /// </summary>
        [RelayCommand]
        public void removeHearingAid_Right(LiveChartsCore.Kernel.Events.PointerCommandArgs args)
        {

        }
        /// <summary>
        /// 助听器remove_L
        /// </summary>
        [RelayCommand]
        public void removeHearingAid_Left(LiveChartsCore.Kernel.Events.PointerCommandArgs args)
        {

        }
        /// <summary>
        /// 跳转下一下
        /// </summary>
        [RelayCommand]
        public void Next()
        {
            // Starts from the standard import view; either selection with IsA16 true switches to
            // the A16 import view. Since both checks assign the same path, the order of the two
            // checks does not change the result.
            BleWindowViewModel.VM.Source = BleImport.ViewPath;
            // After BleInitialize both selections are empty placeholder objects, not null, so the
            // outcome depends on each one's IsA16 value.
            if (SelectHearingAid_right != null)
            {
                if (SelectHearingAid_right.IsA16 == true)
                {
                    BleWindowViewModel.VM.Source = BleA16Import.ViewPath;
                }
            }
            if (SelectHearingAid_left != null)
            {
                if (SelectHearingAid_left.IsA16 == true)
                {
                    BleWindowViewModel.VM.Source = BleA16Import.ViewPath;
                }
            }
            // Hands both selections, placeholders included, to the window view model for the
            // import step.
            BleWindowViewModel.VM.SelectHearingAid_right = SelectHearingAid_right;
            BleWindowViewModel.VM.SelectHearingAid_left = SelectHearingAid_left;
            // Sets the window view model's hegth value to 350 for the next view.
            BleWindowViewModel.VM.hegth = 350;
        }
        /// <summary>
        /// Retry
        /// <para>重新扫描蓝牙</para>
        /// </summary>
        [RelayCommand]
        public void Retry()
        {
            // Rescans on a fresh long-running task, exactly as the constructor does. Each call
            // starts an independent task.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                BleInitialize();
            }, System.Threading.Tasks.TaskCreationOptions.LongRunning);
        }
        /// <summary>
        /// close
        /// <para>关闭助听器BLE连接</para>
        /// </summary>
        [RelayCommand]
        public void Close()
        {
            // Invokes the window's close action directly. A null CloseAction would throw a
            // NullReferenceException here.
            BleWindowViewModel.VM.CloseAction.Invoke();
        }
        /// <summary>
        /// 初始化蓝牙助听器
        /// </summary>
        public void BleInitialize()
        {
            // Public entry point; starts the retry counter at zero.
            BleInitialize(0);
        }

        /// <summary>
        /// Reopens the port and scans. isCount counts failed attempts: exceptions at isCount 0, 1,
        /// 2 and 3 each recurse, and the fourth failure raises it to 4, so it is logged, the busy
        /// state is undone and a notice is shown. That makes at most four attempts.
        /// </summary>
        private void BleInitialize(int isCount)
        {
            try
            {
                // Disables every button in the old list first, so nothing can be connected while
                // the list is being rebuilt. It is null on the first scan.
                if (ScanBleModels != null)
                {
                    for (int i = 0; i < ScanBleModels.Count; i++)
                    {
                        ScanBleModels[i].BtnIsEnabled = false;
                    }
                }
                // Resets both shared connection flags and devices, and replaces both selections with
                // placeholders. A rescan therefore starts with neither ear linked in this view
                // model's state.
                MianViewModel.VM.Overall_BleConn_Isright = false;
                MianViewModel.VM.Overall_BleConn_Isleft = false;
                MianViewModel.VM.Ble_right = new ScanBleModelDto();
                MianViewModel.VM.Ble_left = new ScanBleModelDto();
                SelectHearingAid_right = new ScanBleModelDto();
                SelectHearingAid_left = new ScanBleModelDto();
                // Blocks the buttons and shows the busy indicator until one of the three outcome
                // branches below restores them.
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = Visibility.Visible;
                // If an earlier call left the port open, it is closed before Open is called again.
                if (MianViewModel.VM.Overall_IsOpenBle)
                {
                    IBleOperationServices.Close();
                    MianViewModel.VM.Overall_IsOpenBle = false;
                }
                // Open returning false leads to the "Serial port opening failed" notice. A true
                // result records the port as open in the shared flag before the At check.
                if (IBleOperationServices.Open())
                {
                    MianViewModel.VM.Overall_IsOpenBle = true;
                    // At gates the scan. When it returns false, the scan is skipped and the user
                    // gets the "not reachable" notice.
                    if (IBleOperationServices.At())
                    {
                        //A16扫描
                        var scanBleModel = IBleOperationServices.ScanA16(0);
                        _log.Info($"扫描助听器：" + JsonConvert.SerializeObject(scanBleModel));

                        // Marks each scanned device by comparing chipType with "A16". Next later
                        // reads this IsA16 flag to choose the import view.
                        for (int i = 0; i < scanBleModel.Count; i++)
                        {
                            if (scanBleModel[i].chipType == "A16")
                            {
                                scanBleModel[i].IsA16 = true;
                            }
                            else
                            {
                                scanBleModel[i].IsA16 = false;
                            }

                        }

                        // Wraps the scanned list in a new ObservableCollection, so the view
                        // rebinds to it as a whole.
                        _dispatcher.Invoke(() => ScanBleModels = new ObservableCollection<ScanBleModelDto>(scanBleModel));
                        ScanNum = ScanBleModels.Count;
                        // On a successful scan, hides the busy indicator, re-enables the buttons
                        // and shows both ear placeholders.
                        LoadLine_vis = Visibility.Collapsed;
                        LoadBtnforbidden = true;
                        SelectHearingAid_Vis_left_none = Visibility.Visible;
                        SelectHearingAid_Vis_left = Visibility.Collapsed;
                        SelectHearingAid_Vis_rightt_none = Visibility.Visible;
                        SelectHearingAid_Vis_rightt = Visibility.Collapsed;
                    }
                    else
                    {
                        // In this branch the port opened but At failed. The screen is made usable
                        // again and the localized notice is shown.
                        LoadLine_vis = Visibility.Collapsed;
                        LoadBtnforbidden = true;
                        // Looks up the message by its English key in the third merged resource
                        // dictionary. If that dictionary or key is missing, the exception falls to
                        // the catch and the scan is retried.
                        var share = App.Current.Resources.MergedDictionaries[2]["The current status of the serial port is not reachable"].ToString();
                        HandyControl.Controls.Growl.Info(share, "");
                    }

                }
                else
                {
                    // In this branch Open returned false; only the busy state is undone and the
                    // notice is shown.
                    LoadLine_vis = Visibility.Collapsed;
                    LoadBtnforbidden = true;
                    var share = App.Current.Resources.MergedDictionaries[2]["Serial port opening failed"].ToString();
                    HandyControl.Controls.Growl.Info(share, "");
                }

            }
            catch (Exception ex)
            {
                // Counts this failure before deciding whether to recurse; the flow is traced on
                // the method.
                isCount++;
                _log.Warn("异常！原因：" + ex.Message);
                if (isCount <= 3)
                {
                    BleInitialize(isCount);
                }
                else
                {
                    LoadLine_vis = Visibility.Collapsed;
                    LoadBtnforbidden = true;
                    HandyControl.Controls.Growl.Info(ex.Message, "");
                }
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
        /// 设置扫描后按钮是否可以点击
        /// </summary>
        /// <param name="scanBleModelDto"></param>
        public void BtnIsEnabled(ScanBleModelDto scanBleModelDto)
        {
            // Any exception is logged and rethrown to the caller.
            try
            {
                // Every row whose MAC equals the given device's is replaced by that device, with
                // its button disabled.
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
                        // The passed object itself is changed and inserted, so the caller's
                        // instance and the list row become the same object.
                        scanBleModelDto.BtnIsEnabled = false;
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
        /// 加载需求电波控件选择助听器
        /// <para>channel=0 右耳</para>
        /// <para>channel=1 左耳 </para>
        /// </summary>
        /// <param name="scanBleModelDto"></param>
        public void LoadSelectHearingAid_info(ScanBleModelDto scanBleModelDto)
        {
            // Links one scanned device to an ear. Channel 0 is matched against the right-ear model
            // selection and channel 1 against the left. The device's aidType must equal that
            // selection's seriesName before any Bluetooth call is made. The work runs on a
            // long-running task that is not awaited, so this method returns right away. The catch
            // only sees failures that happen before the task starts.
            try
            {
                // Blocks Next and the other buttons and shows the busy indicator for the duration
                // of the connect attempt.
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = Visibility.Visible;
                // Disables every row so that a second device cannot be picked while this one
                // connects.
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    ScanBleModels[i].BtnIsEnabled = false;
                }
                // Any branch that does not re-enable the buttons leaves them disabled until the
                // next scan. Each branch below re-enables them in its own way.
                Task Tl = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    //判断调用哪个机型库和型号匹配


                    if (scanBleModelDto.channel == 0)
                    {
                        //从扫描助听器判断对应左右型号匹配问题
                        if (HearingAidsViewModel.VM.selectItemright != null)
                        {
                            // Model check: the scanned aidType must equal the seriesName of the
                            // model selected for the right ear. For example, aidType "X" against
                            // seriesName "Y" goes to the mismatch notice, and no connection is
                            // attempted.
                            if (HearingAidsViewModel.VM.selectItemright.seriesName == scanBleModelDto.aidType)//型号扫描判断
                            {
                                // The first connect on the device's channel and MAC. If it fails,
                                // the busy state is undone and the free rows are re-enabled.
                                bool isConn = IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac);
                                if (isConn)
                                {
                                    // Clears the shared right-device record before the exchange,
                                    // so it stays empty unless the reconnect below succeeds.
                                    MianViewModel.VM.Ble_right = new ScanBleModelDto();
                                    // Ear-setting request for the right ear: ear "0" on channel 0.
                                    // Each request gets a new GUID as its requestId. The other
                                    // field values are fixed here and are the same for both ears.
                                    conf_dspModelA16 conf_DspModelDto = new conf_dspModelA16();
                                    conf_DspModelDto.requestId = System.Guid.NewGuid();
                                    conf_DspModelDto.protocolType = "4";
                                    conf_DspModelDto.chipType = "2";
                                    conf_DspModelDto.DI0 = "0x80";
                                    conf_DspModelDto.DI1 = "0x05";
                                    conf_DspModelDto.ear = "0";
                                    conf_DspModelDto.channel = scanBleModelDto.channel;
                                    // The reply string is only logged. Whether the step worked is
                                    // decided by the disconnect and reconnect that follow.
                                    string Creditsdata = IBleOperationServices.DataA16(conf_DspModelDto, scanBleModelDto.channel);
                                    _log.Info($"设置左耳返回：" + Creditsdata);
                                    // Disconnect after the ear setting. If it fails, the busy
                                    // state is undone with no notice, and the free rows are re-enabled.
                                    bool isDis = IBleOperationServices.Disc(scanBleModelDto.channel, true);
                                    _log.Info($"设置左耳断开蓝牙返回：" + isDis);
                                    if (isDis)
                                    {
                                        // Reconnects to the same MAC. Only a successful reconnect
                                        // links the device to the right ear.
                                        bool isConn2 = IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac);
                                        _log.Info($"设置左耳重连蓝牙返回：" + isConn2);
                                        if (isConn2)
                                        {
                                            // Posted to the UI dispatcher because it changes bound
                                            // properties and the bound collection.
                                            _dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                _log.Info($"连接：型号：" + scanBleModelDto.name + ",Mac:" + scanBleModelDto.mac);
                                                SelectHearingAid_right = scanBleModelDto;
                                                SelectHearingAid_Vis_rightt_none = Visibility.Collapsed;
                                                SelectHearingAid_Vis_rightt = Visibility.Visible;
                                                LoadLine_vis = Visibility.Collapsed;
                                                LoadBtnforbidden = true;
                                                // Replaces the scanned name with a fixed right-side
                                                // display name, and takes the image from the
                                                // right-ear model selection.
                                                SelectHearingAid_right.name = "HA PriroNo 1-R";
                                                SelectHearingAid_right.image = HearingAidsViewModel.VM.selectItemright.imageUrlR;
                                                // Publishes the device, its connected flag and the
                                                // chosen model to the shared MianViewModel, where
                                                // later screens read them.
                                                MianViewModel.VM.Ble_right = scanBleModelDto;
                                                MianViewModel.VM.Overall_BleConn_Isright = true;
                                                LoadBtnforbidden_Next = true;
                                                MianViewModel.VM.overall_selectItemright = HearingAidsViewModel.VM.selectItemright;
                                                // Overall_BleConn_Isright was set true just above,
                                                // so this chain always enables Next on this path.
                                                if (MianViewModel.VM.Overall_BleConn_Isleft)//防止有左边连接
                                                {
                                                    LoadBtnforbidden_Next = true;
                                                }
                                                else if (MianViewModel.VM.Overall_BleConn_Isright)
                                                {
                                                    LoadBtnforbidden_Next = true;
                                                }
                                                else
                                                {
                                                    LoadBtnforbidden_Next = false;
                                                }
                                                // Re-enables every row that is neither the right nor
                                                // the left selection. It also tags the right
                                                // device's row with its side, display name and
                                                // image. For example, with rows A, B and C and A now
                                                // on the right, B and C get their buttons back and A
                                                // stays disabled.
                                                for (int i = 0; i < ScanBleModels.Count; i++)
                                                {
                                                    // Rows are compared by MAC rather than by reference,
                                                    // so a row still counts as selected after it has
                                                    // been reassigned.
                                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                                    {
                                                        ScanBleModels[i].BtnIsEnabled = true;
                                                    }
                                                    // Marks the row that matches the right-ear selection
                                                    // by its MAC.
                                                    if (ScanBleModels[i].mac == SelectHearingAid_right.mac)
                                                    {
                                                        ScanBleModels[i].location = "Right";
                                                        ScanBleModels[i].name = "HA PriroNo 1-R";
                                                        ScanBleModels[i].image = HearingAidsViewModel.VM.selectItemright.imageUrlR;
                                                    }
                                                }
                                            }));
                                        }
                                        else
                                        {
                                            // Reconnect failed: the free rows are re-enabled, a
                                            // timeout notice is shown, and the busy state is
                                            // cleared. The shared right-device record stays empty.
                                            _dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                for (int i = 0; i < ScanBleModels.Count; i++)
                                                {
                                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                                    {
                                                        ScanBleModels[i].BtnIsEnabled = true;
                                                    }
                                                }
                                                var share = App.Current.Resources.MergedDictionaries[2]["Connection timed out, please reconnect"].ToString();
                                                HandyControl.Controls.Growl.Info(share, "");
                                                LoadLine_vis = Visibility.Collapsed;
                                                LoadBtnforbidden = true;
                                                LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                            }));
                                        }
                                    }
                                    else
                                    {
                                        // The disconnect after the ear setting failed. The busy
                                        // state is undone and the free rows are re-enabled here.
                                        _dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            EnableFreeRows();
                                            LoadLine_vis = Visibility.Collapsed;
                                            LoadBtnforbidden = true;
                                            LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        }));
                                    }
                                }
                                else
                                {
                                    // The first connect failed. The busy state is undone, and
                                    // the free rows are re-enabled.
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        EnableFreeRows();
                                        LoadLine_vis = Visibility.Collapsed;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                    }));
                                }
                            }
                            else
                            {
                                // Model mismatch: the notice is shown, and the rows that are not
                                // selected are re-enabled, so the user can pick another device.
                                LoadLine_vis = Visibility.Collapsed;
                                LoadBtnforbidden = true;
                                var share = App.Current.Resources.MergedDictionaries[2]["The selected hearing aid does not match the model of the connected hearing aid"].ToString();
                                HandyControl.Controls.Growl.Info(share, "");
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
                            // No model has been chosen for the right ear yet, so no connection is
                            // attempted.
                            LoadLine_vis = Visibility.Collapsed;
                            LoadBtnforbidden = true;
                            var share = App.Current.Resources.MergedDictionaries[2]["Please select the corresponding hearing aid"].ToString();
                            HandyControl.Controls.Growl.Info(share, "");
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
                        //从扫描助听器判断对应左右型号匹配问题
                        if (HearingAidsViewModel.VM.selectItemleft != null)
                        {
                            // Left-ear counterpart of the channel-0 branch; the device must match
                            // the model selected for the left ear.
                            if (HearingAidsViewModel.VM.selectItemleft.seriesName == scanBleModelDto.aidType)//型号扫描判断
                            {
                                bool isConn = IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac);
                                if (isConn)
                                {
                                    // Clears the shared left-device record until the reconnect
                                    // succeeds.
                                    MianViewModel.VM.Ble_left = new ScanBleModelDto();

                                    conf_dspModelA16 conf_DspModelDto = new conf_dspModelA16();
                                    conf_DspModelDto.requestId = System.Guid.NewGuid();
                                    conf_DspModelDto.protocolType = "4";
                                    conf_DspModelDto.chipType = "2";
                                    conf_DspModelDto.DI0 = "0x80";
                                    conf_DspModelDto.DI1 = "0x05";
                                    // Ear "1" is the left-ear setting; the other fields match the
                                    // right-ear request.
                                    conf_DspModelDto.ear = "1";
                                    conf_DspModelDto.channel = scanBleModelDto.channel;
                                    string Creditsdata = IBleOperationServices.DataA16(conf_DspModelDto, scanBleModelDto.channel);
                                    _log.Info($"设置左耳返回：" + Creditsdata);
                                    bool isDis = IBleOperationServices.Disc(scanBleModelDto.channel, true);
                                    _log.Info($"设置左耳断开蓝牙返回：" + isDis);
                                    if (isDis)
                                    {
                                        bool isConn2 = IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac);
                                        _log.Info($"设置左耳重连蓝牙返回：" + isConn2);
                                        if (isConn2)
                                        {
                                            _dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                _log.Info($"连接：型号：" + scanBleModelDto.name + ",Mac:" + scanBleModelDto.mac);
                                                // Publishes the left device and its flag before the
                                                // local selection is updated. The right-ear path
                                                // sets the local selection first.
                                                MianViewModel.VM.Ble_left = scanBleModelDto;
                                                MianViewModel.VM.Overall_BleConn_Isleft = true;
                                                SelectHearingAid_left = scanBleModelDto;
                                                SelectHearingAid_Vis_left_none = Visibility.Collapsed;
                                                SelectHearingAid_Vis_left = Visibility.Visible;
                                                LoadLine_vis = Visibility.Collapsed;
                                                LoadBtnforbidden = true;
                                                SelectHearingAid_left.name = "HA PriroNo 1-L";
                                                SelectHearingAid_left.image = HearingAidsViewModel.VM.selectItemleft.imageUrlL;
                                                MianViewModel.VM.overall_selectItemleft = HearingAidsViewModel.VM.selectItemleft;
                                                // Overall_BleConn_Isleft was set true just above, so
                                                // Next is always enabled on this path.
                                                if (MianViewModel.VM.Overall_BleConn_Isleft)//防止有左边连接
                                                {
                                                    LoadBtnforbidden_Next = true;
                                                }
                                                else if (MianViewModel.VM.Overall_BleConn_Isright)
                                                {
                                                    LoadBtnforbidden_Next = true;
                                                }
                                                else
                                                {
                                                    LoadBtnforbidden_Next = false;
                                                }
                                                // Same row refresh as on the right side: free rows
                                                // are re-enabled, and the left device's row gets the
                                                // side "Left", a fixed display name and the
                                                // left-model image.
                                                for (int i = 0; i < ScanBleModels.Count; i++)
                                                {
                                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                                    {
                                                        ScanBleModels[i].BtnIsEnabled = true;
                                                    }
                                                    if (ScanBleModels[i].mac == SelectHearingAid_left.mac)
                                                    {
                                                        ScanBleModels[i].location = "Left";
                                                        ScanBleModels[i].name = "HA PriroNo 1-L";
                                                        ScanBleModels[i].image = HearingAidsViewModel.VM.selectItemleft.imageUrlL;
                                                    }
                                                }
                                            }));
                                        }
                                        else
                                        {
                                            _dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                for (int i = 0; i < ScanBleModels.Count; i++)
                                                {
                                                    if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                                    {
                                                        ScanBleModels[i].BtnIsEnabled = true;
                                                    }
                                                }
                                                var share = App.Current.Resources.MergedDictionaries[2]["Connection timed out, please reconnect"].ToString();
                                                HandyControl.Controls.Growl.Info(share, "");
                                                LoadLine_vis = Visibility.Collapsed;
                                                LoadBtnforbidden = true;
                                                LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                            }));
                                        }
                                    }
                                    else
                                    {
                                        _dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            EnableFreeRows();
                                            LoadLine_vis = Visibility.Collapsed;
                                            LoadBtnforbidden = true;
                                            LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        }));
                                    }
                                }
                                else
                                {
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        EnableFreeRows();
                                        LoadLine_vis = Visibility.Collapsed;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                    }));
                                }
                            }
                            else
                            {
                                // Left model mismatch: the notice is shown and the rows that are
                                // not selected are re-enabled.
                                LoadLine_vis = Visibility.Collapsed;
                                LoadBtnforbidden = true;
                                var share = App.Current.Resources.MergedDictionaries[2]["The selected hearing aid does not match the model of the connected hearing aid"].ToString();
                                HandyControl.Controls.Growl.Info(share, "");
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
                            // No model has been chosen for the left ear yet, so no connection is
                            // attempted.
                            LoadLine_vis = Visibility.Collapsed;
                            LoadBtnforbidden = true;

                            var share = App.Current.Resources.MergedDictionaries[2]["Please select the corresponding hearing aid"].ToString();
                            HandyControl.Controls.Growl.Info(share, "");
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                {
                                    ScanBleModels[i].BtnIsEnabled = true;
                                }
                            }
                        }
                    }
                }, System.Threading.Tasks.TaskCreationOptions.LongRunning);
                Tl.ContinueWith(t =>
                {
                    _log.Warn("异常！原因：" + t.Exception.GetBaseException().Message);
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        EnableFreeRows();
                        LoadLine_vis = Visibility.Collapsed;
                        LoadBtnforbidden = true;
                    }));
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it to the caller. Failures inside the started task
                // do not reach this catch.
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 加载右耳助听器
        /// </summary>
        /// <param name="scanBleModelDto"></param>
        public void taskLoadhearingAid(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                // Takes the given device as the right-ear selection without any Bluetooth call.
                // The busy indicator is shown and hidden within the same synchronous call.
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;
                SelectHearingAid_right = scanBleModelDto;
                // Replaces the matching row with the given object and disables its button, as
                // BtnIsEnabled does.
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
                        scanBleModelDto.BtnIsEnabled = false;
                        ScanBleModels[i] = scanBleModelDto;
                    }
                }
                SelectHearingAid_Vis_rightt_none = Visibility.Collapsed;
                SelectHearingAid_Vis_rightt = Visibility.Visible;
                LoadLine_vis = Visibility.Collapsed;
                LoadBtnforbidden = true;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除左耳助听器
        /// </summary>
        public void removeHearingAid_Lef()
        {
            try
            {
                // Disconnects the left device on a worker task. The busy state is set here, before
                // the task starts.
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;
                Task Tl = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // Uses the channel stored on the current left selection. Only a successful
                    // disconnect changes the screen state.
                    if (IBleOperationServices.Disc(SelectHearingAid_left.channel, true))
                    {
                        // Posted to the UI thread because it updates the bound collection and
                        // selection properties.
                        _dispatcher.BeginInvoke(new Action(() =>
                        {
                            for (int i = 0; i < ScanBleModels.Count; i++)
                            {
                                if (ScanBleModels[i].mac == SelectHearingAid_left.mac)
                                {
                                    // Puts the same row back into the collection after setting its
                                    // flag. The index assignment raises a Replace notification,
                                    // which makes the row redraw.
                                    var row = ScanBleModels[i];
                                    row.BtnIsEnabled = true;
                                    ScanBleModels[i] = row;
                                }
                            }
                            SelectHearingAid_Vis_left_none = Visibility.Visible;
                            SelectHearingAid_Vis_left = Visibility.Collapsed;
                            // The empty placeholder replaces the selection, so later MAC
                            // comparisons and Next see no left device.
                            SelectHearingAid_left = new ScanBleModelDto();
                            MianViewModel.VM.Ble_left = new ScanBleModelDto();
                            // Clears the shared left flag before the Next check. Next then stays
                            // enabled only if the right ear is still connected.
                            MianViewModel.VM.Overall_BleConn_Isleft = false;
                            if (MianViewModel.VM.Overall_BleConn_Isleft)//防止有左边连接
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else if (MianViewModel.VM.Overall_BleConn_Isright)
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else
                            {
                                LoadBtnforbidden_Next = false;
                            }
                        }));
                    }
                    // Runs on the worker task whether or not the disconnect succeeded, so the
                    // buttons come back even after a failed removal. It can run before the posted
                    // UI update does.
                    LoadLine_vis = Visibility.Collapsed;
                    LoadBtnforbidden = true;
                }, System.Threading.Tasks.TaskCreationOptions.LongRunning);
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除右耳助听器
        /// </summary>
        public void removeHearingAid_Right()
        {
            try
            {
                // Right-ear removal works the same way as the left-ear version. This task is
                // started without the LongRunning option.
                LoadBtnforbidden = false;
                LoadLine_vis = Visibility.Visible;
                Task Tl = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // Disconnects on the right selection's channel. A false result leaves the
                    // selection and the shared flags unchanged.
                    if (IBleOperationServices.Disc(SelectHearingAid_right.channel, true))
                    {
                        _dispatcher.BeginInvoke(new Action(() =>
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
                            SelectHearingAid_Vis_rightt = Visibility.Collapsed;
                            // Resets the selection and the shared right record to placeholders,
                            // and clears the right connected flag. Next then depends only on the
                            // left flag.
                            SelectHearingAid_right = new ScanBleModelDto();
                            MianViewModel.VM.Ble_right = new ScanBleModelDto();
                            MianViewModel.VM.Overall_BleConn_Isright = false;
                            if (MianViewModel.VM.Overall_BleConn_Isleft)//防止有左边连接
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else if (MianViewModel.VM.Overall_BleConn_Isright)
                            {
                                LoadBtnforbidden_Next = true;
                            }
                            else
                            {
                                LoadBtnforbidden_Next = false;
                            }
                        }));
                    }
                    // Always hides the busy indicator and restores the buttons, even when the
                    // disconnect failed.
                    LoadLine_vis = Visibility.Collapsed;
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
        /// Returns the model information list from the patient service, requested with argument 0.
        /// Failures are logged and rethrown.
        /// </summary>
        public List<conf_modelInfoDto> GetCardDataList()
        {
            try
            {
                var result = IPatientInfoServices.GetconfModelInfo(0);
                return result;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Shares the logger registered under the App type, so entries from this view model appear
        /// under that logger name.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(App));

    }
}
