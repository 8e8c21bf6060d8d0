/*
 * Keeps at most one selected cell across four rows of 17 cells each (mpo, big, center and small)
 * by assigning one of two values, Red or DarkGray, to each cell's property. Each command method
 * handles one column index and first reads only its own mpo cell. If that cell's text form equals
 * a fixed ARGB string, the method clears that cell alone. Otherwise it sets all 68 cells to
 * DarkGray, except that one mpo cell, which gets Red. The cell properties are the only shared
 * state, and each method reads and then writes them in a single pass, so the methods need no
 * calling order among themselves.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Handles a click on column 4. The RelayCommand attribute has the toolkit generate a
        /// command property that wraps this parameterless method, so the view can bind to it and it
        /// runs with no argument and no result. Example: with mpo4 holding Red, a click takes the
        /// if branch and only mpo4 changes, to DarkGray. With mpo4 DarkGray and center9 Red, the
        /// else branch sets 67 cells to DarkGray, center9 among them, and sets mpo4 to Red.
        /// </summary>
        [RelayCommand]
        public void border_leftClick4()
        {
            // Selection is judged by string equality on the value's ToString text, so only an
            // exact, case-sensitive match with this literal counts, and any other text sends
            // control to the else branch. ToString is called directly, so the cell must hold a
            // non-null value when this runs.
            if (WrdcBclkColor_mpo_left4.ToString() == "#FFFF0000")
            {
                // Deselect path: only the clicked mpo cell is reset, and the other 67 cells keep
                // what they hold. If the last change came from an else branch of one of these
                // methods, those cells are already DarkGray, so no cell is left selected.
                WrdcBclkColor_mpo_left4 = DarkGray;
            }
            else
            {
                // Select path: every cell in all four rows is written, not just the one that was
                // red before, so the method needs no record of the previous selection. The mpo row
                // comes first, indices 1 to 17 in order.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                // This is the only Red assignment in the method, and nothing after it touches
                // mpo4, so the method ends with exactly one Red cell among the 68.
                WrdcBclkColor_mpo_left4 = Red;
                WrdcBclkColor_mpo_left5 = DarkGray;
                WrdcBclkColor_mpo_left6 = DarkGray;
                WrdcBclkColor_mpo_left7 = DarkGray;
                WrdcBclkColor_mpo_left8 = DarkGray;
                WrdcBclkColor_mpo_left9 = DarkGray;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // The big row is cleared in full, big4 included, so the selection for column 4
                // shows only in the mpo row and never in the other rows at the same index.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row, 17 cells, all DarkGray. A Red cell here from an earlier assignment
                // has no effect on the check above, which reads mpo4 only.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row, the last of the four. After it, 17 × 4 = 68 assignments have run: 67
                // DarkGray and one Red.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// The same toggle for column 5. Trace: start with mpo4 Red from the method above. The text
        /// of mpo5 does not match, so the else branch turns mpo4 DarkGray and mpo5 Red, which moves
        /// the selection one column to the right. A second click on column 5 then finds the match
        /// and clears mpo5, leaving every cell DarkGray.
        /// </summary>
        [RelayCommand]
        public void border_leftClick5()
        {
            // Only mpo5 is read, so which branch runs depends on nothing but that one cell's
            // current text, whatever the other 67 cells hold.
            if (WrdcBclkColor_mpo_left5.ToString() == "#FFFF0000")
            {
                // Clears just mpo5, and no other property is assigned on this path.
                WrdcBclkColor_mpo_left5 = DarkGray;
            }
            else
            {
                // Writing DarkGray to a cell that already holds it leaves the end state unchanged.
                // That is why the block can clear all 17 mpo cells without first searching for the
                // red one.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                // Index 5 gets Red at its place in the sequence. Together with the index in the
                // check and in the deselect line, this line ties the method to its column.
                WrdcBclkColor_mpo_left5 = Red;
                WrdcBclkColor_mpo_left6 = DarkGray;
                WrdcBclkColor_mpo_left7 = DarkGray;
                WrdcBclkColor_mpo_left8 = DarkGray;
                WrdcBclkColor_mpo_left9 = DarkGray;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // Big row reset. Big5 stays DarkGray even though column 5 is being selected.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row reset, indices 1 to 17 with no exception for index 5.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row reset. When it finishes, mpo5 is the only cell not holding DarkGray.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// Column 6 version. It differs from its neighbours only in the index read at the check,
        /// the index cleared on the deselect path and the index given Red below. A new column needs
        /// all three places changed together, or the method would test one cell while marking
        /// another.
        /// </summary>
        [RelayCommand]
        public void border_leftClick6()
        {
            // Compares the text of mpo6 with the literal. A match means this column is the current
            // selection, and a click on it deselects.
            if (WrdcBclkColor_mpo_left6.ToString() == "#FFFF0000")
            {
                // Toggle off for mpo6 only. Starting from the state the else branch leaves, this
                // gives 68 DarkGray cells and no selection.
                WrdcBclkColor_mpo_left6 = DarkGray;
            }
            else
            {
                // Resets the mpo row, where index 6 is the one exception, assigned Red in
                // sequence.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                WrdcBclkColor_mpo_left5 = DarkGray;
                // Mpo6 becomes Red. The five assignments before it and the eleven after it, 16 in
                // all, keep the rest of the row DarkGray.
                WrdcBclkColor_mpo_left6 = Red;
                WrdcBclkColor_mpo_left7 = DarkGray;
                WrdcBclkColor_mpo_left8 = DarkGray;
                WrdcBclkColor_mpo_left9 = DarkGray;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // The big row gets 17 DarkGray assignments. No big cell is ever set to Red by this
                // method.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row cleared, so a selection shown there earlier is removed as the focus
                // moves to column 6.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row cleared; the method ends with mpo6 as the single Red cell.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// Column 7 version. Example: if every cell is DarkGray, as after a deselect, one click
        /// here runs the else branch and leaves only mpo7 Red. A second click matches the literal
        /// and restores the all-DarkGray state. The two branches therefore alternate on repeated
        /// clicks of one column.
        /// </summary>
        [RelayCommand]
        public void border_leftClick7()
        {
            // Tests mpo7 by its text form. Cells in the other three rows at index 7 are not
            // consulted, even if they hold Red.
            if (WrdcBclkColor_mpo_left7.ToString() == "#FFFF0000")
            {
                // Deselect for column 7. The other cells are untouched, so any Red cell outside
                // this one keeps its value.
                WrdcBclkColor_mpo_left7 = DarkGray;
            }
            else
            {
                // Mpo row, indices 1 to 6 DarkGray before the selected index and 8 to 17 DarkGray
                // after it.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                WrdcBclkColor_mpo_left5 = DarkGray;
                WrdcBclkColor_mpo_left6 = DarkGray;
                // Red for mpo7, the clicked column. Any previously red mpo cell has been or will
                // be overwritten in this same block.
                WrdcBclkColor_mpo_left7 = Red;
                WrdcBclkColor_mpo_left8 = DarkGray;
                WrdcBclkColor_mpo_left9 = DarkGray;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // Big row: all 17 cells set DarkGray. These assignments do not depend on which
                // branch the previous click took.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row: 17 DarkGray assignments, index 7 included.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row: 17 DarkGray assignments. This completes the 68-cell write that keeps
                // at most one Red cell.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// Column 8 version. Trace: with mpo3 Red, a click here reads mpo8, finds no match, and
        /// runs the else branch. Mpo3 becomes DarkGray during the mpo row pass, and mpo8 becomes
        /// Red five assignments later.
        /// </summary>
        [RelayCommand]
        public void border_leftClick8()
        {
            // The literal is compared with the text of mpo8 alone. Any value other than the exact
            // string counts as not selected.
            if (WrdcBclkColor_mpo_left8.ToString() == "#FFFF0000")
            {
                // Clears mpo8 and returns, leaving the other 67 cells as they are.
                WrdcBclkColor_mpo_left8 = DarkGray;
            }
            else
            {
                // Begins the full reset. All 68 writes run in one call, so at the end of the
                // method no mix of old and new selection is left.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                WrdcBclkColor_mpo_left5 = DarkGray;
                WrdcBclkColor_mpo_left6 = DarkGray;
                WrdcBclkColor_mpo_left7 = DarkGray;
                // Mpo8 set to Red. It sits eighth in the row sequence, and no later line in the
                // method reassigns it.
                WrdcBclkColor_mpo_left8 = Red;
                WrdcBclkColor_mpo_left9 = DarkGray;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // Big row reset, big8 included, so the selection for column 8 is not mirrored into
                // the big row.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row reset, 17 cells.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row reset. The method returns with exactly one Red cell, mpo8.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// Column 9 version. Its state change is decided entirely by mpo9. A match clears mpo9
        /// alone; no match moves the single Red mark to mpo9 and sets the other 67 cells to
        /// DarkGray.
        /// </summary>
        [RelayCommand]
        public void border_leftClick9()
        {
            // Text comparison on mpo9. As in the other methods, the value must not be null,
            // because ToString is called on it directly.
            if (WrdcBclkColor_mpo_left9.ToString() == "#FFFF0000")
            {
                // Single-cell deselect for column 9.
                WrdcBclkColor_mpo_left9 = DarkGray;
            }
            else
            {
                // Mpo row, in order from 1 to 17. Only the ninth assignment differs from the rest.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                WrdcBclkColor_mpo_left5 = DarkGray;
                WrdcBclkColor_mpo_left6 = DarkGray;
                WrdcBclkColor_mpo_left7 = DarkGray;
                WrdcBclkColor_mpo_left8 = DarkGray;
                // Mpo9 receives Red. Counting the whole block, 8 DarkGray assignments come before
                // it in this row and 8 after it.
                WrdcBclkColor_mpo_left9 = Red;
                WrdcBclkColor_mpo_left10 = DarkGray;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // Big row, 17 DarkGray assignments, with no cell kept.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row, 17 DarkGray assignments, the same for every column's method.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row, 17 DarkGray assignments. Afterwards mpo9 is the only cell that is not
                // DarkGray.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
        /// <summary>
        /// Column 10 version, the highest index handled in this class body. Example: with mpo10
        /// Red, the click clears it. With mpo17 Red, the click clears mpo17 during the mpo row pass
        /// and sets mpo10 to Red.
        /// </summary>
        [RelayCommand]
        public void border_leftClick10()
        {
            // Reads mpo10 and compares its text with the literal, the same test as the other
            // methods but at index 10.
            if (WrdcBclkColor_mpo_left10.ToString() == "#FFFF0000")
            {
                // Deselect: mpo10 goes back to DarkGray, and no other cell is written.
                WrdcBclkColor_mpo_left10 = DarkGray;
            }
            else
            {
                // Full mpo row reset. Indices 1 to 9 and 11 to 17 get DarkGray.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
                WrdcBclkColor_mpo_left5 = DarkGray;
                WrdcBclkColor_mpo_left6 = DarkGray;
                WrdcBclkColor_mpo_left7 = DarkGray;
                WrdcBclkColor_mpo_left8 = DarkGray;
                WrdcBclkColor_mpo_left9 = DarkGray;
                // Mpo10 is set to Red. The seven DarkGray assignments after it cover indices 11 to
                // 17 of this row.
                WrdcBclkColor_mpo_left10 = Red;
                WrdcBclkColor_mpo_left11 = DarkGray;
                WrdcBclkColor_mpo_left12 = DarkGray;
                WrdcBclkColor_mpo_left13 = DarkGray;
                WrdcBclkColor_mpo_left14 = DarkGray;
                WrdcBclkColor_mpo_left15 = DarkGray;
                WrdcBclkColor_mpo_left16 = DarkGray;
                WrdcBclkColor_mpo_left17 = DarkGray;

                // Big row, 17 DarkGray assignments.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                // Center row, 17 DarkGray assignments.
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                // Small row, the last 17 of the 68 assignments. When the method returns, mpo10 is
                // the only Red cell.
                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
        }
    }
}
