/*
 * Reads the current DSP settings from the connected right and left devices through
 * IBleOperationServices.DataA16, keeps them in shared state on MianViewModel.VM, and saves each
 * ear's data for the current session through IPatientInfoServices. The Completion command calls
 * competionpop, which moves the work onto a background task and always handles the right ear
 * before the left. In automatic mode, GetTargetCurve turns the audiogram into three target curves
 * per ear, IAlgorithmServices.NewFittingA16 computes a new cfg, and that cfg is written back to
 * the device. GetCfgByFitting then repeats this for modes 1 to 3. A null device reply stops the
 * task, shows a message and re-enables the page; on success the closing UI work is posted through
 * _dispatcher.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using NorriRen.Region.Services.Ble;
using LiveChartsCore.Defaults;
using log4net;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows;
using System.Threading.Tasks;
using HandyControl.Controls;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class BleA16ImportViewModel : ObservableObject
    {
        /// <summary>
        /// Holds the dispatcher of the thread that ran the constructor. The background task uses it
        /// to post the final UI updates and close the window back on that thread.
        /// </summary>
        Dispatcher _dispatcher;
        /// <summary>
        /// Log4Net 错误日志文件
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// Ble访问接口
        /// </summary>
        protected readonly IBleOperationServices IBleOperationServices;

        /// <summary>
        /// 病人访问接口
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices;

        /// <summary>
        /// 算法服务访问接口
        /// </summary>
        protected readonly IAlgorithmServices IAlgorithmServices;

        /// <summary>
        /// Takes the left and right device selections from MianViewModel.VM, so Ble_left and
        /// Ble_right must already be set when this is built: the .mac checks below read them with
        /// no null guard. The view model also publishes itself through the static VM and resolves
        /// its three services from the application host.
        /// </summary>
        public BleA16ImportViewModel()
        {
            // Dispatcher.CurrentDispatcher returns the dispatcher of the calling thread. This
            // instance must therefore be created on the UI thread, or the InvokeAsync calls at the
            // end of the import run on the wrong thread.
            _dispatcher = Dispatcher.CurrentDispatcher;
            // Each new instance replaces the static reference, so VM always points to the most
            // recently opened import page.
            VM = this;
            //获取主界面左右耳选择助听器
            SelectHearingAid_right = MianViewModel.VM.Ble_right;
            SelectHearingAid_left = MianViewModel.VM.Ble_left;//获取左耳
            // The page starts enabled. competionpop disables it while work runs, and every exit
            // path of the background task turns it back on.
            IsEnabledAll = true;
            //mac地址为空时，没有选助听器，不显示用户信息
            if (SelectHearingAid_left.mac == null)
            {
                // Hidden rather than Collapsed keeps the panel's layout space, so the other ear's
                // panel does not move when only one device is selected.
                SelectHearingAid_Vis_left = Visibility.Hidden;
            }
            else
            {
                SelectHearingAid_Vis_left = Visibility.Visible;
            }
            //mac地址为空时，没有选助听器，不显示用户信息
            if (SelectHearingAid_right.mac == null)
            {
                // Same rule for the right ear: a null mac means no right device was chosen, and
                // its user panel is hidden but keeps its space.
                SelectHearingAid_Vis_rightt = Visibility.Hidden;
            }
            else
            {
                SelectHearingAid_Vis_rightt = Visibility.Visible;
            }
            // The loading animation stays collapsed until competionpop starts a read.
            LoadingCircleVisibility = Visibility.Collapsed;
            //获取ble方法
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>()!;
            // The services resolve only when App.Current._host is set. The null-forgiving operator
            // only silences the compiler and supplies no instance.
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>()!;
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>()!;
        }

        private Boolean _IsEnabledAll;
        /// <summary>
        /// 整体页面是否操作
        /// </summary>
        public Boolean IsEnabledAll
        {
            get { return _IsEnabledAll; }
            // The property name is passed as a literal string, so renaming the property needs this
            // string changed too, or bindings stop updating. The same applies to every setter
            // below.
            set { _IsEnabledAll = value; OnPropertyChanged("IsEnabledAll"); }
        }

        private Visibility _selectHearingAid_Vis_rightt;
        /// <summary>
        /// 选择助听器，右耳
        /// </summary>
        public Visibility SelectHearingAid_Vis_rightt
        {
            get { return _selectHearingAid_Vis_rightt; }
            // Bound to the visibility of the right-ear user panel. The constructor sets it from
            // whether the right device has a mac.
            set { _selectHearingAid_Vis_rightt = value; OnPropertyChanged("SelectHearingAid_Vis_rightt"); }
        }

        /// <summary>
        /// Shown while device reads and the fitting computation run, and collapsed again on every
        /// success or failure path of the background task.
        /// </summary>
        private Visibility _loadingCircleVisibility;
        /// <summary>
        /// 加载动画
        /// </summary>
        public Visibility LoadingCircleVisibility
        {
            get { return _loadingCircleVisibility; }
            set { _loadingCircleVisibility = value; OnPropertyChanged("LoadingCircleVisibility"); }
        }

        /// <summary>
        /// Set only by the constructor, so it stays null until the first instance is created.
        /// </summary>
        public static BleA16ImportViewModel VM { get; private set; }

        private Visibility _selectHearingAid_Vis_left;
        /// <summary>
        /// 选择助听器，左耳
        /// </summary>
        public Visibility SelectHearingAid_Vis_left
        {
            get { return _selectHearingAid_Vis_left; }
            // Holds the value set in the constructor from the left device's mac: Visible when a
            // mac is present, otherwise Hidden.
            set { _selectHearingAid_Vis_left = value; OnPropertyChanged("SelectHearingAid_Vis_left"); }
        }
        private ScanBleModelDto _selectHearingAid_left;

        /// <summary>
        /// A copy of the reference MianViewModel.VM.Ble_left holds at construction time. A later
        /// change to the main selection does not reach this property.
        /// </summary>
        public ScanBleModelDto SelectHearingAid_left
        {
            get { return _selectHearingAid_left; }
            set { _selectHearingAid_left = value; OnPropertyChanged("SelectHearingAid_left"); }
        }
        private ScanBleModelDto _selectHearingAid_right;

        public ScanBleModelDto SelectHearingAid_right
        {
            get { return _selectHearingAid_right; }
            set { _selectHearingAid_right = value; OnPropertyChanged("SelectHearingAid_right"); }
        }
        private FittingEnum _selectFitting;

        /// <summary>
        /// Chooses the path in competionpop. AutoFitting computes and writes new gains; any other
        /// value only reads the devices and saves what they already hold.
        /// </summary>
        public FittingEnum SelectFitting
        {
            get { return _selectFitting; }
            set { _selectFitting = value; OnPropertyChanged("SelectFitting"); }
        }

        /// <summary>
        /// The CommunityToolkit source generator exposes this method to the view as a
        /// CompletionCommand property.
        /// </summary>
        [RelayCommand]
        public void Completion() 
        {
            competionpop();
        }

        /// <summary>
        /// Prepares the request, shows the loading state and starts one background task for the
        /// chosen fitting mode. It returns as soon as the task is queued, so callers cannot use its
        /// return to know whether the import finished; the success message and window close show
        /// that.
        /// </summary>
        public void competionpop()
        {
            try
            {
                // Copies the choice to MianViewModel.VM before any device work, so the main view
                // sees the mode even if the import then fails.
                MianViewModel.VM.SelectFitting = SelectFitting;
                #region 参数内容
                //获取整体OVERALL_DspInfo
                _log.Info("获取A16DSP数据开始。");
                // This request object is captured by both task lambdas. Each read inside the task
                // sets requestId, protocolType, chipType, DI0 and DI1 again before use, so the
                // values set here act only as a starting state.
                var conf_dspModel = new conf_dspModelA16();
                conf_dspModel.requestId = Guid.NewGuid();
                conf_dspModel.chipType = "2";
                conf_dspModel.DI0 = "0x06";
                conf_dspModel.DI1 = "0x03";
                conf_dspModel.protocolType = "0";

                // Clears the right and left ASPinfoModel entries on the main view model. The A16
                // models are replaced or nulled per ear inside the task.
                MianViewModel.VM.ASPinfoModel_right = null;
                MianViewModel.VM.ASPinfoModel_left = null;
                #endregion
                // Shows the loading animation and disables the page before the task starts, so the
                // user cannot start a second import over the same devices.
                LoadingCircleVisibility = Visibility.Visible;
                IsEnabledAll = false;
                if (SelectFitting == FittingEnum.AutoFitting)
                {
                    // Runs on a thread-pool thread. All device calls, algorithm calls and database
                    // writes in this lambda run there, one after another, right ear first.
                    Task.Factory.StartNew(() =>
                    {
                        #region 左右耳操作
                        //这一段代码非常非常非常非常重要
                        //无论哪种配接方式必须要有这几行代码，检测左右耳是否开启了配接。
                        if (MianViewModel.VM.Overall_BleConn_Isright == true)
                        {
                            // A fresh model per import. It collects the global data and the cfg
                            // read below, and is then saved for ear 0.
                            MianViewModel.VM.ASPinfoModel_right_A16 = new DSPA16InfoModel();
                            //获取整体OVERALL_DspInfo模式数据
                            conf_dspModel.requestId = Guid.NewGuid();
                            // Global read for the right device. The second argument 0 to DataA16
                            // addresses the right device; the same 0 is later passed to
                            // InsertDspFitting as the ear.
                            conf_dspModel.protocolType = "0";
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x06";
                            conf_dspModel.DI1 = "0x03";
                            //送算加访问的全局模式函数
                            string right_glostring = IBleOperationServices.DataA16(conf_dspModel, 0);
                            _log.Info("获取A16DSP右边全局数据:" + right_glostring);
                            if (right_glostring != null)
                            {
                                // The global reply is parsed as DSPA16globalModel and kept in
                                // globaldata. It is saved with the fitting but is not sent to the
                                // algorithm.
                                var globalModel_right = JsonConvert.DeserializeObject<DSPA16globalModel>(right_glostring);
                                MianViewModel.VM.ASPinfoModel_right_A16.globaldata = globalModel_right;
                            }
                            else
                            {
                                // The localized text comes from the third merged resource
                                // dictionary by position. The order of merged dictionaries in the
                                // application resources must keep the language dictionary at index
                                // 2, and the key must exist there.
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                // Leaving the lambda here stops the whole import. The left ear is
                                // not read, GetCfgByFitting does not run and no success message
                                // appears.
                                return;
                            }
                            // A new request object for the mode read. It differs from the global
                            // read only in DI0, and from here on the captured conf_dspModel
                            // variable refers to this object.
                            conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.protocolType = "0";
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x00";
                            conf_dspModel.DI1 = "0x03";
                            //送算加访问的模式函数
                            string right_string = IBleOperationServices.DataA16(conf_dspModel, 0);
                            _log.Info("获取A16DSP右边模式数据:" + right_string);
                            if (right_string != null)
                            {
                                // The mode reply is parsed as CfgData. Its cfg is both the
                                // algorithm's starting point and the value saved when the
                                // algorithm returns no changes.
                                var model = JsonConvert.DeserializeObject<CfgData>(right_string);

                                // The request for the fitting algorithm. ynl2 carries the three
                                // right-ear target curves, ordered by input levels 50, 65 and 80,
                                // and mode 0 matches the mode just read.
                                NewFittingModelDTOA16 newFittingModel = new NewFittingModelDTOA16();
                                newFittingModel.ynl2 = GetTargetCurve(0);
                                newFittingModel.requestId = Guid.NewGuid();
                                newFittingModel.gainPer = 1;
                                newFittingModel.model = MianViewModel.VM.overall_selectItemright.modelName;
                                newFittingModel.chipType = 2; ;
                                newFittingModel.mode = 0;
                                newFittingModel.cfg = model.cfg;

                                //获取方案算法
                                var newFittingModel_right = IAlgorithmServices.NewFittingA16(newFittingModel);
                                // A non-empty protocolIndexs is taken to mean the computed cfg
                                // must be written to the device. An empty array skips the write,
                                // and the cfg read from the device is saved unchanged.
                                if (newFittingModel_right.protocolIndexs.Length != 0)
                                {
                                    // The write request keeps DI0 and DI1 of the mode-0 read but
                                    // carries the computed cfg and a different protocolType from
                                    // the reads.
                                    var conf_dspModelRight = new conf_dspModelA16();
                                    conf_dspModelRight.requestId = Guid.NewGuid();
                                    conf_dspModelRight.chipType = "2";
                                    conf_dspModelRight.mode = 0;
                                    conf_dspModelRight.DI0 = "0x00";
                                    conf_dspModelRight.DI1 = "0x03";
                                    conf_dspModelRight.cmd = "";
                                    conf_dspModelRight.protocolType = "4";
                                    conf_dspModelRight.cfg = newFittingModel_right.cfg;
                                    string String_right_cmd = IBleOperationServices.DataA16(conf_dspModelRight, 0);
                                    // Any non-null reply counts as a successful write. The reply
                                    // text is not used further.
                                    if (String_right_cmd != null)
                                    {
                                        // The saved cfg is the computed one taken from the
                                        // algorithm result, not anything parsed from the device's
                                        // reply.
                                        var cfg_right = new CfgData();
                                        cfg_right.cfg = newFittingModel_right.cfg;
                                        MianViewModel.VM.ASPinfoModel_right_A16.cfg = cfg_right;
                                        MianViewModel.VM.ASPinfoModel_right_A16.mode = 0;
                                        // Amachinetype is set on every successful path, so the
                                        // main view model knows which chip family the saved data
                                        // belongs to.
                                        MianViewModel.VM.Amachinetype = 2;
                                        // The model id comes from
                                        // HearingAidsViewModel.VM.selectItemright, while the model
                                        // name sent to the algorithm comes from
                                        // MianViewModel.VM.overall_selectItemright. Both must be
                                        // set for this path.
                                        InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                                    }
                                    else
                                    {
                                        ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                        string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                        Growl.Info(str);
                                        LoadingCircleVisibility = Visibility.Collapsed;
                                        IsEnabledAll = true;
                                        return;
                                    }

                                }
                                else
                                {
                                    // With no protocol changes, the model read from the device is
                                    // saved as it is, still under mode 0.
                                    MianViewModel.VM.ASPinfoModel_right_A16.cfg = model;
                                    MianViewModel.VM.ASPinfoModel_right_A16.mode = 0;
                                    MianViewModel.VM.Amachinetype = 2;
                                    InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                                }
                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }
                        }
                        else
                        {
                            // Nulling the right model marks the ear as not part of this import for
                            // GetCfgByFitting and for later readers of MianViewModel.VM.
                            MianViewModel.VM.ASPinfoModel_right_A16 = null;
                        }
                        //判断此次是否有选择左耳助听器
                        if (MianViewModel.VM.Overall_BleConn_Isleft == true)
                        {
                            // Left ear, the same sequence as the right with device index 1, which
                            // is also the ear value stored in the session.
                            MianViewModel.VM.ASPinfoModel_left_A16 = new DSPA16InfoModel();
                            //获取整体OVERALL_DspInfo模式数据
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x06";
                            conf_dspModel.DI1 = "0x03";
                            conf_dspModel.protocolType = "0";
                            //送算加访问的全局数据函数
                            string left_glostring = IBleOperationServices.DataA16(conf_dspModel, 1);
                            _log.Info("获取A16DSP左边数据:" + left_glostring);
                            if (left_glostring != null)
                            {
                                var globalModel_left = JsonConvert.DeserializeObject<DSPA16globalModel>(left_glostring);
                                MianViewModel.VM.ASPinfoModel_left_A16.globaldata = globalModel_left;

                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }
                            // New request for the left mode-0 read. Like the right ear, it differs
                            // from the global read only in DI0.
                            conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x00";
                            conf_dspModel.DI1 = "0x03";
                            conf_dspModel.protocolType = "0";
                            //送算加访问的模式函数
                            string left_string = IBleOperationServices.DataA16(conf_dspModel, 1);
                            _log.Info("获取A16DSP左边模式数据:" + left_string);
                            if (left_string != null)
                            {
                                // The left mode reply is parsed as CfgData and feeds the algorithm
                                // request below.
                                var model = JsonConvert.DeserializeObject<CfgData>(left_string);

                                NewFittingModelDTOA16 newFittingModel = new NewFittingModelDTOA16();
                                // GetTargetCurve(1) returns the left-ear curves. It still asks the
                                // algorithm service for both ears' curves each time it is called.
                                newFittingModel.ynl2 = GetTargetCurve(1);
                                newFittingModel.requestId = Guid.NewGuid();
                                newFittingModel.gainPer = 1;
                                newFittingModel.model = MianViewModel.VM.overall_selectItemleft.modelName;
                                newFittingModel.chipType = 2; ;
                                newFittingModel.mode = 0;
                                newFittingModel.cfg = model.cfg;
                                // The algorithm result decides between writing the computed left
                                // cfg back to the device and keeping the cfg read from it.
                                var newFittingModel_left = IAlgorithmServices.NewFittingA16(newFittingModel);
                                if (newFittingModel_left.protocolIndexs.Length != 0)
                                {
                                    var conf_dspModelleft = new conf_dspModelA16();
                                    conf_dspModelleft.requestId = Guid.NewGuid();
                                    conf_dspModelleft.chipType = "2";
                                    conf_dspModelleft.mode = 0;
                                    conf_dspModelleft.DI0 = "0x00";
                                    conf_dspModelleft.DI1 = "0x03";
                                    conf_dspModelleft.cmd = "";
                                    conf_dspModelleft.protocolType = "4";
                                    conf_dspModelleft.cfg = newFittingModel_left.cfg;
                                    // Index 1 sends the write to the left device. A null reply
                                    // ends the task before GetCfgByFitting runs.
                                    string String_left = IBleOperationServices.DataA16(conf_dspModelleft, 1);
                                    if (String_left != null)
                                    {
                                        var cfg_left = new CfgData();
                                        cfg_left.cfg = newFittingModel_left.cfg;
                                        // As on the right, the computed cfg goes into the shared
                                        // model and is then saved as ear 1.
                                        MianViewModel.VM.ASPinfoModel_left_A16.cfg = cfg_left;
                                        MianViewModel.VM.ASPinfoModel_left_A16.mode = 0;
                                        MianViewModel.VM.Amachinetype = 2;
                                        InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, HearingAidsViewModel.VM.selectItemleft.modelId, 1);
                                    }
                                    else
                                    {
                                        ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                        string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                        Growl.Info(str);
                                        LoadingCircleVisibility = Visibility.Collapsed;
                                        IsEnabledAll = true;
                                        return;
                                    }

                                }
                                else
                                {
                                    // No protocol changes for the left ear: the cfg read from the
                                    // device is saved unchanged under mode 0.
                                    MianViewModel.VM.ASPinfoModel_left_A16.cfg = model;
                                    MianViewModel.VM.ASPinfoModel_left_A16.mode = 0;
                                    MianViewModel.VM.Amachinetype = 2;
                                    InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, HearingAidsViewModel.VM.selectItemleft.modelId, 1);
                                }

                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }
                        }
                        else
                        {
                            // Left not connected: its model is nulled so GetCfgByFitting skips the
                            // left device.
                            MianViewModel.VM.ASPinfoModel_left_A16 = null;
                        }
                        // Runs only after both ears' mode 0 has been handled and saved. It then
                        // writes modes 1 to 3 on the same background thread and stores nothing in
                        // the session.
                        GetCfgByFitting();
                        //录配完成
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = Visibility.Collapsed;
                            IsEnabledAll = true;
                            BleWindowViewModel.VM.CloseWindow();
                            ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                            string str = language["Import was successful"].ToString();
                            Growl.Info(str);
                        });


                        #endregion
                    }).ContinueWith(OnImportFaulted, TaskContinuationOptions.OnlyOnFaulted);
                }
                else
                {

                    // Import without computing. Each connected ear's global data and mode-0 cfg
                    // are read and saved exactly as the device returns them, and no writes go back
                    // to the devices.
                    Task.Factory.StartNew(() =>
                    {
                        #region 左右耳操作
                        //这一段代码非常非常非常非常重要
                        //无论哪种配接方式必须要有这几行代码，检测左右耳是否开启了配接。
                        if (MianViewModel.VM.Overall_BleConn_Isright == true)
                        {
                           
                            // The same global read as the automatic path; a null reply stops the
                            // import in the same way.
                            MianViewModel.VM.ASPinfoModel_right_A16 = new DSPA16InfoModel();
                            //获取整体OVERALL_DspInfo模式数据
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.protocolType = "0";
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x06";
                            conf_dspModel.DI1 = "0x03";
                            //送算加访问的全局数据函数
                            string right_glostring = IBleOperationServices.DataA16(conf_dspModel, 0);
                            _log.Info("获取A16DSP右边全局数据:" + right_glostring);
                            if (right_glostring != null)
                            {
                                var globalModel_right = JsonConvert.DeserializeObject<DSPA16globalModel>(right_glostring);
                                MianViewModel.VM.ASPinfoModel_right_A16.globaldata = globalModel_right;
                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }

                            // Mode-0 read request. It differs from the global read only in DI0.
                            conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.protocolType = "0";
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x00";
                            conf_dspModel.DI1 = "0x03";
                            //送算加访问的模式函数
                            string right_string = IBleOperationServices.DataA16(conf_dspModel, 0);
                            _log.Info("获取A16DSP右边模式数据:" + right_string);
                            if (right_string != null)
                            {
                                // The device cfg is saved unchanged. mode 0 and Amachinetype 2
                                // match what the automatic path stores.
                                var model = JsonConvert.DeserializeObject<CfgData>(right_string);
                                MianViewModel.VM.ASPinfoModel_right_A16.cfg = model;
                                MianViewModel.VM.ASPinfoModel_right_A16.mode = 0;
                                MianViewModel.VM.Amachinetype = 2;
                                // Ear 0 and the right model id from HearingAidsViewModel.VM are
                                // used, as in the automatic path.
                                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }
                        }
                        else
                        {
                            MianViewModel.VM.ASPinfoModel_right_A16 = null;
                        }
                        //判断此次是否有选择左耳助听器
                        if (MianViewModel.VM.Overall_BleConn_Isleft == true)
                        {
                            // Left ear import. Device index 1 is used for both reads and for the
                            // saved ear.
                            MianViewModel.VM.ASPinfoModel_left_A16 = new DSPA16InfoModel();
                            //获取整体OVERALL_DspInfo模式数据
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x06";
                            conf_dspModel.DI1 = "0x03";
                            conf_dspModel.protocolType = "0";
                            //送算加访问的全局数据函数
                            string left_glostring = IBleOperationServices.DataA16(conf_dspModel, 1);
                            _log.Info("获取A16DSP左边数据:" + left_glostring);
                            if (left_glostring != null)
                            {
                                var globalModel_left = JsonConvert.DeserializeObject<DSPA16globalModel>(left_glostring);
                                MianViewModel.VM.ASPinfoModel_left_A16.globaldata = globalModel_left;

                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }

                            // Left mode-0 read. A null reply ends the task after the right ear may
                            // already be saved.
                            conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x00";
                            conf_dspModel.DI1 = "0x03";
                            conf_dspModel.protocolType = "0";
                            //送算加访问的模式函数
                            string left_string = IBleOperationServices.DataA16(conf_dspModel, 1);
                            _log.Info("获取A16DSP左边模式数据:" + left_string);
                            if (left_string != null)
                            {
                                // The left cfg is stored exactly as read, and then saved for ear
                                // 1.
                                var model = JsonConvert.DeserializeObject<CfgData>(left_string);
                                MianViewModel.VM.ASPinfoModel_left_A16.cfg = model;
                                MianViewModel.VM.ASPinfoModel_left_A16.mode = 0;
                                MianViewModel.VM.Amachinetype = 2;
                                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, HearingAidsViewModel.VM.selectItemleft.modelId, 1);

                            }
                            else
                            {
                                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                Growl.Info(str);
                                LoadingCircleVisibility = Visibility.Collapsed;
                                IsEnabledAll = true;
                                return;
                            }
                        }
                        else
                        {
                            MianViewModel.VM.ASPinfoModel_left_A16 = null;
                        }

                        //录配完成
                        _dispatcher.InvokeAsync(() =>
                        {
                            LoadingCircleVisibility = Visibility.Collapsed;
                            IsEnabledAll = true;
                            BleWindowViewModel.VM.CloseWindow();
                            ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                            string str = language["Import was successful"].ToString();
                            Growl.Info(str);
                        });


                        #endregion
                    }).ContinueWith(OnImportFaulted, TaskContinuationOptions.OnlyOnFaulted);

                }


            }
            catch (Exception ex)
            {
                // Shows the same busy or abnormal-data message as a failed read, and logs only the
                // exception's message text.
                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                Growl.Info(str);
                _log.Warn("异常！原因：" + ex.Message);
            }
        }
        private void OnImportFaulted(Task t)
        {
            _log.Warn("异常！原因：" + t.Exception?.GetBaseException().Message);
            _dispatcher.InvokeAsync(() =>
            {
                ResourceDictionary language = App.Current.Resources.MergedDictionaries[2];
                string str = language["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                Growl.Info(str);
                LoadingCircleVisibility = Visibility.Collapsed;
                IsEnabledAll = true;
            });
        }

        /// <summary>
        /// 写入算法
        /// </summary>
        public void InsertDspFitting(DSPA16InfoModel dSPinfo,long modeid, int ear)
        {
            // The lookup key is infoId, sessionId and ear from Overall_Session, so a second import
            // in the same session for the same ear takes the update branch.
            var fitting = IPatientInfoServices.GetFittingA16Byear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear);
            if (fitting.Count > 0)
            {
                // The update stores the whole DSPA16InfoModel, global data, cfg and mode together,
                // as one JSON string.
                IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear, JsonConvert.SerializeObject(dSPinfo), 0);
            }
            else
            {
                // A new record keeps the model object itself in dspData, together with the session
                // key, ear, model id and a new request id.
                var ins = new SessionFittingInfoModelA16();
                ins.dspData = dSPinfo;
                ins.infoId = MianViewModel.VM.overall_Prent.infoId;
                ins.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                ins.ear = ear;
                ins.requestId = System.Guid.NewGuid();
                ins.modeId = modeid;
                // The creation time is local clock time formatted as "yyyy-MM-dd HH:mm:ss".
                ins.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ins.isUpload = 0;
                ins.formulaType = 0;
                IPatientInfoServices.InsertFittingA16(ins);
            }
        }
        //获取靶曲线
        public List<double[]> GetTargetCurve(int ear)
        {
            // Both values stay 0, so every request below sends tonal "0".
            var ac0_value = 0;
            var ac1_value = 0;
            List<double> ac_0_50 = new List<double>();
            List<double> ac_0_65 = new List<double>();
            List<double> ac_0_80 = new List<double>();
            List<double> ac_1_50 = new List<double>();
            List<double> ac_1_65 = new List<double>();
            List<double> ac_1_80 = new List<double>();

            // The audiogram list must be non-null. An empty list gives three empty arrays.
            var Overall_Audiogram = MianViewModel.VM.Overall_Audiogram;
            List<int> right_ac = new List<int>();
            List<int> left_ac = new List<int>();
            List<int> right_bc = new List<int>();
            List<int> left_bc = new List<int>();
            // Values accumulate across entries, so two entries for the same ear add their
            // thresholds and curve points twice to the same lists.
            foreach (var item in Overall_Audiogram)
            {
                //AC
                if (item.ear == 0)
                {
                    //AC
                    foreach (var item1 in item.ac)
                    {
                        if (item1 != null)
                        {
                            // A null point becomes 0, and any other value is converted to a whole
                            // number with Convert.ToInt32.
                            int valueInt = System.Convert.ToInt32(item1.Value);
                            right_ac.Add(valueInt);
                        }
                        else
                        {
                            right_ac.Add(0);
                        }
                    }
                    // Two zeros are inserted after the conversion. For example, [10,20,30,40]
                    // becomes [10,0,20,30,40] after Insert(1,0), then [10,0,20,0,30,40] after
                    // Insert(3,0). Insert(3,0) needs at least two original values, or it throws
                    // ArgumentOutOfRangeException.
                    right_ac.Insert(1, 0);
                    right_ac.Insert(3, 0);
                    //BC
                    foreach (var item1 in item.bc)
                    {
                        if (item1 != null)
                        {
                            int valueInt = System.Convert.ToInt32(item1.Value);
                            right_bc.Add(valueInt);
                        }
                        else
                        {
                            right_bc.Add(0);
                        }
                    }
                    // The bone-conduction list gets the same two inserted zeros, so AC and BC keep
                    // matching positions.
                    right_bc.Insert(1, 0);
                    right_bc.Insert(3, 0);
                }
                if (item.ear == 1)
                {
                    //AC
                    foreach (var item1 in item.ac)
                    {
                        if (item1 != null)
                        {
                            int valueInt = System.Convert.ToInt32(item1.Value);
                            left_ac.Add(valueInt);
                        }
                        else
                        {
                            left_ac.Add(0);
                        }
                    }
                    // Left AC is padded the same way as the right, with zeros at indexes 1 and 3.
                    left_ac.Insert(1, 0);
                    left_ac.Insert(3, 0);
                    //BC
                    var right_bcs = new List<int>();
                    foreach (var item1 in item.bc)
                    {
                        if (item1 != null)
                        {
                            int valueInt = System.Convert.ToInt32(item1.Value);
                            left_bc.Add(valueInt);
                        }
                        else
                        {
                            left_bc.Add(0);
                        }
                    }
                    // Left BC is padded like the others, so the left AC and BC lists line up by
                    // position.
                    left_bc.Insert(1, 0);
                    left_bc.Insert(3, 0);
                }


                //初次获取听阈值  
                if (item.ear == 0)
                {


                    // ssid1 is the right model name when a right model is selected and its name is
                    // not blank; otherwise it is an empty string.
                    var ssid1 = "";

                    //空值或为空
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                        {
                            ssid1 = MianViewModel.VM.overall_selectItemright.modelName;

                        }
                        else
                        {
                            ssid1 = "";
                        }
                    }
                    else
                    {
                        ssid1 = "";
                    }

                    // The three right-ear requests differ only in nLevel and requestId. They share
                    // the same right_ac and right_bc list instances.
                    var retrievalModels_50 = new AlgorithmInfoDto();
                    retrievalModels_50.nLevel = "50";
                    retrievalModels_50.exp = 0;
                    retrievalModels_50.tonal = ac0_value.ToString();
                    retrievalModels_50.isGain = "0";
                    retrievalModels_50.gender = 0;
                    retrievalModels_50.dateOfBirth = "20130814";
                    retrievalModels_50.ac = right_ac;
                    retrievalModels_50.bc = right_bc;
                    retrievalModels_50.ear = 0;
                    retrievalModels_50.model = ssid1;
                    retrievalModels_50.requestId = System.Guid.NewGuid();
                    // Only the y value of each returned point is kept, in the order the service
                    // returns them.
                    var ymlistRight_50 = IAlgorithmServices.targetCurveData(retrievalModels_50);
                    foreach (var item1 in ymlistRight_50)
                    {
                        ac_0_50.Add(item1.y);
                    }
                    var retrievalModels_65 = new AlgorithmInfoDto();
                    retrievalModels_65.nLevel = "65";
                    retrievalModels_65.exp = 0;
                    retrievalModels_65.tonal = ac0_value.ToString();
                    retrievalModels_65.isGain = "0";
                    retrievalModels_65.gender = 0;
                    retrievalModels_65.dateOfBirth = "20130814";
                    retrievalModels_65.ac = right_ac;
                    retrievalModels_65.bc = right_bc;
                    retrievalModels_65.ear = 0;
                    retrievalModels_65.model = ssid1;
                    retrievalModels_65.requestId = System.Guid.NewGuid();
                    // The curve for input level 65 fills the second array of the right-ear result.
                    var ymlistRight_65 = IAlgorithmServices.targetCurveData(retrievalModels_65);
                    foreach (var item1 in ymlistRight_65)
                    {
                        ac_0_65.Add(item1.y);
                    }
                    var retrievalModels_80 = new AlgorithmInfoDto();
                    retrievalModels_80.nLevel = "80";
                    retrievalModels_80.exp = 0;
                    retrievalModels_80.tonal = ac0_value.ToString();
                    retrievalModels_80.isGain = "0";
                    retrievalModels_80.gender = 0;
                    retrievalModels_80.dateOfBirth = "20130814";
                    retrievalModels_80.ac = right_ac;
                    retrievalModels_80.bc = right_bc;
                    retrievalModels_80.ear = 0;
                    retrievalModels_80.model = ssid1;
                    retrievalModels_80.requestId = System.Guid.NewGuid();
                    // The curve for input level 80 fills the third array of the right-ear result.
                    var ymlistRight_80 = IAlgorithmServices.targetCurveData(retrievalModels_80);
                    foreach (var item1 in ymlistRight_80)
                    {
                        ac_0_80.Add(item1.y);
                    }

                }
                else
                {


                    // Left model name, with the same fallback to an empty string for a missing
                    // selection or a blank name.
                    var ssid = "";
                    //空值或为空
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                        {
                            ssid = MianViewModel.VM.overall_selectItemleft.modelName;

                        }
                        else
                        {
                            ssid = "";
                        }
                    }
                    else
                    {
                        ssid = "";
                    }

                    // The left requests mirror the right ones with ear 1 and the left threshold
                    // lists.
                    var retrievalModels_1 = new AlgorithmInfoDto();
                    retrievalModels_1.nLevel = "50";
                    retrievalModels_1.exp = 0;
                    retrievalModels_1.tonal = ac1_value.ToString();
                    retrievalModels_1.isGain = "0";
                    retrievalModels_1.gender = 0;
                    retrievalModels_1.dateOfBirth = "20130814";
                    retrievalModels_1.ac = left_ac;
                    retrievalModels_1.bc = left_bc;
                    retrievalModels_1.ear = 1;
                    retrievalModels_1.model = ssid;
                    retrievalModels_1.requestId = System.Guid.NewGuid();
                    var ymlistright_1_50 = IAlgorithmServices.targetCurveData(retrievalModels_1);
                    foreach (var item1 in ymlistright_1_50)
                    {
                        ac_1_50.Add(item1.y);
                    }
                    var retrievalModels_1_65 = new AlgorithmInfoDto();
                    retrievalModels_1_65.nLevel = "65";
                    retrievalModels_1_65.exp = 0;
                    retrievalModels_1_65.tonal = ac1_value.ToString();
                    retrievalModels_1_65.isGain = "0";
                    retrievalModels_1_65.gender = 0;
                    retrievalModels_1_65.dateOfBirth = "20130814";
                    retrievalModels_1_65.ac = left_ac;
                    retrievalModels_1_65.bc = left_bc;
                    retrievalModels_1_65.ear = 1;
                    retrievalModels_1_65.model = ssid;
                    retrievalModels_1_65.requestId = System.Guid.NewGuid();
                    // The curve for input level 65 fills the second array of the left-ear result.
                    var ymlistright_1_65 = IAlgorithmServices.targetCurveData(retrievalModels_1_65);
                    foreach (var item1 in ymlistright_1_65)
                    {
                        ac_1_65.Add(item1.y);
                    }
                    var retrievalModels_1_80 = new AlgorithmInfoDto();
                    retrievalModels_1_80.nLevel = "80";
                    retrievalModels_1_80.exp = 0;
                    retrievalModels_1_80.tonal = ac1_value.ToString();
                    retrievalModels_1_80.isGain = "0";
                    retrievalModels_1_80.gender = 0;
                    retrievalModels_1_80.dateOfBirth = "20130814";
                    retrievalModels_1_80.ac = left_ac;
                    retrievalModels_1_80.bc = left_bc;
                    retrievalModels_1_80.ear = 1;
                    retrievalModels_1_80.model = ssid;
                    retrievalModels_1_80.requestId = System.Guid.NewGuid();
                    // The curve for input level 80 fills the third array of the left-ear result.
                    var ymlistright_1_80 = IAlgorithmServices.targetCurveData(retrievalModels_1_80);
                    foreach (var item1 in ymlistright_1_80)
                    {
                        ac_1_80.Add(item1.y);
                    }

                }
            }
            // ear 0 returns the right curves; any other value returns the left ones. Each result
            // is [level 50, level 65, level 80].
            if (ear == 0)
            {
                List<double[]> lst = new List<double[]>();
                lst.Add(ac_0_50.ToArray());
                lst.Add(ac_0_65.ToArray());
                lst.Add(ac_0_80.ToArray());
                return lst;
            }
            else
            {
                List<double[]> lst = new List<double[]>();
                lst.Add(ac_1_50.ToArray());
                lst.Add(ac_1_65.ToArray());
                lst.Add(ac_1_80.ToArray());
                return lst;
            }

        }

        /// <summary>
        /// Writes computed settings for listening modes 1, 2 and 3 to every connected ear whose A16
        /// model was filled by competionpop. For each mode and ear it reads the device cfg, runs
        /// NewFittingA16 with fresh target curves, and writes the result when protocolIndexs is not
        /// empty. A failed read or write throws, so the task ends with the busy or abnormal-data
        /// message instead of the success message, and nothing is saved to the session here.
        /// </summary>
        public void GetCfgByFitting()
        {
            try
            {
                // Modes run 1 to 3, because mode 0 is already handled in competionpop. DI0 is
                // built as "0x0" plus i, so i = 2 gives "0x02"; this prefix gives the intended
                // form only for single-digit i.
                for (int i = 1; i < 4; i++)
                {
                    //右耳数据 
                    if (MianViewModel.VM.Overall_BleConn_Isright)
                    {
                        // Both the connection flag and a non-null right model are required. The
                        // model is non-null only when competionpop reached the right ear's save in
                        // this run.
                        if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                        {
                            conf_dspModelA16 conf_dspModel = new conf_dspModelA16();
                            //获取全局数据
                            conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.chipType = "2";
                            // The read for mode i uses DI0 "0x0" plus i, where the mode-0 read
                            // used "0x00", with the same DI1.
                            conf_dspModel.DI0 = "0x0" + i.ToString();
                            conf_dspModel.DI1 = "0x03";
                            conf_dspModel.protocolType = "0";
                            //送算加访问的全局模式函数
                            var right_glostring = IBleOperationServices.DataA16(conf_dspModel, 0);
                            if (right_glostring != null)
                            {
                                // The reply is parsed as CfgData, not as global data. Only its cfg
                                // is passed on to the algorithm.
                                var globalModel_right = JsonConvert.DeserializeObject<CfgData>(right_glostring);

                                NewFittingModelDTOA16 newFittingModel = new NewFittingModelDTOA16();
                                newFittingModel.ynl2 = GetTargetCurve(0);
                                newFittingModel.requestId = Guid.NewGuid();
                                newFittingModel.gainPer = 1;
                                // overall_selectItemright must be set here, because its modelName
                                // is read with no null check.
                                newFittingModel.model = MianViewModel.VM.overall_selectItemright.modelName;
                                newFittingModel.chipType = 2; ;
                                // mode is set to the loop index, so the algorithm computes gains
                                // for this listening mode against the same target curves.
                                newFittingModel.mode = i;
                                newFittingModel.cfg = globalModel_right.cfg;

                                //获取方案算法
                                NewFittingModelA16 newFittingModel_right = IAlgorithmServices.NewFittingA16(newFittingModel);
                                // With an empty protocolIndexs nothing is written for this mode,
                                // and the device keeps its current cfg.
                                if (newFittingModel_right.protocolIndexs.Length != 0)
                                {
                                    conf_dspModelA16 conf_dspModelRight = new conf_dspModelA16();
                                    conf_dspModelRight.requestId = Guid.NewGuid();
                                    conf_dspModelRight.protocolType = "4";
                                    conf_dspModelRight.chipType = "2";
                                    // The write carries the same mode i and DI0 as the read, with
                                    // the write protocolType used in competionpop.
                                    conf_dspModelRight.mode = i;
                                    conf_dspModelRight.DI0 = "0x0" + i.ToString();
                                    conf_dspModelRight.DI1 = "0x03";
                                    conf_dspModelRight.cmd = "";
                                    conf_dspModelRight.cfg = newFittingModel_right.cfg;
                                    // A null reply is a failed write. The computed cfg is not
                                    // stored in ASPinfoModel_right_A16 or in the session.
                                    var String_right_cmd = IBleOperationServices.DataA16(conf_dspModelRight, 0);
                                    if (String_right_cmd == null) throw new InvalidOperationException("A16 right mode " + i + " write failed");
                                }
                            }
                            else
                            {
                                throw new InvalidOperationException("A16 right mode " + i + " read failed");
                            }
                        }
                    }
                    //左耳数据
                    if (MianViewModel.VM.Overall_BleConn_Isleft)
                    {
                        // Left ear for the same mode i, handled only after the right ear's write
                        // for that mode.
                        if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                        {
                            //获取全局数据
                            conf_dspModelA16 conf_dspModel = new conf_dspModelA16();
                            conf_dspModel.requestId = Guid.NewGuid();
                            conf_dspModel.protocolType = "0";
                            conf_dspModel.chipType = "2";
                            conf_dspModel.DI0 = "0x0"+i.ToString();
                            conf_dspModel.DI1 = "0x03";
                            //送算加访问的第一个模式函数
                            var left_glostring = IBleOperationServices.DataA16(conf_dspModel, 1);
                            if (left_glostring != null)
                            {
                                var globalModel_left = JsonConvert.DeserializeObject<CfgData>(left_glostring);

                                NewFittingModelDTOA16 newFittingModel = new NewFittingModelDTOA16();
                                newFittingModel.ynl2 = GetTargetCurve(1);
                                newFittingModel.requestId = Guid.NewGuid();
                                newFittingModel.gainPer = 1;
                                // overall_selectItemleft must be set, because its modelName is
                                // read with no null check.
                                newFittingModel.model = MianViewModel.VM.overall_selectItemleft.modelName;
                                newFittingModel.chipType = 2; ;
                                newFittingModel.mode = i;
                                newFittingModel.cfg = globalModel_left.cfg;
                                NewFittingModelA16 newFittingModel_left = IAlgorithmServices.NewFittingA16(newFittingModel);
                                if (newFittingModel_left.protocolIndexs.Length != 0)
                                {
                                    conf_dspModelA16 conf_dspModelleft = new conf_dspModelA16();
                                    conf_dspModelleft.requestId = Guid.NewGuid();
                                    conf_dspModelleft.protocolType = "4";
                                    conf_dspModelleft.chipType = "2";
                                    conf_dspModelleft.mode = i;
                                    conf_dspModelleft.DI0 = "0x0" + i.ToString();
                                    conf_dspModelleft.DI1 = "0x03";
                                    conf_dspModelleft.cmd = "";
                                    conf_dspModelleft.cfg = newFittingModel_left.cfg;
                                    // Device index 1 receives the left-ear write for mode i. A
                                    // null reply is a failed write.
                                    var String_left = IBleOperationServices.DataA16(conf_dspModelleft, 1);
                                    if (String_left == null) throw new InvalidOperationException("A16 left mode " + i + " write failed");
                                }
                            }
                            else
                            {
                                throw new InvalidOperationException("A16 left mode " + i + " read failed");
                            }

                        }
                    }


                }
            }
            catch (Exception)
            {


                // Rethrowing with throw keeps the stack trace. The exception leaves the
                // competionpop task, so the success dispatch after this call does not run.
                throw;
            }
        }
    }
}
