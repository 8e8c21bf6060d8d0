/*
 * Fields and constructor of the fine-tuning view model: the backing fields the other pieces'
 * properties read, the services, the command fields, the selection brushes, the timer that sends the
 * queued EQ and noise-reduction messages, the load of the session's curves and assistant, the
 * rectangle check of the selected cells and the save of an ear's fitting.
 */
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using log4net;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel
    {
        /// <summary>
        /// One curve choice: ID 1 output curves, otherwise gain; Info is the localized label.
        /// </summary>
        public class LocationRoad
        {
            public int ID { get; set; }

            public string Code { get; set; }

            public string Info { get; set; }
        }

        // Selection brushes: a left cell is on in #326CF3 (the text the gain step looks for), a
        // right cell in red.
        private static readonly Brush Blue = new SolidColorBrush(Color.FromRgb(0x32, 0x6C, 0xF3)).GetAsFrozen() as Brush;
        /// <summary>
        /// IsRettangolare compares brushes by their ToString text, which for a solid colour brush
        /// is "#AARRGGBB". Brushes.Red prints "#FFFF0000" and the frozen blue above prints
        /// "#FF326CF3", the two strings wrdcIsRettangolare passes. If either colour changes without
        /// its string, every cell on that ear reads as off and the rectangle check always passes.
        /// </summary>
        private static readonly Brush Red = Brushes.Red;
        private static readonly Brush DarkGray = Brushes.DarkGray;

        /// <summary>
        /// Set in the constructor from Dispatcher.CurrentDispatcher, so it is the dispatcher of
        /// whichever thread builds the view model, which is the thread the page runs on.
        /// </summary>
        Dispatcher _dispatcher;

        /// <summary>
        /// The logger is named after App, not this class, so its entries appear under App's logger
        /// name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// The three services are resolved once in the constructor and are readonly, so nothing
        /// else can set them. Each is null when App.Current._host is null or has no registration
        /// for that interface, and any later call through it then throws NullReferenceException.
        /// </summary>
        protected readonly IAlgorithmServices IAlgorithmServices;

        protected readonly IPatientInfoServices IPatientInfoServices;

        protected readonly IBleOperationServices IBleOperationServices;

        private ICommand conversationDoubleClickItemCommand;
        private ICommand restarurantDoubleClickItemCommand;
        private ICommand musicDoubleClickItemCommand;
        private ICommand outdoorDoubleClickItemCommand;
        private ICommand sliderleft1Command;
        private ICommand sliderright1Command;

        /// <summary>
        /// Only the home page starts visible; the equalizer, gain control and other panels start
        /// hidden.
        /// </summary>
        private Visibility _EqualizerVisible = Visibility.Hidden;
        private Visibility _GaincontrolVisible = Visibility.Hidden;
        private Visibility _HomePageVisible = Visibility.Visible;
        private Visibility _OtherVisible = Visibility.Hidden;
        /// <summary>
        /// Pending messages for each ear, one queue for noise reduction and one for EQ. The 200 ms
        /// timer started in the constructor sends them, so a queued message waits up to about one
        /// interval. Queue&lt;T&gt; has no locking of its own, and a DispatcherTimer ticks on its
        /// dispatcher's thread, so enqueuing on that same thread keeps each queue consistent.
        /// </summary>
        private Queue<conf_dspModel> _QueueDenoise_left = new Queue<conf_dspModel>();
        private Queue<conf_dspModel> _QueueDenoise_right = new Queue<conf_dspModel>();
        private Queue<conf_dspModel> _QueueEqMsg_left = new Queue<conf_dspModel>();
        private Queue<conf_dspModel> _QueueEqMsg_right = new Queue<conf_dspModel>();
        /// <summary>
        /// Chart series and Y axes, kept as one set per ear.
        /// </summary>
        private ObservableCollection<ISeries> _SeriesLeft = new ObservableCollection<ISeries>();
        private ObservableCollection<ISeries> _SeriesRight = new ObservableCollection<ISeries>();
        private Visibility _WrdcVisible = Visibility.Hidden;
        private ObservableCollection<Axis> _YAxes = new ObservableCollection<Axis>();
        private ObservableCollection<Axis> _YAxesR = new ObservableCollection<Axis>();
        /// <summary>
        /// Feedback and noise-reduction choices, held separately for each ear.
        /// </summary>
        private bool _afc_enabled_left;
        private bool _afc_enabled_right;
        private Visibility _assistantVisible = Visibility.Hidden;
        private DenoiseEnum _denoise_select_left;
        private DenoiseEnum _denoise_select_right;
        /// <summary>
        /// Seventeen EQ values for the left ear (_eql_1 to _eql_17) and seventeen for the right
        /// (_eqr_1 to _eqr_17), numbered from 1 like the band cells below.
        /// </summary>
        private int _eql_1;
        private int _eql_2;
        private int _eql_3;
        private int _eql_4;
        private int _eql_5;
        private int _eql_6;
        private int _eql_7;
        private int _eql_8;
        private int _eql_9;
        private int _eql_10;
        private int _eql_11;
        private int _eql_12;
        private int _eql_13;
        private int _eql_14;
        private int _eql_15;
        private int _eql_16;
        private int _eql_17;
        private int _eqr_1;
        private int _eqr_2;
        private int _eqr_3;
        private int _eqr_4;
        private int _eqr_5;
        private int _eqr_6;
        private int _eqr_7;
        private int _eqr_8;
        private int _eqr_9;
        private int _eqr_10;
        private int _eqr_11;
        private int _eqr_12;
        private int _eqr_13;
        private int _eqr_14;
        private int _eqr_15;
        private int _eqr_16;
        private int _eqr_17;
        /// <summary>
        /// Assistant data that Getassistant fills from the constructor, together with the tree and
        /// top-level lists further down.
        /// </summary>
        private fitting_assistantModel _fitting_assistantModel;
        private List<fitting_assistantModel> _fitting_assistantModeldataList1;
        private bool _isCr;
        /// <summary>
        /// Curve choices for the selector. The constructor reads entry 0 right after
        /// LocaCurvilinearModel, so that load must leave at least one entry.
        /// </summary>
        private ObservableCollection<LocationRoad> _locationRoad = new ObservableCollection<LocationRoad>();
        private int _model;
        /// <summary>
        /// Chart point lists for each ear: big, center and small, then 50, 65 and 80. The left 65
        /// list is the one named _observableValueseft65.
        /// </summary>
        private ObservableCollection<ObservablePoint> _observableValuesbigleft = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesbigright = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuescenterleft = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuescenterright = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValueseft65 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesleft50 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesleft80 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesright50 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesright65 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuesright80 = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuessmallleft = new ObservableCollection<ObservablePoint>();
        private ObservableCollection<ObservablePoint> _observableValuessmallright = new ObservableCollection<ObservablePoint>();
        private LocationRoad _selectLocation;
        private fitting_assistantTopModel _selectvarietyassistantTop;
        /// <summary>
        /// Label colours for the four programs. Conversation starts red and the rest black, which
        /// matches the conversation program that the constructor loads.
        /// </summary>
        private string _txtblckConversation_color = "red";
        private string _txtblckMusic_color = "black";
        private string _txtblckOutdoor_color = "black";
        private string _txtblckRestarurant_color = "black";
        private fitting_assistantTopModel _typeselection;
        private List<fitting_assistantTreeModel> _typeselectionData;
        private List<fitting_assistantTreeModel> _typeselectionDatalist;
        private List<fitting_assistantTopModel> _varietyassistantTopData;
        /// <summary>
        /// Both per-ear panels start collapsed.
        /// </summary>
        private Visibility _visibliltty_left = Visibility.Collapsed;
        private Visibility _visibliltty_right = Visibility.Collapsed;
        private int _wrdc;
        /// <summary>
        /// Cell brushes in rows big, center and small, 17 channels per ear. White means off. A cell
        /// counts as selected only when its brush text equals the on colour for its ear, so any
        /// other brush here also reads as off.
        /// </summary>
        private Brush _wrdcBclkColor_big_left1 = Brushes.White;
        private Brush _wrdcBclkColor_big_left2 = Brushes.White;
        private Brush _wrdcBclkColor_big_left3 = Brushes.White;
        private Brush _wrdcBclkColor_big_left4 = Brushes.White;
        private Brush _wrdcBclkColor_big_left5 = Brushes.White;
        private Brush _wrdcBclkColor_big_left6 = Brushes.White;
        private Brush _wrdcBclkColor_big_left7 = Brushes.White;
        private Brush _wrdcBclkColor_big_left8 = Brushes.White;
        private Brush _wrdcBclkColor_big_left9 = Brushes.White;
        private Brush _wrdcBclkColor_big_left10 = Brushes.White;
        private Brush _wrdcBclkColor_big_left11 = Brushes.White;
        private Brush _wrdcBclkColor_big_left12 = Brushes.White;
        private Brush _wrdcBclkColor_big_left13 = Brushes.White;
        private Brush _wrdcBclkColor_big_left14 = Brushes.White;
        private Brush _wrdcBclkColor_big_left15 = Brushes.White;
        private Brush _wrdcBclkColor_big_left16 = Brushes.White;
        private Brush _wrdcBclkColor_big_left17 = Brushes.White;
        private Brush _wrdcBclkColor_big_right1 = Brushes.White;
        private Brush _wrdcBclkColor_big_right2 = Brushes.White;
        private Brush _wrdcBclkColor_big_right3 = Brushes.White;
        private Brush _wrdcBclkColor_big_right4 = Brushes.White;
        private Brush _wrdcBclkColor_big_right5 = Brushes.White;
        private Brush _wrdcBclkColor_big_right6 = Brushes.White;
        private Brush _wrdcBclkColor_big_right7 = Brushes.White;
        private Brush _wrdcBclkColor_big_right8 = Brushes.White;
        private Brush _wrdcBclkColor_big_right9 = Brushes.White;
        private Brush _wrdcBclkColor_big_right10 = Brushes.White;
        private Brush _wrdcBclkColor_big_right11 = Brushes.White;
        private Brush _wrdcBclkColor_big_right12 = Brushes.White;
        private Brush _wrdcBclkColor_big_right13 = Brushes.White;
        private Brush _wrdcBclkColor_big_right14 = Brushes.White;
        private Brush _wrdcBclkColor_big_right15 = Brushes.White;
        private Brush _wrdcBclkColor_big_right16 = Brushes.White;
        private Brush _wrdcBclkColor_big_right17 = Brushes.White;
        private Brush _wrdcBclkColor_center_left1 = Brushes.White;
        private Brush _wrdcBclkColor_center_left2 = Brushes.White;
        private Brush _wrdcBclkColor_center_left3 = Brushes.White;
        private Brush _wrdcBclkColor_center_left4 = Brushes.White;
        private Brush _wrdcBclkColor_center_left5 = Brushes.White;
        private Brush _wrdcBclkColor_center_left6 = Brushes.White;
        private Brush _wrdcBclkColor_center_left7 = Brushes.White;
        private Brush _wrdcBclkColor_center_left8 = Brushes.White;
        private Brush _wrdcBclkColor_center_left9 = Brushes.White;
        private Brush _wrdcBclkColor_center_left10 = Brushes.White;
        private Brush _wrdcBclkColor_center_left11 = Brushes.White;
        private Brush _wrdcBclkColor_center_left12 = Brushes.White;
        private Brush _wrdcBclkColor_center_left13 = Brushes.White;
        private Brush _wrdcBclkColor_center_left14 = Brushes.White;
        private Brush _wrdcBclkColor_center_left15 = Brushes.White;
        private Brush _wrdcBclkColor_center_left16 = Brushes.White;
        private Brush _wrdcBclkColor_center_left17 = Brushes.White;
        private Brush _wrdcBclkColor_center_right1 = Brushes.White;
        private Brush _wrdcBclkColor_center_right2 = Brushes.White;
        private Brush _wrdcBclkColor_center_right3 = Brushes.White;
        private Brush _wrdcBclkColor_center_right4 = Brushes.White;
        private Brush _wrdcBclkColor_center_right5 = Brushes.White;
        private Brush _wrdcBclkColor_center_right6 = Brushes.White;
        private Brush _wrdcBclkColor_center_right7 = Brushes.White;
        private Brush _wrdcBclkColor_center_right8 = Brushes.White;
        private Brush _wrdcBclkColor_center_right9 = Brushes.White;
        private Brush _wrdcBclkColor_center_right10 = Brushes.White;
        private Brush _wrdcBclkColor_center_right11 = Brushes.White;
        private Brush _wrdcBclkColor_center_right12 = Brushes.White;
        private Brush _wrdcBclkColor_center_right13 = Brushes.White;
        private Brush _wrdcBclkColor_center_right14 = Brushes.White;
        private Brush _wrdcBclkColor_center_right15 = Brushes.White;
        private Brush _wrdcBclkColor_center_right16 = Brushes.White;
        private Brush _wrdcBclkColor_center_right17 = Brushes.White;
        /// <summary>
        /// The cr row exists only for the right ear, channels 4 to 17. wrdcIsRettangolare does not
        /// include it.
        /// </summary>
        private Brush _wrdcBclkColor_cr_right4 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right5 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right6 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right7 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right8 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right9 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right10 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right11 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right12 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right13 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right14 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right15 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right16 = Brushes.White;
        private Brush _wrdcBclkColor_cr_right17 = Brushes.White;
        private Brush _wrdcBclkColor_small_left1 = Brushes.White;
        private Brush _wrdcBclkColor_small_left2 = Brushes.White;
        private Brush _wrdcBclkColor_small_left3 = Brushes.White;
        private Brush _wrdcBclkColor_small_left4 = Brushes.White;
        private Brush _wrdcBclkColor_small_left5 = Brushes.White;
        private Brush _wrdcBclkColor_small_left6 = Brushes.White;
        private Brush _wrdcBclkColor_small_left7 = Brushes.White;
        private Brush _wrdcBclkColor_small_left8 = Brushes.White;
        private Brush _wrdcBclkColor_small_left9 = Brushes.White;
        private Brush _wrdcBclkColor_small_left10 = Brushes.White;
        private Brush _wrdcBclkColor_small_left11 = Brushes.White;
        private Brush _wrdcBclkColor_small_left12 = Brushes.White;
        private Brush _wrdcBclkColor_small_left13 = Brushes.White;
        private Brush _wrdcBclkColor_small_left14 = Brushes.White;
        private Brush _wrdcBclkColor_small_left15 = Brushes.White;
        private Brush _wrdcBclkColor_small_left16 = Brushes.White;
        private Brush _wrdcBclkColor_small_left17 = Brushes.White;
        private Brush _wrdcBclkColor_small_right1 = Brushes.White;
        private Brush _wrdcBclkColor_small_right2 = Brushes.White;
        private Brush _wrdcBclkColor_small_right3 = Brushes.White;
        private Brush _wrdcBclkColor_small_right4 = Brushes.White;
        private Brush _wrdcBclkColor_small_right5 = Brushes.White;
        private Brush _wrdcBclkColor_small_right6 = Brushes.White;
        private Brush _wrdcBclkColor_small_right7 = Brushes.White;
        private Brush _wrdcBclkColor_small_right8 = Brushes.White;
        private Brush _wrdcBclkColor_small_right9 = Brushes.White;
        private Brush _wrdcBclkColor_small_right10 = Brushes.White;
        private Brush _wrdcBclkColor_small_right11 = Brushes.White;
        private Brush _wrdcBclkColor_small_right12 = Brushes.White;
        private Brush _wrdcBclkColor_small_right13 = Brushes.White;
        private Brush _wrdcBclkColor_small_right14 = Brushes.White;
        private Brush _wrdcBclkColor_small_right15 = Brushes.White;
        private Brush _wrdcBclkColor_small_right16 = Brushes.White;
        private Brush _wrdcBclkColor_small_right17 = Brushes.White;
        /// <summary>
        /// Values of the band cells, using the same row, ear and channel layout as the brushes
        /// above.
        /// </summary>
        private int _wrdc_big_left1;
        private int _wrdc_big_left2;
        private int _wrdc_big_left3;
        private int _wrdc_big_left4;
        private int _wrdc_big_left5;
        private int _wrdc_big_left6;
        private int _wrdc_big_left7;
        private int _wrdc_big_left8;
        private int _wrdc_big_left9;
        private int _wrdc_big_left10;
        private int _wrdc_big_left11;
        private int _wrdc_big_left12;
        private int _wrdc_big_left13;
        private int _wrdc_big_left14;
        private int _wrdc_big_left15;
        private int _wrdc_big_left16;
        private int _wrdc_big_left17;
        private int _wrdc_big_right1;
        private int _wrdc_big_right2;
        private int _wrdc_big_right3;
        private int _wrdc_big_right4;
        private int _wrdc_big_right5;
        private int _wrdc_big_right6;
        private int _wrdc_big_right7;
        private int _wrdc_big_right8;
        private int _wrdc_big_right9;
        private int _wrdc_big_right10;
        private int _wrdc_big_right11;
        private int _wrdc_big_right12;
        private int _wrdc_big_right13;
        private int _wrdc_big_right14;
        private int _wrdc_big_right15;
        private int _wrdc_big_right16;
        private int _wrdc_big_right17;
        private int _wrdc_center_left1;
        private int _wrdc_center_left2;
        private int _wrdc_center_left3;
        private int _wrdc_center_left4;
        private int _wrdc_center_left5;
        private int _wrdc_center_left6;
        private int _wrdc_center_left7;
        private int _wrdc_center_left8;
        private int _wrdc_center_left9;
        private int _wrdc_center_left10;
        private int _wrdc_center_left11;
        private int _wrdc_center_left12;
        private int _wrdc_center_left13;
        private int _wrdc_center_left14;
        private int _wrdc_center_left15;
        private int _wrdc_center_left16;
        private int _wrdc_center_left17;
        private int _wrdc_center_right1;
        private int _wrdc_center_right2;
        private int _wrdc_center_right3;
        private int _wrdc_center_right4;
        private int _wrdc_center_right5;
        private int _wrdc_center_right6;
        private int _wrdc_center_right7;
        private int _wrdc_center_right8;
        private int _wrdc_center_right9;
        private int _wrdc_center_right10;
        private int _wrdc_center_right11;
        private int _wrdc_center_right12;
        private int _wrdc_center_right13;
        private int _wrdc_center_right14;
        private int _wrdc_center_right15;
        private int _wrdc_center_right16;
        private int _wrdc_center_right17;
        private int _wrdc_small_left1;
        private int _wrdc_small_left2;
        private int _wrdc_small_left3;
        private int _wrdc_small_left4;
        private int _wrdc_small_left5;
        private int _wrdc_small_left6;
        private int _wrdc_small_left7;
        private int _wrdc_small_left8;
        private int _wrdc_small_left9;
        private int _wrdc_small_left10;
        private int _wrdc_small_left11;
        private int _wrdc_small_left12;
        private int _wrdc_small_left13;
        private int _wrdc_small_left14;
        private int _wrdc_small_left15;
        private int _wrdc_small_left16;
        private int _wrdc_small_left17;
        private int _wrdc_small_right1;
        private int _wrdc_small_right2;
        private int _wrdc_small_right3;
        private int _wrdc_small_right4;
        private int _wrdc_small_right5;
        private int _wrdc_small_right6;
        private int _wrdc_small_right7;
        private int _wrdc_small_right8;
        private int _wrdc_small_right9;
        private int _wrdc_small_right10;
        private int _wrdc_small_right11;
        private int _wrdc_small_right12;
        private int _wrdc_small_right13;
        private int _wrdc_small_right14;
        private int _wrdc_small_right15;
        private int _wrdc_small_right16;
        private int _wrdc_small_right17;
        /// <summary>
        /// The cr row starts collapsed and the normal row visible.
        /// </summary>
        private Visibility cr_visibility = Visibility.Collapsed;
        private Visibility norm_visibility = Visibility.Visible;

        /// <summary>
        /// Built by the page. Takes the services from the host, loads the session's curves (output
        /// curves first), the conversation program's EQ and noise reduction and the assistant, then
        /// starts the timer that sends the queued messages to the aids.
        /// </summary>
        public FineTurningViewModel()
        {
            // Must run on the UI thread; a view model built on a worker thread would capture that
            // thread's dispatcher.
            _dispatcher = Dispatcher.CurrentDispatcher;
            // Publishes this instance through VM so other code can reach it. Each construction
            // assigns VM again, so it always refers to the most recently built page.
            VM = this;
            // The ?. yields null services when there is no host, and GetService<T> also returns
            // null for an unregistered type. Construction still continues, and the failure only
            // shows when a service is first used, as in InsertDspFitting.
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            // Tree selections arrive as object and go to SelectNode.
            TreeNodeSelectedCommand = new RelayCommand<object>(SelectNode);
            // A single default X axis is shared by the charts, while each ear has its own Y axes.
            XAxes = new Axis[] { new Axis() };
            // The MPO cells start white; the cell clicks and the gain step read their text.
            WrdcBclkColor_mpo_left1 = WrdcBclkColor_mpo_left2 = WrdcBclkColor_mpo_left3 = WrdcBclkColor_mpo_left4 = WrdcBclkColor_mpo_left5 = WrdcBclkColor_mpo_left6 =
                WrdcBclkColor_mpo_left7 = WrdcBclkColor_mpo_left8 = WrdcBclkColor_mpo_left9 = WrdcBclkColor_mpo_left10 = WrdcBclkColor_mpo_left11 = WrdcBclkColor_mpo_left12 =
                WrdcBclkColor_mpo_left13 = WrdcBclkColor_mpo_left14 = WrdcBclkColor_mpo_left15 = WrdcBclkColor_mpo_left16 = WrdcBclkColor_mpo_left17 = Brushes.White;
            // The right MPO cells are reset to white the same way as the left ones.
            WrdcBclkColor_mpo_right1 = WrdcBclkColor_mpo_right2 = WrdcBclkColor_mpo_right3 = WrdcBclkColor_mpo_right4 = WrdcBclkColor_mpo_right5 = WrdcBclkColor_mpo_right6 =
                WrdcBclkColor_mpo_right7 = WrdcBclkColor_mpo_right8 = WrdcBclkColor_mpo_right9 = WrdcBclkColor_mpo_right10 = WrdcBclkColor_mpo_right11 = WrdcBclkColor_mpo_right12 =
                WrdcBclkColor_mpo_right13 = WrdcBclkColor_mpo_right14 = WrdcBclkColor_mpo_right15 = WrdcBclkColor_mpo_right16 = WrdcBclkColor_mpo_right17 = Brushes.White;
            // Fills the curve choices. It must run before the next line, which indexes the list.
            LocaCurvilinearModel();
            // Index 0 is the first choice that LocaCurvilinearModel adds. An empty list makes this
            // line throw ArgumentOutOfRangeException.
            SelectLocation = LocationSource[0];
            // Loads EQ for the program held in model. _model is not assigned earlier in this
            // constructor, so the value depends on what model returns at this point.
            GetEqByinitialize(model);
            // Noise-reduction values load after EQ and before the assistant. Any messages they
            // queue wait for the timer, which starts last.
            denoise_coeff_load();
            // Fills the assistant lists.
            Getassistant();
            // The timer is not kept in a field. A started DispatcherTimer stays referenced by its
            // dispatcher, so it keeps ticking after the constructor returns, nothing here stops
            // it, and each new instance starts one more timer.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            // 200 ms gives at most five ticks a second. Each tick is also delayed by any work
            // already running on the dispatcher.
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(200);
            // DispatcherTimer_Tick runs on the dispatcher thread captured above, the same thread
            // as the page's property setters.
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            dispatcherTimer.Start();
        }

        /// <summary>
        /// True when, on each ear, the selected band cells (rows big, center, small; channels 1 to
        /// 16, the ones the gain step changes) fill the rectangle that bounds them, or none is
        /// selected.
        /// </summary>
        private bool wrdcIsRettangolare()
        {
            // Rows are big, center and small; column 0 is channel 1 and column 15 is channel 16.
            // Channel 17, the MPO row and the cr row are left out of the check.
            Brush[,] left =
            {
                { WrdcBclkColor_big_left1, WrdcBclkColor_big_left2, WrdcBclkColor_big_left3, WrdcBclkColor_big_left4, WrdcBclkColor_big_left5, WrdcBclkColor_big_left6, WrdcBclkColor_big_left7, WrdcBclkColor_big_left8, WrdcBclkColor_big_left9, WrdcBclkColor_big_left10, WrdcBclkColor_big_left11, WrdcBclkColor_big_left12, WrdcBclkColor_big_left13, WrdcBclkColor_big_left14, WrdcBclkColor_big_left15, WrdcBclkColor_big_left16 },
                { WrdcBclkColor_center_left1, WrdcBclkColor_center_left2, WrdcBclkColor_center_left3, WrdcBclkColor_center_left4, WrdcBclkColor_center_left5, WrdcBclkColor_center_left6, WrdcBclkColor_center_left7, WrdcBclkColor_center_left8, WrdcBclkColor_center_left9, WrdcBclkColor_center_left10, WrdcBclkColor_center_left11, WrdcBclkColor_center_left12, WrdcBclkColor_center_left13, WrdcBclkColor_center_left14, WrdcBclkColor_center_left15, WrdcBclkColor_center_left16 },
                { WrdcBclkColor_small_left1, WrdcBclkColor_small_left2, WrdcBclkColor_small_left3, WrdcBclkColor_small_left4, WrdcBclkColor_small_left5, WrdcBclkColor_small_left6, WrdcBclkColor_small_left7, WrdcBclkColor_small_left8, WrdcBclkColor_small_left9, WrdcBclkColor_small_left10, WrdcBclkColor_small_left11, WrdcBclkColor_small_left12, WrdcBclkColor_small_left13, WrdcBclkColor_small_left14, WrdcBclkColor_small_left15, WrdcBclkColor_small_left16 }
            };
            // The right grid has the same layout, read from the right-ear brushes.
            Brush[,] right =
            {
                { WrdcBclkColor_big_right1, WrdcBclkColor_big_right2, WrdcBclkColor_big_right3, WrdcBclkColor_big_right4, WrdcBclkColor_big_right5, WrdcBclkColor_big_right6, WrdcBclkColor_big_right7, WrdcBclkColor_big_right8, WrdcBclkColor_big_right9, WrdcBclkColor_big_right10, WrdcBclkColor_big_right11, WrdcBclkColor_big_right12, WrdcBclkColor_big_right13, WrdcBclkColor_big_right14, WrdcBclkColor_big_right15, WrdcBclkColor_big_right16 },
                { WrdcBclkColor_center_right1, WrdcBclkColor_center_right2, WrdcBclkColor_center_right3, WrdcBclkColor_center_right4, WrdcBclkColor_center_right5, WrdcBclkColor_center_right6, WrdcBclkColor_center_right7, WrdcBclkColor_center_right8, WrdcBclkColor_center_right9, WrdcBclkColor_center_right10, WrdcBclkColor_center_right11, WrdcBclkColor_center_right12, WrdcBclkColor_center_right13, WrdcBclkColor_center_right14, WrdcBclkColor_center_right15, WrdcBclkColor_center_right16 },
                { WrdcBclkColor_small_right1, WrdcBclkColor_small_right2, WrdcBclkColor_small_right3, WrdcBclkColor_small_right4, WrdcBclkColor_small_right5, WrdcBclkColor_small_right6, WrdcBclkColor_small_right7, WrdcBclkColor_small_right8, WrdcBclkColor_small_right9, WrdcBclkColor_small_right10, WrdcBclkColor_small_right11, WrdcBclkColor_small_right12, WrdcBclkColor_small_right13, WrdcBclkColor_small_right14, WrdcBclkColor_small_right15, WrdcBclkColor_small_right16 }
            };
            // Left cells are tested against the blue text and right cells against the red. Because
            // of &&, the right grid is not scanned when the left fails. Example: left big2, big3,
            // center2, center3 form a 2 by 2 block, so the result is true. Left big2 with center3
            // gives a 2 by 2 box with only 2 cells on, so the result is false.
            return IsRettangolare(left, "#FF326CF3") && IsRettangolare(right, "#FFFF0000");
        }

        /// <summary>
        /// True when the cells whose brush prints as on fill the rectangle that bounds them (rows
        /// by bands), or none does. FineTurningA16ViewModel uses it too.
        /// </summary>
        internal static bool IsRettangolare(Brush[,] cells, string on)
        {
            // The bounds start beyond the grid (top at the row count, bottom at -1, first at the
            // column count, last at -1), so the first match sets all four. For the 3 by 16 grids,
            // the starting values are 3, -1, 16 and -1.
            int count = 0, top = cells.GetLength(0), bottom = -1, first = cells.GetLength(1), last = -1;
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                for (int c = 0; c < cells.GetLength(1); c++)
                {
                    // The comparison is on text. A null cell is treated as off through ?., and so
                    // is any brush whose text differs by even its alpha.
                    if (cells[r, c]?.ToString() == on)
                    {
                        // Every cell is visited once, so count is the exact number of on cells,
                        // and each of them lies inside the box tracked here.
                        count++;
                        top = Math.Min(top, r);
                        bottom = Math.Max(bottom, r);
                        first = Math.Min(first, c);
                        last = Math.Max(last, c);
                    }
                }
            }
            // Every on cell lies within the box, so the counts are equal only when every cell in
            // the box is on. Example: matches at (0,1), (0,2), (1,1) and (1,2) give top 0, bottom
            // 1, first 1 and last 2, so the area is 2 × 2 = 4, which equals the count, and the
            // result is true. Matches at (0,1) and (1,2) give the same area of 4 but a count of 2,
            // so the result is false. A single cell gives an area of 1, which is true.
            return count == 0 || count == (bottom - top + 1) * (last - first + 1);
        }

        /// <summary>
        /// Saves the ear's configuration to the session's fitting: updates the stored row of that
        /// ear or inserts one, keeping the formula chosen for that ear at pre-fitting.
        /// </summary>
        public void InsertDspFitting(DSPinfoModel dSPinfo, long modeid, int ear)
        {
            // Ear 0 takes the right-ear formula and any other value takes the left, so ear 0 is
            // the right ear. The enum value is stored as an int.
            int formulatype = (int)(ear == 0 ? MianViewModel.VM.LanguageEnumState_right : MianViewModel.VM.LanguageEnumState_left);
            // Looks up rows by info id, session id and ear, so each ear in a session is handled on
            // its own.
            List<Session_Fitting> fittings = IPatientInfoServices.GetFittingByear(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear);
            // If any row exists for that ear, it is updated rather than a second one inserted.
            if (fittings.Count > 0)
            {
                // The update path sends dSPinfo as JSON text along with the formula. modeid is not
                // passed on this path.
                IPatientInfoServices.UpdateFitting(MianViewModel.VM.Overall_Session.infoId, MianViewModel.VM.Overall_Session.sessionId, ear, JsonConvert.SerializeObject(dSPinfo), formulatype);
            }
            else
            {
                // No row exists yet, so a new one is built carrying the configuration object
                // itself; the update path sends JSON text instead.
                SessionFittingInfoModel sessionFittingInfoModel = new SessionFittingInfoModel();
                sessionFittingInfoModel.dspData = dSPinfo;
                sessionFittingInfoModel.infoId = MianViewModel.VM.overall_Prent.infoId;
                sessionFittingInfoModel.sessionId = MianViewModel.VM.Overall_Session.sessionId;
                sessionFittingInfoModel.ear = ear;
                // Each insert gets a fresh request id.
                sessionFittingInfoModel.requestId = Guid.NewGuid();
                // modeid is only recorded on insert.
                sessionFittingInfoModel.modeId = modeid;
                // Local time with a 24-hour clock and no time zone, for example in the form
                // yyyy-MM-dd HH:mm:ss.
                sessionFittingInfoModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // New rows start with isUpload at 0.
                sessionFittingInfoModel.isUpload = 0;
                // Uses the same formula value as the update path, so both paths store the ear's
                // formula chosen at pre-fitting.
                sessionFittingInfoModel.formulaType = formulatype;
                IPatientInfoServices.InsertFitting(sessionFittingInfoModel);
            }
        }
    }
}
