/*
 * Holds the application-wide state that the fitting workflow shares between pages. This covers the
 * current page URI, patient, session, audiograms, chosen hearing aids, fitting data, and per-ear
 * Bluetooth and DSP information. The constructor fills these with empty objects and publishes
 * itself through the static VM. Through VM, other view models such as the navigation bar read
 * Amachinetype and write Source to change pages. The constructor also resolves the BLE service
 * from the host and switches the UI to English. Every setter assigns and then raises
 * PropertyChanged by name so that bound views refresh. Closing the window runs CloseCommand, which
 * may close the BLE service and then shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using log4net;
using Microsoft.Extensions.DependencyInjection;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices.Ble;

namespace NorriRen.Desk.Core.ViewModels
{
    public class MianViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved once in the constructor from the application host's service provider. It stays
        /// null when the host has not been built, because of the null-conditional lookup, or when
        /// the service is not registered.
        /// </summary>
        protected readonly IBleOperationServices IBleOperationServices;

        public MianViewModel()
        {
            // Start on the user home page; NavigationBarViewModel later replaces this URI to move
            // between workflow steps.
            Source = Views.UserHome.ViewPath;
            // Patient, session, fitting and Bluetooth state start as empty objects rather than
            // null, so code reading their members gets an object before the first session is
            // loaded.
            overall_Prent = new Overall_Prent();
            Overall_Session = new Overall_Session();
            // Replacing either list through its setter raises a change notification, but Add or
            // Remove on the existing list does not, since List<T> has no change events.
            Overall_Audiogram = new List<Overall_Audiogram>();
            Overall_Hearing_Aids = new List<Overall_Hearing_Aid>();
            Overall_Fitting = new Overall_Fitting();
            Overall_Ble = new Overall_Ble();
            //设置委托
            CloseCommand = new RelayCommand<CancelEventArgs>(OnCloseCommand);
            // Each construction overwrites VM, so code reading VM always sees the most recently
            // created instance.
            VM = this;
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            //切换英文
            NorriRen.Desk.Core.Resources.LanguageConfiguration.Configuration.ReloadEnResource();
            // HandyControl's built-in control texts are switched separately from the application's
            // own resources, so both calls are needed for the whole UI to show English.
            HandyControl.Tools.ConfigHelper.Instance.SetLang("en");
            _log.Debug("主页加载完成！");
        }
        /// <summary>
        /// Null until the first MianViewModel is constructed; code such as NavigationBarViewModel
        /// that writes VM.Source will throw if it runs before that.
        /// </summary>
        public static MianViewModel VM { get; private set; }

        private Uri source;
        /// <summary>
        /// URI of the page shown in the main content area. The navigation bar writes it on every
        /// step change, and PropertyChanged is raised even when the same URI is assigned again,
        /// which reloads the binding.
        /// </summary>
        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                OnPropertyChanged("Source");
            }
        }
        /// <summary>
        /// Per-ear DSP information for the left aid; the right aid and the A16 pair below are
        /// stored in separate fields, so each ear and model type is updated independently.
        /// </summary>
        private DSPinfoModel _aSPinfoModel_left;
        public DSPinfoModel ASPinfoModel_left
        {
            get { return _aSPinfoModel_left; }
            set
            {
                _aSPinfoModel_left = value;
                OnPropertyChanged("ASPinfoModel_left");
            }
        }
        private DSPinfoModel _aSPinfoModel_right;
        public DSPinfoModel ASPinfoModel_right
        {
            get { return _aSPinfoModel_right; }
            set
            {
                _aSPinfoModel_right = value;
                OnPropertyChanged("ASPinfoModel_right");
            }
        }
        /// <summary>
        /// Uses DSPA16InfoModel rather than DSPinfoModel, so A16 data lives apart from the left and
        /// right pair above.
        /// </summary>
        private DSPA16InfoModel _aSPinfoModel_left_A16; 
        /// <summary>
        /// A16产品专用左耳耳机DSP功放芯片信息
        /// </summary>
        public DSPA16InfoModel ASPinfoModel_left_A16
        {
            get { return _aSPinfoModel_left_A16; }
            set
            {
                _aSPinfoModel_left_A16 = value;
                OnPropertyChanged("ASPinfoModel_left_A16");
            }
        }
        private DSPA16InfoModel _aSPinfoModel_right_A16;
        /// <summary>
        /// A16产品专用右耳耳机DSP功放芯片信息
        /// </summary>
        public DSPA16InfoModel ASPinfoModel_right_A16
        {
            get { return _aSPinfoModel_right_A16; }
            set
            {
                _aSPinfoModel_right_A16 = value;
                OnPropertyChanged("ASPinfoModel_right_A16");
            }
        }
        /// <summary>
        /// The backing field is public, so writing it directly skips PropertyChanged; assign
        /// LanguageEnumState_left when bound views must update. The right-ear field below works the
        /// same way.
        /// </summary>
        public LanguageEnum _languageEnumState_left;
        /// <summary>
        /// 全局唯一的语言状态值
        /// </summary>
        public LanguageEnum LanguageEnumState_left
        {
            get { return _languageEnumState_left; }
            set
            {
                _languageEnumState_left = value; 
                OnPropertyChanged("LanguageEnumState_left");
            }
        }

        public LanguageEnum _languageEnumState_right;
        /// <summary>
        /// 全局唯一的语言状态值
        /// </summary>
        public LanguageEnum LanguageEnumState_right
        {
            get { return _languageEnumState_right; }
            set
            {
                _languageEnumState_right = value;
                OnPropertyChanged("LanguageEnumState_right");
            }
        }

        /// <summary>
        /// The property name starts in lower case and the notification string matches it exactly,
        /// so binding paths must use this same spelling.
        /// </summary>
        private Overall_Prent _overall_Prent;
        /// <summary>
        /// 全局唯一的用户状态值
        /// </summary>
        public Overall_Prent overall_Prent
        {
            get { return _overall_Prent; }
            set
            {
                _overall_Prent = value;
                OnPropertyChanged("overall_Prent");
            }
        }
        private Overall_Session _overall_Session;
        /// <summary>
        /// 全局唯一的用户关联再次的值
        /// </summary>
        public Overall_Session Overall_Session
        {
            get { return _overall_Session; }
            set
            {
                _overall_Session = value;
                OnPropertyChanged("Overall_Session");
            }
        }

        private List<Overall_Audiogram> _overall_Audiogram;
        /// <summary>
        /// 全局唯一的用户关联再次的测听值
        /// </summary>
        public List<Overall_Audiogram> Overall_Audiogram
        {
            get { return _overall_Audiogram; }
            set
            {
                _overall_Audiogram = value;
                OnPropertyChanged("Overall_Audiogram");
            }
        }

        private List<Overall_Hearing_Aid> _overall_Hearing_Aids;
        /// <summary>
        /// 全局唯一的用户关联再次的助听器值
        /// </summary>
        public List<Overall_Hearing_Aid> Overall_Hearing_Aids
        {
            get { return _overall_Hearing_Aids; }
            set
            {
                _overall_Hearing_Aids = value;
                OnPropertyChanged("Overall_Hearing_Aids");
            }
        }
        /// <summary>
        /// The reference is only stored when a different object arrives, but PropertyChanged is
        /// raised on every set, so reassigning the same item still refreshes bindings.
        /// </summary>
        private LanguageInfo _selectlanguageVaule;
        /// <summary>
        ///  切换的语言的值
        /// </summary>
        public LanguageInfo SelectlanguageVaule
        {
            get { return _selectlanguageVaule; }
            set
            {
                if (!ReferenceEquals(_selectlanguageVaule, value))
                {
                    _selectlanguageVaule = value;                    
                }
                OnPropertyChanged("SelectlanguageVaule");
            }
        }
        private int _selectlanguageId;
        /// <summary>
        ///  切换的语言的值
        /// </summary>
        public int SelectlanguageId
        {
            get { return _selectlanguageId; }
            set
            {
                // Same pattern: the stored id changes only when it differs, yet the notification
                // fires on every assignment.
                if (_selectlanguageId != value)
                {
                    _selectlanguageId = value;
                }
                OnPropertyChanged("SelectlanguageId");
            }
        }
        private string _selectBleVaule;
        /// <summary>
        /// 蓝牙设备切换的值
        /// </summary>
        public string SelectBleVaule
        {
            get { return _selectBleVaule; }
            set
            {
                // The string comparison is by value, so an equal string leaves the field unchanged
                // but still raises the notification.
                if (_selectBleVaule != value)
                {
                    _selectBleVaule = value;                    
                }
                OnPropertyChanged("SelectBleVaule");
            }
        }
        /// <summary>
        /// Starts at 2, so the Bluetooth selection already has a value before any user choice; what
        /// 2 selects depends on the list bound to it.
        /// </summary>
        private int _selectBleId = 2;
        /// <summary>
        /// 蓝牙设备切换的值
        /// </summary>
        public int SelectBleId
        {
            get { return _selectBleId; }
            set
            {
                if (_selectBleId != value)
                {
                    _selectBleId = value;
                }
                OnPropertyChanged("SelectBleId");
            }
        }
        private Overall_Fitting _overall_Fitting;
        public Overall_Fitting Overall_Fitting
        {
            get { return _overall_Fitting; }
            set
            {
                _overall_Fitting = value;
                OnPropertyChanged("Overall_Fitting");
            }
        }
        private Overall_Ble _overall_Ble;
        public Overall_Ble Overall_Ble
        {
            get { return _overall_Ble; }
            set
            {
                _overall_Ble = value;
                OnPropertyChanged("Overall_Ble");
            }
        }
        private Targetcurve _overall_Targetcurve;
        public Targetcurve Overall_Targetcurve
        {
            get { return _overall_Targetcurve; }
            set
            {
                _overall_Targetcurve = value;
                OnPropertyChanged("Overall_Targetcurve");
            }
        }
        private int _overall_Ear;
        public int Overall_Ear
        {
            get { return _overall_Ear; }
            set
            {
                _overall_Ear = value;
                OnPropertyChanged("Overall_Ear");
            }
        }
        /// <summary>
        /// The left and right connection flags start false and are set independently, so either ear
        /// can be linked without the other.
        /// </summary>
        private bool _overall_BleConn_Isleft = false;
        public bool Overall_BleConn_Isleft
        {
            get { return _overall_BleConn_Isleft; }
            set
            {
                _overall_BleConn_Isleft = value;
                OnPropertyChanged("Overall_BleConn_Isleft");
            }
        }
        private bool _overall_BleConn_Isright = false;
        public bool Overall_BleConn_Isright
        {
            get { return _overall_BleConn_Isright; }
            set
            {
                _overall_BleConn_Isright = value;
                OnPropertyChanged("Overall_BleConn_Isright");
            }
        }
        /// <summary>
        /// Both scan DTOs start as new empty objects rather than null, so bindings to their members
        /// work before any scan has filled them.
        /// </summary>
        private ScanBleModelDto _Ble_left = new();
        public ScanBleModelDto Ble_left
        {
            get { return _Ble_left; }
            set
            {
                _Ble_left = value;
                OnPropertyChanged("Ble_left");
            }
        }
        private ScanBleModelDto _Ble_right = new();
        public ScanBleModelDto Ble_right
        {
            get { return _Ble_right; }
            set
            {
                _Ble_right = value;
                OnPropertyChanged("Ble_right");
            }
        }

        private int _overall_DspDate;
        /// <summary>
        /// 查询是否有数据
        /// </summary>
        public int Overall_DspDate
        {
            get { return _overall_DspDate; }
            set
            {
                _overall_DspDate = value;
                OnPropertyChanged("Overall_DspDate");
            }
        }
        /// <summary>
        /// Defaults to true, so closing the window calls Close on the BLE service unless some code
        /// has cleared this flag first.
        /// </summary>
        private bool _overall_IsOpenBle = true;
        public bool Overall_IsOpenBle
        {
            get { return _overall_IsOpenBle; }
            set
            {
                _overall_IsOpenBle = value;
                OnPropertyChanged("Overall_IsOpenBle");
            }
        }

        /// <summary>
        /// The right-ear and left-ear selected model items are held separately, so each ear can
        /// carry a different model choice.
        /// </summary>
        private conf_modelInfoDto _overall_selectItemright;
        public conf_modelInfoDto overall_selectItemright
        {
            get { return _overall_selectItemright; }
            set
            {
                _overall_selectItemright = value;
                OnPropertyChanged("overall_selectItemright");
            }
        }
        private conf_modelInfoDto _overall_selectItemleft;
        public conf_modelInfoDto overall_selectItemleft
        {
            get { return _overall_selectItemleft; }
            set
            {
                _overall_selectItemleft = value;
                OnPropertyChanged("overall_selectItemleft");
            }
        }
        /// <summary>
        /// The logger is created for the App type, so entries logged here appear under App's logger
        /// name rather than this class's name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));
        /// <summary>
        /// Closes the BLE service when Overall_IsOpenBle is true, then shuts down the WPF
        /// application. The event args are never inspected, so the window close is not cancelled
        /// here.
        /// </summary>
        public void OnCloseCommand(CancelEventArgs obj)
        {
            if (Overall_IsOpenBle)
            {
                IBleOperationServices.Close();
            }
            // Shutdown ends the whole application, so any other open windows close as well.
            System.Windows.Application.Current.Shutdown();
        }

        public RelayCommand<CancelEventArgs> CloseCommand { get; set; }
        /// <summary>
        /// 设置页面
        /// </summary>
        public ICommand SettingCommand
        {
            // A new command object is created on every get. The Setting window is shown modally
            // with the main window as owner, so it stays above that window and blocks input to the
            // application's other windows until closed.
            get => new DelegateCommand(obj =>
            {
                Window window = new Views.Tool.Setting { Owner = System.Windows.Application.Current.MainWindow };
                window.ShowDialog();

            });
        }
        /// <summary>
        /// 关于
        /// </summary>
        public ICommand AboutCommand
        {
            // Same pattern as SettingCommand: a fresh command on each get that opens the About
            // window modally over the main window.
            get => new DelegateCommand(obj =>
            {
                Window window = new Views.Tool.About() { Owner = System.Windows.Application.Current.MainWindow };
                window.ShowDialog();
            });
        }
        /// <summary>
        /// Device type that NavigationBarViewModel switches on to pick pages. The value 2 selects
        /// the A16 pre-fitting and fine-tuning pages; 0, 1, null or any other value selects the
        /// standard ones.
        /// </summary>
        private int? _machinetype;
        public int? Amachinetype
        {
            get { return _machinetype; }
            set
            {
                _machinetype = value;
                OnPropertyChanged("Amachinetype");
            }
        }
        /// <summary>
        /// 拟合选择
        /// </summary>
        private FittingEnum _selectFitting = FittingEnum.HearingAid;
        public FittingEnum SelectFitting
        {
            get { return _selectFitting; }
            set
            {
                _selectFitting = value;
                OnPropertyChanged("SelectFitting");
            }
        }
    }
}
