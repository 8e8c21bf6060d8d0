/*
 * Reads the sound-processor data from each connected hearing aid and stores it as the current
 * fitting. In automatic mode it first computes a new fitting and writes it back to the device.
 * competionpop does the work on a background task, handling the right ear (index 0) first and then
 * the left ear (index 1). Each ear is read through IBleOperationServices and, in automatic mode,
 * passed with three target curves from GetTargetCurve to IAlgorithmServices. The result is then
 * published to MianViewModel.VM and saved by InsertDspFitting. State is shared through the static
 * VM properties of MianViewModel, HearingAidsViewModel and BleWindowViewModel, which must already
 * exist when this view model is built and used.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels
{
    public partial class BleImportViewModel: ObservableObject
    {
        /// <summary>
        /// Dispatcher of the thread that built this view model; the import task posts its
        /// completion work (hiding the loading circle, closing the window, notifying) through it.
        /// </summary>
        private Dispatcher _dispatcher;
        /// <summary>
        /// Resolved from the application host in the constructor; each is null when the host or its
        /// registration is missing, and the first call through it then throws.
        /// </summary>
        protected readonly IBleOperationServices IBleOperationServices;
        protected readonly IPatientInfoServices IPatientInfoServices;
        protected readonly IAlgorithmServices IAlgorithmServices;
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(App));
        /// <summary>
        /// Publishes the instance through the static VM and copies both scan results from
        /// MianViewModel.VM. Each ear's panel shows only when that device has a MAC address.
        /// Buttons start enabled and the loading circle starts hidden.
        /// </summary>
        public BleImportViewModel()
        {
            // Must run on the UI thread, because the import task later dispatches its UI updates
            // here.
            _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            VM = this;
            // Both Ble_right and Ble_left must be non-null, or the mac checks below throw.
            SelectHearingAid_right = MianViewModel.VM.Ble_right;
            SelectHearingAid_left = MianViewModel.VM.Ble_left;
            IsEnabledAll = true;
            if (SelectHearingAid_left.mac == null)
            {
                SelectHearingAid_Vis_left = Visibility.Collapsed;
            }
            else
            {
                SelectHearingAid_Vis_left = Visibility.Visible;
            }
            if (SelectHearingAid_right.mac == null)
            {
                SelectHearingAid_Vis_rightt = Visibility.Collapsed;
            }
            else
            {
                SelectHearingAid_Vis_rightt = Visibility.Visible;
            }
            LoadingCircleVisibility = Visibility.Hidden;
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>();
        }
        /// <summary>
        /// 按钮是否可用
        /// </summary>
        private bool _IsEnabledAll;
        /// <summary>
        /// Bound to the buttons; competionpop sets it false before starting the task and back to
        /// true on completion or on a failed read.
        /// </summary>
        public bool IsEnabledAll
        {
            get { return _IsEnabledAll; }
            set
            {
                _IsEnabledAll = value;
                OnPropertyChanged("IsEnabledAll");
            }
        }
        /// <summary>
        /// 验配方案GRID是否显示
        /// </summary>
        private Visibility _selectHearingAid_Vis_rightt;
        /// <summary>
        /// Set once in the constructor from whether the right device has a MAC address.
        /// </summary>
        public Visibility SelectHearingAid_Vis_rightt
        {
            get { return _selectHearingAid_Vis_rightt; }
            set
            {
                _selectHearingAid_Vis_rightt = value;
                OnPropertyChanged("SelectHearingAid_Vis_rightt");
            }
        }
        /// <summary>
        /// IsLoading
        /// </summary>
        private Visibility _loadingCircleVisibility;
        /// <summary>
        /// Hidden rather than Collapsed, so the circle keeps its layout space while not shown.
        /// </summary>
        public Visibility LoadingCircleVisibility
        {
            get { return _loadingCircleVisibility; }
            set
            {
                _loadingCircleVisibility = value;
                OnPropertyChanged("LoadingCircleVisibility");
            }
        }

        /// <summary>
        /// 验配方案GRID是否显示
        /// </summary>
        private Visibility _selectHearingAid_Vis_left;
        public Visibility SelectHearingAid_Vis_left
        {
            get { return _selectHearingAid_Vis_left; }
            set
            {
                _selectHearingAid_Vis_left = value;
                OnPropertyChanged("SelectHearingAid_Vis_left");
            }
        }

        /// <summary>
        /// Last constructed instance; each new construction replaces it.
        /// </summary>
        public static BleImportViewModel VM { get; private set; }
        private ScanBleModelDto _selectHearingAid_left;
        /// <summary>
        /// Its mac decides at construction whether the left panel is shown.
        /// </summary>
        public ScanBleModelDto SelectHearingAid_left { get { return _selectHearingAid_left; } set { _selectHearingAid_left = value; OnPropertyChanged("SelectHearingAid_left"); } }

        private ScanBleModelDto _selectHearingAid_right;
        public ScanBleModelDto SelectHearingAid_right { get { return _selectHearingAid_right; } set { _selectHearingAid_right = value; OnPropertyChanged("SelectHearingAid_right"); } }

        private FittingEnum _selectFitting;
        /// <summary>
        /// Copied into MianViewModel.VM when an import starts; AutoFitting selects the path that
        /// computes a fitting and writes it to the device, any other value only reads and stores.
        /// </summary>
        public FittingEnum SelectFitting { get { return _selectFitting; } set { _selectFitting = value; OnPropertyChanged("SelectFitting"); } }

        /// <summary>
        /// The toolkit's source generator exposes this as CompletionCommand; it only forwards to
        /// competionpop.
        /// </summary>
        [RelayCommand]
        public  void Completion()
        {
            competionpop();
        }
        /// <summary>
        /// Records the fitting mode on the calling thread, builds the read request used for both
        /// ears, and clears the four stored DSP models so no data from an earlier import remains.
        /// It then shows the busy state and starts the device work on a new task, returning at
        /// once.
        /// </summary>
        public void competionpop()
        {
            try
            {
                MianViewModel.VM.SelectFitting = SelectFitting;
                // One request object serves both ears; the ear is chosen by the second argument to
                // Data, 0 for right and 1 for left.
                conf_dspModel cm = new conf_dspModel();
                cm.requestId = Guid.NewGuid();
                cm.protocolType = "3";
                cm.chipType = "1";
                // Only ASPinfoModel_left and ASPinfoModel_right are filled later, so both A16
                // models stay null after an import.
                MianViewModel.VM.ASPinfoModel_left = null;
                MianViewModel.VM.ASPinfoModel_right = null;
                MianViewModel.VM.ASPinfoModel_left_A16 = null;
                MianViewModel.VM.ASPinfoModel_right_A16 = null;
                LoadingCircleVisibility = Visibility.Visible;
                IsEnabledAll = false;
                if (SelectFitting == FittingEnum.AutoFitting)
                {
                    // The ears run in sequence inside one task, so the right ear's Bluetooth
                    // exchange finishes before the left one starts.
                    Task.Factory.StartNew(() =>
                    {
                        //获取设备DSP数据右耳
                        if (MianViewModel.VM.Overall_BleConn_Isright)
                        {
                            // A null reply counts as a failed read; the else branch then ends the
                            // whole task, so the left ear is not handled either.
                            DSPinfoModel cmd = IBleOperationServices.Data(cm, 0);
                            if (cmd != null)
                            {
                                // The fitting request carries the ear-0 target curves, ordered by
                                // levels 50, 65 and 80, together with the configuration just read
                                // from the device.
                                NewFittingModelDTOH01 NewFittingModelDTOH01 = new NewFittingModelDTOH01();
                                NewFittingModelDTOH01.ynl2 = GetTargetCurve(0);
                                NewFittingModelDTOH01.requestId = Guid.NewGuid();
                                NewFittingModelDTOH01.gainPer = 1;
                                // overall_selectItemright must be non-null here; GetTargetCurve
                                // tolerates a null selection but this line does not.
                                NewFittingModelDTOH01.model = MianViewModel.VM.overall_selectItemright.modelName;
                                NewFittingModelDTOH01.chipType = 1;
                                NewFittingModelDTOH01.mode = 0;
                                NewFittingModelDTOH01.cfg = cmd;
                                // The result and its protocolIndexs array must be non-null for the
                                // length check below.
                                NewFittingModelH01  NewFittingModelH01 = IAlgorithmServices.NewFittingH01(NewFittingModelDTOH01);
                                // A non-empty list triggers one write per channel of each listed
                                // protocolIndex. Example: two entries with channels [0, 1] and [2]
                                // give three write requests, all carrying the same full fitted
                                // cfg.
                                if (NewFittingModelH01.protocolIndexs.Length > 0)
                                {
                                    foreach (protocolIndexs cmm in NewFittingModelH01.protocolIndexs)
                                    {
                                        foreach (int item in cmm.channels)
                                        {
                                            // Each write gets its own requestId; channel and
                                            // protocolIndex come from the loop, and cmd is sent
                                            // empty.
                                            conf_dspModel conf_dspModel2 = new conf_dspModel();
                                            conf_dspModel2.requestId = Guid.NewGuid();
                                            conf_dspModel2.protocolType = "4";
                                            conf_dspModel2.chipType = "1";
                                            conf_dspModel2.mode = 0;
                                            conf_dspModel2.channel = item;
                                            conf_dspModel2.protocolIndex = cmm.protocolIndex;
                                            conf_dspModel2.cmd = "";
                                             conf_dspModel2.cfg=NewFittingModelH01.cfg;
                                            // A null reply ends the task before anything is
                                            // stored or saved.
                                            DSPinfoModel DSPinfoModel = IBleOperationServices.Data(conf_dspModel2, 0);
                                            if (DSPinfoModel == null) throw new InvalidOperationException("DSP write returned no data");
                                        }
                                    }
                                    // The fitted cfg, not the one read from the device, becomes
                                    // the stored right-ear model and is saved under ear 0.
                                    MianViewModel.VM.ASPinfoModel_right = NewFittingModelH01.cfg;
                                    // Set to 1 for every ear that is stored, in both modes.
                                    MianViewModel.VM.Amachinetype = 1;
                                    // The model id comes from
                                    // HearingAidsViewModel.VM.selectItemright, which must be
                                    // non-null.
                                    InsertDspFitting(NewFittingModelH01.cfg, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                                }
                                else
                                {
                                    // With no indices returned, nothing is written and the
                                    // configuration read from the device is stored and saved
                                    // unchanged.
                                    MianViewModel.VM.ASPinfoModel_right = cmd;
                                    MianViewModel.VM.Amachinetype = 1;
                                    InsertDspFitting(cmd, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                                }
                            }
                            else
                            {
                                // On a failed read, restores the buttons and loading circle, then
                                // shows a localized message found by its English key in the third
                                // merged resource dictionary. The return skips the success step
                                // below.
                                LoadingCircleVisibility = Visibility.Hidden;
                                IsEnabledAll = true;
                                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                HandyControl.Controls.Growl.Info(_msg, "");
                                return;
                            }
                        }
                        //获取设备DSP数据左耳
                        if (MianViewModel.VM.Overall_BleConn_Isleft)
                        {
                            // Same sequence as the right ear with index 1 and the left-ear
                            // selections; reached only when the right ear succeeded or is not
                            // connected.
                            DSPinfoModel cmm = IBleOperationServices.Data(cm, 1);
                            if (cmm != null)
                            {
                                NewFittingModelDTOH01 NewFittingModelDTOH01 = new NewFittingModelDTOH01();
                                NewFittingModelDTOH01.ynl2 = GetTargetCurve(1);
                                NewFittingModelDTOH01.requestId = Guid.NewGuid();
                                NewFittingModelDTOH01.gainPer = 1;
                                NewFittingModelDTOH01.model = MianViewModel.VM.overall_selectItemleft.modelName;
                                NewFittingModelDTOH01.chipType = 1;
                                NewFittingModelDTOH01.mode = 0;
                                NewFittingModelDTOH01.cfg = cmm;
                                NewFittingModelH01 NewFittingModelH01 = IAlgorithmServices.NewFittingH01(NewFittingModelDTOH01);
                                // Same rule as for the right ear: a non-empty index list means
                                // writes are sent and the fitted cfg is stored.
                                if (NewFittingModelH01.protocolIndexs.Length > 0)
                                {
                                    foreach (protocolIndexs cmm2 in NewFittingModelH01.protocolIndexs)
                                    {
                                        foreach (int item in cmm2.channels)
                                        {
                                            conf_dspModel conf_dspModel2 = new conf_dspModel();
                                            conf_dspModel2.requestId = Guid.NewGuid();
                                            conf_dspModel2.protocolType = "4";
                                            conf_dspModel2.chipType = "1";
                                            conf_dspModel2.mode = 0;
                                            conf_dspModel2.channel = item;
                                            conf_dspModel2.protocolIndex = cmm2.protocolIndex;
                                            conf_dspModel2.cmd = "";
                                            conf_dspModel2.cfg = NewFittingModelH01.cfg;
                                            DSPinfoModel DSPinfoModel = IBleOperationServices.Data(conf_dspModel2, 1);
                                            if (DSPinfoModel == null) throw new InvalidOperationException("DSP write returned no data");
                                        }
                                    }
                                    // The fitted cfg becomes the stored left-ear model and is
                                    // saved under ear 1.
                                    MianViewModel.VM.ASPinfoModel_left = NewFittingModelH01.cfg;
                                    MianViewModel.VM.Amachinetype = 1;
                                    InsertDspFitting(NewFittingModelH01.cfg, HearingAidsViewModel.VM.selectItemleft.modelId, 1);
                                }
                                else
                                {
                                    MianViewModel.VM.ASPinfoModel_left = cmm;
                                    MianViewModel.VM.Amachinetype = 1;
                                    InsertDspFitting(cmm, HearingAidsViewModel.VM.selectItemleft.modelId, 1);
                                }
                            }
                            else
                            {
                                LoadingCircleVisibility = Visibility.Hidden;
                                IsEnabledAll = true;
                                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                HandyControl.Controls.Growl.Info(_msg, "");
                                return;
                            }
                        }
                        // Reached only when every connected ear succeeded; with no ear connected
                        // nothing is read and the success path still runs. BeginInvoke queues the
                        // work on the captured dispatcher, because closing the window and the
                        // notification touch UI objects.
                        _dispatcher.BeginInvoke(new System.Action(() =>
                        {
                            LoadingCircleVisibility = Visibility.Hidden;
                            IsEnabledAll = true;
                            // BleWindowViewModel.VM must exist with CloseAction set, or
                            // CloseWindow throws inside this dispatched action.
                            BleWindowViewModel.VM.CloseWindow();
                            var _msg1 = App.Current.Resources.MergedDictionaries[2]["Import was successful"].ToString();
                            HandyControl.Controls.Growl.Info(_msg1, "");
                        }));
                    }).ContinueWith(OnImportFaulted, TaskContinuationOptions.OnlyOnFaulted);
                }
                else
                {
                    // Plain import: each connected ear's configuration is read and stored as is,
                    // with no algorithm call and no write to the device.
                    Task.Factory.StartNew(() =>
                    {
                        if (MianViewModel.VM.Overall_BleConn_Isright)
                        {
                            // Same read-or-stop rule as the automatic path: a null reply ends the
                            // task before the left ear.
                            DSPinfoModel cmd = IBleOperationServices.Data(cm, 0);
                            if (cmd != null)
                            {
                                MianViewModel.VM.ASPinfoModel_right = cmd;
                                MianViewModel.VM.Amachinetype = 1;
                                InsertDspFitting(cmd, HearingAidsViewModel.VM.selectItemright.modelId, 0);
                            }
                            else
                            {
                                LoadingCircleVisibility = Visibility.Hidden;
                                IsEnabledAll = true;
                                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                HandyControl.Controls.Growl.Info(_msg, "");
                                return;
                            }
                        }

                        //获取设备DSP数据左耳
                        if (MianViewModel.VM.Overall_BleConn_Isleft)
                        {
                            // Left ear is read with index 1 and saved under ear 1.
                            DSPinfoModel cmd = IBleOperationServices.Data(cm, 1);
                            if (cmd != null)
                            {
                                MianViewModel.VM.ASPinfoModel_left = cmd;
                                MianViewModel.VM.Amachinetype = 1;
                                InsertDspFitting(cmd, HearingAidsViewModel.VM.selectItemleft.modelId, 1);
                            }
                            else
                            {
                                LoadingCircleVisibility = Visibility.Hidden;
                                IsEnabledAll = true;
                                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                                HandyControl.Controls.Growl.Info(_msg, "");
                                return;
                            }
                        }
                        // Same completion steps as the automatic path.
                        _dispatcher.BeginInvoke(new System.Action(() =>
                        {
                            LoadingCircleVisibility = Visibility.Hidden;
                            IsEnabledAll = true;
                            BleWindowViewModel.VM.CloseWindow();
                            var _msg1 = App.Current.Resources.MergedDictionaries[2]["Import was successful"].ToString();
                            HandyControl.Controls.Growl.Info(_msg1, "");
                        }));
                    }).ContinueWith(OnImportFaulted, TaskContinuationOptions.OnlyOnFaulted);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from the synchronous setup above reach this handler; an
                // exception thrown inside a started task ends that task without coming here.
                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                HandyControl.Controls.Growl.Info(_msg, "");
                _log.Warn("异常！原因：" + ex.Message);
            }
        }
        private void OnImportFaulted(Task t)
        {
            _log.Warn("异常！原因：" + t.Exception?.GetBaseException().Message);
            _dispatcher.BeginInvoke(new System.Action(() =>
            {
                LoadingCircleVisibility = Visibility.Hidden;
                IsEnabledAll = true;
                var _msg = App.Current.Resources.MergedDictionaries[2]["Obtain DSP data busy, or DSP data is abnormal, please close the page and try again"].ToString();
                HandyControl.Controls.Growl.Info(_msg, "");
            }));
        }
        /// <summary>
        /// Saves one ear's DSP model for the current session. If a fitting row already exists for
        /// the session's infoId, sessionId and ear, its data is replaced by the JSON-serialized
        /// model. Otherwise a new record is inserted. modeid is used only on the insert path, so
        /// repeated imports for one ear keep the model id of the first insert.
        /// </summary>
        public void InsertDspFitting(DSPinfoModel dSPinfo, long modeid, int ear)
        {
            // Overall_Session must be set; the lookup includes the ear, so left and right keep
            // separate records.
            List<Session_Fitting> Session_Fittings = IPatientInfoServices.GetFittingByear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId,ear);
            if (Session_Fittings.Count>0)
            {
                // The update sends the model as JSON text, while the insert below hands the object
                // itself to dspData.
                IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear, JsonConvert.SerializeObject(dSPinfo), 0);
            }
            else
            {
                SessionFittingInfoModel sessionFittingInfoModel = new SessionFittingInfoModel();
                sessionFittingInfoModel.dspData = dSPinfo;
                sessionFittingInfoModel.infoId = MianViewModel.VM.overall_Prent.infoId;
                sessionFittingInfoModel.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                sessionFittingInfoModel.ear = ear;
                sessionFittingInfoModel.requestId = Guid.NewGuid();
                sessionFittingInfoModel.modeId = modeid;
                // Local time in a sortable year-month-day 24-hour text form.
                sessionFittingInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sessionFittingInfoModel.isUpload = 0;
                sessionFittingInfoModel.formulaType = 0;
                IPatientInfoServices.InsertFitting(sessionFittingInfoModel);
            }
        }
        /// <summary>
        /// Builds the three target curves for one ear from MianViewModel.VM.Overall_Audiogram. Each
        /// entry's AC and BC thresholds become integer lists, then
        /// IAlgorithmServices.targetCurveData is asked for curves at input levels 50, 65 and 80,
        /// keeping each point's y value. Curves are computed for every ear present, but only the
        /// requested ear's are returned: 0 for right, anything else for left. The result is a list
        /// of three arrays in the order 50, 65, 80.
        /// </summary>
        public List<double[]> GetTargetCurve(int ear)
        {
            // Both stay 0, so every request below sends tonal as "0".
            int left = 0;
            int right = 0;
            // The xll lists collect right-ear curve values and the yll lists collect left-ear
            // values, one list per input level.
            List<double> xll50 = new List<double>();
            List<double> xll65 = new List<double>();
            List<double> xll80 = new List<double>();
            List<double> yll50 = new List<double>();
            List<double> yll65 = new List<double>();
            List<double> yll80 = new List<double>();
            // Must be non-null; an empty list yields three empty arrays.
            List<Overall_Audiogram> Overall_Audiogram = MianViewModel.VM.Overall_Audiogram;
            List<int> ACleftintList = new List<int>();
            List<int> ACrightintList = new List<int>();
            List<int> BCleftintList = new List<int>();
            List<int> BCrightintList = new List<int>();
            // Lists are not reset per entry. Two entries for the same ear therefore append to the
            // same threshold and curve lists, and the later requests send the combined thresholds.
            foreach (Overall_Audiogram item in Overall_Audiogram)
            {
                #region 声导抗数值

                if (item.ear == 0)
                {
                    foreach (LiveChartsCore.Defaults.ObservableValue it in item.ac)
                    {
                        // A missing threshold point becomes 0, so later values keep their
                        // positions.
                        if (it != null)
                        {
                            // Convert.ToInt32 rounds halves to even, so 42.5 becomes 42 and 43.5
                            // becomes 44.
                            int asss = Convert.ToInt32(it.Value);
                            ACrightintList.Add(asss);
                        }
                        else
                        {
                            ACrightintList.Add(0);
                        }

                    }
                    // Two zeros are inserted after the loop, and the second index already counts
                    // the first insert. Example: ac [10, 20, 30] becomes [10, 0, 20, 30] and then
                    // [10, 0, 20, 0, 30]. At least two values are needed, or Insert(3, 0) throws
                    // ArgumentOutOfRangeException.
                    ACrightintList.Insert(1, 0);
                    ACrightintList.Insert(3, 0);
                    foreach (LiveChartsCore.Defaults.ObservableValue it in item.bc)
                    {
                        if (it != null)
                        {
                            int asss = Convert.ToInt32(it.Value);
                            BCrightintList.Add(asss);
                        }
                        else
                        {
                            BCrightintList.Add(0);
                        }
                    }
                    // BC gets the same two zeros at the same positions, so AC and BC stay aligned
                    // point for point.
                    BCrightintList.Insert(1, 0);
                    BCrightintList.Insert(3, 0);
                }
                else if (item.ear == 1)
                {
                    // Left ear uses the same conversion into the left lists. An entry whose ear is
                    // neither 0 nor 1 adds no thresholds here but still takes the left curve
                    // branch below.
                    foreach (LiveChartsCore.Defaults.ObservableValue it in item.ac)
                    {
                        if (it != null)
                        {
                            int asss = Convert.ToInt32(it.Value);
                            ACleftintList.Add(asss);
                        }
                        else
                        {
                            ACleftintList.Add(0);
                        }
                    }
                    ACleftintList.Insert(1, 0);
                    ACleftintList.Insert(3, 0);
                    foreach (LiveChartsCore.Defaults.ObservableValue it in item.bc)
                    {
                        if (it != null)
                        {
                            int asss = Convert.ToInt32(it.Value);
                            BCleftintList.Add(asss);
                        }
                        else
                        {
                            BCleftintList.Add(0);
                        }
                    }
                    BCleftintList.Insert(1, 0);
                    BCleftintList.Insert(3, 0);
                }

                #endregion

                #region 响度级获得1000

                // The curve requests run inside the same loop, right after this entry's thresholds
                // have been added.
                if (item.ear == 0)
                {

                    // A missing selection or a blank model name is sent as an empty string.
                    string modelName = "";
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                        {
                            modelName = MianViewModel.VM.overall_selectItemright.modelName;
                        }
                        else
                        {
                            modelName = "";
                        }
                    }
                    else
                    {
                        modelName = "";
                    }
                    //靶曲线用
                    AlgorithmInfoDto AlgorithmInfoModel = new AlgorithmInfoDto();
                    #region 靶曲线50
                    // The three requests differ only in nLevel and requestId; each uses a fresh
                    // DTO with its own id, but all share the same threshold lists.
                    AlgorithmInfoModel.nLevel = "50";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = left.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACrightintList;
                    AlgorithmInfoModel.bc = BCrightintList;
                    AlgorithmInfoModel.ear = 0;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    // Only the y of each returned point is kept, in the order returned; the curve
                    // length is whatever the service returns.
                    List<AlgorithmInfoModel> AlgorithmInfoModelList = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList)
                    {
                        xll50.Add(item1.y);
                    }
                    #endregion
                    #region 靶曲线65
                    AlgorithmInfoModel = new AlgorithmInfoDto();
                    AlgorithmInfoModel.nLevel = "65";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = left.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACrightintList;
                    AlgorithmInfoModel.bc = BCrightintList;
                    AlgorithmInfoModel.ear = 0;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    List<AlgorithmInfoModel> AlgorithmInfoModelList1 = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList1)
                    {
                        xll65.Add(item1.y);
                    }
                    #endregion
                    #region 靶曲线80
                    AlgorithmInfoModel = new AlgorithmInfoDto();
                    AlgorithmInfoModel.nLevel = "80";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = left.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACrightintList;
                    AlgorithmInfoModel.bc = BCrightintList;
                    AlgorithmInfoModel.ear = 0;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    List<AlgorithmInfoModel> AlgorithmInfoModelList2 = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList2)
                    {
                        xll80.Add(item1.y);
                    }
                    #endregion
                }
                else
                {
                    // Taken for every entry whose ear is not 0. It mirrors the right branch with
                    // the left selection, the left threshold lists and ear 1.
                    string modelName = "";
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                        {
                            modelName = MianViewModel.VM.overall_selectItemleft.modelName;
                        }
                        else
                        {
                            modelName = "";
                        }
                    }
                    else
                    {
                        modelName = "";
                    }
                    //靶曲线用
                    AlgorithmInfoDto AlgorithmInfoModel = new AlgorithmInfoDto();
                    #region 靶曲线50
                    AlgorithmInfoModel.nLevel = "50";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = right.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACleftintList;
                    AlgorithmInfoModel.bc = BCleftintList;
                    AlgorithmInfoModel.ear = 1;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    List<AlgorithmInfoModel> AlgorithmInfoModelList = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList)
                    {
                        yll50.Add(item1.y);
                    }
                    #endregion
                    #region 靶曲线65
                    AlgorithmInfoModel = new AlgorithmInfoDto();
                    AlgorithmInfoModel.nLevel = "65";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = right.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACleftintList;
                    AlgorithmInfoModel.bc = BCleftintList;
                    AlgorithmInfoModel.ear = 1;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    List<AlgorithmInfoModel> AlgorithmInfoModelList1 = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList1)
                    {
                        yll65.Add(item1.y);
                    }
                    #endregion
                    #region 靶曲线80
                    AlgorithmInfoModel = new AlgorithmInfoDto();
                    AlgorithmInfoModel.nLevel = "80";
                    AlgorithmInfoModel.exp = 0;
                    AlgorithmInfoModel.tonal = right.ToString();
                    AlgorithmInfoModel.isGain = "0";
                    AlgorithmInfoModel.gender = 0;
                    AlgorithmInfoModel.dateOfBirth = "20130814";
                    AlgorithmInfoModel.ac = ACleftintList;
                    AlgorithmInfoModel.bc = BCleftintList;
                    AlgorithmInfoModel.ear = 1;
                    AlgorithmInfoModel.model = modelName;
                    AlgorithmInfoModel.requestId = Guid.NewGuid();
                    List<AlgorithmInfoModel> AlgorithmInfoModelList2 = IAlgorithmServices.targetCurveData(AlgorithmInfoModel);
                    foreach (AlgorithmInfoModel item1 in AlgorithmInfoModelList2)
                    {
                        yll80.Add(item1.y);
                    }
                    #endregion
                }

                #endregion
            }
            // Any value other than 0 returns the left-ear curves.
            if (ear == 0)
            {
                List<double[]> _doubleList = new List<double[]>();
                _doubleList.Add(xll50.ToArray());
                _doubleList.Add(xll65.ToArray());
                _doubleList.Add(xll80.ToArray());
                return _doubleList;
            }
            else
            {
                List<double[]> _doubleList = new List<double[]>();
                _doubleList.Add(yll50.ToArray());
                _doubleList.Add(yll65.ToArray());
                _doubleList.Add(yll80.ToArray());
                return _doubleList;
            }
        }
    }
}
