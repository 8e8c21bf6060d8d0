/*
 * Backs the fine-tuning screen of a fitting session as one view model: the view binds to its
 * properties and invokes its commands. Integer properties hold one equalizer level per band for
 * each ear, and point collections with their series and axes feed the gain charts. Panel commands
 * show one tuning panel at a time by setting six Visibility properties together, and the
 * band-click commands keep at most one left border highlighted. The footer commands write the
 * session state, save each ear's fitting when that ear has data on the shared main view model, and
 * then move the navigation bar to another step.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using System.Collections.ObjectModel;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        #region Basic Equqlizer
        /// <summary>
        /// Band 13 of the eql set. The setter stores the value and raises PropertyChanged only when
        /// it differs, so writing back the number already held causes no UI refresh. The literal
        /// name passed to OnPropertyChanged must match the property name exactly, or bound sliders
        /// never see the change.
        /// </summary>
        public int eql_13
        {
            get => _eql_13;
            set
            {
                // Equals on an int compares values, so this test behaves exactly like the != test
                // used by the eqr setters.
                if (!_eql_13.Equals(value))
                {
                    _eql_13 = value;
                    OnPropertyChanged("eql_13");
                }
            }
        }

        /// <summary>
        /// Same compare-then-notify pattern as eql_13. Setting 3 when the field holds 3 raises
        /// nothing, and setting 4 raises one PropertyChanged for eql_14.
        /// </summary>
        public int eql_14
        {
            get => _eql_14;
            set
            {
                if (!_eql_14.Equals(value))
                {
                    _eql_14 = value;
                    OnPropertyChanged("eql_14");
                }
            }
        }

        public int eql_15
        {
            get => _eql_15;
            set
            {
                // Uses != instead of Equals; for int the two tests give the same result, so mixing
                // styles here changes nothing.
                if (_eql_15 != value)
                {
                    _eql_15 = value;
                    OnPropertyChanged("eql_15");
                }
            }
        }

        public int eql_16
        {
            get => _eql_16;
            set
            {
                if (!_eql_16.Equals(value))
                {
                    _eql_16 = value;
                    OnPropertyChanged("eql_16");
                }
            }
        }
        /// <summary>
        /// Last band of the eql set. Both the eql and eqr sets stop at 17, the same count as the
        /// borders in each row cleared by the MPO handlers below.
        /// </summary>
        public int eql_17
        {
            get => _eql_17;
            set
            {
                if (!_eql_17.Equals(value))
                {
                    _eql_17 = value;
                    OnPropertyChanged("eql_17");
                }
            }
        }

        /// <summary>
        /// First band of the eqr set, which runs from eqr_1 to eqr_17 with one int per band. Every
        /// setter follows the same rule: store and notify only on a real change.
        /// </summary>
        public int eqr_1
        {
            get => _eqr_1;
            set
            {
                // Skipping the notification on equal values means a two-way binding that echoes
                // the same number back does not trigger a second refresh.
                if (_eqr_1 != value)
                {
                    _eqr_1 = value;
                    OnPropertyChanged("eqr_1");
                }
            }
        }
        public int eqr_2
        {
            get => _eqr_2;
            set
            {
                if (_eqr_2 != value)
                {
                    _eqr_2 = value;
                    OnPropertyChanged("eqr_2");
                }
            }
        }
        public int eqr_3
        {
            get => _eqr_3;
            set
            {
                if (_eqr_3 != value)
                {
                    _eqr_3 = value;
                    OnPropertyChanged("eqr_3");
                }
            }
        }
        public int eqr_4
        {
            get => _eqr_4;
            set
            {
                if (_eqr_4 != value)
                {
                    _eqr_4 = value;
                    OnPropertyChanged("eqr_4");
                }
            }
        }
        public int eqr_5
        {
            get => _eqr_5;
            set
            {
                if (_eqr_5 != value)
                {
                    _eqr_5 = value;
                    OnPropertyChanged("eqr_5");
                }
            }
        }
        /// <summary>
        /// Like every band property, the setter applies no range check, so whatever integer the
        /// view or a caller supplies is stored as is.
        /// </summary>
        public int eqr_6
        {
            get => _eqr_6;
            set
            {
                if (_eqr_6 != value)
                {
                    _eqr_6 = value;
                    OnPropertyChanged("eqr_6");
                }
            }
        }
        public int eqr_7
        {
            get => _eqr_7;
            set
            {
                if (_eqr_7 != value)
                {
                    _eqr_7 = value;
                    OnPropertyChanged("eqr_7");
                }
            }
        }
        public int eqr_8
        {
            get => _eqr_8;
            set
            {
                if (_eqr_8 != value)
                {
                    _eqr_8 = value;
                    OnPropertyChanged("eqr_8");
                }
            }
        }
        public int eqr_9
        {
            get => _eqr_9;
            set
            {
                if (_eqr_9 != value)
                {
                    _eqr_9 = value;
                    OnPropertyChanged("eqr_9");
                }
            }
        }
        public int eqr_10
        {
            get => _eqr_10;
            set
            {
                if (_eqr_10 != value)
                {
                    _eqr_10 = value;
                    OnPropertyChanged("eqr_10");
                }
            }
        }
        /// <summary>
        /// Each eqr setter raises its own name only. A change to eqr_11 never refreshes any other
        /// band's binding.
        /// </summary>
        public int eqr_11
        {
            get => _eqr_11;
            set
            {
                if (_eqr_11 != value)
                {
                    _eqr_11 = value;
                    OnPropertyChanged("eqr_11");
                }
            }
        }
        public int eqr_12
        {
            get => _eqr_12;
            set
            {
                if (_eqr_12 != value)
                {
                    _eqr_12 = value;
                    OnPropertyChanged("eqr_12");
                }
            }
        }
        public int eqr_13
        {
            get => _eqr_13;
            set
            {
                if (_eqr_13 != value)
                {
                    _eqr_13 = value;
                    OnPropertyChanged("eqr_13");
                }
            }
        }
        public int eqr_14
        {
            get => _eqr_14;
            set
            {
                if (_eqr_14 != value)
                {
                    _eqr_14 = value;
                    OnPropertyChanged("eqr_14");
                }
            }
        }
        public int eqr_15
        {
            get => _eqr_15;
            set
            {
                if (_eqr_15 != value)
                {
                    _eqr_15 = value;
                    OnPropertyChanged("eqr_15");
                }
            }
        }
        public int eqr_16
        {
            get => _eqr_16;
            set
            {
                if (_eqr_16 != value)
                {
                    _eqr_16 = value;
                    OnPropertyChanged("eqr_16");
                }
            }
        }
        /// <summary>
        /// Last band of the eqr set. A new band needs its own backing field and a matching name
        /// string, since nothing here loops over the bands.
        /// </summary>
        public int eqr_17
        {
            get => _eqr_17;
            set
            {
                if (_eqr_17 != value)
                {
                    _eqr_17 = value;
                    OnPropertyChanged("eqr_17");
                }
            }
        }
        #endregion

        #region Advanced Equqlizer
        /// <summary>
        /// The setter always replaces the collection and notifies, with no equality check, so
        /// assigning the same instance still makes the chart re-read it. Series added to or removed
        /// from the existing collection are reported by ObservableCollection itself without passing
        /// through this setter.
        /// </summary>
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
        /// Chart source for the right side, with the same replace-and-notify rule as SeriesLeft.
        /// The two collections are independent, so changing one never redraws the other chart.
        /// </summary>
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
        /// Point list for one curve on the left side. Edits to existing points or the list reach
        /// the chart through the collection's own change events. Swapping in a new collection needs
        /// this setter so that bindings follow the new reference.
        /// </summary>
        public ObservableCollection<ObservablePoint> observableValuesbigleft
        {
            get { return _observableValuesbigleft; }
            set
            {
                _observableValuesbigleft = value;
                OnPropertyChanged("observableValuesbigleft");
            }
        }

        /// <summary>
        /// Same rule as observableValuesbigleft: replacing the list notifies, and mutating it
        /// relies on the collection's events.
        /// </summary>
        public ObservableCollection<ObservablePoint> observableValuescenterleft
        {
            get { return _observableValuescenterleft; }
            set
            {
                _observableValuescenterleft = value;
                OnPropertyChanged("observableValuescenterleft");
            }
        }
        public ObservableCollection<ObservablePoint> observableValuessmallleft
        {
            get { return _observableValuessmallleft; }
            set
            {
                _observableValuessmallleft = value;
                OnPropertyChanged("observableValuessmallleft");
            }
        }

        /// <summary>
        /// Right-side counterpart of observableValuesbigleft. Each side owns separate point lists,
        /// so a point moved on one side is not mirrored on the other.
        /// </summary>
        public ObservableCollection<ObservablePoint> observableValuesbigright
        {
            get { return _observableValuesbigright; }
            set
            {
                _observableValuesbigright = value;
                OnPropertyChanged("observableValuesbigright");
            }
        }

        public ObservableCollection<ObservablePoint> observableValuescenterright
        {
            get { return _observableValuescenterright; }
            set
            {
                _observableValuescenterright = value;
                OnPropertyChanged("observableValuescenterright");
            }
        }
        public ObservableCollection<ObservablePoint> observableValuessmallright
        {
            get { return _observableValuessmallright; }
            set
            {
                _observableValuessmallright = value;
                OnPropertyChanged("observableValuessmallright");
            }
        }


        /// <summary>
        /// One of three point lists labelled 50, 65 and 80 for each side. The middle one on this
        /// side is spelled observableValueseft65, and any binding must use that exact spelling to
        /// receive notifications.
        /// </summary>
        public ObservableCollection<ObservablePoint> observableValuesleft50
        {
            get { return _observableValuesleft50; }
            set
            {
                _observableValuesleft50 = value;
                OnPropertyChanged("observableValuesleft50");
            }
        }
    
        /// <summary>
        /// The name raised here matches the property's own spelling, so bindings written as
        /// observableValuesleft65 would not resolve.
        /// </summary>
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

        /// <summary>
        /// Right-side list labelled 50. The right trio uses the regular spelling: right50, right65
        /// and right80.
        /// </summary>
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

        /// <summary>
        /// Axis settings for the left chart. YAxes and YAxesR are separate collections, so limits
        /// set on one leave the other chart's scale unchanged.
        /// </summary>
        public ObservableCollection<Axis> YAxes
        {
            get { return _YAxes; }
            set
            {
                _YAxes = value;
                OnPropertyChanged("YAxes");
            }
        }
        /// <summary>
        /// Replacing this collection notifies the view just as YAxes does. No code here keeps the
        /// two axis sets in step.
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
        #endregion

        #region Left & Right Device
        /// <summary>
        /// The left and right device
        /// </summary>
        public LocationRoad SelectLocation
        {
            get => _selectLocation;
            set
            {
                _selectLocation = value;
                // SelectLocationPath runs after the field is stored and before PropertyChanged is
                // raised. It therefore reads the new location, and anything it updates is already
                // set when bindings to SelectLocation react. With no equality check, reselecting
                // the same item still runs it.
                SelectLocationPath();
                OnPropertyChanged("SelectLocation");
            }
        }

        public ObservableCollection<LocationRoad> LocationSource
        {
            get => _locationRoad;
            set
            {
                // Replacing the list notifies the view, but SelectLocation is not touched. A
                // previously selected item stays selected even if it is absent from the new list.
                _locationRoad = value;
                OnPropertyChanged("LocationSource");
            }
        }
        #endregion

        #region Visibility
        /// <summary>
        /// The six Visibility properties in this region are driven together by the panel commands.
        /// Each setter notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public Visibility HomePageVisible
        {
            get => _HomePageVisible;
            set
            {
                _HomePageVisible = value;
                OnPropertyChanged("HomePageVisible");
            }
        }
        public Visibility EqualizerVisible
        {
            get => _EqualizerVisible;
            set
            {
                _EqualizerVisible = value;
                OnPropertyChanged("EqualizerVisible");
            }
        }
        public Visibility GaincontrolVisible
        {
            get => _GaincontrolVisible;
            set
            {
                _GaincontrolVisible = value;
                OnPropertyChanged("GaincontrolVisible");
            }
        }
        public Visibility WrdcVisible
        {
            get => _WrdcVisible;
            set
            {
                _WrdcVisible = value;
                OnPropertyChanged("WrdcVisible");
            }
        }
        public Visibility OtherVisible
        {
            get => _OtherVisible;
            set
            {
                _OtherVisible = value;
                OnPropertyChanged("OtherVisible");
            }
        }
        /// <summary>
        /// Shown only by FittingProposal and hidden by every other panel command. The lowercase
        /// name is what bindings must use.
        /// </summary>
        public Visibility assistantVisible
        {
            get { return _assistantVisible; }
            set
            {
                _assistantVisible = value;
                OnPropertyChanged("assistantVisible");
            }
        }
        #endregion Visibility

        public int model
        {
            get => _model;
            set
            {
                // Stores and notifies on every set, including an unchanged value, so bound
                // controls refresh each time it is assigned.
                _model = value;
                OnPropertyChanged("model");
            }
        }

        /// <summary>
        /// An auto-property with no change notification, so it must hold its final command before
        /// the view binds. A later assignment is not seen by bindings that already exist.
        /// </summary>
        public RelayCommand<object> TreeNodeSelectedCommand { get; set; }

        #region Basic and Advanced Switchover
        /// <summary>
        /// The Basic and Advanced Switchover
        /// </summary>
        [RelayCommand]
        public void Equalizer()
        {
            // Every panel command sets all six flags, not just the two that change, so the result
            // never depends on which panel was open before. Hidden keeps the panel's layout space
            // while not drawing it, unlike Collapsed.
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Visible;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        /// <summary>
        /// The [RelayCommand] attribute makes the toolkit generate a command property that calls
        /// this method, and that generation is why the class is declared partial.
        /// </summary>
        [RelayCommand]
        public void Overallgain()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            // Only GaincontrolVisible becomes Visible here. The home panel is hidden as well, so
            // exactly one of the six is shown.
            GaincontrolVisible = Visibility.Visible;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
        [RelayCommand]
        public void MpoWrdc()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            // Opens the panel that holds the MPO border grids handled by the border_leftClick
            // commands below.
            WrdcVisible = Visibility.Visible;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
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
        [RelayCommand]
        public void FittingProposal()
        {
            HomePageVisible = Visibility.Hidden;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            // FittingProposal differs from the other open commands only in which flag it sets to
            // Visible.
            assistantVisible = Visibility.Visible;
        }
        [RelayCommand]
        public void EqualizerClose()
        {
            // The four close commands are identical. Each returns to the home panel and hides the
            // rest, whichever panel was open, so any close command can serve any panel.
            HomePageVisible = Visibility.Visible;
            EqualizerVisible = Visibility.Hidden;
            GaincontrolVisible = Visibility.Hidden;
            WrdcVisible = Visibility.Hidden;
            OtherVisible = Visibility.Hidden;
            assistantVisible = Visibility.Hidden;
        }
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
        #region Footer Button
        [RelayCommand]
        public void SaveAndNextSep()
        {
            //更新Session状态

            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 5);
            //添加右耳拟合
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // The right ear is saved first with 0 as the third argument, and the left ear
                // second with 1; all three save commands keep this pairing. The modelId comes from
                // the selected device entry for the same side and is read only after that side's
                // data is found non-null. The session state is written before either insert, and
                // no try block surrounds them. An exception from an insert therefore leaves the
                // new state recorded and skips the navigation below.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right, MianViewModel.VM.overall_selectItemright.modelId, 0);

            }            

            //添加左耳拟合
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                // If both side models are null, nothing is inserted, but the session state is
                // still written and navigation still happens.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left, MianViewModel.VM.overall_selectItemleft.modelId, 1);
            }
            // Index 5 is set together with session state 5 written above. The back and close
            // commands write state 4 instead.
            NavigationBarViewModel.VM.Index = 5;

            // Only this command also replaces the main view model's Source, with the Program view
            // path. The other two save commands change the navigation index alone.
            MianViewModel.VM.Source = Views.Program.Program.ViewPath;
        }
        [RelayCommand]
        public void SaveAndLastSep()
        {
            //更新Session状态
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);

            //添加右耳拟合
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // Same save sequence as SaveAndNextSep: right ear with 0, then left ear with 1,
                // each skipped when its data is null.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right, MianViewModel.VM.overall_selectItemright.modelId, 0);
            }

            //添加左耳拟合
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left, MianViewModel.VM.overall_selectItemleft.modelId, 1);
            }

            // Moves the navigation bar to index 3 and leaves Source unchanged, unlike
            // SaveAndNextSep.
            NavigationBarViewModel.VM.Index = 3;
        }
        [RelayCommand]
        public void SaveAndClose()
        {
            //更新Session状态
            IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 4);

            //添加右耳拟合
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // Writes state 4 like SaveAndLastSep, then saves both ears in the same order and
                // with the same arguments.
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_right, MianViewModel.VM.overall_selectItemright.modelId, 0);
            }
            //添加左耳拟合
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                InsertDspFitting(MianViewModel.VM.ASPinfoModel_left, MianViewModel.VM.overall_selectItemleft.modelId, 1);
            }
            // Index 0 is the lowest of the three targets used by the save commands (5, 3 and 0).
            // As with the others, navigation happens only after both saves return.
            NavigationBarViewModel.VM.Index = 0;
        }
        #endregion
        #region MPO&WRDC
        /// <summary>
        /// Left
        /// MPO蓝黑色左边边框点击事件
        /// </summary>
        [RelayCommand]
        public void border_leftClick1()
        {
            // Selection is detected by comparing the brush's text form with a fixed ARGB string,
            // not by reference. The toggle only works while Red formats to exactly that text;
            // otherwise the else branch runs on every click.
            if (this.WrdcBclkColor_mpo_left1.ToString() == "#FFFF0000")
            {
                // Clicking a border that is already highlighted clears only that border. The other
                // 67 stay as they are, and none of them is highlighted, because the select branch
                // already grayed them.
                this.WrdcBclkColor_mpo_left1 = DarkGray;
            }
            else
            {
                // Selecting sets this border Red and resets all 68 left borders (the mpo, big,
                // center and small rows, 17 each) to DarkGray. Right-side borders are never
                // touched by these handlers.
                this.WrdcBclkColor_mpo_left1 = Red;
                this.WrdcBclkColor_mpo_left2 = DarkGray;
                this.WrdcBclkColor_mpo_left3 = DarkGray;
                this.WrdcBclkColor_mpo_left4 = DarkGray;
                this.WrdcBclkColor_mpo_left5 = DarkGray;
                this.WrdcBclkColor_mpo_left6 = DarkGray;
                this.WrdcBclkColor_mpo_left7 = DarkGray;
                this.WrdcBclkColor_mpo_left8 = DarkGray;
                this.WrdcBclkColor_mpo_left9 = DarkGray;
                this.WrdcBclkColor_mpo_left10 = DarkGray;
                this.WrdcBclkColor_mpo_left11 = DarkGray;
                this.WrdcBclkColor_mpo_left12 = DarkGray;
                this.WrdcBclkColor_mpo_left13 = DarkGray;
                this.WrdcBclkColor_mpo_left14 = DarkGray;
                this.WrdcBclkColor_mpo_left15 = DarkGray;
                this.WrdcBclkColor_mpo_left16 = DarkGray;
                this.WrdcBclkColor_mpo_left17 = DarkGray;
                // The big, center and small rows are cleared too, so selecting an mpo border also
                // cancels a highlight in any other left row.
                this.WrdcBclkColor_big_left1 = DarkGray;
                this.WrdcBclkColor_big_left2 = DarkGray;
                this.WrdcBclkColor_big_left3 = DarkGray;
                this.WrdcBclkColor_big_left4 = DarkGray;
                this.WrdcBclkColor_big_left5 = DarkGray;
                this.WrdcBclkColor_big_left6 = DarkGray;
                this.WrdcBclkColor_big_left7 = DarkGray;
                this.WrdcBclkColor_big_left8 = DarkGray;
                this.WrdcBclkColor_big_left9 = DarkGray;
                this.WrdcBclkColor_big_left10 = DarkGray;
                this.WrdcBclkColor_big_left11 = DarkGray;
                this.WrdcBclkColor_big_left12 = DarkGray;
                this.WrdcBclkColor_big_left13 = DarkGray;
                this.WrdcBclkColor_big_left14 = DarkGray;
                this.WrdcBclkColor_big_left15 = DarkGray;
                this.WrdcBclkColor_big_left16 = DarkGray;
                this.WrdcBclkColor_big_left17 = DarkGray;
                this.WrdcBclkColor_center_left1 = DarkGray;
                this.WrdcBclkColor_center_left2 = DarkGray;
                this.WrdcBclkColor_center_left3 = DarkGray;
                this.WrdcBclkColor_center_left4 = DarkGray;
                this.WrdcBclkColor_center_left5 = DarkGray;
                this.WrdcBclkColor_center_left6 = DarkGray;
                this.WrdcBclkColor_center_left7 = DarkGray;
                this.WrdcBclkColor_center_left8 = DarkGray;
                this.WrdcBclkColor_center_left9 = DarkGray;
                this.WrdcBclkColor_center_left10 = DarkGray;
                this.WrdcBclkColor_center_left11 = DarkGray;
                this.WrdcBclkColor_center_left12 = DarkGray;
                this.WrdcBclkColor_center_left13 = DarkGray;
                this.WrdcBclkColor_center_left14 = DarkGray;
                this.WrdcBclkColor_center_left15 = DarkGray;
                this.WrdcBclkColor_center_left16 = DarkGray;
                this.WrdcBclkColor_center_left17 = DarkGray;
                // Last group of the reset. Leaving out any assignment in this block would let two
                // left borders stay red at once.
                this.WrdcBclkColor_small_left1 = DarkGray;
                this.WrdcBclkColor_small_left2 = DarkGray;
                this.WrdcBclkColor_small_left3 = DarkGray;
                this.WrdcBclkColor_small_left4 = DarkGray;
                this.WrdcBclkColor_small_left5 = DarkGray;
                this.WrdcBclkColor_small_left6 = DarkGray;
                this.WrdcBclkColor_small_left7 = DarkGray;
                this.WrdcBclkColor_small_left8 = DarkGray;
                this.WrdcBclkColor_small_left9 = DarkGray;
                this.WrdcBclkColor_small_left10 = DarkGray;
                this.WrdcBclkColor_small_left11 = DarkGray;
                this.WrdcBclkColor_small_left12 = DarkGray;
                this.WrdcBclkColor_small_left13 = DarkGray;
                this.WrdcBclkColor_small_left14 = DarkGray;
                this.WrdcBclkColor_small_left15 = DarkGray;
                this.WrdcBclkColor_small_left16 = DarkGray;
                this.WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// MPO蓝红色左边边框点击事件
        /// </summary>
        [RelayCommand]
        public void border_leftClick2()
        {
            // Same toggle as border_leftClick1, tested on the second mpo border. If mpo_left2
            // already formats as the selected text, only it goes back to DarkGray.
            if (this.WrdcBclkColor_mpo_left2.ToString() == "#FFFF0000")
            {
                this.WrdcBclkColor_mpo_left2 = DarkGray;
            }
            else
            {
                this.WrdcBclkColor_mpo_left1 = DarkGray;
                // Example: with mpo_left1 red, clicking border 2 grays 1 and makes 2 red. Clicking
                // 2 again grays only 2, leaving no left border highlighted.
                this.WrdcBclkColor_mpo_left2 = Red;
                this.WrdcBclkColor_mpo_left3 = DarkGray;
                this.WrdcBclkColor_mpo_left4 = DarkGray;
                this.WrdcBclkColor_mpo_left5 = DarkGray;
                this.WrdcBclkColor_mpo_left6 = DarkGray;
                this.WrdcBclkColor_mpo_left7 = DarkGray;
                this.WrdcBclkColor_mpo_left8 = DarkGray;
                this.WrdcBclkColor_mpo_left9 = DarkGray;
                this.WrdcBclkColor_mpo_left10 = DarkGray;
                this.WrdcBclkColor_mpo_left11 = DarkGray;
                this.WrdcBclkColor_mpo_left12 = DarkGray;
                this.WrdcBclkColor_mpo_left13 = DarkGray;
                this.WrdcBclkColor_mpo_left14 = DarkGray;
                this.WrdcBclkColor_mpo_left15 = DarkGray;
                this.WrdcBclkColor_mpo_left16 = DarkGray;
                this.WrdcBclkColor_mpo_left17 = DarkGray;
                // The reset covers the same 68 properties in every handler. Only which mpo border
                // becomes Red changes from one handler to the next.
                this.WrdcBclkColor_big_left1 = DarkGray;
                this.WrdcBclkColor_big_left2 = DarkGray;
                this.WrdcBclkColor_big_left3 = DarkGray;
                this.WrdcBclkColor_big_left4 = DarkGray;
                this.WrdcBclkColor_big_left5 = DarkGray;
                this.WrdcBclkColor_big_left6 = DarkGray;
                this.WrdcBclkColor_big_left7 = DarkGray;
                this.WrdcBclkColor_big_left8 = DarkGray;
                this.WrdcBclkColor_big_left9 = DarkGray;
                this.WrdcBclkColor_big_left10 = DarkGray;
                this.WrdcBclkColor_big_left11 = DarkGray;
                this.WrdcBclkColor_big_left12 = DarkGray;
                this.WrdcBclkColor_big_left13 = DarkGray;
                this.WrdcBclkColor_big_left14 = DarkGray;
                this.WrdcBclkColor_big_left15 = DarkGray;
                this.WrdcBclkColor_big_left16 = DarkGray;
                this.WrdcBclkColor_big_left17 = DarkGray;
                this.WrdcBclkColor_center_left1 = DarkGray;
                this.WrdcBclkColor_center_left2 = DarkGray;
                this.WrdcBclkColor_center_left3 = DarkGray;
                this.WrdcBclkColor_center_left4 = DarkGray;
                this.WrdcBclkColor_center_left5 = DarkGray;
                this.WrdcBclkColor_center_left6 = DarkGray;
                this.WrdcBclkColor_center_left7 = DarkGray;
                this.WrdcBclkColor_center_left8 = DarkGray;
                this.WrdcBclkColor_center_left9 = DarkGray;
                this.WrdcBclkColor_center_left10 = DarkGray;
                this.WrdcBclkColor_center_left11 = DarkGray;
                this.WrdcBclkColor_center_left12 = DarkGray;
                this.WrdcBclkColor_center_left13 = DarkGray;
                this.WrdcBclkColor_center_left14 = DarkGray;
                this.WrdcBclkColor_center_left15 = DarkGray;
                this.WrdcBclkColor_center_left16 = DarkGray;
                this.WrdcBclkColor_center_left17 = DarkGray;
                this.WrdcBclkColor_small_left1 = DarkGray;
                this.WrdcBclkColor_small_left2 = DarkGray;
                this.WrdcBclkColor_small_left3 = DarkGray;
                this.WrdcBclkColor_small_left4 = DarkGray;
                this.WrdcBclkColor_small_left5 = DarkGray;
                this.WrdcBclkColor_small_left6 = DarkGray;
                this.WrdcBclkColor_small_left7 = DarkGray;
                this.WrdcBclkColor_small_left8 = DarkGray;
                this.WrdcBclkColor_small_left9 = DarkGray;
                this.WrdcBclkColor_small_left10 = DarkGray;
                this.WrdcBclkColor_small_left11 = DarkGray;
                this.WrdcBclkColor_small_left12 = DarkGray;
                this.WrdcBclkColor_small_left13 = DarkGray;
                this.WrdcBclkColor_small_left14 = DarkGray;
                this.WrdcBclkColor_small_left15 = DarkGray;
                this.WrdcBclkColor_small_left16 = DarkGray;
                this.WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// MPO蓝绿色左边边框点击事件
        /// </summary>
        [RelayCommand]
        public void border_leftClick3()
        {
            // Third handler of the set, with the same string test applied to mpo_left3.
            if (this.WrdcBclkColor_mpo_left3.ToString() == "#FFFF0000")
            {
                this.WrdcBclkColor_mpo_left3 = DarkGray;
            }
            else
            {
                this.WrdcBclkColor_mpo_left1 = DarkGray;
                this.WrdcBclkColor_mpo_left2 = DarkGray;
                // Here mpo_left3 becomes Red while mpo_left1 and mpo_left2 are grayed above, so a
                // highlight previously on border 1 or 2 moves to border 3.
                this.WrdcBclkColor_mpo_left3 = Red;
                this.WrdcBclkColor_mpo_left4 = DarkGray;
                this.WrdcBclkColor_mpo_left5 = DarkGray;
                this.WrdcBclkColor_mpo_left6 = DarkGray;
                this.WrdcBclkColor_mpo_left7 = DarkGray;
                this.WrdcBclkColor_mpo_left8 = DarkGray;
                this.WrdcBclkColor_mpo_left9 = DarkGray;
                this.WrdcBclkColor_mpo_left10 = DarkGray;
                this.WrdcBclkColor_mpo_left11 = DarkGray;
                this.WrdcBclkColor_mpo_left12 = DarkGray;
                this.WrdcBclkColor_mpo_left13 = DarkGray;
                this.WrdcBclkColor_mpo_left14 = DarkGray;
                this.WrdcBclkColor_mpo_left15 = DarkGray;
                this.WrdcBclkColor_mpo_left16 = DarkGray;
                this.WrdcBclkColor_mpo_left17 = DarkGray;
                this.WrdcBclkColor_big_left1 = DarkGray;
                this.WrdcBclkColor_big_left2 = DarkGray;
                this.WrdcBclkColor_big_left3 = DarkGray;
                this.WrdcBclkColor_big_left4 = DarkGray;
                this.WrdcBclkColor_big_left5 = DarkGray;
                this.WrdcBclkColor_big_left6 = DarkGray;
                this.WrdcBclkColor_big_left7 = DarkGray;
                this.WrdcBclkColor_big_left8 = DarkGray;
                this.WrdcBclkColor_big_left9 = DarkGray;
                this.WrdcBclkColor_big_left10 = DarkGray;
                this.WrdcBclkColor_big_left11 = DarkGray;
                this.WrdcBclkColor_big_left12 = DarkGray;
                this.WrdcBclkColor_big_left13 = DarkGray;
                this.WrdcBclkColor_big_left14 = DarkGray;
                this.WrdcBclkColor_big_left15 = DarkGray;
                this.WrdcBclkColor_big_left16 = DarkGray;
                this.WrdcBclkColor_big_left17 = DarkGray;
                this.WrdcBclkColor_center_left1 = DarkGray;
                this.WrdcBclkColor_center_left2 = DarkGray;
                this.WrdcBclkColor_center_left3 = DarkGray;
                this.WrdcBclkColor_center_left4 = DarkGray;
                this.WrdcBclkColor_center_left5 = DarkGray;
                this.WrdcBclkColor_center_left6 = DarkGray;
                this.WrdcBclkColor_center_left7 = DarkGray;
                this.WrdcBclkColor_center_left8 = DarkGray;
                this.WrdcBclkColor_center_left9 = DarkGray;
                this.WrdcBclkColor_center_left10 = DarkGray;
                this.WrdcBclkColor_center_left11 = DarkGray;
                this.WrdcBclkColor_center_left12 = DarkGray;
                this.WrdcBclkColor_center_left13 = DarkGray;
                this.WrdcBclkColor_center_left14 = DarkGray;
                this.WrdcBclkColor_center_left15 = DarkGray;
                this.WrdcBclkColor_center_left16 = DarkGray;
                this.WrdcBclkColor_center_left17 = DarkGray;
                // The small row is reset last, as in the other handlers. The order of these
                // assignments does not matter, since each one only stores a color and notifies its
                // own binding.
                this.WrdcBclkColor_small_left1 = DarkGray;
                this.WrdcBclkColor_small_left2 = DarkGray;
                this.WrdcBclkColor_small_left3 = DarkGray;
                this.WrdcBclkColor_small_left4 = DarkGray;
                this.WrdcBclkColor_small_left5 = DarkGray;
                this.WrdcBclkColor_small_left6 = DarkGray;
                this.WrdcBclkColor_small_left7 = DarkGray;
                this.WrdcBclkColor_small_left8 = DarkGray;
                this.WrdcBclkColor_small_left9 = DarkGray;
                this.WrdcBclkColor_small_left10 = DarkGray;
                this.WrdcBclkColor_small_left11 = DarkGray;
                this.WrdcBclkColor_small_left12 = DarkGray;
                this.WrdcBclkColor_small_left13 = DarkGray;
                this.WrdcBclkColor_small_left14 = DarkGray;
                this.WrdcBclkColor_small_left15 = DarkGray;
                this.WrdcBclkColor_small_left16 = DarkGray;
                this.WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        #endregion

    }
}
