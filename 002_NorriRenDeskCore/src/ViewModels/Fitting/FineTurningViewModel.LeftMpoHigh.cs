/*
 * Handles clicks on bands 11 through 17 of the left mpo row by recolouring brush properties that
 * the view binds to, so the brushes themselves hold the selection and no separate index is kept.
 * Each command first reads its own mpo brush. If that brush is already red, it turns only that
 * brush dark grey. Otherwise it writes all 68 brushes across the mpo, big, center and small rows,
 * making them dark grey except its own mpo brush, which it makes red. The commands share only
 * these properties and need no call order; the last click decides the state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Media;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// 参数调试ViewModel
    /// </summary>
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// The RelayCommand attribute has the toolkit generate a border_leftClick11Command property
        /// that wraps this method. The view binds to that command, and because the method takes no
        /// parameter, the band it acts on is fixed by which of these seven commands is bound, here
        /// band 11.
        /// </summary>
        [RelayCommand]
        public void border_leftClick11()
        {
            // The test reads the state from the brush itself. Brushes.Red formats as #FFFF0000, so
            // any solid brush of exactly that colour counts as selected, while dark grey or a
            // non-solid brush falls to the select branch. The property must already hold a brush
            // before the first click, because ToString on null throws.
            if (WrdcBclkColor_mpo_left11.ToString() == "#FFFF0000")
            {
                // Deselect path: only band 11's mpo brush changes, so the other 67 brushes keep
                // their current colours. After a selection made by this command those are all dark
                // grey, which leaves no red brush in any of the four rows.
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
            }
            else
            {
                // The select path starts by writing every mpo band from 1 upward, so whichever
                // band was red before loses its highlight without this method needing to know
                // which one it was.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                // Band 11 is set to Red in sequence instead of grey and then red, so the property
                // is written once. The next click on band 11 sees this colour in the test above
                // and deselects.
                WrdcBclkColor_mpo_left11 = Brushes.Red;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // The big row is greyed in full, band 11 included, so selecting an mpo band never
                // leaves a highlight standing in this row.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row gets the same treatment. Brushes.DarkGray returns one shared
                // frozen brush, so all these properties can hold the same instance and none of
                // them can alter the colour the others show.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row is the last block, so when the method returns the four rows hold
                // 67 dark grey brushes and exactly one red one, mpo band 11.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// Same shape as the band 11 command, with band 12 tested, toggled and set red. There is no
        /// shared helper, so any change to the selection rule must be made in each of these seven
        /// methods to keep them in step.
        /// </summary>
        [RelayCommand]
        public void border_leftClick12()
        {
            // Example: after band 11 was selected, mpo_left11 is red and mpo_left12 is dark grey.
            // This test fails, the else branch greys band 11 and reds band 12, and the selection
            // moves in a single click.
            if (WrdcBclkColor_mpo_left12.ToString() == "#FFFF0000")
            {
                // A second click on band 12 lands here and clears it. Other bands are left as they
                // are rather than restored, so the rows stay dark grey with nothing selected.
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
            }
            else
            {
                // Writing all 17 mpo bands, not just the one that was red, means the result does
                // not depend on how many bands were red before, whether zero, one or several.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                // After this line band 12 is the only mpo brush this call makes red. The later
                // lines touch only bands 13 to 17 and the other three rows.
                WrdcBclkColor_mpo_left12 = Brushes.Red;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // Big band 12 is greyed like the rest, so the band chosen in the mpo row is not
                // echoed as a highlight in the big row.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row is cleared in full. Nothing after the opening test reads these
                // brushes, so the four row blocks could run in any order without changing the end
                // state.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row comes last; after it, mpo band 12 is the only red brush among the
                // 68 this method writes.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// The band 13 command is bound through the generated border_leftClick13Command and follows
        /// the same two-branch toggle as the others.
        /// </summary>
        [RelayCommand]
        public void border_leftClick13()
        {
            // Only mpo_left13 decides the branch. The big, center and small brushes for band 13
            // play no part, so a red brush in one of those rows would not cause a deselect.
            if (WrdcBclkColor_mpo_left13.ToString() == "#FFFF0000")
            {
                // Toggle-off is a single property write with no other change, compared with 68
                // writes in the select branch.
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
            }
            else
            {
                // From here on, every brush in the four rows is overwritten, so the method assumes
                // nothing about their earlier colours.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                // Example: when band 13 is already red and is clicked again, the test above is
                // true and this line is never reached. From any other state it runs, and band 13
                // ends red.
                WrdcBclkColor_mpo_left13 = Brushes.Red;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // The big row has no selection of its own here: every click that selects an mpo
                // band leaves all 17 big brushes dark grey.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // Center band 13 is greyed too, keeping the rule that only the mpo row shows the
                // selected band.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row is cleared last, which completes the state with one red brush,
                // band 13.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// The band 14 command, like its neighbours, is bound through a generated command property
        /// named after the method with Command appended.
        /// </summary>
        [RelayCommand]
        public void border_leftClick14()
        {
            // Comparing formatted strings rather than brush instances means a red SolidColorBrush
            // created other than through Brushes.Red still counts as selected.
            if (WrdcBclkColor_mpo_left14.ToString() == "#FFFF0000")
            {
                // Only band 14 is cleared; the three lower rows are not touched on this path.
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
            }
            else
            {
                // Select path for band 14: mpo bands 1 to 13 turn dark grey first, whichever of
                // them was red.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                // This is the only red write in the branch. Bands 15 to 17 that follow are greyed,
                // so a red band above 14 is cleared as well.
                WrdcBclkColor_mpo_left14 = Brushes.Red;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // The big row is greyed in full, so after a click on band 14 none of its 17
                // brushes can still be red.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row gets the same full clear; dropping any of these lines would let
                // an old highlight survive the new selection.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row closes the branch, leaving 67 dark grey brushes and red only on
                // mpo band 14.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// The band 15 command uses the same toggle: red means selected, a second click clears it,
        /// and a click while another band is red moves the selection here.
        /// </summary>
        [RelayCommand]
        public void border_leftClick15()
        {
            // Example: when every brush is dark grey, this test is false, so the first click on
            // band 15 always selects it rather than toggling it off.
            if (WrdcBclkColor_mpo_left15.ToString() == "#FFFF0000")
            {
                // A second click on band 15 turns only this brush dark grey, and the row ends with
                // no selection.
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
            }
            else
            {
                // The mpo row is rewritten from band 1, so a red band 14 left by the previous
                // command is cleared here.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                // Band 15 turns red between the writes for bands 14 and 16. Each property is
                // written once, so Red is its final colour.
                WrdcBclkColor_mpo_left15 = Brushes.Red;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // The big row is greyed in full, which overwrites whatever colour its band 15
                // brush held before.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row is overwritten in the same way; none of these writes depends on
                // an earlier value.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row comes last and ends the select branch for band 15.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// The band 16 command differs from the others only in which mpo property it tests, clears
        /// and sets red.
        /// </summary>
        [RelayCommand]
        public void border_leftClick16()
        {
            // The selected state lives only in mpo_left16's brush, so any assignment of a red
            // solid brush to this property makes band 16 count as selected on the next click.
            if (WrdcBclkColor_mpo_left16.ToString() == "#FFFF0000")
            {
                // Only band 16 is cleared; every other brush keeps its colour.
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
            }
            else
            {
                // Mpo bands 1 to 15 turn dark grey before band 16 is set, so the previous
                // selection is cleared whichever band held it.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                // Band 16 turns red; the next write greys band 17, the only mpo band after it.
                WrdcBclkColor_mpo_left16 = Brushes.Red;
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;

                // The big row is cleared in full, band 16 included.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row is cleared the same way, so no band 16 highlight remains outside
                // the mpo row.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row comes last; afterwards mpo band 16 is the single red brush.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }

        /// <summary>
        /// Band 17 is the highest band. It uses the same toggle, and its red write comes last in
        /// the mpo block because no band follows it.
        /// </summary>
        [RelayCommand]
        public void border_leftClick17()
        {
            // Example: when band 3 is red, a click on band 17 fails this test, and the else branch
            // greys band 3 in the mpo block and reds band 17.
            if (WrdcBclkColor_mpo_left17.ToString() == "#FFFF0000")
            {
                // Toggle-off for band 17 is one write; nothing else changes.
                WrdcBclkColor_mpo_left17 = Brushes.DarkGray;
            }
            else
            {
                // The mpo row is overwritten in full, starting from band 1.
                WrdcBclkColor_mpo_left1 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left2 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left3 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left4 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left5 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left6 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left7 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left8 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left9 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left10 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left11 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
                WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
                // This is the last mpo write, so the red brush is set after every other mpo band
                // is already dark grey.
                WrdcBclkColor_mpo_left17 = Brushes.Red;

                // The big row is cleared in full, band 17 included.
                WrdcBclkColor_big_left1 = Brushes.DarkGray;
                WrdcBclkColor_big_left2 = Brushes.DarkGray;
                WrdcBclkColor_big_left3 = Brushes.DarkGray;
                WrdcBclkColor_big_left4 = Brushes.DarkGray;
                WrdcBclkColor_big_left5 = Brushes.DarkGray;
                WrdcBclkColor_big_left6 = Brushes.DarkGray;
                WrdcBclkColor_big_left7 = Brushes.DarkGray;
                WrdcBclkColor_big_left8 = Brushes.DarkGray;
                WrdcBclkColor_big_left9 = Brushes.DarkGray;
                WrdcBclkColor_big_left10 = Brushes.DarkGray;
                WrdcBclkColor_big_left11 = Brushes.DarkGray;
                WrdcBclkColor_big_left12 = Brushes.DarkGray;
                WrdcBclkColor_big_left13 = Brushes.DarkGray;
                WrdcBclkColor_big_left14 = Brushes.DarkGray;
                WrdcBclkColor_big_left15 = Brushes.DarkGray;
                WrdcBclkColor_big_left16 = Brushes.DarkGray;
                WrdcBclkColor_big_left17 = Brushes.DarkGray;

                // The center row is cleared the same way.
                WrdcBclkColor_center_left1 = Brushes.DarkGray;
                WrdcBclkColor_center_left2 = Brushes.DarkGray;
                WrdcBclkColor_center_left3 = Brushes.DarkGray;
                WrdcBclkColor_center_left4 = Brushes.DarkGray;
                WrdcBclkColor_center_left5 = Brushes.DarkGray;
                WrdcBclkColor_center_left6 = Brushes.DarkGray;
                WrdcBclkColor_center_left7 = Brushes.DarkGray;
                WrdcBclkColor_center_left8 = Brushes.DarkGray;
                WrdcBclkColor_center_left9 = Brushes.DarkGray;
                WrdcBclkColor_center_left10 = Brushes.DarkGray;
                WrdcBclkColor_center_left11 = Brushes.DarkGray;
                WrdcBclkColor_center_left12 = Brushes.DarkGray;
                WrdcBclkColor_center_left13 = Brushes.DarkGray;
                WrdcBclkColor_center_left14 = Brushes.DarkGray;
                WrdcBclkColor_center_left15 = Brushes.DarkGray;
                WrdcBclkColor_center_left16 = Brushes.DarkGray;
                WrdcBclkColor_center_left17 = Brushes.DarkGray;

                // The small row ends the branch, leaving 67 dark grey brushes and the single red
                // mpo band 17.
                WrdcBclkColor_small_left1 = Brushes.DarkGray;
                WrdcBclkColor_small_left2 = Brushes.DarkGray;
                WrdcBclkColor_small_left3 = Brushes.DarkGray;
                WrdcBclkColor_small_left4 = Brushes.DarkGray;
                WrdcBclkColor_small_left5 = Brushes.DarkGray;
                WrdcBclkColor_small_left6 = Brushes.DarkGray;
                WrdcBclkColor_small_left7 = Brushes.DarkGray;
                WrdcBclkColor_small_left8 = Brushes.DarkGray;
                WrdcBclkColor_small_left9 = Brushes.DarkGray;
                WrdcBclkColor_small_left10 = Brushes.DarkGray;
                WrdcBclkColor_small_left11 = Brushes.DarkGray;
                WrdcBclkColor_small_left12 = Brushes.DarkGray;
                WrdcBclkColor_small_left13 = Brushes.DarkGray;
                WrdcBclkColor_small_left14 = Brushes.DarkGray;
                WrdcBclkColor_small_left15 = Brushes.DarkGray;
                WrdcBclkColor_small_left16 = Brushes.DarkGray;
                WrdcBclkColor_small_left17 = Brushes.DarkGray;
            }
        }
    }
}
