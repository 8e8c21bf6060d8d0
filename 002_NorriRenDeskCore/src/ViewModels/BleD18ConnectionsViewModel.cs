/*
 * Connects the left and right hearing aids for a fitting session and exposes the result to the
 * screen through bindable properties. The constructor starts BleInitialize on a background task.
 * BleInitialize reopens the link, sends one DataD18 request for each side that has a model chosen,
 * and fills that side's selection from the returned identifier. LoadSelectHearingAid_info does the
 * same for an entry the user picks from ScanBleModels, after checking the entry's aidType against
 * the chosen model. Background work hands its results back through the dispatcher captured in the
 * constructor, and connection state is shared with MianViewModel.VM, HearingAidsViewModel.VM and
 * BleWindowViewModel.VM, with Next passing both selections to the import view.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using NorriRen.Desk.Core.Resources;
using NorriRen.Desk.Core.Views;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using LiveChartsCore.Kernel.Events;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class BleD18ConnectionsViewModel : ObservableObject
    {
        /// <summary>
        /// The logger is keyed on the App type, so warnings from this class appear under that
        /// logger name rather than under this class.
        /// </summary>
        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(App));
        /// <summary>
        /// Order matters here: the dispatcher is captured before any task starts, because the init
        /// task posts its per-side results through _dispatcher.
        /// </summary>
        public BleD18ConnectionsViewModel()
        {
            // CurrentDispatcher belongs to the thread running this constructor, so every later
            // BeginInvoke queues work onto that same thread and cannot run until the constructor
            // has returned.
            _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            // Both services come from the app host; when _host is null the ?. yields null and both
            // services stay null.
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            // A nonzero SelectBleId is reset to 0 after ConnType(0) is called, all before the init
            // task is started; an id already at 0 skips both steps.
            if (MianViewModel.VM.SelectBleId != 0)
            {
                IBleOperationServices.ConnType(0);
                MianViewModel.VM.SelectBleId = 0;
            }
            // BleInitialize runs on its own long-running thread so that opening the link does not
            // block the constructor; the task is not awaited, so an exception it rethrows stays on
            // that task.
            Task task = Task.Factory.StartNew(() => {
                BleInitialize();
            }, TaskCreationOptions.LongRunning);

            BleD18ConnectionsViewModel.VM = this;
            // The flags are cleared after the task starts, but the task only sets them true inside
            // callbacks queued on this thread's dispatcher, so these clears always take effect
            // first.
            MianViewModel.VM.Overall_BleConn_Isright = false;
            MianViewModel.VM.Overall_BleConn_Isleft = false;
        }
        /// <summary>
        /// Dispatcher of the constructing thread; every BeginInvoke in this class targets it.
        /// </summary>
        private System.Windows.Threading.Dispatcher _dispatcher;
        protected readonly IBleOperationServices IBleOperationServices;
        protected readonly IPatientInfoServices IPatientInfoServices;
        int _scanNum = 0;
        /// <summary>
        /// Starts empty and is set only through ScanBleModels; this page never scans, so the loops
        /// that read its Count find no entries.
        /// </summary>
        private ObservableCollection<ScanBleModelDto> _scanBleModels = new ObservableCollection<ScanBleModelDto>();
        /// <summary>
        /// For each side the _none field and the plain field are set to opposite values: _none is
        /// shown while that side is empty, and the plain one is shown once an aid is connected or
        /// loaded.
        /// </summary>
        private System.Windows.Visibility _selectHearingAid_Vis_left_none;
        private System.Windows.Visibility _selectHearingAid_Vis_left;
        private System.Windows.Visibility _selectHearingAid_Vis_rightt_none;
        private System.Windows.Visibility _selectHearingAid_Vis_rightt;
        /// <summary>
        /// Visible while a connect, load or removal is in progress, and Hidden once it ends.
        /// </summary>
        private System.Windows.Visibility _loadLine_vis;
        /// <summary>
        /// Starts true; each operation sets it false when it begins and true when it finishes, so
        /// true is the idle state.
        /// </summary>
        private bool _loadBtnforbidden = true;
        /// <summary>
        /// Starts false and becomes true once a side is connected; BleInitialize sets it back to
        /// false, and each remove method keeps it only while the other side is connected.
        /// </summary>
        private bool _loadBtnforbidden_Next = false;
        /// <summary>
        /// Selected aid for each side; BleInitialize and the remove methods replace these with
        /// empty ScanBleModelDto instances rather than null, and the re-enable loops read their mac
        /// values.
        /// </summary>
        private ScanBleModelDto _selectHearingAid_left;
        private ScanBleModelDto _selectHearingAid_right;
        public string imageUrlL { get; set; }
        public string imageUrlR { get; set; }
        /// <summary>
        /// 视模型属性
        /// </summary>
        public static BleD18ConnectionsViewModel VM { get; private set; }

        /// <summary>
        /// 扫描蓝牙列表
        /// </summary>
        public ObservableCollection<ScanBleModelDto> ScanBleModels
        {
            get => _scanBleModels;
            // Raises PropertyChanged with the literal property name, which must match the property
            // for bindings to refresh; like every setter here, it notifies even when the value is
            // unchanged.
            set
            {
                _scanBleModels = value;
                OnPropertyChanged("ScanBleModels");
            }
        }
        public int ScanNum
        {
            get => _scanNum;
            set
            {
                _scanNum = value;
                OnPropertyChanged("ScanNum");
            }
        }

        /// <summary>
        /// 选择助听器控件
        /// </summary>
        public System.Windows.Visibility SelectHearingAid_Vis_left_none
        {
            get { return _selectHearingAid_Vis_left_none; }
            set
            {
                _selectHearingAid_Vis_left_none = value;
                OnPropertyChanged("SelectHearingAid_Vis_left_none");
            }
        }

        /// <summary>
        /// 选择助听器控件
        /// </summary>
        public System.Windows.Visibility SelectHearingAid_Vis_left
        {
            get { return _selectHearingAid_Vis_left; }
            set
            {
                _selectHearingAid_Vis_left = value;
                OnPropertyChanged("SelectHearingAid_Vis_left");
            }
        }

        /// <summary>
        /// 选择助听器控件
        /// </summary>
        public System.Windows.Visibility SelectHearingAid_Vis_rightt_none
        {
            get { return _selectHearingAid_Vis_rightt_none; }
            set
            {
                _selectHearingAid_Vis_rightt_none = value;
                OnPropertyChanged("SelectHearingAid_Vis_rightt_none");
            }
        }

        /// <summary>
        /// 选择助听器控件
        /// </summary>
        public System.Windows.Visibility SelectHearingAid_Vis_rightt
        {
            get { return _selectHearingAid_Vis_rightt; }
            set
            {
                _selectHearingAid_Vis_rightt = value;
                OnPropertyChanged("SelectHearingAid_Vis_rightt");
            }
        }

        public System.Windows.Visibility LoadLine_vis
        {
            get { return _loadLine_vis; }
            set
            {
                _loadLine_vis = value;
                OnPropertyChanged("LoadLine_vis");
            }
        }
        public bool LoadBtnforbidden
        {
            get { return _loadBtnforbidden; }
            set
            {
                _loadBtnforbidden = value;
                OnPropertyChanged("LoadBtnforbidden");
            }
        }
        public bool LoadBtnforbidden_Next
        {
            get { return _loadBtnforbidden_Next; }
            set
            {
                _loadBtnforbidden_Next = value;
                OnPropertyChanged("LoadBtnforbidden_Next");
            }
        }

        /// <summary>
        /// Either replaced by a scanned entry on connect, or filled field by field by
        /// BleInitialize; in the second case the setter is run again afterwards so that bindings
        /// see the edits.
        /// </summary>
        public ScanBleModelDto SelectHearingAid_left
        {
            get { return _selectHearingAid_left; }
            set
            {
                _selectHearingAid_left = value;
                OnPropertyChanged("SelectHearingAid_left");
            }
        }
        public ScanBleModelDto SelectHearingAid_right
        {
            get { return _selectHearingAid_right; }
            set
            {
                _selectHearingAid_right = value;
                OnPropertyChanged("SelectHearingAid_right");
            }
        }
        /// <summary>
        /// 单击命令
        /// </summary>
        [RelayCommand]
        public void removeHearingAid_Right(PointerCommandArgs args)
        {

        }
        /// <summary>
        /// 单击命令
        /// </summary>
        [RelayCommand]
        public void removeHearingAid_Left(PointerCommandArgs args)
        {
        }

        /// <summary>
        /// 单击命令
        /// </summary>
        [RelayCommand]
        public void Next()
        {
            // Switches the hosting window to the import view and passes on both selections; a side
            // that never connected carries the empty ScanBleModelDto left by BleInitialize or by a
            // remove call.
            BleWindowViewModel.VM.Source = Views.Ble.BleImport.ViewPath;

            BleWindowViewModel.VM.SelectHearingAid_right = SelectHearingAid_right;
            BleWindowViewModel.VM.SelectHearingAid_left = SelectHearingAid_left;
            BleWindowViewModel.VM.hegth = 350;
        }
        /// <summary>
        /// 重试命令
        /// </summary>
        [RelayCommand]
        public void Retry()
        {
            // Runs the whole of BleInitialize again on a fresh long-running task; because
            // BleInitialize closes an open link and clears both sides first, a retry starts from
            // an empty, newly opened connection.
            Task task = Task.Factory.StartNew(() => {
                BleInitialize();
            }, TaskCreationOptions.LongRunning);
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        [RelayCommand]
        public void Close()
        {
            // Only delegates to CloseAction on BleWindowViewModel.VM; this method does not close
            // the link itself.
            BleWindowViewModel.VM.CloseAction();
        }

        /// <summary>
        /// Resets both sides, reopens the link and asks each side that has a model chosen for its
        /// identifier. It runs on a background task started by the constructor or by Retry, so its
        /// direct property writes happen off the dispatcher thread, while each side's result is
        /// posted through _dispatcher. The try covers only the work up to starting the inner task,
        /// and exceptions inside that task are not caught here.
        /// </summary>
        public void BleInitialize()
        {
            try
            {
                // Every scanned entry is disabled first so that none can be picked while
                // initialization runs; a null list is skipped.
                if (ScanBleModels != null)
                {
                    for (int i = 0; i < ScanBleModels.Count; i++)
                    {
                        ScanBleModels[i].BtnIsEnabled = false;
                    }
                }
                // Fresh empty objects replace both the shared and the local selections, so nothing
                // from an earlier connection survives and the callbacks below have an object to
                // fill in place.
                MianViewModel.VM.Ble_right = new ScanBleModelDto();
                MianViewModel.VM.Ble_left = new ScanBleModelDto();
                SelectHearingAid_right = new ScanBleModelDto();
                SelectHearingAid_left = new ScanBleModelDto();
                MianViewModel.VM.Overall_BleConn_Isright = false;
                MianViewModel.VM.Overall_BleConn_Isleft = false;
                SelectHearingAid_Vis_rightt_none = System.Windows.Visibility.Visible;
                SelectHearingAid_Vis_rightt = System.Windows.Visibility.Hidden;
                SelectHearingAid_Vis_left_none = System.Windows.Visibility.Visible;
                SelectHearingAid_Vis_left = System.Windows.Visibility.Hidden;
                // Enters the busy state: actions and Next are disabled and the loading line is
                // shown.
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = System.Windows.Visibility.Visible;
                // When the link is flagged open, the flag is cleared and the link closed before
                // Open is tried, so in this method Open is always called with Overall_IsOpenBle
                // false.
                if (MianViewModel.VM.Overall_IsOpenBle == true)
                {
                    MianViewModel.VM.Overall_IsOpenBle = false;
                    IBleOperationServices.Close();
                }
                // Open's result picks the branch: true sends the identity requests, and false ends
                // the busy state and shows the localized failure message.
                if (IBleOperationServices.Open())
                {
                    // A single request object with a new Guid requestId is built once and sent for
                    // both sides; protocolType, chipType, cmd and DI0 go to DataD18 exactly as set
                    // here.
                    conf_dspModel conf_DspModel = new conf_dspModel();
                    conf_DspModel.requestId = Guid.NewGuid();
                    conf_DspModel.protocolType = "8";
                    conf_DspModel.chipType = "1";
                    conf_DspModel.cmd = "";
                    conf_DspModel.DI0 = "0x0A";
                    // Both ASPinfoModel entries are cleared before any aid answers, then the link
                    // is marked open.
                    MianViewModel.VM.ASPinfoModel_left = null;
                    MianViewModel.VM.ASPinfoModel_right = null;
                    MianViewModel.VM.Overall_IsOpenBle = true;
                    // The right side is queried before the left on the same task, each only when
                    // MianViewModel.VM holds a selected item for that side; a null reply leaves
                    // that side unchanged.
                    Task task = Task.Factory.StartNew(() =>
                    {
                        if (MianViewModel.VM.overall_selectItemright != null)
                        {
                            // A non-null string from DataD18 is taken as the aid's identifier and
                            // stored as both the selection's mac and the selected item's aid.
                            string isconnW_right = IBleOperationServices.DataD18(conf_DspModel);
                            if (isconnW_right != null)
                            {
                                // Posted to the dispatcher so that the selection and panel changes
                                // happen on that thread, while the query itself stays on the
                                // background task.
                                _dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // Name and image come from
                                    // HearingAidsViewModel.VM.selectItemright. aidType reads
                                    // seriesName from overall_selectItemright before that field is
                                    // replaced with selectItemright further down, so it reflects
                                    // the earlier selection.
                                    SelectHearingAid_right.name = HearingAidsViewModel.VM.selectItemright.name;
                                    SelectHearingAid_right.image = HearingAidsViewModel.VM.selectItemright.imageUrlR;
                                    SelectHearingAid_right.mac = isconnW_right;
                                    SelectHearingAid_right.location = "right";
                                    // signal 100 and channel 0 are fixed values here; channel 0 is
                                    // also what LoadSelectHearingAid_info routes to the right
                                    // side.
                                    SelectHearingAid_right.signal = 100;
                                    SelectHearingAid_right.channel = 0;
                                    SelectHearingAid_right.aidType = MianViewModel.VM.overall_selectItemright.seriesName;
                                    HearingAidsViewModel.VM.selectItemright.aid = isconnW_right;
                                    SelectHearingAid_Vis_rightt_none = System.Windows.Visibility.Hidden;
                                    SelectHearingAid_Vis_rightt = System.Windows.Visibility.Visible;
                                    LoadLine_vis = System.Windows.Visibility.Hidden;
                                    LoadBtnforbidden = true;
                                    // Publishes the filled selection to MianViewModel.VM and flags
                                    // the right side as connected, which also enables Next.
                                    MianViewModel.VM.Ble_right = SelectHearingAid_right;
                                    MianViewModel.VM.Overall_BleConn_Isright = true;
                                    LoadBtnforbidden_Next = true;
                                    MianViewModel.VM.overall_selectItemright = HearingAidsViewModel.VM.selectItemright;
                                    LoadBtnforbidden_Next = true;
                                }));
                            }
                        }
                        if (MianViewModel.VM.overall_selectItemleft != null)
                        {
                            // The same request object is sent again for the left side; this call
                            // starts only after the right-side query has returned.
                            string isconnW_left = IBleOperationServices.DataD18(conf_DspModel);
                            if (isconnW_left != null)
                            {
                                _dispatcher.BeginInvoke(new Action(() =>
                                {
                                    SelectHearingAid_left.name = HearingAidsViewModel.VM.selectItemleft.name;
                                    SelectHearingAid_left.image = HearingAidsViewModel.VM.selectItemleft.imageUrlL;
                                    SelectHearingAid_left.mac = isconnW_left;
                                    SelectHearingAid_left.location = "left";
                                    SelectHearingAid_left.signal = 100;
                                    SelectHearingAid_left.channel = 0;
                                    SelectHearingAid_left.aidType = MianViewModel.VM.overall_selectItemleft.seriesName;
                                    HearingAidsViewModel.VM.selectItemleft.aid = isconnW_left;
                                    MianViewModel.VM.Ble_left = SelectHearingAid_left;
                                    MianViewModel.VM.Overall_BleConn_Isleft = true;
                                    // Assigning the property to itself runs the setter, which
                                    // raises PropertyChanged so that bindings refresh after the
                                    // field changes made above.
                                    SelectHearingAid_left = SelectHearingAid_left;

                                    SelectHearingAid_Vis_left_none = System.Windows.Visibility.Hidden;
                                    SelectHearingAid_Vis_left = System.Windows.Visibility.Visible;
                                    LoadLine_vis = System.Windows.Visibility.Hidden;
                                    LoadBtnforbidden = true;
                                    MianViewModel.VM.overall_selectItemleft = HearingAidsViewModel.VM.selectItemleft;
                                    LoadBtnforbidden_Next = true;
                                }));
                            }
                        }
                        _dispatcher.BeginInvoke(new Action(() =>
                        {
                            LoadLine_vis = System.Windows.Visibility.Hidden;
                            LoadBtnforbidden = true;
                            EnableFreeRows();
                        }));
                    });
                    task.ContinueWith(t =>
                    {
                        _log.Warn("异常！原因：" + t.Exception.GetBaseException().Message);
                        _dispatcher.BeginInvoke(new Action(() =>
                        {
                            LoadLine_vis = System.Windows.Visibility.Hidden;
                            LoadBtnforbidden = true;
                        }));
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
                else
                {
                    // Open failed: the busy state ends, and a message is shown only for zh-CN,
                    // en-US, italy-IT or tur-TR; any other selected language gets no message.
                    LoadLine_vis = System.Windows.Visibility.Hidden;
                    LoadBtnforbidden = true;
                    if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["zh-CN"])
                    {
                        HandyControl.Controls.Growl.Info("串口打开失败", "");
                    }
                    else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["en-US"])
                    {
                        HandyControl.Controls.Growl.Info("Serial port opening failed", "");
                    }
                    else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["italy-IT"])
                    {
                        HandyControl.Controls.Growl.Info("Apertura della porta seriale non riuscita", "");
                    }
                    else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["tur-TR"])
                    {
                        HandyControl.Controls.Growl.Info("Seri bağlantı noktası açılamadı", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message at Warn, undoes the busy state and rethrows; when this runs on the
                // constructor's or Retry's task, the rethrown exception ends that task.
                _log.Warn("异常！原因：" + ex.Message);
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    LoadLine_vis = System.Windows.Visibility.Hidden;
                    LoadBtnforbidden = true;
                    HandyControl.Controls.Growl.Info(ex.Message, "");
                }));
                throw ex;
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
        /// 选中边框
        /// </summary>
        public void BtnIsEnabled(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                // Each entry whose mac equals the given one is replaced by the given object with
                // BtnIsEnabled set to false. Replacing through the indexer makes the
                // ObservableCollection raise a Replace change, so the row redraws. With no match
                // the list is unchanged, and duplicate macs all receive the same instance.
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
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
        /// Connects the scanned entry the user picked. The busy state and the disabling of all
        /// entries happen synchronously on the caller's thread, while the model check and Conn run
        /// on a long-running task. Channel 0 routes to the right side and any other channel to the
        /// left, and the entry is accepted only when the chosen model's modelName equals its
        /// aidType. The catch covers only the synchronous part; a fault in the task undoes the busy
        /// state.
        /// </summary>
        public void LoadSelectHearingAid_info(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                LoadBtnforbidden = false;
                LoadBtnforbidden_Next = false;
                LoadLine_vis = System.Windows.Visibility.Visible;
                // All entries are disabled so that no second pick can start while this one
                // connects; they are enabled again only on the paths that end in a re-enable loop
                // below.
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    ScanBleModels[i].BtnIsEnabled = false;
                }
                Task task = Task.Factory.StartNew(() =>
                {
                    // Example: an entry with channel 0 whose aidType equals
                    // selectItemright.modelName goes to Conn(0, mac); an entry with channel 1 goes
                    // through the same checks against selectItemleft instead.
                    if (scanBleModelDto.channel == 0)
                    {
                        if (HearingAidsViewModel.VM.selectItemright != null)
                        {
                            if (HearingAidsViewModel.VM.selectItemright.modelName == scanBleModelDto.aidType)
                            {
                                // Conn receives the entry's own channel and mac; a false result
                                // ends the busy state and re-enables unselected entries, with no message.
                                if (IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac))
                                {
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        // The scanned entry object itself becomes the right
                                        // selection and MianViewModel.VM.Ble_right, so both refer
                                        // to the same instance as the list row.
                                        SelectHearingAid_right = scanBleModelDto;
                                        SelectHearingAid_Vis_rightt_none = System.Windows.Visibility.Hidden;
                                        SelectHearingAid_Vis_rightt = System.Windows.Visibility.Visible;
                                        LoadLine_vis = System.Windows.Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        MianViewModel.VM.Ble_right = scanBleModelDto;
                                        MianViewModel.VM.Overall_BleConn_Isright = true;
                                        LoadBtnforbidden_Next = true;
                                        MianViewModel.VM.overall_selectItemright = HearingAidsViewModel.VM.selectItemright;
                                        // Next stays enabled while either side is flagged as
                                        // connected.
                                        if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                                        {
                                            LoadBtnforbidden_Next = true;
                                        }
                                        else
                                        {
                                            LoadBtnforbidden_Next = false;
                                        }
                                        // Re-enables every entry whose mac matches neither
                                        // selection. Example: with entries A, B and C, A connected
                                        // on the right and B on the left, only C becomes
                                        // selectable again, so a connected aid cannot be picked
                                        // twice.
                                        for (int i = 0; i < ScanBleModels.Count; i++)
                                        {
                                            if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                            {
                                                ScanBleModels[i].BtnIsEnabled = true;
                                            }
                                        }
                                    }));
                                }
                                else
                                {
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        LoadLine_vis = System.Windows.Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        EnableFreeRows();
                                    }));
                                }
                            }
                            else
                            {
                                // Model mismatch: ends the busy state, shows the localized
                                // mismatch message and then re-enables the entries that are not
                                // selected.
                                LoadLine_vis = System.Windows.Visibility.Hidden;
                                LoadBtnforbidden = true;
                                if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["zh-CN"])
                                {
                                    HandyControl.Controls.Growl.Info("选择助听器与连接的助听器型号不符！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["en-US"])
                                {
                                    HandyControl.Controls.Growl.Info("The selected hearing aid does not match the model of the connected hearing aid！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["italy-IT"])
                                {
                                    HandyControl.Controls.Growl.Info("L'apparecchio acustico selezionato non corrisponde al modello dell'apparecchio acustico collegato！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["tur-TR"])
                                {
                                    HandyControl.Controls.Growl.Info("İşitme cihazı seçimi, bağlı işitme cihazının modeliyle eşleşmiyor！", "");
                                }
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
                            // No model is chosen for the right side: the user is asked to select
                            // one, nothing is connected, and the unselected entries are enabled
                            // again.
                            LoadLine_vis = System.Windows.Visibility.Hidden;
                            LoadBtnforbidden = true;
                            if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["zh-CN"])
                            {
                                HandyControl.Controls.Growl.Info("请选择对应助听器！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["en-US"])
                            {
                                HandyControl.Controls.Growl.Info("Please select the corresponding hearing aid！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["italy-IT"])
                            {
                                HandyControl.Controls.Growl.Info("Selezionare l'apparecchio acustico corrispondente！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["tur-TR"])
                            {
                                HandyControl.Controls.Growl.Info("Lütfen uygun işitme cihazını seçin！", "");
                            }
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
                        // The left side follows the same rules as the right: selectItemleft must
                        // be set and its modelName must equal aidType before Conn is tried.
                        if (HearingAidsViewModel.VM.selectItemleft != null)
                        {
                            if (HearingAidsViewModel.VM.selectItemleft.modelName == scanBleModelDto.aidType)
                            {
                                if (IBleOperationServices.Conn(scanBleModelDto.channel, scanBleModelDto.mac))
                                {
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        // As on the right, the picked entry becomes both the left
                                        // selection and MianViewModel.VM.Ble_left, and the left
                                        // side is flagged as connected.
                                        MianViewModel.VM.Ble_left = scanBleModelDto;
                                        MianViewModel.VM.Overall_BleConn_Isleft = true;
                                        SelectHearingAid_left = scanBleModelDto;
                                        SelectHearingAid_Vis_left_none = System.Windows.Visibility.Hidden;
                                        SelectHearingAid_Vis_left = System.Windows.Visibility.Visible;
                                        LoadLine_vis = System.Windows.Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        MianViewModel.VM.overall_selectItemleft = HearingAidsViewModel.VM.selectItemleft;
                                        if (MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright)
                                        {
                                            LoadBtnforbidden_Next = true;
                                        }
                                        else
                                        {
                                            LoadBtnforbidden_Next = false;
                                        }
                                        for (int i = 0; i < ScanBleModels.Count; i++)
                                        {
                                            if (ScanBleModels[i].mac != SelectHearingAid_right.mac && ScanBleModels[i].mac != SelectHearingAid_left.mac)
                                            {
                                                ScanBleModels[i].BtnIsEnabled = true;
                                            }
                                        }
                                    }));
                                }
                                else
                                {
                                    _dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        LoadLine_vis = System.Windows.Visibility.Hidden;
                                        LoadBtnforbidden = true;
                                        LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft || MianViewModel.VM.Overall_BleConn_Isright;
                                        EnableFreeRows();
                                    }));
                                }
                            }
                            else
                            {
                                // Mismatch on the left: the busy state ends and the localized
                                // mismatch message is shown.
                                LoadLine_vis = System.Windows.Visibility.Hidden;
                                LoadBtnforbidden = true;
                                if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["zh-CN"])
                                {
                                    HandyControl.Controls.Growl.Info("选择助听器与连接的助听器型号不符！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["en-US"])
                                {
                                    HandyControl.Controls.Growl.Info("The selected hearing aid does not match the model of the connected hearing aid！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["italy-IT"])
                                {
                                    HandyControl.Controls.Growl.Info("L'apparecchio acustico selezionato non corrisponde al modello dell'apparecchio acustico collegato！", "");
                                }
                                else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["tur-TR"])
                                {
                                    HandyControl.Controls.Growl.Info("İşitme cihazı seçimi, bağlı işitme cihazının modeliyle eşleşmiyor！", "");
                                }
                                EnableFreeRows();
                            }
                        }
                        else
                        {
                            // No left model is chosen: the busy state ends and the localized
                            // prompt to choose one is shown.
                            LoadLine_vis = System.Windows.Visibility.Hidden;
                            LoadBtnforbidden = true;
                            if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["zh-CN"])
                            {
                                HandyControl.Controls.Growl.Info("请选择对应助听器！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["en-US"])
                            {
                                HandyControl.Controls.Growl.Info("Please select the corresponding hearing aid！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["italy-IT"])
                            {
                                HandyControl.Controls.Growl.Info("Selezionare l'apparecchio acustico corrispondente！", "");
                            }
                            else if (LanguageConfiguration.Configuration.SelectedLanguage == LanguageConfiguration.Configuration.Languages["tur-TR"])
                            {
                                HandyControl.Controls.Growl.Info("Lütfen uygun işitme cihazını seçin！", "");
                            }
                            EnableFreeRows();
                        }
                    }
                }, TaskCreationOptions.LongRunning);
                task.ContinueWith(t =>
                {
                    _log.Warn("异常！原因：" + t.Exception.GetBaseException().Message);
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        LoadLine_vis = System.Windows.Visibility.Hidden;
                        LoadBtnforbidden = true;
                    }));
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Shows the given entry as the right selection without connecting it. Everything runs
        /// synchronously on the caller's thread, Conn is not called and MianViewModel.VM is not
        /// updated. Matching list rows are replaced by the entry with BtnIsEnabled false, as in
        /// BtnIsEnabled, and the loading line and busy flag are set and cleared within this one
        /// call.
        /// </summary>
        public void taskLoadhearingAid(ScanBleModelDto scanBleModelDto)
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = System.Windows.Visibility.Visible;
                SelectHearingAid_right = scanBleModelDto;
                for (int i = 0; i < ScanBleModels.Count; i++)
                {
                    if (ScanBleModels[i].mac == scanBleModelDto.mac)
                    {
                        scanBleModelDto.BtnIsEnabled = false;
                        ScanBleModels[i] = scanBleModelDto;
                    }
                }
                SelectHearingAid_Vis_rightt_none = System.Windows.Visibility.Hidden;
                SelectHearingAid_Vis_rightt = System.Windows.Visibility.Visible;
                LoadLine_vis = System.Windows.Visibility.Hidden;
                LoadBtnforbidden = true;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Clears the left side. The panel swap, the new empty selection, the freed row and the
        /// cleared shared state are queued on the dispatcher from a long-running task. The
        /// busy-state and Next assignments after BeginInvoke do not wait for that queued block, so
        /// they can take effect before it.
        /// </summary>
        public void removeHearingAid_Lef()
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = System.Windows.Visibility.Visible;

                Task task = Task.Factory.StartNew(() =>
                {
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        SelectHearingAid_Vis_left_none = System.Windows.Visibility.Visible;
                        SelectHearingAid_Vis_left = System.Windows.Visibility.Hidden;
                        SelectHearingAid_left = new ScanBleModelDto();
                        EnableFreeRows();
                        MianViewModel.VM.Ble_left = new ScanBleModelDto();
                        MianViewModel.VM.Overall_BleConn_Isleft = false;
                    }));
                    LoadLine_vis = System.Windows.Visibility.Hidden;
                    LoadBtnforbidden = true;
                    LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isright;
                }, TaskCreationOptions.LongRunning);
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Same steps for the right side; this task is started without the LongRunning option, so
        /// it uses default thread-pool scheduling.
        /// </summary>
        public void removeHearingAid_Right()
        {
            try
            {
                LoadBtnforbidden = false;
                LoadLine_vis = System.Windows.Visibility.Visible;
                Task task = Task.Factory.StartNew(() =>
                {
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        SelectHearingAid_Vis_rightt_none = System.Windows.Visibility.Visible;
                        SelectHearingAid_Vis_rightt = System.Windows.Visibility.Hidden;
                        SelectHearingAid_right = new ScanBleModelDto();
                        EnableFreeRows();
                        MianViewModel.VM.Ble_right = new ScanBleModelDto();
                        MianViewModel.VM.Overall_BleConn_Isright = false;
                    }));
                    LoadLine_vis = System.Windows.Visibility.Hidden;
                    LoadBtnforbidden = true;
                    LoadBtnforbidden_Next = MianViewModel.VM.Overall_BleConn_Isleft;
                });
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the list from GetconfModelInfo(1) unchanged; failures are logged at Warn and
        /// rethrown to the caller.
        /// </summary>
        public List<conf_modelInfoDto> GetCardDataList()
        {
            try
            {
                List<conf_modelInfoDto> conf_ModelInfoDto = IPatientInfoServices.GetconfModelInfo(1);
                return conf_ModelInfoDto;
            }
            catch (Exception ex)
            {
                _log.Warn("异常！原因：" + ex.Message);
                throw ex;
            }
        }
    }
}
