/*
 * Fields and constructor of the A16 fine-tuning view model: the backing fields the other pieces'
 * properties read, the services, the command fields, the selection brushes, the constructor,
 * wrdcIsRettangolare (the rectangle check of the selected cells), EqQueueSent (the end of the busy
 * state once the equalizer queues are sent) and GetYMaxVaule (the scenes' redraw and write).
 */
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore.SkiaSharpView;
using log4net;
using Microsoft.Extensions.DependencyInjection;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel
    {
        /// <summary>
        /// Cell colours: Red marks a selected right-ear cell, Blue (text "#FF326CF3") a selected
        /// left-ear cell and DarkGray an unselected one.
        /// </summary>
        private static readonly Brush Blue = new SolidColorBrush(Color.FromRgb(0x32, 0x6C, 0xF3)).GetAsFrozen() as Brush;
        private static readonly Brush Red = Brushes.Red;
        private static readonly Brush DarkGray = Brushes.DarkGray;

        Dispatcher _dispatcher;

        /// <summary>
        /// The Log4Net error log.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));

        protected readonly IBleOperationServices IBleOperationServices;

        protected readonly IPatientInfoServices IPatientInfoServices;

        protected readonly IAlgorithmServices IAlgorithmServices;

        private ICommand conversationDoubleClickItemCommand;
        private ICommand restarurantDoubleClickItemCommand;
        private ICommand musicDoubleClickItemCommand;
        private ICommand outdoorDoubleClickItemCommand;
        private ICommand sliderleft1Command;
        private ICommand sliderright1Command;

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

        /// <summary>
        /// Built by the page. Publishes the view model through VM, takes the services from the
        /// host, shows the home panel, loads the curve choices and the first one (target and device
        /// curves), the equalizer, noise reduction and feedback of the connected aids and the
        /// assistant, then starts the timer that sends the queued equalizer messages.
        /// </summary>
        public FineTurningA16ViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            VM = this;
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>();
            TreeNodeSelectedCommand = new RelayCommand<object>(SelectNode);
            XAxes = new Axis[] { new Axis() };
            IsEnabledAll = true;
            // Home panel shown, the others hidden; the normal (not CR) view; the ear covers only
            // where an ear has no aid data (GetTargetCurve and GetEqByinitialize show them).
            EqualizerClose();
            Norm_visibility = Visibility.Visible;
            Visibliltty_left = Visibility.Collapsed;
            Visibliltty_right = Visibility.Collapsed;
            // Scene 0 (conversation) is the mode the aids are read and fitted in; the other labels
            // black.
            Modelselect = "0x00";
            txtblckConversation_color = "red";
            txtblckRestarurant_color = txtblckOutdoor_color = txtblckMusic_color = "black";
            LocationSource = new ObservableCollection<LocationRoad>();
            LocaCurvilinearModel();
            SelectLocation = LocationSource[0];
            // GetCurveData draws the curves only; the MPO, CR and band cells come from
            // GetCurveDataByEar.
            GetCurveDataByEar(0, 1, 1);
            GetEqByinitialize(model);
            denoise_coeff_load();
            Getassistant();
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(200);
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            dispatcherTimer.Start();
        }

        /// <summary>
        /// One curve display choice offered in LocationSource: ID 1 output, ID 2 gain.
        /// </summary>
        public class LocationRoad
        {
            public int ID { get; set; }

            public string Code { get; set; }

            public string Info { get; set; }
        }

        /// <summary>
        /// True when, on each ear, the selected cells of the big, center and small rows fill a
        /// rectangle (a run of rows by a run of bands), or none is selected.
        /// </summary>
        private bool wrdcIsRettangolare()
        {
            Brush[,] left =
            {
                { WrdcBclkColor_big_left1, WrdcBclkColor_big_left2, WrdcBclkColor_big_left3, WrdcBclkColor_big_left4, WrdcBclkColor_big_left5, WrdcBclkColor_big_left6, WrdcBclkColor_big_left7, WrdcBclkColor_big_left8, WrdcBclkColor_big_left9, WrdcBclkColor_big_left10, WrdcBclkColor_big_left11, WrdcBclkColor_big_left12, WrdcBclkColor_big_left13, WrdcBclkColor_big_left14, WrdcBclkColor_big_left15, WrdcBclkColor_big_left16, WrdcBclkColor_big_left17 },
                { WrdcBclkColor_center_left1, WrdcBclkColor_center_left2, WrdcBclkColor_center_left3, WrdcBclkColor_center_left4, WrdcBclkColor_center_left5, WrdcBclkColor_center_left6, WrdcBclkColor_center_left7, WrdcBclkColor_center_left8, WrdcBclkColor_center_left9, WrdcBclkColor_center_left10, WrdcBclkColor_center_left11, WrdcBclkColor_center_left12, WrdcBclkColor_center_left13, WrdcBclkColor_center_left14, WrdcBclkColor_center_left15, WrdcBclkColor_center_left16, WrdcBclkColor_center_left17 },
                { WrdcBclkColor_small_left1, WrdcBclkColor_small_left2, WrdcBclkColor_small_left3, WrdcBclkColor_small_left4, WrdcBclkColor_small_left5, WrdcBclkColor_small_left6, WrdcBclkColor_small_left7, WrdcBclkColor_small_left8, WrdcBclkColor_small_left9, WrdcBclkColor_small_left10, WrdcBclkColor_small_left11, WrdcBclkColor_small_left12, WrdcBclkColor_small_left13, WrdcBclkColor_small_left14, WrdcBclkColor_small_left15, WrdcBclkColor_small_left16, WrdcBclkColor_small_left17 }
            };
            Brush[,] right =
            {
                { WrdcBclkColor_big_right1, WrdcBclkColor_big_right2, WrdcBclkColor_big_right3, WrdcBclkColor_big_right4, WrdcBclkColor_big_right5, WrdcBclkColor_big_right6, WrdcBclkColor_big_right7, WrdcBclkColor_big_right8, WrdcBclkColor_big_right9, WrdcBclkColor_big_right10, WrdcBclkColor_big_right11, WrdcBclkColor_big_right12, WrdcBclkColor_big_right13, WrdcBclkColor_big_right14, WrdcBclkColor_big_right15, WrdcBclkColor_big_right16, WrdcBclkColor_big_right17 },
                { WrdcBclkColor_center_right1, WrdcBclkColor_center_right2, WrdcBclkColor_center_right3, WrdcBclkColor_center_right4, WrdcBclkColor_center_right5, WrdcBclkColor_center_right6, WrdcBclkColor_center_right7, WrdcBclkColor_center_right8, WrdcBclkColor_center_right9, WrdcBclkColor_center_right10, WrdcBclkColor_center_right11, WrdcBclkColor_center_right12, WrdcBclkColor_center_right13, WrdcBclkColor_center_right14, WrdcBclkColor_center_right15, WrdcBclkColor_center_right16, WrdcBclkColor_center_right17 },
                { WrdcBclkColor_small_right1, WrdcBclkColor_small_right2, WrdcBclkColor_small_right3, WrdcBclkColor_small_right4, WrdcBclkColor_small_right5, WrdcBclkColor_small_right6, WrdcBclkColor_small_right7, WrdcBclkColor_small_right8, WrdcBclkColor_small_right9, WrdcBclkColor_small_right10, WrdcBclkColor_small_right11, WrdcBclkColor_small_right12, WrdcBclkColor_small_right13, WrdcBclkColor_small_right14, WrdcBclkColor_small_right15, WrdcBclkColor_small_right16, WrdcBclkColor_small_right17 }
            };
            return FineTurningViewModel.IsRettangolare(left, Blue.ToString()) && FineTurningViewModel.IsRettangolare(right, Red.ToString());
        }

        /// <summary>
        /// SengDspMsg shows the busy state; it ends when both ears' equalizer queues have been
        /// sent.
        /// </summary>
        private void EqQueueSent()
        {
            if (QueueEqMsg_right.Count == 0 && QueueEqMsg_left.Count == 0)
            {
                LoadingCircleVisibility = Visibility.Hidden;
                IsEnabledAll = true;
            }
        }

        /// <summary>
        /// Gets the MPO and WRDC maxima: redraws the curves and band values of each ear whose flag
        /// is 1 from the algorithm service (GetCurveDataByEar, curve rows for output, curveGain
        /// rows for gain) and then writes each such ear's returned cfg to its aid (setMpoWrdc).
        /// </summary>
        /// <param name="xx">frames per 10 ms</param>
        /// <param name="po">sampling frequency</param>
        /// <param name="datas">total measured frequencies</param>
        public void GetYMaxVaule(int xx, int po, int datas, int left, int right)
        {
            try
            {
                // The scenes call this from a worker task: the charts' point collections change
                // on the UI thread.
                _dispatcher.Invoke(() => GetCurveDataByEar(SelectLocation.ID == 1 ? 0 : 1, left, right));
                Assistant_FittingModelA16 model1 = new Assistant_FittingModelA16();
                Assistant_FittingModelA16 model2 = new Assistant_FittingModelA16();
                if (right == 1)
                {
                    model1.cfg = MianViewModel.VM.ASPinfoModel_right_A16?.cfg?.cfg;
                }
                if (left == 1)
                {
                    model2.cfg = MianViewModel.VM.ASPinfoModel_left_A16?.cfg?.cfg;
                }
                setMpoWrdc(model1, model2);
            }
            catch (System.Exception ex)
            {
                string text = Application.Current.Resources.MergedDictionaries[2]["Failed to obtain gain curve, reason"].ToString();
                HandyControl.Controls.Growl.Info(text + "", "");
            }
        }
    }
}
