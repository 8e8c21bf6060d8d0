/*
 * Holds the per-channel numbers and display brushes that a fine-tuning screen binds to, as plain
 * observable properties on an ObservableObject. Every property pairs a private backing field with
 * a getter that returns it and a setter that stores the new value and then raises PropertyChanged
 * under the property's own name, so a WPF binding on that path re-reads the getter. The data falls
 * into integer MPO values and double CR values for channels 1 to 17 of each ear, plus nullable
 * brushes that colour those channels. IsEnabledAll and LoadingCircleVisibility sit beside them as
 * screen-wide flags. No setter validates, clamps or derives anything, and no property reads
 * another, so callers may assign them in any order and each one changes alone.
 */
using System.Windows;
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Infrastructure;
using NorriRen.Region.IServices;


namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    ///  配方微调模型
    /// </summary>
    public partial class FineTurningViewModel: ObservableObject
    {
        /// <summary>
        /// Static slot through which other code can reach an instance. The private setter means
        /// only code inside this class can assign it. Until that happens it reads null, and
        /// dereferencing it then throws NullReferenceException, so callers that may run early
        /// should check it first.
        /// </summary>
        public static FineTurningViewModel VM { get; private set; }

        /// <summary>
        /// Starts true, so bound controls are usable from the first render. A binding picks up this
        /// initial value when it attaches, without needing any change notification.
        /// </summary>
        private bool _IsEnabledAll = true;
        /// <summary>
        /// The setter has no equality check: assigning true while it is already true still raises
        /// PropertyChanged, and every bound target re-reads the value. All other setters in this
        /// class behave the same way.
        /// </summary>
        public bool IsEnabledAll
        {
            get { return _IsEnabledAll; }
            set
            {
                // The field is written before the notification so that a PropertyChanged handler
                // reading IsEnabledAll sees the new value. Swapping the two lines would hand
                // listeners the stale value. Every setter below keeps this same order.
                _IsEnabledAll = value;
                OnPropertyChanged(nameof(IsEnabledAll));
            }
        }

        /// <summary>
        ///  控制加载效果
        /// </summary>
        private Visibility _loadingCircleVisibility = Visibility.Collapsed;
        /// <summary>
        /// Starts Collapsed, which in WPF hides the element and also gives it no layout space.
        /// Hidden would hide it but keep its space. Visible, Hidden and Collapsed are all accepted,
        /// since the setter stores whatever it is given.
        /// </summary>
        public Visibility LoadingCircleVisibility { get { return _loadingCircleVisibility; }
            set
            {
                _loadingCircleVisibility = value;
                // The event name comes from nameof, so renaming the property renames the string
                // with it. If a hand-typed string did not match the property name, bindings would
                // keep showing the old value and WPF would report no error.
                OnPropertyChanged(nameof(LoadingCircleVisibility));
            }
        }
        #region MPO Left 数据

        /// <summary>
        /// Backing field for left-ear MPO channel 1. As an int it starts at 0, so a bound control
        /// shows 0 until real data is assigned.
        /// </summary>
        private int _wrdc_mpo_left1;
        /// <summary>
        /// Worked case: assigning Wrdc_mpo_left1 = 5 stores 5 in _wrdc_mpo_left1 and raises
        /// PropertyChanged("Wrdc_mpo_left1"). A binding with exactly that path then calls the
        /// getter and displays 5, while bindings on other channels are untouched.
        /// </summary>
        public int Wrdc_mpo_left1
        {
            get { return _wrdc_mpo_left1; }
            set
            {
                _wrdc_mpo_left1 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left1));
            }
        }

        /// <summary>
        /// The channel number exists only in the property name. No array or index links channels 1
        /// to 17, so code that walks every channel has to name each property in turn.
        /// </summary>
        private int _wrdc_mpo_left2;
        /// <summary>
        /// Holds whole numbers only. If a TextBox bound here receives text such as 2.5, WPF binding
        /// fails to convert it to int and leaves this property at its previous value.
        /// </summary>
        public int Wrdc_mpo_left2
        {
            get { return _wrdc_mpo_left2; }
            set
            {
                _wrdc_mpo_left2 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left2));
            }
        }

        /// <summary>
        /// Channel 3 of the left MPO set. Like its neighbours, it is stored exactly as assigned.
        /// </summary>
        private int _wrdc_mpo_left3;
        /// <summary>
        /// No range check is made, so negative values or values near int.MaxValue reach the bound
        /// control unchanged.
        /// </summary>
        public int Wrdc_mpo_left3
        {
            get { return _wrdc_mpo_left3; }
            set
            {
                _wrdc_mpo_left3 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left3));
            }
        }

        /// <summary>
        /// Channel 4 backing field; it is private, so writes must go through the property or the UI
        /// will not be told.
        /// </summary>
        private int _wrdc_mpo_left4;
        /// <summary>
        /// Writing _wrdc_mpo_left4 directly from inside this class would change the value without
        /// raising PropertyChanged, and the screen would keep showing the old number.
        /// </summary>
        public int Wrdc_mpo_left4
        {
            get { return _wrdc_mpo_left4; }
            set
            {
                _wrdc_mpo_left4 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left4));
            }
        }

        /// <summary>
        /// Channel 5 field. Its default of 0 is indistinguishable from a real 0, because int here
        /// is not nullable.
        /// </summary>
        private int _wrdc_mpo_left5;
        /// <summary>
        /// Listeners receive only the property name, not the old or new value. A handler that needs
        /// the new value must read Wrdc_mpo_left5 itself.
        /// </summary>
        public int Wrdc_mpo_left5
        {
            get { return _wrdc_mpo_left5; }
            set
            {
                _wrdc_mpo_left5 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left5));
            }
        }
        /// <summary>
        /// Channel 6 field of the left MPO set.
        /// </summary>
        private int _wrdc_mpo_left6;
        /// <summary>
        /// WPF raises PropertyChanged updates for scalar bindings onto the UI thread, so this int
        /// may be set from a background thread. The brush properties below are different: a Brush
        /// must be frozen before it can cross threads.
        /// </summary>
        public int Wrdc_mpo_left6
        {
            get { return _wrdc_mpo_left6; }
            set
            {
                _wrdc_mpo_left6 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left6));
            }
        }

        /// <summary>
        /// Channel 7 field, independent of every other field in the class.
        /// </summary>
        private int _wrdc_mpo_left7;
        /// <summary>
        /// Setting this property never touches the matching brush WrdcBclkColor_mpo_left7. A caller
        /// that changes the value and wants a new colour must set both properties.
        /// </summary>
        public int Wrdc_mpo_left7
        {
            get { return _wrdc_mpo_left7; }
            set
            {
                _wrdc_mpo_left7 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left7));
            }
        }

        /// <summary>
        /// Channel 8 field.
        /// </summary>
        private int _wrdc_mpo_left8;
        /// <summary>
        /// Worked case: going from 0 to 3 and back to 0 raises two notifications. Repeating the
        /// last assignment of 0 raises a third, because no comparison is made.
        /// </summary>
        public int Wrdc_mpo_left8
        {
            get { return _wrdc_mpo_left8; }
            set
            {
                _wrdc_mpo_left8 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left8));
            }
        }

        /// <summary>
        /// Channel 9 field.
        /// </summary>
        private int _wrdc_mpo_left9;
        /// <summary>
        /// Same store-then-notify pattern as channel 1. The name string "Wrdc_mpo_left9" is what a
        /// XAML binding path must match.
        /// </summary>
        public int Wrdc_mpo_left9
        {
            get { return _wrdc_mpo_left9; }
            set
            {
                _wrdc_mpo_left9 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left9));
            }
        }

        /// <summary>
        /// Channel 10 field; the numbering has no gaps from 1 to 17.
        /// </summary>
        private int _wrdc_mpo_left10;
        /// <summary>
        /// Channel 10 property. Its name ends in 10, so code that builds names like "Wrdc_mpo_left"
        /// + n must not strip leading digits.
        /// </summary>
        public int Wrdc_mpo_left10
        {
            get { return _wrdc_mpo_left10; }
            set
            {
                _wrdc_mpo_left10 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left10));
            }
        }

        /// <summary>
        /// Channel 11 field.
        /// </summary>
        private int _wrdc_mpo_left11;
        /// <summary>
        /// Channel 11 property, with a setter that does no validation.
        /// </summary>
        public int Wrdc_mpo_left11
        {
            get { return _wrdc_mpo_left11; }
            set
            {
                _wrdc_mpo_left11 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left11));
            }
        }

        /// <summary>
        /// Channel 12 field.
        /// </summary>
        private int _wrdc_mpo_left12;
        /// <summary>
        /// Channel 12 property. Any assignment, even an unchanged one, refreshes its binding.
        /// </summary>
        public int Wrdc_mpo_left12
        {
            get { return _wrdc_mpo_left12; }
            set
            {
                _wrdc_mpo_left12 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left12));
            }
        }

        /// <summary>
        /// Channel 13 field.
        /// </summary>
        private int _wrdc_mpo_left13;
        /// <summary>
        /// Channel 13 property.
        /// </summary>
        public int Wrdc_mpo_left13
        {
            get { return _wrdc_mpo_left13; }
            set
            {
                _wrdc_mpo_left13 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left13));
            }
        }

        /// <summary>
        /// Channel 14 field.
        /// </summary>
        private int _wrdc_mpo_left14;
        /// <summary>
        /// Channel 14 property; its notification name comes from nameof, as on every other
        /// property.
        /// </summary>
        public int Wrdc_mpo_left14
        {
            get { return _wrdc_mpo_left14; }
            set
            {
                _wrdc_mpo_left14 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left14));
            }
        }

        /// <summary>
        /// Channel 15 field.
        /// </summary>
        private int _wrdc_mpo_left15;
        /// <summary>
        /// Channel 15 property.
        /// </summary>
        public int Wrdc_mpo_left15
        {
            get { return _wrdc_mpo_left15; }
            set
            {
                _wrdc_mpo_left15 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left15));
            }
        }
        /// <summary>
        /// Channel 16 field. Adding a channel beyond 17 would need its own field, property, nameof
        /// notification and XAML binding, because nothing here is generated in a loop.
        /// </summary>
        private int _wrdc_mpo_left16;
        /// <summary>
        /// Channel 16 property.
        /// </summary>
        public int Wrdc_mpo_left16
        {
            get { return _wrdc_mpo_left16; }
            set
            {
                _wrdc_mpo_left16 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left16));
            }
        }

        /// <summary>
        /// Last left-ear MPO channel field.
        /// </summary>
        private int _wrdc_mpo_left17;
        /// <summary>
        /// Channel 17 closes the left set. Left and right fields are separate, so writing one ear
        /// never changes the other.
        /// </summary>
        public int Wrdc_mpo_left17
        {
            get { return _wrdc_mpo_left17; }
            set
            {
                _wrdc_mpo_left17 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_left17));
            }
        }

        #endregion

        #region MPO Right 数据

        /// <summary>
        /// Right-ear MPO values mirror the left set one for one, but in separate storage. Right
        /// channel 1 and left channel 1 can therefore differ freely.
        /// </summary>
        private int _wrdc_mpo_right1;
        /// <summary>
        /// Worked case: setting Wrdc_mpo_right1 = 4 raises PropertyChanged("Wrdc_mpo_right1") only.
        /// A binding on Wrdc_mpo_left1 is not refreshed.
        /// </summary>
        public int Wrdc_mpo_right1
        {
            get { return _wrdc_mpo_right1; }
            set
            {
                _wrdc_mpo_right1 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right1));
            }
        }

        /// <summary>
        /// Right channel 2 field, starting at 0.
        /// </summary>
        private int _wrdc_mpo_right2;
        /// <summary>
        /// Right channel 2 property.
        /// </summary>
        public int Wrdc_mpo_right2
        {
            get { return _wrdc_mpo_right2; }
            set
            {
                _wrdc_mpo_right2 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right2));
            }
        }        

        /// <summary>
        /// Right channel 3 field.
        /// </summary>
        private int _wrdc_mpo_right3;
        /// <summary>
        /// Right channel 3 property.
        /// </summary>
        public int Wrdc_mpo_right3
        {
            get { return _wrdc_mpo_right3; }
            set
            {
                _wrdc_mpo_right3 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right3));
            }
        }

        /// <summary>
        /// Right channel 4 field.
        /// </summary>
        private int _wrdc_mpo_right4;
        /// <summary>
        /// Right channel 4 property.
        /// </summary>
        public int Wrdc_mpo_right4
        {
            get { return _wrdc_mpo_right4; }
            set
            {
                _wrdc_mpo_right4 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right4));
            }
        }

        /// <summary>
        /// Right channel 5 field.
        /// </summary>
        private int _wrdc_mpo_right5;
        /// <summary>
        /// Right channel 5 property; like the left-ear version, it accepts any int.
        /// </summary>
        public int Wrdc_mpo_right5
        {
            get { return _wrdc_mpo_right5; }
            set
            {
                _wrdc_mpo_right5 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right5));
            }
        }

        /// <summary>
        /// Right channel 6 field.
        /// </summary>
        private int _wrdc_mpo_right6;
        /// <summary>
        /// Right channel 6 property.
        /// </summary>
        public int Wrdc_mpo_right6
        {
            get { return _wrdc_mpo_right6; }
            set
            {
                _wrdc_mpo_right6 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right6));
            }
        }

        /// <summary>
        /// Right channel 7 field.
        /// </summary>
        private int _wrdc_mpo_right7;
        /// <summary>
        /// Right channel 7 property; its colour lives separately in WrdcBclkColor_mpo_right7.
        /// </summary>
        public int Wrdc_mpo_right7
        {
            get { return _wrdc_mpo_right7; }
            set
            {
                _wrdc_mpo_right7 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right7));
            }
        }

        /// <summary>
        /// Right channel 8 field.
        /// </summary>
        private int _wrdc_mpo_right8;
        /// <summary>
        /// Right channel 8 property.
        /// </summary>
        public int Wrdc_mpo_right8
        {
            get { return _wrdc_mpo_right8; }
            set
            {
                _wrdc_mpo_right8 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right8));
            }
        }

        /// <summary>
        /// Right channel 9 field.
        /// </summary>
        private int _wrdc_mpo_right9;
        /// <summary>
        /// Right channel 9 property.
        /// </summary>
        public int Wrdc_mpo_right9
        {
            get { return _wrdc_mpo_right9; }
            set
            {
                _wrdc_mpo_right9 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right9));
            }
        }

        /// <summary>
        /// Right channel 10 field.
        /// </summary>
        private int _wrdc_mpo_right10;
        /// <summary>
        /// Right channel 10 property.
        /// </summary>
        public int Wrdc_mpo_right10
        {
            get { return _wrdc_mpo_right10; }
            set
            {
                _wrdc_mpo_right10 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right10));
            }
        }

        /// <summary>
        /// Right channel 11 field.
        /// </summary>
        private int _wrdc_mpo_right11;
        /// <summary>
        /// Right channel 11 property.
        /// </summary>
        public int Wrdc_mpo_right11
        {
            get { return _wrdc_mpo_right11; }
            set
            {
                _wrdc_mpo_right11 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right11));
            }
        }

        /// <summary>
        /// Right channel 12 field.
        /// </summary>
        private int _wrdc_mpo_right12;
        /// <summary>
        /// Right channel 12 property.
        /// </summary>
        public int Wrdc_mpo_right12
        {
            get { return _wrdc_mpo_right12; }
            set
            {
                _wrdc_mpo_right12 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right12));
            }
        }

        /// <summary>
        /// Right channel 13 field.
        /// </summary>
        private int _wrdc_mpo_right13;
        /// <summary>
        /// Right channel 13 property.
        /// </summary>
        public int Wrdc_mpo_right13
        {
            get { return _wrdc_mpo_right13; }
            set
            {
                _wrdc_mpo_right13 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right13));
            }
        }

        /// <summary>
        /// Right channel 14 field.
        /// </summary>
        private int _wrdc_mpo_right14;
        /// <summary>
        /// Right channel 14 property.
        /// </summary>
        public int Wrdc_mpo_right14
        {
            get { return _wrdc_mpo_right14; }
            set
            {
                _wrdc_mpo_right14 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right14));
            }
        }

        /// <summary>
        /// Right channel 15 field.
        /// </summary>
        private int _wrdc_mpo_right15;
        /// <summary>
        /// Right channel 15 property.
        /// </summary>
        public int Wrdc_mpo_right15
        {
            get { return _wrdc_mpo_right15; }
            set
            {
                _wrdc_mpo_right15 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right15));
            }
        }        
        /// <summary>
        /// Right channel 16 field.
        /// </summary>
        private int _wrdc_mpo_right16;
        /// <summary>
        /// Right channel 16 property.
        /// </summary>
        public int Wrdc_mpo_right16
        {
            get { return _wrdc_mpo_right16; }
            set
            {
                _wrdc_mpo_right16 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right16));
            }
        }

        /// <summary>
        /// Last right-ear MPO channel field.
        /// </summary>
        private int _wrdc_mpo_right17;
        /// <summary>
        /// Right channel 17 property, which ends the integer MPO data for both ears.
        /// </summary>
        public int Wrdc_mpo_right17
        {
            get { return _wrdc_mpo_right17; }
            set
            {
                _wrdc_mpo_right17 = value;
                OnPropertyChanged(nameof(Wrdc_mpo_right17));
            }
        }
        #endregion

        #region Wrdc MPO色阶
        /// <summary>
        /// Nullable brush for left MPO channel 1. While it is null, WPF paints no fill, so the
        /// channel shows uncoloured until a brush is assigned.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left1;
        /// <summary>
        /// Pairs with Wrdc_mpo_left1 only through the shared suffix. A Brush built on a background
        /// thread must be frozen before the UI thread can draw it, or WPF throws.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left1
        {
            get { return _wrdcBclkColor_mpo_left1; }
            set
            {
                _wrdcBclkColor_mpo_left1 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left1));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 2.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left2;
        /// <summary>
        /// Assigning the same Brush instance again still notifies. Changing a property such as
        /// Color on a brush already stored here raises no PropertyChanged, though WPF redraws an
        /// unfrozen brush on its own.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left2
        {
            get { return _wrdcBclkColor_mpo_left2; }
            set
            {
                _wrdcBclkColor_mpo_left2 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left2));
            }
        }       

        /// <summary>
        /// Brush field for left MPO channel 3.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left3;
        /// <summary>
        /// Left MPO channel 3 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left3
        {
            get { return _wrdcBclkColor_mpo_left3; }
            set
            {
                _wrdcBclkColor_mpo_left3 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left3));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 4.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left4;
        /// <summary>
        /// Left MPO channel 4 brush. Setting null clears the colour and is accepted without
        /// complaint.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left4
        {
            get { return _wrdcBclkColor_mpo_left4; }
            set
            {
                _wrdcBclkColor_mpo_left4 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left4));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 5.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left5;
        /// <summary>
        /// Left MPO channel 5 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left5
        {
            get { return _wrdcBclkColor_mpo_left5; }
            set
            {
                _wrdcBclkColor_mpo_left5 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left5));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 6.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left6;
        /// <summary>
        /// Left MPO channel 6 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left6
        {
            get { return _wrdcBclkColor_mpo_left6; }
            set
            {
                _wrdcBclkColor_mpo_left6 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left6));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 7.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left7;
        /// <summary>
        /// Left MPO channel 7 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left7
        {
            get { return _wrdcBclkColor_mpo_left7; }
            set
            {
                _wrdcBclkColor_mpo_left7 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left7));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 8.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left8;
        /// <summary>
        /// Left MPO channel 8 brush. One frozen brush may be shared by several channels, since a
        /// frozen brush cannot change.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left8
        {
            get { return _wrdcBclkColor_mpo_left8; }
            set
            {
                _wrdcBclkColor_mpo_left8 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left8));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 9.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left9;
        /// <summary>
        /// Left MPO channel 9 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left9
        {
            get { return _wrdcBclkColor_mpo_left9; }
            set
            {
                _wrdcBclkColor_mpo_left9 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left9));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 10.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left10;
        /// <summary>
        /// Left MPO channel 10 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left10
        {
            get { return _wrdcBclkColor_mpo_left10; }
            set
            {
                _wrdcBclkColor_mpo_left10 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left10));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 11.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left11;
        /// <summary>
        /// Left MPO channel 11 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left11
        {
            get { return _wrdcBclkColor_mpo_left11; }
            set
            {
                _wrdcBclkColor_mpo_left11 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left11));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 12.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left12;
        /// <summary>
        /// Left MPO channel 12 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left12
        {
            get { return _wrdcBclkColor_mpo_left12; }
            set
            {
                _wrdcBclkColor_mpo_left12 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left12));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 13.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left13;
        /// <summary>
        /// Left MPO channel 13 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left13
        {
            get { return _wrdcBclkColor_mpo_left13; }
            set
            {
                _wrdcBclkColor_mpo_left13 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left13));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 14.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left14;
        /// <summary>
        /// Left MPO channel 14 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left14
        {
            get { return _wrdcBclkColor_mpo_left14; }
            set
            {
                _wrdcBclkColor_mpo_left14 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left14));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 15.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left15;
        /// <summary>
        /// Left MPO channel 15 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left15
        {
            get { return _wrdcBclkColor_mpo_left15; }
            set
            {
                _wrdcBclkColor_mpo_left15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left15));
            }
        }       

        /// <summary>
        /// Brush field for left MPO channel 16.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left16;
        /// <summary>
        /// Left MPO channel 16 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left16
        {
            get { return _wrdcBclkColor_mpo_left16; }
            set
            {
                _wrdcBclkColor_mpo_left16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left16));
            }
        }

        /// <summary>
        /// Brush field for left MPO channel 17.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_left17;
        /// <summary>
        /// Left MPO channel 17 brush, the last in the left set.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_left17
        {
            get { return _wrdcBclkColor_mpo_left17; }
            set
            {
                _wrdcBclkColor_mpo_left17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_left17));
            }
        }

        /// <summary>
        /// Right-ear MPO brushes begin here. Each one is independent of its left counterpart and
        /// starts null.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right1;
        /// <summary>
        /// Right MPO channel 1 brush, paired by suffix with Wrdc_mpo_right1.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right1
        {
            get { return _wrdcBclkColor_mpo_right1; }
            set
            {
                _wrdcBclkColor_mpo_right1 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right1));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 2.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right2;
        /// <summary>
        /// Right MPO channel 2 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right2
        {
            get { return _wrdcBclkColor_mpo_right2; }
            set
            {
                _wrdcBclkColor_mpo_right2 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right2));
            }
        }
        /// <summary>
        /// Brush field for right MPO channel 3.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right3;
        /// <summary>
        /// Right MPO channel 3 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right3
        {
            get { return _wrdcBclkColor_mpo_right3; }
            set
            {
                _wrdcBclkColor_mpo_right3 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right3));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 4.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right4;
        /// <summary>
        /// Right MPO channel 4 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right4
        {
            get { return _wrdcBclkColor_mpo_right4; }
            set
            {
                _wrdcBclkColor_mpo_right4 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right4));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 5.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right5;
        /// <summary>
        /// Right MPO channel 5 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right5
        {
            get { return _wrdcBclkColor_mpo_right5; }
            set
            {
                _wrdcBclkColor_mpo_right5 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right5));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 6.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right6;
        /// <summary>
        /// Right MPO channel 6 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right6
        {
            get { return _wrdcBclkColor_mpo_right6; }
            set
            {
                _wrdcBclkColor_mpo_right6 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right6));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 7.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right7;
        /// <summary>
        /// Right MPO channel 7 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right7
        {
            get { return _wrdcBclkColor_mpo_right7; }
            set
            {
                _wrdcBclkColor_mpo_right7 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right7));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 8.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right8;
        /// <summary>
        /// Right MPO channel 8 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right8
        {
            get { return _wrdcBclkColor_mpo_right8; }
            set
            {
                _wrdcBclkColor_mpo_right8 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right8));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 9.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right9;
        /// <summary>
        /// Right MPO channel 9 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right9
        {
            get { return _wrdcBclkColor_mpo_right9; }
            set
            {
                _wrdcBclkColor_mpo_right9 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right9));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 10.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right10;
        /// <summary>
        /// Right MPO channel 10 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right10
        {
            get { return _wrdcBclkColor_mpo_right10; }
            set
            {
                _wrdcBclkColor_mpo_right10 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right10));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 11.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right11;
        /// <summary>
        /// Right MPO channel 11 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right11
        {
            get { return _wrdcBclkColor_mpo_right11; }
            set
            {
                _wrdcBclkColor_mpo_right11 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right11));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 12.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right12;
        /// <summary>
        /// Right MPO channel 12 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right12
        {
            get { return _wrdcBclkColor_mpo_right12; }
            set
            {
                _wrdcBclkColor_mpo_right12 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right12));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 13.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right13;
        /// <summary>
        /// Right MPO channel 13 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right13
        {
            get { return _wrdcBclkColor_mpo_right13; }
            set
            {
                _wrdcBclkColor_mpo_right13 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right13));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 14.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right14;
        /// <summary>
        /// Right MPO channel 14 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right14
        {
            get { return _wrdcBclkColor_mpo_right14; }
            set
            {
                _wrdcBclkColor_mpo_right14 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right14));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 15.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right15;
        /// <summary>
        /// Right MPO channel 15 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right15
        {
            get { return _wrdcBclkColor_mpo_right15; }
            set
            {
                _wrdcBclkColor_mpo_right15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right15));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 16.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right16;
        /// <summary>
        /// Right MPO channel 16 brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right16
        {
            get { return _wrdcBclkColor_mpo_right16; }
            set
            {
                _wrdcBclkColor_mpo_right16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right16));
            }
        }

        /// <summary>
        /// Brush field for right MPO channel 17.
        /// </summary>
        private Brush? _wrdcBclkColor_mpo_right17;
        /// <summary>
        /// Right MPO channel 17 brush, the last MPO brush.
        /// </summary>
        public Brush? WrdcBclkColor_mpo_right17
        {
            get { return _wrdcBclkColor_mpo_right17; }
            set
            {
                _wrdcBclkColor_mpo_right17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_mpo_right17));
            }
        }



        #endregion


        #region Cr Left 数据

        /// <summary>
        /// CR values are double, unlike the int MPO values, so fractional entries such as 1.5 are
        /// kept as entered. The default is 0.0.
        /// </summary>
        private double _wrdc_cr_left1;
        /// <summary>
        /// Names in this region start lower-case (wrdc_cr_left1), while MPO names start upper-case.
        /// WPF binding paths match property names by case, so XAML must use this exact spelling.
        /// </summary>
        public double wrdc_cr_left1
        {
            get { return _wrdc_cr_left1; }
            set
            {
                _wrdc_cr_left1 = value;
                OnPropertyChanged(nameof(wrdc_cr_left1));
            }
        }

        /// <summary>
        /// Left CR channel 2 field.
        /// </summary>
        private double _wrdc_cr_left2;
        /// <summary>
        /// Worked case: assigning 2.5 stores 2.5 and raises PropertyChanged("wrdc_cr_left2").
        /// Assigning double.NaN is also accepted, because the setter performs no checks.
        /// </summary>
        public double wrdc_cr_left2
        {
            get { return _wrdc_cr_left2; }
            set
            {
                _wrdc_cr_left2 = value;
                OnPropertyChanged(nameof(wrdc_cr_left2));
            }
        }

        /// <summary>
        /// Left CR channel 3 field.
        /// </summary>
        private double _wrdc_cr_left3;
        /// <summary>
        /// Left CR channel 3 property.
        /// </summary>
        public double wrdc_cr_left3
        {
            get { return _wrdc_cr_left3; }
            set
            {
                _wrdc_cr_left3 = value;
                OnPropertyChanged(nameof(wrdc_cr_left3));
            }
        }

        /// <summary>
        /// Left CR channel 4 field.
        /// </summary>
        private double _wrdc_cr_left4;
        /// <summary>
        /// Left CR channel 4 property.
        /// </summary>
        public double wrdc_cr_left4
        {
            get { return _wrdc_cr_left4; }
            set
            {
                _wrdc_cr_left4 = value;
                OnPropertyChanged(nameof(wrdc_cr_left4));
            }
        }

        /// <summary>
        /// Left CR channel 5 field.
        /// </summary>
        private double _wrdc_cr_left5;
        /// <summary>
        /// Left CR channel 5 property. Comparing doubles for equality elsewhere may be unreliable
        /// for computed values such as 0.1 + 0.2.
        /// </summary>
        public double wrdc_cr_left5
        {
            get { return _wrdc_cr_left5; }
            set
            {
                _wrdc_cr_left5 = value;
                OnPropertyChanged(nameof(wrdc_cr_left5));
            }
        }

        /// <summary>
        /// Left CR channel 6 field.
        /// </summary>
        private double _wrdc_cr_left6;
        /// <summary>
        /// Left CR channel 6 property.
        /// </summary>
        public double wrdc_cr_left6
        {
            get { return _wrdc_cr_left6; }
            set
            {
                _wrdc_cr_left6 = value;
                OnPropertyChanged(nameof(wrdc_cr_left6));
            }
        }

        /// <summary>
        /// Left CR channel 7 field.
        /// </summary>
        private double _wrdc_cr_left7;
        /// <summary>
        /// Left CR channel 7 property; its colour is held in wrdcBclkColor_cr_left7.
        /// </summary>
        public double wrdc_cr_left7
        {
            get { return _wrdc_cr_left7; }
            set
            {
                _wrdc_cr_left7 = value;
                OnPropertyChanged(nameof(wrdc_cr_left7));
            }
        }

        /// <summary>
        /// Left CR channel 8 field.
        /// </summary>
        private double _wrdc_cr_left8;
        /// <summary>
        /// Left CR channel 8 property.
        /// </summary>
        public double wrdc_cr_left8
        {
            get { return _wrdc_cr_left8; }
            set
            {
                _wrdc_cr_left8 = value;
                OnPropertyChanged(nameof(wrdc_cr_left8));
            }
        }

        /// <summary>
        /// Left CR channel 9 field.
        /// </summary>
        private double _wrdc_cr_left9;
        /// <summary>
        /// Left CR channel 9 property.
        /// </summary>
        public double wrdc_cr_left9
        {
            get { return _wrdc_cr_left9; }
            set
            {
                _wrdc_cr_left9 = value;
                OnPropertyChanged(nameof(wrdc_cr_left9));
            }
        }

        /// <summary>
        /// Left CR channel 10 field.
        /// </summary>
        private double _wrdc_cr_left10;
        /// <summary>
        /// Left CR channel 10 property.
        /// </summary>
        public double wrdc_cr_left10
        {
            get { return _wrdc_cr_left10; }
            set
            {
                _wrdc_cr_left10 = value;
                OnPropertyChanged(nameof(wrdc_cr_left10));
            }
        }

        /// <summary>
        /// Left CR channel 11 field.
        /// </summary>
        private double _wrdc_cr_left11;
        /// <summary>
        /// Left CR channel 11 property.
        /// </summary>
        public double wrdc_cr_left11
        {
            get { return _wrdc_cr_left11; }
            set
            {
                _wrdc_cr_left11 = value;
                OnPropertyChanged(nameof(wrdc_cr_left11));
            }
        }

        /// <summary>
        /// Left CR channel 12 field.
        /// </summary>
        private double _wrdc_cr_left12;
        /// <summary>
        /// Left CR channel 12 property.
        /// </summary>
        public double wrdc_cr_left12
        {
            get { return _wrdc_cr_left12; }
            set
            {
                _wrdc_cr_left12 = value;
                OnPropertyChanged(nameof(wrdc_cr_left12));
            }
        }

        /// <summary>
        /// Left CR channel 13 field.
        /// </summary>
        private double _wrdc_cr_left13;
        /// <summary>
        /// Left CR channel 13 property.
        /// </summary>
        public double wrdc_cr_left13
        {
            get { return _wrdc_cr_left13; }
            set
            {
                _wrdc_cr_left13 = value;
                OnPropertyChanged(nameof(wrdc_cr_left13));
            }
        }

        /// <summary>
        /// Left CR channel 14 field.
        /// </summary>
        private double _wrdc_cr_left14;
        /// <summary>
        /// Left CR channel 14 property.
        /// </summary>
        public double wrdc_cr_left14
        {
            get { return _wrdc_cr_left14; }
            set
            {
                _wrdc_cr_left14 = value;
                OnPropertyChanged(nameof(wrdc_cr_left14));
            }
        }

        /// <summary>
        /// Left CR channel 15 field.
        /// </summary>
        private double _wrdc_cr_left15;
        /// <summary>
        /// Left CR channel 15 property.
        /// </summary>
        public double wrdc_cr_left15
        {
            get { return _wrdc_cr_left15; }
            set
            {
                _wrdc_cr_left15 = value;
                OnPropertyChanged(nameof(wrdc_cr_left15));
            }
        }

        /// <summary>
        /// Left CR channel 16 field.
        /// </summary>
        private double _wrdc_cr_left16;
        /// <summary>
        /// Left CR channel 16 property.
        /// </summary>
        public double wrdc_cr_left16
        {
            get { return _wrdc_cr_left16; }
            set
            {
                _wrdc_cr_left16 = value;
                OnPropertyChanged(nameof(wrdc_cr_left16));
            }
        }

        /// <summary>
        /// Left CR channel 17 field.
        /// </summary>
        private double _wrdc_cr_left17;
        /// <summary>
        /// Left CR channel 17 property, the last in the left CR set.
        /// </summary>
        public double wrdc_cr_left17
        {
            get { return _wrdc_cr_left17; }
            set
            {
                _wrdc_cr_left17 = value;
                OnPropertyChanged(nameof(wrdc_cr_left17));
            }
        }

        #endregion

        #region Cr Right 数据

        /// <summary>
        /// Right-ear CR values, stored separately from the left set, using the same lower-case
        /// naming.
        /// </summary>
        private double _wrdc_cr_right1;
        /// <summary>
        /// Right CR channel 1 property. Setting it raises PropertyChanged("wrdc_cr_right1") only.
        /// </summary>
        public double wrdc_cr_right1
        {
            get { return _wrdc_cr_right1; }
            set
            {
                _wrdc_cr_right1 = value;
                OnPropertyChanged(nameof(wrdc_cr_right1));
            }
        }

        /// <summary>
        /// Right CR channel 2 field.
        /// </summary>
        private double _wrdc_cr_right2;
        /// <summary>
        /// Right CR channel 2 property.
        /// </summary>
        public double wrdc_cr_right2
        {
            get { return _wrdc_cr_right2; }
            set
            {
                _wrdc_cr_right2 = value;
                OnPropertyChanged(nameof(wrdc_cr_right2));
            }
        }

        /// <summary>
        /// Right CR channel 3 field.
        /// </summary>
        private double _wrdc_cr_right3;
        /// <summary>
        /// Right CR channel 3 property.
        /// </summary>
        public double wrdc_cr_right3
        {
            get { return _wrdc_cr_right3; }
            set
            {
                _wrdc_cr_right3 = value;
                OnPropertyChanged(nameof(wrdc_cr_right3));
            }
        }

        /// <summary>
        /// Right CR channel 4 field.
        /// </summary>
        private double _wrdc_cr_right4;
        /// <summary>
        /// Right CR channel 4 property.
        /// </summary>
        public double wrdc_cr_right4
        {
            get { return _wrdc_cr_right4; }
            set
            {
                _wrdc_cr_right4 = value;
                OnPropertyChanged(nameof(wrdc_cr_right4));
            }
        }

        /// <summary>
        /// Right CR channel 5 field.
        /// </summary>
        private double _wrdc_cr_right5;
        /// <summary>
        /// Right CR channel 5 property.
        /// </summary>
        public double wrdc_cr_right5
        {
            get { return _wrdc_cr_right5; }
            set
            {
                _wrdc_cr_right5 = value;
                OnPropertyChanged(nameof(wrdc_cr_right5));
            }
        }

        /// <summary>
        /// Right CR channel 6 field.
        /// </summary>
        private double _wrdc_cr_right6;
        /// <summary>
        /// Right CR channel 6 property.
        /// </summary>
        public double wrdc_cr_right6
        {
            get { return _wrdc_cr_right6; }
            set
            {
                _wrdc_cr_right6 = value;
                OnPropertyChanged(nameof(wrdc_cr_right6));
            }
        }

        /// <summary>
        /// Right CR channel 7 field.
        /// </summary>
        private double _wrdc_cr_right7;
        /// <summary>
        /// Right CR channel 7 property.
        /// </summary>
        public double wrdc_cr_right7
        {
            get { return _wrdc_cr_right7; }
            set
            {
                _wrdc_cr_right7 = value;
                OnPropertyChanged(nameof(wrdc_cr_right7));
            }
        }

        /// <summary>
        /// Right CR channel 8 field.
        /// </summary>
        private double _wrdc_cr_right8;
        /// <summary>
        /// Right CR channel 8 property.
        /// </summary>
        public double wrdc_cr_right8
        {
            get { return _wrdc_cr_right8; }
            set
            {
                _wrdc_cr_right8 = value;
                OnPropertyChanged(nameof(wrdc_cr_right8));
            }
        }

        /// <summary>
        /// Right CR channel 9 field.
        /// </summary>
        private double _wrdc_cr_right9;
        /// <summary>
        /// Right CR channel 9 property.
        /// </summary>
        public double wrdc_cr_right9
        {
            get { return _wrdc_cr_right9; }
            set
            {
                _wrdc_cr_right9 = value;
                OnPropertyChanged(nameof(wrdc_cr_right9));
            }
        }

        /// <summary>
        /// Right CR channel 10 field.
        /// </summary>
        private double _wrdc_cr_right10;
        /// <summary>
        /// Right CR channel 10 property.
        /// </summary>
        public double wrdc_cr_right10
        {
            get { return _wrdc_cr_right10; }
            set
            {
                _wrdc_cr_right10 = value;
                OnPropertyChanged(nameof(wrdc_cr_right10));
            }
        }

        /// <summary>
        /// Right CR channel 11 field.
        /// </summary>
        private double _wrdc_cr_right11;
        /// <summary>
        /// Right CR channel 11 property.
        /// </summary>
        public double wrdc_cr_right11
        {
            get { return _wrdc_cr_right11; }
            set
            {
                _wrdc_cr_right11 = value;
                OnPropertyChanged(nameof(wrdc_cr_right11));
            }
        }

        /// <summary>
        /// Right CR channel 12 field.
        /// </summary>
        private double _wrdc_cr_right12;
        /// <summary>
        /// Right CR channel 12 property.
        /// </summary>
        public double wrdc_cr_right12
        {
            get { return _wrdc_cr_right12; }
            set
            {
                _wrdc_cr_right12 = value;
                OnPropertyChanged(nameof(wrdc_cr_right12));
            }
        }

        /// <summary>
        /// Right CR channel 13 field.
        /// </summary>
        private double _wrdc_cr_right13;
        /// <summary>
        /// Right CR channel 13 property.
        /// </summary>
        public double wrdc_cr_right13
        {
            get { return _wrdc_cr_right13; }
            set
            {
                _wrdc_cr_right13 = value;
                OnPropertyChanged(nameof(wrdc_cr_right13));
            }
        }

        /// <summary>
        /// Right CR channel 14 field.
        /// </summary>
        private double _wrdc_cr_right14;
        /// <summary>
        /// Right CR channel 14 property.
        /// </summary>
        public double wrdc_cr_right14
        {
            get { return _wrdc_cr_right14; }
            set
            {
                _wrdc_cr_right14 = value;
                OnPropertyChanged(nameof(wrdc_cr_right14));
            }
        }

        /// <summary>
        /// Right CR channel 15 field.
        /// </summary>
        private double _wrdc_cr_right15;
        /// <summary>
        /// Right CR channel 15 property.
        /// </summary>
        public double wrdc_cr_right15
        {
            get { return _wrdc_cr_right15; }
            set
            {
                _wrdc_cr_right15 = value;
                OnPropertyChanged(nameof(wrdc_cr_right15));
            }
        }

        /// <summary>
        /// Right CR channel 16 field.
        /// </summary>
        private double _wrdc_cr_right16;
        /// <summary>
        /// Right CR channel 16 property.
        /// </summary>
        public double wrdc_cr_right16
        {
            get { return _wrdc_cr_right16; }
            set
            {
                _wrdc_cr_right16 = value;
                OnPropertyChanged(nameof(wrdc_cr_right16));
            }
        }

        /// <summary>
        /// Right CR channel 17 field.
        /// </summary>
        private double _wrdc_cr_right17;
        /// <summary>
        /// Right CR channel 17 property, the last CR value.
        /// </summary>
        public double wrdc_cr_right17
        {
            get { return _wrdc_cr_right17; }
            set
            {
                _wrdc_cr_right17 = value;
                OnPropertyChanged(nameof(wrdc_cr_right17));
            }
        }
        #endregion

        #region Wrdc CR色阶
        /// <summary>
        /// CR brushes start null like the MPO brushes. Their property names begin lower-case
        /// (wrdcBclkColor_cr_left1), unlike WrdcBclkColor_mpo_left1, so bindings must copy each
        /// spelling exactly.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left1;
        /// <summary>
        /// Left CR channel 1 brush, paired by suffix with wrdc_cr_left1. Neither setter updates the
        /// other.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left1
        {
            get { return _wrdcBclkColor_cr_left1; }
            set
            {
                _wrdcBclkColor_cr_left1 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left1));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 2.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left2;
        /// <summary>
        /// Left CR channel 2 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left2
        {
            get { return _wrdcBclkColor_cr_left2; }
            set
            {
                _wrdcBclkColor_cr_left2 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left2));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 3.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left3;
        /// <summary>
        /// Left CR channel 3 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left3
        {
            get { return _wrdcBclkColor_cr_left3; }
            set
            {
                _wrdcBclkColor_cr_left3 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left3));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 4.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left4;
        /// <summary>
        /// Left CR channel 4 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left4
        {
            get { return _wrdcBclkColor_cr_left4; }
            set
            {
                _wrdcBclkColor_cr_left4 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left4));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 5.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left5;
        /// <summary>
        /// Left CR channel 5 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left5
        {
            get { return _wrdcBclkColor_cr_left5; }
            set
            {
                _wrdcBclkColor_cr_left5 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left5));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 6.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left6;
        /// <summary>
        /// Left CR channel 6 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left6
        {
            get { return _wrdcBclkColor_cr_left6; }
            set
            {
                _wrdcBclkColor_cr_left6 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left6));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 7.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left7;
        /// <summary>
        /// Left CR channel 7 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left7
        {
            get { return _wrdcBclkColor_cr_left7; }
            set
            {
                _wrdcBclkColor_cr_left7 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left7));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 8.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left8;
        /// <summary>
        /// Left CR channel 8 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left8
        {
            get { return _wrdcBclkColor_cr_left8; }
            set
            {
                _wrdcBclkColor_cr_left8 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left8));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 9.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left9;
        /// <summary>
        /// Left CR channel 9 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left9
        {
            get { return _wrdcBclkColor_cr_left9; }
            set
            {
                _wrdcBclkColor_cr_left9 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left9));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 10.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left10;
        /// <summary>
        /// Left CR channel 10 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left10
        {
            get { return _wrdcBclkColor_cr_left10; }
            set
            {
                _wrdcBclkColor_cr_left10 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left10));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 11.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left11;
        /// <summary>
        /// Left CR channel 11 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left11
        {
            get { return _wrdcBclkColor_cr_left11; }
            set
            {
                _wrdcBclkColor_cr_left11 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left11));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 12.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left12;
        /// <summary>
        /// Left CR channel 12 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left12
        {
            get { return _wrdcBclkColor_cr_left12; }
            set
            {
                _wrdcBclkColor_cr_left12 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left12));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 13.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left13;
        /// <summary>
        /// Left CR channel 13 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left13
        {
            get { return _wrdcBclkColor_cr_left13; }
            set
            {
                _wrdcBclkColor_cr_left13 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left13));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 14.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left14;
        /// <summary>
        /// Left CR channel 14 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left14
        {
            get { return _wrdcBclkColor_cr_left14; }
            set
            {
                _wrdcBclkColor_cr_left14 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left14));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 15.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left15;
        /// <summary>
        /// Left CR channel 15 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left15
        {
            get { return _wrdcBclkColor_cr_left15; }
            set
            {
                _wrdcBclkColor_cr_left15 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left15));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 16.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left16;
        /// <summary>
        /// Left CR channel 16 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left16
        {
            get { return _wrdcBclkColor_cr_left16; }
            set
            {
                _wrdcBclkColor_cr_left16 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left16));
            }
        }

        /// <summary>
        /// Brush field for left CR channel 17.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_left17;
        /// <summary>
        /// Left CR channel 17 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_left17
        {
            get { return _wrdcBclkColor_cr_left17; }
            set
            {
                _wrdcBclkColor_cr_left17 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_left17));
            }
        }

        /// <summary>
        /// Right-ear CR brushes, kept apart from the left ones and starting null.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_right1;
        /// <summary>
        /// Right CR channel 1 brush, paired by suffix with wrdc_cr_right1.
        /// </summary>
        public Brush? wrdcBclkColor_cr_right1
        {
            get { return _wrdcBclkColor_cr_right1; }
            set
            {
                _wrdcBclkColor_cr_right1 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_right1));
            }
        }

        /// <summary>
        /// Brush field for right CR channel 2.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_right2;
        /// <summary>
        /// Right CR channel 2 brush.
        /// </summary>
        public Brush? wrdcBclkColor_cr_right2
        {
            get { return _wrdcBclkColor_cr_right2; }
            set
            {
                _wrdcBclkColor_cr_right2 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_right2));
            }
        }
        /// <summary>
        /// Brush field for right CR channel 3.
        /// </summary>
        private Brush? _wrdcBclkColor_cr_right3;
        /// <summary>
        /// Right CR channel 3 brush. As everywhere else, a brush built off the UI thread must be
        /// frozen before it is assigned here.
        /// </summary>
        public Brush? wrdcBclkColor_cr_right3
        {
            get { return _wrdcBclkColor_cr_right3; }
            set
            {
                _wrdcBclkColor_cr_right3 = value;
                OnPropertyChanged(nameof(wrdcBclkColor_cr_right3));
            }
        }



        #endregion




    }
   
}
