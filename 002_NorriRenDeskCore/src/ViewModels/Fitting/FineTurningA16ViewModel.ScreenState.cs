/*
 * Holds the bindable state of a fine-tuning view. For each ear it keeps brushes and integer gains
 * for 17 bands on the center and small wrdc pages, visibility switches for the curve views and for
 * each ear, and denoise and feedback toggles. It also keeps scene text colours, four command
 * queues and a three-level fitting-assistant selection. Every property pairs a private field with
 * a setter that calls ObservableObject.OnPropertyChanged with the property name as a string
 * literal. Most setters notify on every assignment, but the eql_ values notify only on change. The
 * two assistant selection setters call GettreeAssistant or Getfitting_assistant before notifying.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Brushes = System.Windows.Media.Brushes;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region EQ

        #region wrdc中频率页的颜色
        /// <summary>
        /// The center-page brushes start as Brushes.White, so every band is drawn white until
        /// something assigns another brush. The indexes run from 14 to 17 on the left and from 1 to
        /// 17 on the right.
        /// </summary>
        private System.Windows.Media.Brush _wrdcBclkColor_center_left14 = Brushes.White;
        /// <summary>
        /// The fully qualified System.Windows.Media.Brush here is the same type as the plain Brush
        /// used by the neighbouring properties, because of the using System.Windows.Media
        /// directive.
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_left14
        {
            get { return _wrdcBclkColor_center_left14; }
            set
            {
                // The setter does not compare with the current value, so assigning the same brush
                // again still raises PropertyChanged and bound views re-read it.
                _wrdcBclkColor_center_left14 = value;
                // The string must match the property name exactly. WPF bindings find the property
                // by this name, so renaming the property without changing the literal silently
                // stops the view from updating.
                OnPropertyChanged("WrdcBclkColor_center_left14");
            }
        }
        private Brush _wrdcBclkColor_center_left15 = Brushes.White;
        public Brush WrdcBclkColor_center_left15
        {
            get { return _wrdcBclkColor_center_left15; }
            set
            {
                _wrdcBclkColor_center_left15 = value;
                OnPropertyChanged("WrdcBclkColor_center_left15");
            }
        }
        private Brush _wrdcBclkColor_center_left16 = Brushes.White;
        public Brush WrdcBclkColor_center_left16
        {
            get { return _wrdcBclkColor_center_left16; }
            set
            {
                _wrdcBclkColor_center_left16 = value;
                OnPropertyChanged("WrdcBclkColor_center_left16");
            }
        }
        private Brush _wrdcBclkColor_center_left17 = Brushes.White;
        public Brush WrdcBclkColor_center_left17
        {
            get { return _wrdcBclkColor_center_left17; }
            set
            {
                _wrdcBclkColor_center_left17 = value;
                OnPropertyChanged("WrdcBclkColor_center_left17");
            }
        }
        /// <summary>
        /// The right-ear center brushes repeat the left-ear pattern: a white default, an
        /// unconditional store and a notification named after the property.
        /// </summary>
        private System.Windows.Media.Brush _wrdcBclkColor_center_right1 = Brushes.White;
        public System.Windows.Media.Brush WrdcBclkColor_center_right1
        {
            get { return _wrdcBclkColor_center_right1; }
            set
            {
                _wrdcBclkColor_center_right1 = value;
                OnPropertyChanged("WrdcBclkColor_center_right1");
            }
        }
        private Brush _wrdcBclkColor_center_right2 = Brushes.White;
        public Brush WrdcBclkColor_center_right2
        {
            get { return _wrdcBclkColor_center_right2; }
            set
            {
                _wrdcBclkColor_center_right2 = value;
                OnPropertyChanged("WrdcBclkColor_center_right2");
            }
        }
        private Brush _wrdcBclkColor_center_right3 = Brushes.White;
        public Brush WrdcBclkColor_center_right3
        {
            get { return _wrdcBclkColor_center_right3; }
            set
            {
                _wrdcBclkColor_center_right3 = value;
                OnPropertyChanged("WrdcBclkColor_center_right3");
            }
        }
        private Brush _wrdcBclkColor_center_right4 = Brushes.White;
        public Brush WrdcBclkColor_center_right4
        {
            get { return _wrdcBclkColor_center_right4; }
            set
            {
                _wrdcBclkColor_center_right4 = value;
                OnPropertyChanged("WrdcBclkColor_center_right4");
            }
        }
        /// <summary>
        /// Assigning null is accepted and stored as is. A bound Background then has no brush,
        /// unlike the white default.
        /// </summary>
        private Brush _wrdcBclkColor_center_right5 = Brushes.White;
        public Brush WrdcBclkColor_center_right5
        {
            get { return _wrdcBclkColor_center_right5; }
            set
            {
                _wrdcBclkColor_center_right5 = value;
                OnPropertyChanged("WrdcBclkColor_center_right5");
            }
        }
        private Brush _wrdcBclkColor_center_right6 = Brushes.White;
        public Brush WrdcBclkColor_center_right6
        {
            get { return _wrdcBclkColor_center_right6; }
            set
            {
                _wrdcBclkColor_center_right6 = value;
                OnPropertyChanged("WrdcBclkColor_center_right6");
            }
        }
        private Brush _wrdcBclkColor_center_right7 = Brushes.White;
        public Brush WrdcBclkColor_center_right7
        {
            get { return _wrdcBclkColor_center_right7; }
            set
            {
                _wrdcBclkColor_center_right7 = value;
                OnPropertyChanged("WrdcBclkColor_center_right7");
            }
        }
        private Brush _wrdcBclkColor_center_right8 = Brushes.White;
        public Brush WrdcBclkColor_center_right8
        {
            get { return _wrdcBclkColor_center_right8; }
            set
            {
                _wrdcBclkColor_center_right8 = value;
                OnPropertyChanged("WrdcBclkColor_center_right8");
            }
        }
        /// <summary>
        /// All band brushes are independent fields. Changing one band's colour never changes or
        /// notifies any other band or the matching gain value.
        /// </summary>
        private Brush _wrdcBclkColor_center_right9 = Brushes.White;
        public Brush WrdcBclkColor_center_right9
        {
            get { return _wrdcBclkColor_center_right9; }
            set
            {
                _wrdcBclkColor_center_right9 = value;
                OnPropertyChanged("WrdcBclkColor_center_right9");
            }
        }
        private Brush _wrdcBclkColor_center_right10 = Brushes.White;
        public Brush WrdcBclkColor_center_right10
        {
            get { return _wrdcBclkColor_center_right10; }
            set
            {
                _wrdcBclkColor_center_right10 = value;
                OnPropertyChanged("WrdcBclkColor_center_right10");
            }
        }
        private Brush _wrdcBclkColor_center_right11 = Brushes.White;
        public Brush WrdcBclkColor_center_right11
        {
            get { return _wrdcBclkColor_center_right11; }
            set
            {
                _wrdcBclkColor_center_right11 = value;
                OnPropertyChanged("WrdcBclkColor_center_right11");
            }
        }
        private Brush _wrdcBclkColor_center_right12 = Brushes.White;
        public Brush WrdcBclkColor_center_right12
        {
            get { return _wrdcBclkColor_center_right12; }
            set
            {
                _wrdcBclkColor_center_right12 = value;
                OnPropertyChanged("WrdcBclkColor_center_right12");
            }
        }
        private Brush _wrdcBclkColor_center_right13 = Brushes.White;
        public Brush WrdcBclkColor_center_right13
        {
            get { return _wrdcBclkColor_center_right13; }
            set
            {
                _wrdcBclkColor_center_right13 = value;
                OnPropertyChanged("WrdcBclkColor_center_right13");
            }
        }
        private Brush _wrdcBclkColor_center_right14 = Brushes.White;
        public Brush WrdcBclkColor_center_right14
        {
            get { return _wrdcBclkColor_center_right14; }
            set
            {
                _wrdcBclkColor_center_right14 = value;
                OnPropertyChanged("WrdcBclkColor_center_right14");
            }
        }
        private Brush _wrdcBclkColor_center_right15 = Brushes.White;
        public Brush WrdcBclkColor_center_right15
        {
            get { return _wrdcBclkColor_center_right15; }
            set
            {
                _wrdcBclkColor_center_right15 = value;
                OnPropertyChanged("WrdcBclkColor_center_right15");
            }
        }
        private Brush _wrdcBclkColor_center_right16 = Brushes.White;
        public Brush WrdcBclkColor_center_right16
        {
            get { return _wrdcBclkColor_center_right16; }
            set
            {
                _wrdcBclkColor_center_right16 = value;
                OnPropertyChanged("WrdcBclkColor_center_right16");
            }
        }
        /// <summary>
        /// Right band 17 is the last center-page brush. Together with left bands 14 to 17 this
        /// gives 21 center brushes.
        /// </summary>
        private Brush _wrdcBclkColor_center_right17 = Brushes.White;
        public Brush WrdcBclkColor_center_right17
        {
            get { return _wrdcBclkColor_center_right17; }
            set
            {
                _wrdcBclkColor_center_right17 = value;
                OnPropertyChanged("WrdcBclkColor_center_right17");
            }
        }


        #endregion

        #region wrdc小频率页的数字值 增益

        /// <summary>
        /// The small-page gains are plain ints that start at 0. No range check is made here, so any
        /// int a caller or binding supplies is stored and shown unchanged.
        /// </summary>
        private int _wrdc_small_left1;
        /// <summary>
        /// Band numbers run from 1 to 17 per ear, which gives 34 gain properties in total. Each is
        /// bound by name, so the band index in the property name is the only link between a UI slot
        /// and its value.
        /// </summary>
        public int Wrdc_small_left1
        {
            get { return _wrdc_small_left1; }
            set
            {
                // The gain setters store and notify without comparing. Writing 5 over an existing
                // 5 still raises PropertyChanged("Wrdc_small_left1").
                _wrdc_small_left1 = value;
                OnPropertyChanged("Wrdc_small_left1");
            }
        }
        private int _wrdc_small_left2;
        public int Wrdc_small_left2
        {
            get { return _wrdc_small_left2; }
            set
            {
                _wrdc_small_left2 = value;
                OnPropertyChanged("Wrdc_small_left2");
            }
        }
        private int _wrdc_small_left3;
        public int Wrdc_small_left3
        {
            get { return _wrdc_small_left3; }
            set
            {
                _wrdc_small_left3 = value;
                OnPropertyChanged("Wrdc_small_left3");
            }
        }
        private int _wrdc_small_left4;
        public int Wrdc_small_left4
        {
            get { return _wrdc_small_left4; }
            set
            {
                _wrdc_small_left4 = value;
                OnPropertyChanged("Wrdc_small_left4");
            }
        }
        private int _wrdc_small_left5;
        public int Wrdc_small_left5
        {
            get { return _wrdc_small_left5; }
            set
            {
                _wrdc_small_left5 = value;
                OnPropertyChanged("Wrdc_small_left5");
            }
        }
        private int _wrdc_small_left6;
        public int Wrdc_small_left6
        {
            get { return _wrdc_small_left6; }
            set
            {
                _wrdc_small_left6 = value;
                OnPropertyChanged("Wrdc_small_left6");
            }
        }
        private int _wrdc_small_left7;
        public int Wrdc_small_left7
        {
            get { return _wrdc_small_left7; }
            set
            {
                _wrdc_small_left7 = value;
                OnPropertyChanged("Wrdc_small_left7");
            }
        }
        private int _wrdc_small_left8;
        public int Wrdc_small_left8
        {
            get { return _wrdc_small_left8; }
            set
            {
                _wrdc_small_left8 = value;
                OnPropertyChanged("Wrdc_small_left8");
            }
        }
        private int _wrdc_small_left9;
        public int Wrdc_small_left9
        {
            get { return _wrdc_small_left9; }
            set
            {
                _wrdc_small_left9 = value;
                OnPropertyChanged("Wrdc_small_left9");
            }
        }
        private int _wrdc_small_left10;
        public int Wrdc_small_left10
        {
            get { return _wrdc_small_left10; }
            set
            {
                _wrdc_small_left10 = value;
                OnPropertyChanged("Wrdc_small_left10");
            }
        }
        private int _wrdc_small_left11;
        public int Wrdc_small_left11
        {
            get { return _wrdc_small_left11; }
            set
            {
                _wrdc_small_left11 = value;
                OnPropertyChanged("Wrdc_small_left11");
            }
        }
        private int _wrdc_small_left12;
        public int Wrdc_small_left12
        {
            get { return _wrdc_small_left12; }
            set
            {
                _wrdc_small_left12 = value;
                OnPropertyChanged("Wrdc_small_left12");
            }
        }
        private int _wrdc_small_left13;
        public int Wrdc_small_left13
        {
            get { return _wrdc_small_left13; }
            set
            {
                _wrdc_small_left13 = value;
                OnPropertyChanged("Wrdc_small_left13");
            }
        }
        private int _wrdc_small_left14;
        public int Wrdc_small_left14
        {
            get { return _wrdc_small_left14; }
            set
            {
                _wrdc_small_left14 = value;
                OnPropertyChanged("Wrdc_small_left14");
            }
        }
        private int _wrdc_small_left15;
        public int Wrdc_small_left15
        {
            get { return _wrdc_small_left15; }
            set
            {
                _wrdc_small_left15 = value;
                OnPropertyChanged("Wrdc_small_left15");
            }
        }
        private int _wrdc_small_left16;
        public int Wrdc_small_left16
        {
            get { return _wrdc_small_left16; }
            set
            {
                _wrdc_small_left16 = value;
                OnPropertyChanged("Wrdc_small_left16");
            }
        }
        /// <summary>
        /// Left band 17 is the last left-ear small gain. The right-ear series that follows starts
        /// again at 1.
        /// </summary>
        private int _wrdc_small_left17;
        public int Wrdc_small_left17
        {
            get { return _wrdc_small_left17; }
            set
            {
                _wrdc_small_left17 = value;
                OnPropertyChanged("Wrdc_small_left17");
            }
        }
        /// <summary>
        /// The right-ear small gains mirror the left ones one to one, so right band n corresponds
        /// to left band n by name only.
        /// </summary>
        private int _wrdc_small_right1;
        public int Wrdc_small_right1
        {
            get { return _wrdc_small_right1; }
            set
            {
                _wrdc_small_right1 = value;
                OnPropertyChanged("Wrdc_small_right1");
            }
        }
        private int _wrdc_small_right2;
        public int Wrdc_small_right2
        {
            get { return _wrdc_small_right2; }
            set
            {
                _wrdc_small_right2 = value;
                OnPropertyChanged("Wrdc_small_right2");
            }
        }
        private int _wrdc_small_right3;
        public int Wrdc_small_right3
        {
            get { return _wrdc_small_right3; }
            set
            {
                _wrdc_small_right3 = value;
                OnPropertyChanged("Wrdc_small_right3");
            }
        }
        private int _wrdc_small_right4;
        public int Wrdc_small_right4
        {
            get { return _wrdc_small_right4; }
            set
            {
                _wrdc_small_right4 = value;
                OnPropertyChanged("Wrdc_small_right4");
            }
        }
        private int _wrdc_small_right5;
        public int Wrdc_small_right5
        {
            get { return _wrdc_small_right5; }
            set
            {
                _wrdc_small_right5 = value;
                OnPropertyChanged("Wrdc_small_right5");
            }
        }
        private int _wrdc_small_right6;
        public int Wrdc_small_right6
        {
            get { return _wrdc_small_right6; }
            set
            {
                _wrdc_small_right6 = value;
                OnPropertyChanged("Wrdc_small_right6");
            }
        }
        private int _wrdc_small_right7;
        public int Wrdc_small_right7
        {
            get { return _wrdc_small_right7; }
            set
            {
                _wrdc_small_right7 = value;
                OnPropertyChanged("Wrdc_small_right7");
            }
        }
        private int _wrdc_small_right8;
        public int Wrdc_small_right8
        {
            get { return _wrdc_small_right8; }
            set
            {
                _wrdc_small_right8 = value;
                OnPropertyChanged("Wrdc_small_right8");
            }
        }
        private int _wrdc_small_right9;
        public int Wrdc_small_right9
        {
            get { return _wrdc_small_right9; }
            set
            {
                _wrdc_small_right9 = value;
                OnPropertyChanged("Wrdc_small_right9");
            }
        }
        private int _wrdc_small_right10;
        public int Wrdc_small_right10
        {
            get { return _wrdc_small_right10; }
            set
            {
                _wrdc_small_right10 = value;
                OnPropertyChanged("Wrdc_small_right10");
            }
        }
        private int _wrdc_small_right11;
        public int Wrdc_small_right11
        {
            get { return _wrdc_small_right11; }
            set
            {
                _wrdc_small_right11 = value;
                OnPropertyChanged("Wrdc_small_right11");
            }
        }
        private int _wrdc_small_right12;
        public int Wrdc_small_right12
        {
            get { return _wrdc_small_right12; }
            set
            {
                _wrdc_small_right12 = value;
                OnPropertyChanged("Wrdc_small_right12");
            }
        }
        private int _wrdc_small_right13;
        public int Wrdc_small_right13
        {
            get { return _wrdc_small_right13; }
            set
            {
                _wrdc_small_right13 = value;
                OnPropertyChanged("Wrdc_small_right13");
            }
        }
        private int _wrdc_small_right14;
        public int Wrdc_small_right14
        {
            get { return _wrdc_small_right14; }
            set
            {
                _wrdc_small_right14 = value;
                OnPropertyChanged("Wrdc_small_right14");
            }
        }
        private int _wrdc_small_right15;
        public int Wrdc_small_right15
        {
            get { return _wrdc_small_right15; }
            set
            {
                _wrdc_small_right15 = value;
                OnPropertyChanged("Wrdc_small_right15");
            }
        }
        private int _wrdc_small_right16;
        public int Wrdc_small_right16
        {
            get { return _wrdc_small_right16; }
            set
            {
                _wrdc_small_right16 = value;
                OnPropertyChanged("Wrdc_small_right16");
            }
        }
        /// <summary>
        /// Right band 17 closes the small-page gains. Any code that loops over bands by building
        /// these names has to stop at 17.
        /// </summary>
        private int _wrdc_small_right17;
        public int Wrdc_small_right17
        {
            get { return _wrdc_small_right17; }
            set
            {
                _wrdc_small_right17 = value;
                OnPropertyChanged("Wrdc_small_right17");
            }
        }
        #endregion

        #region wrdc小频率页的颜色

        /// <summary>
        /// The small-page brushes follow the same 1 to 17 numbering as the small gains, so
        /// WrdcBclkColor_small_left3 and Wrdc_small_left3 describe the same slot. Each starts
        /// white.
        /// </summary>
        private Brush _wrdcBclkColor_small_left1 = Brushes.White;
        /// <summary>
        /// Setting this brush leaves Wrdc_small_left1 unchanged. Colour and value are updated
        /// through separate assignments, and the view receives two separate notifications.
        /// </summary>
        public Brush WrdcBclkColor_small_left1
        {
            get { return _wrdcBclkColor_small_left1; }
            set
            {
                _wrdcBclkColor_small_left1 = value;
                OnPropertyChanged("WrdcBclkColor_small_left1");
            }
        }
        private Brush _wrdcBclkColor_small_left2 = Brushes.White;
        public Brush WrdcBclkColor_small_left2
        {
            get { return _wrdcBclkColor_small_left2; }
            set
            {
                _wrdcBclkColor_small_left2 = value;
                OnPropertyChanged("WrdcBclkColor_small_left2");
            }
        }
        private Brush _wrdcBclkColor_small_left3 = Brushes.White;
        public Brush WrdcBclkColor_small_left3
        {
            get { return _wrdcBclkColor_small_left3; }
            set
            {
                _wrdcBclkColor_small_left3 = value;
                OnPropertyChanged("WrdcBclkColor_small_left3");
            }
        }
        private Brush _wrdcBclkColor_small_left4 = Brushes.White;
        public Brush WrdcBclkColor_small_left4
        {
            get { return _wrdcBclkColor_small_left4; }
            set
            {
                _wrdcBclkColor_small_left4 = value;
                OnPropertyChanged("WrdcBclkColor_small_left4");
            }
        }
        private Brush _wrdcBclkColor_small_left5 = Brushes.White;
        public Brush WrdcBclkColor_small_left5
        {
            get { return _wrdcBclkColor_small_left5; }
            set
            {
                _wrdcBclkColor_small_left5 = value;
                OnPropertyChanged("WrdcBclkColor_small_left5");
            }
        }
        private Brush _wrdcBclkColor_small_left6 = Brushes.White;
        public Brush WrdcBclkColor_small_left6
        {
            get { return _wrdcBclkColor_small_left6; }
            set
            {
                _wrdcBclkColor_small_left6 = value;
                OnPropertyChanged("WrdcBclkColor_small_left6");
            }
        }
        private Brush _wrdcBclkColor_small_left7 = Brushes.White;
        public Brush WrdcBclkColor_small_left7
        {
            get { return _wrdcBclkColor_small_left7; }
            set
            {
                _wrdcBclkColor_small_left7 = value;
                OnPropertyChanged("WrdcBclkColor_small_left7");
            }
        }
        private Brush _wrdcBclkColor_small_left8 = Brushes.White;
        public Brush WrdcBclkColor_small_left8
        {
            get { return _wrdcBclkColor_small_left8; }
            set
            {
                _wrdcBclkColor_small_left8 = value;
                OnPropertyChanged("WrdcBclkColor_small_left8");
            }
        }
        private Brush _wrdcBclkColor_small_left9 = Brushes.White;
        public Brush WrdcBclkColor_small_left9
        {
            get { return _wrdcBclkColor_small_left9; }
            set
            {
                _wrdcBclkColor_small_left9 = value;
                OnPropertyChanged("WrdcBclkColor_small_left9");
            }
        }
        private Brush _wrdcBclkColor_small_left10 = Brushes.White;
        public Brush WrdcBclkColor_small_left10
        {
            get { return _wrdcBclkColor_small_left10; }
            set
            {
                _wrdcBclkColor_small_left10 = value;
                OnPropertyChanged("WrdcBclkColor_small_left10");
            }
        }
        private Brush _wrdcBclkColor_small_left11 = Brushes.White;
        public Brush WrdcBclkColor_small_left11
        {
            get { return _wrdcBclkColor_small_left11; }
            set
            {
                _wrdcBclkColor_small_left11 = value;
                OnPropertyChanged("WrdcBclkColor_small_left11");
            }
        }
        private Brush _wrdcBclkColor_small_left12 = Brushes.White;
        public Brush WrdcBclkColor_small_left12
        {
            get { return _wrdcBclkColor_small_left12; }
            set
            {
                _wrdcBclkColor_small_left12 = value;
                OnPropertyChanged("WrdcBclkColor_small_left12");
            }
        }
        private Brush _wrdcBclkColor_small_left13 = Brushes.White;
        public Brush WrdcBclkColor_small_left13
        {
            get { return _wrdcBclkColor_small_left13; }
            set
            {
                _wrdcBclkColor_small_left13 = value;
                OnPropertyChanged("WrdcBclkColor_small_left13");
            }
        }
        private Brush _wrdcBclkColor_small_left14 = Brushes.White;
        public Brush WrdcBclkColor_small_left14
        {
            get { return _wrdcBclkColor_small_left14; }
            set
            {
                _wrdcBclkColor_small_left14 = value;
                OnPropertyChanged("WrdcBclkColor_small_left14");
            }
        }
        private Brush _wrdcBclkColor_small_left15 = Brushes.White;
        public Brush WrdcBclkColor_small_left15
        {
            get { return _wrdcBclkColor_small_left15; }
            set
            {
                _wrdcBclkColor_small_left15 = value;
                OnPropertyChanged("WrdcBclkColor_small_left15");
            }
        }
        private Brush _wrdcBclkColor_small_left16 = Brushes.White;
        public Brush WrdcBclkColor_small_left16
        {
            get { return _wrdcBclkColor_small_left16; }
            set
            {
                _wrdcBclkColor_small_left16 = value;
                OnPropertyChanged("WrdcBclkColor_small_left16");
            }
        }
        /// <summary>
        /// Left band 17 is the last left-ear small brush, matching Wrdc_small_left17.
        /// </summary>
        private Brush _wrdcBclkColor_small_left17 = Brushes.White;
        public Brush WrdcBclkColor_small_left17
        {
            get { return _wrdcBclkColor_small_left17; }
            set
            {
                _wrdcBclkColor_small_left17 = value;
                OnPropertyChanged("WrdcBclkColor_small_left17");
            }
        }
        /// <summary>
        /// The right-ear small brushes start white like the left ones. They are set independently
        /// of the right-ear gains.
        /// </summary>
        private Brush _wrdcBclkColor_small_right1 = Brushes.White;
        public Brush WrdcBclkColor_small_right1
        {
            get { return _wrdcBclkColor_small_right1; }
            set
            {
                _wrdcBclkColor_small_right1 = value;
                OnPropertyChanged("WrdcBclkColor_small_right1");
            }
        }
        private Brush _wrdcBclkColor_small_right2 = Brushes.White;
        public Brush WrdcBclkColor_small_right2
        {
            get { return _wrdcBclkColor_small_right2; }
            set
            {
                _wrdcBclkColor_small_right2 = value;
                OnPropertyChanged("WrdcBclkColor_small_right2");
            }
        }
        private Brush _wrdcBclkColor_small_right3 = Brushes.White;
        public Brush WrdcBclkColor_small_right3
        {
            get { return _wrdcBclkColor_small_right3; }
            set
            {
                _wrdcBclkColor_small_right3 = value;
                OnPropertyChanged("WrdcBclkColor_small_right3");
            }
        }
        private Brush _wrdcBclkColor_small_right4 = Brushes.White;
        public Brush WrdcBclkColor_small_right4
        {
            get { return _wrdcBclkColor_small_right4; }
            set
            {
                _wrdcBclkColor_small_right4 = value;
                OnPropertyChanged("WrdcBclkColor_small_right4");
            }
        }
        private Brush _wrdcBclkColor_small_right5 = Brushes.White;
        public Brush WrdcBclkColor_small_right5
        {
            get { return _wrdcBclkColor_small_right5; }
            set
            {
                _wrdcBclkColor_small_right5 = value;
                OnPropertyChanged("WrdcBclkColor_small_right5");
            }
        }
        private Brush _wrdcBclkColor_small_right6 = Brushes.White;
        public Brush WrdcBclkColor_small_right6
        {
            get { return _wrdcBclkColor_small_right6; }
            set
            {
                _wrdcBclkColor_small_right6 = value;
                OnPropertyChanged("WrdcBclkColor_small_right6");
            }
        }
        private Brush _wrdcBclkColor_small_right7 = Brushes.White;
        public Brush WrdcBclkColor_small_right7
        {
            get { return _wrdcBclkColor_small_right7; }
            set
            {
                _wrdcBclkColor_small_right7 = value;
                OnPropertyChanged("WrdcBclkColor_small_right7");
            }
        }
        private Brush _wrdcBclkColor_small_right8 = Brushes.White;
        public Brush WrdcBclkColor_small_right8
        {
            get { return _wrdcBclkColor_small_right8; }
            set
            {
                _wrdcBclkColor_small_right8 = value;
                OnPropertyChanged("WrdcBclkColor_small_right8");
            }
        }
        private Brush _wrdcBclkColor_small_right9 = Brushes.White;
        public Brush WrdcBclkColor_small_right9
        {
            get { return _wrdcBclkColor_small_right9; }
            set
            {
                _wrdcBclkColor_small_right9 = value;
                OnPropertyChanged("WrdcBclkColor_small_right9");
            }
        }
        private Brush _wrdcBclkColor_small_right10 = Brushes.White;
        public Brush WrdcBclkColor_small_right10
        {
            get { return _wrdcBclkColor_small_right10; }
            set
            {
                _wrdcBclkColor_small_right10 = value;
                OnPropertyChanged("WrdcBclkColor_small_right10");
            }
        }
        private Brush _wrdcBclkColor_small_right11 = Brushes.White;
        public Brush WrdcBclkColor_small_right11
        {
            get { return _wrdcBclkColor_small_right11; }
            set
            {
                _wrdcBclkColor_small_right11 = value;
                OnPropertyChanged("WrdcBclkColor_small_right11");
            }
        }
        private Brush _wrdcBclkColor_small_right12 = Brushes.White;
        public Brush WrdcBclkColor_small_right12
        {
            get { return _wrdcBclkColor_small_right12; }
            set
            {
                _wrdcBclkColor_small_right12 = value;
                OnPropertyChanged("WrdcBclkColor_small_right12");
            }
        }
        private Brush _wrdcBclkColor_small_right13 = Brushes.White;
        public Brush WrdcBclkColor_small_right13
        {
            get { return _wrdcBclkColor_small_right13; }
            set
            {
                _wrdcBclkColor_small_right13 = value;
                OnPropertyChanged("WrdcBclkColor_small_right13");
            }
        }
        private Brush _wrdcBclkColor_small_right14 = Brushes.White;
        public Brush WrdcBclkColor_small_right14
        {
            get { return _wrdcBclkColor_small_right14; }
            set
            {
                _wrdcBclkColor_small_right14 = value;
                OnPropertyChanged("WrdcBclkColor_small_right14");
            }
        }
        private Brush _wrdcBclkColor_small_right15 = Brushes.White;
        public Brush WrdcBclkColor_small_right15
        {
            get { return _wrdcBclkColor_small_right15; }
            set
            {
                _wrdcBclkColor_small_right15 = value;
                OnPropertyChanged("WrdcBclkColor_small_right15");
            }
        }
        private Brush _wrdcBclkColor_small_right16 = Brushes.White;
        public Brush WrdcBclkColor_small_right16
        {
            get { return _wrdcBclkColor_small_right16; }
            set
            {
                _wrdcBclkColor_small_right16 = value;
                OnPropertyChanged("WrdcBclkColor_small_right16");
            }
        }
        /// <summary>
        /// Right band 17 is the last small-page brush and matches Wrdc_small_right17.
        /// </summary>
        private Brush _wrdcBclkColor_small_right17 = Brushes.White;
        public Brush WrdcBclkColor_small_right17
        {
            get { return _wrdcBclkColor_small_right17; }
            set
            {
                _wrdcBclkColor_small_right17 = value;
                OnPropertyChanged("WrdcBclkColor_small_right17");
            }
        }
        #endregion

        #endregion

        #region 倾向曲线
        /// <summary>
        /// Both curve panels start Collapsed. A Collapsed element takes no layout space, while
        /// Hidden would keep its space.
        /// </summary>
        private System.Windows.Visibility cr_visibility = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// The setter accepts any Visibility value and notifies on every assignment. It is not
        /// coupled to IsCr or to Norm_visibility, so switching between the two curve views means
        /// setting both properties.
        /// </summary>
        public System.Windows.Visibility Cr_visibility
        {
            get { return cr_visibility; }
            set
            {
                cr_visibility = value;
                OnPropertyChanged("Cr_visibility");
            }
        }
        /// <summary>
        /// This starts Collapsed like Cr_visibility, so neither curve panel shows until one of them
        /// is assigned Visible.
        /// </summary>
        private System.Windows.Visibility norm_visibility = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Norm_visibility
        {
            get { return norm_visibility; }
            set
            {
                norm_visibility = value;
                OnPropertyChanged("Norm_visibility");
            }
        }
        /// <summary>
        /// This starts false. It is a separate flag from Cr_visibility, so setting it changes no
        /// visibility by itself.
        /// </summary>
        private bool _isCr;
        /// <summary>
        /// The setter is written on one line but behaves like the others: it stores the value and
        /// then raises PropertyChanged("IsCr") unconditionally.
        /// </summary>
        public bool IsCr
        {
            get { return _isCr; }
            set { _isCr = value; OnPropertyChanged("IsCr"); }
        }
        #endregion 倾向曲线

        #region 去噪效果弹框里的wrdc值
        /// <summary>
        /// The value starts at 0. It is not derived from any of the per-band gains and is kept only
        /// by its own setter.
        /// </summary>
        private int _wrdc;
        /// <summary>
        /// The property name is lower-case and differs from the field only by the underscore, so a
        /// binding path must use "wrdc" exactly.
        /// </summary>
        public int wrdc
        {
            get { return _wrdc; }
            set
            {
                _wrdc = value;
                OnPropertyChanged("wrdc");
            }
        }
        #endregion

        #region EQ和去噪的按键消息队列限制值
        /// <summary>
        /// Each ear has its own queue for EQ commands and its own queue for denoise commands, and
        /// each starts empty. Queue&lt;T&gt; gives first-in, first-out order, so items come out of
        /// Dequeue in the order they were enqueued.
        /// </summary>
        private Queue<conf_dspModelA16> _QueueEqMsg_left = new Queue<conf_dspModelA16>();
        /// <summary>
        /// Enqueue and Dequeue on the returned queue raise no property notification, because
        /// Queue&lt;T&gt; is not an observable collection. Only replacing the whole queue through
        /// this setter notifies.
        /// </summary>
        public Queue<conf_dspModelA16> QueueEqMsg_left
        {
            get { return _QueueEqMsg_left; }
            // Replacing the queue drops any items still in the old one. Code holding a reference
            // to the old queue keeps using that instance.
            set { _QueueEqMsg_left = value; OnPropertyChanged("QueueEqMsg_left"); }
        }
        /// <summary>
        /// The right-ear EQ queue is separate from the left one, so items queued for one ear never
        /// appear in the other ear's queue.
        /// </summary>
        private Queue<conf_dspModelA16> _QueueEqMsg_right = new Queue<conf_dspModelA16>();
        public Queue<conf_dspModelA16> QueueEqMsg_right
        {
            get { return _QueueEqMsg_right; }
            set { _QueueEqMsg_right = value; OnPropertyChanged("QueueEqMsg_right"); }
        }
        /// <summary>
        /// The denoise queues hold the same conf_dspModelA16 type as the EQ queues. Which queue an
        /// item goes into is decided only by which property the caller uses.
        /// </summary>
        private Queue<conf_dspModelA16> _QueueDenoise_left = new Queue<conf_dspModelA16>();
        public Queue<conf_dspModelA16> QueueDenoise_left
        {
            get { return _QueueDenoise_left; }
            set { _QueueDenoise_left = value; OnPropertyChanged("QueueDenoise_left"); }
        }
        /// <summary>
        /// Queue&lt;T&gt; has no locking of its own. Callers that enqueue and dequeue on different
        /// threads must coordinate access to these queues themselves.
        /// </summary>
        private Queue<conf_dspModelA16> _QueueDenoise_right = new Queue<conf_dspModelA16>();
        public Queue<conf_dspModelA16> QueueDenoise_right
        {
            get { return _QueueDenoise_right; }
            set { _QueueDenoise_right = value; OnPropertyChanged("QueueDenoise_right"); }
        }
        #endregion

        #region 停用WindexTools工具对左右耳设备的影响
        /// <summary>
        /// There is no initializer, so this starts as default(Visibility), which is Visible (enum
        /// value 0). This differs from the curve panels, which start Collapsed.
        /// </summary>
        private System.Windows.Visibility _visibliltty_left;
        public System.Windows.Visibility Visibliltty_left
        {
            get { return _visibliltty_left; }
            set { _visibliltty_left = value; OnPropertyChanged("Visibliltty_left"); }
        }
        /// <summary>
        /// The right-ear flag also starts Visible by default and is set independently of the
        /// left-ear one.
        /// </summary>
        private System.Windows.Visibility _visibliltty_right;
        public System.Windows.Visibility Visibliltty_right
        {
            get { return _visibliltty_right; }
            set { _visibliltty_right = value; OnPropertyChanged("Visibliltty_right"); }
        }

        #endregion

        #region  burst触发处理
        /// <summary>
        /// The feedback flags start false for both ears.
        /// </summary>
        private bool _afc_enabled_right;
        public bool afc_enabled_right
        {
            get { return _afc_enabled_right; }
            set
            {
                // The comparison only skips an assignment that would store the same value, so the
                // field always ends up equal to value.
                if (!_afc_enabled_right.Equals(value)) _afc_enabled_right = value;
                // The notification sits outside the if, so PropertyChanged fires on every set,
                // including sets that repeat the current value.
                OnPropertyChanged("afc_enabled_right");
            }
        }
        /// <summary>
        /// The left-ear flag behaves the same as the right: it is stored when it differs and the
        /// notification is always raised.
        /// </summary>
        private bool _afc_enabled_left;
        public bool afc_enabled_left
        {
            get { return _afc_enabled_left; }
            set
            {
                if (!_afc_enabled_left.Equals(value)) _afc_enabled_left = value;
                OnPropertyChanged("afc_enabled_left");
            }
        }
        #endregion

        #region 去噪切换
        /// <summary>
        /// Both ears start in DenoiseEnumA16.NABL, so the view shows that mode until a different
        /// one is assigned.
        /// </summary>
        private DenoiseEnumA16 _denoise_select_left = DenoiseEnumA16.NABL;
        public DenoiseEnumA16 Denoise_select_left
        {
            get { return _denoise_select_left; }
            set
            {
                // As with the feedback flags, the check only avoids rewriting an equal value. The
                // notification below runs either way.
                if (!_denoise_select_left.Equals(value)) _denoise_select_left = value;
                OnPropertyChanged("Denoise_select_left");
            }
        }
        /// <summary>
        /// The right ear's mode is held separately, so the two ears can be in different
        /// DenoiseEnumA16 modes at the same time.
        /// </summary>
        private DenoiseEnumA16 _denoise_select_right = DenoiseEnumA16.NABL;
        public DenoiseEnumA16 Denoise_select_right
        {
            get { return _denoise_select_right; }
            set
            {
                if (!_denoise_select_right.Equals(value)) _denoise_select_right = value;
                OnPropertyChanged("Denoise_select_right");
            }
        }
        #endregion

        #region 场景化
        /// <summary>
        /// The scene colours are held as strings and start as null. WPF converts a string to a
        /// brush only if it is bound to a brush-typed target, and a null or unparseable string
        /// leaves that target without a converted colour.
        /// </summary>
        private string _txtblckConversation_color;
        /// <summary>
        /// The setter stores any string and notifies unconditionally. Making one scene look
        /// selected means setting all four colour properties, because none of them resets the
        /// others.
        /// </summary>
        public string txtblckConversation_color
        {
            get { return _txtblckConversation_color; }
            set
            {
                _txtblckConversation_color = value;
                OnPropertyChanged("txtblckConversation_color");
            }
        }
        /// <summary>
        /// The restaurant colour follows the same rules as the conversation colour: it starts as
        /// null, is stored as given and notifies on every set.
        /// </summary>
        private string _txtblckRestarurant_color;
        public string txtblckRestarurant_color
        {
            get { return _txtblckRestarurant_color; }
            set
            {
                _txtblckRestarurant_color = value;
                OnPropertyChanged("txtblckRestarurant_color");
            }
        }
        /// <summary>
        /// The outdoor colour is set independently of the other three scene colours.
        /// </summary>
        private string _txtblckOutdoor_color;
        public string txtblckOutdoor_color
        {
            get { return _txtblckOutdoor_color; }
            set
            {
                _txtblckOutdoor_color = value;
                OnPropertyChanged("txtblckOutdoor_color");
            }
        }
        /// <summary>
        /// The music colour is the fourth scene colour. It starts as null and is set independently.
        /// </summary>
        private string _txtblckMusic_color;
        public string txtblckMusic_color
        {
            get { return _txtblckMusic_color; }
            set
            {
                _txtblckMusic_color = value;
                OnPropertyChanged("txtblckMusic_color");
            }
        }
        #endregion
        #region 智能助手的集合
        /// <summary>
        /// The list starts as null. Bindings to a null ItemsSource show no items rather than
        /// failing.
        /// </summary>
        private List<fitting_assistantModel> _fitting_assistantModeldataList1;
        public List<fitting_assistantModel> fitting_assistantModelDataList1
        {
            get { return _fitting_assistantModeldataList1; }
            set
            {
                _fitting_assistantModeldataList1 = value;
                OnPropertyChanged("fitting_assistantModelDataList1");
            }
        }
        /// <summary>
        /// This single assistant item starts as null. Setting it stores and notifies without
        /// calling any loader.
        /// </summary>
        private fitting_assistantModel _fitting_assistantModel;
        public fitting_assistantModel fitting_assistantModel
        {
            get { return _fitting_assistantModel; }
            set
            {
                _fitting_assistantModel = value;
                OnPropertyChanged("fitting_assistantModel");
            }
        }
        //最上层
        //左侧
        private List<fitting_assistantTopModel> _varietyassistantTopData;
        /// <summary>
        /// The top-level assistant list starts as null. Assigning a new list replaces it and
        /// notifies, but adding to or removing from a List&lt;T&gt; afterwards raises no change
        /// event.
        /// </summary>
        public List<Net.Model.Data.fitting_assistantTopModel> VarietyassistantTopData
        {
            get { return _varietyassistantTopData; }
            set
            {
                _varietyassistantTopData = value;
                OnPropertyChanged("VarietyassistantTopData");
            }
        }
        /// <summary>
        /// This is the selection inside VarietyassistantTopData. Changing it is the only path in
        /// this class to GettreeAssistant.
        /// </summary>
        private fitting_assistantTopModel _selectvarietyassistantTop;
        public fitting_assistantTopModel SelectvarietyassistantTop
        {
            get { return _selectvarietyassistantTop; }
            set
            {
                // The check uses the type's != operator. Assigning an instance the operator treats
                // as equal does not reload the tree, but still raises the notification below.
                if (_selectvarietyassistantTop != value)
                {
                    _selectvarietyassistantTop = value;
                    // The loader runs after the field has been updated, so code inside
                    // GettreeAssistant that reads SelectvarietyassistantTop already sees the new
                    // selection. Setting null also reaches this call when the old value was not
                    // null.
                    GettreeAssistant(SelectvarietyassistantTop);
                }
                // The notification is raised after the loader has run. Any properties the loader
                // assigns therefore notify before the selection itself does.
                OnPropertyChanged("SelectvarietyassistantTop");
            }
        }

        //中间层
        //右侧
        private List<fitting_assistantTreeModel> _typeselectionData;
        /// <summary>
        /// The middle-level list starts as null and is replaced only as a whole through this
        /// setter.
        /// </summary>
        public List<Net.Model.Data.fitting_assistantTreeModel> TypeselectionData
        {
            get { return _typeselectionData; }
            set
            {
                _typeselectionData = value;
                OnPropertyChanged("TypeselectionData");
            }
        }
        /// <summary>
        /// This property is typed as fitting_assistantTopModel, while TypeselectionData holds
        /// fitting_assistantTreeModel items. A binding that pushes a tree item into it would not
        /// match this type.
        /// </summary>
        private fitting_assistantTopModel _typeselection;
        public fitting_assistantTopModel Typeselection
        {
            get { return _typeselection; }
            set
            {
                // As with the top selection, an unchanged selection skips Getfitting_assistant,
                // but PropertyChanged is still raised.
                if (_typeselection != value)
                {
                    _typeselection = value;
                    // The loader receives the new value just after it has been stored, so a null
                    // selection is passed on whenever the previous selection was not null.
                    Getfitting_assistant(Typeselection);
                }
                // The notification follows the loader call, so the view sees the selection change
                // after anything the loader updated.
                OnPropertyChanged("Typeselection");
            }
        }
        //最底层
        private List<fitting_assistantTreeModel> _typeselectionDatalist { get; set; }
        /// <summary>
        /// The bottom-level list is backed by a private auto-property rather than a field. It
        /// starts as null and notifies only when replaced.
        /// </summary>
        public List<fitting_assistantTreeModel> TypeselectionDatalist
        {
            get { return _typeselectionDatalist; }
            set
            {
                _typeselectionDatalist = value;
                OnPropertyChanged("TypeselectionDatalist");
            }
        }


        #endregion

        #region 页面UI的绑定的EQ值
        /// <summary>
        /// The twelve eql_ values start at 0. Unlike every other property in this class, they
        /// notify only when the value actually changes.
        /// </summary>
        private int _eql_1;
        public int eql_1
        {
            get { return _eql_1; }
            set
            {
                // Setting eql_1 to its current value does nothing. For example, writing 3 over 3
                // raises no PropertyChanged, so code that waits for an event on every write gets
                // none.
                if (_eql_1 != value)
                {
                    _eql_1 = value;
                    // The notification sits inside the if, so it only fires after the field has
                    // changed.
                    OnPropertyChanged("eql_1");
                }
            }
        }
        private int _eql_2;
        public int eql_2
        {
            get { return _eql_2; }
            set
            {
                if (_eql_2 != value)
                {
                    _eql_2 = value;
                    OnPropertyChanged("eql_2");
                }
            }
        }
        /// <summary>
        /// For int, !Equals(value) and != give the same result. eql_3 therefore behaves exactly
        /// like eql_1 despite the different comparison.
        /// </summary>
        private int _eql_3;
        public int eql_3
        {
            get { return _eql_3; }
            set
            {
                // The boxed-free int.Equals(int) overload is used here, so the comparison is a
                // plain value comparison.
                if (!_eql_3.Equals(value))
                {
                    _eql_3 = value;
                    OnPropertyChanged("eql_3");
                }
            }
        }
        private int _eql_4;
        public int eql_4
        {
            get { return _eql_4; }
            set
            {
                if (!_eql_4.Equals(value))
                {
                    _eql_4 = value;
                    OnPropertyChanged("eql_4");
                }
            }
        }
        private int _eql_5;
        public int eql_5
        {
            get { return _eql_5; }
            set
            {
                if (!_eql_5.Equals(value))
                {
                    _eql_5 = value;
                    OnPropertyChanged("eql_5");
                }
            }
        }
        private int _eql_6;
        public int eql_6
        {
            get { return _eql_6; }
            set
            {
                if (!_eql_6.Equals(value))
                {
                    _eql_6 = value;
                    OnPropertyChanged("eql_6");
                }
            }
        }
        private int _eql_7;
        public int eql_7
        {
            get { return _eql_7; }
            set
            {
                if (!_eql_7.Equals(value))
                {
                    _eql_7 = value;
                    OnPropertyChanged("eql_7");
                }
            }
        }
        private int _eql_8;
        public int eql_8
        {
            get { return _eql_8; }
            set
            {
                if (!_eql_8.Equals(value))
                {
                    _eql_8 = value;
                    OnPropertyChanged("eql_8");
                }
            }
        }
        /// <summary>
        /// eql_9 goes back to using the != form. Its behaviour is the same: it stores and notifies
        /// only on a change.
        /// </summary>
        private int _eql_9;
        public int eql_9
        {
            get { return _eql_9; }
            set
            {
                if (_eql_9 != value)
                {
                    _eql_9 = value;
                    OnPropertyChanged("eql_9");
                }
            }
        }
        private int _eql_10;
        public int eql_10
        {
            get { return _eql_10; }
            set
            {
                if (!_eql_10.Equals(value))
                {
                    _eql_10 = value;
                    OnPropertyChanged("eql_10");
                }
            }
        }
        private int _eql_11;
        public int eql_11
        {
            get { return _eql_11; }
            set
            {
                if (!_eql_11.Equals(value))
                {
                    _eql_11 = value;
                    OnPropertyChanged("eql_11");
                }
            }
        }
        /// <summary>
        /// eql_12 is the last EQ value. The EQ set has twelve entries, while the wrdc pages above
        /// use seventeen bands per ear, and nothing in this class maps one onto the other.
        /// </summary>
        private int _eql_12;
        public int eql_12
        {
            get { return _eql_12; }
            set
            {
                if (!_eql_12.Equals(value))
                {
                    _eql_12 = value;
                    OnPropertyChanged("eql_12");
                }
            }
        }
        #endregion


    }
}
