/*
 * Toggles blocks in a grid of ear-by-frequency cells between on and off, where each cell is one
 * colour property on this view model. Three row commands flip a whole left-ear row (big, center,
 * small) at once, and thirty-two column commands flip the three cells that share one index in
 * either ear. Every command follows the same rule: if every tested cell already shows the ear
 * colour, all touched cells go DarkGray, and otherwise they all take the ear colour. Row and
 * column commands write the same properties, so each command's test sees whatever the other kind
 * last wrote, and the outcome depends on click order.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Net.Model;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        #region 低音Loud 像素块点击切换颜色
        /// <summary>
        /// 低音Loud 像素块点击切换颜色
        /// </summary>
        [RelayCommand]
        public void border_loudleftClick1()
        {
            // The row counts as on only when all seventeen big_left cells equal Blue. The && chain
            // stops at the first cell that differs, and the whole test runs once before any write,
            // so the assignments below cannot change which branch runs.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_big_left3 == Blue && WrdcBclkColor_big_left4 == Blue && WrdcBclkColor_big_left5 == Blue && WrdcBclkColor_big_left6 == Blue && WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_big_left8 == Blue && WrdcBclkColor_big_left9 == Blue && WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_big_left11 == Blue && WrdcBclkColor_big_left12 == Blue && WrdcBclkColor_big_left13 == Blue && WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_big_left16 == Blue && WrdcBclkColor_big_left17 == Blue)
            {
                // An all-blue row greys every cell, including cell 1, which left250cleck also
                // controls. After this, a left250cleck click finds big_left1 grey and turns that
                // whole first column blue.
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
                // Any mixed or grey row lands here and becomes wholly Blue. Example: a row with
                // sixteen blue cells and one grey needs two clicks to go grey, because the first
                // click paints the grey cell blue and the second finds all blue. A cell holding
                // any value other than Blue, such as DarkGray or Red, counts as off.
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
        #endregion

        #region 中音Mid 像素块点击切换颜色
        /// <summary>
        /// 中音Mid 像素块点击切换颜色
        /// </summary>
        [RelayCommand]
        public void border_middletoneleftClick1()
        {
            // The middle row is decided the same way, from the center_left cells named in this
            // condition, and the condition is evaluated in full before any cell is reassigned.
            if (WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_center_left3 == Blue && WrdcBclkColor_center_left4 == Blue && WrdcBclkColor_center_left5 == Blue && WrdcBclkColor_center_left6 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_center_left8 == Blue && WrdcBclkColor_center_left9 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_center_left11 == Blue && WrdcBclkColor_center_left12 == Blue && WrdcBclkColor_center_left13 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_center_left16 == Blue && WrdcBclkColor_center_left17 == Blue)

            {
                // Greying this row also clears the middle cell that each left column command
                // tests, since center_left1 to center_left16 are the center cells of left250cleck
                // through left75Kcleck.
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
                // Otherwise the whole row is repainted Blue, whatever mix it held. The big and
                // small rows keep their colours, so a column can end up partly blue: for example,
                // center_left3 is blue while big_left3 stays grey, and left1Kcleck then treats
                // that column as off.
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
        #endregion

        #region 高音Hi 像素块点击切换颜色
        /// <summary>
        /// 高音Hi 像素块点击切换颜色
        /// </summary>
        [RelayCommand]
        public void border_lowvoiceleftClick1()
        {
            // This command toggles the small_left row, which sits under the Hi region. Its test
            // covers all seventeen small_left cells with the same all-Blue rule as the other rows.
            if (WrdcBclkColor_small_left1 == Blue && WrdcBclkColor_small_left2 == Blue && WrdcBclkColor_small_left3 == Blue && WrdcBclkColor_small_left4 == Blue && WrdcBclkColor_small_left5 == Blue && WrdcBclkColor_small_left6 == Blue && WrdcBclkColor_small_left7 == Blue && WrdcBclkColor_small_left8 == Blue && WrdcBclkColor_small_left9 == Blue && WrdcBclkColor_small_left10 == Blue && WrdcBclkColor_small_left11 == Blue && WrdcBclkColor_small_left12 == Blue && WrdcBclkColor_small_left13 == Blue && WrdcBclkColor_small_left14 == Blue && WrdcBclkColor_small_left15 == Blue && WrdcBclkColor_small_left16 == Blue && WrdcBclkColor_small_left17 == Blue)
            {
                // Greying this row resets the bottom cell of every left column. Each following
                // left column click will therefore take its column to Blue rather than grey.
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
                // Unless the whole row was blue, the click turns it fully blue. Once the first
                // click has made the row uniform, repeated clicks alternate between all blue and
                // all grey.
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
        #endregion
        #region 右耳低高音Loud 像素块点击切换颜色

        /// <summary>
        /// Each right-ear column command handles one index n and ties together big_right n,
        /// center_right n and small_right n, the same position in the three rows; this one handles
        /// index 1. The generated command property takes the method name with its first letter in
        /// upper case and Command appended, such as Right250cleckCommand.
        /// </summary>
        [RelayCommand]
        public void right250cleck()
        {
            // Red is the right ear's on colour. The column counts as on only when all three cells
            // are Red, so a single grey cell makes the click turn the column Red rather than grey.
            if (WrdcBclkColor_big_right1 == Red && WrdcBclkColor_center_right1 == Red && WrdcBclkColor_small_right1 == Red)
            {
                // The writes go row by row, big then center then small. Nothing is read between
                // them, so their order does not change the end state.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_small_right1 = DarkGray;
            }
            else
            {
                // Example: big_right1 Red, center_right1 DarkGray and small_right1 Red fails the
                // test, so all three become Red. A second click then finds all three Red and greys
                // them.
                WrdcBclkColor_big_right1 = Red;
                WrdcBclkColor_center_right1 = Red;
                WrdcBclkColor_small_right1 = Red;
            }
        }

        [RelayCommand]
        public void right500cleck()
        {
            // This handles index 2 of each right row. The index suffix on the property names, not
            // the number in the method name, decides which cells move.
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
        /// <summary>
        /// Index 3 of each right row is toggled as a group of three by the same all-Red test.
        /// </summary>
        [RelayCommand]
        public void right1Kcleck()
        {
            if (WrdcBclkColor_big_right3 == Red && WrdcBclkColor_center_right3 == Red && WrdcBclkColor_small_right3 == Red)
            {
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

        [RelayCommand]
        public void right15Kcleck()
        {
            // The property index here is 4. When adding or rewiring a column, check the suffix
            // used in the body rather than relying on the method name.
            if (WrdcBclkColor_big_right4 == Red && WrdcBclkColor_center_right4 == Red && WrdcBclkColor_small_right4 == Red)
            {
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right4 = Red;
                WrdcBclkColor_center_right4 = Red;
                WrdcBclkColor_small_right4 = Red;
            }
        }
        [RelayCommand]
        public void right2Kcleck()
        {
            if (WrdcBclkColor_big_right5 == Red && WrdcBclkColor_center_right5 == Red && WrdcBclkColor_small_right5 == Red)
            {
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right5 = Red;
                WrdcBclkColor_center_right5 = Red;
                WrdcBclkColor_small_right5 = Red;
            }
        }

        [RelayCommand]
        public void right25Kcleck()
        {
            // Index 6. Only these three cells are read and written, so the other right columns
            // keep their colours whatever state they are in.
            if (WrdcBclkColor_big_right6 == Red && WrdcBclkColor_center_right6 == Red && WrdcBclkColor_small_right6 == Red)
            {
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
        [RelayCommand]
        public void right3Kcleck()
        {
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
        [RelayCommand]
        public void right35Kcleck()
        {
            // Index 8 follows the same rule: all three Red turns them DarkGray, and anything else
            // turns them Red.
            if (WrdcBclkColor_big_right8 == Red && WrdcBclkColor_center_right8 == Red && WrdcBclkColor_small_right8 == Red)
            {
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right8 = Red;
                WrdcBclkColor_center_right8 = Red;
                WrdcBclkColor_small_right8 = Red;
            }
        }
        [RelayCommand]
        public void right4Kcleck()
        {
            if (WrdcBclkColor_big_right9 == Red && WrdcBclkColor_center_right9 == Red && WrdcBclkColor_small_right9 == Red)
            {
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
        [RelayCommand]
        public void right45Kcleck()
        {
            // Index 10. A right cell that somehow holds Blue or another colour counts as not Red,
            // so this click repaints it Red together with its neighbours.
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
        [RelayCommand]
        public void right5Kcleck()
        {
            // Index 11. The test reads exactly three cells, and the else branch overwrites all
            // three even if two were already Red.
            if (WrdcBclkColor_big_right11 == Red && WrdcBclkColor_center_right11 == Red && WrdcBclkColor_small_right11 == Red)
            {

                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right11 = Red;
                WrdcBclkColor_center_right11 = Red;
                WrdcBclkColor_small_right11 = Red;
            }
        }
        [RelayCommand]
        public void right55Kcleck()
        {
            if (WrdcBclkColor_big_right12 == Red && WrdcBclkColor_center_right12 == Red && WrdcBclkColor_small_right12 == Red)
            {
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
        [RelayCommand]
        public void right6Kcleck()
        {
            // Index 13 follows the same toggle. Clicking twice from an all-Red column returns it
            // to all Red, with a DarkGray state in between.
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

        [RelayCommand]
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
                WrdcBclkColor_big_right14 = Red;
                WrdcBclkColor_center_right14 = Red;
                WrdcBclkColor_small_right14 = Red;
            }
        }

        [RelayCommand]
        public void right7Kcleck()
        {
            // Index 15 of big_right, center_right and small_right is toggled as a unit.
            if (WrdcBclkColor_big_right15 == Red && WrdcBclkColor_center_right15 == Red && WrdcBclkColor_small_right15 == Red)
            {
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

        [RelayCommand]
        public void right75Kcleck()
        {
            // Index 16 is the last right column command in this region, and it uses the same
            // three-cell Red test.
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








        #region 左耳低高音Loud 像素块点击切换颜色
        /// <summary>
        /// The left-ear column commands mirror the right-ear ones with Blue as the on colour. This
        /// one handles index 1 of big_left, center_left and small_left, cells that the three row
        /// commands above also rewrite.
        /// </summary>
        [RelayCommand]
        public void left250cleck()
        {
            // Because the row commands share these cells, this test reflects the last write from
            // either kind of command. After border_loudleftClick1 greys the big row, this
            // condition fails and the click turns all three index-1 cells Blue.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_small_left1 == Blue)
            {
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_small_left1 = DarkGray;
            }
            else
            {
                // Turning the column blue can complete a row. If big_left2 to big_left17 were
                // already Blue, making big_left1 Blue means the next border_loudleftClick1 click
                // greys the whole big row.
                WrdcBclkColor_big_left1 = Blue;
                WrdcBclkColor_center_left1 = Blue;
                WrdcBclkColor_small_left1 = Blue;
            }
        }


        [RelayCommand]
        public void left500cleck()
        {
            if (WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_small_left2 == Blue)
            {
                // Greying this column breaks the all-Blue condition of all three row commands. The
                // next click on any of those rows therefore paints that row fully Blue instead of
                // grey.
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
        [RelayCommand]
        public void left1Kcleck()
        {
            // Index 3 of the three left rows uses the same all-Blue test.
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
        [RelayCommand]
        public void left15Kcleck()
        {
            // Index 4. The condition requires Blue in all three rows, so a column left half-blue
            // by a row command is treated as off.
            if (WrdcBclkColor_big_left4 == Blue && WrdcBclkColor_center_left4 == Blue && WrdcBclkColor_small_left4 == Blue)
            {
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
        [RelayCommand]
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
                WrdcBclkColor_big_left5 = Blue;
                WrdcBclkColor_center_left5 = Blue;
                WrdcBclkColor_small_left5 = Blue;
            }
        }
        [RelayCommand]
        public void left25Kcleck()
        {
            // Index 6 follows the same toggle, with DarkGray as the off colour for both ears.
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
        [RelayCommand]
        public void left3Kcleck()
        {
            if (WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_small_left7 == Blue)
            {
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
        [RelayCommand]
        public void left35Kcleck()
        {
            // Index 8. Only these three cells change, and no other left column or row cell is
            // read.
            if (WrdcBclkColor_big_left8 == Blue && WrdcBclkColor_center_left8 == Blue && WrdcBclkColor_small_left8 == Blue)
            {
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left8 = Blue;
                WrdcBclkColor_center_left8 = Blue;
                WrdcBclkColor_small_left8 = Blue;
            }
        }
        [RelayCommand]
        public void left4Kcleck()
        {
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
        [RelayCommand]
        public void left45Kcleck()
        {
            // Index 10 is toggled between all Blue and all DarkGray.
            if (WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_small_left10 == Blue)
            {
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
        [RelayCommand]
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
                WrdcBclkColor_big_left11 = Blue;
                WrdcBclkColor_center_left11 = Blue;
                WrdcBclkColor_small_left11 = Blue;
            }
        }
        [RelayCommand]
        public void left55Kcleck()
        {
            // Index 12. The branch choice is made once from the three current values, and then all
            // three cells are written.
            if (WrdcBclkColor_big_left12 == Blue && WrdcBclkColor_center_left12 == Blue && WrdcBclkColor_small_left12 == Blue)
            {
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
        [RelayCommand]
        public void left6Kcleck()
        {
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

        [RelayCommand]
        public void left65Kcleck()
        {
            // Index 14 follows the same all-Blue test as the other left columns.
            if (WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_small_left14 == Blue)
            {
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left14 = Blue;
                WrdcBclkColor_center_left14 = Blue;
                WrdcBclkColor_small_left14 = Blue;
            }
        }
        [RelayCommand]
        public void left7Kcleck()
        {
            if (WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_small_left15 == Blue)
            {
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

        [RelayCommand]
        public void left75Kcleck()
        {
            // Index 16 is the last left column command. Its three cells are also the sixteenth
            // cells of the big, center and small row toggles.
            if (WrdcBclkColor_big_left16 == Blue && WrdcBclkColor_center_left16 == Blue && WrdcBclkColor_small_left16 == Blue)
            {
                // Greying these cells after a row command made its row all Blue leaves that row
                // mixed, so the row's next click restores it to all Blue.
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
            }
            else
            {
                // A column with any non-Blue cell becomes fully Blue here, and a second click on
                // this command then greys it.
                WrdcBclkColor_big_left16 = Blue;
                WrdcBclkColor_center_left16 = Blue;
                WrdcBclkColor_small_left16 = Blue;
            }
        }

        #endregion

    }


}
