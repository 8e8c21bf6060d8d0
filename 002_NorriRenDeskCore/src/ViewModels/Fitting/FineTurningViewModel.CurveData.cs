/*
 * Asks the algorithm service for curve data once for each fitted ear, right ear first and then
 * left. It copies each answer into that ear's three chart point lists and its per-band fields on
 * this view model. One request object is built up front and reused, and only its model and cfg
 * change between the two calls. The tpye argument picks the source arrays: curve when it is 0 and
 * curveGain otherwise. yMax and ratio are read the same way in both cases. Each ear runs only when
 * its configuration on MianViewModel.VM is non-null, and ends by storing the configuration the
 * service returned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Collections.Generic;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// 获取曲线数据   PGC
        /// </summary>
        public void GetCurveData(int tpye)
        {
            // Both ears share this request, so every field set before the right-ear section is
            // sent unchanged in the right-ear call and again in the left-ear call. Only model and
            // cfg are rewritten per ear further down.
            curveDataInfoDTO request = new curveDataInfoDTO();
            // The Guid is made once per GetCurveData call, not once per ear. When both ears are
            // fitted, the two curveData calls carry the same requestId.
            request.requestId = Guid.NewGuid();
            request.xx = 0;
            request.po = 0;
            // data starts as an empty list and nothing in this method adds to it, so both requests
            // go out with zero int arrays in it.
            request.data = new List<int[]>();
            request.chipType = 1;
            // mode takes the current value of this view model's model member at the moment the
            // request is built. A later change to model does not reach a request that has already
            // been sent.
            request.mode = model;
            // Right-ear section. When ASPinfoModel_right is null it is skipped entirely: the
            // right-ear charts and every *_right field keep whatever an earlier call left in them,
            // and the service is not called for that ear.
            if (MianViewModel.VM.ASPinfoModel_right != null)
            {
                // request.model becomes an empty string in two cases: no overall_selectItemright
                // is selected, or its modelName is null, empty or only whitespace (for example "
                // "). Every path assigns a value, which matters because the same request object is
                // later reused for the left ear.
                if (MianViewModel.VM.overall_selectItemright != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                    {
                        request.model = MianViewModel.VM.overall_selectItemright.modelName;
                    }
                    else
                    {
                        request.model = "";
                    }
                }
                else
                {
                    request.model = "";
                }
                // This configuration object and the model name are the only per-ear inputs. The
                // object on MianViewModel.VM is handed to the service as the request's cfg.
                request.cfg = MianViewModel.VM.ASPinfoModel_right;
                // The call is made without await, so the method waits here for the result.
                // Everything below reads only this response. Indexing below needs at least 3 rows
                // in the selected curve array, 16 or more entries in each row and in yMax and
                // ratio; shorter data makes the indexing throw partway through the copying.
                curveDataInfoModel response = IAlgorithmServices.curveData(request);

                // A tpye of 0 selects response.curve. Any other value, negative ones included,
                // selects response.curveGain. Between the two branches only the source of the
                // chart points and of the small, center and big fields differs; the yMax and ratio
                // copies are identical.
                if (tpye == 0)
                {
                    // i is the x coordinate of the next point. It restarts at 0 for each of the
                    // three series and grows by 500 per element, so element k is plotted at x =
                    // 500 × k. A row of 16 values ends at x = 7500.
                    var i = 0;
                    //大声压
                    observableValuesbigright.Clear();
                    // Row 2 of curve feeds observableValuesbigright. The list is cleared first so
                    // no points from the previous call survive. An empty row leaves the series
                    // empty rather than stale.
                    foreach (var item in response.curve[2])
                    {
                        // Each returned value becomes the y of a new point. The x comes only from
                        // the loop counter, so the spacing is fixed by this method and not by
                        // anything in the response.
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuesbigright.Add(observablePoint);
                        // The counter is incremented after Add, so the first point sits at x = 0.
                        // A row of three values gives x = 0, 500 and 1000.
                        i += 500;
                    }
                    // The reset is needed because one counter serves all three loops. Without it
                    // the medium series would begin where the loud one stopped, at x = 8000 after
                    // 16 points.
                    i = 0;
                    //中声压
                    observableValuescenterright.Clear();
                    // Row 1 of curve is drawn into observableValuescenterright, using the same
                    // clear-then-refill pattern and the same x spacing.
                    foreach (var item in response.curve[1])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuescenterright.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //小声压
                    observableValuessmallright.Clear();
                    // Row 0 is drawn into observableValuessmallright last. Across the three loops
                    // the series are rebuilt in the order loud, medium, soft, matching rows 2, 1
                    // and 0.
                    foreach (var item in response.curve[0])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuessmallright.Add(observablePoint);
                        i += 500;
                    }
                    #region mpo
                    // Wrdc_mpo_right field n reads yMax index n−1. If the elements are floating
                    // point, Convert.ToInt32 rounds to the nearest integer with halves going to
                    // the even neighbour (96.5 becomes 96, 97.5 becomes 98), and it throws
                    // OverflowException for values outside the int range.
                    Wrdc_mpo_right1 = Convert.ToInt32(response.yMax[0]);
                    Wrdc_mpo_right2 = Convert.ToInt32(response.yMax[1]);
                    Wrdc_mpo_right3 = Convert.ToInt32(response.yMax[2]);
                    Wrdc_mpo_right4 = Convert.ToInt32(response.yMax[3]);
                    Wrdc_mpo_right5 = Convert.ToInt32(response.yMax[4]);
                    Wrdc_mpo_right6 = Convert.ToInt32(response.yMax[5]);
                    Wrdc_mpo_right7 = Convert.ToInt32(response.yMax[6]);
                    Wrdc_mpo_right8 = Convert.ToInt32(response.yMax[7]);
                    Wrdc_mpo_right9 = Convert.ToInt32(response.yMax[8]);
                    Wrdc_mpo_right10 = Convert.ToInt32(response.yMax[9]);
                    Wrdc_mpo_right11 = Convert.ToInt32(response.yMax[10]);
                    Wrdc_mpo_right12 = Convert.ToInt32(response.yMax[11]);
                    Wrdc_mpo_right13 = Convert.ToInt32(response.yMax[12]);
                    Wrdc_mpo_right14 = Convert.ToInt32(response.yMax[13]);
                    Wrdc_mpo_right15 = Convert.ToInt32(response.yMax[14]);
                    Wrdc_mpo_right16 = Convert.ToInt32(response.yMax[15]);
                    // Index 15 is read a second time here, so this seventeenth value always equals
                    // Wrdc_mpo_right16, and yMax only needs 16 entries.
                    Wrdc_mpo_right17 = Convert.ToInt32(response.yMax[15]);
                    #endregion

                    #region cr
                    wrdc_cr_right1 = Convert.ToDouble(response.ratio[0]);
                    wrdc_cr_right2 = Convert.ToDouble(response.ratio[1]);
                    wrdc_cr_right3 = Convert.ToDouble(response.ratio[2]);
                    wrdc_cr_right4 = Convert.ToDouble(response.ratio[3]);
                    wrdc_cr_right5 = Convert.ToDouble(response.ratio[4]);
                    wrdc_cr_right6 = Convert.ToDouble(response.ratio[5]);
                    wrdc_cr_right7 = Convert.ToDouble(response.ratio[6]);
                    wrdc_cr_right8 = Convert.ToDouble(response.ratio[7]);
                    wrdc_cr_right9 = Convert.ToDouble(response.ratio[8]);
                    wrdc_cr_right10 = Convert.ToDouble(response.ratio[9]);
                    wrdc_cr_right11 = Convert.ToDouble(response.ratio[10]);
                    wrdc_cr_right12 = Convert.ToDouble(response.ratio[11]);
                    wrdc_cr_right13 = Convert.ToDouble(response.ratio[12]);
                    wrdc_cr_right14 = Convert.ToDouble(response.ratio[13]);
                    wrdc_cr_right15 = Convert.ToDouble(response.ratio[14]);
                    wrdc_cr_right16 = Convert.ToDouble(response.ratio[15]);
                    // As in the mpo group, index 15 is read twice, so wrdc_cr_right17 always
                    // equals wrdc_cr_right16.
                    wrdc_cr_right17 = Convert.ToDouble(response.ratio[15]);

                    #endregion

                    #region small
                    // These fields repeat row 0 of curve, the row just drawn into
                    // observableValuessmallright. After rounding, field n holds the value plotted
                    // at x = 500 × (n−1); for example, Wrdc_small_right3 matches the point at x =
                    // 1000.
                    Wrdc_small_right1 = Convert.ToInt32(response.curve[0][0]);
                    Wrdc_small_right2 = Convert.ToInt32(response.curve[0][1]);
                    Wrdc_small_right3 = Convert.ToInt32(response.curve[0][2]);
                    Wrdc_small_right4 = Convert.ToInt32(response.curve[0][3]);
                    Wrdc_small_right5 = Convert.ToInt32(response.curve[0][4]);
                    Wrdc_small_right6 = Convert.ToInt32(response.curve[0][5]);
                    Wrdc_small_right7 = Convert.ToInt32(response.curve[0][6]);
                    Wrdc_small_right8 = Convert.ToInt32(response.curve[0][7]);
                    Wrdc_small_right9 = Convert.ToInt32(response.curve[0][8]);
                    Wrdc_small_right10 = Convert.ToInt32(response.curve[0][9]);
                    Wrdc_small_right11 = Convert.ToInt32(response.curve[0][10]);
                    Wrdc_small_right12 = Convert.ToInt32(response.curve[0][11]);
                    Wrdc_small_right13 = Convert.ToInt32(response.curve[0][12]);
                    Wrdc_small_right14 = Convert.ToInt32(response.curve[0][13]);
                    Wrdc_small_right15 = Convert.ToInt32(response.curve[0][14]);
                    Wrdc_small_right16 = Convert.ToInt32(response.curve[0][15]);
                    // The seventeenth small value takes index 15 again, the same element as
                    // Wrdc_small_right16.
                    Wrdc_small_right17 = Convert.ToInt32(response.curve[0][15]);
                    #endregion

                    #region center
                    // Row 1 of curve, the medium series, fills the center group with the same
                    // rounding and the same index pattern.
                    wrdc_center_right1 = Convert.ToInt32(response.curve[1][0]);
                    wrdc_center_right2 = Convert.ToInt32(response.curve[1][1]);
                    wrdc_center_right3 = Convert.ToInt32(response.curve[1][2]);
                    wrdc_center_right4 = Convert.ToInt32(response.curve[1][3]);
                    wrdc_center_right5 = Convert.ToInt32(response.curve[1][4]);
                    wrdc_center_right6 = Convert.ToInt32(response.curve[1][5]);
                    wrdc_center_right7 = Convert.ToInt32(response.curve[1][6]);
                    wrdc_center_right8 = Convert.ToInt32(response.curve[1][7]);
                    wrdc_center_right9 = Convert.ToInt32(response.curve[1][8]);
                    wrdc_center_right10 = Convert.ToInt32(response.curve[1][9]);
                    wrdc_center_right11 = Convert.ToInt32(response.curve[1][10]);
                    wrdc_center_right12 = Convert.ToInt32(response.curve[1][11]);
                    wrdc_center_right13 = Convert.ToInt32(response.curve[1][12]);
                    wrdc_center_right14 = Convert.ToInt32(response.curve[1][13]);
                    wrdc_center_right15 = Convert.ToInt32(response.curve[1][14]);
                    wrdc_center_right16 = Convert.ToInt32(response.curve[1][15]);
                    wrdc_center_right17 = Convert.ToInt32(response.curve[1][15]);
                    #endregion

                    #region big
                    // Row 2 of curve, the loud series already drawn above, fills the big group.
                    Wrdc_big_right1 = Convert.ToInt32(response.curve[2][0]);
                    Wrdc_big_right2 = Convert.ToInt32(response.curve[2][1]);
                    Wrdc_big_right3 = Convert.ToInt32(response.curve[2][2]);
                    Wrdc_big_right4 = Convert.ToInt32(response.curve[2][3]);
                    Wrdc_big_right5 = Convert.ToInt32(response.curve[2][4]);
                    Wrdc_big_right6 = Convert.ToInt32(response.curve[2][5]);
                    Wrdc_big_right7 = Convert.ToInt32(response.curve[2][6]);
                    Wrdc_big_right8 = Convert.ToInt32(response.curve[2][7]);
                    Wrdc_big_right9 = Convert.ToInt32(response.curve[2][8]);
                    Wrdc_big_right10 = Convert.ToInt32(response.curve[2][9]);
                    Wrdc_big_right11 = Convert.ToInt32(response.curve[2][10]);
                    Wrdc_big_right12 = Convert.ToInt32(response.curve[2][11]);
                    Wrdc_big_right13 = Convert.ToInt32(response.curve[2][12]);
                    Wrdc_big_right14 = Convert.ToInt32(response.curve[2][13]);
                    Wrdc_big_right15 = Convert.ToInt32(response.curve[2][14]);
                    Wrdc_big_right16 = Convert.ToInt32(response.curve[2][15]);
                    // Last copy in the tpye 0 branch for the right ear. Control goes straight to
                    // the write-back of response.cfg.
                    Wrdc_big_right17 = Convert.ToInt32(response.curve[2][15]);
                    #endregion

                }
                else
                {
                    request.cfg = MianViewModel.VM.ASPinfoModel_left;
                    var i = 0;
                    //大声压
                    observableValuesbigright.Clear();
                    // Gain branch. Its layout matches the tpye 0 branch, but rows 2, 1 and 0 of
                    // curveGain replace those of curve, so the same three right-ear series now
                    // show curveGain values at the same x spacing.
                    foreach (var item in response.curveGain[2])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuesbigright.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //中声压
                    observableValuescenterright.Clear();
                    // curveGain row 1 goes to the medium series. The counter was reset just above,
                    // so it starts again at x = 0.
                    foreach (var item in response.curveGain[1])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuescenterright.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //小声压
                    observableValuessmallright.Clear();
                    // curveGain row 0 goes to the soft series, completing the same loud, medium,
                    // soft rebuild order.
                    foreach (var item in response.curveGain[0])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuessmallright.Add(observablePoint);
                        i += 500;
                    }
                    #region mpo
                    // yMax is read exactly as in the tpye 0 branch. Choosing the gain view does
                    // not change any Wrdc_mpo_right value that the same response would give.
                    Wrdc_mpo_right1 = Convert.ToInt32(response.yMax[0]);
                    Wrdc_mpo_right2 = Convert.ToInt32(response.yMax[1]);
                    Wrdc_mpo_right3 = Convert.ToInt32(response.yMax[2]);
                    Wrdc_mpo_right4 = Convert.ToInt32(response.yMax[3]);
                    Wrdc_mpo_right5 = Convert.ToInt32(response.yMax[4]);
                    Wrdc_mpo_right6 = Convert.ToInt32(response.yMax[5]);
                    Wrdc_mpo_right7 = Convert.ToInt32(response.yMax[6]);
                    Wrdc_mpo_right8 = Convert.ToInt32(response.yMax[7]);
                    Wrdc_mpo_right9 = Convert.ToInt32(response.yMax[8]);
                    Wrdc_mpo_right10 = Convert.ToInt32(response.yMax[9]);
                    Wrdc_mpo_right11 = Convert.ToInt32(response.yMax[10]);
                    Wrdc_mpo_right12 = Convert.ToInt32(response.yMax[11]);
                    Wrdc_mpo_right13 = Convert.ToInt32(response.yMax[12]);
                    Wrdc_mpo_right14 = Convert.ToInt32(response.yMax[13]);
                    Wrdc_mpo_right15 = Convert.ToInt32(response.yMax[14]);
                    Wrdc_mpo_right16 = Convert.ToInt32(response.yMax[15]);
                    Wrdc_mpo_right17 = Convert.ToInt32(response.yMax[15]);
                    #endregion
                    #region cr
                    // ratio is also independent of tpye, so a switch between views leaves
                    // wrdc_cr_right unchanged for an identical response.
                    wrdc_cr_right1 = Convert.ToDouble(response.ratio[0]);
                    wrdc_cr_right2 = Convert.ToDouble(response.ratio[1]);
                    wrdc_cr_right3 = Convert.ToDouble(response.ratio[2]);
                    wrdc_cr_right4 = Convert.ToDouble(response.ratio[3]);
                    wrdc_cr_right5 = Convert.ToDouble(response.ratio[4]);
                    wrdc_cr_right6 = Convert.ToDouble(response.ratio[5]);
                    wrdc_cr_right7 = Convert.ToDouble(response.ratio[6]);
                    wrdc_cr_right8 = Convert.ToDouble(response.ratio[7]);
                    wrdc_cr_right9 = Convert.ToDouble(response.ratio[8]);
                    wrdc_cr_right10 = Convert.ToDouble(response.ratio[9]);
                    wrdc_cr_right11 = Convert.ToDouble(response.ratio[10]);
                    wrdc_cr_right12 = Convert.ToDouble(response.ratio[11]);
                    wrdc_cr_right13 = Convert.ToDouble(response.ratio[12]);
                    wrdc_cr_right14 = Convert.ToDouble(response.ratio[13]);
                    wrdc_cr_right15 = Convert.ToDouble(response.ratio[14]);
                    wrdc_cr_right16 = Convert.ToDouble(response.ratio[15]);
                    wrdc_cr_right17 = Convert.ToDouble(response.ratio[15]);
                    #endregion

                    #region small
                    // curveGain must have the same shape that curve has in the other branch: at
                    // least 3 rows, each with 16 or more entries, because indices 0 to 15 are read
                    // from every row.
                    Wrdc_small_right1 = Convert.ToInt32(response.curveGain[0][0]);
                    Wrdc_small_right2 = Convert.ToInt32(response.curveGain[0][1]);
                    Wrdc_small_right3 = Convert.ToInt32(response.curveGain[0][2]);
                    Wrdc_small_right4 = Convert.ToInt32(response.curveGain[0][3]);
                    Wrdc_small_right5 = Convert.ToInt32(response.curveGain[0][4]);
                    Wrdc_small_right6 = Convert.ToInt32(response.curveGain[0][5]);
                    Wrdc_small_right7 = Convert.ToInt32(response.curveGain[0][6]);
                    Wrdc_small_right8 = Convert.ToInt32(response.curveGain[0][7]);
                    Wrdc_small_right9 = Convert.ToInt32(response.curveGain[0][8]);
                    Wrdc_small_right10 = Convert.ToInt32(response.curveGain[0][9]);
                    Wrdc_small_right11 = Convert.ToInt32(response.curveGain[0][10]);
                    Wrdc_small_right12 = Convert.ToInt32(response.curveGain[0][11]);
                    Wrdc_small_right13 = Convert.ToInt32(response.curveGain[0][12]);
                    Wrdc_small_right14 = Convert.ToInt32(response.curveGain[0][13]);
                    Wrdc_small_right15 = Convert.ToInt32(response.curveGain[0][14]);
                    Wrdc_small_right16 = Convert.ToInt32(response.curveGain[0][15]);
                    Wrdc_small_right17 = Convert.ToInt32(response.curveGain[0][15]);
                    #endregion

                    #region center
                    // Row 1 of curveGain fills the center group.
                    wrdc_center_right1 = Convert.ToInt32(response.curveGain[1][0]);
                    wrdc_center_right2 = Convert.ToInt32(response.curveGain[1][1]);
                    wrdc_center_right3 = Convert.ToInt32(response.curveGain[1][2]);
                    wrdc_center_right4 = Convert.ToInt32(response.curveGain[1][3]);
                    wrdc_center_right5 = Convert.ToInt32(response.curveGain[1][4]);
                    wrdc_center_right6 = Convert.ToInt32(response.curveGain[1][5]);
                    wrdc_center_right7 = Convert.ToInt32(response.curveGain[1][6]);
                    wrdc_center_right8 = Convert.ToInt32(response.curveGain[1][7]);
                    wrdc_center_right9 = Convert.ToInt32(response.curveGain[1][8]);
                    wrdc_center_right10 = Convert.ToInt32(response.curveGain[1][9]);
                    wrdc_center_right11 = Convert.ToInt32(response.curveGain[1][10]);
                    wrdc_center_right12 = Convert.ToInt32(response.curveGain[1][11]);
                    wrdc_center_right13 = Convert.ToInt32(response.curveGain[1][12]);
                    wrdc_center_right14 = Convert.ToInt32(response.curveGain[1][13]);
                    wrdc_center_right15 = Convert.ToInt32(response.curveGain[1][14]);
                    wrdc_center_right16 = Convert.ToInt32(response.curveGain[1][15]);
                    wrdc_center_right17 = Convert.ToInt32(response.curveGain[1][15]);
                    #endregion

                    #region big
                    // Row 2 of curveGain fills the big group, again with index 15 feeding both the
                    // sixteenth and the seventeenth field.
                    Wrdc_big_right1 = Convert.ToInt32(response.curveGain[2][0]);
                    Wrdc_big_right2 = Convert.ToInt32(response.curveGain[2][1]);
                    Wrdc_big_right3 = Convert.ToInt32(response.curveGain[2][2]);
                    Wrdc_big_right4 = Convert.ToInt32(response.curveGain[2][3]);
                    Wrdc_big_right5 = Convert.ToInt32(response.curveGain[2][4]);
                    Wrdc_big_right6 = Convert.ToInt32(response.curveGain[2][5]);
                    Wrdc_big_right7 = Convert.ToInt32(response.curveGain[2][6]);
                    Wrdc_big_right8 = Convert.ToInt32(response.curveGain[2][7]);
                    Wrdc_big_right9 = Convert.ToInt32(response.curveGain[2][8]);
                    Wrdc_big_right10 = Convert.ToInt32(response.curveGain[2][9]);
                    Wrdc_big_right11 = Convert.ToInt32(response.curveGain[2][10]);
                    Wrdc_big_right12 = Convert.ToInt32(response.curveGain[2][11]);
                    Wrdc_big_right13 = Convert.ToInt32(response.curveGain[2][12]);
                    Wrdc_big_right14 = Convert.ToInt32(response.curveGain[2][13]);
                    Wrdc_big_right15 = Convert.ToInt32(response.curveGain[2][14]);
                    Wrdc_big_right16 = Convert.ToInt32(response.curveGain[2][15]);
                    Wrdc_big_right17 = Convert.ToInt32(response.curveGain[2][15]);
                    #endregion


                }

                // Write-back runs after either branch. The configuration returned by the service
                // replaces the right ear's on MianViewModel.VM, and the next GetCurveData call
                // sends this new object. If response.cfg is null, the next call skips the right
                // ear because of the null check at the start of this section.
                MianViewModel.VM.ASPinfoModel_right = response.cfg;
            }
            // Left-ear section. It runs after the right one and does not depend on it: it still
            // runs when the right ear is absent, and it reuses the same request object with model
            // and cfg overwritten.
            if (MianViewModel.VM.ASPinfoModel_left != null)
            {
                // Same fallback as for the right ear, applied to overall_selectItemleft. Because
                // request.model is reassigned on every path, the right ear's modelName is never
                // carried over into the left-ear call.
                if (MianViewModel.VM.overall_selectItemleft != null)
                {
                    if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                    {
                        request.model = MianViewModel.VM.overall_selectItemleft.modelName;
                    }
                    else
                    {
                        request.model = "";
                    }
                }
                else
                {
                    request.model = "";
                }
                // This overwrites whatever cfg the right-ear section left in the request, so the
                // left call always sends ASPinfoModel_left as it stands at this point.
                request.cfg = MianViewModel.VM.ASPinfoModel_left;
                // A separate call with its own response. The left charts and every *_left field
                // are filled only from this response, never from the right ear's.
                curveDataInfoModel response = IAlgorithmServices.curveData(request);
                // Same selector as for the right ear. Within one call both ears therefore always
                // show the same kind of curve.
                if (tpye == 0)
                {

                    // The left series use the same x spacing as the right ones (0, 500, 1000 and
                    // so on), so points at the same index line up on both ears' charts.
                    var i = 0;
                    //大声压
                    observableValuesbigleft.Clear();
                    // observableValuesbigleft is cleared and refilled from curve[2]. The right-ear
                    // lists are not touched in this section.
                    foreach (var item in response.curve[2])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuesbigleft.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //中声压
                    observableValuescenterleft.Clear();
                    // Medium row for the left ear. The counter restarts at 0 just above, as on the
                    // right ear.
                    foreach (var item in response.curve[1])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuescenterleft.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //小声压
                    observableValuessmallleft.Clear();
                    // The soft row is drawn last, in the same loud, medium, soft order used for
                    // the right ear.
                    foreach (var item in response.curve[0])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuessmallleft.Add(observablePoint);
                        i += 500;
                    }
                    #region mpo
                    // The Wrdc_mpo_left values come from this left response's yMax. Because the
                    // right ear is finished first, an exception from a short array here leaves the
                    // right ear fully updated and the left ear only partly updated. The left
                    // configuration is also not written back in that case.
                    Wrdc_mpo_left1 = Convert.ToInt32(response.yMax[0]);
                    Wrdc_mpo_left2 = Convert.ToInt32(response.yMax[1]);
                    Wrdc_mpo_left3 = Convert.ToInt32(response.yMax[2]);
                    Wrdc_mpo_left4 = Convert.ToInt32(response.yMax[3]);
                    Wrdc_mpo_left5 = Convert.ToInt32(response.yMax[4]);
                    Wrdc_mpo_left6 = Convert.ToInt32(response.yMax[5]);
                    Wrdc_mpo_left7 = Convert.ToInt32(response.yMax[6]);
                    Wrdc_mpo_left8 = Convert.ToInt32(response.yMax[7]);
                    Wrdc_mpo_left9 = Convert.ToInt32(response.yMax[8]);
                    Wrdc_mpo_left10 = Convert.ToInt32(response.yMax[9]);
                    Wrdc_mpo_left11 = Convert.ToInt32(response.yMax[10]);
                    Wrdc_mpo_left12 = Convert.ToInt32(response.yMax[11]);
                    Wrdc_mpo_left13 = Convert.ToInt32(response.yMax[12]);
                    Wrdc_mpo_left14 = Convert.ToInt32(response.yMax[13]);
                    Wrdc_mpo_left15 = Convert.ToInt32(response.yMax[14]);
                    Wrdc_mpo_left16 = Convert.ToInt32(response.yMax[15]);
                    // The seventeenth left mpo value repeats index 15, as on the right ear.
                    Wrdc_mpo_left17 = Convert.ToInt32(response.yMax[15]);
                    #endregion

                    #region cr
                    // The left ratios are kept as doubles. wrdc_cr_left17 mirrors wrdc_cr_left16,
                    // because both read index 15.
                    wrdc_cr_left1 = Convert.ToDouble(response.ratio[0]);
                    wrdc_cr_left2 = Convert.ToDouble(response.ratio[1]);
                    wrdc_cr_left3 = Convert.ToDouble(response.ratio[2]);
                    wrdc_cr_left4 = Convert.ToDouble(response.ratio[3]);
                    wrdc_cr_left5 = Convert.ToDouble(response.ratio[4]);
                    wrdc_cr_left6 = Convert.ToDouble(response.ratio[5]);
                    wrdc_cr_left7 = Convert.ToDouble(response.ratio[6]);
                    wrdc_cr_left8 = Convert.ToDouble(response.ratio[7]);
                    wrdc_cr_left9 = Convert.ToDouble(response.ratio[8]);
                    wrdc_cr_left10 = Convert.ToDouble(response.ratio[9]);
                    wrdc_cr_left11 = Convert.ToDouble(response.ratio[10]);
                    wrdc_cr_left12 = Convert.ToDouble(response.ratio[11]);
                    wrdc_cr_left13 = Convert.ToDouble(response.ratio[12]);
                    wrdc_cr_left14 = Convert.ToDouble(response.ratio[13]);
                    wrdc_cr_left15 = Convert.ToDouble(response.ratio[14]);
                    wrdc_cr_left16 = Convert.ToDouble(response.ratio[15]);
                    wrdc_cr_left17 = Convert.ToDouble(response.ratio[15]);

                    #endregion

                    #region small
                    // Row 0 again, rounded. For example, the value at index 4 lands both on the
                    // left soft chart at x = 2000 and in Wrdc_small_left5.
                    Wrdc_small_left1 = Convert.ToInt32(response.curve[0][0]);
                    Wrdc_small_left2 = Convert.ToInt32(response.curve[0][1]);
                    Wrdc_small_left3 = Convert.ToInt32(response.curve[0][2]);
                    Wrdc_small_left4 = Convert.ToInt32(response.curve[0][3]);
                    Wrdc_small_left5 = Convert.ToInt32(response.curve[0][4]);
                    Wrdc_small_left6 = Convert.ToInt32(response.curve[0][5]);
                    Wrdc_small_left7 = Convert.ToInt32(response.curve[0][6]);
                    Wrdc_small_left8 = Convert.ToInt32(response.curve[0][7]);
                    Wrdc_small_left9 = Convert.ToInt32(response.curve[0][8]);
                    Wrdc_small_left10 = Convert.ToInt32(response.curve[0][9]);
                    Wrdc_small_left11 = Convert.ToInt32(response.curve[0][10]);
                    Wrdc_small_left12 = Convert.ToInt32(response.curve[0][11]);
                    Wrdc_small_left13 = Convert.ToInt32(response.curve[0][12]);
                    Wrdc_small_left14 = Convert.ToInt32(response.curve[0][13]);
                    Wrdc_small_left15 = Convert.ToInt32(response.curve[0][14]);
                    Wrdc_small_left16 = Convert.ToInt32(response.curve[0][15]);
                    Wrdc_small_left17 = Convert.ToInt32(response.curve[0][15]);
                    #endregion

                    #region center
                    // Row 1 of the left response fills the center group, and Wrdc_center_left17
                    // duplicates index 15.
                    Wrdc_center_left1 = Convert.ToInt32(response.curve[1][0]);
                    Wrdc_center_left2 = Convert.ToInt32(response.curve[1][1]);
                    Wrdc_center_left3 = Convert.ToInt32(response.curve[1][2]);
                    Wrdc_center_left4 = Convert.ToInt32(response.curve[1][3]);
                    Wrdc_center_left5 = Convert.ToInt32(response.curve[1][4]);
                    Wrdc_center_left6 = Convert.ToInt32(response.curve[1][5]);
                    Wrdc_center_left7 = Convert.ToInt32(response.curve[1][6]);
                    Wrdc_center_left8 = Convert.ToInt32(response.curve[1][7]);
                    Wrdc_center_left9 = Convert.ToInt32(response.curve[1][8]);
                    Wrdc_center_left10 = Convert.ToInt32(response.curve[1][9]);
                    Wrdc_center_left11 = Convert.ToInt32(response.curve[1][10]);
                    Wrdc_center_left12 = Convert.ToInt32(response.curve[1][11]);
                    Wrdc_center_left13 = Convert.ToInt32(response.curve[1][12]);
                    Wrdc_center_left14 = Convert.ToInt32(response.curve[1][13]);
                    Wrdc_center_left15 = Convert.ToInt32(response.curve[1][14]);
                    Wrdc_center_left16 = Convert.ToInt32(response.curve[1][15]);
                    Wrdc_center_left17 = Convert.ToInt32(response.curve[1][15]);
                    #endregion

                    #region big
                    // Row 2, the loud row drawn into observableValuesbigleft, fills the big group.
                    Wrdc_big_left1 = Convert.ToInt32(response.curve[2][0]);
                    Wrdc_big_left2 = Convert.ToInt32(response.curve[2][1]);
                    Wrdc_big_left3 = Convert.ToInt32(response.curve[2][2]);
                    Wrdc_big_left4 = Convert.ToInt32(response.curve[2][3]);
                    Wrdc_big_left5 = Convert.ToInt32(response.curve[2][4]);
                    Wrdc_big_left6 = Convert.ToInt32(response.curve[2][5]);
                    Wrdc_big_left7 = Convert.ToInt32(response.curve[2][6]);
                    Wrdc_big_left8 = Convert.ToInt32(response.curve[2][7]);
                    Wrdc_big_left9 = Convert.ToInt32(response.curve[2][8]);
                    Wrdc_big_left10 = Convert.ToInt32(response.curve[2][9]);
                    Wrdc_big_left11 = Convert.ToInt32(response.curve[2][10]);
                    Wrdc_big_left12 = Convert.ToInt32(response.curve[2][11]);
                    Wrdc_big_left13 = Convert.ToInt32(response.curve[2][12]);
                    Wrdc_big_left14 = Convert.ToInt32(response.curve[2][13]);
                    Wrdc_big_left15 = Convert.ToInt32(response.curve[2][14]);
                    Wrdc_big_left16 = Convert.ToInt32(response.curve[2][15]);
                    // Final copy of the tpye 0 branch for the left ear. After it, only the
                    // write-back of cfg remains.
                    Wrdc_big_left17 = Convert.ToInt32(response.curve[2][15]);
                    #endregion

                }
                else
                {
                    request.cfg = MianViewModel.VM.ASPinfoModel_left;
                    var i = 0;
                    //大声压
                    observableValuesbigleft.Clear();
                    // Gain branch for the left ear. curveGain rows replace curve rows for both the
                    // charts and the small, center and big fields. yMax and ratio are read the
                    // same way as in the other branch.
                    foreach (var item in response.curveGain[2])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuesbigleft.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //中声压
                    observableValuescenterleft.Clear();
                    foreach (var item in response.curveGain[1])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuescenterleft.Add(observablePoint);
                        i += 500;
                    }
                    i = 0;
                    //小声压
                    observableValuessmallleft.Clear();
                    // The soft gain row is drawn last, starting again at x = 0.
                    foreach (var item in response.curveGain[0])
                    {
                        ObservablePoint observablePoint = new ObservablePoint(i, item);
                        observableValuessmallleft.Add(observablePoint);
                        i += 500;
                    }
                    #region mpo
                    // These left mpo values come from yMax regardless of tpye.
                    Wrdc_mpo_left1 = Convert.ToInt32(response.yMax[0]);
                    Wrdc_mpo_left2 = Convert.ToInt32(response.yMax[1]);
                    Wrdc_mpo_left3 = Convert.ToInt32(response.yMax[2]);
                    Wrdc_mpo_left4 = Convert.ToInt32(response.yMax[3]);
                    Wrdc_mpo_left5 = Convert.ToInt32(response.yMax[4]);
                    Wrdc_mpo_left6 = Convert.ToInt32(response.yMax[5]);
                    Wrdc_mpo_left7 = Convert.ToInt32(response.yMax[6]);
                    Wrdc_mpo_left8 = Convert.ToInt32(response.yMax[7]);
                    Wrdc_mpo_left9 = Convert.ToInt32(response.yMax[8]);
                    Wrdc_mpo_left10 = Convert.ToInt32(response.yMax[9]);
                    Wrdc_mpo_left11 = Convert.ToInt32(response.yMax[10]);
                    Wrdc_mpo_left12 = Convert.ToInt32(response.yMax[11]);
                    Wrdc_mpo_left13 = Convert.ToInt32(response.yMax[12]);
                    Wrdc_mpo_left14 = Convert.ToInt32(response.yMax[13]);
                    Wrdc_mpo_left15 = Convert.ToInt32(response.yMax[14]);
                    Wrdc_mpo_left16 = Convert.ToInt32(response.yMax[15]);
                    Wrdc_mpo_left17 = Convert.ToInt32(response.yMax[15]);
                    #endregion
                    #region cr
                    // The left ratios from ratio, copied as doubles as in the other branch.
                    wrdc_cr_left1 = Convert.ToDouble(response.ratio[0]);
                    wrdc_cr_left2 = Convert.ToDouble(response.ratio[1]);
                    wrdc_cr_left3 = Convert.ToDouble(response.ratio[2]);
                    wrdc_cr_left4 = Convert.ToDouble(response.ratio[3]);
                    wrdc_cr_left5 = Convert.ToDouble(response.ratio[4]);
                    wrdc_cr_left6 = Convert.ToDouble(response.ratio[5]);
                    wrdc_cr_left7 = Convert.ToDouble(response.ratio[6]);
                    wrdc_cr_left8 = Convert.ToDouble(response.ratio[7]);
                    wrdc_cr_left9 = Convert.ToDouble(response.ratio[8]);
                    wrdc_cr_left10 = Convert.ToDouble(response.ratio[9]);
                    wrdc_cr_left11 = Convert.ToDouble(response.ratio[10]);
                    wrdc_cr_left12 = Convert.ToDouble(response.ratio[11]);
                    wrdc_cr_left13 = Convert.ToDouble(response.ratio[12]);
                    wrdc_cr_left14 = Convert.ToDouble(response.ratio[13]);
                    wrdc_cr_left15 = Convert.ToDouble(response.ratio[14]);
                    wrdc_cr_left16 = Convert.ToDouble(response.ratio[15]);
                    wrdc_cr_left17 = Convert.ToDouble(response.ratio[15]);
                    #endregion

                    #region small
                    // The curveGain row 0 values, rounded. Each field n matches the soft gain
                    // point at x = 500 × (n−1).
                    Wrdc_small_left1 = Convert.ToInt32(response.curveGain[0][0]);
                    Wrdc_small_left2 = Convert.ToInt32(response.curveGain[0][1]);
                    Wrdc_small_left3 = Convert.ToInt32(response.curveGain[0][2]);
                    Wrdc_small_left4 = Convert.ToInt32(response.curveGain[0][3]);
                    Wrdc_small_left5 = Convert.ToInt32(response.curveGain[0][4]);
                    Wrdc_small_left6 = Convert.ToInt32(response.curveGain[0][5]);
                    Wrdc_small_left7 = Convert.ToInt32(response.curveGain[0][6]);
                    Wrdc_small_left8 = Convert.ToInt32(response.curveGain[0][7]);
                    Wrdc_small_left9 = Convert.ToInt32(response.curveGain[0][8]);
                    Wrdc_small_left10 = Convert.ToInt32(response.curveGain[0][9]);
                    Wrdc_small_left11 = Convert.ToInt32(response.curveGain[0][10]);
                    Wrdc_small_left12 = Convert.ToInt32(response.curveGain[0][11]);
                    Wrdc_small_left13 = Convert.ToInt32(response.curveGain[0][12]);
                    Wrdc_small_left14 = Convert.ToInt32(response.curveGain[0][13]);
                    Wrdc_small_left15 = Convert.ToInt32(response.curveGain[0][14]);
                    Wrdc_small_left16 = Convert.ToInt32(response.curveGain[0][15]);
                    Wrdc_small_left17 = Convert.ToInt32(response.curveGain[0][15]);
                    #endregion

                    #region center
                    // curveGain row 1 fills the left center group.
                    Wrdc_center_left1 = Convert.ToInt32(response.curveGain[1][0]);
                    Wrdc_center_left2 = Convert.ToInt32(response.curveGain[1][1]);
                    Wrdc_center_left3 = Convert.ToInt32(response.curveGain[1][2]);
                    Wrdc_center_left4 = Convert.ToInt32(response.curveGain[1][3]);
                    Wrdc_center_left5 = Convert.ToInt32(response.curveGain[1][4]);
                    Wrdc_center_left6 = Convert.ToInt32(response.curveGain[1][5]);
                    Wrdc_center_left7 = Convert.ToInt32(response.curveGain[1][6]);
                    Wrdc_center_left8 = Convert.ToInt32(response.curveGain[1][7]);
                    Wrdc_center_left9 = Convert.ToInt32(response.curveGain[1][8]);
                    Wrdc_center_left10 = Convert.ToInt32(response.curveGain[1][9]);
                    Wrdc_center_left11 = Convert.ToInt32(response.curveGain[1][10]);
                    Wrdc_center_left12 = Convert.ToInt32(response.curveGain[1][11]);
                    Wrdc_center_left13 = Convert.ToInt32(response.curveGain[1][12]);
                    Wrdc_center_left14 = Convert.ToInt32(response.curveGain[1][13]);
                    Wrdc_center_left15 = Convert.ToInt32(response.curveGain[1][14]);
                    Wrdc_center_left16 = Convert.ToInt32(response.curveGain[1][15]);
                    Wrdc_center_left17 = Convert.ToInt32(response.curveGain[1][15]);
                    #endregion

                    #region big
                    // curveGain row 2 fills the left big group.
                    Wrdc_big_left1 = Convert.ToInt32(response.curveGain[2][0]);
                    Wrdc_big_left2 = Convert.ToInt32(response.curveGain[2][1]);
                    Wrdc_big_left3 = Convert.ToInt32(response.curveGain[2][2]);
                    Wrdc_big_left4 = Convert.ToInt32(response.curveGain[2][3]);
                    Wrdc_big_left5 = Convert.ToInt32(response.curveGain[2][4]);
                    Wrdc_big_left6 = Convert.ToInt32(response.curveGain[2][5]);
                    Wrdc_big_left7 = Convert.ToInt32(response.curveGain[2][6]);
                    Wrdc_big_left8 = Convert.ToInt32(response.curveGain[2][7]);
                    Wrdc_big_left9 = Convert.ToInt32(response.curveGain[2][8]);
                    Wrdc_big_left10 = Convert.ToInt32(response.curveGain[2][9]);
                    Wrdc_big_left11 = Convert.ToInt32(response.curveGain[2][10]);
                    Wrdc_big_left12 = Convert.ToInt32(response.curveGain[2][11]);
                    Wrdc_big_left13 = Convert.ToInt32(response.curveGain[2][12]);
                    Wrdc_big_left14 = Convert.ToInt32(response.curveGain[2][13]);
                    Wrdc_big_left15 = Convert.ToInt32(response.curveGain[2][14]);
                    Wrdc_big_left16 = Convert.ToInt32(response.curveGain[2][15]);
                    // Index 15 is read for the second time. The response is not read again after
                    // this line.
                    Wrdc_big_left17 = Convert.ToInt32(response.curveGain[2][15]);
                    #endregion


                }
                // Stores the left ear's returned configuration so the next call sends it. As with
                // the right ear, a null cfg here means the left ear is skipped on the next call.
                MianViewModel.VM.ASPinfoModel_left = response.cfg;
            }
        }
    }
}
