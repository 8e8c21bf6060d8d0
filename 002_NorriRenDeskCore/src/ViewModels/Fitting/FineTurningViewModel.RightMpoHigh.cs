/*
 * Toggles which one cell of the right ear's grid of background brushes is selected, with one
 * command per output-limit column. Each method is turned into a parameterless command by the
 * CommunityToolkit.Mvvm [RelayCommand] generator. Each command first reads its own cell's brush.
 * If that brush prints as the ARGB text of Brushes.Red, the cell counts as selected and is only
 * turned DarkGray. Otherwise all 68 right-ear cells (four rows of 17) are set to DarkGray and the
 * clicked cell to Red. The brush properties are the only shared state, so the selection exists
 * only as colours, and these commands leave at most one right-ear cell red.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Media;
namespace NorriRen.Desk.Core.ViewModels.Fitting

{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// Toggles output-limit cell 8. Example: with cell 12 red, a click on cell 8 fails the red
        /// test, so the else branch greys cell 12 along with every other cell and paints cell 8
        /// red. A second click on cell 8 passes the test and turns only cell 8 grey, which leaves
        /// all 68 cells grey.
        /// </summary>
        [RelayCommand]
        public void border_rightClick8()
        {
            // Selection is found by comparing text, not references. A SolidColorBrush prints as
            // its #AARRGGBB colour, so any solid brush with the same colour as Brushes.Red counts
            // as selected, while a brush that prints differently always falls to the select
            // branch. The brush must be non-null before the first click, because calling ToString
            // on null throws NullReferenceException.
            if (WrdcBclkColor_mpo_right8.ToString() == "#FFFF0000")
            {
                // Deselecting touches only this cell. The other 67 are left as they are, and they
                // are already grey when this cell was the single red one, so the grid ends with no
                // selection at all.
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
            }
            else
            {
                // Selecting greys every right-ear cell first, so a red cell anywhere in the four
                // rows loses its selection. Without these assignments two cells could be red at
                // once, and the next click's red test would see a stale selection.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                // Within this branch each property is assigned exactly once, so this Red is never
                // overwritten. A DarkGray assignment to mpo_right8 placed after it would cancel
                // the selection without any error.
                WrdcBclkColor_mpo_right8 = Brushes.Red;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row is cleared in full, so after a select only the mpo row can hold a
                // red cell.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is cleared in the same way, cells 1 through 17.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row is the last block; once it runs, exactly one of the 68 cells is
                // red.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 9 with the same two branches as the cell-8 command. Example:
        /// with the grid all grey, a click here sets mpo_right9 to Red and the other 67 to
        /// DarkGray. A later click on cell 8 then fails its own red test, greys cell 9 during its
        /// clearing pass and paints cell 8.
        /// </summary>
        [RelayCommand]
        public void border_rightClick9()
        {
            // Any cell set to Red by these commands passes this test, because Brushes.Red prints
            // exactly as the compared text. Whatever brush a cell starts with is treated as
            // unselected unless it prints the same text.
            if (WrdcBclkColor_mpo_right9.ToString() == "#FFFF0000")
            {
                // The grid ends with no red cell only if at most one cell was red before the
                // click. Any other red cell would stay red, because this branch reads and writes
                // nothing else.
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
            }
            else
            {
                // Clearing the whole grid, rather than tracking which cell was last chosen, means
                // no index of the earlier selection has to be stored. The price is 67 DarkGray
                // writes on every select, even when only one cell actually changes colour.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                // Only this property gets Red. It sits between cells 8 and 10 so the row's
                // assignments stay in column order, which makes the single Red easy to spot among
                // the grey writes.
                WrdcBclkColor_mpo_right9 = Brushes.Red;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row gets DarkGray for all 17 columns, including column 9, so no other
                // row shares the selected column.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is cleared column by column, 1 to 17.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row is cleared last; no branch of this method leaves any cell in it
                // red.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 10. Three clicks in a row on this cell alternate between
        /// selected, cleared and selected again. The second click takes the short branch, and the
        /// third finds DarkGray, so it runs the full clearing pass again.
        /// </summary>
        [RelayCommand]
        public void border_rightClick10()
        {
            // The == operator compares strings ordinally and case-sensitively. The literal
            // therefore has to match, character for character, the upper-case form that ToString
            // produces for Brushes.Red's colour. A lower-case literal would never match, and every
            // click would select.
            if (WrdcBclkColor_mpo_right10.ToString() == "#FFFF0000")
            {
                // Deselecting assigns the shared Brushes.DarkGray instance, the same one the
                // clearing pass uses. A deselected cell therefore looks identical to one greyed by
                // another command's select.
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
            }
            else
            {
                // This is the select branch, reached when cell 10 prints anything other than the
                // red text, including the brush it starts with.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                // Cell 10 is the only Red in this branch. Every other assignment in the method
                // writes DarkGray.
                WrdcBclkColor_mpo_right10 = Brushes.Red;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row is greyed for all columns, so a selection held there before this
                // click is dropped.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is greyed in full for the same reason.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row closes the pass, after which the grid holds one red cell, at mpo
                // column 10.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 11. Example of a switch: with cell 10 red, a click here
        /// changes only two colours in effect. Cell 10 goes from Red to DarkGray and cell 11 from
        /// DarkGray to Red, while the other 66 assignments write the DarkGray they already had.
        /// </summary>
        [RelayCommand]
        public void border_rightClick11()
        {
            // The test reads only mpo_right11. A red cell elsewhere, such as in the big row, does
            // not change which branch runs; it only decides whether that cell is cleared.
            if (WrdcBclkColor_mpo_right11.ToString() == "#FFFF0000")
            {
                // This branch returns without touching the other rows. A click on a selected cell
                // therefore never greys anything but itself.
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
            }
            else
            {
                // Entering here means cell 11 was not red. Whatever was selected before, in any of
                // the four rows, is cleared by the 67 DarkGray writes that follow.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                // Red is written to mpo_right11 in its column position. The next click on this
                // cell sees the red text and takes the deselect branch.
                WrdcBclkColor_mpo_right11 = Brushes.Red;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // Column 11 of the big row is greyed along with the rest, because a selection is
                // kept in one cell only, not one per column.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is cleared so it cannot keep a red cell next to the new
                // selection.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row is cleared last; after it, mpo_right11 is the only red cell.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 12. Starting from any state where at most one cell is red,
        /// each click leaves either no red cell (deselect) or exactly cell 12 red (select). The
        /// one-selection rule is kept across any mix of these commands.
        /// </summary>
        [RelayCommand]
        public void border_rightClick12()
        {
            // Because the test reads the colour's text and not a separate flag, the brush is the
            // only record of whether cell 12 is selected. Changing the red brush in the select
            // branch without changing this literal would stop deselection from ever happening.
            if (WrdcBclkColor_mpo_right12.ToString() == "#FFFF0000")
            {
                // The short branch writes a single property and exits, so a deselect costs one
                // assignment against the 68 made by a select.
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
            }
            else
            {
                // The clearing pass runs row by row, mpo, big, center and then small, each from
                // column 1 to 17.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                // Cell 12 takes Red here. Moving this line elsewhere in the block is harmless,
                // because no other line in the block writes mpo_right12.
                WrdcBclkColor_mpo_right12 = Brushes.Red;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row is cleared entirely, column 12 included.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is cleared entirely in the same way.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row completes the pass, so exactly one cell is red when the method
                // returns.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 13. Example: with cell 13 already red, a click turns only
        /// mpo_right13 grey and returns. With cell 14 red instead, the click greys cell 14 and
        /// everything else, then paints cell 13.
        /// </summary>
        [RelayCommand]
        public void border_rightClick13()
        {
            // The result depends only on this cell's current brush, so the command gives the same
            // outcome for the same grid state no matter which cell was clicked earlier.
            if (WrdcBclkColor_mpo_right13.ToString() == "#FFFF0000")
            {
                // Clearing this cell ends the selection. No other cell becomes red in its place.
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
            }
            else
            {
                // The select path overwrites all 68 right-ear brushes, so the state before the
                // click cannot be restored from anything this method keeps.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                // The single Red of this branch goes to column 13 of the mpo row.
                WrdcBclkColor_mpo_right13 = Brushes.Red;
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row is set to DarkGray for columns 1 to 17.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is set to DarkGray for columns 1 to 17.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row is set to DarkGray for columns 1 to 17, which finishes the
                // clearing pass.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
        /// <summary>
        /// Toggles output-limit cell 14, the highest mpo column that has a command here. It behaves
        /// exactly like the commands for cells 8 to 13, differing only in the property it tests and
        /// paints red.
        /// </summary>
        [RelayCommand]
        public void border_rightClick14()
        {
            // If mpo_right14 prints as the red text, the click is a deselect; any other printed
            // colour, including the starting one, leads to a select.
            if (WrdcBclkColor_mpo_right14.ToString() == "#FFFF0000")
            {
                // Only mpo_right14 changes here. With no other cell red, the grid ends fully grey.
                WrdcBclkColor_mpo_right14 = Brushes.DarkGray;
            }
            else
            {
                // Cells 15 to 17 of the mpo row are greyed here as well, along with every cell of
                // the other three rows.
                WrdcBclkColor_mpo_right1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right13 = Brushes.DarkGray;
                // Cell 14 becomes the sole selected cell. Any command for cells 8 to 13 will grey
                // it again during its own clearing pass.
                WrdcBclkColor_mpo_right14 = Brushes.Red;
                WrdcBclkColor_mpo_right15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_right17 = Brushes.DarkGray;
                // The big row is cleared so that no selection survives outside the mpo row.
                WrdcBclkColor_big_right1 = Brushes.DarkGray;
                WrdcBclkColor_big_right2 = Brushes.DarkGray;
                WrdcBclkColor_big_right3 = Brushes.DarkGray;
                WrdcBclkColor_big_right4 = Brushes.DarkGray;
                WrdcBclkColor_big_right5 = Brushes.DarkGray;
                WrdcBclkColor_big_right6 = Brushes.DarkGray;
                WrdcBclkColor_big_right7 = Brushes.DarkGray;
                WrdcBclkColor_big_right8 = Brushes.DarkGray;
                WrdcBclkColor_big_right9 = Brushes.DarkGray;
                WrdcBclkColor_big_right10 = Brushes.DarkGray;
                WrdcBclkColor_big_right11 = Brushes.DarkGray;
                WrdcBclkColor_big_right12 = Brushes.DarkGray;
                WrdcBclkColor_big_right13 = Brushes.DarkGray;
                WrdcBclkColor_big_right14 = Brushes.DarkGray;
                WrdcBclkColor_big_right15 = Brushes.DarkGray;
                WrdcBclkColor_big_right16 = Brushes.DarkGray;
                WrdcBclkColor_big_right17 = Brushes.DarkGray;
                // The center row is cleared in the same order, column 1 first.
                WrdcBclkColor_center_right1 = Brushes.DarkGray;
                WrdcBclkColor_center_right2 = Brushes.DarkGray;
                WrdcBclkColor_center_right3 = Brushes.DarkGray;
                WrdcBclkColor_center_right4 = Brushes.DarkGray;
                WrdcBclkColor_center_right5 = Brushes.DarkGray;
                WrdcBclkColor_center_right6 = Brushes.DarkGray;
                WrdcBclkColor_center_right7 = Brushes.DarkGray;
                WrdcBclkColor_center_right8 = Brushes.DarkGray;
                WrdcBclkColor_center_right9 = Brushes.DarkGray;
                WrdcBclkColor_center_right10 = Brushes.DarkGray;
                WrdcBclkColor_center_right11 = Brushes.DarkGray;
                WrdcBclkColor_center_right12 = Brushes.DarkGray;
                WrdcBclkColor_center_right13 = Brushes.DarkGray;
                WrdcBclkColor_center_right14 = Brushes.DarkGray;
                WrdcBclkColor_center_right15 = Brushes.DarkGray;
                WrdcBclkColor_center_right16 = Brushes.DarkGray;
                WrdcBclkColor_center_right17 = Brushes.DarkGray;
                // The small row is cleared last, so when this command returns, mpo_right14 is red
                // and the other 67 cells are DarkGray.
                WrdcBclkColor_small_right1 = Brushes.DarkGray;
                WrdcBclkColor_small_right2 = Brushes.DarkGray;
                WrdcBclkColor_small_right3 = Brushes.DarkGray;
                WrdcBclkColor_small_right4 = Brushes.DarkGray;
                WrdcBclkColor_small_right5 = Brushes.DarkGray;
                WrdcBclkColor_small_right6 = Brushes.DarkGray;
                WrdcBclkColor_small_right7 = Brushes.DarkGray;
                WrdcBclkColor_small_right8 = Brushes.DarkGray;
                WrdcBclkColor_small_right9 = Brushes.DarkGray;
                WrdcBclkColor_small_right10 = Brushes.DarkGray;
                WrdcBclkColor_small_right11 = Brushes.DarkGray;
                WrdcBclkColor_small_right12 = Brushes.DarkGray;
                WrdcBclkColor_small_right13 = Brushes.DarkGray;
                WrdcBclkColor_small_right14 = Brushes.DarkGray;
                WrdcBclkColor_small_right15 = Brushes.DarkGray;
                WrdcBclkColor_small_right16 = Brushes.DarkGray;
                WrdcBclkColor_small_right17 = Brushes.DarkGray;
            }
        }
    }
}
