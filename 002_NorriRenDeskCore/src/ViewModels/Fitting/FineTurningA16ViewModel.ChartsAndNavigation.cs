/*
 * Holds the state behind a two-ear equaliser and output-limit screen: an integer value for each
 * band of each ear, point collections and axes for the left and right response charts, and six
 * Visibility flags that decide which panel is showing. The panel commands set all six flags on
 * every click, so exactly one panel is visible, and the close commands return to the home panel.
 * The three save commands share one sequence. Each first records a session state through
 * IPatientInfoServices, then writes fitting data for each ear whose model on MianViewModel.VM is
 * present, and only then moves NavigationBarViewModel.VM to another step. The border click
 * commands make one left-ear button the only red one among all the left-ear buttons, or turn it
 * grey again if it is already red. Apart from its own fields, this class only reads and writes the
 * two static VM instances and the session service.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using GalaSoft.MvvmLight.Messaging;
using HandyControl.Controls;
using NorriRen.Desk.Core.Views.Program;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region 均衡器256

        /// <summary>
        /// Left-ear band values in this block run from eql_13 to eql_17. They are plain ints with
        /// no range check, so any value a binding or code writes, including a negative one, is
        /// stored exactly as given.
        /// </summary>
        private int _eql_13;
        public int eql_13
        {
            get
            {
                return _eql_13;
            }
            set
            {
                // For int, Equals and the != used by some other bands give the same result. Either
                // way PropertyChanged fires only on a real change, so writing 5 twice in a row
                // raises one notification, not two.
                if (!_eql_13.Equals(value))
                {
                    _eql_13 = value;
                    // Raised after the field is updated, so a handler that reads eql_13 during the
                    // event already sees the new value. nameof keeps the event name in step with
                    // the property if it is renamed.
                    base.OnPropertyChanged(nameof(eql_13));
                }

            }
        }
        /// <summary>
        /// Same change-only setter as eql_13. A two-way binding that writes back the value it just
        /// read raises no event, so no update loop can form through this property.
        /// </summary>
        private int _eql_14;
        public int eql_14
        {
            get
            {
                return _eql_14;
            }
            set
            {
                if (!_eql_14.Equals(value))
                {
                    _eql_14 = value;
                    base.OnPropertyChanged(nameof(eql_14));
                }

            }
        }
        /// <summary>
        /// Uses != rather than Equals. For int the two behave the same, so this band notifies under
        /// exactly the same rule as its neighbours.
        /// </summary>
        private int _eql_15;
        public int eql_15
        {
            get
            {
                return _eql_15;
            }
            set
            {
                if (_eql_15 != value)
                {
                    _eql_15 = value;
                    base.OnPropertyChanged(nameof(eql_15));
                }

            }
        }
        /// <summary>
        /// Same store-then-notify pattern. The field starts at 0 until the first assignment,
        /// because int fields default to zero.
        /// </summary>
        private int _eql_16;
        public int eql_16
        {
            get
            {
                return _eql_16;
            }
            set
            {
                if (!_eql_16.Equals(value))
                {
                    _eql_16 = value;
                    base.OnPropertyChanged(nameof(eql_16));
                }

            }
        }
        /// <summary>
        /// Last left-ear band in this block. It follows the same rule: notify only when the stored
        /// number actually changes.
        /// </summary>
        private int _eql_17;
        public int eql_17
        {
            get
            {
                return _eql_17;
            }
            set
            {
                if (!_eql_17.Equals(value))
                {
                    _eql_17 = value;
                    base.OnPropertyChanged(nameof(eql_17));
                }

            }
        }
        /// <summary>
        /// Right-ear bands eqr_1 to eqr_17 all use != and the same store-then-notify order. Each
        /// starts at 0, and each raises PropertyChanged only when a different number arrives.
        /// </summary>
        private int _eqr_1;
        public int eqr_1
        {
            get
            {
                return _eqr_1;
            }
            set
            {
                // Comparing before storing means that setting eqr_1 from 0 to 0 raises nothing,
                // while setting it from 0 to 3 raises one event after the field already holds 3.
                if (_eqr_1 != value)
                {
                    _eqr_1 = value;
                    base.OnPropertyChanged(nameof(eqr_1));
                }

            }
        }
        /// <summary>
        /// Same rule as eqr_1. Every right-ear band setter is independent, so changing one band
        /// never notifies for another.
        /// </summary>
        private int _eqr_2;
        public int eqr_2
        {
            get
            {
                return _eqr_2;
            }
            set
            {
                if (_eqr_2 != value)
                {
                    _eqr_2 = value;
                    base.OnPropertyChanged(nameof(eqr_2));
                }

            }
        }
        private int _eqr_3;
        public int eqr_3
        {
            get
            {
                return _eqr_3;
            }
            set
            {
                if (_eqr_3 != value)
                {
                    _eqr_3 = value;
                    base.OnPropertyChanged(nameof(eqr_3));
                }

            }
        }
        private int _eqr_4;
        public int eqr_4
        {
            get
            {
                return _eqr_4;
            }
            set
            {
                if (_eqr_4 != value)
                {
                    _eqr_4 = value;
                    base.OnPropertyChanged(nameof(eqr_4));
                }

            }
        }
        private int _eqr_5;
        public int eqr_5
        {
            get
            {
                return _eqr_5;
            }
            set
            {
                if (_eqr_5 != value)
                {
                    _eqr_5 = value;
                    base.OnPropertyChanged(nameof(eqr_5));
                }

            }
        }
        /// <summary>
        /// Same pattern as the earlier right-ear bands. Nothing here links a band to the charts, so
        /// the chart collections change only when code writes to them directly.
        /// </summary>
        private int _eqr_6;
        public int eqr_6
        {
            get
            {
                return _eqr_6;
            }
            set
            {
                if (_eqr_6 != value)
                {
                    _eqr_6 = value;
                    base.OnPropertyChanged(nameof(eqr_6));
                }

            }
        }
        private int _eqr_7;
        public int eqr_7
        {
            get
            {
                return _eqr_7;
            }
            set
            {
                if (_eqr_7 != value)
                {
                    _eqr_7 = value;
                    base.OnPropertyChanged(nameof(eqr_7));
                }

            }
        }
        private int _eqr_8;
        public int eqr_8
        {
            get
            {
                return _eqr_8;
            }
            set
            {
                if (_eqr_8 != value)
                {
                    _eqr_8 = value;
                    base.OnPropertyChanged(nameof(eqr_8));
                }

            }
        }
        private int _eqr_9;
        public int eqr_9
        {
            get
            {
                return _eqr_9;
            }
            set
            {
                if (_eqr_9 != value)
                {
                    _eqr_9 = value;
                    base.OnPropertyChanged(nameof(eqr_9));
                }

            }
        }
        /// <summary>
        /// Band 10 of the right ear. Its setter behaves like the other bands, so changing its value
        /// notifies once and leaves the remaining bands untouched.
        /// </summary>
        private int _eqr_10;
        public int eqr_10
        {
            get
            {
                return _eqr_10;
            }
            set
            {
                if (_eqr_10 != value)
                {
                    _eqr_10 = value;
                    base.OnPropertyChanged(nameof(eqr_10));
                }

            }
        }
        private int _eqr_11;
        public int eqr_11
        {
            get
            {
                return _eqr_11;
            }
            set
            {
                if (_eqr_11 != value)
                {
                    _eqr_11 = value;
                    base.OnPropertyChanged(nameof(eqr_11));
                }

            }
        }
        private int _eqr_12;
        public int eqr_12
        {
            get
            {
                return _eqr_12;
            }
            set
            {
                if (_eqr_12 != value)
                {
                    _eqr_12 = value;
                    base.OnPropertyChanged(nameof(eqr_12));
                }

            }
        }
        private int _eqr_13;
        public int eqr_13
        {
            get
            {
                return _eqr_13;
            }
            set
            {
                if (_eqr_13 != value)
                {
                    _eqr_13 = value;
                    base.OnPropertyChanged(nameof(eqr_13));
                }

            }
        }
        /// <summary>
        /// Band 14 of the right ear, again with a change-only notification.
        /// </summary>
        private int _eqr_14;
        public int eqr_14
        {
            get
            {
                return _eqr_14;
            }
            set
            {
                if (_eqr_14 != value)
                {
                    _eqr_14 = value;
                    base.OnPropertyChanged(nameof(eqr_14));
                }

            }
        }
        private int _eqr_15;
        public int eqr_15
        {
            get
            {
                return _eqr_15;
            }
            set
            {
                if (_eqr_15 != value)
                {
                    _eqr_15 = value;
                    base.OnPropertyChanged(nameof(eqr_15));
                }

            }
        }
        private int _eqr_16;
        public int eqr_16
        {
            get
            {
                return _eqr_16;
            }
            set
            {
                if (_eqr_16 != value)
                {
                    _eqr_16 = value;
                    base.OnPropertyChanged(nameof(eqr_16));
                }

            }
        }
        /// <summary>
        /// Last right-ear band, eqr_17. Like the rest it accepts any int without clamping.
        /// </summary>
        private int _eqr_17;
        public int eqr_17
        {
            get
            {
                return _eqr_17;
            }
            set
            {
                if (_eqr_17 != value)
                {
                    _eqr_17 = value;
                    base.OnPropertyChanged(nameof(eqr_17));
                }

            }
        }
        #endregion 均衡器256

        #region 左右耳两条折线
        /// <summary>
        /// Series list for the left chart. It starts as an empty collection rather than null, so a
        /// binding evaluated before any series exist sees an empty list. Adding or removing series
        /// raises CollectionChanged on this same instance, so the setter is only needed to swap in
        /// a whole new list.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesLeft = new ObservableCollection<ISeries>();
        public ObservableCollection<ISeries> SeriesLeft
        {
            get
            {
                return _SeriesLeft;
            }
            set
            {
                // There is no equality check here, so assigning the same collection again still
                // raises PropertyChanged, and bound targets re-read it.
                _SeriesLeft = value;
                base.OnPropertyChanged(nameof(SeriesLeft));
            }

        }
        /// <summary>
        /// Right-chart counterpart of SeriesLeft. It also starts empty and notifies on every
        /// assignment.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesRight = new ObservableCollection<ISeries>();

        public ObservableCollection<ISeries> SeriesRight
        {
            get
            {
                return _SeriesRight;
            }
            set
            {
                _SeriesRight = value;
                base.OnPropertyChanged(nameof(SeriesRight));
            }

        }

        /// <summary>
        /// Each point collection starts empty and lives in a field, so a series can be built over
        /// it once. Adding or removing points, or changing an ObservablePoint's X or Y in place,
        /// then reaches any chart that holds the collection without calling this setter.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesbigleft = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesbigleft
        {
            get
            {
                return _observableValuesbigleft;
            }
            set
            {
                // Replacing the collection notifies listeners of this property. A series that was
                // built over the old instance keeps pointing at the old one unless it is rebuilt.
                _observableValuesbigleft = value;
                base.OnPropertyChanged(nameof(observableValuesbigleft));
            }

        }
        /// <summary>
        /// Left centre collection. It has the same empty start and unconditional notify as the big
        /// one.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuescenterleft = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuescenterleft
        {
            get
            {
                return _observableValuescenterleft;
            }
            set
            {
                _observableValuescenterleft = value;
                base.OnPropertyChanged(nameof(observableValuescenterleft));
            }

        }
        /// <summary>
        /// Left small collection. It is handled the same way, and it notifies even when the same
        /// instance is assigned again.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuessmallleft = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuessmallleft
        {
            get
            {
                return _observableValuessmallleft;
            }
            set
            {
                _observableValuessmallleft = value;
                base.OnPropertyChanged(nameof(observableValuessmallleft));
            }

        }
        /// <summary>
        /// Right-ear counterparts of the three left collections, with the same empty start and
        /// setters that always notify.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesbigright = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesbigright
        {
            get
            {
                return _observableValuesbigright;
            }
            set
            {
                _observableValuesbigright = value;
                base.OnPropertyChanged(nameof(observableValuesbigright));
            }

        }
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuescenterright = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuescenterright
        {
            get
            {
                return _observableValuescenterright;
            }
            set
            {
                _observableValuescenterright = value;
                base.OnPropertyChanged(nameof(observableValuescenterright));
            }

        }

        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuessmallright = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuessmallright
        {
            get
            {
                return _observableValuessmallright;
            }
            set
            {
                _observableValuessmallright = value;
                base.OnPropertyChanged(nameof(observableValuessmallright));
            }

        }

        /// <summary>
        /// Three left-ear collections with the suffixes 50, 65 and 80. The middle one is declared
        /// as observableValueseft65, so any binding or code must use that exact spelling to reach
        /// it.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesleft50 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesleft50
        {
            get
            {
                return _observableValuesleft50;
            }
            set
            {
                _observableValuesleft50 = value;
                base.OnPropertyChanged(nameof(observableValuesleft50));
            }
        }
        /// <summary>
        /// Backing field and property for observableValueseft65. Both keep that spelling, which is
        /// unlike its right-ear partner observableValuesright65.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValueseft65 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValueseft65
        {
            get
            {
                return _observableValueseft65;
            }
            set
            {
                _observableValueseft65 = value;
                base.OnPropertyChanged(nameof(observableValueseft65));
            }
        }
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesleft80 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesleft80
        {
            get
            {
                return _observableValuesleft80;
            }
            set
            {
                _observableValuesleft80 = value;
                base.OnPropertyChanged(nameof(observableValuesleft80));
            }
        }
        /// <summary>
        /// Right-ear collections with the same suffixes 50, 65 and 80. Each starts empty and
        /// notifies on every assignment.
        /// </summary>
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesright50 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesright50
        {
            get
            {
                return _observableValuesright50;
            }
            set
            {
                _observableValuesright50 = value;
                base.OnPropertyChanged(nameof(observableValuesright50));
            }
        }
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesright65 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesright65
        {
            get
            {
                return _observableValuesright65;
            }
            set
            {
                _observableValuesright65 = value;
                base.OnPropertyChanged(nameof(observableValuesright65));
            }
        }
        private ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> _observableValuesright80 = new ObservableCollection<LiveChartsCore.Defaults.ObservablePoint>();
        public ObservableCollection<LiveChartsCore.Defaults.ObservablePoint> observableValuesright80
        {
            get
            {
                return _observableValuesright80;
            }
            set
            {
                _observableValuesright80 = value;
                base.OnPropertyChanged(nameof(observableValuesright80));
            }
        }
        /// <summary>
        /// Y-axis collections for the left chart (YAxes) and the right chart (YAxesR). Both start
        /// empty, and replacing either one through its setter always notifies, even when the same
        /// instance is passed in.
        /// </summary>
        private ObservableCollection<Axis> _YAxes = new ObservableCollection<Axis>();

        public ObservableCollection<Axis> YAxes
        {
            get
            {
                return _YAxes;
            }
            set
            {
                _YAxes = value;
                base.OnPropertyChanged(nameof(YAxes));
            }
        }
        private ObservableCollection<Axis> _YAxesR = new ObservableCollection<Axis>();

        public ObservableCollection<Axis> YAxesR
        {
            get
            {
                return _YAxesR;
            }
            set
            {
                _YAxesR = value;
                base.OnPropertyChanged(nameof(YAxesR));
            }
        }
        #endregion 左右耳两条折线

        #region 模板选择
        /// <summary>
        /// _selectLocation is null until SelectLocation is assigned. The save commands read
        /// SelectLocation.ID whenever an ear model is present, so a location must be chosen before
        /// saving.
        /// </summary>
        private LocationRoad _selectLocation;

        public LocationRoad SelectLocation
        {
            get => _selectLocation;
            set
            {
                // The field is stored before SelectLocationPath runs, so that method sees the new
                // selection. PropertyChanged is raised only after the path work finishes. With no
                // equality check, selecting the same item again reruns SelectLocationPath.
                _selectLocation = value;
                SelectLocationPath();
                base.OnPropertyChanged(nameof(SelectLocation));
            }
        }

        /// <summary>
        /// Backing field for LocationSource, despite its different name. It starts null, so a list
        /// bound to LocationSource shows nothing until a collection is assigned.
        /// </summary>
        private ObservableCollection<LocationRoad> _locationRoad;

        public ObservableCollection<LocationRoad> LocationSource
        {
            get => _locationRoad;
            set
            {
                _locationRoad = value;
                base.OnPropertyChanged(nameof(LocationSource));
            }
        }
        #endregion 模板选择

        #region 左侧导航栏显示与否逻辑         
        /// <summary>
        /// Visibility's default value is Visible, so until one of the panel commands runs, all six
        /// panel flags read Visible at the same time.
        /// </summary>
        private Visibility _HomePageVisible;
        public Visibility HomePageVisible
        {
            get
            {
                return _HomePageVisible;
            }
            set
            {
                // No equality check: every assignment raises PropertyChanged, and each panel
                // command makes six such assignments per click.
                _HomePageVisible = value;
                base.OnPropertyChanged(nameof(HomePageVisible));
            }

        }
        /// <summary>
        /// Shown only by Equalizer and hidden by every other panel command and by every close
        /// command.
        /// </summary>
        private Visibility _EqualizerVisible;
        public Visibility EqualizerVisible
        {
            get
            {
                return _EqualizerVisible;
            }
            set
            {
                _EqualizerVisible = value;
                base.OnPropertyChanged(nameof(EqualizerVisible));
            }

        }
        /// <summary>
        /// Made Visible only by Overallgain. Note that no close command here is named after it; the
        /// close commands hide it along with the rest.
        /// </summary>
        private Visibility _GaincontrolVisible;
        public Visibility GaincontrolVisible
        {
            get
            {
                return _GaincontrolVisible;
            }
            set
            {
                _GaincontrolVisible = value;
                base.OnPropertyChanged(nameof(GaincontrolVisible));                
            }

        }
        /// <summary>
        /// Made Visible only by MpoWrdc. WrdcClose and the other close commands all hide it.
        /// </summary>
        private Visibility _WrdcVisible;
        public Visibility WrdcVisible
        {
            get
            {
                return _WrdcVisible;
            }
            set
            {
                _WrdcVisible = value;
                base.OnPropertyChanged(nameof(WrdcVisible));                
            }

        }
        /// <summary>
        /// Made Visible only by Others.
        /// </summary>
        private Visibility _OtherVisible;
        public Visibility OtherVisible
        {
            get
            {
                return _OtherVisible;
            }
            set
            {
                _OtherVisible = value;
                base.OnPropertyChanged(nameof(OtherVisible));                
            }

        }
        /// <summary>
        /// Made Visible only by FittingProposal, so its flag name does not match the name of the
        /// command that opens it.
        /// </summary>
        private Visibility _assistantVisible;
        public Visibility assistantVisible
        {
            get
            {
                return _assistantVisible;
            }
            set
            {
                _assistantVisible = value;
                base.OnPropertyChanged(nameof(assistantVisible));                
            }
        }
        /// <summary>
        /// Setter without an equality check, so every assignment notifies, even when the value is
        /// unchanged.
        /// </summary>
        private int _model;
        public int model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                base.OnPropertyChanged(nameof(model));
            }
        }
        /// <summary>
        /// String holder with the same always-notify setter. It starts null.
        /// </summary>
        private string _modelselect;
        public string Modelselect
        {
            get
            {
                return _modelselect;
            }
            set
            {
                _modelselect = value;
                base.OnPropertyChanged(nameof(Modelselect));
            }
        }
        /// <summary>
        /// Settable command slot typed for an object parameter. It has no initializer here, so it
        /// holds null until assigned.
        /// </summary>
        public RelayCommand<object> TreeNodeSelectedCommand { get; set; }
        /// <summary>
        /// [RelayCommand] makes the toolkit generate an EqualizerCommand property that wraps this
        /// method, which is why the class is partial. Every method marked the same way below gets
        /// its own generated command named after the method.
        /// </summary>
        [RelayCommand]
        public void Equalizer()
        {
            // Each panel command writes all six flags and hides the other five, so exactly one
            // panel is visible whatever was showing before. Hidden keeps a panel's layout space,
            // unlike Collapsed.
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Visible;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;            
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Generates OverallgainCommand. It shows the gain panel using the same one-of-six pattern.
        /// </summary>
        [RelayCommand]
        public void Overallgain()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Visible;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;            
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Generates MpoWrdcCommand. It makes WrdcVisible the only Visible flag.
        /// </summary>
        [RelayCommand]
        public void MpoWrdc()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Visible;
            OtherVisible = Visibility.Hidden;           
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Generates OthersCommand. It makes OtherVisible the only Visible flag.
        /// </summary>
        [RelayCommand]
        public void Others()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Visible;
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Generates FittingProposalCommand. It drives assistantVisible, so a binding for this
        /// panel must use this command name rather than one based on the flag's name.
        /// </summary>
        [RelayCommand]
        public void FittingProposal()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;          
            assistantVisible = Visibility.Visible;
        }
        /// <summary>
        /// The four close commands are identical. Each shows the home panel and hides all five
        /// others, so closing through any of them works even if a different panel was the one open.
        /// </summary>
        [RelayCommand]
        public void EqualizerClose()
        {
            HomePageVisible = Visibility.Visible;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Same effect as EqualizerClose, generated as OtherCloseCommand.
        /// </summary>
        [RelayCommand]
        public void OtherClose()
        {
            HomePageVisible = Visibility.Visible;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// The lower-case method name carries into the generated command, so bindings must use
        /// assistantCloseCommand.
        /// </summary>
        [RelayCommand]
        public void assistantClose()
        {
            HomePageVisible = Visibility.Visible;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// Same effect as the other close commands, generated as WrdcCloseCommand.
        /// </summary>
        [RelayCommand]
        public void WrdcClose()
        {
            HomePageVisible = Visibility.Visible;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        #endregion
        #region fort304页面底部按钮
        /// <summary>
        /// Order shared by all three bottom commands: session state first, then the right ear, then
        /// the left ear, then navigation. This command records state 5 and is the only one that
        /// also changes the main view model's Source.
        /// </summary>
        [RelayCommand]
        public void SaveAndNextSep()//保存并下一步
        {
            // Overall_Session must already be set on the main view model, because its sessionId is
            // read here before anything else runs.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 5);
            // Each ear is saved only if its model exists, so a one-ear fitting writes one record
            // and a two-ear fitting writes two. The third argument is 0 for the right-ear model
            // and 1 for the left, while the second is 0 in both calls.
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, 0, 0, SelectLocation.ID);
            }
            // The left ear is always written after the right one. If the right-ear insert throws,
            // the left-ear insert and the navigation below do not run.
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, 0, 1, SelectLocation.ID);
            }
            // Navigation comes only after both saves return, so an exception from InsertDspFitting
            // leaves Index and Source unchanged. Index 5 pairs with the session state 5 recorded
            // above.
            NavigationBarViewModel.VM.Index = 5;
            // Points MianViewModel.VM.Source at the program view's path, so the main view model
            // changes along with the navigation index.
            MianViewModel.VM.Source = NorriRen.Desk.Core.Views.Program.Program.ViewPath;

        }
        /// <summary>
        /// Same save sequence as SaveAndNextSep, but it records session state 4 and moves the
        /// navigation bar to index 3 without touching Source.
        /// </summary>
        [RelayCommand]
        public void SaveAndLastSep()//保存上一步
        {
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, 0, 0, SelectLocation.ID);
            }
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, 0, 1, SelectLocation.ID);
            }
            // Only the navigation index changes here. Source keeps whatever value it had before.
            NavigationBarViewModel.VM.Index = 3;
        }
        /// <summary>
        /// 保存并关闭窗口
        /// </summary>
        [RelayCommand]
        public void SaveAndClose()//退出
        {
            // Records state 4, the same as SaveAndLastSep, so the two commands differ only in the
            // target index, which is 0 here.
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right_A16, 0, 0, SelectLocation.ID);
            }
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left_A16, 0, 1, SelectLocation.ID);
            }
            // Index 0 is set last, after both ear inserts succeed.
            NavigationBarViewModel.VM.Index = 0;
        }
        #endregion

        #region mpo,wrdc按键
        /// <summary>
        /// Toggle for the first left-ear MPO button. Clicking it while it is red only greys that
        /// one button. Clicking it while it is grey makes it the single red button among all 68
        /// left-ear buttons in the mpo, big, center and small groups.
        /// </summary>
        [RelayCommand]
        public void border_leftClick1()
        {
            // Compares ToString text rather than references. For a SolidColorBrush this is its
            // colour as text (#FFFF0000 for Red), so any brush of that colour counts as selected,
            // not only the shared Brushes.Red instance.
            if (WrdcBclkColor_mpo_left1.ToString() == System.Windows.Media.Brushes.Red.ToString())
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.DarkGray;
            else
            {
                // Worked case: with mpo_left5 red and this button grey, this branch sets mpo_left1
                // red and the other 67 brushes dark grey, mpo_left5 included, so exactly one left
                // button is highlighted afterwards.
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = System.Windows.Media.Brushes.DarkGray;
                // The big, center and small left groups are cleared as well, so a selection is
                // exclusive across all four groups and not just within the mpo row.
                WrdcBclkColor_big_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left17 = System.Windows.Media.Brushes.DarkGray;
            }

        }
        /// <summary>
        /// Same toggle for the second left-ear MPO button. Only the red/grey test and the slot
        /// assigned Red differ from border_leftClick1.
        /// </summary>
        [RelayCommand]
        public void border_leftClick2()
        {
            // Only button 2's brush is tested. If another button is red, this click still takes
            // the else branch and moves the highlight here.
            if (WrdcBclkColor_mpo_left2.ToString() == System.Windows.Media.Brushes.Red.ToString())
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.DarkGray;
            else
            {
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.DarkGray;
                // Red goes into this button's own slot in the list, and each of the 68 properties
                // is written exactly once per click, so the order of these assignments does not
                // affect the result.
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = System.Windows.Media.Brushes.DarkGray;
                // Clears the big group exactly as border_leftClick1 does. Any highlight in that
                // group is dropped when an mpo button is selected.
                WrdcBclkColor_big_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left17 = System.Windows.Media.Brushes.DarkGray;
            }

        }
        /// <summary>
        /// Same toggle for the third left-ear MPO button, following the pattern of the first two.
        /// </summary>
        [RelayCommand]
        public void border_leftClick3()
        {
            // Deselecting greys only button 3 and leaves all other brushes untouched. After an
            // exclusive select those are already dark grey, so every left button ends up grey.
            if (WrdcBclkColor_mpo_left3.ToString() == System.Windows.Media.Brushes.Red.ToString())
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.DarkGray;
            else
            {
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.DarkGray;
                // Button 3 becomes the only red brush. The seventeen mpo, big, center and small
                // brushes per group are all set again even if they were already grey.
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_left17 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_left17 = System.Windows.Media.Brushes.DarkGray;
            }

        }


        #endregion
    }
}
