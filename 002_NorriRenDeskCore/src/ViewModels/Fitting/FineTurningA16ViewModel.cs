/*
 * Keeps one value per channel per ear for two numeric families: the mpo integers and the cr
 * doubles. It also keeps a highlight brush per channel, an overall enabled flag and a
 * loading-indicator visibility, all as properties a WPF view can bind to. Every property has the
 * same shape: a private field with a default, a getter that returns it, and a setter that
 * overwrites it and raises PropertyChanged with the property's name written as a literal string.
 * Values for the same channel are tied together only by the number at the end of their names. No
 * member has to be called before another.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Media;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region _单例

        /// <summary>
        /// VM is static, so one slot is shared by every instance. Its private setter lets only code
        /// inside this class, across all its partial parts, fill it. Until something assigns it,
        /// reading VM yields null, so a caller that reaches the view model through this property
        /// needs it to have been set first.
        /// </summary>
        public static FineTurningA16ViewModel VM { get; private set; }

        #endregion _单例
        #region _IsEnabled整体使能

        bool _IsEnabledAll = false;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged,
        /// so writing false over false still makes bound controls re-read it. The literal
        /// "IsEnabledAll" must stay identical to the property name; renaming the property without
        /// the string would leave listeners waiting on a name that never fires.
        /// </summary>
        public bool IsEnabledAll { get { return _IsEnabledAll; } set { _IsEnabledAll = value; base.OnPropertyChanged("IsEnabledAll"); } }

        #endregion

        #region _LoadingCircle显示

        /// <summary>
        /// Collapsed, unlike Hidden, gives the element no layout space, so the default keeps the
        /// indicator out of the layout entirely until Visible is assigned.
        /// </summary>
        Visibility _loadingCircleVisibility = Visibility.Collapsed;
        public Visibility LoadingCircleVisibility
        {
            get
            {
                return _loadingCircleVisibility;
            }
            set
            {
                _loadingCircleVisibility = value;
                // Notification comes after the store, so a listener that reads the property inside
                // its handler sees the new value. Swapping these two lines would hand listeners
                // the old one, because the event is raised synchronously.
                base.OnPropertyChanged("LoadingCircleVisibility");
            }
        }

        #endregion

        #region _Wrdc输出功率_最大刺激声级(MPO)

        #region _output power _left

        /// <summary>
        /// Channel 1 of the left-ear mpo set. The set runs from 1 to 17, and each channel has its
        /// own field and property rather than an array slot. Code that addresses channel n must
        /// name Wrdc_mpo_leftn directly; for example, n = 9 means Wrdc_mpo_left9.
        /// </summary>
        int _wrdc_mpo_left1 = 0;
        /// <summary>
        /// The int type allows whole numbers only. C# won't convert a double to int implicitly, so
        /// a fractional result must be rounded or cast by the caller before it is assigned.
        /// </summary>
        public int Wrdc_mpo_left1 {
            get { return _wrdc_mpo_left1; }
            // There is no range check: any int, negative or huge, is stored and announced as it
            // is, so any limits must be enforced by whoever assigns.
            set { _wrdc_mpo_left1 = value; this.OnPropertyChanged("Wrdc_mpo_left1"); }
        }
        int _wrdc_mpo_left2 = 0;
        public int Wrdc_mpo_left2 {
            get { return _wrdc_mpo_left2; }
            // Only PropertyChanged is raised. The PropertyChanging event that ObservableObject
            // also offers stays silent for these setters, so handlers attached to it never see
            // these changes.
            set { _wrdc_mpo_left2 = value; this.OnPropertyChanged("Wrdc_mpo_left2"); }
        }
        int _wrdc_mpo_left3 = 0;
        public int Wrdc_mpo_left3 {
            get { return _wrdc_mpo_left3; }
            set { _wrdc_mpo_left3 = value; this.OnPropertyChanged("Wrdc_mpo_left3"); }
        }
        int _wrdc_mpo_left4 = 0;
        public int Wrdc_mpo_left4 {
            get { return _wrdc_mpo_left4; }
            set { _wrdc_mpo_left4 = value; this.OnPropertyChanged("Wrdc_mpo_left4"); }
        }
        int _wrdc_mpo_left5 = 0;
        public int Wrdc_mpo_left5 {
            get { return _wrdc_mpo_left5; }
            set { _wrdc_mpo_left5 = value; this.OnPropertyChanged("Wrdc_mpo_left5"); }
        }
        int _wrdc_mpo_left6 = 0;
        public int Wrdc_mpo_left6 {
            get { return _wrdc_mpo_left6; }
            set { _wrdc_mpo_left6 = value; this.OnPropertyChanged("Wrdc_mpo_left6"); }
        }
        int _wrdc_mpo_left7 = 0;
        public int Wrdc_mpo_left7 {
            get { return _wrdc_mpo_left7; }
            set { _wrdc_mpo_left7 = value; this.OnPropertyChanged("Wrdc_mpo_left7"); }
        }
        int _wrdc_mpo_left8 = 0;
        public int Wrdc_mpo_left8 {
            get { return _wrdc_mpo_left8; }
            set { _wrdc_mpo_left8 = value; this.OnPropertyChanged("Wrdc_mpo_left8"); }
        }
        /// <summary>
        /// Example: setting Wrdc_mpo_left9 = 100 stores 100 and raises
        /// PropertyChanged("Wrdc_mpo_left9"). Only bindings on that exact name refresh; the other
        /// sixteen left channels are not re-read.
        /// </summary>
        int _wrdc_mpo_left9 = 0;
        public int Wrdc_mpo_left9 {
            get { return _wrdc_mpo_left9; }
            set { _wrdc_mpo_left9 = value; this.OnPropertyChanged("Wrdc_mpo_left9"); }
        }
        int _wrdc_mpo_left10 = 0;
        public int Wrdc_mpo_left10 {
            get { return _wrdc_mpo_left10; }
            set { _wrdc_mpo_left10 = value; this.OnPropertyChanged("Wrdc_mpo_left10"); }
        }
        int _wrdc_mpo_left11 = 0;
        public int Wrdc_mpo_left11 {
            get { return _wrdc_mpo_left11; }
            set { _wrdc_mpo_left11 = value; this.OnPropertyChanged("Wrdc_mpo_left11"); }
        }
        int _wrdc_mpo_left12 = 0;
        public int Wrdc_mpo_left12 {
            get { return _wrdc_mpo_left12; }
            set { _wrdc_mpo_left12 = value; this.OnPropertyChanged("Wrdc_mpo_left12"); }
        }
        int _wrdc_mpo_left13 = 0;
        public int Wrdc_mpo_left13 {
            get { return _wrdc_mpo_left13; }
            set { _wrdc_mpo_left13 = value; this.OnPropertyChanged("Wrdc_mpo_left13"); }
        }
        int _wrdc_mpo_left14 = 0;
        public int Wrdc_mpo_left14 {
            get { return _wrdc_mpo_left14; }
            set { _wrdc_mpo_left14 = value; this.OnPropertyChanged("Wrdc_mpo_left14"); }
        }
        int _wrdc_mpo_left15 = 0;
        public int Wrdc_mpo_left15 {
            get { return _wrdc_mpo_left15; }
            set { _wrdc_mpo_left15 = value; this.OnPropertyChanged("Wrdc_mpo_left15"); }
        }
        int _wrdc_mpo_left16 = 0;
        public int Wrdc_mpo_left16 {
            get { return _wrdc_mpo_left16; }
            set { _wrdc_mpo_left16 = value; this.OnPropertyChanged("Wrdc_mpo_left16"); }
        }
        /// <summary>
        /// Channel 17 closes the left set. Adding an 18th channel needs a new field, a new property
        /// and a matching name string, because nothing here loops over channels.
        /// </summary>
        int _wrdc_mpo_left17 = 0;
        public int Wrdc_mpo_left17 {
            get { return _wrdc_mpo_left17; }
            set { _wrdc_mpo_left17 = value; this.OnPropertyChanged("Wrdc_mpo_left17"); }
        }

        #endregion _output power _left

        #region _output power _right

        /// <summary>
        /// Right-ear mpo channels mirror the left ones one to one, so Wrdc_mpo_right4 pairs with
        /// Wrdc_mpo_left4 by number only. Nothing keeps the two ears in step; copying one ear to
        /// the other means assigning each of the 17 pairs.
        /// </summary>
        int _wrdc_mpo_right1 = 0;
        public int Wrdc_mpo_right1 {
            get { return _wrdc_mpo_right1; }
            // Each notification string repeats the full property name, including the ear and the
            // number. If the string named another channel, the field would still change but a
            // different control would refresh.
            set { _wrdc_mpo_right1 = value; this.OnPropertyChanged("Wrdc_mpo_right1"); }
        }
        int _wrdc_mpo_right2 = 0;
        public int Wrdc_mpo_right2 {
            get { return _wrdc_mpo_right2; }
            set { _wrdc_mpo_right2 = value; this.OnPropertyChanged("Wrdc_mpo_right2"); }
        }
        int _wrdc_mpo_right3 = 0;
        public int Wrdc_mpo_right3 {
            get { return _wrdc_mpo_right3; }
            set { _wrdc_mpo_right3 = value; this.OnPropertyChanged("Wrdc_mpo_right3"); }
        }
        int _wrdc_mpo_right4 = 0;
        public int Wrdc_mpo_right4 {
            get { return _wrdc_mpo_right4; }
            set { _wrdc_mpo_right4 = value; this.OnPropertyChanged("Wrdc_mpo_right4"); }
        }
        int _wrdc_mpo_right5 = 0;
        public int Wrdc_mpo_right5 {
            get { return _wrdc_mpo_right5; }
            set { _wrdc_mpo_right5 = value; this.OnPropertyChanged("Wrdc_mpo_right5"); }
        }
        int _wrdc_mpo_right6 = 0;
        public int Wrdc_mpo_right6 {
            get { return _wrdc_mpo_right6; }
            set { _wrdc_mpo_right6 = value; this.OnPropertyChanged("Wrdc_mpo_right6"); }
        }
        int _wrdc_mpo_right7 = 0;
        public int Wrdc_mpo_right7 {
            get { return _wrdc_mpo_right7; }
            set { _wrdc_mpo_right7 = value; this.OnPropertyChanged("Wrdc_mpo_right7"); }
        }
        int _wrdc_mpo_right8 = 0;
        public int Wrdc_mpo_right8 {
            get { return _wrdc_mpo_right8; }
            set { _wrdc_mpo_right8 = value; this.OnPropertyChanged("Wrdc_mpo_right8"); }
        }
        /// <summary>
        /// Right channel 9 holds its own value. Setting Wrdc_mpo_right9 = 90 leaves Wrdc_mpo_left9
        /// as it was, for example still 0 on a fresh instance.
        /// </summary>
        int _wrdc_mpo_right9 = 0;
        public int Wrdc_mpo_right9 {
            get { return _wrdc_mpo_right9; }
            set { _wrdc_mpo_right9 = value; this.OnPropertyChanged("Wrdc_mpo_right9"); }
        }
        int _wrdc_mpo_right10 = 0;
        public int Wrdc_mpo_right10 {
            get { return _wrdc_mpo_right10; }
            set { _wrdc_mpo_right10 = value; this.OnPropertyChanged("Wrdc_mpo_right10"); }
        }
        int _wrdc_mpo_right11 = 0;
        public int Wrdc_mpo_right11 {
            get { return _wrdc_mpo_right11; }
            set { _wrdc_mpo_right11 = value; this.OnPropertyChanged("Wrdc_mpo_right11"); }
        }
        int _wrdc_mpo_right12 = 0;
        public int Wrdc_mpo_right12 {
            get { return _wrdc_mpo_right12; }
            set { _wrdc_mpo_right12 = value; this.OnPropertyChanged("Wrdc_mpo_right12"); }
        }
        int _wrdc_mpo_right13 = 0;
        public int Wrdc_mpo_right13 {
            get { return _wrdc_mpo_right13; }
            set { _wrdc_mpo_right13 = value; this.OnPropertyChanged("Wrdc_mpo_right13"); }
        }
        int _wrdc_mpo_right14 = 0;
        public int Wrdc_mpo_right14 {
            get { return _wrdc_mpo_right14; }
            set { _wrdc_mpo_right14 = value; this.OnPropertyChanged("Wrdc_mpo_right14"); }
        }
        int _wrdc_mpo_right15 = 0;
        public int Wrdc_mpo_right15 {
            get { return _wrdc_mpo_right15; }
            set { _wrdc_mpo_right15 = value; this.OnPropertyChanged("Wrdc_mpo_right15"); }
        }
        int _wrdc_mpo_right16 = 0;
        public int Wrdc_mpo_right16 {
            get { return _wrdc_mpo_right16; }
            set { _wrdc_mpo_right16 = value; this.OnPropertyChanged("Wrdc_mpo_right16"); }
        }
        /// <summary>
        /// This is the last right-ear mpo channel. Like every mpo field, it reads 0 until a value
        /// is assigned.
        /// </summary>
        int _wrdc_mpo_right17 = 0;
        public int Wrdc_mpo_right17 {
            get { return _wrdc_mpo_right17; }
            set { _wrdc_mpo_right17 = value; this.OnPropertyChanged("Wrdc_mpo_right17"); }
        }
        #endregion _output power _right

        #region _左耳16通道功率颜色状态代码

        /// <summary>
        /// This brush pairs with Wrdc_mpo_left1 by number. Brushes.White is a frozen shared
        /// instance, so every colour field can start with the same object, but its Color can't be
        /// changed in place; assign a different brush to recolour a channel.
        /// </summary>
        private Brush _wrdcBclkColor_mpo_left1 = Brushes.White;
        /// <summary>
        /// The setter accepts a brush created on a worker thread, but WPF can render it on the UI
        /// thread only if it is frozen. Freeze brushes made off the UI thread before storing them.
        /// </summary>
        public Brush WrdcBclkColor_mpo_left1 { get { return _wrdcBclkColor_mpo_left1; } set { _wrdcBclkColor_mpo_left1 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left1"); } }
        private Brush _wrdcBclkColor_mpo_left2 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left2 { get { return _wrdcBclkColor_mpo_left2; } set { _wrdcBclkColor_mpo_left2 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left2"); } }
        private Brush _wrdcBclkColor_mpo_left3 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left3 { get { return _wrdcBclkColor_mpo_left3; } set { _wrdcBclkColor_mpo_left3 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left3"); } }
        private Brush _wrdcBclkColor_mpo_left4 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left4 { get { return _wrdcBclkColor_mpo_left4; } set { _wrdcBclkColor_mpo_left4 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left4"); } }
        private Brush _wrdcBclkColor_mpo_left5 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left5 { get { return _wrdcBclkColor_mpo_left5; } set { _wrdcBclkColor_mpo_left5 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left5"); } }
        private Brush _wrdcBclkColor_mpo_left6 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left6 { get { return _wrdcBclkColor_mpo_left6; } set { _wrdcBclkColor_mpo_left6 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left6"); } }
        private Brush _wrdcBclkColor_mpo_left7 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left7 { get { return _wrdcBclkColor_mpo_left7; } set { _wrdcBclkColor_mpo_left7 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left7"); } }
        private Brush _wrdcBclkColor_mpo_left8 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left8 { get { return _wrdcBclkColor_mpo_left8; } set { _wrdcBclkColor_mpo_left8 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left8"); } }
        private Brush _wrdcBclkColor_mpo_left9 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left9 { get { return _wrdcBclkColor_mpo_left9; } set { _wrdcBclkColor_mpo_left9 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left9"); } }
        private Brush _wrdcBclkColor_mpo_left10 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left10 { get { return _wrdcBclkColor_mpo_left10; } set { _wrdcBclkColor_mpo_left10 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left10"); } }
        private Brush _wrdcBclkColor_mpo_left11 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left11 { get { return _wrdcBclkColor_mpo_left11; } set { _wrdcBclkColor_mpo_left11 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left11"); } }
        private Brush _wrdcBclkColor_mpo_left12 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left12 { get { return _wrdcBclkColor_mpo_left12; } set { _wrdcBclkColor_mpo_left12 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left12"); } }
        private Brush _wrdcBclkColor_mpo_left13 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left13 { get { return _wrdcBclkColor_mpo_left13; } set { _wrdcBclkColor_mpo_left13 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left13"); } }
        private Brush _wrdcBclkColor_mpo_left14 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left14 { get { return _wrdcBclkColor_mpo_left14; } set { _wrdcBclkColor_mpo_left14 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left14"); } }
        private Brush _wrdcBclkColor_mpo_left15 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left15 { get { return _wrdcBclkColor_mpo_left15; } set { _wrdcBclkColor_mpo_left15 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left15"); } }
        private Brush _wrdcBclkColor_mpo_left16 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left16 { get { return _wrdcBclkColor_mpo_left16; } set { _wrdcBclkColor_mpo_left16 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left16"); } }
        /// <summary>
        /// Channel 17's brush completes the left set and matches Wrdc_mpo_left17, so the value and
        /// colour families must grow or shrink together.
        /// </summary>
        private Brush _wrdcBclkColor_mpo_left17 = Brushes.White;
        public Brush WrdcBclkColor_mpo_left17 { get { return _wrdcBclkColor_mpo_left17; } set { _wrdcBclkColor_mpo_left17 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_left17"); } }

        #endregion 16通道_功率颜色

        #region _右耳16通道功率颜色状态代码

        /// <summary>
        /// The right-ear mpo brushes follow the same pairing: WrdcBclkColor_mpo_right6 goes with
        /// Wrdc_mpo_right6. Setting one never touches the other, so changing a value and its
        /// highlight takes two assignments and raises two notifications.
        /// </summary>
        private Brush _wrdcBclkColor_mpo_right1 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right1 { get { return _wrdcBclkColor_mpo_right1; } set { _wrdcBclkColor_mpo_right1 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right1"); } }
        private Brush _wrdcBclkColor_mpo_right2 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right2 { get { return _wrdcBclkColor_mpo_right2; } set { _wrdcBclkColor_mpo_right2 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right2"); } }
        private Brush _wrdcBclkColor_mpo_right3 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right3 { get { return _wrdcBclkColor_mpo_right3; } set { _wrdcBclkColor_mpo_right3 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right3"); } }
        private Brush _wrdcBclkColor_mpo_right4 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right4 { get { return _wrdcBclkColor_mpo_right4; } set { _wrdcBclkColor_mpo_right4 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right4"); } }
        private Brush _wrdcBclkColor_mpo_right5 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right5 { get { return _wrdcBclkColor_mpo_right5; } set { _wrdcBclkColor_mpo_right5 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right5"); } }
        private Brush _wrdcBclkColor_mpo_right6 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right6 { get { return _wrdcBclkColor_mpo_right6; } set { _wrdcBclkColor_mpo_right6 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right6"); } }
        private Brush _wrdcBclkColor_mpo_right7 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right7 { get { return _wrdcBclkColor_mpo_right7; } set { _wrdcBclkColor_mpo_right7 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right7"); } }
        private Brush _wrdcBclkColor_mpo_right8 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right8 { get { return _wrdcBclkColor_mpo_right8; } set { _wrdcBclkColor_mpo_right8 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right8"); } }
        private Brush _wrdcBclkColor_mpo_right9 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right9 { get { return _wrdcBclkColor_mpo_right9; } set { _wrdcBclkColor_mpo_right9 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right9"); } }
        private Brush _wrdcBclkColor_mpo_right10 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right10 { get { return _wrdcBclkColor_mpo_right10; } set { _wrdcBclkColor_mpo_right10 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right10"); } }
        private Brush _wrdcBclkColor_mpo_right11 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right11 { get { return _wrdcBclkColor_mpo_right11; } set { _wrdcBclkColor_mpo_right11 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right11"); } }
        private Brush _wrdcBclkColor_mpo_right12 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right12 { get { return _wrdcBclkColor_mpo_right12; } set { _wrdcBclkColor_mpo_right12 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right12"); } }
        private Brush _wrdcBclkColor_mpo_right13 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right13 { get { return _wrdcBclkColor_mpo_right13; } set { _wrdcBclkColor_mpo_right13 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right13"); } }
        private Brush _wrdcBclkColor_mpo_right14 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right14 { get { return _wrdcBclkColor_mpo_right14; } set { _wrdcBclkColor_mpo_right14 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right14"); } }
        private Brush _wrdcBclkColor_mpo_right15 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right15 { get { return _wrdcBclkColor_mpo_right15; } set { _wrdcBclkColor_mpo_right15 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right15"); } }
        private Brush _wrdcBclkColor_mpo_right16 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right16 { get { return _wrdcBclkColor_mpo_right16; } set { _wrdcBclkColor_mpo_right16 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right16"); } }
        /// <summary>
        /// Every right channel shows the same white brush until a caller assigns another. Nothing
        /// resets the colours, so returning to the start state means assigning Brushes.White back
        /// to each one.
        /// </summary>
        private Brush _wrdcBclkColor_mpo_right17 = Brushes.White;
        public Brush WrdcBclkColor_mpo_right17 { get { return _wrdcBclkColor_mpo_right17; } set { _wrdcBclkColor_mpo_right17 = value; base.OnPropertyChanged("WrdcBclkColor_mpo_right17"); } }

        #endregion

        #endregion

        #region _Wrdc圧縮閾値

        #region _Wrdc圧縮閾値 _left

        /// <summary>
        /// The cr values are doubles, unlike the int mpo values, so a fractional setting such as
        /// 2.5 is stored exactly as given. The field starts at 0.
        /// </summary>
        double _wrdc_cr_left1 = 0;
        /// <summary>
        /// These properties begin with a lower-case letter, and the notification string repeats
        /// that casing. A binding path written as Wrdc_cr_left1 names a different property, which
        /// doesn't exist.
        /// </summary>
        public double wrdc_cr_left1 {
            get { return _wrdc_cr_left1; }
            // As with the int setters, double.NaN or infinity passes straight through unchecked,
            // and assigning 1.0 over 1.0 still notifies.
            set { _wrdc_cr_left1 = value; this.OnPropertyChanged("wrdc_cr_left1"); }
        }
        double _wrdc_cr_left2 = 0;
        public double wrdc_cr_left2 {
            get { return _wrdc_cr_left2; }
            set { _wrdc_cr_left2 = value; this.OnPropertyChanged("wrdc_cr_left2"); }
        }
        double _wrdc_cr_left3 = 0;
        public double wrdc_cr_left3 {
            get { return _wrdc_cr_left3; }
            set { _wrdc_cr_left3 = value; this.OnPropertyChanged("wrdc_cr_left3"); }
        }
        double _wrdc_cr_left4 = 0;
        public double wrdc_cr_left4 {
            get { return _wrdc_cr_left4; }
            set { _wrdc_cr_left4 = value; this.OnPropertyChanged("wrdc_cr_left4"); }
        }
        double _wrdc_cr_left5 = 0;
        public double wrdc_cr_left5 {
            get { return _wrdc_cr_left5; }
            set { _wrdc_cr_left5 = value; this.OnPropertyChanged("wrdc_cr_left5"); }
        }
        double _wrdc_cr_left6 = 0;
        public double wrdc_cr_left6 {
            get { return _wrdc_cr_left6; }
            set { _wrdc_cr_left6 = value; this.OnPropertyChanged("wrdc_cr_left6"); }
        }
        double _wrdc_cr_left7 = 0;
        public double wrdc_cr_left7 {
            get { return _wrdc_cr_left7; }
            set { _wrdc_cr_left7 = value; this.OnPropertyChanged("wrdc_cr_left7"); }
        }
        double _wrdc_cr_left8 = 0;
        public double wrdc_cr_left8 {
            get { return _wrdc_cr_left8; }
            set { _wrdc_cr_left8 = value; this.OnPropertyChanged("wrdc_cr_left8"); }
        }
        /// <summary>
        /// Example: assigning wrdc_cr_left9 = 1.75 stores 1.75 and raises
        /// PropertyChanged("wrdc_cr_left9"). Only that channel's bindings refresh.
        /// </summary>
        double _wrdc_cr_left9 = 0;
        public double wrdc_cr_left9 {
            get { return _wrdc_cr_left9; }
            set { _wrdc_cr_left9 = value; this.OnPropertyChanged("wrdc_cr_left9"); }
        }
        double _wrdc_cr_left10 = 0;
        public double wrdc_cr_left10 {
            get { return _wrdc_cr_left10; }
            set { _wrdc_cr_left10 = value; this.OnPropertyChanged("wrdc_cr_left10"); }
        }
        double _wrdc_cr_left11 = 0;
        public double wrdc_cr_left11 {
            get { return _wrdc_cr_left11; }
            set { _wrdc_cr_left11 = value; this.OnPropertyChanged("wrdc_cr_left11"); }
        }
        double _wrdc_cr_left12 = 0;
        public double wrdc_cr_left12 {
            get { return _wrdc_cr_left12; }
            set { _wrdc_cr_left12 = value; this.OnPropertyChanged("wrdc_cr_left12"); }
        }
        double _wrdc_cr_left13 = 0;
        public double wrdc_cr_left13 {
            get { return _wrdc_cr_left13; }
            set { _wrdc_cr_left13 = value; this.OnPropertyChanged("wrdc_cr_left13"); }
        }
        double _wrdc_cr_left14 = 0;
        public double wrdc_cr_left14 {
            get { return _wrdc_cr_left14; }
            set { _wrdc_cr_left14 = value; this.OnPropertyChanged("wrdc_cr_left14"); }
        }
        double _wrdc_cr_left15 = 0;
        public double wrdc_cr_left15 {
            get { return _wrdc_cr_left15; }
            set { _wrdc_cr_left15 = value; this.OnPropertyChanged("wrdc_cr_left15"); }
        }
        double _wrdc_cr_left16 = 0;
        public double wrdc_cr_left16 {
            get { return _wrdc_cr_left16; }
            set { _wrdc_cr_left16 = value; this.OnPropertyChanged("wrdc_cr_left16"); }
        }
        /// <summary>
        /// There are seventeen left cr channels in all, numbered the same way as the mpo channels,
        /// so channel n of either family carries the same suffix.
        /// </summary>
        double _wrdc_cr_left17 = 0;
        public double wrdc_cr_left17 {
            get { return _wrdc_cr_left17; }
            set { _wrdc_cr_left17 = value; this.OnPropertyChanged("wrdc_cr_left17"); }
        }

        #endregion _wrdc_cr _left

        #region _Wrdc圧縮閾値 _right

        /// <summary>
        /// The right-ear cr values mirror the left set channel for channel, and each is
        /// independent. There is no shared setter, so logic applied to one channel must be repeated
        /// for each of them.
        /// </summary>
        double _wrdc_cr_right1 = 0;
        public double wrdc_cr_right1 {
            get { return _wrdc_cr_right1; }
            set { _wrdc_cr_right1 = value; this.OnPropertyChanged("wrdc_cr_right1"); }
        }
        double _wrdc_cr_right2 = 0;
        public double wrdc_cr_right2 {
            get { return _wrdc_cr_right2; }
            set { _wrdc_cr_right2 = value; this.OnPropertyChanged("wrdc_cr_right2"); }
        }
        double _wrdc_cr_right3 = 0;
        public double wrdc_cr_right3 {
            get { return _wrdc_cr_right3; }
            set { _wrdc_cr_right3 = value; this.OnPropertyChanged("wrdc_cr_right3"); }
        }
        double _wrdc_cr_right4 = 0;
        public double wrdc_cr_right4 {
            get { return _wrdc_cr_right4; }
            set { _wrdc_cr_right4 = value; this.OnPropertyChanged("wrdc_cr_right4"); }
        }
        double _wrdc_cr_right5 = 0;
        public double wrdc_cr_right5 {
            get { return _wrdc_cr_right5; }
            set { _wrdc_cr_right5 = value; this.OnPropertyChanged("wrdc_cr_right5"); }
        }
        double _wrdc_cr_right6 = 0;
        public double wrdc_cr_right6 {
            get { return _wrdc_cr_right6; }
            set { _wrdc_cr_right6 = value; this.OnPropertyChanged("wrdc_cr_right6"); }
        }
        double _wrdc_cr_right7 = 0;
        public double wrdc_cr_right7 {
            get { return _wrdc_cr_right7; }
            set { _wrdc_cr_right7 = value; this.OnPropertyChanged("wrdc_cr_right7"); }
        }
        double _wrdc_cr_right8 = 0;
        public double wrdc_cr_right8 {
            get { return _wrdc_cr_right8; }
            set { _wrdc_cr_right8 = value; this.OnPropertyChanged("wrdc_cr_right8"); }
        }
        double _wrdc_cr_right9 = 0;
        public double wrdc_cr_right9 {
            get { return _wrdc_cr_right9; }
            set { _wrdc_cr_right9 = value; this.OnPropertyChanged("wrdc_cr_right9"); }
        }
        /// <summary>
        /// Right channel 10 has its own field. For example, wrdc_cr_right10 = 3 raises only
        /// "wrdc_cr_right10", and wrdc_cr_left10 keeps its own value.
        /// </summary>
        double _wrdc_cr_right10 = 0;
        public double wrdc_cr_right10 {
            get { return _wrdc_cr_right10; }
            set { _wrdc_cr_right10 = value; this.OnPropertyChanged("wrdc_cr_right10"); }
        }
        double _wrdc_cr_right11 = 0;
        public double wrdc_cr_right11 {
            get { return _wrdc_cr_right11; }
            set { _wrdc_cr_right11 = value; this.OnPropertyChanged("wrdc_cr_right11"); }
        }
        double _wrdc_cr_right12 = 0;
        public double wrdc_cr_right12 {
            get { return _wrdc_cr_right12; }
            set { _wrdc_cr_right12 = value; this.OnPropertyChanged("wrdc_cr_right12"); }
        }
        double _wrdc_cr_right13 = 0;
        public double wrdc_cr_right13 {
            get { return _wrdc_cr_right13; }
            set { _wrdc_cr_right13 = value; this.OnPropertyChanged("wrdc_cr_right13"); }
        }
        double _wrdc_cr_right14 = 0;
        public double wrdc_cr_right14 {
            get { return _wrdc_cr_right14; }
            set { _wrdc_cr_right14 = value; this.OnPropertyChanged("wrdc_cr_right14"); }
        }
        double _wrdc_cr_right15 = 0;
        public double wrdc_cr_right15 {
            get { return _wrdc_cr_right15; }
            set { _wrdc_cr_right15 = value; this.OnPropertyChanged("wrdc_cr_right15"); }
        }
        double _wrdc_cr_right16 = 0;
        public double wrdc_cr_right16 {
            get { return _wrdc_cr_right16; }
            set { _wrdc_cr_right16 = value; this.OnPropertyChanged("wrdc_cr_right16"); }
        }
        /// <summary>
        /// This is the final right-ear cr channel. Reading it before any assignment returns the
        /// field's default of 0.
        /// </summary>
        double _wrdc_cr_right17 = 0;
        public double wrdc_cr_right17 {
            get { return _wrdc_cr_right17; }
            set { _wrdc_cr_right17 = value; this.OnPropertyChanged("wrdc_cr_right17"); }
        }
        #endregion _Wrdc圧縮閾値 _右耳通道

        #region _Wrdc圧縮閾値颜色状态代码

        /// <summary>
        /// The left-ear cr brushes pair by number: wrdcBclkColor_cr_leftn goes with wrdc_cr_leftn.
        /// They also start with a lower-case letter, and the notification name carries that letter.
        /// </summary>
        private Brush _wrdcBclkColor_cr_left1 = Brushes.White;
        /// <summary>
        /// Each brush notifies on its own, so a view can recolour one channel without re-reading
        /// the others. For example, setting wrdcBclkColor_cr_left1 raises only
        /// "wrdcBclkColor_cr_left1".
        /// </summary>
        public Brush wrdcBclkColor_cr_left1 { get { return _wrdcBclkColor_cr_left1; } set { _wrdcBclkColor_cr_left1 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left1"); } }
        private Brush _wrdcBclkColor_cr_left2 = Brushes.White;
        public Brush wrdcBclkColor_cr_left2 { get { return _wrdcBclkColor_cr_left2; } set { _wrdcBclkColor_cr_left2 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left2"); } }
        private Brush _wrdcBclkColor_cr_left3 = Brushes.White;
        public Brush wrdcBclkColor_cr_left3 { get { return _wrdcBclkColor_cr_left3; } set { _wrdcBclkColor_cr_left3 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left3"); } }
        private Brush _wrdcBclkColor_cr_left4 = Brushes.White;
        public Brush wrdcBclkColor_cr_left4 { get { return _wrdcBclkColor_cr_left4; } set { _wrdcBclkColor_cr_left4 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left4"); } }
        private Brush _wrdcBclkColor_cr_left5 = Brushes.White;
        public Brush wrdcBclkColor_cr_left5 { get { return _wrdcBclkColor_cr_left5; } set { _wrdcBclkColor_cr_left5 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left5"); } }
        private Brush _wrdcBclkColor_cr_left6 = Brushes.White;
        public Brush wrdcBclkColor_cr_left6 { get { return _wrdcBclkColor_cr_left6; } set { _wrdcBclkColor_cr_left6 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left6"); } }
        private Brush _wrdcBclkColor_cr_left7 = Brushes.White;
        public Brush wrdcBclkColor_cr_left7 { get { return _wrdcBclkColor_cr_left7; } set { _wrdcBclkColor_cr_left7 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left7"); } }
        private Brush _wrdcBclkColor_cr_left8 = Brushes.White;
        public Brush wrdcBclkColor_cr_left8 { get { return _wrdcBclkColor_cr_left8; } set { _wrdcBclkColor_cr_left8 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left8"); } }
        private Brush _wrdcBclkColor_cr_left9 = Brushes.White;
        public Brush wrdcBclkColor_cr_left9 { get { return _wrdcBclkColor_cr_left9; } set { _wrdcBclkColor_cr_left9 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left9"); } }
        private Brush _wrdcBclkColor_cr_left10 = Brushes.White;
        public Brush wrdcBclkColor_cr_left10 { get { return _wrdcBclkColor_cr_left10; } set { _wrdcBclkColor_cr_left10 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left10"); } }
        private Brush _wrdcBclkColor_cr_left11 = Brushes.White;
        public Brush wrdcBclkColor_cr_left11 { get { return _wrdcBclkColor_cr_left11; } set { _wrdcBclkColor_cr_left11 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left11"); } }
        private Brush _wrdcBclkColor_cr_left12 = Brushes.White;
        public Brush wrdcBclkColor_cr_left12 { get { return _wrdcBclkColor_cr_left12; } set { _wrdcBclkColor_cr_left12 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left12"); } }
        private Brush _wrdcBclkColor_cr_left13 = Brushes.White;
        public Brush wrdcBclkColor_cr_left13 { get { return _wrdcBclkColor_cr_left13; } set { _wrdcBclkColor_cr_left13 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left13"); } }
        private Brush _wrdcBclkColor_cr_left14 = Brushes.White;
        public Brush wrdcBclkColor_cr_left14 { get { return _wrdcBclkColor_cr_left14; } set { _wrdcBclkColor_cr_left14 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left14"); } }
        private Brush _wrdcBclkColor_cr_left15 = Brushes.White;
        public Brush wrdcBclkColor_cr_left15 { get { return _wrdcBclkColor_cr_left15; } set { _wrdcBclkColor_cr_left15 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left15"); } }
        private Brush _wrdcBclkColor_cr_left16 = Brushes.White;
        public Brush wrdcBclkColor_cr_left16 { get { return _wrdcBclkColor_cr_left16; } set { _wrdcBclkColor_cr_left16 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left16"); } }
        /// <summary>
        /// This is the last left cr brush and matches wrdc_cr_left17. It starts with the same
        /// frozen white brush as the others.
        /// </summary>
        private Brush _wrdcBclkColor_cr_left17 = Brushes.White;
        public Brush wrdcBclkColor_cr_left17 { get { return _wrdcBclkColor_cr_left17; } set { _wrdcBclkColor_cr_left17 = value; base.OnPropertyChanged("wrdcBclkColor_cr_left17"); } }

        /// <summary>
        /// The right-ear cr brushes begin here, with the same white default and notify-on-every-set
        /// setter. wrdcBclkColor_cr_right1 pairs with wrdc_cr_right1.
        /// </summary>
        private Brush _wrdcBclkColor_cr_right1 = Brushes.White;
        public Brush wrdcBclkColor_cr_right1 { get { return _wrdcBclkColor_cr_right1; } set { _wrdcBclkColor_cr_right1 = value; base.OnPropertyChanged("wrdcBclkColor_cr_right1"); } }
        private Brush _wrdcBclkColor_cr_right2 = Brushes.White;
        public Brush wrdcBclkColor_cr_right2 { get { return _wrdcBclkColor_cr_right2; } set { _wrdcBclkColor_cr_right2 = value; base.OnPropertyChanged("wrdcBclkColor_cr_right2"); } }
        private Brush _wrdcBclkColor_cr_right3 = Brushes.White;
        /// <summary>
        /// Assigning the same brush object again still raises the notification, because the setter
        /// compares nothing before it stores and notifies.
        /// </summary>
        public Brush wrdcBclkColor_cr_right3 { get { return _wrdcBclkColor_cr_right3; } set { _wrdcBclkColor_cr_right3 = value; base.OnPropertyChanged("wrdcBclkColor_cr_right3"); } }

        #endregion _wrdc_cr.颜色状态代码

        #endregion

    }
}
