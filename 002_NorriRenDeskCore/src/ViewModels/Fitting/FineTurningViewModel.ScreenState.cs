/*
 * Holds the state a WPF fine-tuning screen binds to: per-ear colour brushes and integer levels,
 * visibility switches, per-ear equalizer and noise-reduction queues, feedback and noise-reduction
 * settings, scene text colours, fitting-assistant lists and selections, and twelve integer band
 * values. Each setter stores into its own backing field and then calls ObservableObject's
 * OnPropertyChanged with its own name, so bound controls re-read the getter. Most setters notify
 * on every assignment, but the twelve band values notify only on a real change. Only the two
 * fitting-assistant selection setters do more: they call a loader between storing and notifying.
 * No setter validates, clamps or keeps another property in step.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using HandyControl.Controls;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Common;
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Desk.Core.Views;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// 适配精调
    /// </summary>
    public partial class FineTurningViewModel : ObservableObject
    {

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_left14
        {
            // The getter returns the stored brush with no fallback, so whatever was last assigned,
            // null included, reaches the bound element unchanged.
            get { return _wrdcBclkColor_center_left14; }
            // There is no equality check, so assigning the brush already held still raises
            // PropertyChanged and makes every binding on this cell re-read it.
            set 
            {
                // The brush is stored before the notification because listeners answer the event
                // by reading the getter. With the two steps swapped, they would read the previous
                // brush and the cell would lag one assignment behind.
                _wrdcBclkColor_center_left14 = value;
                // nameof keeps the event name equal to the property name through a rename. A
                // hand-typed string that drifted from the name would leave the bound cell showing
                // a stale colour with no error.
                OnPropertyChanged(nameof(WrdcBclkColor_center_left14));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_left15
        {
            // The left-hand centre cells here run from 14 to 17, and the right-hand ones from 1 to
            // 17. Each cell is its own property, so code that colours a row must assign every cell
            // by name.
            get { return _wrdcBclkColor_center_left15; }
            set
            {
                _wrdcBclkColor_center_left15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_left15));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_left16
        {
            get { return _wrdcBclkColor_center_left16; }
            set
            {
                // Each assignment raises exactly one PropertyChanged for this single name.
                // Colouring all cells of an ear therefore raises one event per cell, and each
                // event causes its own re-read.
                _wrdcBclkColor_center_left16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_left16));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_left17
        {
            get { return _wrdcBclkColor_center_left17; }
            set
            {
                // A null brush is stored and announced like any other value. A WPF Background or
                // Fill given null paints nothing, so that area of the cell shows through.
                _wrdcBclkColor_center_left17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_left17));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right1
        {
            // This is the right-ear counterpart of the left cells. Nothing links a right cell to
            // the left cell with the same number, so mirroring one ear onto the other takes both
            // assignments.
            get { return _wrdcBclkColor_center_right1; }
            set
            {
                _wrdcBclkColor_center_right1 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right1));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right2
        {
            get { return _wrdcBclkColor_center_right2; }
            set
            {
                // The same Brush object may be assigned to several cells. They then share one
                // reference, so changes made to that brush object itself affect every cell holding
                // it and bypass these setters.
                _wrdcBclkColor_center_right2 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right2));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right3
        {
            get { return _wrdcBclkColor_center_right3; }
            set
            {
                _wrdcBclkColor_center_right3 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right3));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right4
        {
            get { return _wrdcBclkColor_center_right4; }
            set
            {
                // Setting this cell does not touch the small-window brush or level properties
                // further down. The centre and small views are coloured through separate
                // assignments.
                _wrdcBclkColor_center_right4 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right4));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right5
        {
            get { return _wrdcBclkColor_center_right5; }
            set
            {
                _wrdcBclkColor_center_right5 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right5));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right6
        {
            get { return _wrdcBclkColor_center_right6; }
            set
            {
                // Brushes taken from System.Windows.Media.Brushes are frozen, and editing a frozen
                // brush throws. To change a cell's colour, assign a new brush here rather than
                // altering the one held.
                _wrdcBclkColor_center_right6 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right6));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right7
        {
            get { return _wrdcBclkColor_center_right7; }
            set
            {
                _wrdcBclkColor_center_right7 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right7));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right8
        {
            get { return _wrdcBclkColor_center_right8; }
            set
            {
                // Repeated writes of an unchanged brush still notify. A loop that recolours every
                // cell on each update therefore costs one binding refresh per cell, even when no
                // colour moved.
                _wrdcBclkColor_center_right8 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right8));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right9
        {
            get { return _wrdcBclkColor_center_right9; }
            set
            {
                _wrdcBclkColor_center_right9 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right9));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right10
        {
            get { return _wrdcBclkColor_center_right10; }
            set
            {
                _wrdcBclkColor_center_right10 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right10));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right11
        {
            // As with every cell, the value is passed straight through. No brush is created,
            // copied or frozen here, so the caller's object is the one the view renders.
            get { return _wrdcBclkColor_center_right11; }
            set
            {
                _wrdcBclkColor_center_right11 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right11));
            }
        }

        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right12
        {
            get { return _wrdcBclkColor_center_right12; }
            set
            {
                _wrdcBclkColor_center_right12 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right12));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right13
        {
            get { return _wrdcBclkColor_center_right13; }
            set
            {
                // The setter runs synchronously on the thread that calls it. The notification is
                // raised before the assignment statement returns to that caller.
                _wrdcBclkColor_center_right13 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right13));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right14
        {
            get { return _wrdcBclkColor_center_right14; }
            set
            {
                _wrdcBclkColor_center_right14 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right14));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right15
        {
            get { return _wrdcBclkColor_center_right15; }
            set
            {
                _wrdcBclkColor_center_right15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right15));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right16
        {
            get { return _wrdcBclkColor_center_right16; }
            set
            {
                _wrdcBclkColor_center_right16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right16));
            }
        }
        /// <summary>
        /// 颜色框1
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_center_right17
        {
            get { return _wrdcBclkColor_center_right17; }
            set
            {
                // This is the last right-hand centre cell. Like the others it keeps only the most
                // recent brush; earlier assignments leave no trace.
                _wrdcBclkColor_center_right17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_center_right17));
            }
        }

        //小窗口左右声道循环颜色赋值---start------
        public int Wrdc_small_left1
        {
            // The getter returns the stored level as a plain int. There is no range check, so
            // negative or very large values come back exactly as assigned.
            get { return _wrdc_small_left1; }
            set 
            {
                // Any int is accepted. The value is stored before the event, so a listener reading
                // Wrdc_small_left1 during the notification sees the new number.
                _wrdc_small_left1 = value;
                OnPropertyChanged(nameof(Wrdc_small_left1));
            }
        }

        /// <summary>
        /// This setter touches no brush property. A level change and the matching colour change in
        /// the brush section below are two separate assignments.
        /// </summary>
        public int Wrdc_small_left2
        {
            get { return _wrdc_small_left2; }
            set
            {
                _wrdc_small_left2 = value;
                OnPropertyChanged(nameof(Wrdc_small_left2));
            }
        }

        public int Wrdc_small_left3
        {
            get { return _wrdc_small_left3; }
            set
            {
                _wrdc_small_left3 = value;
                OnPropertyChanged(nameof(Wrdc_small_left3));
            }
        }

        public int Wrdc_small_left4
        {
            get { return _wrdc_small_left4; }
            set
            {
                _wrdc_small_left4 = value;
                OnPropertyChanged(nameof(Wrdc_small_left4));
            }
        }

        /// <summary>
        /// Setting the same number twice raises PropertyChanged twice. A refresh loop that writes
        /// all seventeen levels notifies seventeen times even when nothing changed.
        /// </summary>
        public int Wrdc_small_left5
        {
            get { return _wrdc_small_left5; }
            set
            {
                _wrdc_small_left5 = value;
                OnPropertyChanged(nameof(Wrdc_small_left5));
            }
        }

        public int Wrdc_small_left6
        {
            get { return _wrdc_small_left6; }
            set
            {
                _wrdc_small_left6 = value;
                OnPropertyChanged(nameof(Wrdc_small_left6));
            }
        }

        public int Wrdc_small_left7
        {
            get { return _wrdc_small_left7; }
            set
            {
                _wrdc_small_left7 = value;
                OnPropertyChanged(nameof(Wrdc_small_left7));
            }
        }

        public int Wrdc_small_left8
        {
            get { return _wrdc_small_left8; }
            set
            {
                _wrdc_small_left8 = value;
                OnPropertyChanged(nameof(Wrdc_small_left8));
            }
        }

        /// <summary>
        /// The level is an int, not a Brush. Turning a level into a colour is left to whatever
        /// binds to it or to code that sets the WrdcBclkColor_small properties.
        /// </summary>
        public int Wrdc_small_left9
        {
            get { return _wrdc_small_left9; }
            set
            {
                _wrdc_small_left9 = value;
                OnPropertyChanged(nameof(Wrdc_small_left9));
            }
        }

        public int Wrdc_small_left10
        {
            get { return _wrdc_small_left10; }
            set
            {
                _wrdc_small_left10 = value;
                OnPropertyChanged(nameof(Wrdc_small_left10));
            }
        }

        public int Wrdc_small_left11
        {
            get { return _wrdc_small_left11; }
            set
            {
                _wrdc_small_left11 = value;
                OnPropertyChanged(nameof(Wrdc_small_left11));
            }
        }

        public int Wrdc_small_left12
        {
            get { return _wrdc_small_left12; }
            set
            {
                _wrdc_small_left12 = value;
                OnPropertyChanged(nameof(Wrdc_small_left12));
            }
        }

        /// <summary>
        /// Unlike the eql band properties at the end of this class, these level setters have no
        /// change guard, so a binding listening here gets an event on every write.
        /// </summary>
        public int Wrdc_small_left13
        {
            get { return _wrdc_small_left13; }
            set
            {
                _wrdc_small_left13 = value;
                OnPropertyChanged(nameof(Wrdc_small_left13));
            }
        }

        public int Wrdc_small_left14
        {
            get { return _wrdc_small_left14; }
            set
            {
                _wrdc_small_left14 = value;
                OnPropertyChanged(nameof(Wrdc_small_left14));
            }
        }

        public int Wrdc_small_left15
        {
            get { return _wrdc_small_left15; }
            set
            {
                _wrdc_small_left15 = value;
                OnPropertyChanged(nameof(Wrdc_small_left15));
            }
        }

        public int Wrdc_small_left16
        {
            get { return _wrdc_small_left16; }
            set 
            {
                _wrdc_small_left16 = value;
                OnPropertyChanged(nameof(Wrdc_small_left16));
            }
        }

        /// <summary>
        /// This is the last left level. Nothing here sums, averages or compares the seventeen left
        /// levels; each one stands alone.
        /// </summary>
        public int Wrdc_small_left17
        {
            get { return _wrdc_small_left17; }
            set
            {
                _wrdc_small_left17 = value;
                OnPropertyChanged(nameof(Wrdc_small_left17));
            }
        }

        /// <summary>
        /// Right-ear levels are independent fields. Writing Wrdc_small_left1 leaves
        /// Wrdc_small_right1 untouched, and the reverse also holds.
        /// </summary>
        public int Wrdc_small_right1
        {
            get { return _wrdc_small_right1; }
            set 
            {
                _wrdc_small_right1 = value;
                OnPropertyChanged(nameof(Wrdc_small_right1));
            }
        }

        public int Wrdc_small_right2
        {
            get { return _wrdc_small_right2; }
            set
            {
                _wrdc_small_right2 = value;
                OnPropertyChanged(nameof(Wrdc_small_right2));
            }
        }

        public int Wrdc_small_right3
        {
            get { return _wrdc_small_right3; }
            set
            {
                _wrdc_small_right3 = value;
                OnPropertyChanged(nameof(Wrdc_small_right3));
            }
        }

        public int Wrdc_small_right4
        {
            get { return _wrdc_small_right4; }
            set
            {
                // No value is reserved or treated specially. Zero, negative and positive numbers
                // all follow the same store-then-notify path.
                _wrdc_small_right4 = value;
                OnPropertyChanged(nameof(Wrdc_small_right4));
            }
        }

        public int Wrdc_small_right5
        {
            get { return _wrdc_small_right5; }
            set
            {
                _wrdc_small_right5 = value;
                OnPropertyChanged(nameof(Wrdc_small_right5));
            }
        }

        public int Wrdc_small_right6
        {
            get { return _wrdc_small_right6; }
            set
            {
                _wrdc_small_right6 = value;
                OnPropertyChanged(nameof(Wrdc_small_right6));
            }
        }

        public int Wrdc_small_right7
        {
            get { return _wrdc_small_right7; }
            set
            {
                _wrdc_small_right7 = value;
                OnPropertyChanged(nameof(Wrdc_small_right7));
            }
        }

        public int Wrdc_small_right8
        {
            get { return _wrdc_small_right8; }
            set
            {
                _wrdc_small_right8 = value;
                OnPropertyChanged(nameof(Wrdc_small_right8));
            }
        }

        /// <summary>
        /// Because the stored int is returned as is, a two-way binding that writes a value and
        /// reads it back always gets the same number.
        /// </summary>
        public int Wrdc_small_right9
        {
            get { return _wrdc_small_right9; }
            set
            {
                _wrdc_small_right9 = value;
                OnPropertyChanged(nameof(Wrdc_small_right9));
            }
        }

        public int Wrdc_small_right10
        {
            get { return _wrdc_small_right10; }
            set
            {
                _wrdc_small_right10 = value;
                OnPropertyChanged(nameof(Wrdc_small_right10));
            }
        }

        public int Wrdc_small_right11
        {
            get { return _wrdc_small_right11; }
            set
            {
                _wrdc_small_right11 = value;
                OnPropertyChanged(nameof(Wrdc_small_right11));
            }
        }

        public int Wrdc_small_right12
        {
            get { return _wrdc_small_right12; }
            set
            {
                _wrdc_small_right12 = value;
                OnPropertyChanged(nameof(Wrdc_small_right12));
            }
        }

        public int Wrdc_small_right13
        {
            get { return _wrdc_small_right13; }
            set 
            {
                // The setter does not compare with the old value. The event fires after every
                // assignment, including one that repeats the current level.
                _wrdc_small_right13 = value;
                OnPropertyChanged(nameof(Wrdc_small_right13));
            }
        }

        public int Wrdc_small_right14
        {
            get { return _wrdc_small_right14; }
            set
            {
                _wrdc_small_right14 = value;
                OnPropertyChanged(nameof(Wrdc_small_right14));
            }
        }

        public int Wrdc_small_right15
        {
            get { return _wrdc_small_right15; }
            set
            {
                _wrdc_small_right15 = value;
                OnPropertyChanged(nameof(Wrdc_small_right15));
            }
        }

        public int Wrdc_small_right16
        {
            get { return _wrdc_small_right16; }
            set 
            {
                _wrdc_small_right16 = value;
                OnPropertyChanged(nameof(Wrdc_small_right16));
            }
        }

        public int Wrdc_small_right17
        {
            get { return _wrdc_small_right17; }
            set 
            {
                // This is the last right level. Like the left ones, it has no counterpart logic
                // tying it to wrdc or to any brush.
                _wrdc_small_right17 = value;
                OnPropertyChanged(nameof(Wrdc_small_right17));
            }
        }
        //小窗口左右声道循环颜色赋值---end------


        //小窗口左右声道循环颜色赋值---start------
        public System.Windows.Media.Brush WrdcBclkColor_small_left1
        {
            // The getter hands out the stored reference, not a copy. A caller that modifies an
            // unfrozen brush obtained here changes what the bound element renders.
            get { return _wrdcBclkColor_small_left1; }
            set 
            {
                // The brush is stored before OnPropertyChanged, so bindings re-reading on the
                // event get the new brush. Null is accepted and leaves the bound area unpainted.
                _wrdcBclkColor_small_left1 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left1));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left2
        {
            get { return _wrdcBclkColor_small_left2; }
            set
            {
                _wrdcBclkColor_small_left2 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left2));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left3
        {
            get { return _wrdcBclkColor_small_left3; }
            set
            {
                _wrdcBclkColor_small_left3 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left3));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left4
        {
            get { return _wrdcBclkColor_small_left4; }
            set
            {
                _wrdcBclkColor_small_left4 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left4));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left5
        {
            get { return _wrdcBclkColor_small_left5; }
            set
            {
                _wrdcBclkColor_small_left5 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left5));
            }
        }
        /// <summary>
        /// Small-window left brushes are separate from the centre-view brushes above. Setting
        /// WrdcBclkColor_small_left6 does not affect any WrdcBclkColor_center property.
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_small_left6
        {
            get { return _wrdcBclkColor_small_left6; }
            set
            {
                _wrdcBclkColor_small_left6 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left6));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left7
        {
            get { return _wrdcBclkColor_small_left7; }
            set
            {
                _wrdcBclkColor_small_left7 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left7));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left8
        {
            get { return _wrdcBclkColor_small_left8; }
            set
            {
                _wrdcBclkColor_small_left8 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left8));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left9
        {
            get { return _wrdcBclkColor_small_left9; }
            set
            {
                _wrdcBclkColor_small_left9 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left9));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left10
        {
            get { return _wrdcBclkColor_small_left10; }
            set
            {
                _wrdcBclkColor_small_left10 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left10));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left11
        {
            get { return _wrdcBclkColor_small_left11; }
            set
            {
                _wrdcBclkColor_small_left11 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left11));
            }
        }
        /// <summary>
        /// Every write notifies, even with an identical brush. Callers that only want to react to
        /// real colour changes cannot rely on this event to tell them.
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_small_left12
        {
            get { return _wrdcBclkColor_small_left12; }
            set
            {
                _wrdcBclkColor_small_left12 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left12));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left13
        {
            get { return _wrdcBclkColor_small_left13; }
            set
            {
                _wrdcBclkColor_small_left13 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left13));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left14
        {
            get { return _wrdcBclkColor_small_left14; }
            set
            {
                _wrdcBclkColor_small_left14 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left14));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left15
        {
            get { return _wrdcBclkColor_small_left15; }
            set
            {
                _wrdcBclkColor_small_left15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left15));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left16
        {
            get { return _wrdcBclkColor_small_left16; }
            set
            {
                _wrdcBclkColor_small_left16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left16));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_left17
        {
            get { return _wrdcBclkColor_small_left17; }
            set
            {
                _wrdcBclkColor_small_left17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_left17));
            }
        }

        /// <summary>
        /// Right-ear small brushes mirror the left ones but share no state with them. Colouring
        /// both ears means assigning each side's property separately.
        /// </summary>
        public System.Windows.Media.Brush WrdcBclkColor_small_right1
        {
            get { return _wrdcBclkColor_small_right1; }
            set
            {
                _wrdcBclkColor_small_right1 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right1));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right2
        {
            get { return _wrdcBclkColor_small_right2; }
            set
            {
                _wrdcBclkColor_small_right2 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right2));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right3
        {
            get { return _wrdcBclkColor_small_right3; }
            set
            {
                _wrdcBclkColor_small_right3 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right3));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right4
        {
            get { return _wrdcBclkColor_small_right4; }
            set
            {
                _wrdcBclkColor_small_right4 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right4));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right5
        {
            get { return _wrdcBclkColor_small_right5; }
            set
            {
                _wrdcBclkColor_small_right5 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right5));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right6
        {
            get { return _wrdcBclkColor_small_right6; }
            set
            {
                _wrdcBclkColor_small_right6 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right6));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right7
        {
            get { return _wrdcBclkColor_small_right7; }
            set
            {
                _wrdcBclkColor_small_right7 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right7));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right8
        {
            get { return _wrdcBclkColor_small_right8; }
            set
            {
                // Because brushes from the Brushes class are frozen, reusing one across many cells
                // is allowed. Only code that wants to edit a colour in place needs its own
                // unfrozen instance.
                _wrdcBclkColor_small_right8 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right8));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right9
        {
            get { return _wrdcBclkColor_small_right9; }
            set
            {
                _wrdcBclkColor_small_right9 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right9));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right10
        {
            get { return _wrdcBclkColor_small_right10; }
            set
            {
                _wrdcBclkColor_small_right10 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right10));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right11
        {
            get { return _wrdcBclkColor_small_right11; }
            set
            {
                _wrdcBclkColor_small_right11 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right11));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right12
        {
            get { return _wrdcBclkColor_small_right12; }
            set
            {
                _wrdcBclkColor_small_right12 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right12));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right13
        {
            get { return _wrdcBclkColor_small_right13; }
            set
            {
                _wrdcBclkColor_small_right13 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right13));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right14
        {
            get { return _wrdcBclkColor_small_right14; }
            set
            {
                _wrdcBclkColor_small_right14 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right14));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right15
        {
            get { return _wrdcBclkColor_small_right15; }
            set
            {
                _wrdcBclkColor_small_right15 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right15));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right16
        {
            get { return _wrdcBclkColor_small_right16; }
            set
            {
                _wrdcBclkColor_small_right16 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right16));
            }
        }
        public System.Windows.Media.Brush WrdcBclkColor_small_right17
        {
            get { return _wrdcBclkColor_small_right17; }
            set
            {
                // This is the last small-window brush. As with the others, nothing clears or
                // resets it, so it keeps showing the last colour assigned until a new one is set.
                _wrdcBclkColor_small_right17 = value;
                OnPropertyChanged(nameof(WrdcBclkColor_small_right17));
            }
        }
        //小窗口左右声道循环颜色赋值---end------


        //显示曲线---start-----
        /// <summary>
        /// 显示曲线
        /// </summary>
        public System.Windows.Visibility Cr_visibility
        {
            // Visibility has three states: Visible shows the element, Hidden keeps its layout
            // space but draws nothing, and Collapsed removes it from layout. The setter passes any
            // of them through unchanged.
            get { return cr_visibility; }
            set 
            {
                // Setting Cr_visibility does not change Norm_visibility or IsCr. Keeping the curve
                // view and the normal view opposite is left to whoever assigns them.
                cr_visibility = value;
                OnPropertyChanged(nameof(Cr_visibility));
            }
        }

        /// <summary>
        /// 正常
        /// </summary>
        public System.Windows.Visibility Norm_visibility
        {
            get { return norm_visibility; }
            set 
            {
                // Norm_visibility is independent of Cr_visibility. Both can be Visible, or both
                // Collapsed, at the same time if callers set them that way.
                norm_visibility = value;
                OnPropertyChanged(nameof(Norm_visibility));
            }
        }


        public bool IsCr 
        {
            // This is a plain flag that notifies on every set. It does not drive Cr_visibility or
            // Norm_visibility by itself, so flipping it alone changes nothing else here.
            get { return _isCr; }
            set 
            {
                _isCr = value;
                OnPropertyChanged(nameof(IsCr));
            }
        }

        //显示曲线---end-----

        //wrdc
        public int wrdc
        {
            get { return _wrdc; }
            set 
            {
                // Any int is stored and announced. In this code there is no link between wrdc and
                // the numbered Wrdc_small levels.
                _wrdc = value;
                OnPropertyChanged(nameof(wrdc));
            }
        }

        //均衡器
        /// <summary>
        /// 左耳
        /// </summary>
        public Queue<conf_dspModel> QueueEqMsg_left
        {
            // The getter returns the queue object itself. Enqueue or Dequeue calls made through it
            // change the stored queue directly.
            get { return _QueueEqMsg_left; }
            set 
            {
                // PropertyChanged fires only when a whole queue is assigned. Queue<T> has no
                // change notification, so Enqueue and Dequeue on the held queue raise nothing and
                // a bound view does not refresh on those calls.
                _QueueEqMsg_left = value;
                OnPropertyChanged(nameof(QueueEqMsg_left));
            }
        }

        /// <summary>
        /// 右耳
        /// </summary>
        public Queue<conf_dspModel> QueueEqMsg_right
        {
            // Left and right queues are separate fields. If the same Queue instance is assigned to
            // both, anything queued through one is seen through the other.
            get { return _QueueEqMsg_right; }
            set 
            {
                // Null is stored and announced like any other queue. Code that then calls Enqueue
                // or Dequeue through this property gets a NullReferenceException.
                _QueueEqMsg_right = value;
                OnPropertyChanged(nameof(QueueEqMsg_right));
            }
        }


        /// <summary>
        /// 左耳
        /// </summary>
        public Queue<conf_dspModel> QueueDenoise_left
        {
            // Queue<T> is first in, first out: Dequeue returns the conf_dspModel enqueued
            // earliest. For example, entries added as A then B come out A then B.
            get { return _QueueDenoise_left; }
            set
            {
                // Assigning a new queue drops the reference to the old one. Items still waiting in
                // it are no longer reachable through this property.
                _QueueDenoise_left = value;
                OnPropertyChanged(nameof(QueueDenoise_left));
            }
        }

        /// <summary>
        /// 右耳
        /// </summary>
        public Queue<conf_dspModel> QueueDenoise_right
        {
            get { return _QueueDenoise_right; }
            set
            {
                // This queue is kept apart from QueueEqMsg_right even though both hold
                // conf_dspModel items. Nothing here moves entries from one queue to the other.
                _QueueDenoise_right = value;
                OnPropertyChanged(nameof(QueueDenoise_right));
            }
        }


        /// <summary>
        /// 左耳隐藏控制
        /// </summary>
        public System.Windows.Visibility Visibliltty_left
        {
            // The left-ear switch is stored independently of the right one. Hiding one ear's
            // controls does not affect the other.
            get { return _visibliltty_left; }
            set 
            {
                // Every assignment notifies, whether or not the state changed, so bound elements
                // re-read the visibility each time.
                _visibliltty_left = value;
                OnPropertyChanged(nameof(Visibliltty_left));
            }
        }

        /// <summary>
        /// 右耳隐藏控制
        /// </summary>
        public System.Windows.Visibility Visibliltty_right
        {
            get { return _visibliltty_right; }
            set
            {
                // No rule keeps at least one ear visible. Setting both ears to Collapsed is
                // accepted and announced.
                _visibliltty_right = value;
                OnPropertyChanged(nameof(Visibliltty_right));
            }
        }




        /// <summary>
        /// 反馈控制右耳
        /// </summary>
        public bool afc_enabled_right
        {
            get { return _afc_enabled_right; }
            set
            {
                // The comparison guards only the assignment. Storing an equal bool changes
                // nothing, so the field ends up holding value in every case.
                if (_afc_enabled_right != value)
                {
                    _afc_enabled_right = value;
                }
                // The event is raised outside the if, so assigning the current value still
                // notifies. The eql band setters differ: they stay silent on an unchanged value.
                OnPropertyChanged(nameof(afc_enabled_right));
            }
        }
        /// <summary>
        /// 反馈控制左耳
        /// </summary>
        public bool afc_enabled_left
        {
            get { return _afc_enabled_left; }
            set
            {
                // Left and right feedback flags are separate. Turning feedback control on for one
                // ear does not change the other ear's flag.
                if (_afc_enabled_left != value)
                {
                    _afc_enabled_left = value;
                }
                // A two-way binding that writes back the value it just read still produces a
                // notification here, because the event does not depend on a change.
                OnPropertyChanged(nameof(afc_enabled_left));
            }
        }

        /// <summary>
        /// 左耳降噪控制
        /// </summary>
        public DenoiseEnum Denoise_select_left
        {
            get { return _denoise_select_left; }
            set 
            {
                // DenoiseEnum values are compared by their underlying number. C# enums accept any
                // value of their underlying type, so a cast number that matches no named member is
                // still stored and announced.
                if (_denoise_select_left != value)
                {
                    _denoise_select_left = value;
                }
                
                // The event fires even when the selection did not change, so every write from a
                // bound control leads to a re-read.
                OnPropertyChanged(nameof(Denoise_select_left));
            }
        }

        /// <summary>
        /// 右耳降噪控制
        /// </summary>
        public DenoiseEnum Denoise_select_right
        {
            get { return _denoise_select_right; }
            set
            {
                if (_denoise_select_right != value)
                {
                    // The right-ear setting is independent of Denoise_select_left. Matching both
                    // ears takes two assignments.
                    _denoise_select_right = value;
                }

                OnPropertyChanged(nameof(Denoise_select_right));
            }
        }


        /// <summary>
        /// 对话
        /// </summary>
        public String txtblckConversation_color
        {
            // The scene colour is held as a string, not a Brush. The text is returned exactly as
            // stored, with no parsing or check that it names a colour.
            get { return _txtblckConversation_color; }
            set
            {
                // Any string, including null, is stored and announced. Whatever turns this text
                // into a colour must cope with text that is not one.
                _txtblckConversation_color = value;
                OnPropertyChanged(nameof(txtblckConversation_color));
            }
        }


        /// <summary>
        /// 餐厅
        /// </summary>
        public String txtblckRestarurant_color
        {
            get { return _txtblckRestarurant_color; }
            set
            {
                // Each scene colour is its own field. Highlighting one scene and restoring the
                // other three takes four assignments, since nothing here clears the rest.
                _txtblckRestarurant_color = value;
                OnPropertyChanged(nameof(txtblckRestarurant_color));
            }
        }


        /// <summary>
        /// 户外
        /// </summary>
        public String txtblckOutdoor_color
        {
            get { return _txtblckOutdoor_color; }
            set
            {
                _txtblckOutdoor_color = value;
                OnPropertyChanged(nameof(txtblckOutdoor_color));
            }
        }

        /// <summary>
        /// 音乐
        /// </summary>
        public String txtblckMusic_color
        {
            get { return _txtblckMusic_color; }
            set
            {
                _txtblckMusic_color = value;
                // As with the other scene colours, there is no equality check, so repeating the
                // current text still raises PropertyChanged.
                OnPropertyChanged(nameof(txtblckMusic_color));
            }
        }



        /// <summary>
        /// 第一层数据
        /// </summary>
        public List<fitting_assistantModel> fitting_assistantModelDataList1
        {
            // The getter returns the list itself. List<T> raises no change notifications, so
            // adding or removing items through it changes the stored list without any event.
            get { return _fitting_assistantModeldataList1; }
            set 
            {
                // Only replacing the whole list announces a change. To make a bound view show new
                // items, assign a new list rather than editing the current one.
                _fitting_assistantModeldataList1 = value;
                OnPropertyChanged(nameof(fitting_assistantModelDataList1));
            }
        }

        /// <summary>
        /// 第二层数据
        /// </summary>
        public fitting_assistantModel fitting_assistantModel
        {
            // fitting_assistantModel names both this property and its type. C# decides from
            // context which one the bare name means, as with the element type in the list property
            // above.
            get { return _fitting_assistantModel; }
            set
            {
                // Assigning a model here does not check whether it belongs to
                // fitting_assistantModelDataList1. The two are set and announced separately.
                _fitting_assistantModel = value;
                OnPropertyChanged(nameof(fitting_assistantModel));
            }
        }



        /// <summary>
        /// 适配助手顶上数据
        /// </summary>
        public List<fitting_assistantTopModel> VarietyassistantTopData
        {
            get { return _varietyassistantTopData; }
            set
            {
                // Assigning a new list does not reset or re-check SelectvarietyassistantTop. An
                // earlier selection can stay set even when it is no longer one of the list's
                // items.
                _varietyassistantTopData = value;
                OnPropertyChanged(nameof(VarietyassistantTopData));
            }
        }

        /// <summary>
        /// 当前选择的headtop
        /// </summary>
        public fitting_assistantTopModel SelectvarietyassistantTop
        {
            get { return _selectvarietyassistantTop; }
            set
            {
                // ReferenceEquals compares object identity, not contents. For example, setting
                // object A and then A again calls GettreeAssistant once, while setting A and then
                // a separate copy of A calls it twice. Going from a non-null selection to null
                // also counts as a change.
                if (!ReferenceEquals(_selectvarietyassistantTop, value))
                {
                    // The field is stored before the call because GettreeAssistant receives
                    // SelectvarietyassistantTop through the getter. With the steps swapped, it
                    // would be handed the previous selection.
                    _selectvarietyassistantTop = value;
                    // GettreeAssistant runs synchronously inside the setter, before the
                    // notification. If it throws, the new selection stays stored but
                    // PropertyChanged is never raised for it.
                    GettreeAssistant(SelectvarietyassistantTop);
                }

                // The event is raised even when the reference did not change, so listeners may see
                // a notification with no reload behind it.
                OnPropertyChanged(nameof(SelectvarietyassistantTop));
            }
        }


        /// <summary>
        /// 当前的数据源
        /// </summary>
        public List<fitting_assistantTreeModel> TypeselectionData
        {
            get { return _typeselectionData; }
            set 
            {
                // Whole-list replacement is the only change announced. Editing the held list in
                // place raises nothing.
                _typeselectionData = value;
                OnPropertyChanged(nameof(TypeselectionData));
            }
        }
        /// <summary>
        /// 选择的顶部数据类型
        /// </summary>
        public fitting_assistantTopModel Typeselection
        {
            get { return _typeselection; }
            set
            {
                // This uses the same identity test as SelectvarietyassistantTop, but it is a
                // separate field. Setting one selection never sets or reloads the other.
                if (!ReferenceEquals(_typeselection, value))
                {
                    _typeselection = value;
                    // Getfitting_assistant receives the value through the getter, which already
                    // holds the new object, and it completes before the notification below is
                    // raised.
                    Getfitting_assistant(Typeselection);
                }
                // The notification comes after the load, so a listener reacting to Typeselection
                // runs after Getfitting_assistant has returned.
                OnPropertyChanged(nameof(Typeselection));
            }
        }

        /// <summary>
        /// 选择2的数据列表
        /// </summary>
        public List<fitting_assistantTreeModel> TypeselectionDatalist
        {
            get { return _typeselectionDatalist; }
            set 
            {
                // This list has the same type as TypeselectionData but is a separate field.
                // Nothing in this code copies one into the other.
                _typeselectionDatalist = value;
                OnPropertyChanged(nameof(TypeselectionDatalist));
            }
        }



        /// <summary>
        /// 频响参数1
        /// </summary>
        public int eql_1
        {
            // The getter returns the stored int with no range check. A negative or very large band
            // value comes back exactly as assigned.
            get { return _eql_1; }
            set
            {
                // Unlike most setters here, this comparison also guards the notification. If eql_1
                // holds 4 and 4 is assigned, nothing is stored and no event fires; assigning 7
                // stores 7 and raises one PropertyChanged for eql_1.
                if (_eql_1 != value)
                {
                    _eql_1 = value;
                    OnPropertyChanged(nameof(eql_1));
                }
            }
        }

        /// <summary>
        /// 频响参数2
        /// </summary>
        public int eql_2
        {
            get { return _eql_2; }
            set
            {
                // Each band is a separate field. Changing one band never raises an event for
                // another, so a view showing all twelve refreshes only the bands that moved.
                if (_eql_2 != value)
                {
                    _eql_2 = value;
                    OnPropertyChanged(nameof(eql_2));
                }
            }
        }

        /// <summary>
        /// 频响参数3
        /// </summary>
        public int eql_3
        {
            get { return _eql_3; }
            set
            {
                // Because an unchanged value is silent, writing back the number just read triggers
                // no listener work. Code that needs an event without a change cannot get one
                // through this setter.
                if (_eql_3 != value)
                {
                    _eql_3 = value;
                    OnPropertyChanged(nameof(eql_3));
                }
            }
        }

        /// <summary>
        /// 频响参数4
        /// </summary>
        public int eql_4
        {
            get { return _eql_4; }
            set
            {
                if (_eql_4 != value)
                {
                    _eql_4 = value;
                    OnPropertyChanged(nameof(eql_4));
                }
            }
        }

        /// <summary>
        /// 频响参数5
        /// </summary>
        public int eql_5
        {
            get { return _eql_5; }
            set
            {
                if (_eql_5 != value)
                {
                    // int equality is exact. Going from 5 to 6 is a change and notifies, while
                    // repeating 6 does not.
                    _eql_5 = value;
                    OnPropertyChanged(nameof(eql_5));
                }
            }
        }

        /// <summary>
        /// 频响参数6
        /// </summary>
        public int eql_6
        {
            get { return _eql_6; }
            set
            {
                if (_eql_6 != value)
                {
                    _eql_6 = value;
                    OnPropertyChanged(nameof(eql_6));
                }
            }
        }

        /// <summary>
        /// 频响参数7
        /// </summary>
        public int eql_7
        {
            get { return _eql_7; }
            set
            {
                if (_eql_7 != value)
                {
                    _eql_7 = value;
                    OnPropertyChanged(nameof(eql_7));
                }
            }
        }

        /// <summary>
        /// 频响参数8
        /// </summary>
        public int eql_8
        {
            get { return _eql_8; }
            set
            {
                if (_eql_8 != value)
                {
                    _eql_8 = value;
                    OnPropertyChanged(nameof(eql_8));
                }
            }
        }

        /// <summary>
        /// 频响参数9
        /// </summary>
        public int eql_9
        {
            get { return _eql_9; }
            set
            {
                if (_eql_9 != value)
                {
                    // The store and the event are inside the same if, so the event is never raised
                    // without the field having changed first.
                    _eql_9 = value;
                    OnPropertyChanged(nameof(eql_9));
                }
            }
        }

        /// <summary>
        /// 频响参数10
        /// </summary>
        public int eql_10
        {
            get { return _eql_10; }
            set
            {
                if (_eql_10 != value)
                {
                    _eql_10 = value;
                    OnPropertyChanged(nameof(eql_10));
                }
            }
        }

        /// <summary>
        /// 频响参数11
        /// </summary>
        public int eql_11
        {
            get { return _eql_11; }
            set
            {
                if (_eql_11 != value)
                {
                    _eql_11 = value;
                    OnPropertyChanged(nameof(eql_11));
                }
            }
        }

        /// <summary>
        /// 频响参数12
        /// </summary>
        public int eql_12
        {
            get { return _eql_12; }
            set
            {
                if (_eql_12 != value)
                {
                    // This is the last of the twelve bands. Like the others it stores any int,
                    // negative included, with no clamp to a band range.
                    _eql_12 = value;
                    OnPropertyChanged(nameof(eql_12));
                }
            }
        }


    }
}
