/*
 * Toggles whether fine-tuning bands are selected by writing colour values into a grid of per-band
 * properties, with one set per ear, per level row (big, center, small) and per band index. Row
 * commands flip every band of one left-ear row at once. Column commands flip the same index across
 * all three rows of one ear. Every command reads the current colours, decides once whether the
 * whole group is already selected, then writes either DarkGray or the ear's colour (Blue left, Red
 * right) to every member. The commands share only these colour properties, so a row click and a
 * column click can leave each other's groups mixed, and a click on a mixed group selects all of
 * it.
 */
using Microsoft.Extensions.Hosting;
using System.Windows.Controls;
using System.Windows.Media;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Desk.Core.Views.Fitting;
using HandyControl.Controls;
using TabControl = System.Windows.Controls.TabControl;
using TabItem = System.Windows.Controls.TabItem;
using DataGrid = System.Windows.Controls.DataGrid;
using Color = System.Windows.Media.Color;
using System.Net.Sockets;
using Path = System.Windows.Shapes.Path;
using Button = System.Windows.Controls.Button;
using LiveChartsCore.Geo;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// CommunityToolkit.Mvvm generates a command property for each method marked this way, and
        /// the view binds to those properties. This one toggles the whole big_left row, deciding
        /// only by whether every big_left band equals Blue. Example: after left1Kcleck greys index
        /// 3, the row holds sixteen Blue bands and one DarkGray band, so the next click paints all
        /// seventeen Blue and the click after that greys them.
        /// </summary>
        [RelayCommand]
        public void border_loudleftClick1()
        {
            // The && chain short-circuits at the first band that is not Blue, and the whole test
            // finishes before any band is rewritten, so the writes inside the branches cannot
            // change which branch runs.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_big_left3 == Blue && WrdcBclkColor_big_left4 == Blue && WrdcBclkColor_big_left5 == Blue && WrdcBclkColor_big_left6 == Blue && WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_big_left8 == Blue && WrdcBclkColor_big_left9 == Blue && WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_big_left11 == Blue && WrdcBclkColor_big_left12 == Blue && WrdcBclkColor_big_left13 == Blue && WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_big_left16 == Blue && WrdcBclkColor_big_left17 == Blue)
            {
                // Every write comes after the test, so a cleared row is uniformly DarkGray
                // whatever mix of columns was selected before.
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
            }
            else
            {
                // This branch covers every state other than a fully Blue row, whether the row was
                // all DarkGray or mixed, and it ends with all seventeen big_left bands Blue.
                WrdcBclkColor_big_left1 = Blue;
                WrdcBclkColor_big_left2 = Blue;
                WrdcBclkColor_big_left3 = Blue;
                WrdcBclkColor_big_left4 = Blue;
                WrdcBclkColor_big_left5 = Blue;
                WrdcBclkColor_big_left6 = Blue;
                WrdcBclkColor_big_left7 = Blue;
                WrdcBclkColor_big_left8 = Blue;
                WrdcBclkColor_big_left9 = Blue;
                WrdcBclkColor_big_left10 = Blue;
                WrdcBclkColor_big_left11 = Blue;
                WrdcBclkColor_big_left12 = Blue;
                WrdcBclkColor_big_left13 = Blue;
                WrdcBclkColor_big_left14 = Blue;
                WrdcBclkColor_big_left15 = Blue;
                WrdcBclkColor_big_left16 = Blue;
                WrdcBclkColor_big_left17 = Blue;
            }
        }
        /// <summary>
        /// Toggles the center_left row the same way the big_left row is toggled. Left column
        /// commands also write center_left at their own index, so greying one left column makes
        /// this row count as unselected, and the next click here selects the row rather than
        /// clearing it.
        /// </summary>
        [RelayCommand]
        public void border_middletoneleftClick1()
        {
            // Any band tested here that is not Blue sends control to the else branch, which
            // selects the row instead of clearing it.
            if (WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_center_left3 == Blue && WrdcBclkColor_center_left4 == Blue && WrdcBclkColor_center_left5 == Blue && WrdcBclkColor_center_left6 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_center_left8 == Blue && WrdcBclkColor_center_left9 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_center_left11 == Blue && WrdcBclkColor_center_left12 == Blue && WrdcBclkColor_center_left13 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_center_left16 == Blue && WrdcBclkColor_center_left17 == Blue)
            {
                // Clearing writes indexes 1 through 17, which leaves the row uniformly DarkGray.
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
            }
            else
            {
                // Selecting writes all seventeen indexes Blue, after which the next click takes
                // the clearing branch above.
                WrdcBclkColor_center_left1 = Blue;
                WrdcBclkColor_center_left2 = Blue;
                WrdcBclkColor_center_left3 = Blue;
                WrdcBclkColor_center_left4 = Blue;
                WrdcBclkColor_center_left5 = Blue;
                WrdcBclkColor_center_left6 = Blue;
                WrdcBclkColor_center_left7 = Blue;
                WrdcBclkColor_center_left8 = Blue;
                WrdcBclkColor_center_left9 = Blue;
                WrdcBclkColor_center_left10 = Blue;
                WrdcBclkColor_center_left11 = Blue;
                WrdcBclkColor_center_left12 = Blue;
                WrdcBclkColor_center_left13 = Blue;
                WrdcBclkColor_center_left14 = Blue;
                WrdcBclkColor_center_left15 = Blue;
                WrdcBclkColor_center_left16 = Blue;
                WrdcBclkColor_center_left17 = Blue;
            }
        }
        /// <summary>
        /// Toggles the small_left row with the same logic as the other two row commands. Each row
        /// command touches only its own row, so selecting the big_left row leaves center_left and
        /// small_left as they were, and a later left column command may find three rows that
        /// disagree and select the whole column.
        /// </summary>
        [RelayCommand]
        public void border_lowvoiceleftClick1()
        {
            // Example: if small_left5 is DarkGray and the rest are Blue, evaluation stops false at
            // the fifth term and control goes to the Blue branch.
            if (WrdcBclkColor_small_left1 == Blue && WrdcBclkColor_small_left2 == Blue && WrdcBclkColor_small_left3 == Blue && WrdcBclkColor_small_left4 == Blue && WrdcBclkColor_small_left5 == Blue && WrdcBclkColor_small_left6 == Blue && WrdcBclkColor_small_left7 == Blue && WrdcBclkColor_small_left8 == Blue && WrdcBclkColor_small_left9 == Blue && WrdcBclkColor_small_left10 == Blue && WrdcBclkColor_small_left11 == Blue && WrdcBclkColor_small_left12 == Blue && WrdcBclkColor_small_left13 == Blue && WrdcBclkColor_small_left14 == Blue && WrdcBclkColor_small_left15 == Blue && WrdcBclkColor_small_left16 == Blue && WrdcBclkColor_small_left17 == Blue)
            {
                // DarkGray is the unselected value that both ears' commands write and test, so no
                // ear colour is needed to clear a band.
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
            else
            {
                // Blue is the selected value these left-ear commands compare against and write,
                // whereas the right-ear column commands use Red.
                WrdcBclkColor_small_left1 = Blue;
                WrdcBclkColor_small_left2 = Blue;
                WrdcBclkColor_small_left3 = Blue;
                WrdcBclkColor_small_left4 = Blue;
                WrdcBclkColor_small_left5 = Blue;
                WrdcBclkColor_small_left6 = Blue;
                WrdcBclkColor_small_left7 = Blue;
                WrdcBclkColor_small_left8 = Blue;
                WrdcBclkColor_small_left9 = Blue;
                WrdcBclkColor_small_left10 = Blue;
                WrdcBclkColor_small_left11 = Blue;
                WrdcBclkColor_small_left12 = Blue;
                WrdcBclkColor_small_left13 = Blue;
                WrdcBclkColor_small_left14 = Blue;
                WrdcBclkColor_small_left15 = Blue;
                WrdcBclkColor_small_left16 = Blue;
                WrdcBclkColor_small_left17 = Blue;
            }
        }

        #region 右耳250cClick
        /// <summary>
        /// Column toggle for the right ear at index 1. It treats the column as selected only when
        /// big_right1, center_right1 and small_right1 are all Red, and then greys all three;
        /// otherwise it paints all three Red. Mixed example: big Red, center DarkGray and small Red
        /// make the test false, so all three become Red and the next click greys them. The blank
        /// line before the method does not detach this attribute.
        /// </summary>
        [RelayCommand]

        public void right250cleck()
        {

            // The three level rows are tested at the same index, which is how a frequency column
            // is held in this grid, and one row that does not match is enough to choose selecting
            // over clearing.
            if (WrdcBclkColor_big_right1 == Red && WrdcBclkColor_center_right1 == Red && WrdcBclkColor_small_right1 == Red)
            {
                // Clearing writes DarkGray to index 1 in all three rows, so the column reads as
                // unselected at every level.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_small_right1 = DarkGray;

            }
            else
            {
                // After these three writes the test above is true, so from here the command
                // alternates between all Red and all DarkGray.
                WrdcBclkColor_big_right1 = Red;
                WrdcBclkColor_center_right1 = Red;
                WrdcBclkColor_small_right1 = Red;


            }
        }
        #endregion
        /// <summary>
        /// The region directive between this attribute and the method does not stop the attribute
        /// from applying, so a command is still generated for right500cleck, which toggles index 2
        /// of the three right rows.
        /// </summary>
        [RelayCommand]
        #region 右耳500Click
        public void right500cleck()
        {
            // Example: if all three index-2 bands are Red the test is true and the column is
            // greyed; if any one of them is DarkGray it is false and the column is painted Red.
            if (WrdcBclkColor_big_right2 == Red && WrdcBclkColor_center_right2 == Red && WrdcBclkColor_small_right2 == Red)
            {
                WrdcBclkColor_big_right2 = DarkGray;
                WrdcBclkColor_center_right2 = DarkGray;
                WrdcBclkColor_small_right2 = DarkGray;

            }
            else
            {
                WrdcBclkColor_big_right2 = Red;
                WrdcBclkColor_center_right2 = Red;
                WrdcBclkColor_small_right2 = Red;
            }
        }
        #endregion
        /// <summary>
        /// Index 3 here, the method named for 1K. From 500 upward, the index each column command
        /// uses equals the value in its name divided by 500, plus 1: 1000 / 500 + 1 = 3, and 250 is
        /// the exception at index 1.
        /// </summary>
        [RelayCommand]
        #region 右耳1KClick
        public void right1Kcleck()
        {
            // Same all-three test as the other right columns, applied to index 3.
            if (WrdcBclkColor_big_right3 == Red && WrdcBclkColor_center_right3 == Red && WrdcBclkColor_small_right3 == Red)
            {
                // All three levels are greyed together, so a partial deselection of this column
                // cannot come from this command.
                WrdcBclkColor_big_right3 = DarkGray;
                WrdcBclkColor_center_right3 = DarkGray;
                WrdcBclkColor_small_right3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right3 = Red;
                WrdcBclkColor_center_right3 = Red;
                WrdcBclkColor_small_right3 = Red;
            }
        }
        #endregion
        /// <summary>
        /// Index 4, the method named for 1.5K: 1500 / 500 + 1 = 4. Its logic matches the index 1
        /// column, and it changes no other index.
        /// </summary>
        [RelayCommand]
        #region 右耳1.5KClick
        public void right15Kcleck()
        {
            // False whenever any of the three index-4 bands is not Red, including when a band
            // holds a value other than Red or DarkGray.
            if (WrdcBclkColor_big_right4 == Red && WrdcBclkColor_center_right4 == Red && WrdcBclkColor_small_right4 == Red)
            {
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;

            }
            else
            {
                // Selecting writes Red at all three levels, so the test holds on the next click.
                WrdcBclkColor_big_right4 = Red;
                WrdcBclkColor_center_right4 = Red;
                WrdcBclkColor_small_right4 = Red;
            }
        }
        #endregion
        /// <summary>
        /// Index 5, the method named for 2K: 2000 / 500 + 1 = 5.
        /// </summary>
        [RelayCommand]
        #region 右耳2KClick
        public void right2Kcleck()
        {
            // Evaluated once, before either branch writes anything.
            if (WrdcBclkColor_big_right5 == Red && WrdcBclkColor_center_right5 == Red && WrdcBclkColor_small_right5 == Red)
            {
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
            }
            else
            {
                // A mixed column (for example only small_right5 DarkGray) ends up with all three
                // bands Red.
                WrdcBclkColor_big_right5 = Red;
                WrdcBclkColor_center_right5 = Red;
                WrdcBclkColor_small_right5 = Red;
            }
        }
        #endregion
        /// <summary>
        /// Index 6, the method named for 2.5K: 2500 / 500 + 1 = 6.
        /// </summary>
        [RelayCommand]
        #region 右耳2.5KClick
        public void right25Kcleck()
        {
            if (WrdcBclkColor_big_right6 == Red && WrdcBclkColor_center_right6 == Red && WrdcBclkColor_small_right6 == Red)
            {
                // Greys all three levels at index 6; the other right-ear indexes keep their
                // colours.
                WrdcBclkColor_big_right6 = DarkGray;
                WrdcBclkColor_center_right6 = DarkGray;
                WrdcBclkColor_small_right6 = DarkGray;

            }
            else
            {
                WrdcBclkColor_big_right6 = Red;
                WrdcBclkColor_center_right6 = Red;
                WrdcBclkColor_small_right6 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 7, the method named for 3K: 3000 / 500 + 1 = 7.
        /// </summary>
        [RelayCommand]
        #region 右耳3KClick
        public void right3Kcleck()
        {
            // Short-circuits at big_right7 if that band is not Red, and the branch choice is the
            // same as a full evaluation.
            if (WrdcBclkColor_big_right7 == Red && WrdcBclkColor_center_right7 == Red && WrdcBclkColor_small_right7 == Red)
            {
                WrdcBclkColor_big_right7 = DarkGray;
                WrdcBclkColor_center_right7 = DarkGray;
                WrdcBclkColor_small_right7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right7 = Red;
                WrdcBclkColor_center_right7 = Red;
                WrdcBclkColor_small_right7 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 8, the method named for 3.5K: 3500 / 500 + 1 = 8.
        /// </summary>
        [RelayCommand]
        #region 右耳3.5KClick
        public void right35Kcleck()
        {
            if (WrdcBclkColor_big_right8 == Red && WrdcBclkColor_center_right8 == Red && WrdcBclkColor_small_right8 == Red)
            {
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
            }
            else
            {
                // Reached from both an all-DarkGray column and a mixed one, and both end all Red.
                WrdcBclkColor_big_right8 = Red;
                WrdcBclkColor_center_right8 = Red;
                WrdcBclkColor_small_right8 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 9, the method named for 4K: 4000 / 500 + 1 = 9.
        /// </summary>
        [RelayCommand]
        #region 右耳4KClick
        public void right4Kcleck()
        {
            if (WrdcBclkColor_big_right9 == Red && WrdcBclkColor_center_right9 == Red && WrdcBclkColor_small_right9 == Red)
            {
                // Writing DarkGray to all three makes the test false next time, so a second click
                // restores Red.
                WrdcBclkColor_big_right9 = DarkGray;
                WrdcBclkColor_center_right9 = DarkGray;
                WrdcBclkColor_small_right9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right9 = Red;
                WrdcBclkColor_center_right9 = Red;
                WrdcBclkColor_small_right9 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 10, the method named for 4.5K: 4500 / 500 + 1 = 10.
        /// </summary>
        [RelayCommand]
        #region 右耳4.5KClick
        public void right45Kcleck()
        {
            // Tests big, center and small at index 10 against Red.
            if (WrdcBclkColor_big_right10 == Red && WrdcBclkColor_center_right10 == Red && WrdcBclkColor_small_right10 == Red)
            {
                WrdcBclkColor_big_right10 = DarkGray;
                WrdcBclkColor_center_right10 = DarkGray;
                WrdcBclkColor_small_right10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right10 = Red;
                WrdcBclkColor_center_right10 = Red;
                WrdcBclkColor_small_right10 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 11, the method named for 5K: 5000 / 500 + 1 = 11.
        /// </summary>
        [RelayCommand]
        #region 右耳5KClick
        public void right5Kcleck()
        {
            if (WrdcBclkColor_big_right11 == Red && WrdcBclkColor_center_right11 == Red && WrdcBclkColor_small_right11 == Red)
            {
                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;

            }
            else
            {
                // Selects the index-11 column at every level in one click.
                WrdcBclkColor_big_right11 = Red;
                WrdcBclkColor_center_right11 = Red;
                WrdcBclkColor_small_right11 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 12, the method named for 5.5K: 5500 / 500 + 1 = 12.
        /// </summary>
        [RelayCommand]
        #region 右耳5.5KClick
        public void right55Kcleck()
        {
            if (WrdcBclkColor_big_right12 == Red && WrdcBclkColor_center_right12 == Red && WrdcBclkColor_small_right12 == Red)
            {
                // The unselected value here is the same DarkGray the left-ear commands use.
                WrdcBclkColor_big_right12 = DarkGray;
                WrdcBclkColor_center_right12 = DarkGray;
                WrdcBclkColor_small_right12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right12 = Red;
                WrdcBclkColor_center_right12 = Red;
                WrdcBclkColor_small_right12 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 13, the method named for 6K: 6000 / 500 + 1 = 13.
        /// </summary>
        [RelayCommand]
        #region 右耳6KClick
        public void right6Kcleck()
        {
            // True only when all three index-13 bands are Red.
            if (WrdcBclkColor_big_right13 == Red && WrdcBclkColor_center_right13 == Red && WrdcBclkColor_small_right13 == Red)
            {
                WrdcBclkColor_big_right13 = DarkGray;
                WrdcBclkColor_center_right13 = DarkGray;
                WrdcBclkColor_small_right13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right13 = Red;
                WrdcBclkColor_center_right13 = Red;
                WrdcBclkColor_small_right13 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 14, the method named for 6.5K: 6500 / 500 + 1 = 14.
        /// </summary>
        [RelayCommand]
        #region 右耳6.5KClick
        public void right65Kcleck()
        {
            if (WrdcBclkColor_big_right14 == Red && WrdcBclkColor_center_right14 == Red && WrdcBclkColor_small_right14 == Red)
            {
                WrdcBclkColor_big_right14 = DarkGray;
                WrdcBclkColor_center_right14 = DarkGray;
                WrdcBclkColor_small_right14 = DarkGray;

            }
            else
            {
                // Paints Red at all three levels, whatever mix they held before.
                WrdcBclkColor_big_right14 = Red;
                WrdcBclkColor_center_right14 = Red;
                WrdcBclkColor_small_right14 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 15, the method named for 7K: 7000 / 500 + 1 = 15.
        /// </summary>
        [RelayCommand]
        #region 右耳7KClick
        public void right7Kcleck()
        {
            if (WrdcBclkColor_big_right15 == Red && WrdcBclkColor_center_right15 == Red && WrdcBclkColor_small_right15 == Red)
            {
                // Greys the index-15 column at every level.
                WrdcBclkColor_big_right15 = DarkGray;
                WrdcBclkColor_center_right15 = DarkGray;
                WrdcBclkColor_small_right15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right15 = Red;
                WrdcBclkColor_center_right15 = Red;
                WrdcBclkColor_small_right15 = Red;

            }
        }
        #endregion
        /// <summary>
        /// Index 16, the method named for 7.5K: 7500 / 500 + 1 = 16, the highest index any column
        /// command here uses.
        /// </summary>
        [RelayCommand]
        #region 右耳7.5KClick
        public void right75Kcleck()
        {
            // Same all-three Red test, applied to index 16.
            if (WrdcBclkColor_big_right16 == Red && WrdcBclkColor_center_right16 == Red && WrdcBclkColor_small_right16 == Red)
            {

                WrdcBclkColor_big_right16 = DarkGray;
                WrdcBclkColor_center_right16 = DarkGray;
                WrdcBclkColor_small_right16 = DarkGray;

            }
            else
            {
                WrdcBclkColor_big_right16 = Red;
                WrdcBclkColor_center_right16 = Red;
                WrdcBclkColor_small_right16 = Red;

            }

        }

        #endregion
        #region 左耳250cClick
        /// <summary>
        /// Left-ear column toggle at index 1, tested and written with Blue. Because the left row
        /// commands test whole rows, greying this column makes all three left row tests false.
        /// Example: with every left row Blue, one click here means the next big_left row click
        /// paints the row Blue instead of greying it.
        /// </summary>
        [RelayCommand]
        public void left250cleck()
        {
            // One band out of three that is not Blue sends control to the Blue branch.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_small_left1 == Blue)
            {
                // Clears index 1 at the big, center and small levels together.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_small_left1 = DarkGray;
            }
            else
            {
                // After these writes the column is fully Blue and the next click clears it.
                WrdcBclkColor_big_left1 = Blue;
                WrdcBclkColor_center_left1 = Blue;
                WrdcBclkColor_small_left1 = Blue;
            }
        }
        #endregion
        /// <summary>
        /// Index 2, the method named for 500: 500 / 500 + 1 = 2. The region directive after the
        /// attribute leaves the command generation unchanged.
        /// </summary>
        [RelayCommand]
        #region 左耳500Click
        public void left500cleck()
        {
            // Example: center_left2 DarkGray with the other two Blue gives false, so all three
            // become Blue.
            if (WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_small_left2 == Blue)
            {
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left2 = Blue;
                WrdcBclkColor_center_left2 = Blue;
                WrdcBclkColor_small_left2 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 3, the method named for 1K.
        /// </summary>
        [RelayCommand]
        #region 左耳1KClick
        public void left1Kcleck()
        {
            // Evaluated before any write, so the branch depends only on the colours as they were
            // at the moment of the click.
            if (WrdcBclkColor_big_left3 == Blue && WrdcBclkColor_center_left3 == Blue && WrdcBclkColor_small_left3 == Blue)
            {
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left3 = Blue;
                WrdcBclkColor_center_left3 = Blue;
                WrdcBclkColor_small_left3 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 4, the method named for 1.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳1.5KClick
        public void left15Kcleck()
        {
            if (WrdcBclkColor_big_left4 == Blue && WrdcBclkColor_center_left4 == Blue && WrdcBclkColor_small_left4 == Blue)
            {
                // Greys the index-4 column, which also makes each left row test fail until the
                // column is selected again.
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left4 = Blue;
                WrdcBclkColor_center_left4 = Blue;
                WrdcBclkColor_small_left4 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 5, the method named for 2K.
        /// </summary>
        [RelayCommand]
        #region 左耳2KClick
        public void left2Kcleck()
        {
            if (WrdcBclkColor_big_left5 == Blue && WrdcBclkColor_center_left5 == Blue && WrdcBclkColor_small_left5 == Blue)
            {
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
            }
            else
            {
                // A mixed column ends with all three bands Blue.
                WrdcBclkColor_big_left5 = Blue;
                WrdcBclkColor_center_left5 = Blue;
                WrdcBclkColor_small_left5 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 6, the method named for 2.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳2.5KClick
        public void left25Kcleck()
        {
            // Tests big, center and small at index 6 against Blue.
            if (WrdcBclkColor_big_left6 == Blue && WrdcBclkColor_center_left6 == Blue && WrdcBclkColor_small_left6 == Blue)
            {
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left6 = Blue;
                WrdcBclkColor_center_left6 = Blue;
                WrdcBclkColor_small_left6 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 7, the method named for 3K.
        /// </summary>
        [RelayCommand]
        #region 左耳3KClick
        public void left3Kcleck()
        {
            if (WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_small_left7 == Blue)
            {
                // Greys index 7 at every level and leaves the other columns as they were.
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left7 = Blue;
                WrdcBclkColor_center_left7 = Blue;
                WrdcBclkColor_small_left7 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 8, the method named for 3.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳3.5KClick
        public void left35Kcleck()
        {
            if (WrdcBclkColor_big_left8 == Blue && WrdcBclkColor_center_left8 == Blue && WrdcBclkColor_small_left8 == Blue)
            {
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
            }
            else
            {
                // Selects the column at all three levels.
                WrdcBclkColor_big_left8 = Blue;
                WrdcBclkColor_center_left8 = Blue;
                WrdcBclkColor_small_left8 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 9, the method named for 4K.
        /// </summary>
        [RelayCommand]
        #region 左耳4KClick
        public void left4Kcleck()
        {
            // True only when all three index-9 bands are Blue.
            if (WrdcBclkColor_big_left9 == Blue && WrdcBclkColor_center_left9 == Blue && WrdcBclkColor_small_left9 == Blue)
            {
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left9 = Blue;
                WrdcBclkColor_center_left9 = Blue;
                WrdcBclkColor_small_left9 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 10, the method named for 4.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳4.5KClick
        public void left45Kcleck()
        {
            if (WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_small_left10 == Blue)
            {
                // A second click after selection lands here and greys the column.
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left10 = Blue;
                WrdcBclkColor_center_left10 = Blue;
                WrdcBclkColor_small_left10 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 11, the method named for 5K.
        /// </summary>
        [RelayCommand]
        #region 左耳5KClick
        public void left5Kcleck()
        {
            if (WrdcBclkColor_big_left11 == Blue && WrdcBclkColor_center_left11 == Blue && WrdcBclkColor_small_left11 == Blue)
            {
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
            }
            else
            {
                // Paints Blue regardless of which bands were grey before.
                WrdcBclkColor_big_left11 = Blue;
                WrdcBclkColor_center_left11 = Blue;
                WrdcBclkColor_small_left11 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 12, the method named for 5.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳5.5KClick
        public void left55Kcleck()
        {
            if (WrdcBclkColor_big_left12 == Blue && WrdcBclkColor_center_left12 == Blue && WrdcBclkColor_small_left12 == Blue)
            {
                // Clears index 12 at every level.
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left12 = Blue;
                WrdcBclkColor_center_left12 = Blue;
                WrdcBclkColor_small_left12 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 13, the method named for 6K.
        /// </summary>
        [RelayCommand]
        #region 左耳6KClick
        public void left6Kcleck()
        {
            // Short-circuits at the first index-13 band that is not Blue.
            if (WrdcBclkColor_big_left13 == Blue && WrdcBclkColor_center_left13 == Blue && WrdcBclkColor_small_left13 == Blue)
            {
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left13 = Blue;
                WrdcBclkColor_center_left13 = Blue;
                WrdcBclkColor_small_left13 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 14, the method named for 6.5K.
        /// </summary>
        [RelayCommand]
        #region 左耳6.5KClick
        public void left65Kcleck()
        {
            if (WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_small_left14 == Blue)
            {
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
            }
            else
            {
                // Writes Blue to index 14 in all three rows.
                WrdcBclkColor_big_left14 = Blue;
                WrdcBclkColor_center_left14 = Blue;
                WrdcBclkColor_small_left14 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 15, the method named for 7K.
        /// </summary>
        [RelayCommand]
        #region 左耳7KClick
        public void left7Kcleck()
        {
            if (WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_small_left15 == Blue)
            {
                // Greys index 15 at every level.
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left15 = Blue;
                WrdcBclkColor_center_left15 = Blue;
                WrdcBclkColor_small_left15 = Blue;
            }

        }
        #endregion
        /// <summary>
        /// Index 16, the method named for 7.5K, the last left column command; it uses the same
        /// index-16 mapping as right75Kcleck.
        /// </summary>
        [RelayCommand]
        #region 左耳7.5KClick
        public void left75Kcleck()
        {
            if (WrdcBclkColor_big_left16 == Blue && WrdcBclkColor_center_left16 == Blue && WrdcBclkColor_small_left16 == Blue)
            {
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
            }
            else
            {
                // Selects the index-16 column at every level, matching what the row commands write
                // when they paint a whole row Blue.
                WrdcBclkColor_big_left16 = Blue;
                WrdcBclkColor_center_left16 = Blue;
                WrdcBclkColor_small_left16 = Blue;
            }


        }
        #endregion

    }
}
