/*
 * Runs a single-selection toggle over the right ear's top row of cells, here for columns 8 to 14,
 * using only background brushes. Each command reads its own cell's current brush. If that brush is
 * red, the command turns just that cell dark grey. Otherwise it paints all 68 right-ear cells dark
 * grey (17 columns in each of the mpo, big, center and small rows) and then paints its own mpo
 * cell red. The brush properties are the only state, and every command shares them, so the red
 * brush is the selection marker and no separate index exists. The commands need no particular call
 * order.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Infrastructure;
using NorriRen.Net.Model;
using NorriRen.Region.IServices;
using System.Collections.Concurrent;
using System.Windows.Media;
using HandyControl.Controls;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using LiveChartsCore.Drawing.Segments;
using LiveChartsCore.SkiaSharpView;
using System.Windows.Threading;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using Newtonsoft.Json;
using System.Windows;
using LiveChartsCore;
using LiveChartsCore.Kernel.Events;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Automation;
using System.Windows.Controls;
using NorriRen.Desk.Core.Views.Fitting;
using HandyControl.Tools;
using System.Windows.Controls.Primitives;
using LiveChartsCore.SkiaSharpView.Painting.Effects;
using System.Security.Policy;

namespace NorriRen.Desk.Core.ViewModels.Fitting;

public partial class FineTurningA16ViewModel: ObservableObject
{
    #region 大 MPO RIGHT
    /// <summary>
    /// Toggle for column 8 of the right-ear mpo row. [RelayCommand] makes the toolkit generate an
    /// ICommand property from this method's name with a Command suffix, and a tap is bound to that
    /// property. The method takes no parameter, which is why each column has a method of its own.
    /// The branch taken rests on one string test: a red cell means selected, any other brush means
    /// not selected.
    /// </summary>
    [RelayCommand]
    public void border_rightClick8()
    {
        // SolidColorBrush.ToString gives the colour as #AARRGGBB in upper-case hex. Brushes.Red
        // therefore yields exactly "#FFFF0000", and DarkGray yields "#FFA9A9A9". The test is an
        // ordinal string match on colour, so any solid red brush counts, not only the shared
        // Brushes.Red instance. The property must hold a non-null brush before the first tap,
        // because ToString is called on it directly.
        if (WrdcBclkColor_mpo_right8.ToString() == "#FFFF0000")
        {
            // Deselect path, where only this cell changes. For example, after one tap on 8,
            // mpo_right8 is red and the other 67 cells are grey. A second tap on 8 lands here and
            // leaves all 68 grey. No other cell is touched, so any cell set elsewhere keeps its
            // colour.
            WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // Select path, reached whenever cell 8 is not red, including its first state. No
            // record is kept of which cell was selected before, so the whole right-ear grid is
            // repainted instead of only the old cell. Greying all 68 makes the result the same
            // whatever was selected before.
            WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
            // This is the only assignment that is not grey. Every line targets a different
            // property, so the end state is the same wherever this line sits in the list: one red
            // cell and 67 grey.
            WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // The big, center and small rows are greyed too, including their own column 8. After
            // this tap, mpo_right8 is the only red right-ear cell, whatever these rows showed
            // before.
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
            // The center row is cleared like the big row, since the red marker in this grid is
            // exclusive across all four rows.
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
            // The small row ends the list. Once its 17 lines run, every right-ear cell except
            // mpo_right8 holds DarkGray.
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
    }

    /// <summary>
    /// The same toggle for column 9, with 9 used in both the test and the red assignment. Worked
    /// trace: mpo_right8 is red after a tap on 8. A tap on 9 then finds mpo_right9 grey and takes
    /// the else branch, which turns mpo_right8 grey and mpo_right9 red. The selection moves in one
    /// tap.
    /// </summary>
    [RelayCommand]
    public void border_rightClick9()
    {
        // Only this column's own cell is inspected. Whether some other mpo cell is red has no
        // effect on which branch runs.
        if (WrdcBclkColor_mpo_right9.ToString() == "#FFFF0000")
        {
            // A second tap on 9 ends here and clears the selection without choosing another cell.
            // A third tap selects column 9 again, because its cell is then grey.
            WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // The 68-line list runs mpo 1–17, big 1–17, center 1–17 and small 1–17. It matches the
            // other commands except for which mpo line gets Red. Adding or removing a cell means
            // editing this list in every command, or some taps would leave that cell with an old
            // colour.
            WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
            // Column 9 is set red. mpo_right8 above and mpo_right10 below are greyed, and that is
            // how moving the selection one column clears the old one.
            WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // Big-row cells are reset to grey here even though none of these toggles sets them
            // red. The reset still matters if those brushes held another colour.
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
            // The center row reset follows the same fixed order. The order does not change the
            // result, since each property is assigned once.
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
            // The small row comes last. Its column 9 is greyed like every other cell that is not
            // the mpo cell.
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
    }
    /// <summary>
    /// Toggle for column 10. Worked example of the state rule: a tap on 10 makes it red. A tap on
    /// 12 greys 10 and makes 12 red. Another tap on 10 then selects 10 again, because its cell is
    /// now grey. Whether 12 was red does not decide this.
    /// </summary>
    [RelayCommand]
    public void border_rightClick10()
    {
        // A different shade of red, such as Brushes.DarkRed ("#FF8B0000"), does not match the
        // text, so a tap on a cell with that brush is handled as a select.
        if (WrdcBclkColor_mpo_right10.ToString() == "#FFFF0000")
        {
            // In the usual case the grid is now all grey and no mpo column is marked until the
            // next select.
            WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // The repaint for column 10 starts at column 1. The red line for 10 sits at its own
            // numbered place among the mpo assignments.
            WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
            // Only this line differs from the list in the neighbouring commands. Here column 10 is
            // the one kept red.
            WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // The big row is cleared in full, so column 10 of the big row is also grey after this
            // tap.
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
            // The center row is handled the same way: 17 grey assignments, none of them skipped
            // for column 10.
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
            // The small row finishes the reset, leaving a single red cell in the whole right-ear
            // grid.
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
    }

    /// <summary>
    /// Toggle for column 11. The check and the deselect each touch a single property, so a repeat
    /// tap costs one assignment. A select costs 68 assignments through the property setters.
    /// </summary>
    [RelayCommand]
    public void border_rightClick11()
    {
        // The string is built fresh from the current brush on every tap. A brush assigned from
        // anywhere, not just by these commands, is judged by its colour alone.
        if (WrdcBclkColor_mpo_right11.ToString() == "#FFFF0000")
        {
            // Only mpo_right11 turns grey on this path. The other 67 cells keep whatever brushes
            // they held.
            WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // Select path for column 11. Example: if mpo_right3 is red, this path greys mpo_right3
            // along the way and then makes mpo_right11 red.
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
            // The selected column is marked red here. Columns 1–10 before it and 12–17 after it
            // are grey.
            WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // Column 11 of the big row is not treated specially. The big row has no selected state
            // in these commands.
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
            // The center row reset gives every center cell the same grey brush, whatever colour it
            // had before.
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
            // The small row is the last block. After it, the single-selection rule holds again
            // across all four rows.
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
    }
    /// <summary>
    /// Toggle for column 12. It behaves exactly like its neighbours, and only the column number in
    /// the test, the deselect and the red assignment changes. Those three places must always name
    /// the same column, or a tap would test one cell and paint another.
    /// </summary>
    [RelayCommand]
    public void border_rightClick12()
    {
        // Red means column 12 is already selected. Any other colour, including the grey this grid
        // uses, leads to a select.
        if (WrdcBclkColor_mpo_right12.ToString() == "#FFFF0000")
        {
            // Deselecting column 12 leaves no selected column. The next tap on any column in these
            // toggles will select.
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // The grid is repainted from mpo column 1 onward. The list follows the same row and
            // column order used throughout.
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
            // mpo_right12 is the one red cell. All later lines set DarkGray, so nothing after this
            // line overrides it.
            WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // The big row's 17 cells are greyed, so a red left in that row by other code is
            // cleared by this tap.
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
            // The center row is reset in full. This keeps the exclusive-red rule across the whole
            // right-ear grid, not just within the mpo row.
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
            // The small row's reset ends the select. A second tap on 12 would now take the
            // deselect branch.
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
    }

    /// <summary>
    /// Toggle for column 13. Trace of two commands in a row: a tap on 14 makes mpo_right14 red. A
    /// tap on 13 finds mpo_right13 grey, greys mpo_right14 and makes mpo_right13 red. One selection
    /// remains throughout.
    /// </summary>
    [RelayCommand]
    public void border_rightClick13()
    {
        // Only mpo_right13's colour decides the branch. The rows below the mpo row are never read.
        if (WrdcBclkColor_mpo_right13.ToString() == "#FFFF0000")
        {
            // The deselect changes one property and returns. There is no repaint of the other rows
            // on this path.
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // The select repaint for column 13 uses the same 68-cell order as every other command.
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
            // Column 13 becomes the red cell. Its neighbours 12 and 14 are greyed by the lines
            // around it.
            WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // The big row is cleared including column 13. The mpo row is the only row these
            // toggles ever mark.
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
            // The center row reset is unchanged from the other commands. Columns 1 through 17 are
            // all set to DarkGray.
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
            // The small row is greyed last. The state left behind is one red mpo cell and 67 grey
            // cells.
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
    }
    /// <summary>
    /// Toggle for column 14, the last command in this region. Worked trace: a first tap selects 14.
    /// A second tap deselects it, leaving 68 grey cells. A tap on 8 afterwards selects 8 without
    /// touching 14's branch.
    /// </summary>
    [RelayCommand]
    public void border_rightClick14()
    {
        // As in the other commands, a red test on this cell means it is already selected and the
        // tap should deselect it.
        if (WrdcBclkColor_mpo_right14.ToString() == "#FFFF0000")
        {
            // Only column 14 turns grey. Other cells keep their current brushes.
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
        }
        else
        {
            // Select path for column 14. Every right-ear cell is greyed before, and around, the
            // single red assignment.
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
            // Column 14 is marked red. The three mpo columns after it, 15 to 17, are still greyed
            // by the lines that follow.
            WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.Red;
            WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
            WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;
            // The big row is greyed in full, columns 1 through 17, as in every other toggle.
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
            // The center row reset repeats unchanged and keeps the grid to one red cell.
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
            // The small row closes the select. After it, mpo_right14 is the only red right-ear
            // cell.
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
    }
    #endregion
}
