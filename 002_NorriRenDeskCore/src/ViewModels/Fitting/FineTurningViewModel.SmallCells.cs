/*
 * Keeps one background brush per cell for 17 numbered cells in each row and side, and switches
 * cells between an on colour and DarkGray through the commands that [RelayCommand] generates for
 * each method. A single-cell command reads one property and decides whether it shows the on
 * colour: red-side cells are tested by the brush's text, and left cells accept either of two
 * forms. It then writes back either DarkGray or the on brush. A row command reads all seventeen
 * properties of one row. It clears the whole row only when every cell is the exact on-colour brush
 * instance, and otherwise fills it. Single-cell and row commands for the same row share the same
 * properties, so whichever runs last decides each cell, and no call order is required.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// 高5rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick5()
        {
            // SolidColorBrush.ToString gives the colour as #AARRGGBB text, so this matches any
            // opaque pure-red solid brush, not only the Brushes.Red instance. If the property is
            // null, ToString throws NullReferenceException before anything is assigned, so the
            // cell must hold a brush before its first click.
            if (WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
            {
                // DarkGray is the off value. On the next click its text differs from the red
                // literal, so the else branch restores Red, and a Red to DarkGray to Red cycle
                // takes exactly two calls.
                WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Every brush that is not red lands here, whatever its colour, so the first click
                // on a cell holding an unexpected colour always switches it on rather than off.
                WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高6rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick6()
        {
            // Only this cell's property is read and written. Toggling cell 6 leaves cells 5 and 7
            // as they were, which lets single bands be picked out of a row.
            if (WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Writing the shared Brushes.Red instance matters for the middle-row command
                // below: that command compares by reference, so cells set here count as on there
                // too.
                WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高7rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick7()
        {
            // The comparison is ordinal and case-sensitive. WPF prints the hex digits in upper
            // case, the same way the literal is written.
            if (WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高8rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick8()
        {
            // The alpha byte is part of the text, so a half-transparent red brush prints with a
            // leading #80 instead of #FF. It therefore counts as off and is replaced by opaque Red
            // here.
            if (WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高9rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick9()
        {
            // The [RelayCommand] attribute names no CanExecute member, so the generated command
            // for this method is always enabled, and repeated clicks simply alternate the cell.
            if (WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高10rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick10()
        {
            // A cell holding a red brush created elsewhere, rather than Brushes.Red, still counts
            // as on here because only its text is compared. The middle-row command, which compares
            // references, would count the same cell as off.
            if (WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
            {
                // Replacing such a separately created red brush with DarkGray, and later with
                // Brushes.Red, brings the cell in line with the reference test used by the
                // middle-row command.
                WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高11rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick11()
        {
            // After its first click this property holds either Brushes.Red or Brushes.DarkGray.
            // From then on the text test here and the reference test in the row command agree for
            // this cell.
            if (WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高12rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick12()
        {
            // The property is read once for the test and written once, and there is no other
            // state, so the result depends only on the brush held at the moment of the click.
            if (WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高13rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick13()
        {
            // If the cell holds a DarkGray brush created elsewhere, its text still differs from
            // the red literal and the click sets Red. Only red is recognised as on, and any other
            // colour counts as off.
            if (WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高14rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick14()
        {
            // Clicking cell 14 twice returns it to its starting brush only if it began as Red or
            // DarkGray. Any other starting colour is replaced on the first click and not restored.
            if (WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高15rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick15()
        {
            // Same two-state pattern as cell 5. The on colour appears both in the literal tested
            // here and in the brush written in the else branch, and the two must stay the same
            // colour or the cell will never test as on.
            if (WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高16rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick16()
        {
            // The middle-row command later in this class reads and writes this same property for
            // cell 16, so whichever command ran last decides what the cell shows.
            if (WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 高17rightClick
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick17()
        {
            // Example: after the middle-row command fills the row, a click here clears only cell
            // 17. The next row click then finds one DarkGray cell and fills all seventeen again
            // instead of clearing them.
            if (WrdcBclkColor_center_right17.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低1leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick1()
        {
            // Two forms count as on: a brush whose text is #FF326CF3, or the shared Brushes.Blue
            // instance itself. ToString runs first, so a null property throws before the reference
            // test is reached.
            if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3" || WrdcBclkColor_small_left1 == System.Windows.Media.Brushes.Blue)
            {
                // Either on form is cleared to DarkGray, which fails both tests, so the next click
                // turns the cell back on.
                WrdcBclkColor_small_left1 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // The on value written is always Brushes.Blue and never a #FF326CF3 brush. A cell
                // that starts with that brush therefore ends as Brushes.Blue after two clicks.
                WrdcBclkColor_small_left1 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低2leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick2()
        {
            // Example: a brush with text #FF326CF3 matches the first test and becomes DarkGray.
            // The next click fails both tests and writes Brushes.Blue, and the click after that
            // matches the reference test and clears the cell again.
            if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3" || WrdcBclkColor_small_left2 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left2 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left2 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低3leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick3()
        {
            // A newly created solid brush with Blue's colour prints #FF0000FF, which is not the
            // literal, and it is not the shared instance. It therefore counts as off and is
            // replaced by Brushes.Blue with no visible change on that click.
            if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3" || WrdcBclkColor_small_left3 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left3 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left3 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低4leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick4()
        {
            // The || short-circuits. When the text matches, the reference comparison is skipped,
            // and when it does not, the reference test alone decides.
            if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3" || WrdcBclkColor_small_left4 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left4 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left4 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低5leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick5()
        {
            // Only this property changes. The left cells of other rows and the right cell with the
            // same number are untouched, so each side and row is chosen independently.
            if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3" || WrdcBclkColor_small_left5 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left5 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left5 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低6leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick6()
        {
            // Unlike the red-side cells, left cells are tested by reference as well as by text.
            // Both the way the brush was made and its colour can therefore affect the result.
            if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3" || WrdcBclkColor_small_left6 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left6 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left6 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低7leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick7()
        {
            // Since alpha is part of the text, a partly transparent brush in the #326CF3 colour
            // prints with a different prefix. It fails the text test and is switched to
            // Brushes.Blue on click.
            if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3" || WrdcBclkColor_small_left7 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left7 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left7 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低8leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick8()
        {
            // The generated command takes no parameter and has no CanExecute, so it never refuses
            // a call. Once the cell holds Blue or DarkGray, two clicks in a row return it to where
            // it started.
            if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3" || WrdcBclkColor_small_left8 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left8 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left8 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低9leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick9()
        {
            if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3" || WrdcBclkColor_small_left9 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left9 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left9 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低10leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick10()
        {
            if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3" || WrdcBclkColor_small_left10 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left10 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left10 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低11leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick11()
        {
            // After the first click this property holds only Brushes.Blue or Brushes.DarkGray, and
            // neither prints #FF326CF3. From then on the reference test alone decides.
            if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3" || WrdcBclkColor_small_left11 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left11 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left11 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低12leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick12()
        {
            if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3" || WrdcBclkColor_small_left12 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left12 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left12 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低13leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick13()
        {
            // The row commands below do not read or write the small-row left cells, so for these
            // cells the single-cell methods are the only way to change them among the methods
            // here.
            if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3" || WrdcBclkColor_small_left13 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left13 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left13 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低14leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick14()
        {
            if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3" || WrdcBclkColor_small_left14 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left14 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left14 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低15leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick15()
        {
            if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3" || WrdcBclkColor_small_left15 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left15 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left15 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低16leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick16()
        {
            if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3" || WrdcBclkColor_small_left16 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left16 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left16 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低17leftClick
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick17()
        {
            // Last small-row left cell. Like the others it leaves the right cell with the same
            // number, small_right17, unchanged.
            if (WrdcBclkColor_small_left17.ToString() == "#FF326CF3" || WrdcBclkColor_small_left17 == System.Windows.Media.Brushes.Blue)
            {
                WrdcBclkColor_small_left17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left17 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// 低1rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick1()
        {
            // This uses the same text test as the middle-row red cells: only an opaque pure-red
            // solid brush counts as on. The low-voice row command below also reads and writes
            // these small-row right cells, and it compares by reference.
            if (WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低2rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick2()
        {
            // Example: the row command fills the small row with Red, and a click here sets cell 2
            // to DarkGray. The next row command finds one cell that is not Red and fills all
            // seventeen again rather than clearing them.
            if (WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低3rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick3()
        {
            // A null property throws here on click. The row command tolerates the same null,
            // because its == test is simply false, and sets the cell to Red.
            if (WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低4rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick4()
        {
            if (WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低5rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick5()
        {
            // Writing Brushes.Red keeps the cell consistent with the low-voice row test. A row
            // made fully red by single clicks can then be cleared with one row click.
            if (WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低6rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick6()
        {
            if (WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低7rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick7()
        {
            if (WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低8rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick8()
        {
            // Turning on all seventeen small-row right cells one by one from DarkGray leaves the
            // same state as one row click on an all-DarkGray row: every property holds
            // Brushes.Red.
            if (WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低9rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick9()
        {
            if (WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低10rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick10()
        {
            if (WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低11rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick11()
        {
            // The method returns nothing and reports no error. Its only observable result is the
            // new value of this one property.
            if (WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低12rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick12()
        {
            if (WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低13rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick13()
        {
            if (WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低14rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick14()
        {
            // Right and left cells with the same number are separate properties, so turning on
            // small_right14 has no effect on small_left14.
            if (WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低15rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick15()
        {
            if (WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低16rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick16()
        {
            if (WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// 低17rightClick
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick17()
        {
            // The low-voice row test checks this cell last. With cells 1 to 16 all Red, this cell
            // alone decides whether a row click clears or fills the row.
            if (WrdcBclkColor_small_right17.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// mporightClick1
        /// </summary>
        [RelayCommand]
        public void border_mporightClick1()
        {
            // The row counts as on only when all seventeen properties are the exact Brushes.Red
            // instance, and && stops at the first that is not. Because the test compares
            // references, a red brush created elsewhere or a null makes the row count as off.
            // Example: with 16 cells Red and one DarkGray, the else branch sets all 17 to Red, and
            // the next click finds all Red and sets all 17 to DarkGray.
            if (WrdcBclkColor_mpo_right1 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right2 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right3 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right4 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right5 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right6 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right7 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right8 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right9 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right10 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right11 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right12 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right13 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right14 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right15 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right16 == System.Windows.Media.Brushes.Red && WrdcBclkColor_mpo_right17 == System.Windows.Media.Brushes.Red)
            {
                // Clearing writes every cell in index order and skips none. After this branch the
                // whole maximum-output right row is DarkGray, however its cells were set before.
                WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Any mixed, all-off or null-containing row is filled here. A row click therefore
                // never clears a partly selected row, and clearing one takes two clicks.
                WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// mpoleftClick1
        /// </summary>
        [RelayCommand]
        public void border_mpoleftClick1()
        {
            // The left maximum-output row is tested only against the Brushes.Blue instance. Cells
            // holding a #FF326CF3 brush count as off here, although the single-cell left toggles
            // treat that brush as on, so such a row is filled with Brushes.Blue on the first
            // click.
            if (WrdcBclkColor_mpo_left1 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left2 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left3 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left4 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left5 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left6 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left7 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left8 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left9 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left10 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left11 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left12 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left13 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left14 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left15 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left16 == System.Windows.Media.Brushes.Blue && WrdcBclkColor_mpo_left17 == System.Windows.Media.Brushes.Blue)
            {
                // Each cell gets the shared DarkGray brush, which fails the test above, so the
                // next row click always fills the row.
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Filling writes Brushes.Blue, the same instance the test compares against. One
                // fill followed by one row click therefore always clears the row.
                WrdcBclkColor_mpo_left1 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left2 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left3 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left4 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left5 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left6 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left7 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left8 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left9 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left10 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left11 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left12 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left13 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left14 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left15 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left16 = System.Windows.Media.Brushes.Blue;
                WrdcBclkColor_mpo_left17 = System.Windows.Media.Brushes.Blue;
            }
        }
        /// <summary>
        /// loudrightClick1
        /// </summary>
        [RelayCommand]
        public void border_loudrightClick1()
        {
            // Loud-input right row, using the same all-seventeen reference test as the other row
            // commands. Example: all DarkGray leads to a fill with Red, all Red leads to clearing,
            // and any one cell holding another brush leads to a fill.
            if (WrdcBclkColor_big_right1 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right2 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right3 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right4 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right5 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right6 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right7 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right8 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right9 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right10 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right11 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right12 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right13 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right14 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right15 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right16 == System.Windows.Media.Brushes.Red && WrdcBclkColor_big_right17 == System.Windows.Media.Brushes.Red)
            {
                WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Every cell receives the same Brushes.Red instance, so the row now passes the
                // test above and the next call takes the clearing branch.
                WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// middletonerightClick1
        /// </summary>
        [RelayCommand]
        public void border_middletonerightClick1()
        {
            // The middle-row test covers cells 1 to 17 by reference. The single-cell middle-row
            // toggles write Brushes.Red or DarkGray, so after their first click they agree with
            // this test. A red brush created elsewhere passes their text test but fails here.
            if (WrdcBclkColor_center_right1 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right2 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right3 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right4 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right5 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right6 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right7 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right8 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right9 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right10 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right11 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right12 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right13 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right14 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right15 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right16 == System.Windows.Media.Brushes.Red && WrdcBclkColor_center_right17 == System.Windows.Media.Brushes.Red)
            {
                // Clearing overwrites per-cell selections made with the single-cell middle-row
                // toggles, and they are not kept anywhere. A later fill turns on every cell, not
                // just the ones chosen before.
                WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Cells 1 to 4 are filled here together with 5 to 17, so every middle-row cell
                // ends as Brushes.Red.
                WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.Red;
            }
        }
        /// <summary>
        /// lowvoicerightClick1
        /// </summary>
        [RelayCommand]
        public void border_lowvoicerightClick1()
        {
            // Low-voice right row, tested by reference on small_right1 to small_right17. A null
            // cell makes == false rather than throwing, so a row containing an unset cell is
            // filled with Red. After that, the single-cell toggles can call ToString on it without
            // throwing.
            if (WrdcBclkColor_small_right1 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right2 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right3 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right4 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right5 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right6 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right7 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right8 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right9 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right10 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right11 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right12 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right13 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right14 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right15 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right16 == System.Windows.Media.Brushes.Red && WrdcBclkColor_small_right17 == System.Windows.Media.Brushes.Red)
            {
                // Clearing sets all seventeen small-row right cells to DarkGray. A later
                // single-cell click then turns on just that one band.
                WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Filling leaves every small-row right cell as Brushes.Red. The single-cell
                // toggles for this row, which test text, and the next row click, which tests
                // references, both then see every cell as on.
                WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.Red;
                WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.Red;
            }
        }
    }
}
