/*
 * Drives a one-mark highlight over a grid of brush-valued cells in four rows (mpo, big, center,
 * small), with one command per mpo cell. Each command reads only its own mpo cell's brush and
 * compares that brush's text form with opaque red. If the cell is red, the command resets just
 * that cell to DarkGray. Otherwise it writes all 68 cells, making its own cell Red and every other
 * cell DarkGray. The brushes are the only state the commands share, so the current mark exists
 * only as a color. The commands may run in any order, and none of them produces a second red cell
 * among these rows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using Newtonsoft.Json;
using SkiaSharp;
using System.Windows;
using System.Windows.Media;
using ColorConverter = System.Windows.Media.ColorConverter;
using static System.Net.Mime.MediaTypeNames;
using CommunityToolkit.Mvvm.Messaging;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using LiveChartsCore.SkiaSharpView.WPF;
using System.Net.NetworkInformation;

using System.IO.Ports;
using System.Threading.Tasks;
using System.Timers;
using Color = System.Windows.Media.Color;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Reflection.Emit;
using Task = System.Threading.Tasks.Task;
using TaskStatus = System.Threading.Tasks.TaskStatus;
using LiveChartsCore.Themes;
using System.Windows.Media.TextFormatting;


namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// FineTuning视图模型
    /// </summary>
    public partial class FineTurningViewModel : ObservableObject
    {

        /// <summary>
        /// 修改颜色(右耳 MPO输出值)
        /// </summary>
        [RelayCommand]
        public void border_rightClick1()
        {
            // The branch is chosen by the brush's text. A solid color brush prints its color as
            // #AARRGGBB in uppercase hex, and Brushes.Red prints exactly "#FFFF0000". The match is
            // an ordinal string comparison, so any solid brush of opaque pure red counts, not only
            // the shared Red instance. A half-transparent red such as "#80FF0000" does not match
            // and takes the select branch. A null brush makes ToString throw, so this property
            // must hold a brush before the first click.
            if (WrdcBclkColor_mpo_right1.ToString() == "#FFFF0000")
            {
                // Clearing writes only this cell, and every other brush keeps its value. A select
                // branch has already left all the other cells grey, so marking cell 1 and then
                // clicking it again ends with all 68 cells grey.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Selecting writes every cell of the four rows exactly once, this one as Red and
                // the rest as DarkGray, so the outcome does not depend on what was red before.
                // Example: cell 4 is red and cell 1 is clicked, giving cell 4 grey and cell 1 red.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.Red;
                // The static Brushes members are frozen WPF brushes, so one DarkGray object can
                // back all these cells at once and none of them can alter it for the others.
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row is only written here, never read. Whatever it holds has no effect on
                // which branch runs, and after a selection all 17 of its cells are grey.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // The center row uses the same indexes, 1 through 17, as the mpo row. Adding a
                // cell to any row means adding a line to this block in every sibling command.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // The small row is the last of the four. When it finishes, the select branch has
                // made 68 writes, 17 per row, and cell 1 of the mpo row is the only red one.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                // This is the branch's final write. Nothing after it touches a brush, and the
                // method keeps no index or flag of its own, so the grid of colors is the whole
                // record of the selection.
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;
            }

        }

        /// <summary>
        /// [RelayCommand] has the toolkit generate a border_rightClick2Command property that wraps
        /// this method. No parameter and no CanExecute method are given, so the command takes no
        /// argument, is always enabled, and runs this body synchronously on each click.
        /// </summary>
        [RelayCommand]
        public void border_rightClick2()
        {
            // Only cell 2 is tested. If cell 1 is red and cell 2 is grey, the text here is not the
            // red string, so the select branch runs and the mark moves rather than toggles.
            if (WrdcBclkColor_mpo_right2.ToString() == "#FFFF0000")
            {
                // Clearing cell 2 leaves the rest alone. Example: cell 2 is red and is clicked, so
                // cell 2 turns grey and the other 67 cells keep whatever they held.
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Cell 1 comes before the clicked cell in this list and is still reset, because
                // the block covers the whole row, not only the cells after the clicked one.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                // Red is placed at index 2 in this command's row. The index that receives Red is
                // all that ties a command to its cell, so a method whose Red line names another
                // index would mark that other cell.
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row is reset after the mpo row. Each property gets a single assignment
                // and no write depends on an earlier one, so the order of the rows has no effect
                // on the result.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // Every center cell from 1 to 17 turns grey whatever brush it held before. The
                // only non-grey color these commands ever leave is one red mpo cell.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // After this reset, all three rows below the mpo row are uniformly DarkGray,
                // whichever mpo cell was clicked.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                // This closes the 68 writes. Clicking cell 2 three times gives red, then grey,
                // then red again, because the test reads only the current brush.
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;


            }

        }
        /// <summary>
        /// Generates border_rightClick3Command. Like its siblings, it reads one brush and writes
        /// brushes only, so the mark's position lives in the colors and not in a separate field.
        /// </summary>
        [RelayCommand]
        public void border_rightClick3()
        {
            // Only cell 3's text is inspected. A DarkGray brush prints a different #AARRGGBB
            // value, so a grey cell 3 always leads to the select branch.
            if (WrdcBclkColor_mpo_right3.ToString() == "#FFFF0000")
            {
                // This unmarks cell 3. If cell 3 held the single red a select branch left behind,
                // no cell in these rows is red after this line.
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // The select branch starts by greying cells 1 and 2. Cell 3's Red write falls in
                // the middle of the list, and the row still ends with exactly one red cell because
                // every index is written once.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                // Example: clicking 1 and then 3. The line two above greys cell 1, and this line
                // marks cell 3, leaving one red cell.
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // This big-row reset matches the one in every other command. The commands differ
                // only in which mpo index receives Red.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // Each command hard-codes Brushes.DarkGray in its four rows and in its clearing
                // branch. Changing the unmarked color therefore means changing it in all of those
                // places, or the clear and select branches will disagree.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // Worked count: 17 cells × 4 rows = 68 assignments per selection, against a single
                // assignment per clear.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;

            }

        }
        /// <summary>
        /// border_rightClick4Command is generated from this method. The method takes no argument,
        /// so the view chooses the cell only by which of these commands a click is bound to.
        /// </summary>
        [RelayCommand]
        public void border_rightClick4()
        {
            // Checks cell 4. With cell 4 red, the text matches "#FFFF0000", the clear branch runs,
            // and no other cell is written.
            if (WrdcBclkColor_mpo_right4.ToString() == "#FFFF0000")
            {
                // Clearing writes one property. It leaves no red in these rows because the select
                // branches never leave more than one red cell among their own writes.
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Cells 1 to 3 are reset ahead of cell 4's Red. All 17 indexes appear once, none
                // twice, so no later line in the row can overwrite the mark.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                // Cell 4 becomes the only red among the 68. Example: clicking 2 and then 4. After
                // the first click only cell 2 is red; here cell 2 is greyed above and cell 4 is
                // marked.
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row is reset even though the click is on the mpo row, so selecting any
                // mpo cell also greys the whole block beneath it.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // The center row is written on select and never on clear. A clear therefore leaves
                // these 17 cells exactly as the preceding select left them.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // These are the last 17 writes. With them this branch leaves the same state as
                // command 1's branch, apart from which mpo cell holds Red.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;

            }

        }
        /// <summary>
        /// Generates border_rightClick5Command. The method has no async work and no return value,
        /// so the command runs it on the thread that invokes Execute, which for a click binding is
        /// the UI thread.
        /// </summary>
        [RelayCommand]
        public void border_rightClick5()
        {
            // Only cell 5 is read. Any brush whose text differs from the red string, whether grey
            // or a translucent red, counts as unmarked and leads to selection.
            if (WrdcBclkColor_mpo_right5.ToString() == "#FFFF0000")
            {
                // A second click on a red cell 5 turns it grey, and a third click marks it again.
                // No counter is kept, so the toggle relies only on the brush's current text.
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // Before cell 5 is marked, cells 1 to 4 turn grey. If one of them held the
                // previous mark, that mark is removed here without that cell's own command
                // running.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                // Red lands between the writes for cells 4 and 6. Example: clicking 7 and then 5
                // greys cell 7 a few lines below this one and leaves cell 5 red.
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row is reset in full: 17 DarkGray writes, the same as in every other
                // select branch.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // Center cells 1 to 17 are greyed. This row is never compared against anything, so
                // its prior brushes, even null ones, cause no exception here.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // The small row ends the reset. This branch never reads a brush other than cell 5,
                // so no other null brush can make it throw.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;

            }

        }
        /// <summary>
        /// Generates border_rightClick6Command. Its logic is the same as its siblings', with index
        /// 6 as both the cell it tests and the cell it marks.
        /// </summary>
        [RelayCommand]
        public void border_rightClick6()
        {
            // Tests cell 6 by its color text. If cell 6 is already red, control never reaches the
            // 68 writes, so the other rows stay exactly as they were.
            if (WrdcBclkColor_mpo_right6.ToString() == "#FFFF0000")
            {
                // Only cell 6 is reset on this path. A red cell elsewhere in the mpo row, if one
                // were present, would stay red, since this branch names no other cell.
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // The select branch writes cells 1 to 5 grey first. Cell 6's Red comes next, and
                // cells 7 to 17 follow, so the row is fully determined by this block.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                // Cell 6 is the new mark. Example: clicking 3 and then 6 greys cell 3 three lines
                // above this one and marks cell 6.
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row is reset to DarkGray. A later clear of cell 6 will not write this
                // row, so it stays grey after the clear.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // The center row gets the same grey reset. Its 17 lines are independent writes and
                // can be reordered without changing the result.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // The small row gets its 17 grey writes, which brings the branch total to 68 with
                // exactly one Red.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;

            }


        }
        /// <summary>
        /// Generates border_rightClick7Command. Like the other commands in this class, it runs its
        /// body on each click and may follow any other command in any order.
        /// </summary>
        [RelayCommand]
        public void border_rightClick7()
        {
            // Reads cell 7's brush text. Example: after clicking 7 once, the text is "#FFFF0000"
            // and the next click takes the clear branch; after any other cell's command, cell 7 is
            // grey and this click selects.
            if (WrdcBclkColor_mpo_right7.ToString() == "#FFFF0000")
            {
                // Clears only cell 7 and writes no other row. Marking 7 and then clicking 7 again
                // therefore leaves all 68 cells grey.
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.DarkGray;
            }
            else
            {
                // The row reset starts at cell 1 and runs through cell 6 before the mark. Every
                // index from 1 to 17 gets exactly one write in this block.
                this.WrdcBclkColor_mpo_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right6 = System.Windows.Media.Brushes.DarkGray;
                // Red goes to cell 7. Example: clicking 5 and then 7 greys cell 5 two lines above
                // this one and marks cell 7, keeping a single red cell.
                this.WrdcBclkColor_mpo_right7 = System.Windows.Media.Brushes.Red;
                this.WrdcBclkColor_mpo_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_mpo_right17 = System.Windows.Media.Brushes.DarkGray;

                // The big row turns grey whatever it held. This command reads none of these cells,
                // so their brushes never change its branch.
                this.WrdcBclkColor_big_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_big_right17 = System.Windows.Media.Brushes.DarkGray;

                // The center row gets the same 17 grey writes. A maintainer changing the cell
                // count must change this list in every command's center block.
                this.WrdcBclkColor_center_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right16 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_center_right17 = System.Windows.Media.Brushes.DarkGray;

                // The small row reset begins, the last of the four rows written on select.
                this.WrdcBclkColor_small_right1 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right2 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right3 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right4 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right5 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right6 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right7 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right8 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right9 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right10 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right11 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right12 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right13 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right14 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right15 = System.Windows.Media.Brushes.DarkGray;
                this.WrdcBclkColor_small_right16 = System.Windows.Media.Brushes.DarkGray;
                // Final write: after it, cell 7 is the only Red among the 68 cells this method
                // touches, and the method returns without keeping any other state.
                this.WrdcBclkColor_small_right17 = System.Windows.Media.Brushes.DarkGray;

            }

        }

    }

}
