/*
 * Toggles a single selected cell in the left-ear grid held on this view model, with one command
 * per mpo column from 11 to 17. Selection state lives only in the brush properties: red means
 * selected and dark gray means idle, so no separate index has to be kept in step. Each command
 * reads its own cell's brush and then takes one of two paths. One path clears just that cell. The
 * other path writes all 68 left-ear brushes (17 columns in each of the mpo, big, center and small
 * groups), which clears any earlier selection in any group in the same call. The toolkit generates
 * a command property for each method marked RelayCommand, which is why the class is partial.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows;
using System.Windows.Media;
namespace NorriRen.Desk.Core.ViewModels.Fitting
{
public partial class FineTurningA16ViewModel:ObservableObject
{
  /// <summary>
  /// Command for mpo column 11, working as a toggle. If this cell is already red, it turns dark
  /// gray and nothing else changes. In any other state, this cell becomes the only red one among
  /// all left-ear cells. Running it twice in a row therefore returns the cell to dark gray, and the
  /// second run leaves every other cell as the first run set it.
  /// </summary>
  [RelayCommand]
  public void border_leftClick11()
  {
  // Selection is detected by text, not by reference. A solid brush's ToString gives its color as
  // #AARRGGBB, and an opaque pure red yields the string tested here, so a red brush made elsewhere
  // with that color also counts as selected. Any other color, including a semi-transparent red,
  // falls to the select path. The property must hold a brush before the first click, since
  // ToString is called on it without a check.
  if (WrdcBclkColor_mpo_left11.ToString() == "#FFFF0000")
  {
   // Deselect path: only this cell is written. If the select path was the last thing to color the
   // grid, this was the single red cell, so no left-ear cell is red afterwards.
   WrdcBclkColor_mpo_left11 =Brushes. DarkGray;
  }
  else
  {
   // Select path: every left-ear brush is assigned, not just the one selected before. Nothing
   // records which cell was red, so writing all 68 is what leaves exactly one red cell afterwards.
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   // The clicked cell is set red in its place in the sequence rather than after all the grays.
   // Each property is assigned exactly once in this block, so the order does not change the end
   // state. Example: with mpo 4 red, this call makes mpo 4 dark gray and mpo 11 red.
   WrdcBclkColor_mpo_left11 = Brushes.Red;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   // The big group is cleared too, so a red cell there turns gray when an mpo cell is selected.
   // Selection is exclusive across all four groups, not only within the mpo group.
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   // Center group, columns 1 to 17, all dark gray. This command never sets any of them red.
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   // Small group, the last 17 assignments. After them, the only left-ear brush that is not dark
   // gray is mpo 11.
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Same toggle for column 12. Only three lines differ from the column 11 command: the test, the
  /// deselect line and the red line. All three must change together when this pattern is used for
  /// another column. Example: with mpo 11 red from the command above, running this one grays mpo 11
  /// and makes mpo 12 red.
  /// </summary>
  [RelayCommand]
  public void border_leftClick12()
  {
  // Only this column's brush is tested. If another cell is red and this one is gray, the branch
  // below still runs and takes the selection over.
  if (WrdcBclkColor_mpo_left12.ToString() == "#FFFF0000")
  {
   // Clearing here does not move the selection to a neighbouring cell. The grid is left with no
   // red left-ear cell at all.
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   // Mpo 11 is grayed here like every other column. This is how a red cell left by the column 11
   // command gives way when column 12 is clicked.
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   // Red goes to column 12 only. Column 11, one line above, has just been set gray.
   WrdcBclkColor_mpo_left12 = Brushes.Red;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   // The big, center and small groups get the same 51 dark gray assignments in every one of these
   // commands. Those assignments do not depend on which column was clicked.
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Column 13 command. Trace of two clicks from an all-gray grid. On the first click the test
  /// fails, all 68 cells go gray and mpo 13 goes red. On the second click the test passes and only
  /// mpo 13 goes gray, so all 68 are gray again.
  /// </summary>
  [RelayCommand]
  public void border_leftClick13()
  {
  // The literal compared here is the same in every column's command. It has to match the text that
  // Brushes.Red gives, because that is the brush the select branch of this method stores.
  if (WrdcBclkColor_mpo_left13.ToString() == "#FFFF0000")
  {
   // Dark gray is also the color the select path gives to idle cells, so a deselected cell looks
   // the same as one that was never chosen.
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   // Column 13 becomes the selected cell. This is the one line in the block that uses a color
   // other than dark gray.
   WrdcBclkColor_mpo_left13 = Brushes.Red;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Column 14 command, with the same outcome as the others. After it runs, either no left-ear cell
  /// is red (because this one was red and is now cleared) or mpo 14 alone is red.
  /// </summary>
  [RelayCommand]
  public void border_leftClick14()
  {
  // A cell holding any color other than this exact red, such as dark gray or some third brush,
  // counts as not selected. Clicking it selects it.
  if (WrdcBclkColor_mpo_left14.ToString() == "#FFFF0000")
  {
   // Only mpo 14 is written here. A red cell in another group, set by other code, would stay red.
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   // Mpo 14 is set red. Columns 1 to 13 above and 15 to 17 below are all gray.
   WrdcBclkColor_mpo_left14 = Brushes.Red;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Column 15 command. The select path writes 68 brushes on every click, even when only two cells
  /// visibly change. Example: mpo 14 goes from red to gray and mpo 15 from gray to red.
  /// </summary>
  [RelayCommand]
  public void border_leftClick15()
  {
  // Because the test runs before any write, a click on the red cell never reaches the
  // gray-everything block. That is what lets a second click clear the selection instead of setting
  // it again.
  if (WrdcBclkColor_mpo_left15.ToString() == "#FFFF0000")
  {
   // Graying the red cell is the whole deselect action. No other brush is touched.
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   // Mpo 15 is set red. Any red cell in the big, center or small groups is cleared by the lines
   // below.
   WrdcBclkColor_mpo_left15 = Brushes.Red;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Column 16 command, the same toggle as above. If column 17 is red, clicking here moves the
  /// selection to 16 in one call.
  /// </summary>
  [RelayCommand]
  public void border_leftClick16()
  {
  // Checks column 16's own brush. The state of columns 15 and 17 plays no part in choosing the
  // branch.
  if (WrdcBclkColor_mpo_left16.ToString() == "#FFFF0000")
  {
   // Column 16 returns to the idle color. The rest of the grid keeps whatever it had.
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   // Mpo 16 is set red. Column 17, on the next line, is grayed in the same pass.
   WrdcBclkColor_mpo_left16 = Brushes.Red;
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
  /// <summary>
  /// Command for column 17, the highest index in each group. It follows the same pattern: clicking
  /// a red cell clears it, and clicking any other cell makes it the only red one.
  /// </summary>
  [RelayCommand]
  public void border_leftClick17()
  {
  // Same red-text test as the other columns, applied to column 17's brush.
  if (WrdcBclkColor_mpo_left17.ToString() == "#FFFF0000")
  {
   // Deselecting column 17 leaves columns 1 to 16 as they were.
   WrdcBclkColor_mpo_left17 = Brushes.DarkGray;
  }
  else
  {
   WrdcBclkColor_mpo_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_mpo_left16 = Brushes.DarkGray; ;
   // Mpo 17 is set red after columns 1 to 16 of the mpo group have been grayed.
   WrdcBclkColor_mpo_left17 = Brushes.Red;
   WrdcBclkColor_big_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_big_left17 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_center_left17 = Brushes.DarkGray; ;
   // The small group is the last group written. Once the block finishes, mpo 17 is the only red
   // left-ear cell.
   WrdcBclkColor_small_left1 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left2 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left3 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left4 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left5 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left6 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left7 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left8 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left9 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left10 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left11 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left12 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left13 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left14 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left15 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left16 = Brushes.DarkGray; ;
   WrdcBclkColor_small_left17 = Brushes.DarkGray; ;
  }
  }
}
}
