/*
 * Switches cells of a fitting grid on and off, where each cell's state is held only in its
 * WrdcBclkColor_ property: an on colour (Red on the right side, Blue on the left) means on, and
 * DarkGray means off. Single-cell commands each flip one property by reading its current colour.
 * Row commands read all 17 properties of one row and then either clear or fill the whole row. Both
 * kinds write the same properties, so what a row command does depends on every earlier single-cell
 * click in that row. Every method is a parameterless [RelayCommand], so the view reaches each one
 * through its own generated command.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Net.Model;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {

        /// <summary>
        /// Flips cell 5 of the center right row. The property is the cell's only state, so the
        /// result is whatever value this method leaves in WrdcBclkColor_center_right5. The
        /// [RelayCommand] attribute makes the toolkit generate a command property named after this
        /// method, and the view binds to that property rather than calling the method.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick5()
        {
            // The test compares the value's ToString text with a fixed colour string, not the
            // value itself, so only an exact text match counts as on. The property must be
            // non-null here, because ToString is called on it. Turning the cell back off on the
            // next click relies on Red's text form being this same string.
            if (WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
            {
                // On to off. DarkGray is also the value the center row command writes when it
                // clears the row, so cells cleared either way look the same.
                WrdcBclkColor_center_right5 = DarkGray;
            }
            else
            {
                // Any value that did not match, whether DarkGray or some other colour, turns the
                // cell on. For example, a DarkGray cell becomes Red on the first click, and the
                // second click takes the branch above and sets it back to DarkGray.
                WrdcBclkColor_center_right5 = Red;
            }

        }
        /// <summary>
        /// Same flip for cell 6. Each numbered command owns exactly one property, so clicking one
        /// cell never changes its neighbours in the row.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick6()
        {
            if (WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right6 = Red;
            }

        }
        /// <summary>
        /// Cell 7 toggle. The on colour appears twice: as text in the test and as the value Red in
        /// the assignment. Changing the on colour means changing both, or the cell stops toggling
        /// back off.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick7()
        {
            if (WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right7 = Red;
            }

        }
        /// <summary>
        /// Cell 8 toggle. It has no parameter and no return value. The change is a plain property
        /// assignment made at once on the calling thread.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick8()
        {
            if (WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right8 = Red;
            }

        }
        /// <summary>
        /// Cell 9 toggle. It shares its property with border_middletonerightClick1, so switching
        /// cell 9 off here changes what that row command does next; see the example there.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick9()
        {
            if (WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right9 = Red;
            }

        }
        /// <summary>
        /// Cell 10 toggle, with the same two-state flip keyed on the text of the current colour.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick10()
        {
            if (WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right10 = Red;
            }

        }
        [RelayCommand]
        public void border_center_rightClick11()
        {
            if (WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right11 = Red;
            }

        }
        /// <summary>
        /// Cell 12 toggle. Because the test reads text, two colour values with the same ARGB
        /// components count as the same state, even if they are different objects.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick12()
        {
            if (WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right12 = Red;
            }

        }
        [RelayCommand]
        public void border_center_rightClick13()
        {
            if (WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right13 = Red;
            }

        }
        /// <summary>
        /// Cell 14 toggle. Like every single-cell command here, it looks at no other cell, so a row
        /// can end in any mix of on and off cells.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick14()
        {
            if (WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right14 = Red;
            }

        }
        [RelayCommand]
        public void border_center_rightClick15()
        {
            if (WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right15 = Red;
            }

        }
        /// <summary>
        /// Cell 16 toggle, identical in shape to the others apart from the property it reads and
        /// writes.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick16()
        {
            if (WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right16 = Red;
            }

        }
        /// <summary>
        /// Cell 17, the highest index in a row; the row commands below test cells 1 through 17.
        /// </summary>
        [RelayCommand]
        public void border_center_rightClick17()
        {
            // If cell 17 is the only off cell in an otherwise Red row, clicking it here makes the
            // whole row Red. The row command's next call then clears all 17 cells.
            if (WrdcBclkColor_center_right17.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_center_right17 = DarkGray;
            }
            else
            {
                WrdcBclkColor_center_right17 = Red;
            }

        }


        /// <summary>
        /// First of the left-side single-cell toggles, for the small left row. It works like the
        /// right side but with its own on colour: a text match clears the cell to DarkGray, and
        /// anything else sets Blue.
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick1()
        {
            // The test reads the ToString text, while the on branch writes the value Blue.
            // Switching back off relies on Blue's text form being exactly this string. By
            // contrast, the left mpo row command compares with == Blue.
            if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3")
            {
                // On to off. The cell takes the same DarkGray that the right-side cells use, so an
                // off cell looks the same on both sides.
                WrdcBclkColor_small_left1 = DarkGray;
            }
            else
            {
                // Any value that did not match, including DarkGray or a right-side Red, turns this
                // left cell Blue.
                WrdcBclkColor_small_left1 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick2()
        {
            if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left2 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick3()
        {
            if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left3 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick4()
        {
            if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left4 = Blue;
            }

        }
        /// <summary>
        /// Cell 5 of the small left row. Left and right cells with the same number are separate
        /// properties, so toggling this one never touches WrdcBclkColor_small_right5.
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick5()
        {
            if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left5 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick6()
        {
            if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left6 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick7()
        {
            if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left7 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick8()
        {
            if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left8 = Blue;
            }

        }
        /// <summary>
        /// Cell 9 of the small left row, the same text-keyed flip between Blue and DarkGray.
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick9()
        {
            if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left9 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick10()
        {
            if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left10 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick11()
        {
            if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left11 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick12()
        {
            if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left12 = Blue;
            }

        }
        /// <summary>
        /// Cell 13 of the small left row. Each click costs one string conversion and one
        /// comparison, and there is nothing else to set up first.
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick13()
        {
            if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left13 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick14()
        {
            if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left14 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick15()
        {
            if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left15 = Blue;
            }

        }
        [RelayCommand]
        public void border_small_leftClick16()
        {
            if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left16 = Blue;
            }

        }
        /// <summary>
        /// Cell 17, the last small left cell, with the same Blue and DarkGray flip as cells 1 to
        /// 16.
        /// </summary>
        [RelayCommand]
        public void border_small_leftClick17()
        {
            if (WrdcBclkColor_small_left17.ToString() == "#FF326CF3")
            {
                WrdcBclkColor_small_left17 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_left17 = Blue;
            }

        }
        /// <summary>
        /// First of the small right single-cell toggles. These 17 commands write the properties
        /// that border_lowvoicerightClick1 reads and writes, so single clicks and that row command
        /// act on one shared state.
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick1()
        {
            // Same test text as the center right cells. A right cell is on only while its colour
            // text matches this string.
            if (WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
            {
                // On to off for small right cell 1. Afterwards the row is no longer all Red, so
                // border_lowvoicerightClick1 would fill the row rather than clear it.
                WrdcBclkColor_small_right1 = DarkGray;
            }
            else
            {
                // Off to on. Once all 17 small right cells are Red in this way, the row command
                // clears them all on its next call.
                WrdcBclkColor_small_right1 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick2()
        {
            if (WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right2 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right2 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick3()
        {
            if (WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right3 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right3 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick4()
        {
            if (WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right4 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right4 = Red;
            }

        }
        /// <summary>
        /// Cell 5 of the small right row, the same Red and DarkGray flip.
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick5()
        {
            if (WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right5 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick6()
        {
            if (WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right6 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick7()
        {
            if (WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right7 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick8()
        {
            if (WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right8 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right8 = Red;
            }

        }
        /// <summary>
        /// Cell 9 of the small right row. Repeated clicks alternate between the two branches,
        /// starting from whichever one the current colour text selects.
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick9()
        {
            if (WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right9 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right9 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick10()
        {
            if (WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right10 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right10 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick11()
        {
            if (WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right11 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right11 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick12()
        {
            if (WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right12 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right12 = Red;
            }

        }
        /// <summary>
        /// Cell 13 of the small right row. It reads and writes only WrdcBclkColor_small_right13.
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick13()
        {
            if (WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right13 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right13 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick14()
        {
            if (WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right14 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right14 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick15()
        {
            if (WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right15 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right15 = Red;
            }

        }
        [RelayCommand]
        public void border_small_rightClick16()
        {
            if (WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right16 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right16 = Red;
            }

        }
        /// <summary>
        /// Cell 17, the last small right cell.
        /// </summary>
        [RelayCommand]
        public void border_small_rightClick17()
        {
            // The same text test as cells 1 to 16. A value that does not match turns the cell on,
            // never off.
            if (WrdcBclkColor_small_right17.ToString() == "#FFFF0000")
            {
                WrdcBclkColor_small_right17 = DarkGray;
            }
            else
            {
                WrdcBclkColor_small_right17 = Red;
            }

        }


        //mpo

        [RelayCommand]
        public void border_mporightClick1()
        {
            // Whole-row toggle for the 17 mpo right cells. The test is true only when every cell
            // equals Red; then all of them go to DarkGray. If even one cell differs, all 17 become
            // Red. For example, cells 1 to 16 Red and cell 17 DarkGray give a full Red row, and
            // the next call clears all 17. The single & evaluates all 17 comparisons instead of
            // stopping at the first mismatch.
            if (WrdcBclkColor_mpo_right1 == Red & WrdcBclkColor_mpo_right2 == Red & WrdcBclkColor_mpo_right3 == Red & WrdcBclkColor_mpo_right4 == Red & WrdcBclkColor_mpo_right5 == Red & WrdcBclkColor_mpo_right6 == Red & WrdcBclkColor_mpo_right7 == Red & WrdcBclkColor_mpo_right8 == Red & WrdcBclkColor_mpo_right9 == Red & WrdcBclkColor_mpo_right10 == Red & WrdcBclkColor_mpo_right11 == Red & WrdcBclkColor_mpo_right12 == Red & WrdcBclkColor_mpo_right13 == Red & WrdcBclkColor_mpo_right14 == Red & WrdcBclkColor_mpo_right15 == Red & WrdcBclkColor_mpo_right16 == Red & WrdcBclkColor_mpo_right17 == Red)
            {
                // Clear branch: each cell is assigned DarkGray separately, in index order from 1
                // to 17.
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
                WrdcBclkColor_mpo_right17 = DarkGray;
            }
            else
            {
                // Fill branch, reached from any mixed or all-off row. Every cell is set to Red,
                // even cells that are already Red, so the row ends uniform either way.
                WrdcBclkColor_mpo_right1 = Red;
                WrdcBclkColor_mpo_right2 = Red;
                WrdcBclkColor_mpo_right3 = Red;
                WrdcBclkColor_mpo_right4 = Red;
                WrdcBclkColor_mpo_right5 = Red;
                WrdcBclkColor_mpo_right6 = Red;
                WrdcBclkColor_mpo_right7 = Red;
                WrdcBclkColor_mpo_right8 = Red;
                WrdcBclkColor_mpo_right9 = Red;
                WrdcBclkColor_mpo_right10 = Red;
                WrdcBclkColor_mpo_right11 = Red;
                WrdcBclkColor_mpo_right12 = Red;
                WrdcBclkColor_mpo_right13 = Red;
                WrdcBclkColor_mpo_right14 = Red;
                WrdcBclkColor_mpo_right15 = Red;
                WrdcBclkColor_mpo_right16 = Red;
                WrdcBclkColor_mpo_right17 = Red;
            }
        }

        /// <summary>
        /// Row toggle for the 17 mpo left cells, the mirror of the right one with Blue as the on
        /// colour. It compares each value with == Blue, whereas the single-cell left toggles
        /// compare ToString text.
        /// </summary>
        [RelayCommand]
        public void border_mpoleftClick1()
        {
            // Clears the row only if all 17 cells equal Blue. For example, a row of all DarkGray
            // becomes all Blue, and the following call returns it to all DarkGray.
            if (WrdcBclkColor_mpo_left1 == Blue & WrdcBclkColor_mpo_left2 == Blue & WrdcBclkColor_mpo_left3 == Blue & WrdcBclkColor_mpo_left4 == Blue & WrdcBclkColor_mpo_left5 == Blue & WrdcBclkColor_mpo_left6 == Blue & WrdcBclkColor_mpo_left7 == Blue & WrdcBclkColor_mpo_left8 == Blue & WrdcBclkColor_mpo_left9 == Blue & WrdcBclkColor_mpo_left10 == Blue & WrdcBclkColor_mpo_left11 == Blue & WrdcBclkColor_mpo_left12 == Blue & WrdcBclkColor_mpo_left13 == Blue & WrdcBclkColor_mpo_left14 == Blue & WrdcBclkColor_mpo_left15 == Blue & WrdcBclkColor_mpo_left16 == Blue & WrdcBclkColor_mpo_left17 == Blue)
            {
                // Clear branch: every left mpo cell goes to the off colour.
                WrdcBclkColor_mpo_left1 = DarkGray;
                WrdcBclkColor_mpo_left2 = DarkGray;
                WrdcBclkColor_mpo_left3 = DarkGray;
                WrdcBclkColor_mpo_left4 = DarkGray;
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
            }
            else
            {
                // Fill branch: any row that is not entirely Blue, including one holding a
                // right-side Red, is overwritten with Blue in all 17 cells.
                WrdcBclkColor_mpo_left1 = Blue;
                WrdcBclkColor_mpo_left2 = Blue;
                WrdcBclkColor_mpo_left3 = Blue;
                WrdcBclkColor_mpo_left4 = Blue;
                WrdcBclkColor_mpo_left5 = Blue;
                WrdcBclkColor_mpo_left6 = Blue;
                WrdcBclkColor_mpo_left7 = Blue;
                WrdcBclkColor_mpo_left8 = Blue;
                WrdcBclkColor_mpo_left9 = Blue;
                WrdcBclkColor_mpo_left10 = Blue;
                WrdcBclkColor_mpo_left11 = Blue;
                WrdcBclkColor_mpo_left12 = Blue;
                WrdcBclkColor_mpo_left13 = Blue;
                WrdcBclkColor_mpo_left14 = Blue;
                WrdcBclkColor_mpo_left15 = Blue;
                WrdcBclkColor_mpo_left16 = Blue;
                WrdcBclkColor_mpo_left17 = Blue;
            }
        }
        /// <summary>
        /// Row toggle named loud that works on the big right cells, using the same rule: clear if
        /// all are Red, otherwise fill with Red.
        /// </summary>
        [RelayCommand]
        public void border_loudrightClick1()
        {
            // Seventeen == comparisons against Red, all evaluated because & is used. The row
            // counts as on only when none of them fails.
            if (WrdcBclkColor_big_right1 == Red & WrdcBclkColor_big_right2 == Red & WrdcBclkColor_big_right3 == Red & WrdcBclkColor_big_right4 == Red & WrdcBclkColor_big_right5 == Red & WrdcBclkColor_big_right6 == Red & WrdcBclkColor_big_right7 == Red & WrdcBclkColor_big_right8 == Red & WrdcBclkColor_big_right9 == Red & WrdcBclkColor_big_right10 == Red & WrdcBclkColor_big_right11 == Red & WrdcBclkColor_big_right12 == Red & WrdcBclkColor_big_right13 == Red & WrdcBclkColor_big_right14 == Red & WrdcBclkColor_big_right15 == Red & WrdcBclkColor_big_right16 == Red & WrdcBclkColor_big_right17 == Red)
            {
                // All 17 big right cells are Red, so the row is switched off in full.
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
            }
            else
            {
                // At least one big right cell was not Red, so the row is switched on in full,
                // whatever mix it held before.
                WrdcBclkColor_big_right1 = Red;
                WrdcBclkColor_big_right2 = Red;
                WrdcBclkColor_big_right3 = Red;
                WrdcBclkColor_big_right4 = Red;
                WrdcBclkColor_big_right5 = Red;
                WrdcBclkColor_big_right6 = Red;
                WrdcBclkColor_big_right7 = Red;
                WrdcBclkColor_big_right8 = Red;
                WrdcBclkColor_big_right9 = Red;
                WrdcBclkColor_big_right10 = Red;
                WrdcBclkColor_big_right11 = Red;
                WrdcBclkColor_big_right12 = Red;
                WrdcBclkColor_big_right13 = Red;
                WrdcBclkColor_big_right14 = Red;
                WrdcBclkColor_big_right15 = Red;
                WrdcBclkColor_big_right16 = Red;
                WrdcBclkColor_big_right17 = Red;
            }
        }
        /// <summary>
        /// Row toggle named middletone over the center right cells. Its state is the same set of
        /// properties that border_center_rightClick5 through border_center_rightClick17 flip one at
        /// a time.
        /// </summary>
        [RelayCommand]
        public void border_middletonerightClick1()
        {
            // Example: with all 17 cells Red, clicking cell 9 off through
            // border_center_rightClick9 leaves 16 Red and 1 DarkGray. This command then sets all
            // 17 to Red, undoing that single click instead of clearing the row. Only a second call
            // clears it.
            if (WrdcBclkColor_center_right1 == Red & WrdcBclkColor_center_right2 == Red & WrdcBclkColor_center_right3 == Red & WrdcBclkColor_center_right4 == Red & WrdcBclkColor_center_right5 == Red & WrdcBclkColor_center_right6 == Red & WrdcBclkColor_center_right7 == Red & WrdcBclkColor_center_right8 == Red & WrdcBclkColor_center_right9 == Red & WrdcBclkColor_center_right10 == Red & WrdcBclkColor_center_right11 == Red & WrdcBclkColor_center_right12 == Red & WrdcBclkColor_center_right13 == Red & WrdcBclkColor_center_right14 == Red & WrdcBclkColor_center_right15 == Red & WrdcBclkColor_center_right16 == Red & WrdcBclkColor_center_right17 == Red)
            {
                // Every center right cell is Red, so all of them become DarkGray, and each
                // single-cell toggle's next click turns its own cell back on.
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
            }
            else
            {
                // Mixed or all-off row: every center right cell is made Red, overwriting any
                // single-cell choices made earlier.
                WrdcBclkColor_center_right1 = Red;
                WrdcBclkColor_center_right2 = Red;
                WrdcBclkColor_center_right3 = Red;
                WrdcBclkColor_center_right4 = Red;
                WrdcBclkColor_center_right5 = Red;
                WrdcBclkColor_center_right6 = Red;
                WrdcBclkColor_center_right7 = Red;
                WrdcBclkColor_center_right8 = Red;
                WrdcBclkColor_center_right9 = Red;
                WrdcBclkColor_center_right10 = Red;
                WrdcBclkColor_center_right11 = Red;
                WrdcBclkColor_center_right12 = Red;
                WrdcBclkColor_center_right13 = Red;
                WrdcBclkColor_center_right14 = Red;
                WrdcBclkColor_center_right15 = Red;
                WrdcBclkColor_center_right16 = Red;
                WrdcBclkColor_center_right17 = Red;
            }
        }
        /// <summary>
        /// Row toggle named lowvoice over the small right cells. It shares all 17 properties with
        /// border_small_rightClick1 through border_small_rightClick17.
        /// </summary>
        [RelayCommand]
        public void border_lowvoicerightClick1()
        {
            // True only if all 17 small right cells equal Red. One cell switched off by its single
            // toggle is enough to make the next call fill the row instead of clearing it.
            if (WrdcBclkColor_small_right1 == Red & WrdcBclkColor_small_right2 == Red & WrdcBclkColor_small_right3 == Red & WrdcBclkColor_small_right4 == Red & WrdcBclkColor_small_right5 == Red & WrdcBclkColor_small_right6 == Red & WrdcBclkColor_small_right7 == Red & WrdcBclkColor_small_right8 == Red & WrdcBclkColor_small_right9 == Red & WrdcBclkColor_small_right10 == Red & WrdcBclkColor_small_right11 == Red & WrdcBclkColor_small_right12 == Red & WrdcBclkColor_small_right13 == Red & WrdcBclkColor_small_right14 == Red & WrdcBclkColor_small_right15 == Red & WrdcBclkColor_small_right16 == Red & WrdcBclkColor_small_right17 == Red)
            {
                // Clear branch: all small right cells go to DarkGray. Each small right single-cell
                // toggle then sees a non-matching value and turns its cell back on with the next
                // click.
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
            else
            {
                // Fill branch: all 17 small right cells take Red. After this the condition above
                // holds, so the next call clears the row.
                WrdcBclkColor_small_right1 = Red;
                WrdcBclkColor_small_right2 = Red;
                WrdcBclkColor_small_right3 = Red;
                WrdcBclkColor_small_right4 = Red;
                WrdcBclkColor_small_right5 = Red;
                WrdcBclkColor_small_right6 = Red;
                WrdcBclkColor_small_right7 = Red;
                WrdcBclkColor_small_right8 = Red;
                WrdcBclkColor_small_right9 = Red;
                WrdcBclkColor_small_right10 = Red;
                WrdcBclkColor_small_right11 = Red;
                WrdcBclkColor_small_right12 = Red;
                WrdcBclkColor_small_right13 = Red;
                WrdcBclkColor_small_right14 = Red;
                WrdcBclkColor_small_right15 = Red;
                WrdcBclkColor_small_right16 = Red;
                WrdcBclkColor_small_right17 = Red;
            }
        }
    }
}
