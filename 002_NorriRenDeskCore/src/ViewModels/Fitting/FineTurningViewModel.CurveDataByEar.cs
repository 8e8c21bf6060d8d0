/*
 * For each ear whose flag is 1, sends that ear's stored device settings and model name to
 * IAlgorithmServices.curveData, then copies the reply into this view model. The reply's three rows
 * become the big, center and small point series for that ear. They come from curve when the first
 * argument is 0 and from curveGain otherwise, with points spaced 500 apart on the x axis. The same
 * reply fills the seventeen per-band mpo, cr, small, center and big fields, and its cfg replaces
 * that ear's settings on MianViewModel.VM. One request object and one requestId serve both ears,
 * and the right ear is always handled before the left. An ear whose stored settings are null is
 * skipped, and its series and fields keep their old values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using NorriRen.Net.Model.ViewModels.DTO;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media.Animation;

namespace NorriRen.Desk.Core.ViewModels.Fitting;
public partial class FineTurningViewModel : ObservableObject
{
    /// <summary>
    /// tpye picks the source rows: 0 reads curve, any other value reads curveGain. left and right
    /// act only when exactly 1, so passing 0, 2 or -1 skips that ear. With both set to 1 the
    /// service is called twice, right first, and each ear's settings are replaced by its own reply.
    /// Nothing is returned; all results land in bound properties, in the chart collections and in
    /// MianViewModel.VM.
    /// </summary>
    public void GetCurveDataByEar(int tpye, int left, int right)
    {
        // A single request object is built once and reused for both ears. Only model and cfg are
        // reassigned before each ear's call, so every other field is identical in the right and
        // left requests.
        curveDataInfoDTO dTO = new curveDataInfoDTO();
        // The Guid is drawn once per call to this method, so when both ears are processed the two
        // requests carry the same requestId.
        dTO.requestId = Guid.NewGuid();
        // xx, po, data and chipType get the same fixed values on every call. data starts as an
        // empty list, and nothing in this method adds to it.
        dTO.xx = 0;
        dTO.po = 0;
        dTO.data = new List<int[]>();
        dTO.chipType = 1;
        // mode is read from this instance's model member at the moment of the call, so a change
        // made to it afterwards does not reach a request already built.
        dTO.mode = model;
        // The right ear is processed only when its flag equals 1. With any other value nothing in
        // this block runs, and the right chart series and fields keep their current contents.
        if (right == 1)
        {
            // Without stored right-ear settings there is nothing to send, so the request is
            // skipped entirely. The right series are not cleared in that case.
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // The model name falls back to an empty string both when no item is selected and
                // when the selected item's modelName is null, empty or whitespace. So dTO.model is
                // never null when the request is sent.
                if (MianViewModel.VM.overall_selectItemright != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                    {
                        dTO.model = MianViewModel.VM.overall_selectItemright.modelName;
                    }
                    else
                    {
                        dTO.model = "";
                    }
                }
                else
                {

                    dTO.model = "";
                }

                // The request carries the settings currently stored for the right ear. Whatever
                // curveData returns in cfg is written back over them at the end of this block.
                dTO.cfg = MianViewModel.VM.ASPinfoModel_right;
                // The call is synchronous and its result is used at once. A null reply, or one
                // missing curve, curveGain, yMax or ratio, throws on first access before any
                // write-back of settings happens.
                var dataright = IAlgorithmServices.curveData(dTO);
                // This branch chooses which set of rows feeds both the chart series and the small,
                // center and big fields. The mpo and cr fields are filled from yMax and ratio in
                // either branch.
                if (tpye == 0)
                {
                    // i is the x coordinate of each point and grows by 500 per value. With 16
                    // values, for example, the points fall at x = 0, 500, 1000, … 7500.
                    int i = 0;
                    // The collection is cleared and refilled in place rather than replaced.
                    // Anything holding a reference to it therefore keeps the same object and sees
                    // the new points; without Clear the old points would stay in front of the new
                    // ones.
                    observableValuesbigright.Clear();
                    // Row 2 feeds the big series, row 1 the center series and row 0 the small
                    // series. The same row-to-series mapping is used for the fields below and in
                    // both ears.
                    foreach (var item in dataright.curve[2])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuesbigright.Add(observablePoint);
                        i = i + 500;
                    }
                    // i must go back to 0 before each series, or the center points would continue
                    // from where the big points stopped. With 16 values they would start at x =
                    // 8000 instead of 0.
                    i = 0;
                    observableValuescenterright.Clear();
                    foreach (var item in dataright.curve[1])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuescenterright.Add(observablePoint);
                        i = i + 500;
                    }
                    // Reset again so the small series also starts at x = 0 and lines up with the
                    // other two.
                    i = 0;
                    observableValuessmallright.Clear();
                    foreach (var item in dataright.curve[0])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuessmallright.Add(observablePoint);
                        i = i + 500;
                    }
                    // yMax must hold at least 16 entries (indexes 0 to 15), or an index exception
                    // stops the method partway. If the entries are fractional, Convert.ToInt32
                    // rounds to the nearest integer with ties to even, so 2.5 becomes 2 and 3.5
                    // becomes 4. An entry outside the int range throws OverflowException.
                    Wrdc_mpo_right1 = Convert.ToInt32(dataright.yMax[0]);
                    Wrdc_mpo_right2 = Convert.ToInt32(dataright.yMax[1]);
                    Wrdc_mpo_right3 = Convert.ToInt32(dataright.yMax[2]);
                    Wrdc_mpo_right4 = Convert.ToInt32(dataright.yMax[3]);
                    Wrdc_mpo_right5 = Convert.ToInt32(dataright.yMax[4]);
                    Wrdc_mpo_right6 = Convert.ToInt32(dataright.yMax[5]);
                    Wrdc_mpo_right7 = Convert.ToInt32(dataright.yMax[6]);
                    Wrdc_mpo_right8 = Convert.ToInt32(dataright.yMax[7]);
                    Wrdc_mpo_right9 = Convert.ToInt32(dataright.yMax[8]);
                    Wrdc_mpo_right10 = Convert.ToInt32(dataright.yMax[9]);
                    Wrdc_mpo_right11 = Convert.ToInt32(dataright.yMax[10]);
                    Wrdc_mpo_right12 = Convert.ToInt32(dataright.yMax[11]);
                    Wrdc_mpo_right13 = Convert.ToInt32(dataright.yMax[12]);
                    Wrdc_mpo_right14 = Convert.ToInt32(dataright.yMax[13]);
                    Wrdc_mpo_right15 = Convert.ToInt32(dataright.yMax[14]);
                    Wrdc_mpo_right16 = Convert.ToInt32(dataright.yMax[15]);
                    // The seventeenth field repeats element 15, the same value as the sixteenth.
                    // The reply therefore needs only 16 entries per array for all seventeen fields
                    // to be filled.
                    Wrdc_mpo_right17 = Convert.ToInt32(dataright.yMax[15]);
                    wrdc_cr_right1 = Convert.ToDouble(dataright.ratio[0]);
                    wrdc_cr_right2 = Convert.ToDouble(dataright.ratio[1]);
                    wrdc_cr_right3 = Convert.ToDouble(dataright.ratio[2]);
                    wrdc_cr_right4 = Convert.ToDouble(dataright.ratio[3]);
                    wrdc_cr_right5 = Convert.ToDouble(dataright.ratio[4]);
                    wrdc_cr_right6 = Convert.ToDouble(dataright.ratio[5]);
                    wrdc_cr_right7 = Convert.ToDouble(dataright.ratio[6]);
                    wrdc_cr_right8 = Convert.ToDouble(dataright.ratio[7]);
                    wrdc_cr_right9 = Convert.ToDouble(dataright.ratio[8]);
                    wrdc_cr_right10 = Convert.ToDouble(dataright.ratio[9]);
                    wrdc_cr_right11 = Convert.ToDouble(dataright.ratio[10]);
                    wrdc_cr_right12 = Convert.ToDouble(dataright.ratio[11]);
                    wrdc_cr_right13 = Convert.ToDouble(dataright.ratio[12]);
                    wrdc_cr_right14 = Convert.ToDouble(dataright.ratio[13]);
                    wrdc_cr_right15 = Convert.ToDouble(dataright.ratio[14]);
                    wrdc_cr_right16 = Convert.ToDouble(dataright.ratio[15]);
                    wrdc_cr_right17 = Convert.ToDouble(dataright.ratio[15]);
                    // The small-input fields take the same row 0 values that were just plotted in
                    // the small series, rounded to int. Each of rows 0 to 2 must have at least 16
                    // elements.
                    Wrdc_small_right1 = Convert.ToInt32(dataright.curve[0][0]);
                    Wrdc_small_right2 = Convert.ToInt32(dataright.curve[0][1]);
                    Wrdc_small_right3 = Convert.ToInt32(dataright.curve[0][2]);
                    Wrdc_small_right4 = Convert.ToInt32(dataright.curve[0][3]);
                    Wrdc_small_right5 = Convert.ToInt32(dataright.curve[0][4]);
                    Wrdc_small_right6 = Convert.ToInt32(dataright.curve[0][5]);
                    Wrdc_small_right7 = Convert.ToInt32(dataright.curve[0][6]);
                    Wrdc_small_right8 = Convert.ToInt32(dataright.curve[0][7]);
                    Wrdc_small_right9 = Convert.ToInt32(dataright.curve[0][8]);
                    Wrdc_small_right10 = Convert.ToInt32(dataright.curve[0][9]);
                    Wrdc_small_right11 = Convert.ToInt32(dataright.curve[0][10]);
                    Wrdc_small_right12 = Convert.ToInt32(dataright.curve[0][11]);
                    Wrdc_small_right13 = Convert.ToInt32(dataright.curve[0][12]);
                    Wrdc_small_right14 = Convert.ToInt32(dataright.curve[0][13]);
                    Wrdc_small_right15 = Convert.ToInt32(dataright.curve[0][14]);
                    // Two assignments share this line. The second fills field 17 from element 15,
                    // repeating field 16.
                    Wrdc_small_right16 = Convert.ToInt32(dataright.curve[0][15]);this.Wrdc_small_right17 = Convert.ToInt32(dataright.curve[0][15]);
                    // The center fields come from row 1, matching the center series plotted above.
                    this.wrdc_center_right1 = Convert.ToInt32(dataright.curve[1][0]);
                    this.wrdc_center_right2 = Convert.ToInt32(dataright.curve[1][1]);
                    this.wrdc_center_right3 = Convert.ToInt32(dataright.curve[1][2]);
                    this.wrdc_center_right4 = Convert.ToInt32(dataright.curve[1][3]);
                    this.wrdc_center_right5 = Convert.ToInt32(dataright.curve[1][4]);
                    this.wrdc_center_right6 = Convert.ToInt32(dataright.curve[1][5]);
                    this.wrdc_center_right7 = Convert.ToInt32(dataright.curve[1][6]);
                    this.wrdc_center_right8 = Convert.ToInt32(dataright.curve[1][7]);
                    this.wrdc_center_right9 = Convert.ToInt32(dataright.curve[1][8]);
                    this.wrdc_center_right10 = Convert.ToInt32(dataright.curve[1][9]);
                    this.wrdc_center_right11 = Convert.ToInt32(dataright.curve[1][10]);
                    this.wrdc_center_right12 = Convert.ToInt32(dataright.curve[1][11]);
                    this.wrdc_center_right13 = Convert.ToInt32(dataright.curve[1][12]);
                    this.wrdc_center_right14 = Convert.ToInt32(dataright.curve[1][13]);
                    this.wrdc_center_right15 = Convert.ToInt32(dataright.curve[1][14]);
                    this.wrdc_center_right16 = Convert.ToInt32(dataright.curve[1][15]);
                    // Field 17 again repeats element 15.
                    this.wrdc_center_right17 = Convert.ToInt32(dataright.curve[1][15]);
                    // The big fields come from row 2, matching the big series plotted first.
                    this.Wrdc_big_right1 = Convert.ToInt32(dataright.curve[2][0]);
                    this.Wrdc_big_right2 = Convert.ToInt32(dataright.curve[2][1]);
                    this.Wrdc_big_right3 = Convert.ToInt32(dataright.curve[2][2]);
                    this.Wrdc_big_right4 = Convert.ToInt32(dataright.curve[2][3]);
                    this.Wrdc_big_right5 = Convert.ToInt32(dataright.curve[2][4]);
                    this.Wrdc_big_right6 = Convert.ToInt32(dataright.curve[2][5]);
                    this.Wrdc_big_right7 = Convert.ToInt32(dataright.curve[2][6]);
                    this.Wrdc_big_right8 = Convert.ToInt32(dataright.curve[2][7]);
                    this.Wrdc_big_right9 = Convert.ToInt32(dataright.curve[2][8]);
                    this.Wrdc_big_right10 = Convert.ToInt32(dataright.curve[2][9]);
                    this.Wrdc_big_right11 = Convert.ToInt32(dataright.curve[2][10]);
                    this.Wrdc_big_right12 = Convert.ToInt32(dataright.curve[2][11]);
                    this.Wrdc_big_right13 = Convert.ToInt32(dataright.curve[2][12]);
                    this.Wrdc_big_right14 = Convert.ToInt32(dataright.curve[2][13]);
                    this.Wrdc_big_right15 = Convert.ToInt32(dataright.curve[2][14]);
                    this.Wrdc_big_right16 = Convert.ToInt32(dataright.curve[2][15]);
                    this.Wrdc_big_right17 = Convert.ToInt32(dataright.curve[2][15]);
                }
                else
                {
                    dTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                    // This path mirrors the tpye 0 path step for step but reads curveGain. The
                    // series and the small, center and big fields then show gain rows rather than
                    // curve rows, while mpo and cr still come from yMax and ratio.
                    int i = 0;
                    observableValuesbigright.Clear();
                    // curveGain must have at least three rows, indexed 0 to 2. Row 2 again feeds
                    // the big series, with x stepping by 500 from 0.
                    foreach (var item in dataright.curveGain[2])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuesbigright.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    // The center series is cleared before refilling, so a shorter reply does not
                    // leave stale points from an earlier, longer one.
                    observableValuescenterright.Clear();
                    foreach (var item in dataright.curveGain[1])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuescenterright.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    // The small series is filled last, from curveGain row 0.
                    observableValuessmallright.Clear();
                    foreach (var item in dataright.curveGain[0])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuessmallright.Add(observablePoint);
                        i = i + 500;
                    }
                    // The limit fields are taken from yMax in this branch too, so the same reply
                    // gives the same mpo values whichever tpye was passed.
                    this.Wrdc_mpo_right1 = Convert.ToInt32(dataright.yMax[0]);
                    this.Wrdc_mpo_right2 = Convert.ToInt32(dataright.yMax[1]);
                    this.Wrdc_mpo_right3 = Convert.ToInt32(dataright.yMax[2]);
                    this.Wrdc_mpo_right4 = Convert.ToInt32(dataright.yMax[3]);
                    this.Wrdc_mpo_right5 = Convert.ToInt32(dataright.yMax[4]);
                    this.Wrdc_mpo_right6 = Convert.ToInt32(dataright.yMax[5]);
                    this.Wrdc_mpo_right7 = Convert.ToInt32(dataright.yMax[6]);
                    this.Wrdc_mpo_right8 = Convert.ToInt32(dataright.yMax[7]);
                    this.Wrdc_mpo_right9 = Convert.ToInt32(dataright.yMax[8]);
                    this.Wrdc_mpo_right10 = Convert.ToInt32(dataright.yMax[9]);
                    this.Wrdc_mpo_right11 = Convert.ToInt32(dataright.yMax[10]);
                    this.Wrdc_mpo_right12 = Convert.ToInt32(dataright.yMax[11]);
                    this.Wrdc_mpo_right13 = Convert.ToInt32(dataright.yMax[12]);
                    this.Wrdc_mpo_right14 = Convert.ToInt32(dataright.yMax[13]);
                    this.Wrdc_mpo_right15 = Convert.ToInt32(dataright.yMax[14]);
                    this.Wrdc_mpo_right16 = Convert.ToInt32(dataright.yMax[15]);
                    // As in the other branch, the seventeenth limit field repeats element 15.
                    this.Wrdc_mpo_right17 = Convert.ToInt32(dataright.yMax[15]);
                    // Ratios follow the same source and the same repetition of element 15 for
                    // field 17 as in the curve path.
                    this.wrdc_cr_right1 = Convert.ToDouble(dataright.ratio[0]);
                    this.wrdc_cr_right2 = Convert.ToDouble(dataright.ratio[1]);
                    this.wrdc_cr_right3 = Convert.ToDouble(dataright.ratio[2]);
                    this.wrdc_cr_right4 = Convert.ToDouble(dataright.ratio[3]);
                    this.wrdc_cr_right5 = Convert.ToDouble(dataright.ratio[4]);
                    this.wrdc_cr_right6 = Convert.ToDouble(dataright.ratio[5]);
                    this.wrdc_cr_right7 = Convert.ToDouble(dataright.ratio[6]);
                    this.wrdc_cr_right8 = Convert.ToDouble(dataright.ratio[7]);
                    this.wrdc_cr_right9 = Convert.ToDouble(dataright.ratio[8]);
                    this.wrdc_cr_right10 = Convert.ToDouble(dataright.ratio[9]);
                    this.wrdc_cr_right11 = Convert.ToDouble(dataright.ratio[10]);
                    this.wrdc_cr_right12 = Convert.ToDouble(dataright.ratio[11]);
                    this.wrdc_cr_right13 = Convert.ToDouble(dataright.ratio[12]);
                    this.wrdc_cr_right14 = Convert.ToDouble(dataright.ratio[13]);
                    this.wrdc_cr_right15 = Convert.ToDouble(dataright.ratio[14]);
                    this.wrdc_cr_right16 = Convert.ToDouble(dataright.ratio[15]);
                    this.wrdc_cr_right17 = Convert.ToDouble(dataright.ratio[15]);
                    // The small fields now hold row 0 of curveGain, rounded to int, so their
                    // meaning follows tpye just as the plotted series does.
                    this.Wrdc_small_right1 = Convert.ToInt32(dataright.curveGain[0][0]);
                    this.Wrdc_small_right2 = Convert.ToInt32(dataright.curveGain[0][1]);
                    this.Wrdc_small_right3 = Convert.ToInt32(dataright.curveGain[0][2]);
                    this.Wrdc_small_right4 = Convert.ToInt32(dataright.curveGain[0][3]);
                    this.Wrdc_small_right5 = Convert.ToInt32(dataright.curveGain[0][4]);
                    this.Wrdc_small_right6 = Convert.ToInt32(dataright.curveGain[0][5]);
                    this.Wrdc_small_right7 = Convert.ToInt32(dataright.curveGain[0][6]);
                    this.Wrdc_small_right8 = Convert.ToInt32(dataright.curveGain[0][7]);
                    this.Wrdc_small_right9 = Convert.ToInt32(dataright.curveGain[0][8]);
                    this.Wrdc_small_right10 = Convert.ToInt32(dataright.curveGain[0][9]);
                    this.Wrdc_small_right11 = Convert.ToInt32(dataright.curveGain[0][10]);
                    this.Wrdc_small_right12 = Convert.ToInt32(dataright.curveGain[0][11]);
                    this.Wrdc_small_right13 = Convert.ToInt32(dataright.curveGain[0][12]);
                    this.Wrdc_small_right14 = Convert.ToInt32(dataright.curveGain[0][13]);
                    this.Wrdc_small_right15 = Convert.ToInt32(dataright.curveGain[0][14]);
                    // Two assignments on one line: field 16 and field 17 both take element 15.
                    this.Wrdc_small_right16 = Convert.ToInt32(dataright.curveGain[0][15]);this.Wrdc_small_right17 = Convert.ToInt32(dataright.curveGain[0][15]);
                    // The center fields take curveGain row 1.
                    this.wrdc_center_right1 = Convert.ToInt32(dataright.curveGain[1][0]);
                    this.wrdc_center_right2 = Convert.ToInt32(dataright.curveGain[1][1]);
                    this.wrdc_center_right3 = Convert.ToInt32(dataright.curveGain[1][2]);
                    this.wrdc_center_right4 = Convert.ToInt32(dataright.curveGain[1][3]);
                    this.wrdc_center_right5 = Convert.ToInt32(dataright.curveGain[1][4]);
                    this.wrdc_center_right6 = Convert.ToInt32(dataright.curveGain[1][5]);
                    this.wrdc_center_right7 = Convert.ToInt32(dataright.curveGain[1][6]);
                    this.wrdc_center_right8 = Convert.ToInt32(dataright.curveGain[1][7]);
                    this.wrdc_center_right9 = Convert.ToInt32(dataright.curveGain[1][8]);
                    this.wrdc_center_right10 = Convert.ToInt32(dataright.curveGain[1][9]);
                    this.wrdc_center_right11 = Convert.ToInt32(dataright.curveGain[1][10]);
                    this.wrdc_center_right12 = Convert.ToInt32(dataright.curveGain[1][11]);
                    this.wrdc_center_right13 = Convert.ToInt32(dataright.curveGain[1][12]);
                    this.wrdc_center_right14 = Convert.ToInt32(dataright.curveGain[1][13]);
                    this.wrdc_center_right15 = Convert.ToInt32(dataright.curveGain[1][14]);
                    this.wrdc_center_right16 = Convert.ToInt32(dataright.curveGain[1][15]);
                    this.wrdc_center_right17 = Convert.ToInt32(dataright.curveGain[1][15]);
                    // The big fields take curveGain row 2; field 17 again repeats element 15.
                    this.Wrdc_big_right1 = Convert.ToInt32(dataright.curveGain[2][0]);
                    this.Wrdc_big_right2 = Convert.ToInt32(dataright.curveGain[2][1]);
                    this.Wrdc_big_right3 = Convert.ToInt32(dataright.curveGain[2][2]);
                    this.Wrdc_big_right4 = Convert.ToInt32(dataright.curveGain[2][3]);
                    this.Wrdc_big_right5 = Convert.ToInt32(dataright.curveGain[2][4]);
                    this.Wrdc_big_right6 = Convert.ToInt32(dataright.curveGain[2][5]);
                    this.Wrdc_big_right7 = Convert.ToInt32(dataright.curveGain[2][6]);
                    this.Wrdc_big_right8 = Convert.ToInt32(dataright.curveGain[2][7]);
                    this.Wrdc_big_right9 = Convert.ToInt32(dataright.curveGain[2][8]);
                    this.Wrdc_big_right10 = Convert.ToInt32(dataright.curveGain[2][9]);
                    this.Wrdc_big_right11 = Convert.ToInt32(dataright.curveGain[2][10]);
                    this.Wrdc_big_right12 = Convert.ToInt32(dataright.curveGain[2][11]);
                    this.Wrdc_big_right13 = Convert.ToInt32(dataright.curveGain[2][12]);
                    this.Wrdc_big_right14 = Convert.ToInt32(dataright.curveGain[2][13]);
                    this.Wrdc_big_right15 = Convert.ToInt32(dataright.curveGain[2][14]);
                    this.Wrdc_big_right16 = Convert.ToInt32(dataright.curveGain[2][15]);
                    this.Wrdc_big_right17 = Convert.ToInt32(dataright.curveGain[2][15]);
                }

                // The settings returned by the service replace the stored right-ear settings only
                // after every series and field has been updated. If anything above throws, the
                // stored settings stay as they were, though some series or fields may already hold
                // new values.
                MianViewModel.VM.ASPinfoModel_right = dataright.cfg;
            }
        }
        // The left ear is checked independently of the right. When both flags are 1, the left
        // request is sent only after the right reply has been fully applied and its cfg stored.
        if (left == 1)
        {
            // Same guard as for the right ear: with no stored left settings, no request is sent
            // and the left series and fields keep their old contents.
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                // The model name is resolved again from the left selection. This overwrites the
                // right ear's name still held in the shared request, so the right name is never
                // sent with left settings.
                if (MianViewModel.VM.overall_selectItemleft != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                    {
                        dTO.model = MianViewModel.VM.overall_selectItemleft.modelName;
                    }
                    else
                    {

                        dTO.model = "";
                    }
                }
                else
                {

                    dTO.model = "";
                }
                // cfg is overwritten with the left settings before the second call, so the request
                // reuses the right ear's requestId and fixed fields but carries left data.
                dTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                // A second, separate call to the service. Its reply is independent of the right
                // ear's reply and is applied only to left-side members.
                var dataleft = IAlgorithmServices.curveData(dTO);

                // tpye chooses between curve and curveGain for the left ear exactly as it did for
                // the right, so both ears always show the same kind of curve.
                if (tpye == 0)
                {
                    // The x coordinate restarts at 0 and steps by 500, the same spacing as the
                    // right ear, so the two ears' points share x positions.
                    int i = 0;
                    // The left big series is refilled in place from row 2.
                    observableValuesbigleft.Clear();
                    foreach (var item in dataleft.curve[2])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuesbigleft.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    // The center series is cleared and refilled from row 1, with i reset to 0 just
                    // above.
                    observableValuescenterleft.Clear();
                    foreach (var item in dataleft.curve[1])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuescenterleft.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    // The small series comes from row 0.
                    observableValuessmallleft.Clear();
                    foreach (var item in dataleft.curve[0])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuessmallleft.Add(observablePoint);
                        i = i + 500;
                    }
                    // The left limit fields need at least 16 yMax entries. Fractional values round
                    // to the nearest integer with ties to even, the same as on the right.
                    this.Wrdc_mpo_left1 = Convert.ToInt32(dataleft.yMax[0]);
                    this.Wrdc_mpo_left2 = Convert.ToInt32(dataleft.yMax[1]);
                    this.Wrdc_mpo_left3 = Convert.ToInt32(dataleft.yMax[2]);
                    this.Wrdc_mpo_left4 = Convert.ToInt32(dataleft.yMax[3]);
                    this.Wrdc_mpo_left5 = Convert.ToInt32(dataleft.yMax[4]);
                    this.Wrdc_mpo_left6 = Convert.ToInt32(dataleft.yMax[5]);
                    this.Wrdc_mpo_left7 = Convert.ToInt32(dataleft.yMax[6]);
                    this.Wrdc_mpo_left8 = Convert.ToInt32(dataleft.yMax[7]);
                    this.Wrdc_mpo_left9 = Convert.ToInt32(dataleft.yMax[8]);
                    this.Wrdc_mpo_left10 = Convert.ToInt32(dataleft.yMax[9]);
                    this.Wrdc_mpo_left11 = Convert.ToInt32(dataleft.yMax[10]);
                    this.Wrdc_mpo_left12 = Convert.ToInt32(dataleft.yMax[11]);
                    this.Wrdc_mpo_left13 = Convert.ToInt32(dataleft.yMax[12]);
                    this.Wrdc_mpo_left14 = Convert.ToInt32(dataleft.yMax[13]);
                    this.Wrdc_mpo_left15 = Convert.ToInt32(dataleft.yMax[14]);
                    this.Wrdc_mpo_left16 = Convert.ToInt32(dataleft.yMax[15]);
                    // Field 17 repeats element 15, as on the right ear.
                    this.Wrdc_mpo_left17 = Convert.ToInt32(dataleft.yMax[15]);
                    // Left ratios are stored as doubles without rounding.
                    this.wrdc_cr_left1 = Convert.ToDouble(dataleft.ratio[0]);
                    this.wrdc_cr_left2 = Convert.ToDouble(dataleft.ratio[1]);
                    this.wrdc_cr_left3 = Convert.ToDouble(dataleft.ratio[2]);
                    this.wrdc_cr_left4 = Convert.ToDouble(dataleft.ratio[3]);
                    this.wrdc_cr_left5 = Convert.ToDouble(dataleft.ratio[4]);
                    this.wrdc_cr_left6 = Convert.ToDouble(dataleft.ratio[5]);
                    this.wrdc_cr_left7 = Convert.ToDouble(dataleft.ratio[6]);
                    this.wrdc_cr_left8 = Convert.ToDouble(dataleft.ratio[7]);
                    this.wrdc_cr_left9 = Convert.ToDouble(dataleft.ratio[8]);
                    this.wrdc_cr_left10 = Convert.ToDouble(dataleft.ratio[9]);
                    this.wrdc_cr_left11 = Convert.ToDouble(dataleft.ratio[10]);
                    this.wrdc_cr_left12 = Convert.ToDouble(dataleft.ratio[11]);
                    this.wrdc_cr_left13 = Convert.ToDouble(dataleft.ratio[12]);
                    this.wrdc_cr_left14 = Convert.ToDouble(dataleft.ratio[13]);
                    this.wrdc_cr_left15 = Convert.ToDouble(dataleft.ratio[14]);
                    this.wrdc_cr_left16 = Convert.ToDouble(dataleft.ratio[15]);
                    this.wrdc_cr_left17 = Convert.ToDouble(dataleft.ratio[15]);
                    // The small fields mirror the small series just plotted, one rounded value per
                    // band.
                    this.Wrdc_small_left1 = Convert.ToInt32(dataleft.curve[0][0]);
                    this.Wrdc_small_left2 = Convert.ToInt32(dataleft.curve[0][1]);
                    this.Wrdc_small_left3 = Convert.ToInt32(dataleft.curve[0][2]);
                    this.Wrdc_small_left4 = Convert.ToInt32(dataleft.curve[0][3]);
                    this.Wrdc_small_left5 = Convert.ToInt32(dataleft.curve[0][4]);
                    this.Wrdc_small_left6 = Convert.ToInt32(dataleft.curve[0][5]);
                    this.Wrdc_small_left7 = Convert.ToInt32(dataleft.curve[0][6]);
                    this.Wrdc_small_left8 = Convert.ToInt32(dataleft.curve[0][7]);
                    this.Wrdc_small_left9 = Convert.ToInt32(dataleft.curve[0][8]);
                    this.Wrdc_small_left10 = Convert.ToInt32(dataleft.curve[0][9]);
                    this.Wrdc_small_left11 = Convert.ToInt32(dataleft.curve[0][10]);
                    this.Wrdc_small_left12 = Convert.ToInt32(dataleft.curve[0][11]);
                    this.Wrdc_small_left13 = Convert.ToInt32(dataleft.curve[0][12]);
                    this.Wrdc_small_left14 = Convert.ToInt32(dataleft.curve[0][13]);
                    this.Wrdc_small_left15 = Convert.ToInt32(dataleft.curve[0][14]);
                    // Three assignments share this line: small fields 16 and 17 both take element
                    // 15, and the first center field takes row 1 element 0.
                    this.Wrdc_small_left16 = Convert.ToInt32(dataleft.curve[0][15]);this.Wrdc_small_left17 = Convert.ToInt32(dataleft.curve[0][15]);this.Wrdc_center_left1 = Convert.ToInt32(dataleft.curve[1][0]);
                    // The remaining center fields continue along row 1.
                    this.Wrdc_center_left2 = Convert.ToInt32(dataleft.curve[1][1]);
                    this.Wrdc_center_left3 = Convert.ToInt32(dataleft.curve[1][2]);
                    this.Wrdc_center_left4 = Convert.ToInt32(dataleft.curve[1][3]);
                    this.Wrdc_center_left5 = Convert.ToInt32(dataleft.curve[1][4]);
                    this.Wrdc_center_left6 = Convert.ToInt32(dataleft.curve[1][5]);
                    this.Wrdc_center_left7 = Convert.ToInt32(dataleft.curve[1][6]);
                    this.Wrdc_center_left8 = Convert.ToInt32(dataleft.curve[1][7]);
                    this.Wrdc_center_left9 = Convert.ToInt32(dataleft.curve[1][8]);
                    this.Wrdc_center_left10 = Convert.ToInt32(dataleft.curve[1][9]);
                    this.Wrdc_center_left11 = Convert.ToInt32(dataleft.curve[1][10]);
                    this.Wrdc_center_left12 = Convert.ToInt32(dataleft.curve[1][11]);
                    this.Wrdc_center_left13 = Convert.ToInt32(dataleft.curve[1][12]);
                    this.Wrdc_center_left14 = Convert.ToInt32(dataleft.curve[1][13]);
                    this.Wrdc_center_left15 = Convert.ToInt32(dataleft.curve[1][14]);
                    this.Wrdc_center_left16 = Convert.ToInt32(dataleft.curve[1][15]);
                    this.Wrdc_center_left17 = Convert.ToInt32(dataleft.curve[1][15]);
                    // The big fields come from row 2.
                    this.Wrdc_big_left1 = Convert.ToInt32(dataleft.curve[2][0]);
                    this.Wrdc_big_left2 = Convert.ToInt32(dataleft.curve[2][1]);
                    this.Wrdc_big_left3 = Convert.ToInt32(dataleft.curve[2][2]);
                    this.Wrdc_big_left4 = Convert.ToInt32(dataleft.curve[2][3]);
                    this.Wrdc_big_left5 = Convert.ToInt32(dataleft.curve[2][4]);
                    this.Wrdc_big_left6 = Convert.ToInt32(dataleft.curve[2][5]);
                    this.Wrdc_big_left7 = Convert.ToInt32(dataleft.curve[2][6]);
                    this.Wrdc_big_left8 = Convert.ToInt32(dataleft.curve[2][7]);
                    this.Wrdc_big_left9 = Convert.ToInt32(dataleft.curve[2][8]);
                    this.Wrdc_big_left10 = Convert.ToInt32(dataleft.curve[2][9]);
                    this.Wrdc_big_left11 = Convert.ToInt32(dataleft.curve[2][10]);
                    this.Wrdc_big_left12 = Convert.ToInt32(dataleft.curve[2][11]);
                    this.Wrdc_big_left13 = Convert.ToInt32(dataleft.curve[2][12]);
                    this.Wrdc_big_left14 = Convert.ToInt32(dataleft.curve[2][13]);
                    this.Wrdc_big_left15 = Convert.ToInt32(dataleft.curve[2][14]);
                    this.Wrdc_big_left16 = Convert.ToInt32(dataleft.curve[2][15]);
                    // Field 17 repeats element 15 once more.
                    this.Wrdc_big_left17 = Convert.ToInt32(dataleft.curve[2][15]);
                }
                else
                {
                    dTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                    // The curveGain path for the left ear, the same in every step as the right
                    // ear's curveGain path.
                    int i = 0;
                    observableValuesbigleft.Clear();
                    // Row 2 of curveGain becomes the left big series.
                    foreach (var item in dataleft.curveGain[2])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuesbigleft.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    observableValuescenterleft.Clear();
                    // Row 1 becomes the center series.
                    foreach (var item in dataleft.curveGain[1])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuescenterleft.Add(observablePoint);
                        i = i + 500;
                    }
                    i = 0;
                    observableValuessmallleft.Clear();
                    // Row 0 becomes the small series.
                    foreach (var item in dataleft.curveGain[0])
                    {
                        var observablePoint = new ObservablePoint(i, item);
                        observableValuessmallleft.Add(observablePoint);
                        i = i + 500;
                    }
                    // yMax feeds the limit fields regardless of tpye.
                    this.Wrdc_mpo_left1 = Convert.ToInt32(dataleft.yMax[0]);
                    this.Wrdc_mpo_left2 = Convert.ToInt32(dataleft.yMax[1]);
                    this.Wrdc_mpo_left3 = Convert.ToInt32(dataleft.yMax[2]);
                    this.Wrdc_mpo_left4 = Convert.ToInt32(dataleft.yMax[3]);
                    this.Wrdc_mpo_left5 = Convert.ToInt32(dataleft.yMax[4]);
                    this.Wrdc_mpo_left6 = Convert.ToInt32(dataleft.yMax[5]);
                    this.Wrdc_mpo_left7 = Convert.ToInt32(dataleft.yMax[6]);
                    this.Wrdc_mpo_left8 = Convert.ToInt32(dataleft.yMax[7]);
                    this.Wrdc_mpo_left9 = Convert.ToInt32(dataleft.yMax[8]);
                    this.Wrdc_mpo_left10 = Convert.ToInt32(dataleft.yMax[9]);
                    this.Wrdc_mpo_left11 = Convert.ToInt32(dataleft.yMax[10]);
                    this.Wrdc_mpo_left12 = Convert.ToInt32(dataleft.yMax[11]);
                    this.Wrdc_mpo_left13 = Convert.ToInt32(dataleft.yMax[12]);
                    this.Wrdc_mpo_left14 = Convert.ToInt32(dataleft.yMax[13]);
                    this.Wrdc_mpo_left15 = Convert.ToInt32(dataleft.yMax[14]);
                    this.Wrdc_mpo_left16 = Convert.ToInt32(dataleft.yMax[15]);
                    this.Wrdc_mpo_left17 = Convert.ToInt32(dataleft.yMax[15]);
                    // Ratios come from ratio regardless of tpye.
                    this.wrdc_cr_left1 = Convert.ToDouble(dataleft.ratio[0]);
                    this.wrdc_cr_left2 = Convert.ToDouble(dataleft.ratio[1]);
                    this.wrdc_cr_left3 = Convert.ToDouble(dataleft.ratio[2]);
                    this.wrdc_cr_left4 = Convert.ToDouble(dataleft.ratio[3]);
                    this.wrdc_cr_left5 = Convert.ToDouble(dataleft.ratio[4]);
                    this.wrdc_cr_left6 = Convert.ToDouble(dataleft.ratio[5]);
                    this.wrdc_cr_left7 = Convert.ToDouble(dataleft.ratio[6]);
                    this.wrdc_cr_left8 = Convert.ToDouble(dataleft.ratio[7]);
                    this.wrdc_cr_left9 = Convert.ToDouble(dataleft.ratio[8]);
                    this.wrdc_cr_left10 = Convert.ToDouble(dataleft.ratio[9]);
                    this.wrdc_cr_left11 = Convert.ToDouble(dataleft.ratio[10]);
                    this.wrdc_cr_left12 = Convert.ToDouble(dataleft.ratio[11]);
                    this.wrdc_cr_left13 = Convert.ToDouble(dataleft.ratio[12]);
                    this.wrdc_cr_left14 = Convert.ToDouble(dataleft.ratio[13]);
                    this.wrdc_cr_left15 = Convert.ToDouble(dataleft.ratio[14]);
                    this.wrdc_cr_left16 = Convert.ToDouble(dataleft.ratio[15]);
                    this.wrdc_cr_left17 = Convert.ToDouble(dataleft.ratio[15]);
                    // The small fields hold curveGain row 0 in this mode, so their values match
                    // the plotted small series.
                    this.Wrdc_small_left1 = Convert.ToInt32(dataleft.curveGain[0][0]);
                    this.Wrdc_small_left2 = Convert.ToInt32(dataleft.curveGain[0][1]);
                    this.Wrdc_small_left3 = Convert.ToInt32(dataleft.curveGain[0][2]);
                    this.Wrdc_small_left4 = Convert.ToInt32(dataleft.curveGain[0][3]);
                    this.Wrdc_small_left5 = Convert.ToInt32(dataleft.curveGain[0][4]);
                    this.Wrdc_small_left6 = Convert.ToInt32(dataleft.curveGain[0][5]);
                    this.Wrdc_small_left7 = Convert.ToInt32(dataleft.curveGain[0][6]);
                    this.Wrdc_small_left8 = Convert.ToInt32(dataleft.curveGain[0][7]);
                    this.Wrdc_small_left9 = Convert.ToInt32(dataleft.curveGain[0][8]);
                    this.Wrdc_small_left10 = Convert.ToInt32(dataleft.curveGain[0][9]);
                    this.Wrdc_small_left11 = Convert.ToInt32(dataleft.curveGain[0][10]);
                    this.Wrdc_small_left12 = Convert.ToInt32(dataleft.curveGain[0][11]);
                    this.Wrdc_small_left13 = Convert.ToInt32(dataleft.curveGain[0][12]);
                    this.Wrdc_small_left14 = Convert.ToInt32(dataleft.curveGain[0][13]);
                    this.Wrdc_small_left15 = Convert.ToInt32(dataleft.curveGain[0][14]);
                    // Three assignments on one line: small 16 and 17 from element 15, then center
                    // 1 from row 1 element 0.
                    this.Wrdc_small_left16 = Convert.ToInt32(dataleft.curveGain[0][15]);this.Wrdc_small_left17 = Convert.ToInt32(dataleft.curveGain[0][15]);this.Wrdc_center_left1 = Convert.ToInt32(dataleft.curveGain[1][0]);
                    this.Wrdc_center_left2 = Convert.ToInt32(dataleft.curveGain[1][1]);
                    this.Wrdc_center_left3 = Convert.ToInt32(dataleft.curveGain[1][2]);
                    this.Wrdc_center_left4 = Convert.ToInt32(dataleft.curveGain[1][3]);
                    this.Wrdc_center_left5 = Convert.ToInt32(dataleft.curveGain[1][4]);
                    this.Wrdc_center_left6 = Convert.ToInt32(dataleft.curveGain[1][5]);
                    this.Wrdc_center_left7 = Convert.ToInt32(dataleft.curveGain[1][6]);
                    this.Wrdc_center_left8 = Convert.ToInt32(dataleft.curveGain[1][7]);
                    this.Wrdc_center_left9 = Convert.ToInt32(dataleft.curveGain[1][8]);
                    this.Wrdc_center_left10 = Convert.ToInt32(dataleft.curveGain[1][9]);
                    this.Wrdc_center_left11 = Convert.ToInt32(dataleft.curveGain[1][10]);
                    this.Wrdc_center_left12 = Convert.ToInt32(dataleft.curveGain[1][11]);
                    this.Wrdc_center_left13 = Convert.ToInt32(dataleft.curveGain[1][12]);
                    this.Wrdc_center_left14 = Convert.ToInt32(dataleft.curveGain[1][13]);
                    this.Wrdc_center_left15 = Convert.ToInt32(dataleft.curveGain[1][14]);
                    this.Wrdc_center_left16 = Convert.ToInt32(dataleft.curveGain[1][15]);
                    this.Wrdc_center_left17 = Convert.ToInt32(dataleft.curveGain[1][15]);
                    // The big fields come from curveGain row 2.
                    this.Wrdc_big_left1 = Convert.ToInt32(dataleft.curveGain[2][0]);
                    this.Wrdc_big_left2 = Convert.ToInt32(dataleft.curveGain[2][1]);
                    this.Wrdc_big_left3 = Convert.ToInt32(dataleft.curveGain[2][2]);
                    this.Wrdc_big_left4 = Convert.ToInt32(dataleft.curveGain[2][3]);
                    this.Wrdc_big_left5 = Convert.ToInt32(dataleft.curveGain[2][4]);
                    this.Wrdc_big_left6 = Convert.ToInt32(dataleft.curveGain[2][5]);
                    this.Wrdc_big_left7 = Convert.ToInt32(dataleft.curveGain[2][6]);
                    this.Wrdc_big_left8 = Convert.ToInt32(dataleft.curveGain[2][7]);
                    this.Wrdc_big_left9 = Convert.ToInt32(dataleft.curveGain[2][8]);
                    this.Wrdc_big_left10 = Convert.ToInt32(dataleft.curveGain[2][9]);
                    this.Wrdc_big_left11 = Convert.ToInt32(dataleft.curveGain[2][10]);
                    this.Wrdc_big_left12 = Convert.ToInt32(dataleft.curveGain[2][11]);
                    this.Wrdc_big_left13 = Convert.ToInt32(dataleft.curveGain[2][12]);
                    this.Wrdc_big_left14 = Convert.ToInt32(dataleft.curveGain[2][13]);
                    this.Wrdc_big_left15 = Convert.ToInt32(dataleft.curveGain[2][14]);
                    this.Wrdc_big_left16 = Convert.ToInt32(dataleft.curveGain[2][15]);
                    // Field 17 repeats element 15.
                    this.Wrdc_big_left17 = Convert.ToInt32(dataleft.curveGain[2][15]);
                }
                // The left settings are replaced by the reply's cfg only after all left updates
                // succeed. A failure above leaves them unchanged, while the right ear's
                // write-back, already done, stays in place.
                MianViewModel.VM.ASPinfoModel_left = dataleft.cfg;
            }
        }
    }
}
