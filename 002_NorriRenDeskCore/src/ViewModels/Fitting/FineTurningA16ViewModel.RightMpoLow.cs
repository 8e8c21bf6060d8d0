/*
 * Seven right-click commands share one pattern, each tied to one marker index of the output-limit
 * (MPO) curve area. Each command reads only its own marker's colour property. It either clears
 * that one property or writes all 68 colour properties: four groups (mpo, big, center, small) of
 * 17 indexes each. In the highlight branch exactly one property gets Red and the other 67 get
 * DarkGray, so the view sees at most one highlighted marker at a time. The commands need no
 * particular call order, because each one decides its branch from the current colour alone.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.ViewModels.Fitting;
using NorriRen.Infrastructure;
using NorriRen.Region.IServices;
using NorriRen.Region.Services;
using LiveChartsCore.Defaults;
using LiveChartsCore.Geo;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.SKCharts;
using LiveChartsCore;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// A16 验配-精调
    /// </summary>
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region  MPO曲线右键
        /// <summary>
        /// MPO曲线区域右键曲线1
        /// </summary>
        [RelayCommand]
        public void border_rightClick1()
        {
            // Whether marker 1 is already highlighted is read from the text of its colour, not
            // from a separate flag. The test works only while Red's ToString yields exactly
            // "#FFFF0000"; if Red had any other text, every click would take the highlight branch
            // and the marker could never be toggled off. The property must hold a non-null value
            // here, since ToString is called on it directly.
            if (WrdcBclkColor_mpo_right1.ToString() == "#FFFF0000")
            {
                // Toggle-off path: only marker 1 changes, and nothing else is reset. The highlight
                // branch already greyed every other marker, so after this line none of the markers
                // lit by these commands is red. Example: marker 1 is red and is right-clicked
                // again, so marker 1 turns dark grey and the other 67 properties stay untouched.
                WrdcBclkColor_mpo_right1 = DarkGray;
            }
            else
            {
                // Highlight path: marker 1 becomes red and each of the other 67 properties in the
                // four groups of 17 is forced to dark grey, whatever was lit before. Example:
                // marker 4 is red and marker 1 is right-clicked. Marker 1's text does not match,
                // so this branch runs, marker 1 turns red and marker 4 turns grey.
                WrdcBclkColor_mpo_right1 = Red;
                // Markers 2 to 7 are greyed one by one. Each of the seven methods repeats this
                // list with only its own index set to Red, so adding or renumbering a marker means
                // editing the matching line in every method of this region.
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                WrdcBclkColor_mpo_right7 = DarkGray;

                // Indexes 8 to 17 of the mpo group are greyed as well, even though no command in
                // this region ever sets them red. Any red value held by one of them is therefore
                // cleared by this click too.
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

                // The big group is cleared in full, indexes 1 to 17, so a highlight in that group
                // cannot stay lit next to the new MPO selection. Every index gets the same
                // DarkGray value and none is read first.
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

                // The center group follows the same rule: all 17 properties are written dark grey
                // unconditionally, so the assignment happens even when a property is already grey.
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

                // The small group is the last of the four. Once it is cleared, this branch has
                // written 68 properties, one Red and 67 DarkGray, and the method returns with no
                // other effect. The same count holds for every command in this region.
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
        /// MPO曲线区域右键曲线2
        /// </summary>
        [RelayCommand]
        public void border_rightClick2()
        {
            // The same red test runs on marker 2's own property, and only that property decides
            // the branch. If marker 5 is red and marker 2 is grey, right-clicking 2 moves the
            // highlight to 2 instead of toggling anything off.
            if (WrdcBclkColor_mpo_right2.ToString() == "#FFFF0000")
            {
                // Clearing marker 2 leaves every other marker as it is. The highlight branch had
                // already greyed them all, so this returns the area to no highlighted marker.
                // Example: from all grey, right-clicking 2 twice gives red and then grey.
                WrdcBclkColor_mpo_right2 = DarkGray;
            }
            else
            {
                // Marker 1 is greyed here so that a red marker 1 from the previous selection does
                // not stay lit beside marker 2. All 68 writes go to distinct properties before the
                // method returns, so the end state does not depend on their order.
                WrdcBclkColor_mpo_right1 = DarkGray;
                // The single Red assignment sits at index 2 in this method. Every other line
                // matches marker 1's method, which is the pattern to copy when another marker
                // command is added.
                WrdcBclkColor_mpo_right2 = Red;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                WrdcBclkColor_mpo_right7 = DarkGray;

                // The upper mpo indexes, 8 to 17, are greyed unconditionally, as in every command
                // of this region.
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

                // The other three groups are cleared as well, so a right-click on marker 2 also
                // removes any red left in the big, center or small groups.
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
        /// MPO曲线区域右键曲线3
        /// </summary>
        [RelayCommand]
        public void border_rightClick3()
        {
            // Example: with all markers grey, right-clicking 3 finds text other than "#FFFF0000",
            // so the else branch runs. Right-clicking 3 again finds the matching text, and only
            // the first branch runs.
            if (WrdcBclkColor_mpo_right3.ToString() == "#FFFF0000")
            {
                // Only marker 3 is reset. This branch never sets anything red, so toggling off can
                // never move the highlight to another marker.
                WrdcBclkColor_mpo_right3 = DarkGray;
            }
            else
            {
                // Markers 1 and 2 are greyed before marker 3 is set red. None of these writes
                // touches marker 3's property, so marker 3 is red afterward no matter which marker
                // was lit before.
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                // This is the only Red write in the method. Two Red writes in one method would
                // break the rule that a highlight leaves exactly one of the 68 properties red.
                WrdcBclkColor_mpo_right3 = Red;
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

                // Clearing big, center and small here means a right-click in the MPO area always
                // removes a highlight left in those three groups, even though this method never
                // reads them.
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
        /// MPO曲线区域右键曲线4
        /// </summary>
        [RelayCommand]
        public void border_rightClick4()
        {
            // The text comparison uses string equality, which is ordinal and case-sensitive. It
            // passes only for the exact text "#FFFF0000"; a red colour whose ToString produced any
            // other form counts as not highlighted, and the click highlights again instead of
            // clearing.
            if (WrdcBclkColor_mpo_right4.ToString() == "#FFFF0000")
            {
                // Toggle-off for marker 4 is a single write, while the highlight branch below
                // always performs 68.
                WrdcBclkColor_mpo_right4 = DarkGray;
            }
            else
            {
                // Markers 1 to 3 are greyed before marker 4 is set, and 5 to 7 after. Marker 4
                // keeps Red at the end because none of the surrounding writes target it.
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = Red;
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

                // The big group is cleared with the same 17 writes as in every command here, so
                // its state after a marker-4 highlight is all dark grey.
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
        /// MPO曲线区域右键曲线5
        /// </summary>
        [RelayCommand]
        public void border_rightClick5()
        {
            // Worked case: marker 3 is red and marker 5 is right-clicked. Marker 5 reads as grey,
            // so the else branch sets 5 red and writes 3 dark grey, leaving one red marker. A
            // further right-click on 5 matches the red text and greys it.
            if (WrdcBclkColor_mpo_right5.ToString() == "#FFFF0000")
            {
                // Only the clicked marker is greyed here, and the others keep whatever they hold.
                // Under the one-red rule kept by the highlight branch, they are already dark grey.
                WrdcBclkColor_mpo_right5 = DarkGray;
            }
            else
            {
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                // Index 5 is the one Red in this method's list of 68 assignments. The lines above
                // and below it grey the rest of the mpo group.
                WrdcBclkColor_mpo_right5 = Red;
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

                // The big, center and small groups are reset below exactly as in the other six
                // commands, so any of the seven markers leaves those 51 properties dark grey when
                // highlighted.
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
        /// MPO曲线区域右键曲线6
        /// </summary>
        [RelayCommand]
        public void border_rightClick6()
        {
            // The branch depends only on marker 6's colour text, and the other 67 properties are
            // never read. A red marker elsewhere does not stop marker 6 from being highlighted,
            // and it is greyed in the else branch.
            if (WrdcBclkColor_mpo_right6.ToString() == "#FFFF0000")
            {
                // After this write, marker 6 is grey. If it was the only red marker, no marker in
                // the four groups is highlighted until the next right-click.
                WrdcBclkColor_mpo_right6 = DarkGray;
            }
            else
            {
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                // Marker 6 turns red here. Markers 1 to 5 above and 7 below are greyed, so exactly
                // one of the seven selectable markers is lit.
                WrdcBclkColor_mpo_right6 = Red;
                WrdcBclkColor_mpo_right7 = DarkGray;

                // The greys for indexes 8 to 17 are kept even though only indexes 1 to 7 have
                // commands in this region, so all 17 mpo properties end in a known state.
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
        /// MPO曲线区域右键曲线7
        /// </summary>
        [RelayCommand]
        public void border_rightClick7()
        {
            // Marker 7 is the highest index with a command here. Its test and branches match the
            // other six, differing only in which property is read and which one is set red.
            if (WrdcBclkColor_mpo_right7.ToString() == "#FFFF0000")
            {
                // Second right-click on a red marker 7: only this property goes dark grey, so the
                // other groups keep the dark grey left by the earlier highlight.
                WrdcBclkColor_mpo_right7 = DarkGray;
            }
            else
            {
                WrdcBclkColor_mpo_right1 = DarkGray;
                WrdcBclkColor_mpo_right2 = DarkGray;
                WrdcBclkColor_mpo_right3 = DarkGray;
                WrdcBclkColor_mpo_right4 = DarkGray;
                WrdcBclkColor_mpo_right5 = DarkGray;
                WrdcBclkColor_mpo_right6 = DarkGray;
                // Red is written last among markers 1 to 7 in this method, after the six greys
                // above. The writes are independent, so the order has no effect on the result.
                WrdcBclkColor_mpo_right7 = Red;

                // Indexes 8 to 17 of the mpo group are greyed again here, so marker 7's highlight
                // also clears any red among them.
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

                // The small group's 17 writes finish this branch. After it, marker 7 is the only
                // red value among the 68 colour properties that this region writes.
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
        #endregion
    }
}
