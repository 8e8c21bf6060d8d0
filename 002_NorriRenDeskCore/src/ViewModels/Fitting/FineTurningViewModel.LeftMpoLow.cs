/*
 * Handles clicks on one row of 17 left-side cells by recolouring a grid of 68 cells, made of the
 * mpo, big, center and small rows, through settable Brush properties on this partial
 * ObservableObject class. Every method follows the same pattern, with a different index in the mpo
 * row. It first reads that index's current colour and compares its string form with the text
 * Colors.Red prints. If they match, it only greys that one cell. Otherwise it writes all 68
 * properties: the chosen mpo cell turns Red and every other cell turns DarkGray. No method reads
 * any state except its own mpo cell, so the calls can come in any order.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Net.Model;
using NorriRen.Region.IServices;
using NorriRen.Region.Services;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows;
using System.Windows.Media;
using Colors = System.Windows.Media.Brushes; // the cells are Brush properties: Colors.X here is the brush of that colour

namespace NorriRen.Desk.Core.ViewModels.Fitting;
public partial class FineTurningViewModel : ObservableObject
{
    /// <summary>
    /// The [RelayCommand] attribute makes the toolkit generate an ICommand property named
    /// border_leftClick4Command that runs this method, so the view binds to that name. Each call
    /// either clears mpo cell 4 or makes it the only red cell among the 68.
    /// </summary>
    [RelayCommand]
    public void border_leftClick4()
    {
        // This is a text comparison, not Color equality: only a colour whose hex string is exactly
        // "#FFFF0000" counts as selected. DarkGray prints "#FFA9A9A9" and so takes the else path,
        // as does any colour the cell had before its first click.
        if (WrdcBclkColor_mpo_left4.ToString() == "#FFFF0000")
        {
            // Deselect path: only this one property changes. The other 67 cells keep whatever
            // colour they already have, so no other cell is selected in its place.
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
        }
        else
        {
            // Select path: every mpo cell is written, including the ones that are already grey, so
            // any earlier red cell in this row goes back to DarkGray. For example, if cell 7 was
            // red and cell 4 is clicked, cell 7 ends grey here and cell 4 ends red.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            // The only Red assignment in this branch. No assignment reads another property, so
            // moving this line within the branch leaves the same final state.
            this.WrdcBclkColor_mpo_left4 = Colors.Red;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // The big row is greyed in full, index 4 included. The selection lives only in the mpo
            // row, and the other three rows never hold a red cell after this branch.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row gets the same reset. Seventeen writes per row, times four rows, gives
            // the 68 properties this branch sets.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // The small row is the last of the four. After this, exactly one of the 68 properties
            // is Red.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Generated command border_leftClick5Command calls this. It works like the index-4 handler,
    /// with mpo cell 5 as the tested and highlighted cell.
    /// </summary>
    [RelayCommand]
    public void border_leftClick5()
    {
        // Worked case: the first click finds a non-red value and goes to the else branch, which
        // makes cell 5 Red. A second click then finds "#FFFF0000", so it takes the branch above
        // and greys cell 5 again.
        if (WrdcBclkColor_mpo_left5.ToString() == "#FFFF0000")
        {
            // After this, cell 5 is DarkGray. If the last select came from one of these handlers,
            // no cell in the grid is red any more.
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
        }
        else
        {


            // The whole mpo row is reset before cell 5 is set. This is what keeps a single
            // selection: clicking 5 after 8 turns 8 grey here.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            // Cell 5 becomes the selected cell. The next click on it will match the red check and
            // deselect it.
            this.WrdcBclkColor_mpo_left5 = Colors.Red;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // Big-row cells, including big_left5, always end DarkGray on this path, whatever they
            // held before.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row is forced to DarkGray as well, so a red cell set elsewhere in this
            // row does not survive a selection.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // Small-row reset, the last of the four rows written on every selection.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Generated as border_leftClick6Command. It toggles mpo cell 6: red goes to grey, and any
    /// other colour makes cell 6 the one red cell among the 68.
    /// </summary>
    [RelayCommand]
    public void border_leftClick6()
    {
        // The check reads only cell 6. Whether some other mpo cell is red does not affect which
        // branch runs; that cell is handled by the blanket reset in the else branch.
        if (WrdcBclkColor_mpo_left6.ToString() == "#FFFF0000")
        {
            // Grey is set on this cell alone. Other cells are not examined or changed on deselect.
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
        }
        else
        {
            // Cells 1 to 5 and 7 to 17 of the mpo row go grey, and cell 6 is set red in the same
            // sequence.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            // Selected cell for this handler. The string check at the top recognises exactly this
            // value on the next click.
            this.WrdcBclkColor_mpo_left6 = Colors.Red;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // The big row is reset in full, with no skipped index.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row is reset in full, the same as the big row.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // Small row: 17 writes that end the select path with only mpo cell 6 red.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Bound as border_leftClick7Command. It toggles mpo cell 7 using the same red-string test and
    /// full-grid reset as the neighbouring handlers.
    /// </summary>
    [RelayCommand]
    public void border_leftClick7()
    {
        // Worked case: if cell 7 was set to Colors.Red by the else branch below, ToString gives
        // "#FFFF0000" and the cell is deselected; DarkGray ("#FFA9A9A9") selects it instead.
        if (WrdcBclkColor_mpo_left7.ToString() == "#FFFF0000")
        {
            // The deselect leaves the grid with no red cell, provided these handlers were the last
            // to change it.
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
        }
        else
        {
            // Selecting cell 7 always rewrites the entire mpo row, so a previous choice such as
            // cell 4 is cleared here.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            // Cell 7 is the only mpo property set to Red in this method.
            this.WrdcBclkColor_mpo_left7 = Colors.Red;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // The big row is greyed whatever its earlier contents were.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row is greyed in full.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // The small row is greyed in full, which completes the 68 writes.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Generated command border_leftClick8Command. Its toggle and exclusive selection work the same
    /// way for mpo cell 8.
    /// </summary>
    [RelayCommand]
    public void border_leftClick8()
    {
        // Only an exact "#FFFF0000" string counts as selected; any other colour falls through to
        // the select path.
        if (WrdcBclkColor_mpo_left8.ToString() == "#FFFF0000")
        {
            // Deselect touches mpo cell 8 only.
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
        }
        else
        {
            // Resets mpo cells 1 to 17, with cell 8 taking Red below. For example, clicking 8
            // after 5 leaves cell 5 grey and cell 8 red.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            // The new selection. A repeat click on cell 8 hits the red check and clears it.
            this.WrdcBclkColor_mpo_left8 = Colors.Red;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // Big-row cells all become DarkGray, big_left8 included.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // Center-row cells all become DarkGray.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // Small-row cells all become DarkGray, ending the select path.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Runs from border_leftClick9Command and toggles mpo cell 9 in the grid of 68 cells.
    /// </summary>
    [RelayCommand]
    public void border_leftClick9()
    {
        // Reads only mpo cell 9's current colour to pick the branch.
        if (WrdcBclkColor_mpo_left9.ToString() == "#FFFF0000")
        {
            // Deselect: cell 9 turns grey and nothing else changes.
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
        }
        else
        {
            // The select path overwrites the full mpo row so that no earlier red cell remains next
            // to the new one.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            // Marks cell 9 as the single red cell.
            this.WrdcBclkColor_mpo_left9 = Colors.Red;
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // The big row is reset in full.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row is reset in full.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // The small row is reset in full. Exactly one of the 68 cells, mpo cell 9, ends Red.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }

    /// <summary>
    /// Bound as border_leftClick10Command. It toggles mpo cell 10 with the same pattern: clear it
    /// if red, otherwise make it the only red cell.
    /// </summary>
    [RelayCommand]
    public void border_leftClick10()
    {
        // Worked case: with cell 10 DarkGray, the string "#FFA9A9A9" differs from "#FFFF0000", so
        // the else branch runs. A second click sees red and takes the deselect path.
        if (WrdcBclkColor_mpo_left10.ToString() == "#FFFF0000")
        {
            // Deselect affects mpo cell 10 alone; the rest of the grid is left unchanged.
            this.WrdcBclkColor_mpo_left10 = Colors.DarkGray;
        }
        else
        {
            // All 17 mpo cells are assigned, so cell 10 ends as the only red one in the row.
            this.WrdcBclkColor_mpo_left1 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left2 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left3 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left4 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left5 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left6 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left7 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left8 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left9 = Colors.DarkGray;
            // Red goes to cell 10, the value the check at the top treats as selected.
            this.WrdcBclkColor_mpo_left10 = Colors.Red;
            this.WrdcBclkColor_mpo_left11 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left12 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left13 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left14 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left15 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left16 = Colors.DarkGray;
            this.WrdcBclkColor_mpo_left17 = Colors.DarkGray;

            // The big row is cleared to DarkGray.
            this.WrdcBclkColor_big_left1 = Colors.DarkGray;
            this.WrdcBclkColor_big_left2 = Colors.DarkGray;
            this.WrdcBclkColor_big_left3 = Colors.DarkGray;
            this.WrdcBclkColor_big_left4 = Colors.DarkGray;
            this.WrdcBclkColor_big_left5 = Colors.DarkGray;
            this.WrdcBclkColor_big_left6 = Colors.DarkGray;
            this.WrdcBclkColor_big_left7 = Colors.DarkGray;
            this.WrdcBclkColor_big_left8 = Colors.DarkGray;
            this.WrdcBclkColor_big_left9 = Colors.DarkGray;
            this.WrdcBclkColor_big_left10 = Colors.DarkGray;
            this.WrdcBclkColor_big_left11 = Colors.DarkGray;
            this.WrdcBclkColor_big_left12 = Colors.DarkGray;
            this.WrdcBclkColor_big_left13 = Colors.DarkGray;
            this.WrdcBclkColor_big_left14 = Colors.DarkGray;
            this.WrdcBclkColor_big_left15 = Colors.DarkGray;
            this.WrdcBclkColor_big_left16 = Colors.DarkGray;
            this.WrdcBclkColor_big_left17 = Colors.DarkGray;

            // The center row is cleared to DarkGray.
            this.WrdcBclkColor_center_left1 = Colors.DarkGray;
            this.WrdcBclkColor_center_left2 = Colors.DarkGray;
            this.WrdcBclkColor_center_left3 = Colors.DarkGray;
            this.WrdcBclkColor_center_left4 = Colors.DarkGray;
            this.WrdcBclkColor_center_left5 = Colors.DarkGray;
            this.WrdcBclkColor_center_left6 = Colors.DarkGray;
            this.WrdcBclkColor_center_left7 = Colors.DarkGray;
            this.WrdcBclkColor_center_left8 = Colors.DarkGray;
            this.WrdcBclkColor_center_left9 = Colors.DarkGray;
            this.WrdcBclkColor_center_left10 = Colors.DarkGray;
            this.WrdcBclkColor_center_left11 = Colors.DarkGray;
            this.WrdcBclkColor_center_left12 = Colors.DarkGray;
            this.WrdcBclkColor_center_left13 = Colors.DarkGray;
            this.WrdcBclkColor_center_left14 = Colors.DarkGray;
            this.WrdcBclkColor_center_left15 = Colors.DarkGray;
            this.WrdcBclkColor_center_left16 = Colors.DarkGray;
            this.WrdcBclkColor_center_left17 = Colors.DarkGray;

            // The small row is cleared to DarkGray, the last of the 68 writes on the select path.
            this.WrdcBclkColor_small_left1 = Colors.DarkGray;
            this.WrdcBclkColor_small_left2 = Colors.DarkGray;
            this.WrdcBclkColor_small_left3 = Colors.DarkGray;
            this.WrdcBclkColor_small_left4 = Colors.DarkGray;
            this.WrdcBclkColor_small_left5 = Colors.DarkGray;
            this.WrdcBclkColor_small_left6 = Colors.DarkGray;
            this.WrdcBclkColor_small_left7 = Colors.DarkGray;
            this.WrdcBclkColor_small_left8 = Colors.DarkGray;
            this.WrdcBclkColor_small_left9 = Colors.DarkGray;
            this.WrdcBclkColor_small_left10 = Colors.DarkGray;
            this.WrdcBclkColor_small_left11 = Colors.DarkGray;
            this.WrdcBclkColor_small_left12 = Colors.DarkGray;
            this.WrdcBclkColor_small_left13 = Colors.DarkGray;
            this.WrdcBclkColor_small_left14 = Colors.DarkGray;
            this.WrdcBclkColor_small_left15 = Colors.DarkGray;
            this.WrdcBclkColor_small_left16 = Colors.DarkGray;
            this.WrdcBclkColor_small_left17 = Colors.DarkGray;
        }
    }
}
