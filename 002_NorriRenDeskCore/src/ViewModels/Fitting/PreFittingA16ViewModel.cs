/*
 * Turns the shared audiogram into prescription target curves for each ear at 50, 65 and 80 dB,
 * using the algorithm service, and draws them beside the curves computed from each device's
 * configuration. It also saves the per-ear fitting and moves the navigation bar. Choosing an entry
 * in LocationSource runs GetTargetCurve, which rebuilds every point collection, both Y axes and
 * both series sets. Changing a tonal state runs getTonal, which only refills the six target
 * collections in place. Ear 0 feeds the right-hand collections and chart, and ear 1 the left-hand
 * ones, matching the ear numbers used when saving. Patient, session, audiogram and device data all
 * come from MianViewModel.VM, and SelectLocation must be set before either tonal state changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using NorriRen.Net.Model.ViewModels.OVERALL;
using Newtonsoft.Json;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Data;
using NorriRen.Desk.Core.Resources;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class PreFittingA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Static handle to an instance of this view model; the private setter means only code
        /// inside this class can assign it.
        /// </summary>
        public static PreFittingA16ViewModel VM { get; private set; }

        public PreFittingA16ViewModel()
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
        /// Left chart's device curve for the 80 dB input: GetCurveData fills it from index 2 of
        /// curve (output mode) or curveGain (gain mode) of the left device, and it is drawn as the
        /// blue "OutPut(80dB)" series.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesbigleft;

        public ObservableCollection<ObservablePoint> observableValuesbigleft
        {
            set
            {
                _observableValuesbigleft = value;
                OnPropertyChanged("observableValuesbigleft");
            }
            get
            {
                return _observableValuesbigleft;
            }
        }

        /// <summary>
        /// Left chart's device curve for the 65 dB input, filled from index 1 of the left device's
        /// curve or curveGain and drawn as blue "OutPut(65dB)".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuescenterleft;

        public ObservableCollection<ObservablePoint> observableValuescenterleft
        {
            set
            {
                _observableValuescenterleft = value;
                OnPropertyChanged("observableValuescenterleft");
            }
            get
            {
                return _observableValuescenterleft;
            }
        }

        /// <summary>
        /// Left chart's device curve for the 50 dB input, filled from index 0 of the left device's
        /// curve or curveGain and drawn as blue "OutPut(50dB)".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuessmallleft;

        public ObservableCollection<ObservablePoint> observableValuessmallleft
        {
            set
            {
                _observableValuessmallleft = value;
                OnPropertyChanged("observableValuessmallleft");
            }
            get
            {
                return _observableValuessmallleft;
            }
        }

        /// <summary>
        /// Right chart's device curve for the 80 dB input, filled from index 2 of the right
        /// device's curve or curveGain and drawn in red.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesbigright;

        public ObservableCollection<ObservablePoint> observableValuesbigright
        {
            set
            {
                _observableValuesbigright = value;
                OnPropertyChanged("observableValuesbigright");
            }
            get
            {
                return _observableValuesbigright;
            }
        }

        /// <summary>
        /// Right chart's device curve for the 65 dB input, filled from index 1 of the right
        /// device's curve or curveGain.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuescenterright;

        public ObservableCollection<ObservablePoint> observableValuescenterright
        {
            set
            {
                _observableValuescenterright = value;
                OnPropertyChanged("observableValuescenterright");
            }
            get
            {
                return _observableValuescenterright;
            }
        }

        /// <summary>
        /// Right chart's device curve for the 50 dB input, filled from index 0 of the right
        /// device's curve or curveGain.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuessmallright;

        public ObservableCollection<ObservablePoint> observableValuessmallright
        {
            set
            {
                _observableValuessmallright = value;
                OnPropertyChanged("observableValuessmallright");
            }
            get
            {
                return _observableValuessmallright;
            }
        }

        /// <summary>
        /// GetTargetCurve sets this to Visible when MianViewModel holds no left device data;
        /// nothing in this class sets it back to Hidden.
        /// </summary>
        private System.Windows.Visibility _visibliltty_left;

        public System.Windows.Visibility Visibliltty_left
        {
            get { return _visibliltty_left; }
            set
            {
                _visibliltty_left = value;
                OnPropertyChanged("Visibliltty_left");
            }
        }

        /// <summary>
        /// GetTargetCurve sets this to Visible when MianViewModel holds no right device data;
        /// nothing in this class hides it again.
        /// </summary>
        private System.Windows.Visibility _visibliltty_right;

        public System.Windows.Visibility Visibliltty_right
        {
            get { return _visibliltty_right; }
            set
            {
                _visibliltty_right = value;
                OnPropertyChanged("Visibliltty_right");
            }
        }

        /// <summary>
        /// GetTargetCurve replaces this whole collection as its last step with six line series over
        /// the ear 1 targets and the left device curves. Later refills of those point collections
        /// reach the chart through collection change events, without replacing this property.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesLeft;

        public ObservableCollection<ISeries> SeriesLeft
        {
            get
            {
                return _SeriesLeft;
            }
            set
            {
                _SeriesLeft = value;
                OnPropertyChanged("SeriesLeft");
            }
        }

        /// <summary>
        /// Right chart's series, replaced together with SeriesLeft and built over the ear 0 targets
        /// and the right device curves.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesRight;

        public ObservableCollection<ISeries> SeriesRight
        {
            get
            {
                return _SeriesRight;
            }
            set
            {
                _SeriesRight = value;
                OnPropertyChanged("SeriesRight");
            }
        }

        /// <summary>
        /// Ear 1 target curve at 50 dB, drawn on the left chart; GetTargetCruveParameter fills it
        /// under the key "observableValuesleft50".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesleft50;

        public ObservableCollection<ObservablePoint> observableValuesleft50
        {
            set
            {
                _observableValuesleft50 = value;
                OnPropertyChanged("observableValuesleft50");
            }
            get
            {
                return _observableValuesleft50;
            }
        }

        /// <summary>
        /// Ear 1 target at 65 dB. GetTargetCruveParameter fills it under the key
        /// "observableValuesleft65", which is not this property's name, so callers must pass that
        /// key and not the name.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValueseft65;

        public ObservableCollection<ObservablePoint> observableValueseft65
        {
            set
            {
                _observableValueseft65 = value;
                OnPropertyChanged("observableValueseft65");
            }
            get
            {
                return _observableValueseft65;
            }
        }

        /// <summary>
        /// Ear 1 target curve at 80 dB, filled under the key "observableValuesleft80".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesleft80;

        public ObservableCollection<ObservablePoint> observableValuesleft80
        {
            set
            {
                _observableValuesleft80 = value;
                OnPropertyChanged("observableValuesleft80");
            }
            get
            {
                return _observableValuesleft80;
            }
        }

        /// <summary>
        /// Ear 0 target curve at 50 dB, drawn on the right chart and filled under the key
        /// "observableValuesright50".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesright50;

        public ObservableCollection<ObservablePoint> observableValuesright50
        {
            set
            {
                _observableValuesright50 = value;
                OnPropertyChanged("observableValuesright50");
            }
            get
            {
                return _observableValuesright50;
            }
        }

        /// <summary>
        /// Ear 0 target curve at 65 dB, filled under the key "observableValuesright65".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesright65;

        public ObservableCollection<ObservablePoint> observableValuesright65
        {
            set
            {
                _observableValuesright65 = value;
                OnPropertyChanged("observableValuesright65");
            }
            get
            {
                return _observableValuesright65;
            }
        }

        /// <summary>
        /// Ear 0 target curve at 80 dB, filled under the key "observableValuesright80".
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesright80;

        public ObservableCollection<ObservablePoint> observableValuesright80
        {
            set
            {
                _observableValuesright80 = value;
                OnPropertyChanged("observableValuesright80");
            }
            get
            {
                return _observableValuesright80;
            }
        }

        /// <summary>
        /// targetCurveData returns prescription points and curveDataA16 returns device curves; both
        /// results are used at once, so each call holds up the calling thread until it returns.
        /// </summary>
        protected readonly IAlgorithmServices IAlgorithmServices;

        /// <summary>
        /// Reads and writes the session state and the stored per-ear fitting records used by the
        /// save commands.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices;
        private IList<string> _dateList;

        public IList<string> DataList
        {
            set
            {
                _dateList = value; OnPropertyChanged("DataList");
            }
            get
            {
                return _dateList;
            }
        }

        /// <summary>
        /// Unlike YAxes, this raises no change notification, so assigning a new array after the
        /// view has bound to it is not seen by the chart.
        /// </summary>
        public Axis[] XAxes { get; set; }

        /// <summary>
        /// Left chart's Y axis. GetTargetCurve replaces it on every rebuild: 35 to 145 in output
        /// mode and -25 to 85 in gain mode.
        /// </summary>
        ObservableCollection<Axis> _YAxes;

        public ObservableCollection<Axis> YAxes
        {
            get
            {
                return _YAxes;
            }
            set
            {
                _YAxes = value;
                OnPropertyChanged("YAxes");
            }
        }

        /// <summary>
        /// Right chart's Y axis, replaced in step with YAxes with the same limits.
        /// </summary>
        ObservableCollection<Axis> _YAxesR;

        public ObservableCollection<Axis> YAxesR
        {
            get
            {
                return _YAxesR;
            }
            set
            {
                _YAxesR = value;
                OnPropertyChanged("YAxesR");
            }
        }

        /// <summary>
        /// One curve display choice offered in LocationSource. SelectLocationPath and
        /// SelectLocationPathBy treat ID 1 as output mode and any other ID as gain mode, while Info
        /// holds the localized label.
        /// </summary>
        public class LocationRoad
        {
            public int ID { set; get; }
            public string Code { set; get; }
            public string Info { set; get; }

            public LocationRoad()
            {

            }
        }

        private LocationRoad _selectLocation;

        public LocationRoad SelectLocation
        {
            get
            {
                return _selectLocation;
            }
            set
            {
                _selectLocation = value;
                // Rebuilds all curves before raising the change notice, so bound charts already
                // hold the new data; assigning null throws here because SelectLocationPath reads
                // ID.
                SelectLocationPath();
                OnPropertyChanged("SelectLocation");
            }
        }

        /// <summary>
        /// Must hold a collection before LocaCurvilinearModel runs, because that method adds to it
        /// without creating it.
        /// </summary>
        private ObservableCollection<LocationRoad> _locationRoad;

        public ObservableCollection<LocationRoad> LocationSource
        {
            get
            {
                return _locationRoad;
            }
            set
            {
                _locationRoad = value;
                OnPropertyChanged("LocationSource");
            }
        }

        /// <summary>
        /// Tonal formula variant for ear 1, the left chart; its value is also cast to int and saved
        /// as the formula type of the left fitting.
        /// </summary>
        LanguageEnum _LanguageStateL ;

        public LanguageEnum LanguageStateL
        {
            set
            {
                _LanguageStateL = value;
                // Refills only the target curves through getTonal, in the current output or gain
                // mode. SelectLocation must already be set, since SelectLocationPathBy reads its
                // ID.
                SelectLocationPathBy();
                OnPropertyChanged("LanguageStateL");

            }
            get
            {
                return _LanguageStateL;
            }
        }

        /// <summary>
        /// Formula label for ear 1, written by GetTargetCurve and getTonal: "NAL-NL2" for toned, or
        /// the localized "NAL-NL2 Ton" resource for Voicelesstone.
        /// </summary>
        string _LanguageStateL_info;

        public string LanguageStateL_info
        {
            set
            {
                _LanguageStateL_info = value;
                OnPropertyChanged("LanguageStateL_info");
               
            }
            get
            {
                return _LanguageStateL_info;
            }
        }

        /// <summary>
        /// Tonal formula variant for ear 0, the right chart, saved as the right fitting's formula
        /// type.
        /// </summary>
        LanguageEnum _LanguageStateR;

        public LanguageEnum LanguageStateR
        {
            set
            {
                _LanguageStateR = value;
                // Triggers the same target-only refresh as the left setter, so SelectLocation must
                // be set here too.
                SelectLocationPathBy();
                OnPropertyChanged("LanguageStateR");
            }
            get
            {
                return _LanguageStateR;
            }
        }

        /// <summary>
        /// Formula label for ear 0, set the same way as LanguageStateL_info.
        /// </summary>
        string _LanguageStateR_info;

        public string LanguageStateR_info
        {
            set
            {
                _LanguageStateR_info = value;
                OnPropertyChanged("LanguageStateR_info");
            }
            get
            {
                return _LanguageStateR_info;
            }
        }

        /// <summary>
        /// Backing value of FlyingVisibility; Flying and FlyingColse keep it opposite to
        /// FlyingVisibilityinfo.
        /// </summary>
        public Visibility _FittingVisibility;

        public Visibility FlyingVisibility
        {
            set
            {
                _FittingVisibility = value;

                OnPropertyChanged("FlyingVisibility");
            }
            get
            {
                return _FittingVisibility;
            }
        }

        public Visibility _FittingVisibilityinfo;

        public Visibility FlyingVisibilityinfo
        {
            set
            {
                _FittingVisibilityinfo = value;

                OnPropertyChanged("FlyingVisibilityinfo");
            }
            get
            {
                return _FittingVisibilityinfo;
            }
        }

        /// <summary>
        /// The toolkit generates a SaveAndNextSepCommand from this method, which is why the class
        /// is partial. The session state is written first, then each ear that has device data is
        /// saved, and the navigation index changes only after both saves.
        /// </summary>
        [RelayCommand]
        public void SaveAndNextSep()
        {
            // Records state 4 for the current session before any fitting is stored; it is recorded
            // even if neither ear has device data to save.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                // Ear 0 with mode id 0 and the integer value of LanguageStateR; this matches
                // GetTargetCurve, where ear 0 drives the right targets. A missing right device
                // skips this save without notice.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, 0, 0, (int)this.LanguageStateR);
            }
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                // Left device saved as ear 1 with LanguageStateL's integer value.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, 0, 1, (int)this.LanguageStateL);
            }

            NavigationBarViewModel.VM.Index = 4;
        }

        [RelayCommand]
        public void SaveAndLastSep()
        {
            // Records state 3 and steps back to index 2 without saving any fitting data.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
            NavigationBarViewModel.VM.Index = 2;
        }

        [RelayCommand]
        public void SaveAndClose()
        {

            // Records the same state 3 but goes to index 0; no fitting data is saved.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
            NavigationBarViewModel.VM.Index = 0;
        }
        [RelayCommand]
        public void Flying()
        {

            // Hides the element bound to FlyingVisibility and shows the one bound to
            // FlyingVisibilityinfo; FlyingColse swaps both back.
            FlyingVisibility = Visibility.Hidden;
            FlyingVisibilityinfo = Visibility.Visible;
        }
        [RelayCommand]
        public void FlyingColse()
        {
            FlyingVisibility = Visibility.Visible;
            FlyingVisibilityinfo = Visibility.Hidden;
        }
        /// <summary>
        /// Stores one device fitting for one ear, updating the existing record for this patient,
        /// session and ear or inserting a new one, and then copies both tonal states into
        /// MianViewModel.
        /// </summary>
        public void InsertDspFitting(DSPA16InfoModel dSPinfo, long modeid, int ear, int formulatype)
        {
            // Any record found for this infoId, session and ear leads to an update, so through
            // this path a session gets at most one inserted record per ear.
            List<Session_Fitting> ls = IPatientInfoServices.GetFittingByear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear);
            if (ls.Count > 0)
            {
                // The update path stores the device data as JSON plus the formula type; modeid is
                // not passed on this path.
                IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear, JsonConvert.SerializeObject(dSPinfo), formulatype);
            }
            else
            {
                // The insert path builds a full record holding the device object, a fresh request
                // id and the local time formatted to whole seconds. Its infoId is taken from
                // overall_Prent, whereas the lookup and update use Overall_Session.infoId.
                SessionFittingInfoModelA16 sessionFittingInfoModel = new SessionFittingInfoModelA16();
                sessionFittingInfoModel.dspData = dSPinfo;
                sessionFittingInfoModel.infoId = MianViewModel.VM.overall_Prent.infoId;
                sessionFittingInfoModel.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                sessionFittingInfoModel.ear = ear;
                sessionFittingInfoModel.requestId = Guid.NewGuid();
                sessionFittingInfoModel.modeId = modeid;
                sessionFittingInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sessionFittingInfoModel.isUpload = 0;
                sessionFittingInfoModel.formulaType = formulatype;
                IPatientInfoServices.InsertFittingA16(sessionFittingInfoModel);
            }
            // Copies both ears' tonal states on every call, so they are copied even when only one
            // ear's device data was present.
            MianViewModel.VM.LanguageEnumState_right = this.LanguageStateR;
            MianViewModel.VM.LanguageEnumState_left = this.LanguageStateL;
        }

        /// <summary>
        /// Full rebuild in output mode ("0") when the selected entry has ID 1, or gain mode ("1")
        /// for any other ID, using the current tonal states.
        /// </summary>
        public void SelectLocationPath()
        {
            if (SelectLocation.ID == 1)
            {

                GetTargetCurve("0", LanguageStateL, LanguageStateR);
            }
            else
            {

                GetTargetCurve("1", LanguageStateL, LanguageStateR);
            }
        }

        /// <summary>
        /// Same mode choice as SelectLocationPath, but only the target curves are refreshed,
        /// through getTonal.
        /// </summary>
        public void SelectLocationPathBy()
        {
            if (SelectLocation.ID == 1)
            {
                getTonal("0", LanguageStateL, LanguageStateR);
            }
            else
            {
                getTonal("1", LanguageStateL, LanguageStateR);
            }
        }

        /// <summary>
        /// Appends the output entry (ID 1) and the gain entry (ID 2) to LocationSource; a second
        /// call adds duplicates, because nothing is cleared first.
        /// </summary>
        public void LocaCurvilinearModel()
        {
            var codeid = LanguageConfiguration.Configuration.SelectedLanguage;

            LocationRoad locationRoad = new LocationRoad();
            locationRoad.ID = 1;
            locationRoad.Code = "SC";
            // Labels come from the third merged resource dictionary, so this depends on the order
            // in which dictionaries are merged; a missing key yields null and the ToString call
            // then throws.
            var app = App.Current.Resources.MergedDictionaries[2];
            var ss = app["output丨2cc"].ToString();
            locationRoad.Info = ss;
            LocationSource.Add(locationRoad);
            locationRoad = new LocationRoad();
            locationRoad.ID = 2;
            locationRoad.Code = "ZY";
            var zz = app["gain丨2cc"].ToString();
            locationRoad.Info = zz;
            LocationSource.Add(locationRoad);
        }

        /// <summary>
        /// Full rebuild of both charts. It maps the tonal states to 0 or 1, recreates all twelve
        /// point collections and asks for three target curves per audiogram ear. It then sets the
        /// axes and device curves for the chosen mode and builds new series over the new
        /// collections. IsGain "0" gives output curves and "1" gives gain curves.
        /// </summary>
        public void GetTargetCurve(string IsGain, LanguageEnum TonalLE, LanguageEnum TonalRE)
        {
            int tonalR = 0;//调变
            int tonalL = 0;//调变
            // A tonal state that is neither toned nor Voicelesstone leaves the value at 0 and the
            // label unchanged.
            if (TonalLE == LanguageEnum.toned)
            {
                tonalL = 0;
                LanguageStateL_info = "NAL-NL2";
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                var rr2 = App.Current.Resources.MergedDictionaries[2];
                LanguageStateL_info = rr2["NAL-NL2 Ton"].ToString();
                tonalL = 1;
            }
            if (TonalRE == LanguageEnum.toned)
            {
                LanguageStateR_info = "NAL-NL2";
                tonalR = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                var rr2 = App.Current.Resources.MergedDictionaries[2];
                LanguageStateR_info = rr2["NAL-NL2 Ton"].ToString();
                tonalR = 1;
            }

            // The collections must be recreated first: GetTargetCruveParameter and GetCurveData
            // only clear and fill them, and the series built below must point to these new
            // instances. The old series keep showing the old collections until SeriesLeft and
            // SeriesRight are replaced.
            observableValuesleft50 = new ObservableCollection<ObservablePoint>();
            observableValueseft65 = new ObservableCollection<ObservablePoint>();
            observableValuesleft80 = new ObservableCollection<ObservablePoint>();
            observableValuesright50 = new ObservableCollection<ObservablePoint>();
            observableValuesright65 = new ObservableCollection<ObservablePoint>();
            observableValuesright80 = new ObservableCollection<ObservablePoint>();
            observableValuesbigleft = new ObservableCollection<ObservablePoint>();
            observableValuescenterleft = new ObservableCollection<ObservablePoint>();
            observableValuessmallleft = new ObservableCollection<ObservablePoint>();
            observableValuesbigright = new ObservableCollection<ObservablePoint>();
            observableValuescenterright = new ObservableCollection<ObservablePoint>();
            observableValuessmallright = new ObservableCollection<ObservablePoint>();
            // Each audiogram entry carries an ear number plus air- and bone-conduction values.
            var audios = MianViewModel.VM.Overall_Audiogram;
            // These four lists are declared outside the loop but recreated for each audiogram
            // entry, so one entry's values never mix with another's.
            List<int> observableValueseft = new List<int>();
            List<int> ObservableValuesright = new List<int>();
            List<int> ac_le = new List<int>();
            List<int> bc_le = new List<int>();
            foreach (var audio in audios)
            {
                observableValueseft = new List<int>();
                ObservableValuesright = new List<int>();
                ac_le = new List<int>();
                bc_le = new List<int>();
                // For ear 0, air conduction goes into observableValueseft and bone conduction into
                // bc_le.
                if (audio.ear == 0)
                {
                    foreach (var item in audio.ac)
                    {
                        // A null threshold becomes 0, so the list keeps one slot per audiogram
                        // point.
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            observableValueseft.Add(a);
                        }
                        else
                        {
                            observableValueseft.Add(0);
                        }
                    }
                    // Adds two zeros: [a0,a1,a2,a3] becomes [a0,0,a1,a2,a3] and then
                    // [a0,0,a1,0,a2,a3]. Insert at index 3 needs at least three items, so fewer
                    // than two values throws an argument-out-of-range exception.
                    observableValueseft.Insert(1, 0);
                    observableValueseft.Insert(3, 0);

                    foreach (var item in audio.bc)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            bc_le.Add(a);
                        }
                        else
                        {
                            bc_le.Add(0);
                        }
                    }
                    bc_le.Insert(1, 0);
                    bc_le.Insert(3, 0);
                }
                else if (audio.ear == 1)
                {
                    foreach (var item in audio.ac)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            ObservableValuesright.Add(a);
                        }
                        else
                        {
                            ObservableValuesright.Add(0);
                        }
                    }
                    ObservableValuesright.Insert(1, 0);
                    ObservableValuesright.Insert(3, 0);
                    foreach (var item in audio.bc)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            ac_le.Add(a);
                        }
                        else
                        {
                            ac_le.Add(0);
                        }
                    }
                    ac_le.Insert(1, 0);
                    ac_le.Insert(3, 0);
                }

                // Ear 0 is computed with the right device's sub-model, tonalR, and the right
                // target collections.
                if (audio.ear == 0)
                {
                    string moel = "";
                    // The model stays empty when no right device item is selected or its sub-model
                    // name is blank.
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                        {
                            moel = MianViewModel.VM.overall_selectItemright.subModelName;
                        }
                        else
                        {
                            moel = "";
                        }
                    }
                    else
                    {
                        moel = "";
                    }

                    // The three requests for this ear differ only in nLevel and requestId. Exp,
                    // gender and dateOfBirth are the same fixed values in every request, and all
                    // three share the same ac and bc list objects.
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "50";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    // Each result is written straight into its target collection, using the key
                    // string that GetTargetCruveParameter matches.
                    var inputView50 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView50, "observableValuesright50");
                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "65";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString(); ;
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView64 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView64, "observableValuesright65");
                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "80";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString(); ;
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView80 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView80, "observableValuesright80");
                }
                else
                {
                    // Every audiogram entry whose ear is not 0 takes this branch and is sent as
                    // ear 1, with the left device's sub-model and tonalL.
                    string moel = "";

                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                        {
                            moel = MianViewModel.VM.overall_selectItemleft.subModelName;
                        }
                        else
                        {
                            moel = "";
                        }
                    }
                    else
                    {
                        moel = "";
                    }
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "50";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView50 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView50, "observableValuesleft50");

                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "65";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView64 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView64, "observableValuesleft65");

                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "80";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView80 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView80, "observableValuesleft80");
                }
            }
            // With lineSmooth at 2, the dash pattern is 6 pixels drawn and 4 skipped, and the same
            // 2 is the stroke width of the dashed target lines.
            var lineSmooth = 2;
            var phase = 0f;
            var effect = new DashEffect(new float[] { 3 * lineSmooth, 2 * lineSmooth }, phase);
            // Output mode sets the Y range to 35 to 145, so the 20 separator lies outside the
            // shown range and 40 is the lowest grid line drawn. The device output curves are then
            // fetched.
            if (IsGain == "0")
            {
                YAxes = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                        CustomSeparators = new double[] { 20, 40, 60, 80, 100, 120, 140 },
                        MinLimit = 35,
                        MaxLimit = 145,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)) // set the stroke
                    }
                };

                YAxesR = new ObservableCollection<Axis>{
                    new Axis
                    {
                        CustomSeparators = new double[] { 20, 40, 60, 80, 100, 120, 140 },
                        MinLimit = 35,
                        MaxLimit = 145,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)) // set the stroke
                    }
                };

                // Runs after the collections were recreated, so it fills the new instances.
                GetCurveData(0);
            }
            else if (IsGain == "1")
            {
                // Gain mode uses -25 to 85 and the device's gain curves; an IsGain value other
                // than "0" or "1" leaves the axes and device curves untouched.
                YAxes = new ObservableCollection<Axis>
                {
                    new Axis
                    {
                        CustomSeparators = new double[] { -20, 0, 20, 40, 60, 80 },
                        MinLimit = -25,
                        MaxLimit = 85,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)) // set the stroke
                    }
                };
                YAxesR = new ObservableCollection<Axis>{
                    new Axis
                    {
                        CustomSeparators = new double[] { -20, 0, 20, 40, 60, 80 },
                        MinLimit = -25,
                        MaxLimit = 85,
                        SeparatorsPaint = new SolidColorPaint(SKColors.Black.WithAlpha(100)) // set the stroke
                    }
                };
                GetCurveData(1);
            }
            // Checked after the curves are fetched; a missing device leaves its device collections
            // empty on the chart.
            if (MianViewModel.VM.ASPinfoModel_left_A16 == null)
            {
                Visibliltty_left = Visibility.Visible;
            }

            if (MianViewModel.VM.ASPinfoModel_right_A16 == null)
            {
                Visibliltty_right = Visibility.Visible;
            }

            // Left chart order: the 50, 65 and 80 dB targets, then the device curves for 80, 65
            // and 50 dB.
            ObservableCollection<ISeries> strings = new ObservableCollection<ISeries>();
            // The 50 and 80 dB targets are thin dashed gray lines; LineSmoothness 1 is the chart's
            // most curved setting.
            strings.Add(
             new LineSeries<ObservablePoint, SVGPathGeometry>
             {
                 Fill = null,
                 Name = "50dB",
                 Values = observableValuesleft50,
                 Stroke = new SolidColorPaint(SKColors.DimGray)
                 {

                     StrokeCap = SKStrokeCap.Round,
                     StrokeThickness = lineSmooth,
                     PathEffect = effect
                 },
                 GeometrySvg = "",
                 GeometrySize = 11,
                 LineSmoothness = 1

             }

             );
            // The 65 dB target stands out as a solid 5-pixel line with larger markers.
            strings.Add(
           new LineSeries<ObservablePoint, SVGPathGeometry>
           {
               Fill = null,
               Name = "65dB",
               Values = observableValueseft65,
               Stroke = new SolidColorPaint(SKColors.DimGray, 5),

               GeometrySvg = "",
               GeometrySize = 22,

               LineSmoothness = 1

           }
           );
            strings.Add(
            new LineSeries<ObservablePoint, SVGPathGeometry>
            {
                Fill = null,
                Name = "80dB",
                Values = observableValuesleft80,
                Stroke = new SolidColorPaint(SKColors.DimGray)
                {

                    StrokeCap = SKStrokeCap.Round,
                    StrokeThickness = lineSmooth,
                    PathEffect = effect
                },
                GeometrySvg = "",
                GeometrySize = 11,
                LineSmoothness = 1

            });
            // Device curves are solid 1-pixel lines, blue on the left chart.
            strings.Add(
         new LineSeries<ObservablePoint, SVGPathGeometry>
         {
             Fill = null,
             Name = "OutPut(80dB)",
             Values = observableValuesbigleft,
             Stroke = new SolidColorPaint(SKColors.Blue, 1),

             GeometrySvg = "",
             GeometrySize = 10,
             LineSmoothness = 1

         }
         );

            strings.Add(
        new LineSeries<ObservablePoint, SVGPathGeometry>
        {
            Fill = null,
            Name = "OutPut(65dB)",
            Values = observableValuescenterleft,
            Stroke = new SolidColorPaint(SKColors.Blue, 1),

            GeometrySvg = "",
            GeometrySize = 10,
            LineSmoothness = 1

        }
        );
            strings.Add(
       new LineSeries<ObservablePoint, SVGPathGeometry>
       {
           Fill = null,
           Name = "OutPut(50dB)",
           Values = observableValuessmallleft,
           Stroke = new SolidColorPaint(SKColors.Blue, 1),

           GeometrySvg = "",
           GeometrySize = 10,
           LineSmoothness = 1

       }
       );

            // Right chart, same structure. The target names always read "NAL-NL2(...)", while the
            // variant in use is shown through LanguageStateR_info.
            var strings2 = new ObservableCollection<ISeries>();
            strings2.Add(
          new LineSeries<ObservablePoint, SVGPathGeometry>
          {
              Fill = null,
              Name = "NAL-NL2(50dB)",
              Values = observableValuesright50,
              Stroke = new SolidColorPaint(SKColors.DimGray)
              {

                  StrokeCap = SKStrokeCap.Round,
                  StrokeThickness = lineSmooth,
                  PathEffect = effect
              },
              GeometrySvg = "",
              GeometrySize = 10,
              LineSmoothness = 1

          }
          );

            strings2.Add(
          new LineSeries<ObservablePoint, SVGPathGeometry>
          {
              Fill = null,
              Name = "NAL-NL2(65dB)",
              Values = observableValuesright65,
              Stroke = new SolidColorPaint(SKColors.DimGray, 5),

              GeometrySvg = "",
              GeometrySize = 10,

              LineSmoothness = 1

          }
          );
            strings2.Add(
            new LineSeries<ObservablePoint, SVGPathGeometry>
            {
                Fill = null,
                Name = "NAL-NL2(80dB)",
                Values = observableValuesright80,
                Stroke = new SolidColorPaint(SKColors.DimGray)
                {

                    StrokeCap = SKStrokeCap.Round,
                    StrokeThickness = lineSmooth,
                    PathEffect = effect
                },
                GeometrySvg = "",
                GeometrySize = 10,
                LineSmoothness = 1

            });

            // Device curves are drawn in red on the right chart.
            strings2.Add(
           new LineSeries<ObservablePoint, SVGPathGeometry>
           {
               Fill = null,
               Name = "OutPut(80dB)",
               Values = observableValuesbigright,
               Stroke = new SolidColorPaint(SKColors.Red, 1),
               GeometrySvg = "",
               GeometrySize = 10,
               LineSmoothness = 1

           }
           );

            strings2.Add(
       new LineSeries<ObservablePoint, SVGPathGeometry>
       {
           Fill = null,
           Name = "OutPut(65dB)",
           Values = observableValuescenterright,
           Stroke = new SolidColorPaint(SKColors.Red, 1),

           GeometrySvg = "",
           GeometrySize = 10,
           LineSmoothness = 1

       }
       );
            strings2.Add(
      new LineSeries<ObservablePoint, SVGPathGeometry>
      {
          Fill = null,
          Name = "OutPut(50dB)",
          Values = observableValuessmallright,
          Stroke = new SolidColorPaint(SKColors.Red, 1),

          GeometrySvg = "",
          GeometrySize = 10,
          LineSmoothness = 1

      }
      );

            // The new series are assigned last, so each chart receives a complete set at once.
            SeriesLeft = strings;
            SeriesRight = strings2;
        }

        /// <summary>
        /// 模型测试显示
        /// </summary>
        /// <param name="dlist"></param>
        public void GetTargetCruveParameter(List<AlgorithmInfoModel> dlist, string type)
        {
            // Selects one of six target collections by key string, clears it and refills it from
            // dlist in order. Each y is rounded to two decimals by formatting and parsing, so
            // 23.456 becomes "23.46" and then 23.46; both steps use the current culture, so they
            // agree. An unknown key changes nothing.
            try
            {
                switch (type)
                {
                    case "observableValuesleft50":
                        {

                            observableValuesleft50.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValuesleft50.Add(obs);
                            }
                            break;
                        }
                    // The key says "left65", but the collection filled is observableValueseft65.
                    case "observableValuesleft65":
                        {
                            observableValueseft65.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValueseft65.Add(obs);
                            }
                            break;
                        }
                    case "observableValuesleft80":
                        {
                            observableValuesleft80.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValuesleft80.Add(obs);
                            }
                            break;
                        }
                    case "observableValuesright50":
                        {
                            observableValuesright50.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValuesright50.Add(obs);
                            }
                            break;
                        }
                    case "observableValuesright65":
                        {
                            observableValuesright65.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValuesright65.Add(obs);
                            }
                            break;
                        }
                    case "observableValuesright80":
                        {
                            observableValuesright80.Clear();
                            foreach (var item in dlist)
                            {
                                ObservablePoint obs = new ObservablePoint(item.x, double.Parse(item.y.ToString("0.00")));
                                observableValuesright80.Add(obs);
                            }
                            
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 增益曲线
        /// </summary>
        /// <param name="IsGain">0:输出   1:增益</param>
        public void getTonal(string IsGain, LanguageEnum TonalLE, LanguageEnum TonalRE)
        {
             
            // Refreshes only the six target collections, in place, for the given mode and tonal
            // states. It relies on GetTargetCurve having created those collections and bound them
            // to series, because clearing a null collection throws. The device curves, axes and
            // series are left as they are.
            int tonalR = 0;//调变
            int tonalL = 0;//调变
            if (TonalLE == LanguageEnum.toned)
            {
                tonalL = 0;
                LanguageStateL_info = "NAL-NL2";
            }
            else if (TonalLE == LanguageEnum.Voicelesstone)
            {
                var rr2 = App.Current.Resources.MergedDictionaries[2];
                LanguageStateL_info = rr2["NAL-NL2 Ton"].ToString();

                tonalL = 1;
            }
            if (TonalRE == LanguageEnum.toned)
            {
                LanguageStateR_info = "NAL-NL2";
                tonalR = 0;
            }
            else if (TonalRE == LanguageEnum.Voicelesstone)
            {
                var rr2 = App.Current.Resources.MergedDictionaries[2];
                LanguageStateR_info = rr2["NAL-NL2 Ton"].ToString();
                tonalR = 1;
            }
            // Unlike GetTargetCurve, these lists are created fresh for each audiogram entry, so
            // one entry's values never mix with another's.
            var audios = MianViewModel.VM.Overall_Audiogram;
            foreach (var audio in audios)
            {
                List<int> observableValueseft = new List<int>();
                List<int> ObservableValuesright = new List<int>();
                List<int> ac_le = new List<int>();
                List<int> bc_le = new List<int>();

                if (audio.ear == 0)
                {
                    foreach (var item in audio.ac)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            observableValueseft.Add(a);
                        }
                        else
                        {
                            observableValueseft.Add(0);
                        }

                    }
                    // Same zero padding at positions 1 and 3, needing at least two air-conduction
                    // values.
                    observableValueseft.Insert(1, 0);
                    observableValueseft.Insert(3, 0);
                    foreach (var item in audio.bc)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            bc_le.Add(a);
                        }
                        else
                        {
                            bc_le.Add(0);
                        }
                    }
                    // Bone conduction is padded the same way and needs at least two values as
                    // well.
                    bc_le.Insert(1, 0);
                    bc_le.Insert(3, 0);
                }
                else if (audio.ear == 1)
                {
                    foreach (var item in audio.ac)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            ObservableValuesright.Add(a);
                        }
                        else
                        {
                            ObservableValuesright.Add(0);
                        }
                    }
                    ObservableValuesright.Insert(1, 0);
                    ObservableValuesright.Insert(3, 0);

                    foreach (var item in audio.bc)
                    {
                        if (item != null)
                        {
                            int a = Convert.ToInt32(item.Value);
                            ac_le.Add(a);
                        }
                        else
                        {
                            ac_le.Add(0);
                        }
                    }
                    ac_le.Insert(1, 0);
                    ac_le.Insert(3, 0);

                }

                // Ear 0 again drives the right targets, with tonalR and the right device's
                // sub-model.
                if (audio.ear == 0)
                {
                    string moel = "";
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                        {
                            moel = MianViewModel.VM.overall_selectItemright.subModelName;
                        }
                        else
                        {
                            moel = "";
                        }
                    }
                    else
                    {
                        moel = "";
                    }
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "50";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    // Each result replaces the contents of the bound collection, so the right
                    // chart updates through its change events.
                    var inputView50 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView50, "observableValuesright50");
                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "65";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString(); ;
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView64 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView64, "observableValuesright65");
                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "80";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalR.ToString(); ;
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = observableValueseft;
                    algorithmInfoDto.bc = bc_le;
                    algorithmInfoDto.ear = 0;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView80 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView80, "observableValuesright80");

                }
                else
                {
                    // Every entry with an ear other than 0 is sent as ear 1 and refills the left
                    // targets.
                    string moel = "";
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                        {
                            moel = MianViewModel.VM.overall_selectItemleft.subModelName;
                        }
                        else
                        {
                            moel = "";
                        }
                    }
                    else
                    {
                        moel = "";
                    }
                    AlgorithmInfoDto algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "50";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    // The left target collections are cleared and refilled from each result in
                    // turn.
                    var inputView50 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView50, "observableValuesleft50");

                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "65";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView64 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView64, "observableValuesleft65");

                    algorithmInfoDto = new AlgorithmInfoDto();
                    algorithmInfoDto.nLevel = "80";
                    algorithmInfoDto.exp = 0;
                    algorithmInfoDto.tonal = tonalL.ToString();
                    algorithmInfoDto.isGain = IsGain;
                    algorithmInfoDto.gender = 0;
                    algorithmInfoDto.dateOfBirth = "20130814";
                    algorithmInfoDto.ac = ObservableValuesright;
                    algorithmInfoDto.bc = ac_le;
                    algorithmInfoDto.ear = 1;
                    algorithmInfoDto.model = moel;
                    algorithmInfoDto.requestId = Guid.NewGuid();
                    var inputView80 = IAlgorithmServices.targetCurveData(algorithmInfoDto);
                    GetTargetCruveParameter(inputView80, "observableValuesleft80");
                }
            }

        }

        /// <summary>
        /// Builds a fixed two-entry list of literal labels in the order shown.
        /// </summary>
        private List<string> GetComboBoxDemoDataList()
        {
            List<string> dataList = new List<string>();

            dataList.Add("增益丨2cc");
            dataList.Add("输出丨2cc");
            return dataList;
        }

        /// <summary>
        /// Fetches the device's curves for each ear, right first and then left, and writes them
        /// into the device point collections. A tpye of 0 reads curve, and any other value reads
        /// curveGain.
        /// </summary>
        public void GetCurveData(int tpye)
        {
            // A single request object serves both ears; model and cfg are overwritten before each
            // call, so the right ear's values never reach the left request.
            curveDataInfoDTOA16 info = new curveDataInfoDTOA16();
            info.requestId = Guid.NewGuid();
            info.xx = 0;
            info.po = 0;
            info.data = new List<int[]>();
            info.chipType = 2;
            info.mode = 0;
            // An ear is skipped when its device data or its cfg is null, leaving that ear's device
            // collections as they were; after GetTargetCurve that means empty.
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                {
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                        {
                            info.model = MianViewModel.VM.overall_selectItemright.subModelName;
                        }
                        else
                        {
                            info.model = "";
                        }
                    }
                    else
                    {
                        info.model = "";
                    }
                    info.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                    // One call per ear returns both the output curves and the gain curves; tpye
                    // only picks which set is shown.
                    var cueveSource = IAlgorithmServices.curveDataA16(info);
                    if (tpye == 0)
                    {
                        // Points are placed at x = 0, 500, 1000 and so on, one per returned value;
                        // for example, 17 values end at x = 8000.
                        int showIndexBase = 0;
                        observableValuesbigright.Clear();
                        // Index 2 feeds the 80 dB collection, index 1 the 65 dB one and index 0
                        // the 50 dB one, matching the series names.
                        foreach (var item in cueveSource.curve[2])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuesbigright.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuescenterright.Clear();
                        foreach (var item in cueveSource.curve[1])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuescenterright.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuessmallright.Clear();
                        foreach (var item in cueveSource.curve[0])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuessmallright.Add(obs);
                            showIndexBase += 500;
                        }
                    }
                    else
                    {
                        info.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                        int showIndexBase = 0;
                        observableValuesbigright.Clear();
                        foreach (var item in cueveSource.curveGain[2])
                        {

                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuesbigright.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuescenterright.Clear();
                        foreach (var item in cueveSource.curveGain[1])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuescenterright.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuessmallright.Clear();
                        foreach (var item in cueveSource.curveGain[0])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuessmallright.Add(obs);
                            showIndexBase += 500;
                        }
                    }
                }
            }
            // The left device goes through the same steps, filling the left chart's device
            // collections.
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                {
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                        {
                            info.model = MianViewModel.VM.overall_selectItemleft.subModelName;
                        }
                        else
                        {
                            info.model = "";
                        }
                    }
                    else
                    {
                        info.model = "";
                    }
                    // Replaces the right device's cfg in the shared request before the left call.
                    info.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                    var cueveSource = IAlgorithmServices.curveDataA16(info);
                    if (tpye == 0)
                    {
                        int showIndexBase = 0;
                        observableValuesbigleft.Clear();
                        foreach (var item in cueveSource.curve[2])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuesbigleft.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuescenterleft.Clear();
                        foreach (var item in cueveSource.curve[1])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuescenterleft.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuessmallleft.Clear();
                        foreach (var item in cueveSource.curve[0])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuessmallleft.Add(obs);
                            showIndexBase += 500;
                        }
                    }
                    else
                    {
                        info.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                        int showIndexBase = 0;
                        observableValuesbigleft.Clear();
                        foreach (var item in cueveSource.curveGain[2])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuesbigleft.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuescenterleft.Clear();
                        foreach (var item in cueveSource.curveGain[1])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuescenterleft.Add(obs);
                            showIndexBase += 500;
                        }
                        showIndexBase = 0;
                        observableValuessmallleft.Clear();
                        foreach (var item in cueveSource.curveGain[0])
                        {
                            ObservablePoint obs = new ObservablePoint(showIndexBase, item);
                            observableValuessmallleft.Add(obs);
                            showIndexBase += 500;
                        }
                    }
                }
            }
        }
    }
}
