/*
 * Keeps per-band numbers and highlight brushes for a fine-tuning screen as bindable properties on
 * an ObservableObject, with the band number carried only in each property's name. Every property
 * has the same shape: the getter returns its field, and the setter overwrites the field and then
 * raises PropertyChanged through OnPropertyChanged, passing the property's own name as a string
 * literal. No setter compares, validates or links values. Code that changes a band's number and
 * its brush must assign each one separately, and every assignment reaches the view as its own
 * notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using NorriRen.Infrastructure;
using System.Windows;
using System.Windows.Media;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region 微调界面右耳数值
        /// <summary>
        /// Highlight brush for band 4 of this right-ear row. Like every property in this class, it
        /// only stores the value and then notifies, so the bound element picks up a brush when one
        /// is assigned through this setter.
        /// </summary>
        public Brush wrdcBclkColor_cr_right4
        {
            // Returns the stored field as it is, with no fallback or recomputation; whatever the
            // last setter call stored, null included, is what the binding receives.
            get { return _wrdcBclkColor_cr_right4; }
            set
            {
                // The field is written before the notification is raised, so a handler that reads
                // wrdcBclkColor_cr_right4 back while handling PropertyChanged already sees the new
                // brush; in the reverse order it would get the old one.
                _wrdcBclkColor_cr_right4 = value;
                // The literal must equal the property name character for character, including the
                // lowercase first letter; otherwise a binding path or a handler comparing names
                // never matches, and the view keeps the old brush without any error.
                OnPropertyChanged("wrdcBclkColor_cr_right4");
            }
        }
        /// <summary>
        /// Bands are told apart only by the trailing number in the name, and nothing in the class
        /// maps an index to a property, so code that walks the bands must name each property
        /// explicitly.
        /// </summary>
        public Brush wrdcBclkColor_cr_right5
        {
            get { return _wrdcBclkColor_cr_right5; }
            set
            {
                _wrdcBclkColor_cr_right5 = value;
                // OnPropertyChanged here is the ObservableObject method that raises
                // PropertyChanged synchronously, so every subscribed handler runs inside this
                // setter before it returns to the caller.
                OnPropertyChanged("wrdcBclkColor_cr_right5");
            }
        }
        public Brush wrdcBclkColor_cr_right6
        {
            get { return _wrdcBclkColor_cr_right6; }
            set
            {
                _wrdcBclkColor_cr_right6 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right6");
            }
        }
        public Brush wrdcBclkColor_cr_right7
        {
            get { return _wrdcBclkColor_cr_right7; }
            set
            {
                _wrdcBclkColor_cr_right7 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right7");
            }
        }
        /// <summary>
        /// No equality check guards the setter: assigning the brush already held stores it again
        /// and still raises PropertyChanged. For example, repainting all fourteen right-ear brushes
        /// of this row with their current brushes raises fourteen notifications.
        /// </summary>
        public Brush wrdcBclkColor_cr_right8
        {
            get { return _wrdcBclkColor_cr_right8; }
            set
            {
                _wrdcBclkColor_cr_right8 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right8");
            }
        }
        /// <summary>
        /// Only PropertyChanged is raised here, never PropertyChanging, so a listener on
        /// ObservableObject's changing event never hears about these brushes.
        /// </summary>
        public Brush wrdcBclkColor_cr_right9
        {
            get { return _wrdcBclkColor_cr_right9; }
            set
            {
                _wrdcBclkColor_cr_right9 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right9");
            }
        }
        public Brush wrdcBclkColor_cr_right10
        {
            get { return _wrdcBclkColor_cr_right10; }
            set
            {
                _wrdcBclkColor_cr_right10 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right10");
            }
        }
        public Brush wrdcBclkColor_cr_right11
        {
            get { return _wrdcBclkColor_cr_right11; }
            set
            {
                _wrdcBclkColor_cr_right11 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right11");
            }
        }
        /// <summary>
        /// Brush is a reference type and the setter stores the reference it is given. Assigning one
        /// brush instance to several bands makes them all use that one object, so a change made to
        /// the instance shows in each of them.
        /// </summary>
        public Brush wrdcBclkColor_cr_right12
        {
            get { return _wrdcBclkColor_cr_right12; }
            set
            {
                _wrdcBclkColor_cr_right12 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right12");
            }
        }
        public Brush wrdcBclkColor_cr_right13
        {
            get { return _wrdcBclkColor_cr_right13; }
            set
            {
                _wrdcBclkColor_cr_right13 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right13");
            }
        }
        public Brush wrdcBclkColor_cr_right14
        {
            get { return _wrdcBclkColor_cr_right14; }
            set
            {
                _wrdcBclkColor_cr_right14 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right14");
            }
        }
        /// <summary>
        /// A brush created on a thread other than the UI thread has to be frozen before it is
        /// assigned here, because WPF lets an unfrozen Freezable be used only on the thread that
        /// created it.
        /// </summary>
        public Brush wrdcBclkColor_cr_right15
        {
            get { return _wrdcBclkColor_cr_right15; }
            set
            {
                _wrdcBclkColor_cr_right15 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right15");
            }
        }
        public Brush wrdcBclkColor_cr_right16
        {
            get { return _wrdcBclkColor_cr_right16; }
            set
            {
                _wrdcBclkColor_cr_right16 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right16");
            }
        }
        /// <summary>
        /// Band 17 closes this right-ear brush row. The output-change rows below run from band 1 to
        /// 17, and a band lines up across rows only through the number in its name.
        /// </summary>
        public Brush wrdcBclkColor_cr_right17
        {
            get { return _wrdcBclkColor_cr_right17; }
            set
            {
                _wrdcBclkColor_cr_right17 = value;
                OnPropertyChanged("wrdcBclkColor_cr_right17");
            }
        }


        #endregion

        #region 微调两耳输出变化左右数据
        /// <summary>
        /// Left-ear value for band 1 of the output-change row. The setter takes any int without
        /// clamping or rounding, so a value such as -200 is stored and shown as given; any range
        /// check has to happen before the assignment.
        /// </summary>
        public int Wrdc_big_left1
        {
            get { return _wrdc_big_left1; }
            set
            {
                // The new int is stored unconditionally. Assigning 0 when the field already holds
                // 0 still raises a notification for Wrdc_big_left1.
                _wrdc_big_left1 = value;
                OnPropertyChanged("Wrdc_big_left1");
            }
        }
        /// <summary>
        /// Each band has its own property instead of a slot in an indexed collection, so each
        /// control binds to its own path, such as Wrdc_big_left2. Adding a band means adding both a
        /// field and a property whose notification string matches its name.
        /// </summary>
        public int Wrdc_big_left2
        {
            get { return _wrdc_big_left2; }
            set
            {
                _wrdc_big_left2 = value;
                OnPropertyChanged("Wrdc_big_left2");
            }
        }
        public int Wrdc_big_left3
        {
            get { return _wrdc_big_left3; }
            set
            {
                _wrdc_big_left3 = value;
                OnPropertyChanged("Wrdc_big_left3");
            }
        }
        public int Wrdc_big_left4
        {
            get { return _wrdc_big_left4; }
            set
            {
                _wrdc_big_left4 = value;
                OnPropertyChanged("Wrdc_big_left4");
            }
        }
        public int Wrdc_big_left5
        {
            get { return _wrdc_big_left5; }
            set
            {
                _wrdc_big_left5 = value;
                OnPropertyChanged("Wrdc_big_left5");
            }
        }
        /// <summary>
        /// The value and its highlight brush, WrdcBclkColor_big_left6, are separate properties with
        /// no link between them. Writing a new number here leaves the brush as it was, so a caller
        /// that colours bands by value must also set the brush after each change.
        /// </summary>
        public int Wrdc_big_left6
        {
            get { return _wrdc_big_left6; }
            set
            {
                _wrdc_big_left6 = value;
                OnPropertyChanged("Wrdc_big_left6");
            }
        }
        public int Wrdc_big_left7
        {
            get { return _wrdc_big_left7; }
            set
            {
                _wrdc_big_left7 = value;
                OnPropertyChanged("Wrdc_big_left7");
            }
        }
        public int Wrdc_big_left8
        {
            get { return _wrdc_big_left8; }
            set
            {
                _wrdc_big_left8 = value;
                OnPropertyChanged("Wrdc_big_left8");
            }
        }
        public int Wrdc_big_left9
        {
            get { return _wrdc_big_left9; }
            set
            {
                _wrdc_big_left9 = value;
                OnPropertyChanged("Wrdc_big_left9");
            }
        }
        /// <summary>
        /// Every assignment raises one event, so refreshing a whole output-change row costs one
        /// notification per property. For one ear, 17 left values plus 17 left brushes make 34
        /// PropertyChanged events, and both ears make 68, each handled synchronously.
        /// </summary>
        public int Wrdc_big_left10
        {
            get { return _wrdc_big_left10; }
            set
            {
                _wrdc_big_left10 = value;
                OnPropertyChanged("Wrdc_big_left10");
            }
        }
        public int Wrdc_big_left11
        {
            get { return _wrdc_big_left11; }
            set
            {
                _wrdc_big_left11 = value;
                OnPropertyChanged("Wrdc_big_left11");
            }
        }
        public int Wrdc_big_left12
        {
            get { return _wrdc_big_left12; }
            set
            {
                _wrdc_big_left12 = value;
                OnPropertyChanged("Wrdc_big_left12");
            }
        }
        public int Wrdc_big_left13
        {
            get { return _wrdc_big_left13; }
            set
            {
                _wrdc_big_left13 = value;
                OnPropertyChanged("Wrdc_big_left13");
            }
        }
        public int Wrdc_big_left14
        {
            get { return _wrdc_big_left14; }
            set
            {
                _wrdc_big_left14 = value;
                OnPropertyChanged("Wrdc_big_left14");
            }
        }
        public int Wrdc_big_left15
        {
            get { return _wrdc_big_left15; }
            set
            {
                _wrdc_big_left15 = value;
                OnPropertyChanged("Wrdc_big_left15");
            }
        }
        public int Wrdc_big_left16
        {
            get { return _wrdc_big_left16; }
            set
            {
                _wrdc_big_left16 = value;
                OnPropertyChanged("Wrdc_big_left16");
            }
        }
        /// <summary>
        /// Last left-ear value of the output-change row. Band 17 here pairs with
        /// WrdcBclkColor_big_left17 and Wrdc_big_right17 only through the number in their names.
        /// </summary>
        public int Wrdc_big_left17
        {
            get { return _wrdc_big_left17; }
            set
            {
                _wrdc_big_left17 = value;
                OnPropertyChanged("Wrdc_big_left17");
            }
        }

        /// <summary>
        /// Right-ear counterpart of Wrdc_big_left1. Setting one ear never changes the other, so
        /// copying a left value to the right ear means also assigning Wrdc_big_right1, which raises
        /// its own notification.
        /// </summary>
        public int Wrdc_big_right1
        {
            get { return _wrdc_big_right1; }
            set
            {
                _wrdc_big_right1 = value;
                // The notification name keeps the capitalised prefix Wrdc, the same as the
                // property. WPF binding paths are case-sensitive, so a path written as
                // wrdc_big_right1 would not reach this property.
                OnPropertyChanged("Wrdc_big_right1");
            }
        }
        public int Wrdc_big_right2
        {
            get { return _wrdc_big_right2; }
            set
            {
                _wrdc_big_right2 = value;
                OnPropertyChanged("Wrdc_big_right2");
            }
        }
        public int Wrdc_big_right3
        {
            get { return _wrdc_big_right3; }
            set
            {
                _wrdc_big_right3 = value;
                OnPropertyChanged("Wrdc_big_right3");
            }
        }
        public int Wrdc_big_right4
        {
            get { return _wrdc_big_right4; }
            set
            {
                _wrdc_big_right4 = value;
                OnPropertyChanged("Wrdc_big_right4");
            }
        }
        public int Wrdc_big_right5
        {
            get { return _wrdc_big_right5; }
            set
            {
                _wrdc_big_right5 = value;
                OnPropertyChanged("Wrdc_big_right5");
            }
        }
        public int Wrdc_big_right6
        {
            get { return _wrdc_big_right6; }
            set
            {
                _wrdc_big_right6 = value;
                OnPropertyChanged("Wrdc_big_right6");
            }
        }
        public int Wrdc_big_right7
        {
            get { return _wrdc_big_right7; }
            set
            {
                _wrdc_big_right7 = value;
                OnPropertyChanged("Wrdc_big_right7");
            }
        }
        public int Wrdc_big_right8
        {
            get { return _wrdc_big_right8; }
            set
            {
                _wrdc_big_right8 = value;
                OnPropertyChanged("Wrdc_big_right8");
            }
        }
        /// <summary>
        /// An int holds whole numbers only, so a fractional value such as 2.5 must be rounded or
        /// truncated by whoever assigns it; this setter accepts nothing else.
        /// </summary>
        public int Wrdc_big_right9
        {
            get { return _wrdc_big_right9; }
            set
            {
                _wrdc_big_right9 = value;
                OnPropertyChanged("Wrdc_big_right9");
            }
        }
        public int Wrdc_big_right10
        {
            get { return _wrdc_big_right10; }
            set
            {
                _wrdc_big_right10 = value;
                OnPropertyChanged("Wrdc_big_right10");
            }
        }
        public int Wrdc_big_right11
        {
            get { return _wrdc_big_right11; }
            set
            {
                _wrdc_big_right11 = value;
                OnPropertyChanged("Wrdc_big_right11");
            }
        }
        public int Wrdc_big_right12
        {
            get { return _wrdc_big_right12; }
            set
            {
                _wrdc_big_right12 = value;
                OnPropertyChanged("Wrdc_big_right12");
            }
        }
        public int Wrdc_big_right13
        {
            get { return _wrdc_big_right13; }
            set
            {
                _wrdc_big_right13 = value;
                OnPropertyChanged("Wrdc_big_right13");
            }
        }
        public int Wrdc_big_right14
        {
            get { return _wrdc_big_right14; }
            set
            {
                _wrdc_big_right14 = value;
                OnPropertyChanged("Wrdc_big_right14");
            }
        }
        public int Wrdc_big_right15
        {
            get { return _wrdc_big_right15; }
            set
            {
                _wrdc_big_right15 = value;
                OnPropertyChanged("Wrdc_big_right15");
            }
        }
        public int Wrdc_big_right16
        {
            get { return _wrdc_big_right16; }
            set
            {
                _wrdc_big_right16 = value;
                OnPropertyChanged("Wrdc_big_right16");
            }
        }
        /// <summary>
        /// Last right-ear value of the output-change row. Reading it returns whatever was last
        /// assigned, with no recomputation, so it is only as current as the last write.
        /// </summary>
        public int Wrdc_big_right17
        {
            get { return _wrdc_big_right17; }
            set
            {
                _wrdc_big_right17 = value;
                OnPropertyChanged("Wrdc_big_right17");
            }
        }



        /// <summary>
        /// Highlight brush for left band 1 of the output-change row. Null is accepted, stored and
        /// announced like any other value, and a WPF element whose fill is bound to a null brush
        /// draws no fill.
        /// </summary>
        public Brush WrdcBclkColor_big_left1
        {
            get { return _wrdcBclkColor_big_left1; }
            set
            {
                // The incoming brush replaces the old one outright. The previous brush is neither
                // modified nor released, and any other band still holding that same instance keeps
                // showing it.
                _wrdcBclkColor_big_left1 = value;
                OnPropertyChanged("WrdcBclkColor_big_left1");
            }
        }
        public Brush WrdcBclkColor_big_left2
        {
            get { return _wrdcBclkColor_big_left2; }
            set
            {
                _wrdcBclkColor_big_left2 = value;
                OnPropertyChanged("WrdcBclkColor_big_left2");
            }
        }
        public Brush WrdcBclkColor_big_left3
        {
            get { return _wrdcBclkColor_big_left3; }
            set
            {
                _wrdcBclkColor_big_left3 = value;
                OnPropertyChanged("WrdcBclkColor_big_left3");
            }
        }
        public Brush WrdcBclkColor_big_left4
        {
            get { return _wrdcBclkColor_big_left4; }
            set
            {
                _wrdcBclkColor_big_left4 = value;
                OnPropertyChanged("WrdcBclkColor_big_left4");
            }
        }
        public Brush WrdcBclkColor_big_left5
        {
            get { return _wrdcBclkColor_big_left5; }
            set
            {
                _wrdcBclkColor_big_left5 = value;
                OnPropertyChanged("WrdcBclkColor_big_left5");
            }
        }
        public Brush WrdcBclkColor_big_left6
        {
            get { return _wrdcBclkColor_big_left6; }
            set
            {
                _wrdcBclkColor_big_left6 = value;
                OnPropertyChanged("WrdcBclkColor_big_left6");
            }
        }
        public Brush WrdcBclkColor_big_left7
        {
            get { return _wrdcBclkColor_big_left7; }
            set
            {
                _wrdcBclkColor_big_left7 = value;
                OnPropertyChanged("WrdcBclkColor_big_left7");
            }
        }
        public Brush WrdcBclkColor_big_left8
        {
            get { return _wrdcBclkColor_big_left8; }
            set
            {
                _wrdcBclkColor_big_left8 = value;
                OnPropertyChanged("WrdcBclkColor_big_left8");
            }
        }
        public Brush WrdcBclkColor_big_left9
        {
            get { return _wrdcBclkColor_big_left9; }
            set
            {
                _wrdcBclkColor_big_left9 = value;
                OnPropertyChanged("WrdcBclkColor_big_left9");
            }
        }
        /// <summary>
        /// Changing a property of the brush object itself, such as the Color of a SolidColorBrush,
        /// does not pass through this setter. In that case no PropertyChanged is raised for
        /// WrdcBclkColor_big_left10; only assigning another object announces a change here.
        /// </summary>
        public Brush WrdcBclkColor_big_left10
        {
            get { return _wrdcBclkColor_big_left10; }
            set
            {
                _wrdcBclkColor_big_left10 = value;
                OnPropertyChanged("WrdcBclkColor_big_left10");
            }
        }
        public Brush WrdcBclkColor_big_left11
        {
            get { return _wrdcBclkColor_big_left11; }
            set
            {
                _wrdcBclkColor_big_left11 = value;
                OnPropertyChanged("WrdcBclkColor_big_left11");
            }
        }
        public Brush WrdcBclkColor_big_left12
        {
            get { return _wrdcBclkColor_big_left12; }
            set
            {
                _wrdcBclkColor_big_left12 = value;
                OnPropertyChanged("WrdcBclkColor_big_left12");
            }
        }
        public Brush WrdcBclkColor_big_left13
        {
            get { return _wrdcBclkColor_big_left13; }
            set
            {
                _wrdcBclkColor_big_left13 = value;
                OnPropertyChanged("WrdcBclkColor_big_left13");
            }
        }
        public Brush WrdcBclkColor_big_left14
        {
            get { return _wrdcBclkColor_big_left14; }
            set
            {
                _wrdcBclkColor_big_left14 = value;
                OnPropertyChanged("WrdcBclkColor_big_left14");
            }
        }
        public Brush WrdcBclkColor_big_left15
        {
            get { return _wrdcBclkColor_big_left15; }
            set
            {
                _wrdcBclkColor_big_left15 = value;
                OnPropertyChanged("WrdcBclkColor_big_left15");
            }
        }
        public Brush WrdcBclkColor_big_left16
        {
            get { return _wrdcBclkColor_big_left16; }
            set
            {
                _wrdcBclkColor_big_left16 = value;
                OnPropertyChanged("WrdcBclkColor_big_left16");
            }
        }
        public Brush WrdcBclkColor_big_left17
        {
            get { return _wrdcBclkColor_big_left17; }
            set
            {
                _wrdcBclkColor_big_left17 = value;
                OnPropertyChanged("WrdcBclkColor_big_left17");
            }
        }

        /// <summary>
        /// Right-ear highlight brushes of the output-change row, one per band from 1 to 17, kept
        /// apart from the left-ear brushes. Highlighting a band in both ears takes two assignments
        /// and raises two notifications.
        /// </summary>
        public Brush WrdcBclkColor_big_right1
        {
            get { return _wrdcBclkColor_big_right1; }
            set
            {
                _wrdcBclkColor_big_right1 = value;
                OnPropertyChanged("WrdcBclkColor_big_right1");
            }
        }
        public Brush WrdcBclkColor_big_right2
        {
            get { return _wrdcBclkColor_big_right2; }
            set
            {
                _wrdcBclkColor_big_right2 = value;
                OnPropertyChanged("WrdcBclkColor_big_right2");
            }
        }
        public Brush WrdcBclkColor_big_right3
        {
            get { return _wrdcBclkColor_big_right3; }
            set
            {
                _wrdcBclkColor_big_right3 = value;
                OnPropertyChanged("WrdcBclkColor_big_right3");
            }
        }
        public Brush WrdcBclkColor_big_right4
        {
            get { return _wrdcBclkColor_big_right4; }
            set
            {
                _wrdcBclkColor_big_right4 = value;
                OnPropertyChanged("WrdcBclkColor_big_right4");
            }
        }
        public Brush WrdcBclkColor_big_right5
        {
            get { return _wrdcBclkColor_big_right5; }
            set
            {
                _wrdcBclkColor_big_right5 = value;
                OnPropertyChanged("WrdcBclkColor_big_right5");
            }
        }
        /// <summary>
        /// The setter does not move to the UI thread. It raises PropertyChanged on whatever thread
        /// calls it, so an assignment made from background work runs its handlers on that
        /// background thread.
        /// </summary>
        public Brush WrdcBclkColor_big_right6
        {
            get { return _wrdcBclkColor_big_right6; }
            set
            {
                _wrdcBclkColor_big_right6 = value;
                OnPropertyChanged("WrdcBclkColor_big_right6");
            }
        }
        public Brush WrdcBclkColor_big_right7
        {
            get { return _wrdcBclkColor_big_right7; }
            set
            {
                _wrdcBclkColor_big_right7 = value;
                OnPropertyChanged("WrdcBclkColor_big_right7");
            }
        }
        public Brush WrdcBclkColor_big_right8
        {
            get { return _wrdcBclkColor_big_right8; }
            set
            {
                _wrdcBclkColor_big_right8 = value;
                OnPropertyChanged("WrdcBclkColor_big_right8");
            }
        }
        public Brush WrdcBclkColor_big_right9
        {
            get { return _wrdcBclkColor_big_right9; }
            set
            {
                _wrdcBclkColor_big_right9 = value;
                OnPropertyChanged("WrdcBclkColor_big_right9");
            }
        }
        public Brush WrdcBclkColor_big_right10
        {
            get { return _wrdcBclkColor_big_right10; }
            set
            {
                _wrdcBclkColor_big_right10 = value;
                OnPropertyChanged("WrdcBclkColor_big_right10");
            }
        }
        public Brush WrdcBclkColor_big_right11
        {
            get { return _wrdcBclkColor_big_right11; }
            set
            {
                _wrdcBclkColor_big_right11 = value;
                OnPropertyChanged("WrdcBclkColor_big_right11");
            }
        }
        public Brush WrdcBclkColor_big_right12
        {
            get { return _wrdcBclkColor_big_right12; }
            set
            {
                _wrdcBclkColor_big_right12 = value;
                OnPropertyChanged("WrdcBclkColor_big_right12");
            }
        }
        public Brush WrdcBclkColor_big_right13
        {
            get { return _wrdcBclkColor_big_right13; }
            set
            {
                _wrdcBclkColor_big_right13 = value;
                OnPropertyChanged("WrdcBclkColor_big_right13");
            }
        }
        public Brush WrdcBclkColor_big_right14
        {
            get { return _wrdcBclkColor_big_right14; }
            set
            {
                _wrdcBclkColor_big_right14 = value;
                OnPropertyChanged("WrdcBclkColor_big_right14");
            }
        }
        public Brush WrdcBclkColor_big_right15
        {
            get { return _wrdcBclkColor_big_right15; }
            set
            {
                _wrdcBclkColor_big_right15 = value;
                OnPropertyChanged("WrdcBclkColor_big_right15");
            }
        }
        public Brush WrdcBclkColor_big_right16
        {
            get { return _wrdcBclkColor_big_right16; }
            set
            {
                _wrdcBclkColor_big_right16 = value;
                OnPropertyChanged("WrdcBclkColor_big_right16");
            }
        }
        /// <summary>
        /// Last right-ear brush of the output-change row. It completes the set that pairs, band for
        /// band, with Wrdc_big_right1 through Wrdc_big_right17.
        /// </summary>
        public Brush WrdcBclkColor_big_right17
        {
            get { return _wrdcBclkColor_big_right17; }
            set
            {
                _wrdcBclkColor_big_right17 = value;
                OnPropertyChanged("WrdcBclkColor_big_right17");
            }
        }

        #endregion

        #region 中间左右数据
        /// <summary>
        /// Left value for band 1 of the middle row. Its field is separate from the one behind
        /// Wrdc_big_left1, so the middle and output-change rows share a number only if the
        /// assigning code copies one into the other.
        /// </summary>
        public int Wrdc_center_left1
        {
            get { return _wrdc_center_left1; }
            set
            {
                // Any int, negative or zero included, is stored unchanged; no minimum, maximum or
                // step is enforced here.
                _wrdc_center_left1 = value;
                OnPropertyChanged("Wrdc_center_left1");
            }
        }
        public int Wrdc_center_left2
        {
            get { return _wrdc_center_left2; }
            set
            {
                _wrdc_center_left2 = value;
                OnPropertyChanged("Wrdc_center_left2");
            }
        }
        public int Wrdc_center_left3
        {
            get { return _wrdc_center_left3; }
            set
            {
                _wrdc_center_left3 = value;
                OnPropertyChanged("Wrdc_center_left3");
            }
        }
        public int Wrdc_center_left4
        {
            get { return _wrdc_center_left4; }
            set
            {
                _wrdc_center_left4 = value;
                OnPropertyChanged("Wrdc_center_left4");
            }
        }
        public int Wrdc_center_left5
        {
            get { return _wrdc_center_left5; }
            set
            {
                _wrdc_center_left5 = value;
                OnPropertyChanged("Wrdc_center_left5");
            }
        }
        public int Wrdc_center_left6
        {
            get { return _wrdc_center_left6; }
            set
            {
                _wrdc_center_left6 = value;
                OnPropertyChanged("Wrdc_center_left6");
            }
        }
        public int Wrdc_center_left7
        {
            get { return _wrdc_center_left7; }
            set
            {
                _wrdc_center_left7 = value;
                OnPropertyChanged("Wrdc_center_left7");
            }
        }
        public int Wrdc_center_left8
        {
            get { return _wrdc_center_left8; }
            set
            {
                _wrdc_center_left8 = value;
                OnPropertyChanged("Wrdc_center_left8");
            }
        }
        public int Wrdc_center_left9
        {
            get { return _wrdc_center_left9; }
            set
            {
                _wrdc_center_left9 = value;
                OnPropertyChanged("Wrdc_center_left9");
            }
        }
        /// <summary>
        /// The middle row's values run from band 1 to 17 per ear, like the output-change row. A
        /// loop from 1 to 17 that fills one row by band number therefore maps onto this one without
        /// an offset.
        /// </summary>
        public int Wrdc_center_left10
        {
            get { return _wrdc_center_left10; }
            set
            {
                _wrdc_center_left10 = value;
                OnPropertyChanged("Wrdc_center_left10");
            }
        }
        public int Wrdc_center_left11
        {
            get { return _wrdc_center_left11; }
            set
            {
                _wrdc_center_left11 = value;
                OnPropertyChanged("Wrdc_center_left11");
            }
        }
        public int Wrdc_center_left12
        {
            get { return _wrdc_center_left12; }
            set
            {
                _wrdc_center_left12 = value;
                OnPropertyChanged("Wrdc_center_left12");
            }
        }
        public int Wrdc_center_left13
        {
            get { return _wrdc_center_left13; }
            set
            {
                _wrdc_center_left13 = value;
                OnPropertyChanged("Wrdc_center_left13");
            }
        }
        public int Wrdc_center_left14
        {
            get { return _wrdc_center_left14; }
            set
            {
                _wrdc_center_left14 = value;
                OnPropertyChanged("Wrdc_center_left14");
            }
        }
        public int Wrdc_center_left15
        {
            get { return _wrdc_center_left15; }
            set
            {
                _wrdc_center_left15 = value;
                OnPropertyChanged("Wrdc_center_left15");
            }
        }
        public int Wrdc_center_left16
        {
            get { return _wrdc_center_left16; }
            set
            {
                _wrdc_center_left16 = value;
                OnPropertyChanged("Wrdc_center_left16");
            }
        }
        /// <summary>
        /// Band 17 of the middle row's left side. It has to be assigned on its own like every other
        /// band, because nothing in this class sets a whole row at once.
        /// </summary>
        public int Wrdc_center_left17
        {
            get { return _wrdc_center_left17; }
            set
            {
                _wrdc_center_left17 = value;
                OnPropertyChanged("Wrdc_center_left17");
            }
        }

        /// <summary>
        /// Right value for band 1 of the middle row. Unlike the left-side properties, its name
        /// starts with a lowercase w, and the notification string repeats that spelling exactly, so
        /// bindings and name comparisons must use wrdc_center_right1 as written.
        /// </summary>
        public int wrdc_center_right1
        {
            get { return _wrdc_center_right1; }
            set
            {
                _wrdc_center_right1 = value;
                // If this literal and the property name ever differ, handlers keyed on the name
                // see a change for a name no property has, and the bound view keeps the stale
                // value without raising an error.
                OnPropertyChanged("wrdc_center_right1");
            }
        }
        public int wrdc_center_right2
        {
            get { return _wrdc_center_right2; }
            set
            {
                _wrdc_center_right2 = value;
                OnPropertyChanged("wrdc_center_right2");
            }
        }
        public int wrdc_center_right3
        {
            get { return _wrdc_center_right3; }
            set
            {
                _wrdc_center_right3 = value;
                OnPropertyChanged("wrdc_center_right3");
            }
        }
        public int wrdc_center_right4
        {
            get { return _wrdc_center_right4; }
            set
            {
                _wrdc_center_right4 = value;
                OnPropertyChanged("wrdc_center_right4");
            }
        }
        public int wrdc_center_right5
        {
            get { return _wrdc_center_right5; }
            set
            {
                _wrdc_center_right5 = value;
                OnPropertyChanged("wrdc_center_right5");
            }
        }
        public int wrdc_center_right6
        {
            get { return _wrdc_center_right6; }
            set
            {
                _wrdc_center_right6 = value;
                OnPropertyChanged("wrdc_center_right6");
            }
        }
        public int wrdc_center_right7
        {
            get { return _wrdc_center_right7; }
            set
            {
                _wrdc_center_right7 = value;
                OnPropertyChanged("wrdc_center_right7");
            }
        }
        public int wrdc_center_right8
        {
            get { return _wrdc_center_right8; }
            set
            {
                _wrdc_center_right8 = value;
                OnPropertyChanged("wrdc_center_right8");
            }
        }
        /// <summary>
        /// Pairing across ears is by number only. wrdc_center_right9 and Wrdc_center_left9 share a
        /// band number but differ in the case of their first letter, which matters to any code that
        /// builds these names as strings.
        /// </summary>
        public int wrdc_center_right9
        {
            get { return _wrdc_center_right9; }
            set
            {
                _wrdc_center_right9 = value;
                OnPropertyChanged("wrdc_center_right9");
            }
        }
        public int wrdc_center_right10
        {
            get { return _wrdc_center_right10; }
            set
            {
                _wrdc_center_right10 = value;
                OnPropertyChanged("wrdc_center_right10");
            }
        }
        public int wrdc_center_right11
        {
            get { return _wrdc_center_right11; }
            set
            {
                _wrdc_center_right11 = value;
                OnPropertyChanged("wrdc_center_right11");
            }
        }
        public int wrdc_center_right12
        {
            get { return _wrdc_center_right12; }
            set
            {
                _wrdc_center_right12 = value;
                OnPropertyChanged("wrdc_center_right12");
            }
        }
        public int wrdc_center_right13
        {
            get { return _wrdc_center_right13; }
            set
            {
                _wrdc_center_right13 = value;
                OnPropertyChanged("wrdc_center_right13");
            }
        }
        public int wrdc_center_right14
        {
            get { return _wrdc_center_right14; }
            set
            {
                _wrdc_center_right14 = value;
                OnPropertyChanged("wrdc_center_right14");
            }
        }
        public int wrdc_center_right15
        {
            get { return _wrdc_center_right15; }
            set
            {
                _wrdc_center_right15 = value;
                OnPropertyChanged("wrdc_center_right15");
            }
        }
        public int wrdc_center_right16
        {
            get { return _wrdc_center_right16; }
            set
            {
                _wrdc_center_right16 = value;
                OnPropertyChanged("wrdc_center_right16");
            }
        }
        public int wrdc_center_right17
        {
            get { return _wrdc_center_right17; }
            set
            {
                _wrdc_center_right17 = value;
                // Last right value of the middle row. As everywhere in this class, repeating the
                // current value still raises a notification, so a caller that writes every band on
                // each refresh causes one view update per band.
                OnPropertyChanged("wrdc_center_right17");
            }
        }

        /// <summary>
        /// Highlight brushes for the middle row's left side. They follow the capitalised naming of
        /// the output-change brushes, not the lowercase wrdc_center_right values, so each name must
        /// be copied exactly when binding.
        /// </summary>
        public Brush WrdcBclkColor_center_left1
        {
            get { return _wrdcBclkColor_center_left1; }
            set
            {
                // The brush is stored before PropertyChanged is raised, so a handler that reacts
                // to WrdcBclkColor_center_left1 and reads it back gets the new brush, or null if
                // null was assigned.
                _wrdcBclkColor_center_left1 = value;
                OnPropertyChanged("WrdcBclkColor_center_left1");
            }
        }
        public Brush WrdcBclkColor_center_left2
        {
            get { return _wrdcBclkColor_center_left2; }
            set
            {
                _wrdcBclkColor_center_left2 = value;
                OnPropertyChanged("WrdcBclkColor_center_left2");
            }
        }
        public Brush WrdcBclkColor_center_left3
        {
            get { return _wrdcBclkColor_center_left3; }
            set
            {
                _wrdcBclkColor_center_left3 = value;
                OnPropertyChanged("WrdcBclkColor_center_left3");
            }
        }
        public Brush WrdcBclkColor_center_left4
        {
            get { return _wrdcBclkColor_center_left4; }
            set
            {
                _wrdcBclkColor_center_left4 = value;
                OnPropertyChanged("WrdcBclkColor_center_left4");
            }
        }
        public Brush WrdcBclkColor_center_left5
        {
            get { return _wrdcBclkColor_center_left5; }
            set
            {
                _wrdcBclkColor_center_left5 = value;
                OnPropertyChanged("WrdcBclkColor_center_left5");
            }
        }
        public Brush WrdcBclkColor_center_left6
        {
            get { return _wrdcBclkColor_center_left6; }
            set
            {
                _wrdcBclkColor_center_left6 = value;
                OnPropertyChanged("WrdcBclkColor_center_left6");
            }
        }
        public Brush WrdcBclkColor_center_left7
        {
            get { return _wrdcBclkColor_center_left7; }
            set
            {
                _wrdcBclkColor_center_left7 = value;
                OnPropertyChanged("WrdcBclkColor_center_left7");
            }
        }
        /// <summary>
        /// The brush and the value for a middle-row band are independent properties. Updating
        /// Wrdc_center_left8 does not recolour this band, and setting this brush does not change
        /// the number.
        /// </summary>
        public Brush WrdcBclkColor_center_left8
        {
            get { return _wrdcBclkColor_center_left8; }
            set
            {
                _wrdcBclkColor_center_left8 = value;
                OnPropertyChanged("WrdcBclkColor_center_left8");
            }
        }
        public Brush WrdcBclkColor_center_left9
        {
            get { return _wrdcBclkColor_center_left9; }
            set
            {
                _wrdcBclkColor_center_left9 = value;
                OnPropertyChanged("WrdcBclkColor_center_left9");
            }
        }
        public Brush WrdcBclkColor_center_left10
        {
            get { return _wrdcBclkColor_center_left10; }
            set
            {
                _wrdcBclkColor_center_left10 = value;
                OnPropertyChanged("WrdcBclkColor_center_left10");
            }
        }
        public Brush WrdcBclkColor_center_left11
        {
            get { return _wrdcBclkColor_center_left11; }
            set
            {
                _wrdcBclkColor_center_left11 = value;
                OnPropertyChanged("WrdcBclkColor_center_left11");
            }
        }
        public Brush WrdcBclkColor_center_left12
        {
            get { return _wrdcBclkColor_center_left12; }
            set
            {
                _wrdcBclkColor_center_left12 = value;
                OnPropertyChanged("WrdcBclkColor_center_left12");
            }
        }
        /// <summary>
        /// Band 13 of the middle-row left brushes. Like the others, it only stores and notifies, so
        /// assigning the same brush twice raises two notifications.
        /// </summary>
        public Brush WrdcBclkColor_center_left13
        {
            get { return _wrdcBclkColor_center_left13; }
            set
            {
                _wrdcBclkColor_center_left13 = value;
                // The name passed must stay identical to WrdcBclkColor_center_left13. A typo here
                // would still compile and update the field, but the bound element would not learn
                // of the change.
                OnPropertyChanged("WrdcBclkColor_center_left13");
            }
        }
        #endregion
    }
}
