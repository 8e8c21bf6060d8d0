/*
 * Holds per-channel settings for the fine-tuning screen. There are numbered integer values,
 * indexed 1 to 17, for the "big" and "center" groups of each ear, and a Brush for each channel's
 * highlight colour in the "cr", "big" and "center" groups. Every property follows the same
 * pattern: the getter returns its backing field, and the setter stores the new value and then
 * calls OnPropertyChanged from ObservableObject with the property's own name as a string literal.
 * Bound views and any other PropertyChanged subscribers are told about each assignment, one
 * property at a time. Calls can happen in any order, and no property depends on another.
 */
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// First of the right-ear "cr" highlight brushes, numbered 4 to 17 here. The lowercase
        /// initial letter is part of the public name. Binding paths and the literal passed to
        /// OnPropertyChanged must use the same casing, because property-name matching is
        /// case-sensitive.
        /// </summary>
        public Brush wrdcBclkColor_cr_right4
        {
            get { return _wrdcBclkColor_cr_right4; }
            // The field is written before OnPropertyChanged runs. A handler that reads
            // wrdcBclkColor_cr_right4 during the notification therefore already sees the new
            // brush. Reversing the two steps would make listeners read the old value.
            set { _wrdcBclkColor_cr_right4 = value; OnPropertyChanged("wrdcBclkColor_cr_right4"); }
        }

        /// <summary>
        /// Each numbered brush is independent. Setting wrdcBclkColor_cr_right5 raises exactly one
        /// notification, named "wrdcBclkColor_cr_right5", and leaves channels 4 and 6 untouched. A
        /// caller that recolours several channels makes one assignment, and gets one event, per
        /// channel.
        /// </summary>
        public Brush wrdcBclkColor_cr_right5
        {
            get { return _wrdcBclkColor_cr_right5; }
            // There is no equality check before notifying. Assigning the same brush twice in a row
            // produces two PropertyChanged events, and bound elements re-read the value both
            // times.
            set { _wrdcBclkColor_cr_right5 = value; OnPropertyChanged("wrdcBclkColor_cr_right5"); }
        }

        public Brush wrdcBclkColor_cr_right6
        {
            get { return _wrdcBclkColor_cr_right6; }
            // The setter stores the reference it receives. If the caller later changes an unfrozen
            // brush in place, the getter returns the changed brush but no notification is raised,
            // because the setter never ran.
            set { _wrdcBclkColor_cr_right6 = value; OnPropertyChanged("wrdcBclkColor_cr_right6"); }
        }

        public Brush wrdcBclkColor_cr_right7
        {
            get { return _wrdcBclkColor_cr_right7; }
            // The setter accepts null without a check. Null is stored and announced like any other
            // brush, and a bound element then gets no brush for that channel.
            set { _wrdcBclkColor_cr_right7 = value; OnPropertyChanged("wrdcBclkColor_cr_right7"); }
        }

        public Brush wrdcBclkColor_cr_right8
        {
            get { return _wrdcBclkColor_cr_right8; }
            set { _wrdcBclkColor_cr_right8 = value; OnPropertyChanged("wrdcBclkColor_cr_right8"); }
        }

        public Brush wrdcBclkColor_cr_right9
        {
            get { return _wrdcBclkColor_cr_right9; }
            // OnPropertyChanged invokes the subscribed handlers synchronously before the setter
            // returns. If a handler throws, the exception reaches the caller of this setter, and
            // the field already holds the new brush.
            set { _wrdcBclkColor_cr_right9 = value; OnPropertyChanged("wrdcBclkColor_cr_right9"); }
        }

        public Brush wrdcBclkColor_cr_right10
        {
            get { return _wrdcBclkColor_cr_right10; }
            // The name string must be kept identical to the property name. A mismatch such as
            // "wrdcBclkColor_cr_Right10" would still compile, but bindings on
            // wrdcBclkColor_cr_right10 would not refresh, because the event would name a property
            // they do not watch.
            set { _wrdcBclkColor_cr_right10 = value; OnPropertyChanged("wrdcBclkColor_cr_right10"); }
        }

        public Brush wrdcBclkColor_cr_right11
        {
            get { return _wrdcBclkColor_cr_right11; }
            set { _wrdcBclkColor_cr_right11 = value; OnPropertyChanged("wrdcBclkColor_cr_right11"); }
        }

        public Brush wrdcBclkColor_cr_right12
        {
            get { return _wrdcBclkColor_cr_right12; }
            set { _wrdcBclkColor_cr_right12 = value; OnPropertyChanged("wrdcBclkColor_cr_right12"); }
        }

        /// <summary>
        /// A PropertyChanged handler that assigns this same property re-enters the setter and
        /// raises a nested event. Because nothing compares old and new values, such a handler must
        /// decide for itself when to stop writing.
        /// </summary>
        public Brush wrdcBclkColor_cr_right13
        {
            get { return _wrdcBclkColor_cr_right13; }
            set { _wrdcBclkColor_cr_right13 = value; OnPropertyChanged("wrdcBclkColor_cr_right13"); }
        }

        public Brush wrdcBclkColor_cr_right14
        {
            get { return _wrdcBclkColor_cr_right14; }
            set { _wrdcBclkColor_cr_right14 = value; OnPropertyChanged("wrdcBclkColor_cr_right14"); }
        }

        public Brush wrdcBclkColor_cr_right15
        {
            get { return _wrdcBclkColor_cr_right15; }
            set { _wrdcBclkColor_cr_right15 = value; OnPropertyChanged("wrdcBclkColor_cr_right15"); }
        }

        public Brush wrdcBclkColor_cr_right16
        {
            get { return _wrdcBclkColor_cr_right16; }
            // The last two right-ear "cr" brushes follow the same store-then-notify sequence as
            // channel 4. Only the index in the name changes.
            set { _wrdcBclkColor_cr_right16 = value; OnPropertyChanged("wrdcBclkColor_cr_right16"); }
        }

        public Brush wrdcBclkColor_cr_right17
        {
            get { return _wrdcBclkColor_cr_right17; }
            set { _wrdcBclkColor_cr_right17 = value; OnPropertyChanged("wrdcBclkColor_cr_right17"); }
        }

        /// <summary>
        /// First of the left-ear "big" integer values, indexed 1 to 17. Each one stores and
        /// announces whatever integer it is given.
        /// </summary>
        public int Wrdc_big_left1
        {
            get { return _wrdc_big_left1; }
            // No range is enforced. Negative numbers, zero, int.MaxValue and int.MinValue are all
            // stored as given and announced. Any limit on these values has to be applied by the
            // caller before assigning.
            set { _wrdc_big_left1 = value; OnPropertyChanged("Wrdc_big_left1"); }
        }

        public int Wrdc_big_left2
        {
            get { return _wrdc_big_left2; }
            // Worked trace: assigning 5 to Wrdc_big_left2 stores 5 and raises "Wrdc_big_left2".
            // Assigning 5 again raises "Wrdc_big_left2" a second time, so two events result even
            // though the value stayed 5.
            set { _wrdc_big_left2 = value; OnPropertyChanged("Wrdc_big_left2"); }
        }

        public int Wrdc_big_left3
        {
            get { return _wrdc_big_left3; }
            set { _wrdc_big_left3 = value; OnPropertyChanged("Wrdc_big_left3"); }
        }

        public int Wrdc_big_left4
        {
            get { return _wrdc_big_left4; }
            set { _wrdc_big_left4 = value; OnPropertyChanged("Wrdc_big_left4"); }
        }

        public int Wrdc_big_left5
        {
            get { return _wrdc_big_left5; }
            set { _wrdc_big_left5 = value; OnPropertyChanged("Wrdc_big_left5"); }
        }

        public int Wrdc_big_left6
        {
            get { return _wrdc_big_left6; }
            set { _wrdc_big_left6 = value; OnPropertyChanged("Wrdc_big_left6"); }
        }

        public int Wrdc_big_left7
        {
            get { return _wrdc_big_left7; }
            // Left channel 7 and right channel 7 are separate fields. Writing Wrdc_big_left7 never
            // changes or announces Wrdc_big_right7, so each ear is updated on its own.
            set { _wrdc_big_left7 = value; OnPropertyChanged("Wrdc_big_left7"); }
        }

        public int Wrdc_big_left8
        {
            get { return _wrdc_big_left8; }
            set { _wrdc_big_left8 = value; OnPropertyChanged("Wrdc_big_left8"); }
        }

        public int Wrdc_big_left9
        {
            get { return _wrdc_big_left9; }
            set { _wrdc_big_left9 = value; OnPropertyChanged("Wrdc_big_left9"); }
        }

        public int Wrdc_big_left10
        {
            get { return _wrdc_big_left10; }
            // The integer value and the highlight brush that share the suffix big_left10 are not
            // linked. Setting Wrdc_big_left10 leaves WrdcBclkColor_big_left10 as it was. A caller
            // that wants the colour to follow the value must assign both.
            set { _wrdc_big_left10 = value; OnPropertyChanged("Wrdc_big_left10"); }
        }

        public int Wrdc_big_left11
        {
            get { return _wrdc_big_left11; }
            set { _wrdc_big_left11 = value; OnPropertyChanged("Wrdc_big_left11"); }
        }

        public int Wrdc_big_left12
        {
            get { return _wrdc_big_left12; }
            set { _wrdc_big_left12 = value; OnPropertyChanged("Wrdc_big_left12"); }
        }

        public int Wrdc_big_left13
        {
            get { return _wrdc_big_left13; }
            set { _wrdc_big_left13 = value; OnPropertyChanged("Wrdc_big_left13"); }
        }

        public int Wrdc_big_left14
        {
            get { return _wrdc_big_left14; }
            set { _wrdc_big_left14 = value; OnPropertyChanged("Wrdc_big_left14"); }
        }

        public int Wrdc_big_left15
        {
            get { return _wrdc_big_left15; }
            set { _wrdc_big_left15 = value; OnPropertyChanged("Wrdc_big_left15"); }
        }

        public int Wrdc_big_left16
        {
            get { return _wrdc_big_left16; }
            set { _wrdc_big_left16 = value; OnPropertyChanged("Wrdc_big_left16"); }
        }

        /// <summary>
        /// Index 17 is the highest "big" index on either ear. Code that loops over these channels
        /// by name must build names from 1 through 17 inclusive.
        /// </summary>
        public int Wrdc_big_left17
        {
            get { return _wrdc_big_left17; }
            set { _wrdc_big_left17 = value; OnPropertyChanged("Wrdc_big_left17"); }
        }

        /// <summary>
        /// Right-ear "big" integers use the same PascalCase prefix as the left ones. This lets a
        /// name be built as "Wrdc_big_" plus the ear and the index for both ears, for example
        /// "Wrdc_big_right3".
        /// </summary>
        public int Wrdc_big_right1
        {
            get { return _wrdc_big_right1; }
            set { _wrdc_big_right1 = value; OnPropertyChanged("Wrdc_big_right1"); }
        }

        public int Wrdc_big_right2
        {
            get { return _wrdc_big_right2; }
            set { _wrdc_big_right2 = value; OnPropertyChanged("Wrdc_big_right2"); }
        }

        public int Wrdc_big_right3
        {
            get { return _wrdc_big_right3; }
            set { _wrdc_big_right3 = value; OnPropertyChanged("Wrdc_big_right3"); }
        }

        public int Wrdc_big_right4
        {
            get { return _wrdc_big_right4; }
            // The getter has no side effects and raises nothing. Reading Wrdc_big_right4 any
            // number of times returns the stored value unchanged.
            set { _wrdc_big_right4 = value; OnPropertyChanged("Wrdc_big_right4"); }
        }

        public int Wrdc_big_right5
        {
            get { return _wrdc_big_right5; }
            set { _wrdc_big_right5 = value; OnPropertyChanged("Wrdc_big_right5"); }
        }

        public int Wrdc_big_right6
        {
            get { return _wrdc_big_right6; }
            set { _wrdc_big_right6 = value; OnPropertyChanged("Wrdc_big_right6"); }
        }

        public int Wrdc_big_right7
        {
            get { return _wrdc_big_right7; }
            set { _wrdc_big_right7 = value; OnPropertyChanged("Wrdc_big_right7"); }
        }

        public int Wrdc_big_right8
        {
            get { return _wrdc_big_right8; }
            set { _wrdc_big_right8 = value; OnPropertyChanged("Wrdc_big_right8"); }
        }

        public int Wrdc_big_right9
        {
            get { return _wrdc_big_right9; }
            set { _wrdc_big_right9 = value; OnPropertyChanged("Wrdc_big_right9"); }
        }

        public int Wrdc_big_right10
        {
            get { return _wrdc_big_right10; }
            // Every assignment notifies, including writing back the value just read. Code that
            // copies all seventeen right-ear values into these properties raises seventeen events
            // even if none of them differ.
            set { _wrdc_big_right10 = value; OnPropertyChanged("Wrdc_big_right10"); }
        }

        public int Wrdc_big_right11
        {
            get { return _wrdc_big_right11; }
            set { _wrdc_big_right11 = value; OnPropertyChanged("Wrdc_big_right11"); }
        }

        public int Wrdc_big_right12
        {
            get { return _wrdc_big_right12; }
            set { _wrdc_big_right12 = value; OnPropertyChanged("Wrdc_big_right12"); }
        }

        public int Wrdc_big_right13
        {
            get { return _wrdc_big_right13; }
            set { _wrdc_big_right13 = value; OnPropertyChanged("Wrdc_big_right13"); }
        }

        public int Wrdc_big_right14
        {
            get { return _wrdc_big_right14; }
            set { _wrdc_big_right14 = value; OnPropertyChanged("Wrdc_big_right14"); }
        }

        public int Wrdc_big_right15
        {
            get { return _wrdc_big_right15; }
            set { _wrdc_big_right15 = value; OnPropertyChanged("Wrdc_big_right15"); }
        }

        public int Wrdc_big_right16
        {
            get { return _wrdc_big_right16; }
            set { _wrdc_big_right16 = value; OnPropertyChanged("Wrdc_big_right16"); }
        }

        public int Wrdc_big_right17
        {
            get { return _wrdc_big_right17; }
            // This is the last right-ear "big" integer. Its notification name, "Wrdc_big_right17",
            // is the only place the string appears, and it must match the property name exactly
            // for bindings to update.
            set { _wrdc_big_right17 = value; OnPropertyChanged("Wrdc_big_right17"); }
        }

        /// <summary>
        /// Left-ear "big" highlight brushes are indexed 1 to 17, mirroring the integer values of
        /// the same group. They are stored independently of those values.
        /// </summary>
        public Brush WrdcBclkColor_big_left1
        {
            get { return _wrdcBclkColor_big_left1; }
            // A null brush is stored and announced with no check. Whether null is acceptable is
            // decided by whatever binds to this property.
            set { _wrdcBclkColor_big_left1 = value; OnPropertyChanged("WrdcBclkColor_big_left1"); }
        }

        public Brush WrdcBclkColor_big_left2
        {
            get { return _wrdcBclkColor_big_left2; }
            set { _wrdcBclkColor_big_left2 = value; OnPropertyChanged("WrdcBclkColor_big_left2"); }
        }

        public Brush WrdcBclkColor_big_left3
        {
            get { return _wrdcBclkColor_big_left3; }
            set { _wrdcBclkColor_big_left3 = value; OnPropertyChanged("WrdcBclkColor_big_left3"); }
        }

        public Brush WrdcBclkColor_big_left4
        {
            get { return _wrdcBclkColor_big_left4; }
            set { _wrdcBclkColor_big_left4 = value; OnPropertyChanged("WrdcBclkColor_big_left4"); }
        }

        public Brush WrdcBclkColor_big_left5
        {
            get { return _wrdcBclkColor_big_left5; }
            set { _wrdcBclkColor_big_left5 = value; OnPropertyChanged("WrdcBclkColor_big_left5"); }
        }

        public Brush WrdcBclkColor_big_left6
        {
            get { return _wrdcBclkColor_big_left6; }
            set { _wrdcBclkColor_big_left6 = value; OnPropertyChanged("WrdcBclkColor_big_left6"); }
        }

        public Brush WrdcBclkColor_big_left7
        {
            get { return _wrdcBclkColor_big_left7; }
            // Because the brush reference is stored as given, one Brush instance can be assigned
            // to several channels. Changing that instance in place then affects every channel that
            // holds it, and none of them raises a notification.
            set { _wrdcBclkColor_big_left7 = value; OnPropertyChanged("WrdcBclkColor_big_left7"); }
        }

        public Brush WrdcBclkColor_big_left8
        {
            get { return _wrdcBclkColor_big_left8; }
            set { _wrdcBclkColor_big_left8 = value; OnPropertyChanged("WrdcBclkColor_big_left8"); }
        }

        public Brush WrdcBclkColor_big_left9
        {
            get { return _wrdcBclkColor_big_left9; }
            set { _wrdcBclkColor_big_left9 = value; OnPropertyChanged("WrdcBclkColor_big_left9"); }
        }

        public Brush WrdcBclkColor_big_left10
        {
            get { return _wrdcBclkColor_big_left10; }
            set { _wrdcBclkColor_big_left10 = value; OnPropertyChanged("WrdcBclkColor_big_left10"); }
        }

        public Brush WrdcBclkColor_big_left11
        {
            get { return _wrdcBclkColor_big_left11; }
            set { _wrdcBclkColor_big_left11 = value; OnPropertyChanged("WrdcBclkColor_big_left11"); }
        }

        public Brush WrdcBclkColor_big_left12
        {
            get { return _wrdcBclkColor_big_left12; }
            set { _wrdcBclkColor_big_left12 = value; OnPropertyChanged("WrdcBclkColor_big_left12"); }
        }

        public Brush WrdcBclkColor_big_left13
        {
            get { return _wrdcBclkColor_big_left13; }
            set { _wrdcBclkColor_big_left13 = value; OnPropertyChanged("WrdcBclkColor_big_left13"); }
        }

        public Brush WrdcBclkColor_big_left14
        {
            get { return _wrdcBclkColor_big_left14; }
            // Each channel raises only its own name. Recolouring channels 12 through 14 of the
            // left ear takes three assignments and produces three separate events, one per
            // channel.
            set { _wrdcBclkColor_big_left14 = value; OnPropertyChanged("WrdcBclkColor_big_left14"); }
        }

        public Brush WrdcBclkColor_big_left15
        {
            get { return _wrdcBclkColor_big_left15; }
            set { _wrdcBclkColor_big_left15 = value; OnPropertyChanged("WrdcBclkColor_big_left15"); }
        }

        public Brush WrdcBclkColor_big_left16
        {
            get { return _wrdcBclkColor_big_left16; }
            set { _wrdcBclkColor_big_left16 = value; OnPropertyChanged("WrdcBclkColor_big_left16"); }
        }

        public Brush WrdcBclkColor_big_left17
        {
            get { return _wrdcBclkColor_big_left17; }
            set { _wrdcBclkColor_big_left17 = value; OnPropertyChanged("WrdcBclkColor_big_left17"); }
        }

        /// <summary>
        /// Right-ear "big" highlight brushes are indexed 1 to 17, with the same store-then-notify
        /// behaviour as the left-ear set.
        /// </summary>
        public Brush WrdcBclkColor_big_right1
        {
            get { return _wrdcBclkColor_big_right1; }
            set { _wrdcBclkColor_big_right1 = value; OnPropertyChanged("WrdcBclkColor_big_right1"); }
        }

        public Brush WrdcBclkColor_big_right2
        {
            get { return _wrdcBclkColor_big_right2; }
            set { _wrdcBclkColor_big_right2 = value; OnPropertyChanged("WrdcBclkColor_big_right2"); }
        }

        public Brush WrdcBclkColor_big_right3
        {
            get { return _wrdcBclkColor_big_right3; }
            set { _wrdcBclkColor_big_right3 = value; OnPropertyChanged("WrdcBclkColor_big_right3"); }
        }

        public Brush WrdcBclkColor_big_right4
        {
            get { return _wrdcBclkColor_big_right4; }
            set { _wrdcBclkColor_big_right4 = value; OnPropertyChanged("WrdcBclkColor_big_right4"); }
        }

        public Brush WrdcBclkColor_big_right5
        {
            get { return _wrdcBclkColor_big_right5; }
            // Handlers run inside this setter on the calling thread. A slow handler delays the
            // return of WrdcBclkColor_big_right5, and anything it throws is raised to the code
            // that made the assignment.
            set { _wrdcBclkColor_big_right5 = value; OnPropertyChanged("WrdcBclkColor_big_right5"); }
        }

        public Brush WrdcBclkColor_big_right6
        {
            get { return _wrdcBclkColor_big_right6; }
            set { _wrdcBclkColor_big_right6 = value; OnPropertyChanged("WrdcBclkColor_big_right6"); }
        }

        public Brush WrdcBclkColor_big_right7
        {
            get { return _wrdcBclkColor_big_right7; }
            set { _wrdcBclkColor_big_right7 = value; OnPropertyChanged("WrdcBclkColor_big_right7"); }
        }

        public Brush WrdcBclkColor_big_right8
        {
            get { return _wrdcBclkColor_big_right8; }
            set { _wrdcBclkColor_big_right8 = value; OnPropertyChanged("WrdcBclkColor_big_right8"); }
        }

        public Brush WrdcBclkColor_big_right9
        {
            get { return _wrdcBclkColor_big_right9; }
            set { _wrdcBclkColor_big_right9 = value; OnPropertyChanged("WrdcBclkColor_big_right9"); }
        }

        public Brush WrdcBclkColor_big_right10
        {
            get { return _wrdcBclkColor_big_right10; }
            set { _wrdcBclkColor_big_right10 = value; OnPropertyChanged("WrdcBclkColor_big_right10"); }
        }

        public Brush WrdcBclkColor_big_right11
        {
            get { return _wrdcBclkColor_big_right11; }
            // Assigning the brush already held still raises "WrdcBclkColor_big_right11". Listeners
            // that count events cannot assume the colour actually changed.
            set { _wrdcBclkColor_big_right11 = value; OnPropertyChanged("WrdcBclkColor_big_right11"); }
        }

        public Brush WrdcBclkColor_big_right12
        {
            get { return _wrdcBclkColor_big_right12; }
            set { _wrdcBclkColor_big_right12 = value; OnPropertyChanged("WrdcBclkColor_big_right12"); }
        }

        public Brush WrdcBclkColor_big_right13
        {
            get { return _wrdcBclkColor_big_right13; }
            set { _wrdcBclkColor_big_right13 = value; OnPropertyChanged("WrdcBclkColor_big_right13"); }
        }

        public Brush WrdcBclkColor_big_right14
        {
            get { return _wrdcBclkColor_big_right14; }
            set { _wrdcBclkColor_big_right14 = value; OnPropertyChanged("WrdcBclkColor_big_right14"); }
        }

        public Brush WrdcBclkColor_big_right15
        {
            get { return _wrdcBclkColor_big_right15; }
            set { _wrdcBclkColor_big_right15 = value; OnPropertyChanged("WrdcBclkColor_big_right15"); }
        }

        public Brush WrdcBclkColor_big_right16
        {
            get { return _wrdcBclkColor_big_right16; }
            set { _wrdcBclkColor_big_right16 = value; OnPropertyChanged("WrdcBclkColor_big_right16"); }
        }

        public Brush WrdcBclkColor_big_right17
        {
            get { return _wrdcBclkColor_big_right17; }
            // This is the last right-ear "big" brush. Its string literal must stay in step with
            // the property name if the property is ever renamed.
            set { _wrdcBclkColor_big_right17 = value; OnPropertyChanged("WrdcBclkColor_big_right17"); }
        }

        /// <summary>
        /// Left-ear "center" integers are indexed 1 to 17 with PascalCase names, unlike the
        /// right-ear "center" set further down, whose names begin in lowercase.
        /// </summary>
        public int Wrdc_center_left1
        {
            get { return _wrdc_center_left1; }
            set { _wrdc_center_left1 = value; OnPropertyChanged("Wrdc_center_left1"); }
        }

        public int Wrdc_center_left2
        {
            get { return _wrdc_center_left2; }
            set { _wrdc_center_left2 = value; OnPropertyChanged("Wrdc_center_left2"); }
        }

        public int Wrdc_center_left3
        {
            get { return _wrdc_center_left3; }
            set { _wrdc_center_left3 = value; OnPropertyChanged("Wrdc_center_left3"); }
        }

        public int Wrdc_center_left4
        {
            get { return _wrdc_center_left4; }
            set { _wrdc_center_left4 = value; OnPropertyChanged("Wrdc_center_left4"); }
        }

        public int Wrdc_center_left5
        {
            get { return _wrdc_center_left5; }
            // The value is taken as is: no clamping, rounding or range check happens between the
            // assignment and the notification.
            set { _wrdc_center_left5 = value; OnPropertyChanged("Wrdc_center_left5"); }
        }

        public int Wrdc_center_left6
        {
            get { return _wrdc_center_left6; }
            set { _wrdc_center_left6 = value; OnPropertyChanged("Wrdc_center_left6"); }
        }

        public int Wrdc_center_left7
        {
            get { return _wrdc_center_left7; }
            set { _wrdc_center_left7 = value; OnPropertyChanged("Wrdc_center_left7"); }
        }

        public int Wrdc_center_left8
        {
            get { return _wrdc_center_left8; }
            set { _wrdc_center_left8 = value; OnPropertyChanged("Wrdc_center_left8"); }
        }

        public int Wrdc_center_left9
        {
            get { return _wrdc_center_left9; }
            set { _wrdc_center_left9 = value; OnPropertyChanged("Wrdc_center_left9"); }
        }

        public int Wrdc_center_left10
        {
            get { return _wrdc_center_left10; }
            // Worked trace: assigning -3 to Wrdc_center_left10 stores -3 and raises
            // "Wrdc_center_left10". Wrdc_big_left10, wrdc_center_right10 and the brushes of
            // channel 10 are not touched.
            set { _wrdc_center_left10 = value; OnPropertyChanged("Wrdc_center_left10"); }
        }

        public int Wrdc_center_left11
        {
            get { return _wrdc_center_left11; }
            set { _wrdc_center_left11 = value; OnPropertyChanged("Wrdc_center_left11"); }
        }

        public int Wrdc_center_left12
        {
            get { return _wrdc_center_left12; }
            set { _wrdc_center_left12 = value; OnPropertyChanged("Wrdc_center_left12"); }
        }

        public int Wrdc_center_left13
        {
            get { return _wrdc_center_left13; }
            set { _wrdc_center_left13 = value; OnPropertyChanged("Wrdc_center_left13"); }
        }

        public int Wrdc_center_left14
        {
            get { return _wrdc_center_left14; }
            set { _wrdc_center_left14 = value; OnPropertyChanged("Wrdc_center_left14"); }
        }

        public int Wrdc_center_left15
        {
            get { return _wrdc_center_left15; }
            set { _wrdc_center_left15 = value; OnPropertyChanged("Wrdc_center_left15"); }
        }

        public int Wrdc_center_left16
        {
            get { return _wrdc_center_left16; }
            set { _wrdc_center_left16 = value; OnPropertyChanged("Wrdc_center_left16"); }
        }

        public int Wrdc_center_left17
        {
            get { return _wrdc_center_left17; }
            // This is the last left-ear "center" integer. The next group switches both the ear and
            // the naming case.
            set { _wrdc_center_left17 = value; OnPropertyChanged("Wrdc_center_left17"); }
        }

        /// <summary>
        /// Right-ear "center" integers begin with a lowercase "wrdc", so a name built as
        /// "Wrdc_center_right1" refers to no property here. Bindings and notification strings must
        /// use "wrdc_center_right" followed by the index.
        /// </summary>
        public int wrdc_center_right1
        {
            get { return _wrdc_center_right1; }
            // The notification string repeats the lowercase name exactly, so a view bound to
            // wrdc_center_right1 refreshes on every assignment, including one that repeats the
            // current value.
            set { _wrdc_center_right1 = value; OnPropertyChanged("wrdc_center_right1"); }
        }

        public int wrdc_center_right2
        {
            get { return _wrdc_center_right2; }
            set { _wrdc_center_right2 = value; OnPropertyChanged("wrdc_center_right2"); }
        }

        public int wrdc_center_right3
        {
            get { return _wrdc_center_right3; }
            set { _wrdc_center_right3 = value; OnPropertyChanged("wrdc_center_right3"); }
        }

        public int wrdc_center_right4
        {
            get { return _wrdc_center_right4; }
            set { _wrdc_center_right4 = value; OnPropertyChanged("wrdc_center_right4"); }
        }

        public int wrdc_center_right5
        {
            get { return _wrdc_center_right5; }
            set { _wrdc_center_right5 = value; OnPropertyChanged("wrdc_center_right5"); }
        }

        public int wrdc_center_right6
        {
            get { return _wrdc_center_right6; }
            set { _wrdc_center_right6 = value; OnPropertyChanged("wrdc_center_right6"); }
        }

        public int wrdc_center_right7
        {
            get { return _wrdc_center_right7; }
            set { _wrdc_center_right7 = value; OnPropertyChanged("wrdc_center_right7"); }
        }

        public int wrdc_center_right8
        {
            get { return _wrdc_center_right8; }
            // No link exists between a right-ear "center" value and the left-ear value of the same
            // index. Each ear is read and written independently.
            set { _wrdc_center_right8 = value; OnPropertyChanged("wrdc_center_right8"); }
        }

        public int wrdc_center_right9
        {
            get { return _wrdc_center_right9; }
            set { _wrdc_center_right9 = value; OnPropertyChanged("wrdc_center_right9"); }
        }

        public int wrdc_center_right10
        {
            get { return _wrdc_center_right10; }
            set { _wrdc_center_right10 = value; OnPropertyChanged("wrdc_center_right10"); }
        }

        public int wrdc_center_right11
        {
            get { return _wrdc_center_right11; }
            set { _wrdc_center_right11 = value; OnPropertyChanged("wrdc_center_right11"); }
        }

        public int wrdc_center_right12
        {
            get { return _wrdc_center_right12; }
            set { _wrdc_center_right12 = value; OnPropertyChanged("wrdc_center_right12"); }
        }

        public int wrdc_center_right13
        {
            get { return _wrdc_center_right13; }
            set { _wrdc_center_right13 = value; OnPropertyChanged("wrdc_center_right13"); }
        }

        public int wrdc_center_right14
        {
            get { return _wrdc_center_right14; }
            set { _wrdc_center_right14 = value; OnPropertyChanged("wrdc_center_right14"); }
        }

        public int wrdc_center_right15
        {
            get { return _wrdc_center_right15; }
            set { _wrdc_center_right15 = value; OnPropertyChanged("wrdc_center_right15"); }
        }

        public int wrdc_center_right16
        {
            get { return _wrdc_center_right16; }
            set { _wrdc_center_right16 = value; OnPropertyChanged("wrdc_center_right16"); }
        }

        public int wrdc_center_right17
        {
            get { return _wrdc_center_right17; }
            // This is the last right-ear "center" integer, with the same store-then-notify order
            // as every other setter in this class.
            set { _wrdc_center_right17 = value; OnPropertyChanged("wrdc_center_right17"); }
        }

        /// <summary>
        /// Left-ear "center" highlight brushes, indexed 1 to 13 in this class. Each is independent
        /// of the left-ear "center" integer with the same index.
        /// </summary>
        public Brush WrdcBclkColor_center_left1
        {
            get { return _wrdcBclkColor_center_left1; }
            set { _wrdcBclkColor_center_left1 = value; OnPropertyChanged("WrdcBclkColor_center_left1"); }
        }

        public Brush WrdcBclkColor_center_left2
        {
            get { return _wrdcBclkColor_center_left2; }
            set { _wrdcBclkColor_center_left2 = value; OnPropertyChanged("WrdcBclkColor_center_left2"); }
        }

        public Brush WrdcBclkColor_center_left3
        {
            get { return _wrdcBclkColor_center_left3; }
            set { _wrdcBclkColor_center_left3 = value; OnPropertyChanged("WrdcBclkColor_center_left3"); }
        }

        public Brush WrdcBclkColor_center_left4
        {
            get { return _wrdcBclkColor_center_left4; }
            set { _wrdcBclkColor_center_left4 = value; OnPropertyChanged("WrdcBclkColor_center_left4"); }
        }

        public Brush WrdcBclkColor_center_left5
        {
            get { return _wrdcBclkColor_center_left5; }
            set { _wrdcBclkColor_center_left5 = value; OnPropertyChanged("WrdcBclkColor_center_left5"); }
        }

        public Brush WrdcBclkColor_center_left6
        {
            get { return _wrdcBclkColor_center_left6; }
            // The setter stores the brush reference and then notifies. A handler reading
            // WrdcBclkColor_center_left6 during the event gets the brush just assigned.
            set { _wrdcBclkColor_center_left6 = value; OnPropertyChanged("WrdcBclkColor_center_left6"); }
        }

        public Brush WrdcBclkColor_center_left7
        {
            get { return _wrdcBclkColor_center_left7; }
            set { _wrdcBclkColor_center_left7 = value; OnPropertyChanged("WrdcBclkColor_center_left7"); }
        }

        public Brush WrdcBclkColor_center_left8
        {
            get { return _wrdcBclkColor_center_left8; }
            set { _wrdcBclkColor_center_left8 = value; OnPropertyChanged("WrdcBclkColor_center_left8"); }
        }

        public Brush WrdcBclkColor_center_left9
        {
            get { return _wrdcBclkColor_center_left9; }
            set { _wrdcBclkColor_center_left9 = value; OnPropertyChanged("WrdcBclkColor_center_left9"); }
        }

        public Brush WrdcBclkColor_center_left10
        {
            get { return _wrdcBclkColor_center_left10; }
            set { _wrdcBclkColor_center_left10 = value; OnPropertyChanged("WrdcBclkColor_center_left10"); }
        }

        public Brush WrdcBclkColor_center_left11
        {
            get { return _wrdcBclkColor_center_left11; }
            set { _wrdcBclkColor_center_left11 = value; OnPropertyChanged("WrdcBclkColor_center_left11"); }
        }

        public Brush WrdcBclkColor_center_left12
        {
            get { return _wrdcBclkColor_center_left12; }
            set { _wrdcBclkColor_center_left12 = value; OnPropertyChanged("WrdcBclkColor_center_left12"); }
        }

        public Brush WrdcBclkColor_center_left13
        {
            get { return _wrdcBclkColor_center_left13; }
            // Assigning null or the current brush still raises "WrdcBclkColor_center_left13".
            // Every write notifies, whatever the value.
            set { _wrdcBclkColor_center_left13 = value; OnPropertyChanged("WrdcBclkColor_center_left13"); }
        }
    }
}
