/*
 * Handles clicks on the per-band cells of the fine-tuning grid by flipping each cell's background
 * between a neutral DarkGray and a highlight: Red for right-ear cells and Blue for left-ear cells.
 * Each handler is exposed to the view as a command through the RelayCommand attribute. Each one
 * works only on the WrdcBclkColor_* properties, which act as the shared selection state. A cell
 * counts as selected only when the text form of its current value equals the highlight's string.
 * The big, center and left handlers toggle one cell and leave every other cell alone. The
 * mpo_right handlers instead make their cell the only highlighted cell across all four right-ear
 * rows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using LiveChartsCore.SkiaSharpView.WPF;
using LiveChartsCore.VisualElements;
using SkiaSharp;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Command for the fifteenth right-ear mpo cell. It acts as an exclusive selector. Turning
        /// it on clears every other right-ear cell in the mpo, big, center and small rows. Turning
        /// it off touches nothing but this one cell.
        /// </summary>
        [RelayCommand]
        public void border_rightClick15()
        {

            // Selection is read back from the value's text rather than kept in a separate flag, so
            // this equality is the whole test. It is an exact, case-sensitive string match, and
            // any other text, such as DarkGray or Blue, counts as not selected. The property must
            // not be null, because calling ToString on a null reference throws.
            if (WrdcBclkColor_mpo_right15.ToString() == "#FFFF0000")
            {
                // Deselect path: only this cell goes back to DarkGray. If big or center right
                // cells were toggled on since the last mpo select, they stay red after this.
                WrdcBclkColor_mpo_right15 = DarkGray;
            }
            else
            {
                // Select path: all 17 mpo right cells are written, including this one. The
                // previously highlighted mpo cell loses its Red without the handler needing to
                // know which cell it was.
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                WrdcBclkColor_mpo_right7 = DarkGray;
                WrdcBclkColor_mpo_right8 = DarkGray;
                WrdcBclkColor_mpo_right9 = DarkGray;
                WrdcBclkColor_mpo_right10 = DarkGray;
                WrdcBclkColor_mpo_right11 = DarkGray;
                WrdcBclkColor_mpo_right12 = DarkGray;
                WrdcBclkColor_mpo_right13 = DarkGray;
                WrdcBclkColor_mpo_right14 = DarkGray;
                // The clicked cell is the only one given Red. Each assignment targets a distinct
                // property, so its place in the list does not change the end state. Example: with
                // mpo cell 3 red, clicking cell 15 leaves 15 red and 3 gray.
                WrdcBclkColor_mpo_right15 = Red;
                WrdcBclkColor_mpo_right16 = DarkGray;
                WrdcBclkColor_mpo_right17 = DarkGray;

                // The big right row is cleared as well, so any cells turned on by the
                // border_big_rightClick handlers are dropped when an mpo cell is chosen.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_big_right2 = DarkGray;
                WrdcBclkColor_big_right3 = DarkGray;
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_big_right6 = DarkGray;
                WrdcBclkColor_big_right7 = DarkGray;
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_big_right9 = DarkGray;
                WrdcBclkColor_big_right10 = DarkGray;
                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_big_right12 = DarkGray;
                WrdcBclkColor_big_right13 = DarkGray;
                WrdcBclkColor_big_right14 = DarkGray;
                WrdcBclkColor_big_right15 = DarkGray;
                WrdcBclkColor_big_right16 = DarkGray;
                WrdcBclkColor_big_right17 = DarkGray;

                // Center right cells, which the border_center_rightClick handlers toggle
                // independently, are cleared the same way.
                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_center_right2 = DarkGray;
                WrdcBclkColor_center_right3 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_center_right6 = DarkGray;
                WrdcBclkColor_center_right7 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_center_right9 = DarkGray;
                WrdcBclkColor_center_right10 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_center_right12 = DarkGray;
                WrdcBclkColor_center_right13 = DarkGray;
                WrdcBclkColor_center_right14 = DarkGray;
                WrdcBclkColor_center_right15 = DarkGray;
                WrdcBclkColor_center_right16 = DarkGray;
                WrdcBclkColor_center_right17 = DarkGray;

                // The small right row is reset last. This brings the writes per select click to
                // 68: 17 cells in each of the four right-ear rows.
                WrdcBclkColor_small_right1 = DarkGray;
                WrdcBclkColor_small_right2 = DarkGray;
                WrdcBclkColor_small_right3 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
                WrdcBclkColor_small_right6 = DarkGray;
                WrdcBclkColor_small_right7 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
                WrdcBclkColor_small_right9 = DarkGray;
                WrdcBclkColor_small_right10 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;
                WrdcBclkColor_small_right12 = DarkGray;
                WrdcBclkColor_small_right13 = DarkGray;
                WrdcBclkColor_small_right14 = DarkGray;
                WrdcBclkColor_small_right15 = DarkGray;
                WrdcBclkColor_small_right16 = DarkGray;
                WrdcBclkColor_small_right17 = DarkGray;
            }
        }

        /// <summary>
        /// Exclusive selector for the sixteenth mpo right cell. It differs from border_rightClick15
        /// only in which property is tested and which one receives Red.
        /// </summary>
        [RelayCommand]
        public void border_rightClick16()
        {

            // Only an exact match with the Red text counts as selected. Every other value,
            // including one never set by these handlers, falls through to the select branch.
            if (WrdcBclkColor_mpo_right16.ToString() == "#FFFF0000")
            {
                // Clicking the highlighted cell again leaves no mpo right cell red, because
                // nothing else is turned on in this branch.
                WrdcBclkColor_mpo_right16 = DarkGray;
            }
            else
            {
                // After this block exactly one mpo right cell is red, whatever the row held
                // before, because all 17 are assigned.
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                WrdcBclkColor_mpo_right7 = DarkGray;
                WrdcBclkColor_mpo_right8 = DarkGray;
                WrdcBclkColor_mpo_right9 = DarkGray;
                WrdcBclkColor_mpo_right10 = DarkGray;
                WrdcBclkColor_mpo_right11 = DarkGray;
                WrdcBclkColor_mpo_right12 = DarkGray;
                WrdcBclkColor_mpo_right13 = DarkGray;
                WrdcBclkColor_mpo_right14 = DarkGray;
                WrdcBclkColor_mpo_right15 = DarkGray;
                // The sixteenth cell becomes the single highlight. Example: if cell 17 was red, it
                // is grayed on the following line.
                WrdcBclkColor_mpo_right16 = Red;
                WrdcBclkColor_mpo_right17 = DarkGray;

                // Clearing the big, center and small right rows as well means that after a select
                // the right-ear highlight is exactly this one mpo cell.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_big_right2 = DarkGray;
                WrdcBclkColor_big_right3 = DarkGray;
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_big_right6 = DarkGray;
                WrdcBclkColor_big_right7 = DarkGray;
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_big_right9 = DarkGray;
                WrdcBclkColor_big_right10 = DarkGray;
                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_big_right12 = DarkGray;
                WrdcBclkColor_big_right13 = DarkGray;
                WrdcBclkColor_big_right14 = DarkGray;
                WrdcBclkColor_big_right15 = DarkGray;
                WrdcBclkColor_big_right16 = DarkGray;
                WrdcBclkColor_big_right17 = DarkGray;

                // Center right cells lose any Red they received from their own toggle commands.
                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_center_right2 = DarkGray;
                WrdcBclkColor_center_right3 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_center_right6 = DarkGray;
                WrdcBclkColor_center_right7 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_center_right9 = DarkGray;
                WrdcBclkColor_center_right10 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_center_right12 = DarkGray;
                WrdcBclkColor_center_right13 = DarkGray;
                WrdcBclkColor_center_right14 = DarkGray;
                WrdcBclkColor_center_right15 = DarkGray;
                WrdcBclkColor_center_right16 = DarkGray;
                WrdcBclkColor_center_right17 = DarkGray;

                // All 17 small right cells are grayed, which completes the right-ear reset.
                WrdcBclkColor_small_right1 = DarkGray;
                WrdcBclkColor_small_right2 = DarkGray;
                WrdcBclkColor_small_right3 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
                WrdcBclkColor_small_right6 = DarkGray;
                WrdcBclkColor_small_right7 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
                WrdcBclkColor_small_right9 = DarkGray;
                WrdcBclkColor_small_right10 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;
                WrdcBclkColor_small_right12 = DarkGray;
                WrdcBclkColor_small_right13 = DarkGray;
                WrdcBclkColor_small_right14 = DarkGray;
                WrdcBclkColor_small_right15 = DarkGray;
                WrdcBclkColor_small_right16 = DarkGray;
                WrdcBclkColor_small_right17 = DarkGray;
            }
        }

        /// <summary>
        /// Handler for the seventeenth and last mpo right cell. The three mpo handlers share the
        /// same select-or-clear pattern, so a change to that rule has to be made in each of them
        /// for the cells to behave alike.
        /// </summary>
        [RelayCommand]
        public void border_rightClick17()
        {

            // This works as a toggle only if the text form of Red is exactly this string.
            // Otherwise every click takes the select branch.
            if (WrdcBclkColor_mpo_right17.ToString() == "#FFFF0000")
            {
                // Only the seventeenth cell is grayed. Big, center and small right cells keep
                // whatever they currently show.
                WrdcBclkColor_mpo_right17 = DarkGray;
            }
            else
            {
                // Cells 1 to 16 are grayed first. The highlight comes at the end of the block
                // because 17 is the last cell in the row.
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                WrdcBclkColor_mpo_right7 = DarkGray;
                WrdcBclkColor_mpo_right8 = DarkGray;
                WrdcBclkColor_mpo_right9 = DarkGray;
                WrdcBclkColor_mpo_right10 = DarkGray;
                WrdcBclkColor_mpo_right11 = DarkGray;
                WrdcBclkColor_mpo_right12 = DarkGray;
                WrdcBclkColor_mpo_right13 = DarkGray;
                WrdcBclkColor_mpo_right14 = DarkGray;
                WrdcBclkColor_mpo_right15 = DarkGray;
                WrdcBclkColor_mpo_right16 = DarkGray;
                // The only Red assignment in this handler.
                WrdcBclkColor_mpo_right17 = Red;

                // The big right row is cleared so that toggled big cells do not stay highlighted
                // next to the new mpo selection.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_big_right2 = DarkGray;
                WrdcBclkColor_big_right3 = DarkGray;
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_big_right6 = DarkGray;
                WrdcBclkColor_big_right7 = DarkGray;
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_big_right9 = DarkGray;
                WrdcBclkColor_big_right10 = DarkGray;
                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_big_right12 = DarkGray;
                WrdcBclkColor_big_right13 = DarkGray;
                WrdcBclkColor_big_right14 = DarkGray;
                WrdcBclkColor_big_right15 = DarkGray;
                WrdcBclkColor_big_right16 = DarkGray;
                WrdcBclkColor_big_right17 = DarkGray;

                // Center right row cleared with the same 17 assignments used in the other mpo
                // handlers.
                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_center_right2 = DarkGray;
                WrdcBclkColor_center_right3 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_center_right6 = DarkGray;
                WrdcBclkColor_center_right7 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_center_right9 = DarkGray;
                WrdcBclkColor_center_right10 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_center_right12 = DarkGray;
                WrdcBclkColor_center_right13 = DarkGray;
                WrdcBclkColor_center_right14 = DarkGray;
                WrdcBclkColor_center_right15 = DarkGray;
                WrdcBclkColor_center_right16 = DarkGray;
                WrdcBclkColor_center_right17 = DarkGray;

                // Small right row cleared, completing the 68 writes of a select click.
                WrdcBclkColor_small_right1 = DarkGray;
                WrdcBclkColor_small_right2 = DarkGray;
                WrdcBclkColor_small_right3 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
                WrdcBclkColor_small_right6 = DarkGray;
                WrdcBclkColor_small_right7 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
                WrdcBclkColor_small_right9 = DarkGray;
                WrdcBclkColor_small_right10 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;
                WrdcBclkColor_small_right12 = DarkGray;
                WrdcBclkColor_small_right13 = DarkGray;
                WrdcBclkColor_small_right14 = DarkGray;
                WrdcBclkColor_small_right15 = DarkGray;
                WrdcBclkColor_small_right16 = DarkGray;
                WrdcBclkColor_small_right17 = DarkGray;
            }
        }

        /// <summary>
        /// Toggle for left-ear big cell 1. Unlike the mpo right handlers, left cells are
        /// independent. Any number of big left cells can be blue at once, and this command never
        /// reads or writes another cell.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick1()
        {
            // A cell counts as selected only when its text equals the Blue highlight string. The
            // match is exact, so the toggle only works if the text form of Blue yields this text.
            if (WrdcBclkColor_big_left1.ToString() == "#FF326CF3")
            {
                // A second click on a blue cell returns it to DarkGray.
                WrdcBclkColor_big_left1 = DarkGray;
            }
            else
            {
                // Any non-matching value, DarkGray included, becomes Blue. For example, a cell
                // showing Red would also turn Blue here.
                WrdcBclkColor_big_left1 = Blue;
            }
        }

        /// <summary>
        /// Same independent toggle for big left cell 2. Its state is kept only in
        /// WrdcBclkColor_big_left2.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick2()
        {
            // The left-ear checks use the Blue string, while the right-ear handlers compare
            // against the Red string.
            if (WrdcBclkColor_big_left2.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left2 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick3()
        {
            if (WrdcBclkColor_big_left3.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left3 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick4()
        {
            if (WrdcBclkColor_big_left4.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left4 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick5()
        {
            if (WrdcBclkColor_big_left5.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left5 = Blue;
            }
        }

        /// <summary>
        /// Toggle for big left cell 6. Selecting it leaves right-ear cells untouched, so both ears
        /// can show highlights at the same time.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick6()
        {
            if (WrdcBclkColor_big_left6.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left6 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick7()
        {
            if (WrdcBclkColor_big_left7.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left7 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick8()
        {
            if (WrdcBclkColor_big_left8.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left8 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick9()
        {
            if (WrdcBclkColor_big_left9.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left9 = Blue;
            }
        }

        /// <summary>
        /// Toggle for big left cell 10. Like every big left handler, it has no exclusive behaviour.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick10()
        {
            if (WrdcBclkColor_big_left10.ToString() == "#FF326CF3")
            {
                // Deselecting only affects cell 10.
                WrdcBclkColor_big_left10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left10 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick11()
        {
            if (WrdcBclkColor_big_left11.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left11 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick12()
        {
            if (WrdcBclkColor_big_left12.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left12 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick13()
        {
            if (WrdcBclkColor_big_left13.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left13 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick14()
        {
            if (WrdcBclkColor_big_left14.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left14 = Blue;
            }
        }

        [RelayCommand]
        public void border_big_leftClick15()
        {
            if (WrdcBclkColor_big_left15.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left15 = Blue;
            }
        }


        /// <summary>
        /// Toggle for big left cell 16, following the same Blue/DarkGray flip.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick16()
        {
            if (WrdcBclkColor_big_left16.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_left16 = Blue;
            }
        }

        /// <summary>
        /// Toggle for big left cell 17, the last cell in the left big row.
        /// </summary>
        [RelayCommand]
        public void border_big_leftClick17()
        {
            if (WrdcBclkColor_big_left17.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_big_left17 = DarkGray;
            }
            else
            {
                // Any value other than the exact Blue text becomes Blue.
                WrdcBclkColor_big_left17 = Blue;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick1()
        {
            // Independent toggle for right big cell 1. Turning it on does not clear mpo or other
            // big cells. However, a later select in any mpo right handler grays it.
            if (WrdcBclkColor_big_right1.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right1 = DarkGray;
            }
            else
            {
                // A non-red cell becomes Red. Unlike the mpo handlers, several big right cells can
                // be red together.
                WrdcBclkColor_big_right1 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick2()
        {
            if (WrdcBclkColor_big_right2.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right2 = DarkGray;
            }
            else
            {
                // Other big right cells are never reset from here.
                WrdcBclkColor_big_right2 = Red;
            }
        }


        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick3()
        {
            if (WrdcBclkColor_big_right3.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right3 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick4()
        {
            // The same exact text match against the Red string decides between clearing and
            // highlighting.
            if (WrdcBclkColor_big_right4.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right4 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick5()
        {
            if (WrdcBclkColor_big_right5.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right5 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick6()
        {
            if (WrdcBclkColor_big_right6.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right6 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick7()
        {
            if (WrdcBclkColor_big_right7.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right7 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick8()
        {
            if (WrdcBclkColor_big_right8.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right8 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick9()
        {
            if (WrdcBclkColor_big_right9.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right9 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick10()
        {
            // Toggle for right big cell 10. Its highlight survives any number of clicks on other
            // big or center cells.
            if (WrdcBclkColor_big_right10.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right10 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick11()
        {
            if (WrdcBclkColor_big_right11.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right11 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick12()
        {
            if (WrdcBclkColor_big_right12.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right12 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick13()
        {
            if (WrdcBclkColor_big_right13.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right13 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick14()
        {
            if (WrdcBclkColor_big_right14.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right14 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick15()
        {
            if (WrdcBclkColor_big_right15.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right15 = Red;
            }
        }


        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick16()
        {
            // Toggle for right big cell 16. An mpo selection made after this resets it to
            // DarkGray.
            if (WrdcBclkColor_big_right16.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_big_right16 = Red;
            }
        }

        /// <summary>
        /// 右边大相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_big_rightClick17()
        {
            // The last right big cell uses the same test; a null value here would throw before any
            // assignment happens.
            if (WrdcBclkColor_big_right17.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_big_right17 = DarkGray;
            }
            else
            {
                // Red is set only on this property, with no effect on the mpo row.
                WrdcBclkColor_big_right17 = Red;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick1()
        {
            // Toggle for center left cell 1. It works like the big left handlers: selection is per
            // cell and shown only by Blue.
            if (WrdcBclkColor_center_left1.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left1 = DarkGray;
            }
            else
            {
                // Any value other than the exact Blue text, including Red, is replaced by Blue.
                WrdcBclkColor_center_left1 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick2()
        {
            if (WrdcBclkColor_center_left2.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left2 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick3()
        {
            if (WrdcBclkColor_center_left3.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left3 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick4()
        {
            if (WrdcBclkColor_center_left4.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left4 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick5()
        {
            if (WrdcBclkColor_center_left5.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left5 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick6()
        {
            // Toggle for center left cell 6. Center and big left rows are separate properties, so
            // highlighting one never changes the other.
            if (WrdcBclkColor_center_left6.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left6 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick7()
        {
            if (WrdcBclkColor_center_left7.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left7 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick8()
        {
            if (WrdcBclkColor_center_left8.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left8 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick9()
        {
            if (WrdcBclkColor_center_left9.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left9 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick10()
        {
            if (WrdcBclkColor_center_left10.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left10 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick11()
        {
            if (WrdcBclkColor_center_left11.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left11 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick12()
        {
            if (WrdcBclkColor_center_left12.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left12 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick13()
        {
            if (WrdcBclkColor_center_left13.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left13 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick14()
        {
            if (WrdcBclkColor_center_left14.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left14 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick15()
        {
            // Center left cell 15 follows the same Blue test.
            if (WrdcBclkColor_center_left15.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left15 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick16()
        {
            if (WrdcBclkColor_center_left16.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_left16 = Blue;
            }
        }

        /// <summary>
        /// 左右差异相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_leftClick17()
        {
            // Toggle for center left cell 17, the end of the center left row.
            if (WrdcBclkColor_center_left17.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_center_left17 = DarkGray;
            }
            else
            {
                // The cell becomes Blue; no other center cell is changed.
                WrdcBclkColor_center_left17 = Blue;
            }
        }

        /// <summary>
        ///中间属性右边相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick1()
        {
            // Toggle for center right cell 1. Cells set red here stay red until clicked again or
            // until an mpo right cell is selected, which grays the whole center right row.
            if (WrdcBclkColor_center_right1.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right1 = DarkGray;
            }
            else
            {
                // A non-red cell becomes Red. Several center right cells may be red at once.
                WrdcBclkColor_center_right1 = Red;
            }
        }

        /// <summary>
        /// 中间属性右边相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick2()
        {
            // Same exact match against the Red string as the other right-ear handlers.
            if (WrdcBclkColor_center_right2.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right2 = Red;
            }
        }

        /// <summary>
        ///中间属性右边相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick3()
        {
            // Toggle for center right cell 3. It is independent of the mpo row until an mpo select
            // clears it.
            if (WrdcBclkColor_center_right3.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right3 = Red;
            }
        }

        /// <summary>
        /// 中间属性右边相邻点击事件
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick4()
        {
            // Toggle for center right cell 4, with the same exact Red text test.
            if (WrdcBclkColor_center_right4.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right4 = DarkGray;
            }
            else
            {
                // Highlights only this cell and leaves other center right cells as they are.
                WrdcBclkColor_center_right4 = Red;
            }
        }
    }
}
