/*
 * Computes prescription target curves for each ear from the shared audiogram and charts them
 * against the output or gain curves the algorithm service returns for the ear's device settings.
 * Choosing a location (output or gain) calls GetTargetCurve. That method builds new point
 * collections, fills the three target levels (50, 65, 80 dB) per ear, sets the Y axes, fills the
 * device curves through GetCurveData and then builds the chart series bound to those collections.
 * Changing an ear's tone only refills the existing target collections through getTonal, so
 * GetTargetCurve must have run first. SaveAndNextSep stores each ear's settings and formula for
 * the session and moves navigation to fine tuning.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore.SkiaSharpView;
using System.Collections.ObjectModel;
using LiveChartsCore.Defaults;
using System.Windows;
using LiveChartsCore;
using SkiaSharp;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using LiveChartsCore.SkiaSharpView.Painting;
using NorriRen.Region.IServices;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Data;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using Newtonsoft.Json;
using Microsoft.Extensions.DependencyInjection;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.ViewModels;
using NorriRen.Desk.Core.Resources;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using NorriRen.Desk.Core.Views.Fitting;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class PreFittingViewModel : ObservableObject
    {

        #region 左耳模型值
        /// <summary>
        /// Left ear device curves filled by GetCurveData: big, center and small take the
        /// algorithm's curve index 2, 1 and 0, and SeriesLeft labels them OutPut(80dB),
        /// OutPut(65dB) and OutPut(50dB). Assigning a new collection raises PropertyChanged, while
        /// Clear and Add on the current one notify through the collection's own events.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesbigleft;
        public ObservableCollection<ObservablePoint> observableValuesbigleft
        {
            get { return _observableValuesbigleft; }
            set
            {
                _observableValuesbigleft = value;
                OnPropertyChanged("observableValuesbigleft");
            }
        }

        private ObservableCollection<ObservablePoint> _observableValuescenterleft;
        public ObservableCollection<ObservablePoint> observableValuescenterleft
        {
            get { return _observableValuescenterleft; }
            set
            {
                _observableValuescenterleft = value;
                OnPropertyChanged("observableValuescenterleft");
            }
        }


        private ObservableCollection<ObservablePoint> _observableValuessmallleft;
        public ObservableCollection<ObservablePoint> observableValuessmallleft
        {
            get { return _observableValuessmallleft; }
            set
            {
                _observableValuessmallleft = value;
                OnPropertyChanged("observableValuessmallleft");
            }
        }
        #endregion


        #region 右耳模型值

        /// <summary>
        /// Right ear counterpart of the left device curves, with the same index mapping: big takes
        /// curve index 2, center index 1 and small index 0. GetTargetCurve replaces these instances
        /// before SeriesRight is built, and GetCurveData then clears and refills them in place.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesbigright;
        public ObservableCollection<ObservablePoint> observableValuesbigright
        {
            get { return _observableValuesbigright; }
            set
            {
                _observableValuesbigright = value;
                OnPropertyChanged("observableValuesbigright");
            }
        }

        private ObservableCollection<ObservablePoint> _observableValuescenterright;
        public ObservableCollection<ObservablePoint> observableValuescenterright
        {
            get { return _observableValuescenterright; }
            set
            {
                _observableValuescenterright = value;
                OnPropertyChanged("observableValuescenterright");
            }
        }


        private ObservableCollection<ObservablePoint> _observableValuessmallright;
        public ObservableCollection<ObservablePoint> observableValuessmallright
        {
            get { return _observableValuessmallright; }
            set
            {
                _observableValuessmallright = value;
                OnPropertyChanged("observableValuessmallright");
            }
        }
        #endregion


        /// <summary>
        /// GetTargetCurve only ever sets this to Visible, and only when MianViewModel holds no left
        /// ear settings (ASPinfoModel_left is null).
        /// </summary>
        private  Visibility _visibliltty_left;
        public Visibility Visibliltty_left
        {
            get { return _visibliltty_left; }
            set
            {
                _visibliltty_left = value;
                OnPropertyChanged("Visibliltty_left");
            }
        }

        /// <summary>
        /// Set to Visible by GetTargetCurve only when MianViewModel holds no right ear settings
        /// (ASPinfoModel_right is null).
        /// </summary>
        private Visibility _visibliltty_right;

        public Visibility Visibliltty_right
        {
            get { return _visibliltty_right; }
            set
            {
                _visibliltty_right = value;
                OnPropertyChanged("Visibliltty_right");
            }
        }

        /// <summary>
        /// Left chart series, rebuilt in full at the end of GetTargetCurve. Each series holds a
        /// reference to one of the point collections, so later refills of those same instances
        /// (getTonal, GetCurveData) show up without rebuilding the series.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesLeft;

        public ObservableCollection<ISeries> SeriesLeft
        {
            get { return _SeriesLeft; }
            set
            {
                _SeriesLeft = value;

                OnPropertyChanged("SeriesLeft");
            }
        }


        /// <summary>
        /// Right chart series, rebuilt with SeriesLeft at the end of GetTargetCurve. It holds the
        /// right target collections and the right device curve collections.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesRight;

        public ObservableCollection<ISeries> SeriesRight
        {
            get { return _SeriesRight; }
            set
            {
                _SeriesRight = value;

                OnPropertyChanged("SeriesRight");
            }
        }

        /// <summary>
        /// Target curve points per ear and input level. GetTargetCruveParameter reaches them
        /// through string keys, and the key "observableValuesleft65" maps to the field spelled
        /// _observableValueseft65.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesleft50;
        private ObservableCollection<ObservablePoint> _observableValueseft65;

        private ObservableCollection<ObservablePoint> _observableValuesleft80;

        private ObservableCollection<ObservablePoint> _observableValuesright50;
        private ObservableCollection<ObservablePoint> _observableValuesright65;

        private ObservableCollection<ObservablePoint> _observableValuesright80;


        /// <summary>
        /// Both services are called synchronously. IAlgorithmServices provides target curves
        /// (targetCurveData) and device curves (curveData). IPatientInfoServices provides session
        /// state updates and fitting record storage.
        /// </summary>
        protected readonly IAlgorithmServices IAlgorithmServices;
        protected readonly IPatientInfoServices IPatientInfoServices;
        

        #region 左边输出图
        //测听

        public ObservableCollection<ObservablePoint> observableValuesleft50
        {
            get { return _observableValuesleft50; }
            set
            {
                _observableValuesleft50 = value;
                OnPropertyChanged("observableValuesleft50");
            }
        }

        public ObservableCollection<ObservablePoint> observableValueseft65
        {
            get { return _observableValueseft65; }
            set
            {
                _observableValueseft65 = value;
                OnPropertyChanged("observableValueseft65");
            }
        }



        public ObservableCollection<ObservablePoint> observableValuesleft80
        {
            get { return _observableValuesleft80; }
            set
            {
                _observableValuesleft80 = value;
                OnPropertyChanged("observableValuesleft80");
            }
        }

        #endregion

        #region 右边输出图

        //测听
        public ObservableCollection<ObservablePoint> observableValuesright50
        {
            get { return _observableValuesright50; }
            set
            {
                _observableValuesright50 = value;
                OnPropertyChanged("observableValuesright50");
            }
        }

        public ObservableCollection<ObservablePoint> observableValuesright65
        {
            get { return _observableValuesright65; }
            set
            {
                _observableValuesright65 = value;
                OnPropertyChanged("observableValuesright65");
            }
        }





        public ObservableCollection<ObservablePoint> observableValuesright80
        {
            get { return _observableValuesright80; }
            set
            {
                _observableValuesright80 = value;
                OnPropertyChanged("observableValuesright80");
            }
        }



        #endregion

        /// <summary>
        /// 按耳朵进入值
        /// </summary>
        private IList<string> _dateList;
        public IList<string> DataList
        {
            get { return _dateList; }
            set
            {
                _dateList = value;
                OnPropertyChanged("DataList");
            }
        }


        /// <summary>
        /// Left chart Y axis, replaced on every GetTargetCurve call. Output mode uses a 35 to 145
        /// range with separators from 20 to 140, and gain mode uses -25 to 85 with separators from
        /// -20 to 80.
        /// </summary>
        private ObservableCollection<Axis> _YAxes;

        public ObservableCollection<Axis> YAxes
        {
            get { return _YAxes; }
            set
            {
                _YAxes = value;
                OnPropertyChanged("YAxes");
            }
        }

        private ObservableCollection<Axis> _YAxesR;

        /// <summary>
        /// Right chart Y axis, always replaced with the same settings as YAxes.
        /// </summary>
        public ObservableCollection<Axis> YAxesR
        {
            get { return _YAxesR; }
            set
            {
                _YAxesR = value;
                OnPropertyChanged("YAxesR");
            }
        }
        /// <summary>
        /// 佩戴位置
        /// </summary>
        private LocationRoad _selectLocation;

        /// <summary>
        /// The setter stores the value, recomputes every curve through SelectLocationPath and only
        /// then notifies. A bound view therefore sees the change after the charts have already been
        /// refilled. SelectLocationPath reads SelectLocation.ID, so the value assigned here must
        /// not be null.
        /// </summary>
        public LocationRoad SelectLocation
        {
            get { return _selectLocation; }
            set { _selectLocation = value; SelectLocationPath(); OnPropertyChanged("SelectLocation"); }
        }

        private ObservableCollection<LocationRoad> _locationRoad;
        /// <summary>
        /// Filled by LocaCurvilinearModel with the two location entries. Each call appends and
        /// never clears, so a second call leaves four entries.
        /// </summary>
        public ObservableCollection<LocationRoad> LocationSource
        {
            get { return _locationRoad; }
            set { _locationRoad = value; OnPropertyChanged("LocationSource"); }
        }


        /// <summary>
        /// One selectable chart mode. The code uses only ID: 1 selects output curves and any other
        /// ID selects gain. Info holds the localized label shown to the user.
        /// </summary>
        public class LocationRoad
        {
            public int ID { get; set; }

            public string Code { get; set; }

            public string Info { get; set; }
        }

        /// <summary>
        /// 左耳 音调
        /// </summary>

        private LanguageEnum _LanguageStateL;

        /// <summary>
        /// Setting the left tone triggers SelectLocationPathBy, which recomputes target curves for
        /// both ears through getTonal. That path reads SelectLocation.ID, so a location has to be
        /// chosen before either tone is assigned.
        /// </summary>
        public LanguageEnum LanguageStateL
        {
            get { return _LanguageStateL; }
            set { _LanguageStateL = value; SelectLocationPathBy(); OnPropertyChanged("LanguageStateL"); }
        }

        private string _LanguageStateL_info;

        /// <summary>
        /// Formula label for the left ear. GetTargetCurve and getTonal set it to the literal
        /// "NAL-NL2" for LanguageEnum.toned, or to the localized "NAL-NL2 Ton" resource for
        /// Voicelesstone.
        /// </summary>
        public string LanguageStateL_info
        {
            get { return _LanguageStateL_info; }
            set { _LanguageStateL_info = value; OnPropertyChanged("LanguageStateL_info"); }
        }

        /// <summary>
        /// 右耳 音调
        /// </summary>
        private LanguageEnum _LanguageStateR;

        /// <summary>
        /// Same as LanguageStateL: assigning it recomputes both ears' targets before notifying.
        /// SaveAndNextSep also casts it to int and stores it as the right ear's formula type.
        /// </summary>
        public LanguageEnum LanguageStateR
        {
            get
            {
                return _LanguageStateR;
            }
            set { _LanguageStateR = value; SelectLocationPathBy(); OnPropertyChanged("LanguageStateR"); }
        }

        private string _LanguageStateR_info;

        public string LanguageStateR_info
        {
            get { return _LanguageStateR_info; }
            set { _LanguageStateR_info = value; OnPropertyChanged("LanguageStateR_info"); }
        }

        /// <summary>
        /// This public field backs FlyingVisibility. Writing the field directly raises no
        /// PropertyChanged, so bound views update only through the property.
        /// </summary>
        public Visibility _FittingVisibility;

        /// <summary>
        /// Flying and FlyingColse always set this and FlyingVisibilityinfo to opposite values, so
        /// exactly one of the two panels is shown. The hidden panel uses Hidden, not Collapsed, so
        /// it keeps its layout space.
        /// </summary>
        public Visibility FlyingVisibility
        {
            get { return _FittingVisibility; }
            set { _FittingVisibility = value; OnPropertyChanged("FlyingVisibility"); }
        }

        public Visibility _FittingVisibilityinfo;

        public Visibility FlyingVisibilityinfo
        {
            get { return _FittingVisibilityinfo; }
            set { _FittingVisibilityinfo = value; OnPropertyChanged("FlyingVisibilityinfo"); }
        }



        /// <summary>
        /// One shared instance read through the class name. Only this class can assign it, because
        /// the setter is private.
        /// </summary>
        public static PreFittingViewModel VM
        {
            get;
            private set;
        }

        public PreFittingViewModel()
        {
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            VM = this;
            Visibliltty_left = Visibility.Hidden;
            Visibliltty_right = Visibility.Hidden;
            FlyingVisibilityinfo = Visibility.Hidden;
            XAxes = new Axis[] { new Axis() };
            LocationSource = new ObservableCollection<LocationRoad>();
            LocaCurvilinearModel();
            SelectLocation = LocationSource[0];
        }

        /// <summary>
        /// CommunityToolkit generates SaveAndNextSepCommand from this method. It records session
        /// state 4, writes each ear's settings through InsertDspFitting (right ear as code 0, left
        /// as code 1, both with mode id 0 and the ear's tone as the formula type), then moves
        /// navigation to index 4 and the fine tuning view.
        /// </summary>
        [RelayCommand]
        public void SaveAndNextSep()
        {
            // The session state is updated before any fitting record is written. A failure while
            // saving the ears therefore still leaves the state at 4.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);

            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // An ear is saved only when MianViewModel holds settings for it. An ear without
                // settings gets no record, and any record already stored for it stays unchanged.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right,0,0, (int)LanguageStateR);
            }
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left,0,1, (int)LanguageStateL);
            }
            //调整参数
            NavigationBarViewModel.VM.Index = 4;
            // Switching Source in MianViewModel replaces the displayed page with the fine tuning
            // view. The navigation index is set just before it so the bar and the page agree.
            MianViewModel.VM.Source = FineTurning.ViewPath;
        }

        /// <summary>
        /// Records session state 3 and moves navigation back to index 2. Unlike SaveAndNextSep, it
        /// stores no ear settings.
        /// </summary>
        [RelayCommand]
        public void SaveAndLastSep()
        {
            //测量
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
            NavigationBarViewModel.VM.Index = 2;
        }

        /// <summary>
        /// Records the same session state as SaveAndLastSep (3) but sends navigation to index 0. No
        /// fitting data is saved.
        /// </summary>
        [RelayCommand]
        public void SaveAndClose()
        {
            //方案
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
            NavigationBarViewModel.VM.Index = 0;
        }

        /// <summary>
        /// Hides the FlyingVisibility panel and shows the FlyingVisibilityinfo panel. FlyingColse
        /// does the reverse.
        /// </summary>
        [RelayCommand]
        public void Flying()
        {
            FlyingVisibility = Visibility.Hidden;
            FlyingVisibilityinfo= Visibility.Visible;
        }

        [RelayCommand]
        public void FlyingColse()
        {
            FlyingVisibility = Visibility.Visible;
            FlyingVisibilityinfo= Visibility.Hidden;
        }

        #region 插入数据
        /// <summary>
        /// Upserts one ear's fitting for the current session. It looks up existing records by info
        /// id, session id and ear. If any exist, it updates them with the settings serialized to
        /// JSON and the formula type. Otherwise it inserts a new record. In both cases it then
        /// copies both ears' current tone states into MianViewModel.
        /// </summary>
        public void InsertDspFitting(DSPinfoModel dSPinfo,long modeid,int ear,int formulatype)
        {
            var dSPinfoModels= IPatientInfoServices.GetFittingByear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear);
            // Any record count above zero takes the update path, so a duplicate stored record
            // never leads to a second insert. Note that the update path leaves the mode id as
            // stored and does not use modeid.
            if (dSPinfoModels.Count > 0)
            {
                IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear, JsonConvert.SerializeObject(dSPinfo), formulatype);
            }
            else
            {
                // The new record stores the settings object itself (dspData), not the JSON string
                // the update path sends. It is marked with isUpload 0, a fresh request GUID, and
                // the mode and formula passed in.
                var ASPinfo = new SessionFittingInfoModel();
                ASPinfo.dspData = dSPinfo;
                ASPinfo.infoId = MianViewModel.VM.overall_Prent.infoId;
                ASPinfo.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                ASPinfo.ear = ear;
                ASPinfo.requestId = Guid.NewGuid();
                ASPinfo.modeId = modeid;
                // Creation time is stored as local time text in "yyyy-MM-dd HH:mm:ss" form, for
                // example "2021-03-04 09:05:07". It is not stored as a DateTime value.
                ASPinfo.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ASPinfo.isUpload = 0;
                ASPinfo.formulaType = formulatype;
                IPatientInfoServices.InsertFitting(ASPinfo);
            }
            // Both ears' tones are copied on every call, whichever ear was saved. When
            // SaveAndNextSep saves both ears, the same two values are written twice.
            MianViewModel.VM.LanguageEnumState_right = LanguageStateR;
            MianViewModel.VM.LanguageEnumState_left = LanguageStateL;


        }

        #endregion



        /// <summary>
        /// 佩戴方式
        /// </summary>
        public void SelectLocationPath()
        {
            // Maps the location to the mode string that the algorithm and GetTargetCurve expect:
            // ID 1 (the "SC" output entry) passes "0", and every other ID, including 2 ("ZY"
            // gain), passes "1".
            if (SelectLocation.ID == 1)
            {
                GetTargetCurve("0",LanguageStateL,LanguageStateR);
            }
            else
            {
                GetTargetCurve("1", LanguageStateL, LanguageStateR);
            }
        }

        /// <summary>
        /// 音调
        /// </summary>
        public void SelectLocationPathBy()
        {
            // Uses the same ID-to-mode mapping as SelectLocationPath but calls getTonal. Only the
            // target curves are refilled; the axes, device curves and series stay as they are.
            if (SelectLocation.ID == 1)
            {
                getTonal("0",LanguageStateL, LanguageStateR);
            }
            else
            {
                getTonal("1", LanguageStateL, LanguageStateR);
            }
        }
        /// <summary>
        /// 输出曲线输出模式切换需要用到的数据集合
        /// </summary>
        public void LocaCurvilinearModel()
        {
            // Adds the two selectable modes in a fixed order: ID 1 "SC" with the output label,
            // then ID 2 "ZY" with the gain label. SelectLocationPath relies on these IDs.
            // LocationSource must already exist, because entries are added to it and no new
            // collection is created.
            var language = LanguageConfiguration.Configuration.SelectedLanguage;
            // Labels come from the third merged resource dictionary, found by position. Reordering
            // Application.Current.Resources.MergedDictionaries changes which dictionary answers
            // these keys, and a missing key throws when ToString is called.
            var dict = Application.Current.Resources.MergedDictionaries[2];
            LocationRoad locationRoad = new LocationRoad();
            locationRoad.ID = 1;
            locationRoad.Code = "SC";
            var xcState = dict["output丨2cc"].ToString();
            locationRoad.Info = xcState;
            LocationSource.Add(locationRoad);
            locationRoad = new LocationRoad();
            locationRoad.ID = 2;
            locationRoad.Code = "ZY";
            var zyState = dict["gain丨2cc"].ToString();
            locationRoad.Info = zyState;
            LocationSource.Add(locationRoad);
        }
        /// <summary>
        /// 获取目标曲线
        /// </summary>
        public void GetTargetCurve(string IsGain,LanguageEnum TonalLE,LanguageEnum TonalRE)
        {

            // Rebuilds both charts from scratch for mode IsGain ("0" output, "1" gain). Steps: map
            // each ear's tone to a tonal code and label; create empty point collections; send the
            // audiogram for each ear at 50, 65 and 80 dB to targetCurveData; set the axes; fill
            // device curves with GetCurveData; create the series bound to the new collections.
            var language = LanguageConfiguration.Configuration.SelectedLanguage;

            int LstateL = 0;

            int LstateR = 0;

            // Tone mapping used in every request: toned gives tonal "0" and the label "NAL-NL2",
            // and Voicelesstone gives tonal "1" and the localized "NAL-NL2 Ton" label. Any other
            // enum value leaves the code at 0 and keeps the previous label.
            if (TonalLE == LanguageEnum.toned)
            {
                LstateL = 0;

                LanguageStateL_info = "NAL-NL2";
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                var dict = Application.Current.Resources.MergedDictionaries[2];

                LanguageStateL_info = dict["NAL-NL2 Ton"].ToString();

                LstateL = 1;
            }

            if (TonalRE == LanguageEnum.toned)
            {
                LanguageStateR_info = "NAL-NL2";

                LstateR = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                var dict = Application.Current.Resources.MergedDictionaries[2];

                LanguageStateR_info = dict["NAL-NL2 Ton"].ToString();

                LstateR = 1;
            }
            // Every collection is replaced before anything is filled. GetTargetCruveParameter and
            // GetCurveData call Clear on these instances, and the series built at the end must
            // bind to the same new instances.
            observableValuesleft50 = new ObservableCollection<ObservablePoint>
            {
               
            };
            observableValueseft65 = new ObservableCollection<ObservablePoint>
            {

            };
            observableValuesleft80 = new ObservableCollection<ObservablePoint>
            {

            };
            observableValuesright50 = new ObservableCollection<ObservablePoint>
            {

            };

            observableValuesright65 = new ObservableCollection<ObservablePoint>
            {

            };




            observableValuesright80 = new ObservableCollection<ObservablePoint>
            {
               
            };

            //左耳
            observableValuesbigleft = new ObservableCollection<ObservablePoint>
            {
            };
            observableValuescenterleft = new ObservableCollection<ObservablePoint>
            {
            };
            observableValuessmallleft = new ObservableCollection<ObservablePoint>
            {
            };

            //右耳
            observableValuesbigright = new ObservableCollection<ObservablePoint>
            {
            };
            observableValuescenterright = new ObservableCollection<ObservablePoint>
            {
            };
            observableValuessmallright = new ObservableCollection<ObservablePoint>
            {
            };

            // The audiogram is shared through MianViewModel. Entries with ear 0 fill the right ear
            // lists (ac_r, bc_r), and entries with ear 1 fill the left lists (ac_datas, bc_datas).
            var ResultLeft = MianViewModel.VM.Overall_Audiogram;
            // These lists are declared once for the whole loop but recreated for each audiogram
            // entry, so one entry's values never mix with another's.
            List<int> ac_datas = new List<int>();
            List<int> ac_r = new List<int>();
            List<int> bc_datas = new List<int>();
            List<int> bc_r = new List<int>();
            foreach (var item in ResultLeft)
            {
                ac_datas = new List<int>();
                ac_r = new List<int>();
                bc_datas = new List<int>();
                bc_r = new List<int>();
                if (item.ear == 0)
                {
                    // A missing threshold (null) becomes 0, so the list always has one value per
                    // audiogram point. Each value is truncated to int through Convert.ToInt32.
                    foreach (ObservableValue observable in item.ac)
                    {
                        if (observable != null)
                        {
                            var ac = Convert.ToInt32(observable.Value);
                            ac_r.Add(ac);
                        }
                        else
                        {
                            ac_r.Add(0);
                        }
                    }
                    // Two zeros are inserted after the measured values are read. The second insert
                    // counts the first one. For example, ac values [10, 20, 30, 40] become [10, 0,
                    // 20, 30, 40] and then [10, 0, 20, 0, 30, 40].
                    ac_r.Insert(1, 0);
                    ac_r.Insert(3, 0);
                    foreach (ObservableValue observable in item.bc)
                    {
                        if (observable != null)
                        {
                            var bc = Convert.ToInt32(observable.Value);
                            bc_r.Add(bc);
                        }
                        else
                        {
                            bc_r.Add(0);
                        }
                    }
                    bc_r.Insert(1, 0);
                    bc_r.Insert(3, 0);
                }
                else if (item.ear == 1)
                {

                    foreach (ObservableValue observable in item.ac)
                    {
                        if (observable != null)
                        {
                            var ac = Convert.ToInt32(observable.Value);
                            ac_datas.Add(ac);
                        }
                        else
                        {
                            ac_datas.Add(0);
                        }
                    }
                    ac_datas.Insert(1, 0);
                    ac_datas.Insert(3, 0);

                    List<int> bc_datas1 = new List<int>();

                    foreach (ObservableValue observable in item.bc)
                    {
                        if (observable != null)
                        {
                            var bc = Convert.ToInt32(observable.Value);
                            bc_datas.Add(bc);
                        }
                        else
                        {
                            bc_datas.Add(0);
                        }
                    }
                    bc_datas.Insert(1, 0);
                    bc_datas.Insert(3, 0);

                }

                // Any ear value other than 0 takes the left branch. An entry with an unexpected
                // ear code adds no thresholds but still sends left ear requests with whatever
                // ac_datas and bc_datas hold.
                if (item.ear == 0)
                {
                    // The device model name comes from the right ear's selected item. A missing
                    // item or a blank name sends an empty string.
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
                    // The three requests for an ear differ only in nLevel (50, 65, 80) and a new
                    // requestId. Gender, exp and dateOfBirth are fixed values, and the same ac and
                    // bc list instances are shared by all three DTOs.
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,//0输出 1增益
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    // Each result list is copied into one target collection by key. The returned x
                    // and y values are used as they are, so the curve's frequency spacing is
                    // whatever the service returns.
                    var resultData = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultData, "observableValuesright50");




                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };


                    var resultnormal = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultnormal, "observableValuesright65");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultbig = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultbig, "observableValuesright80");
                }
                else
                {

                    //左边
                    string modelName = "";
                    // The left ear model name is resolved the same way, from
                    // overall_selectItemleft, with an empty string when there is no item or the
                    // name is blank.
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
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,//0输出 1增益
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_datas,
                        bc = bc_datas,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultData = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultData, "observableValuesleft50");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_datas,
                        bc = bc_datas,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };


                    var resultnormal = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    // This key is spelled "left65" but fills the collection named
                    // observableValueseft65, which the "65dB" left series is bound to.
                    GetTargetCruveParameter(resultnormal, "observableValuesleft65");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_datas,
                        bc = bc_datas,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultbig = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultbig, "observableValuesleft80");
                }

            }

            // With h3 = 2 the dashed target lines are 2 units thick, with dashes 6 long (3 × 2)
            // and gaps 4 long (2 × 2), starting at phase 0.
            int h3 = 2;
            DashEffect dyValue = new DashEffect(
                (float[])new float[2] { 3 * h3, 2 * h3 },
                0
                );

            // Only "0" and "1" set the axes and fill device curves. Any other IsGain value leaves
            // the previous axes in place and the new device collections empty, though the target
            // curves were still requested.
            if (IsGain == "0")//输出
            {
                YAxes = new ObservableCollection<Axis>()
                {

                    new Axis
                    {
                        CustomSeparators = new double[]{20,40,60,80,100,120,140},
                        MinLimit=35,
                        MaxLimit=145,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100))


                    }
                };
                YAxesR = new ObservableCollection<Axis>()
                {

                    new Axis
                    {
                        CustomSeparators = new double[]{20,40,60,80,100,120,140},
                        MinLimit=35,
                        MaxLimit=145,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100))


                    }
                };
                // Device curves are requested after the target curves. GetCurveData fills the
                // big/center/small collections that were created empty above, in output mode (0)
                // here and gain mode (1) below.
                GetCurveData(0);
            }
            else if (IsGain == "1")//增益
            {

                YAxes = new ObservableCollection<Axis>()
                {

                    new Axis
                    {
                        CustomSeparators = new double[]{-20,0,20,40,60,80},
                        MinLimit=-25,
                        MaxLimit=85,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100))


                    }
                };
                YAxesR = new ObservableCollection<Axis>()
                {

                    new Axis
                    {
                        CustomSeparators = new double[]{-20,0,20,40,60,80},
                        MinLimit=-25,
                        MaxLimit=85,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100))


                    }
                };
                GetCurveData(1);
            }

            // The flags are only raised here, never lowered. Once an ear has been shown without
            // settings, it stays Visible even after later calls find settings.
            if (MianViewModel.VM.ASPinfoModel_left == null)
            {
                Visibliltty_left = Visibility.Visible;
            }
            if (MianViewModel.VM.ASPinfoModel_right == null)
            {
                Visibliltty_right = Visibility.Visible;
            }

            // The left chart draws the three targets in gray: 50 and 80 dB dashed, 65 dB as a
            // solid line of width 5. The three device curves are drawn in blue with width 1. Every
            // series reads from the collections created at the start of this call.
            SeriesLeft = new ObservableCollection<ISeries>
            {


                #region 左耳

                    //50
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "50dB",
                        Values =observableValuesleft50,
                        Fill = null,
                        Stroke =new SolidColorPaint(SKColors.DimGray) { StrokeCap =SKStrokeCap.Round,StrokeThickness=h3,PathEffect= dyValue },
                        GeometrySvg = "",
                        GeometrySize = 11,
                        LineSmoothness=1,
                    },

                    //65
                        new LineSeries<ObservablePoint, SVGPathGeometry>
                        {

                            Name = "65dB",
                            Values = observableValueseft65,
                            Fill = null,
                            Stroke =new SolidColorPaint(SKColors.DimGray,5),
                            GeometrySvg = "",
                            GeometrySize = 22,
                            LineSmoothness=1,
                        },
                        //80
                        new LineSeries<ObservablePoint, SVGPathGeometry>
                        {

                            Name = "80dB",
                            Values = observableValuesleft80,
                            Fill = null,
                            Stroke =new SolidColorPaint(SKColors.DimGray) { StrokeCap =SKStrokeCap.Round,StrokeThickness=h3,PathEffect= dyValue },
                            GeometrySvg = "",
                            GeometrySize = 11,
                            LineSmoothness=1,
                        },
                        new LineSeries<ObservablePoint, SVGPathGeometry>
                        {

                            Name = "OutPut(80dB)",
                            Values = observableValuesbigleft,
                            Fill = null,
                            Stroke = new SolidColorPaint(SKColors.Blue, 1),
                            GeometrySvg = "",
                            GeometrySize = 10,
                            LineSmoothness=1,
                        },
                        //65
                        new LineSeries<ObservablePoint, SVGPathGeometry>
                        {

                            Name = "OutPut(65dB)",
                            Values =observableValuescenterleft,
                            Fill = null,
                            Stroke = new SolidColorPaint(SKColors.Blue, 1),
                            GeometrySvg = "",
                            GeometrySize = 10,
                            LineSmoothness=1,
                        },
                        //50

                        new LineSeries<ObservablePoint, SVGPathGeometry>
                        {

                            Name = "OutPut(50dB)",
                            Values =observableValuessmallleft,
                            Fill = null,
                            Stroke = new SolidColorPaint(SKColors.Blue, 1),
                            GeometrySvg = "",
                            GeometrySize = 10

                            ,LineSmoothness=1

                        },



                #endregion


            };
            // The right chart uses the same layout but labels the targets with the formula name,
            // NAL-NL2(50dB) and so on, and draws the device curves in red.
            SeriesRight = new ObservableCollection<ISeries>
            {

                #region 右边

                    //50
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "NAL-NL2(50dB)",
                        Values = observableValuesright50,
                        Fill = null,
                        Stroke =new SolidColorPaint(SKColors.DimGray) { StrokeCap =SKStrokeCap.Round,StrokeThickness=h3,PathEffect= dyValue },
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },
                    //65

                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "NAL-NL2(65dB)",
                        Values = observableValuesright65,
                        Fill = null,
                        Stroke =new SolidColorPaint(SKColors.DimGray,5),
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },
                    //80
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "NAL-NL2(80dB)",
                        Values = observableValuesright80,
                        Fill = null,
                        Stroke =new SolidColorPaint(SKColors.DimGray) { StrokeCap =SKStrokeCap.Round,StrokeThickness=h3,PathEffect= dyValue },
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },





                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "OutPut(80dB)",
                        Values = observableValuesbigright,
                        Fill = null,
                        Stroke = new SolidColorPaint(SKColors.Red, 1),
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },
                    //65
                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "OutPut(65dB)",
                        Values = observableValuescenterright,
                        Fill = null,
                        Stroke =new SolidColorPaint(SKColors.Red, 1),
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },
                    //50

                    new LineSeries<ObservablePoint, SVGPathGeometry>
                    {

                        Name = "OutPut(50dB)",
                        Values =observableValuessmallright,
                        Fill = null,
                        Stroke = new SolidColorPaint(SKColors.Red, 1),
                        GeometrySvg = "",
                        GeometrySize = 10,
                        LineSmoothness=1
                    },
                #endregion






            };

        }

        /// <summary>
        /// Copies algorithm points (x, y) into the target collection named by type. Keys that match
        /// no case are ignored. Clearing and adding, instead of assigning a new collection, keeps
        /// the instance the chart series already holds, so charts built earlier by GetTargetCurve
        /// update in place.
        /// </summary>
        public void GetTargetCruveParameter(List<AlgorithmInfoModel> dlist, string type)
        {
            switch (type)
            {
                case "observableValuesleft50":
                    // Clear throws if the collection has not been created yet, so this method
                    // needs GetTargetCurve to have run at least once.
                    observableValuesleft50.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValuesleft50.Add(observableValue);
                    }
                    break;
                case "observableValuesleft65":
                    observableValueseft65.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValueseft65.Add(observableValue);
                    }
                    break;
                case "observableValuesleft80":
                    observableValuesleft80.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValuesleft80.Add(observableValue);
                    }
                    break;
                case "observableValuesright50":
                    observableValuesright50.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValuesright50.Add(observableValue);
                    }
                    break;
                case "observableValuesright65":
                    observableValuesright65.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValuesright65.Add(observableValue);
                    }
                    break;
                case "observableValuesright80":
                    observableValuesright80.Clear();
                    foreach (var item in dlist)
                    {
                        ObservablePoint observableValue = new ObservablePoint(item.x, item.y);
                        observableValuesright80.Add(observableValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取音调曲线
        /// </summary>
        /// <param name="IsGain"></param>
        /// <param name="TonalLE"></param>
        /// <param name="TonalRE"></param>
        public void getTonal(string IsGain, LanguageEnum TonalLE, LanguageEnum TonalRE)
        {

            // Recomputes only the six target curves after a tone change, using the same requests
            // as GetTargetCurve. It creates no new collections and does not touch axes, device
            // curves or series, so the charts built earlier redraw from the refilled collections.
            var language = LanguageConfiguration.Configuration.SelectedLanguage;

            int LstateL = 0;

            int LstateR = 0;

            if (TonalLE == LanguageEnum.toned)
            {
                LstateL = 0;

                LanguageStateL_info = "NAL-NL2";
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                var dict = Application.Current.Resources.MergedDictionaries[2];

                LanguageStateL_info = dict["NAL-NL2 Ton"].ToString();

                LstateL = 1;
            }

            if (TonalRE == LanguageEnum.toned)
            {
                LanguageStateR_info = "NAL-NL2";

                LstateR = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                var dict = Application.Current.Resources.MergedDictionaries[2];

                LanguageStateR_info = dict["NAL-NL2 Ton"].ToString();

                LstateR = 1;
            }


            // Unlike GetTargetCurve, the threshold lists are created fresh for each audiogram
            // entry. Every request therefore carries only that entry's values plus the two
            // inserted zeros.
            var ResultLeft = MianViewModel.VM.Overall_Audiogram;
            foreach (var item in ResultLeft)
            {
                List<int> ac_r = new List<int>();
                List<int> bc_r = new List<int>();

                List<int> ac_l = new List<int>();
                List<int> bc_l = new List<int>();

                if (item.ear == 0)
                {
                    foreach (ObservableValue observable in item.ac)
                    {
                        if (observable != null)
                        {
                            var ac = Convert.ToInt32(observable.Value);
                            ac_r.Add(ac);
                        }
                        else
                        {
                            ac_r.Add(0);
                        }
                    }
                    ac_r.Insert(1, 0);
                    ac_r.Insert(3, 0);
                    foreach (ObservableValue observable in item.bc)
                    {
                        if (observable != null)
                        {
                            var bc = Convert.ToInt32(observable.Value);
                            bc_r.Add(bc);
                        }
                        else
                        {
                            bc_r.Add(0);
                        }
                    }
                    bc_r.Insert(1, 0);
                    bc_r.Insert(3, 0);
                }
                else if (item.ear == 1)
                {

                    foreach (ObservableValue observable in item.ac)
                    {
                        if (observable != null)
                        {
                            var ac = Convert.ToInt32(observable.Value);
                            ac_l.Add(ac);
                        }
                        else
                        {
                            ac_l.Add(0);
                        }
                    }
                    ac_l.Insert(1, 0);
                    ac_l.Insert(3, 0);

                    List<int> bc_l1 = new List<int>();

                    foreach (ObservableValue observable in item.bc)
                    {
                        if (observable != null)
                        {
                            var bc = Convert.ToInt32(observable.Value);
                            bc_l.Add(bc);
                        }
                        else
                        {
                            bc_l.Add(0);
                        }
                    }
                    bc_l.Insert(1, 0);
                    bc_l.Insert(3, 0);

                }

                // Ear 0 fills the right ear targets. Any other ear code fills the left ones, even
                // when the entry added no thresholds.
                if (item.ear == 0)
                {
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
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,//0输出 1增益
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultData = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultData, "observableValuesright50");




                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };


                    var resultnormal = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultnormal, "observableValuesright65");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = LstateR.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_r,
                        bc = bc_r,
                        ear = 0,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultbig = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultbig, "observableValuesright80");
                }
                else
                {

                    //左边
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
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "50",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,//0输出 1增益
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_l,
                        bc = bc_l,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultData = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultData, "observableValuesleft50");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "65",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_l,
                        bc = bc_l,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };


                    var resultnormal = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultnormal, "observableValuesleft65");


                    algorithmInfoDto = new AlgorithmInfoDto()
                    {
                        nLevel = "80",
                        exp = 0,
                        tonal = LstateL.ToString(),
                        isGain = IsGain,
                        gender = 0,
                        dateOfBirth = "20130814",
                        ac = ac_l,
                        bc = bc_l,
                        ear = 1,
                        model = modelName,
                        requestId = Guid.NewGuid()
                    };

                    var resultbig = IAlgorithmServices.targetCurveData(algorithmInfoDto);

                    GetTargetCruveParameter(resultbig, "observableValuesleft80");
                }
            }
        }

        /// <summary>
        /// 佩戴方式
        /// </summary>
        /// <returns></returns>
        private List<string> GetComboBoxDemoDataList()
        {
            // Returns the two mode labels as fixed text, gain first, then output. This is the
            // reverse of the ID order in LocaCurvilinearModel.
            List<string> dataList = new List<string>();

            dataList.Add("增益丨2cc");
            dataList.Add("输出丨2cc");
            return dataList;
        }

        public Axis[] XAxes { get; set; }

        /// <summary>
        /// 请求曲线数据
        /// </summary>
        /// <param name="tpye"></param>
        public void GetCurveData(int tpye)
        {
            // A single DTO serves both ears. The fixed fields (xx, po, chipType, mode, empty data)
            // and the requestId are set once, and only model and cfg are overwritten per ear.
            curveDataInfoDTO curveDataInfoDTO = new curveDataInfoDTO();
            curveDataInfoDTO.requestId = Guid.NewGuid();
            curveDataInfoDTO.xx = 0;
            curveDataInfoDTO.po = 0;
            curveDataInfoDTO.data = new List<int[]>();
            curveDataInfoDTO.chipType = 1;
            curveDataInfoDTO.mode = 0;

            // Device curves are requested only for an ear with settings in MianViewModel. An ear
            // without settings keeps the empty collections GetTargetCurve just created.
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                if (MianViewModel.VM.overall_selectItemright != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                    {
                        curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemright.modelName;
                    }
                    else
                    {
                        curveDataInfoDTO.model = "";
                    }
                }
                else
                {
                    curveDataInfoDTO.model = "";
                }
                //右耳
                curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_right;
                // One request returns both curve sets. Output mode (tpye 0) reads curve, and any
                // other value reads curveGain. Each set is indexed 0, 1 and 2 for the small,
                // center and big collections.
                var curveData = IAlgorithmServices.curveData(curveDataInfoDTO);
                if (tpye == 0)
                {
                    //输出曲线请求

                    int xx = 0;
                    observableValuesbigright.Clear();

                    // Points are placed on a fixed 500 step starting at 0, whatever the service
                    // returns. For example, three values become x = 0, 500 and 1000. xx is reset
                    // before each curve so all three start at 0.
                    foreach (var item in curveData.curve[2])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuesbigright.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuescenterright.Clear();

                    foreach (var item in curveData.curve[1])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuescenterright.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuessmallright.Clear();

                    foreach (var item in curveData.curve[0])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuessmallright.Add(observableValue);
                        xx += 500;
                    }
                }

                else
                {
                    //增益曲线请求
                    curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                    // Gain mode fills the same right collections with the same index mapping and
                    // 500 step, reading curveGain from the response already returned.
                    int xx = 0;
                    observableValuesbigright.Clear();

                    foreach (var item in curveData.curveGain[2])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuesbigright.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuescenterright.Clear();

                    foreach (var item in curveData.curveGain[1])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuescenterright.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuessmallright.Clear();

                    foreach (var item in curveData.curveGain[0])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuessmallright.Add(observableValue);
                        xx += 500;
                    }





                }


            }
            // The left ear request reuses the DTO from the right ear, including its requestId,
            // after overwriting model and cfg with the left ear's values.
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                if (MianViewModel.VM.overall_selectItemleft != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                    {
                        curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemleft.modelName;
                    }
                    else
                    {
                        curveDataInfoDTO.model = "";
                    }
                }
                else
                {
                    curveDataInfoDTO.model = "";
                }
                //左耳
                curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                var curveData = IAlgorithmServices.curveData(curveDataInfoDTO);
                if (tpye == 0)
                {
                    //输出曲线请求

                    int xx = 0;
                    observableValuesbigleft.Clear();

                    // Left output curves use the same mapping: index 2 to big (80 dB), 1 to center
                    // (65 dB) and 0 to small (50 dB). They are placed at x = 0, 500, 1000 and so
                    // on.
                    foreach (var item in curveData.curve[2])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuesbigleft.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuescenterleft.Clear();

                    foreach (var item in curveData.curve[1])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuescenterleft.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuessmallleft.Clear();

                    foreach (var item in curveData.curve[0])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuessmallleft.Add(observableValue);
                        xx += 500;
                    }
                }

                else
                {
                    //增益曲线请求
                    curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                    int xx = 0;
                    observableValuesbigleft.Clear();

                    // In gain mode, curveGain fills the left collections with the same index order
                    // and x spacing as the output branch.
                    foreach (var item in curveData.curveGain[2])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuesbigleft.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuescenterleft.Clear();

                    foreach (var item in curveData.curveGain[1])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuescenterleft.Add(observableValue);
                        xx += 500;
                    }
                    xx = 0;
                    observableValuessmallleft.Clear();

                    foreach (var item in curveData.curveGain[0])
                    {
                        ObservablePoint observableValue = new ObservablePoint(xx, item);
                        observableValuessmallleft.Add(observableValue);
                        xx += 500;
                    }





                }


            }
        }
    }
}
