/*
 * Asks a curve algorithm for new fitting curves for the right ear, the left ear or both, and loads
 * the results into chart series and per-band fields. For each selected ear, one request object is
 * filled with the model name, the limit list, three band arrays and that ear's current
 * configuration, then passed to IAlgorithmServices.curveData. The reply's curve or curveGain set
 * (chosen by SelectLocation.ID) is plotted, and its yMax, ratio and curve values are copied into
 * numbered fields 1 to 17. The returned configuration replaces the ear's stored one and goes into
 * a fitting model. Both fitting models then go to setMpoWrdc, while any exception becomes a
 * localized Growl notice, after a right ear already stored is still sent to setMpoWrdc.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Collections.Generic;
using System.Windows;
using LiveChartsCore.Defaults;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// xx and po are copied unchanged into both requests. left and right select an ear only
        /// when equal to 1, so any other value skips that ear. For each ear the three int arrays go
        /// into the request's data list in big, center, small order, and the int list becomes
        /// mpoList. The datas parameter is never read. An ear runs the right branch first, then the
        /// left, so with both selected the right ear's results are already written before the left
        /// request is sent.
        /// </summary>
        public void GetYMaxVauleByPo(int xx, int po, int datas, int left, int right, int[] bigvalusleft, int[] bigvaluesright, int[] centervalusleft, int[] centervalusringt, int[] smallvalusleft, int[] smallvalusright, List<int> Mpovalueleft, List<int> Mpoalueright)
        {
            // Everything up to setMpoWrdc sits inside this try, so a failure in either ear ends
            // the method at once. Any fields or series the right ear already wrote before a
            // left-ear failure keep their new values, and the catch still sends the right ear.
            // Collects the right ear's results for setMpoWrdc. If the right ear is skipped, it
            // is still passed on with only its constructor defaults set.
            Assistant_FittingModel assistant_FittingModel = new Assistant_FittingModel();
            // Collects the left ear's results. Like the right-ear model, it reaches setMpoWrdc
            // even when the left branch does not run.
            Assistant_FittingModel assistant_FittingModel2 = new Assistant_FittingModel();
            bool mpoWrdcCalled = false;
            try
            {
                // One request object serves both ears: the left branch overwrites model, mpoList,
                // data and cfg, while requestId, xx, po, chipType and mode stay as set here for
                // both calls.
                curveDataInfoDTO curveDataInfo = new curveDataInfoDTO();
                // A new Guid is drawn once per call, so when both ears run, the two curveData
                // requests carry the same requestId.
                curveDataInfo.requestId = Guid.NewGuid();
                curveDataInfo.xx = xx;
                curveDataInfo.po = po;
                // chipType is fixed at 1 for every request this method builds, whatever device or
                // ear is selected.
                curveDataInfo.chipType = 1;
                // mode comes from the class member model as it stands at call time; it is read
                // once and shared by both ears.
                curveDataInfo.mode = model;
                // The right ear is handled only when it is selected and it already has a stored
                // configuration. A null configuration skips the ear quietly, with no request and
                // no notice.
                if (right == 1 && MianViewModel.VM.ASPinfoModel_right != null)
                {
                    // The model name falls back to an empty string when no right-ear item is
                    // selected or its modelName is null, empty or whitespace, so the request never
                    // carries a null name.
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                        {
                            curveDataInfo.model = MianViewModel.VM.overall_selectItemright.modelName;
                        }
                        else
                        {
                            curveDataInfo.model = "";
                        }
                    }
                    else
                    {
                        curveDataInfo.model = "";
                    }
                    // The list is stored by reference, not copied, so the request sees the
                    // caller's list exactly as it is when curveData runs.
                    curveDataInfo.mpoList = Mpoalueright;
                    // Band arrays go in as big, center, small (index 0, 1, 2). The reply is read
                    // the other way round: curve index 2 feeds the big series and fields, and
                    // index 0 the small ones.
                    List<int[]> list = new List<int[]>();
                    list.Add(bigvaluesright);
                    list.Add(centervalusringt);
                    list.Add(smallvalusright);
                    // data is replaced with a fresh list here, so the right ear's arrays never
                    // leak into the left request and the reverse.
                    curveDataInfo.data = list;
                    // The ear's stored configuration goes out with the request, and the reply's
                    // configuration replaces it further down, so each call builds on the previous
                    // call's result.
                    curveDataInfo.cfg = MianViewModel.VM.ASPinfoModel_right;
                    // Calls the curve algorithm directly on the UI thread's call path. Any
                    // exception it throws, or a null reply that later gets dereferenced, ends up
                    // in the catch below.
                    curveDataInfoModel curveDataInfoModel = IAlgorithmServices.curveData(curveDataInfo);
                    // SelectLocation.ID equal to 1 selects the reply's curve arrays for plotting
                    // and for the level fields. Any other ID selects curveGain instead. The yMax
                    // and ratio handling is the same in both branches.
                    if (SelectLocation.ID == 1)
                    {
                        // X positions start at 0 and grow by 500 per point. With 16 values the
                        // points sit at x = 0, 500, 1000, … 7500.
                        int num = 0;
                        // The series is cleared before it is refilled, so the chart shows only
                        // this reply's points. If reading curve[2] throws, the series stays empty.
                        observableValuesbigright.Clear();
                        foreach (double item in curveDataInfoModel.curve[2])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item);
                            observableValuesbigright.Add(pooint);
                            // The x step is the same for all three series, so point i of the big,
                            // center and small curves shares x = 500 × i.
                            num += 500;
                        }
                        // The x counter is reset for each series. Without the reset the center
                        // curve would start at x = 500 × (number of big points) and be shifted
                        // right.
                        num = 0;
                        observableValuescenterright.Clear();
                        foreach (double item2 in curveDataInfoModel.curve[1])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item2);
                            observableValuescenterright.Add(pooint);
                            num += 500;
                        }
                        num = 0;
                        observableValuessmallright.Clear();
                        // The small series comes from curve index 0, the first returned array,
                        // which matches the small array sent last in data.
                        foreach (double item3 in curveDataInfoModel.curve[0])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item3);
                            observableValuessmallright.Add(pooint);
                            num += 500;
                        }
                        // Output limit fields 1–16 take yMax indexes 0–15, so yMax must have at
                        // least 16 entries or an IndexOutOfRange exception reaches the catch.
                        // Convert.ToInt32 on a fractional value rounds to the nearest whole
                        // number, and halves go to the even neighbour.
                        Wrdc_mpo_right1 = Convert.ToInt32(curveDataInfoModel.yMax[0]);
                        Wrdc_mpo_right2 = Convert.ToInt32(curveDataInfoModel.yMax[1]);
                        Wrdc_mpo_right3 = Convert.ToInt32(curveDataInfoModel.yMax[2]);
                        Wrdc_mpo_right4 = Convert.ToInt32(curveDataInfoModel.yMax[3]);
                        Wrdc_mpo_right5 = Convert.ToInt32(curveDataInfoModel.yMax[4]);
                        Wrdc_mpo_right6 = Convert.ToInt32(curveDataInfoModel.yMax[5]);
                        Wrdc_mpo_right7 = Convert.ToInt32(curveDataInfoModel.yMax[6]);
                        Wrdc_mpo_right8 = Convert.ToInt32(curveDataInfoModel.yMax[7]);
                        Wrdc_mpo_right9 = Convert.ToInt32(curveDataInfoModel.yMax[8]);
                        Wrdc_mpo_right10 = Convert.ToInt32(curveDataInfoModel.yMax[9]);
                        Wrdc_mpo_right11 = Convert.ToInt32(curveDataInfoModel.yMax[10]);
                        Wrdc_mpo_right12 = Convert.ToInt32(curveDataInfoModel.yMax[11]);
                        Wrdc_mpo_right13 = Convert.ToInt32(curveDataInfoModel.yMax[12]);
                        Wrdc_mpo_right14 = Convert.ToInt32(curveDataInfoModel.yMax[13]);
                        Wrdc_mpo_right15 = Convert.ToInt32(curveDataInfoModel.yMax[14]);
                        Wrdc_mpo_right16 = Convert.ToInt32(curveDataInfoModel.yMax[15]);
                        // Slot 17 reads index 15 again, so the 17th limit field always equals the
                        // 16th; for example, yMax[15] = 98 gives both fields 98.
                        Wrdc_mpo_right17 = Convert.ToInt32(curveDataInfoModel.yMax[15]);
                        wrdc_cr_right1 = Convert.ToDouble(curveDataInfoModel.ratio[0]);
                        wrdc_cr_right2 = Convert.ToDouble(curveDataInfoModel.ratio[1]);
                        wrdc_cr_right3 = Convert.ToDouble(curveDataInfoModel.ratio[2]);
                        wrdc_cr_right4 = Convert.ToDouble(curveDataInfoModel.ratio[3]);
                        wrdc_cr_right5 = Convert.ToDouble(curveDataInfoModel.ratio[4]);
                        wrdc_cr_right6 = Convert.ToDouble(curveDataInfoModel.ratio[5]);
                        wrdc_cr_right7 = Convert.ToDouble(curveDataInfoModel.ratio[6]);
                        wrdc_cr_right8 = Convert.ToDouble(curveDataInfoModel.ratio[7]);
                        wrdc_cr_right9 = Convert.ToDouble(curveDataInfoModel.ratio[8]);
                        wrdc_cr_right10 = Convert.ToDouble(curveDataInfoModel.ratio[9]);
                        wrdc_cr_right11 = Convert.ToDouble(curveDataInfoModel.ratio[10]);
                        wrdc_cr_right12 = Convert.ToDouble(curveDataInfoModel.ratio[11]);
                        wrdc_cr_right13 = Convert.ToDouble(curveDataInfoModel.ratio[12]);
                        wrdc_cr_right14 = Convert.ToDouble(curveDataInfoModel.ratio[13]);
                        wrdc_cr_right15 = Convert.ToDouble(curveDataInfoModel.ratio[14]);
                        wrdc_cr_right16 = Convert.ToDouble(curveDataInfoModel.ratio[15]);
                        // As with the limits, ratio slot 17 repeats index 15, so both fields show
                        // the same ratio, for example 1.8 and 1.8.
                        wrdc_cr_right17 = Convert.ToDouble(curveDataInfoModel.ratio[15]);
                        // Small-level fields take curve[0] entries 0–15 rounded to integers, with
                        // halves going to the even neighbour: 62.5 becomes 62 and 63.5 becomes 64.
                        // The series above still plots the unrounded values.
                        Wrdc_small_right1 = Convert.ToInt32(curveDataInfoModel.curve[0][0]);
                        Wrdc_small_right2 = Convert.ToInt32(curveDataInfoModel.curve[0][1]);
                        Wrdc_small_right3 = Convert.ToInt32(curveDataInfoModel.curve[0][2]);
                        Wrdc_small_right4 = Convert.ToInt32(curveDataInfoModel.curve[0][3]);
                        Wrdc_small_right5 = Convert.ToInt32(curveDataInfoModel.curve[0][4]);
                        Wrdc_small_right6 = Convert.ToInt32(curveDataInfoModel.curve[0][5]);
                        Wrdc_small_right7 = Convert.ToInt32(curveDataInfoModel.curve[0][6]);
                        Wrdc_small_right8 = Convert.ToInt32(curveDataInfoModel.curve[0][7]);
                        Wrdc_small_right9 = Convert.ToInt32(curveDataInfoModel.curve[0][8]);
                        Wrdc_small_right10 = Convert.ToInt32(curveDataInfoModel.curve[0][9]);
                        Wrdc_small_right11 = Convert.ToInt32(curveDataInfoModel.curve[0][10]);
                        Wrdc_small_right12 = Convert.ToInt32(curveDataInfoModel.curve[0][11]);
                        Wrdc_small_right13 = Convert.ToInt32(curveDataInfoModel.curve[0][12]);
                        Wrdc_small_right14 = Convert.ToInt32(curveDataInfoModel.curve[0][13]);
                        Wrdc_small_right15 = Convert.ToInt32(curveDataInfoModel.curve[0][14]);
                        Wrdc_small_right16 = Convert.ToInt32(curveDataInfoModel.curve[0][15]);
                        // Slot 17 repeats entry 15 of the small curve, as it does for every group
                        // of fields in this method.
                        Wrdc_small_right17 = Convert.ToInt32(curveDataInfoModel.curve[0][15]);
                        // Center-level fields read curve[1], the same array plotted in the center
                        // series above, so field n matches the point at x = 500 × (n − 1) for n up
                        // to 16.
                        wrdc_center_right1 = Convert.ToInt32(curveDataInfoModel.curve[1][0]);
                        wrdc_center_right2 = Convert.ToInt32(curveDataInfoModel.curve[1][1]);
                        wrdc_center_right3 = Convert.ToInt32(curveDataInfoModel.curve[1][2]);
                        wrdc_center_right4 = Convert.ToInt32(curveDataInfoModel.curve[1][3]);
                        wrdc_center_right5 = Convert.ToInt32(curveDataInfoModel.curve[1][4]);
                        wrdc_center_right6 = Convert.ToInt32(curveDataInfoModel.curve[1][5]);
                        wrdc_center_right7 = Convert.ToInt32(curveDataInfoModel.curve[1][6]);
                        wrdc_center_right8 = Convert.ToInt32(curveDataInfoModel.curve[1][7]);
                        wrdc_center_right9 = Convert.ToInt32(curveDataInfoModel.curve[1][8]);
                        wrdc_center_right10 = Convert.ToInt32(curveDataInfoModel.curve[1][9]);
                        wrdc_center_right11 = Convert.ToInt32(curveDataInfoModel.curve[1][10]);
                        wrdc_center_right12 = Convert.ToInt32(curveDataInfoModel.curve[1][11]);
                        wrdc_center_right13 = Convert.ToInt32(curveDataInfoModel.curve[1][12]);
                        wrdc_center_right14 = Convert.ToInt32(curveDataInfoModel.curve[1][13]);
                        wrdc_center_right15 = Convert.ToInt32(curveDataInfoModel.curve[1][14]);
                        wrdc_center_right16 = Convert.ToInt32(curveDataInfoModel.curve[1][15]);
                        wrdc_center_right17 = Convert.ToInt32(curveDataInfoModel.curve[1][15]);
                        // Big-level fields read curve[2], the array plotted in the big series. A
                        // curve shorter than 16 entries throws here, after the series and earlier
                        // fields were already updated.
                        Wrdc_big_right1 = Convert.ToInt32(curveDataInfoModel.curve[2][0]);
                        Wrdc_big_right2 = Convert.ToInt32(curveDataInfoModel.curve[2][1]);
                        Wrdc_big_right3 = Convert.ToInt32(curveDataInfoModel.curve[2][2]);
                        Wrdc_big_right4 = Convert.ToInt32(curveDataInfoModel.curve[2][3]);
                        Wrdc_big_right5 = Convert.ToInt32(curveDataInfoModel.curve[2][4]);
                        Wrdc_big_right6 = Convert.ToInt32(curveDataInfoModel.curve[2][5]);
                        Wrdc_big_right7 = Convert.ToInt32(curveDataInfoModel.curve[2][6]);
                        Wrdc_big_right8 = Convert.ToInt32(curveDataInfoModel.curve[2][7]);
                        Wrdc_big_right9 = Convert.ToInt32(curveDataInfoModel.curve[2][8]);
                        Wrdc_big_right10 = Convert.ToInt32(curveDataInfoModel.curve[2][9]);
                        Wrdc_big_right11 = Convert.ToInt32(curveDataInfoModel.curve[2][10]);
                        Wrdc_big_right12 = Convert.ToInt32(curveDataInfoModel.curve[2][11]);
                        Wrdc_big_right13 = Convert.ToInt32(curveDataInfoModel.curve[2][12]);
                        Wrdc_big_right14 = Convert.ToInt32(curveDataInfoModel.curve[2][13]);
                        Wrdc_big_right15 = Convert.ToInt32(curveDataInfoModel.curve[2][14]);
                        Wrdc_big_right16 = Convert.ToInt32(curveDataInfoModel.curve[2][15]);
                        // Slot 17 repeats entry 15 of the big curve.
                        Wrdc_big_right17 = Convert.ToInt32(curveDataInfoModel.curve[2][15]);
                    }
                    else
                    {
                        // This branch mirrors the curve branch step by step but reads curveGain,
                        // so the chart and the level fields show gain values instead of the output
                        // values.
                        int num = 0;
                        observableValuesbigright.Clear();
                        // The big series plots curveGain index 2, using the same 0, 500, 1000 … x
                        // spacing as the output curves.
                        foreach (double item4 in curveDataInfoModel.curveGain[2])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item4);
                            observableValuesbigright.Add(pooint);
                            num += 500;
                        }
                        num = 0;
                        observableValuescenterright.Clear();
                        foreach (double item5 in curveDataInfoModel.curveGain[1])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item5);
                            observableValuescenterright.Add(pooint);
                            num += 500;
                        }
                        num = 0;
                        observableValuessmallright.Clear();
                        foreach (double item6 in curveDataInfoModel.curveGain[0])
                        {
                            ObservablePoint pooint = new ObservablePoint(num, item6);
                            observableValuessmallright.Add(pooint);
                            num += 500;
                        }
                        // Limits and ratios come from yMax and ratio no matter which curve set is
                        // plotted. Switching SelectLocation between ID 1 and another value changes
                        // only the plotted curves and level fields.
                        Wrdc_mpo_right1 = Convert.ToInt32(curveDataInfoModel.yMax[0]);
                        Wrdc_mpo_right2 = Convert.ToInt32(curveDataInfoModel.yMax[1]);
                        Wrdc_mpo_right3 = Convert.ToInt32(curveDataInfoModel.yMax[2]);
                        Wrdc_mpo_right4 = Convert.ToInt32(curveDataInfoModel.yMax[3]);
                        Wrdc_mpo_right5 = Convert.ToInt32(curveDataInfoModel.yMax[4]);
                        Wrdc_mpo_right6 = Convert.ToInt32(curveDataInfoModel.yMax[5]);
                        Wrdc_mpo_right7 = Convert.ToInt32(curveDataInfoModel.yMax[6]);
                        Wrdc_mpo_right8 = Convert.ToInt32(curveDataInfoModel.yMax[7]);
                        Wrdc_mpo_right9 = Convert.ToInt32(curveDataInfoModel.yMax[8]);
                        Wrdc_mpo_right10 = Convert.ToInt32(curveDataInfoModel.yMax[9]);
                        Wrdc_mpo_right11 = Convert.ToInt32(curveDataInfoModel.yMax[10]);
                        Wrdc_mpo_right12 = Convert.ToInt32(curveDataInfoModel.yMax[11]);
                        Wrdc_mpo_right13 = Convert.ToInt32(curveDataInfoModel.yMax[12]);
                        Wrdc_mpo_right14 = Convert.ToInt32(curveDataInfoModel.yMax[13]);
                        Wrdc_mpo_right15 = Convert.ToInt32(curveDataInfoModel.yMax[14]);
                        Wrdc_mpo_right16 = Convert.ToInt32(curveDataInfoModel.yMax[15]);
                        // Slot 17 again repeats yMax index 15.
                        Wrdc_mpo_right17 = Convert.ToInt32(curveDataInfoModel.yMax[15]);
                        wrdc_cr_right1 = Convert.ToDouble(curveDataInfoModel.ratio[0]);
                        wrdc_cr_right2 = Convert.ToDouble(curveDataInfoModel.ratio[1]);
                        wrdc_cr_right3 = Convert.ToDouble(curveDataInfoModel.ratio[2]);
                        wrdc_cr_right4 = Convert.ToDouble(curveDataInfoModel.ratio[3]);
                        wrdc_cr_right5 = Convert.ToDouble(curveDataInfoModel.ratio[4]);
                        wrdc_cr_right6 = Convert.ToDouble(curveDataInfoModel.ratio[5]);
                        wrdc_cr_right7 = Convert.ToDouble(curveDataInfoModel.ratio[6]);
                        wrdc_cr_right8 = Convert.ToDouble(curveDataInfoModel.ratio[7]);
                        wrdc_cr_right9 = Convert.ToDouble(curveDataInfoModel.ratio[8]);
                        wrdc_cr_right10 = Convert.ToDouble(curveDataInfoModel.ratio[9]);
                        wrdc_cr_right11 = Convert.ToDouble(curveDataInfoModel.ratio[10]);
                        wrdc_cr_right12 = Convert.ToDouble(curveDataInfoModel.ratio[11]);
                        wrdc_cr_right13 = Convert.ToDouble(curveDataInfoModel.ratio[12]);
                        wrdc_cr_right14 = Convert.ToDouble(curveDataInfoModel.ratio[13]);
                        wrdc_cr_right15 = Convert.ToDouble(curveDataInfoModel.ratio[14]);
                        wrdc_cr_right16 = Convert.ToDouble(curveDataInfoModel.ratio[15]);
                        wrdc_cr_right17 = Convert.ToDouble(curveDataInfoModel.ratio[15]);
                        // Small-level fields take curveGain[0] entries 0–15, rounded to integers
                        // in the same way as in the curve branch.
                        Wrdc_small_right1 = Convert.ToInt32(curveDataInfoModel.curveGain[0][0]);
                        Wrdc_small_right2 = Convert.ToInt32(curveDataInfoModel.curveGain[0][1]);
                        Wrdc_small_right3 = Convert.ToInt32(curveDataInfoModel.curveGain[0][2]);
                        Wrdc_small_right4 = Convert.ToInt32(curveDataInfoModel.curveGain[0][3]);
                        Wrdc_small_right5 = Convert.ToInt32(curveDataInfoModel.curveGain[0][4]);
                        Wrdc_small_right6 = Convert.ToInt32(curveDataInfoModel.curveGain[0][5]);
                        Wrdc_small_right7 = Convert.ToInt32(curveDataInfoModel.curveGain[0][6]);
                        Wrdc_small_right8 = Convert.ToInt32(curveDataInfoModel.curveGain[0][7]);
                        Wrdc_small_right9 = Convert.ToInt32(curveDataInfoModel.curveGain[0][8]);
                        Wrdc_small_right10 = Convert.ToInt32(curveDataInfoModel.curveGain[0][9]);
                        Wrdc_small_right11 = Convert.ToInt32(curveDataInfoModel.curveGain[0][10]);
                        Wrdc_small_right12 = Convert.ToInt32(curveDataInfoModel.curveGain[0][11]);
                        Wrdc_small_right13 = Convert.ToInt32(curveDataInfoModel.curveGain[0][12]);
                        Wrdc_small_right14 = Convert.ToInt32(curveDataInfoModel.curveGain[0][13]);
                        Wrdc_small_right15 = Convert.ToInt32(curveDataInfoModel.curveGain[0][14]);
                        Wrdc_small_right16 = Convert.ToInt32(curveDataInfoModel.curveGain[0][15]);
                        // Slot 17 repeats entry 15 of curveGain[0].
                        Wrdc_small_right17 = Convert.ToInt32(curveDataInfoModel.curveGain[0][15]);
                        wrdc_center_right1 = Convert.ToInt32(curveDataInfoModel.curveGain[1][0]);
                        wrdc_center_right2 = Convert.ToInt32(curveDataInfoModel.curveGain[1][1]);
                        wrdc_center_right3 = Convert.ToInt32(curveDataInfoModel.curveGain[1][2]);
                        wrdc_center_right4 = Convert.ToInt32(curveDataInfoModel.curveGain[1][3]);
                        wrdc_center_right5 = Convert.ToInt32(curveDataInfoModel.curveGain[1][4]);
                        wrdc_center_right6 = Convert.ToInt32(curveDataInfoModel.curveGain[1][5]);
                        wrdc_center_right7 = Convert.ToInt32(curveDataInfoModel.curveGain[1][6]);
                        wrdc_center_right8 = Convert.ToInt32(curveDataInfoModel.curveGain[1][7]);
                        wrdc_center_right9 = Convert.ToInt32(curveDataInfoModel.curveGain[1][8]);
                        wrdc_center_right10 = Convert.ToInt32(curveDataInfoModel.curveGain[1][9]);
                        wrdc_center_right11 = Convert.ToInt32(curveDataInfoModel.curveGain[1][10]);
                        wrdc_center_right12 = Convert.ToInt32(curveDataInfoModel.curveGain[1][11]);
                        wrdc_center_right13 = Convert.ToInt32(curveDataInfoModel.curveGain[1][12]);
                        wrdc_center_right14 = Convert.ToInt32(curveDataInfoModel.curveGain[1][13]);
                        wrdc_center_right15 = Convert.ToInt32(curveDataInfoModel.curveGain[1][14]);
                        wrdc_center_right16 = Convert.ToInt32(curveDataInfoModel.curveGain[1][15]);
                        wrdc_center_right17 = Convert.ToInt32(curveDataInfoModel.curveGain[1][15]);
                        // Big-level fields read curveGain[2]. At least 16 entries are needed, as
                        // in the other groups.
                        Wrdc_big_right1 = Convert.ToInt32(curveDataInfoModel.curveGain[2][0]);
                        Wrdc_big_right2 = Convert.ToInt32(curveDataInfoModel.curveGain[2][1]);
                        Wrdc_big_right3 = Convert.ToInt32(curveDataInfoModel.curveGain[2][2]);
                        Wrdc_big_right4 = Convert.ToInt32(curveDataInfoModel.curveGain[2][3]);
                        Wrdc_big_right5 = Convert.ToInt32(curveDataInfoModel.curveGain[2][4]);
                        Wrdc_big_right6 = Convert.ToInt32(curveDataInfoModel.curveGain[2][5]);
                        Wrdc_big_right7 = Convert.ToInt32(curveDataInfoModel.curveGain[2][6]);
                        Wrdc_big_right8 = Convert.ToInt32(curveDataInfoModel.curveGain[2][7]);
                        Wrdc_big_right9 = Convert.ToInt32(curveDataInfoModel.curveGain[2][8]);
                        Wrdc_big_right10 = Convert.ToInt32(curveDataInfoModel.curveGain[2][9]);
                        Wrdc_big_right11 = Convert.ToInt32(curveDataInfoModel.curveGain[2][10]);
                        Wrdc_big_right12 = Convert.ToInt32(curveDataInfoModel.curveGain[2][11]);
                        Wrdc_big_right13 = Convert.ToInt32(curveDataInfoModel.curveGain[2][12]);
                        Wrdc_big_right14 = Convert.ToInt32(curveDataInfoModel.curveGain[2][13]);
                        Wrdc_big_right15 = Convert.ToInt32(curveDataInfoModel.curveGain[2][14]);
                        Wrdc_big_right16 = Convert.ToInt32(curveDataInfoModel.curveGain[2][15]);
                        Wrdc_big_right17 = Convert.ToInt32(curveDataInfoModel.curveGain[2][15]);
                    }
                    // The stored right-ear configuration is replaced by the one the algorithm
                    // returned. The next call sends this new configuration, so the order of calls
                    // matters. A null cfg in the reply would make the next call skip the right
                    // ear.
                    MianViewModel.VM.ASPinfoModel_right = curveDataInfoModel.cfg;
                    // protocolIndexs and cfg are copied from the reply into the right-ear fitting
                    // model, which setMpoWrdc receives at the end.
                    assistant_FittingModel.protocolIndexs = curveDataInfoModel.protocolIndexs;
                    assistant_FittingModel.cfg = curveDataInfoModel.cfg;
                }
                // The left ear runs under the same rules as the right: only when left is 1 and a
                // left configuration is already stored. It reuses the same request object, whose
                // other fields still hold the values set before the right call.
                if (left == 1 && MianViewModel.VM.ASPinfoModel_left != null)
                {
                    // The model name becomes the left selection's name, or an empty string if
                    // there is none, overwriting whatever the right branch set.
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                        {
                            curveDataInfo.model = MianViewModel.VM.overall_selectItemleft.modelName;
                        }
                        else
                        {
                            curveDataInfo.model = "";
                        }
                    }
                    else
                    {
                        curveDataInfo.model = "";
                    }
                    // The left limit list replaces the right one in the shared request, by
                    // reference.
                    curveDataInfo.mpoList = Mpovalueleft;
                    // A new list with the left arrays in big, center, small order replaces the
                    // right ear's data list.
                    List<int[]> list2 = new List<int[]>();
                    list2.Add(bigvalusleft);
                    list2.Add(centervalusleft);
                    list2.Add(smallvalusleft);
                    curveDataInfo.data = list2;
                    // Sends the stored left configuration. The reply's configuration replaces it
                    // after the fields are filled.
                    curveDataInfo.cfg = MianViewModel.VM.ASPinfoModel_left;
                    // Second algorithm call. Its request has the same requestId, xx, po, chipType
                    // and mode as the right-ear call, when that call ran.
                    curveDataInfoModel curveDataInfoModel2 = IAlgorithmServices.curveData(curveDataInfo);
                    // The same SelectLocation.ID test as for the right ear, so both ears always
                    // show the same kind of curve within one call.
                    if (SelectLocation.ID == 1)
                    {
                        int num2 = 0;
                        observableValuesbigleft.Clear();
                        // The left series are cleared and refilled from curve[2], [1] and [0] in
                        // turn, each starting again at x = 0 in steps of 500.
                        foreach (double item7 in curveDataInfoModel2.curve[2])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item7);
                            observableValuesbigleft.Add(pooint);
                            num2 += 500;
                        }
                        num2 = 0;
                        observableValuescenterleft.Clear();
                        foreach (double item8 in curveDataInfoModel2.curve[1])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item8);
                            observableValuescenterleft.Add(pooint);
                            num2 += 500;
                        }
                        num2 = 0;
                        observableValuessmallleft.Clear();
                        foreach (double item9 in curveDataInfoModel2.curve[0])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item9);
                            observableValuessmallleft.Add(pooint);
                            num2 += 500;
                        }
                        // Left limit fields 1–16 take yMax indexes 0–15 of the left reply, rounded
                        // to integers.
                        Wrdc_mpo_left1 = Convert.ToInt32(curveDataInfoModel2.yMax[0]);
                        Wrdc_mpo_left2 = Convert.ToInt32(curveDataInfoModel2.yMax[1]);
                        Wrdc_mpo_left3 = Convert.ToInt32(curveDataInfoModel2.yMax[2]);
                        Wrdc_mpo_left4 = Convert.ToInt32(curveDataInfoModel2.yMax[3]);
                        Wrdc_mpo_left5 = Convert.ToInt32(curveDataInfoModel2.yMax[4]);
                        Wrdc_mpo_left6 = Convert.ToInt32(curveDataInfoModel2.yMax[5]);
                        Wrdc_mpo_left7 = Convert.ToInt32(curveDataInfoModel2.yMax[6]);
                        Wrdc_mpo_left8 = Convert.ToInt32(curveDataInfoModel2.yMax[7]);
                        Wrdc_mpo_left9 = Convert.ToInt32(curveDataInfoModel2.yMax[8]);
                        Wrdc_mpo_left10 = Convert.ToInt32(curveDataInfoModel2.yMax[9]);
                        Wrdc_mpo_left11 = Convert.ToInt32(curveDataInfoModel2.yMax[10]);
                        Wrdc_mpo_left12 = Convert.ToInt32(curveDataInfoModel2.yMax[11]);
                        Wrdc_mpo_left13 = Convert.ToInt32(curveDataInfoModel2.yMax[12]);
                        Wrdc_mpo_left14 = Convert.ToInt32(curveDataInfoModel2.yMax[13]);
                        Wrdc_mpo_left15 = Convert.ToInt32(curveDataInfoModel2.yMax[14]);
                        Wrdc_mpo_left16 = Convert.ToInt32(curveDataInfoModel2.yMax[15]);
                        // Slot 17 repeats yMax index 15 for the left ear as well.
                        Wrdc_mpo_left17 = Convert.ToInt32(curveDataInfoModel2.yMax[15]);
                        // Left ratio fields keep fractional values from the ratio array, with slot
                        // 17 repeating index 15.
                        wrdc_cr_left1 = Convert.ToDouble(curveDataInfoModel2.ratio[0]);
                        wrdc_cr_left2 = Convert.ToDouble(curveDataInfoModel2.ratio[1]);
                        wrdc_cr_left3 = Convert.ToDouble(curveDataInfoModel2.ratio[2]);
                        wrdc_cr_left4 = Convert.ToDouble(curveDataInfoModel2.ratio[3]);
                        wrdc_cr_left5 = Convert.ToDouble(curveDataInfoModel2.ratio[4]);
                        wrdc_cr_left6 = Convert.ToDouble(curveDataInfoModel2.ratio[5]);
                        wrdc_cr_left7 = Convert.ToDouble(curveDataInfoModel2.ratio[6]);
                        wrdc_cr_left8 = Convert.ToDouble(curveDataInfoModel2.ratio[7]);
                        wrdc_cr_left9 = Convert.ToDouble(curveDataInfoModel2.ratio[8]);
                        wrdc_cr_left10 = Convert.ToDouble(curveDataInfoModel2.ratio[9]);
                        wrdc_cr_left11 = Convert.ToDouble(curveDataInfoModel2.ratio[10]);
                        wrdc_cr_left12 = Convert.ToDouble(curveDataInfoModel2.ratio[11]);
                        wrdc_cr_left13 = Convert.ToDouble(curveDataInfoModel2.ratio[12]);
                        wrdc_cr_left14 = Convert.ToDouble(curveDataInfoModel2.ratio[13]);
                        wrdc_cr_left15 = Convert.ToDouble(curveDataInfoModel2.ratio[14]);
                        wrdc_cr_left16 = Convert.ToDouble(curveDataInfoModel2.ratio[15]);
                        wrdc_cr_left17 = Convert.ToDouble(curveDataInfoModel2.ratio[15]);
                        // Left small-level fields take rounded curve[0] entries; slot 17 repeats
                        // entry 15.
                        Wrdc_small_left1 = Convert.ToInt32(curveDataInfoModel2.curve[0][0]);
                        Wrdc_small_left2 = Convert.ToInt32(curveDataInfoModel2.curve[0][1]);
                        Wrdc_small_left3 = Convert.ToInt32(curveDataInfoModel2.curve[0][2]);
                        Wrdc_small_left4 = Convert.ToInt32(curveDataInfoModel2.curve[0][3]);
                        Wrdc_small_left5 = Convert.ToInt32(curveDataInfoModel2.curve[0][4]);
                        Wrdc_small_left6 = Convert.ToInt32(curveDataInfoModel2.curve[0][5]);
                        Wrdc_small_left7 = Convert.ToInt32(curveDataInfoModel2.curve[0][6]);
                        Wrdc_small_left8 = Convert.ToInt32(curveDataInfoModel2.curve[0][7]);
                        Wrdc_small_left9 = Convert.ToInt32(curveDataInfoModel2.curve[0][8]);
                        Wrdc_small_left10 = Convert.ToInt32(curveDataInfoModel2.curve[0][9]);
                        Wrdc_small_left11 = Convert.ToInt32(curveDataInfoModel2.curve[0][10]);
                        Wrdc_small_left12 = Convert.ToInt32(curveDataInfoModel2.curve[0][11]);
                        Wrdc_small_left13 = Convert.ToInt32(curveDataInfoModel2.curve[0][12]);
                        Wrdc_small_left14 = Convert.ToInt32(curveDataInfoModel2.curve[0][13]);
                        Wrdc_small_left15 = Convert.ToInt32(curveDataInfoModel2.curve[0][14]);
                        Wrdc_small_left16 = Convert.ToInt32(curveDataInfoModel2.curve[0][15]);
                        Wrdc_small_left17 = Convert.ToInt32(curveDataInfoModel2.curve[0][15]);
                        // Left center-level fields take rounded curve[1] entries, matching the
                        // center series plotted above.
                        Wrdc_center_left1 = Convert.ToInt32(curveDataInfoModel2.curve[1][0]);
                        Wrdc_center_left2 = Convert.ToInt32(curveDataInfoModel2.curve[1][1]);
                        Wrdc_center_left3 = Convert.ToInt32(curveDataInfoModel2.curve[1][2]);
                        Wrdc_center_left4 = Convert.ToInt32(curveDataInfoModel2.curve[1][3]);
                        Wrdc_center_left5 = Convert.ToInt32(curveDataInfoModel2.curve[1][4]);
                        Wrdc_center_left6 = Convert.ToInt32(curveDataInfoModel2.curve[1][5]);
                        Wrdc_center_left7 = Convert.ToInt32(curveDataInfoModel2.curve[1][6]);
                        Wrdc_center_left8 = Convert.ToInt32(curveDataInfoModel2.curve[1][7]);
                        Wrdc_center_left9 = Convert.ToInt32(curveDataInfoModel2.curve[1][8]);
                        Wrdc_center_left10 = Convert.ToInt32(curveDataInfoModel2.curve[1][9]);
                        Wrdc_center_left11 = Convert.ToInt32(curveDataInfoModel2.curve[1][10]);
                        Wrdc_center_left12 = Convert.ToInt32(curveDataInfoModel2.curve[1][11]);
                        Wrdc_center_left13 = Convert.ToInt32(curveDataInfoModel2.curve[1][12]);
                        Wrdc_center_left14 = Convert.ToInt32(curveDataInfoModel2.curve[1][13]);
                        Wrdc_center_left15 = Convert.ToInt32(curveDataInfoModel2.curve[1][14]);
                        Wrdc_center_left16 = Convert.ToInt32(curveDataInfoModel2.curve[1][15]);
                        Wrdc_center_left17 = Convert.ToInt32(curveDataInfoModel2.curve[1][15]);
                        // Left big-level fields take rounded curve[2] entries, matching the big
                        // series.
                        Wrdc_big_left1 = Convert.ToInt32(curveDataInfoModel2.curve[2][0]);
                        Wrdc_big_left2 = Convert.ToInt32(curveDataInfoModel2.curve[2][1]);
                        Wrdc_big_left3 = Convert.ToInt32(curveDataInfoModel2.curve[2][2]);
                        Wrdc_big_left4 = Convert.ToInt32(curveDataInfoModel2.curve[2][3]);
                        Wrdc_big_left5 = Convert.ToInt32(curveDataInfoModel2.curve[2][4]);
                        Wrdc_big_left6 = Convert.ToInt32(curveDataInfoModel2.curve[2][5]);
                        Wrdc_big_left7 = Convert.ToInt32(curveDataInfoModel2.curve[2][6]);
                        Wrdc_big_left8 = Convert.ToInt32(curveDataInfoModel2.curve[2][7]);
                        Wrdc_big_left9 = Convert.ToInt32(curveDataInfoModel2.curve[2][8]);
                        Wrdc_big_left10 = Convert.ToInt32(curveDataInfoModel2.curve[2][9]);
                        Wrdc_big_left11 = Convert.ToInt32(curveDataInfoModel2.curve[2][10]);
                        Wrdc_big_left12 = Convert.ToInt32(curveDataInfoModel2.curve[2][11]);
                        Wrdc_big_left13 = Convert.ToInt32(curveDataInfoModel2.curve[2][12]);
                        Wrdc_big_left14 = Convert.ToInt32(curveDataInfoModel2.curve[2][13]);
                        Wrdc_big_left15 = Convert.ToInt32(curveDataInfoModel2.curve[2][14]);
                        Wrdc_big_left16 = Convert.ToInt32(curveDataInfoModel2.curve[2][15]);
                        // Slot 17 repeats entry 15 of the left big curve.
                        Wrdc_big_left17 = Convert.ToInt32(curveDataInfoModel2.curve[2][15]);
                    }
                    else
                    {
                        // The gain branch for the left ear plots curveGain[2], [1] and [0] into
                        // the big, center and small left series, using the same x spacing.
                        int num2 = 0;
                        observableValuesbigleft.Clear();
                        foreach (double item10 in curveDataInfoModel2.curveGain[2])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item10);
                            observableValuesbigleft.Add(pooint);
                            num2 += 500;
                        }
                        num2 = 0;
                        observableValuescenterleft.Clear();
                        foreach (double item11 in curveDataInfoModel2.curveGain[1])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item11);
                            observableValuescenterleft.Add(pooint);
                            num2 += 500;
                        }
                        num2 = 0;
                        observableValuessmallleft.Clear();
                        foreach (double item12 in curveDataInfoModel2.curveGain[0])
                        {
                            ObservablePoint pooint = new ObservablePoint(num2, item12);
                            observableValuessmallleft.Add(pooint);
                            num2 += 500;
                        }
                        // Limits and ratios again come from yMax and ratio, whichever curve set
                        // was plotted.
                        Wrdc_mpo_left1 = Convert.ToInt32(curveDataInfoModel2.yMax[0]);
                        Wrdc_mpo_left2 = Convert.ToInt32(curveDataInfoModel2.yMax[1]);
                        Wrdc_mpo_left3 = Convert.ToInt32(curveDataInfoModel2.yMax[2]);
                        Wrdc_mpo_left4 = Convert.ToInt32(curveDataInfoModel2.yMax[3]);
                        Wrdc_mpo_left5 = Convert.ToInt32(curveDataInfoModel2.yMax[4]);
                        Wrdc_mpo_left6 = Convert.ToInt32(curveDataInfoModel2.yMax[5]);
                        Wrdc_mpo_left7 = Convert.ToInt32(curveDataInfoModel2.yMax[6]);
                        Wrdc_mpo_left8 = Convert.ToInt32(curveDataInfoModel2.yMax[7]);
                        Wrdc_mpo_left9 = Convert.ToInt32(curveDataInfoModel2.yMax[8]);
                        Wrdc_mpo_left10 = Convert.ToInt32(curveDataInfoModel2.yMax[9]);
                        Wrdc_mpo_left11 = Convert.ToInt32(curveDataInfoModel2.yMax[10]);
                        Wrdc_mpo_left12 = Convert.ToInt32(curveDataInfoModel2.yMax[11]);
                        Wrdc_mpo_left13 = Convert.ToInt32(curveDataInfoModel2.yMax[12]);
                        Wrdc_mpo_left14 = Convert.ToInt32(curveDataInfoModel2.yMax[13]);
                        Wrdc_mpo_left15 = Convert.ToInt32(curveDataInfoModel2.yMax[14]);
                        Wrdc_mpo_left16 = Convert.ToInt32(curveDataInfoModel2.yMax[15]);
                        Wrdc_mpo_left17 = Convert.ToInt32(curveDataInfoModel2.yMax[15]);
                        wrdc_cr_left1 = Convert.ToDouble(curveDataInfoModel2.ratio[0]);
                        wrdc_cr_left2 = Convert.ToDouble(curveDataInfoModel2.ratio[1]);
                        wrdc_cr_left3 = Convert.ToDouble(curveDataInfoModel2.ratio[2]);
                        wrdc_cr_left4 = Convert.ToDouble(curveDataInfoModel2.ratio[3]);
                        wrdc_cr_left5 = Convert.ToDouble(curveDataInfoModel2.ratio[4]);
                        wrdc_cr_left6 = Convert.ToDouble(curveDataInfoModel2.ratio[5]);
                        wrdc_cr_left7 = Convert.ToDouble(curveDataInfoModel2.ratio[6]);
                        wrdc_cr_left8 = Convert.ToDouble(curveDataInfoModel2.ratio[7]);
                        wrdc_cr_left9 = Convert.ToDouble(curveDataInfoModel2.ratio[8]);
                        wrdc_cr_left10 = Convert.ToDouble(curveDataInfoModel2.ratio[9]);
                        wrdc_cr_left11 = Convert.ToDouble(curveDataInfoModel2.ratio[10]);
                        wrdc_cr_left12 = Convert.ToDouble(curveDataInfoModel2.ratio[11]);
                        wrdc_cr_left13 = Convert.ToDouble(curveDataInfoModel2.ratio[12]);
                        wrdc_cr_left14 = Convert.ToDouble(curveDataInfoModel2.ratio[13]);
                        wrdc_cr_left15 = Convert.ToDouble(curveDataInfoModel2.ratio[14]);
                        wrdc_cr_left16 = Convert.ToDouble(curveDataInfoModel2.ratio[15]);
                        wrdc_cr_left17 = Convert.ToDouble(curveDataInfoModel2.ratio[15]);
                        // Left small-level fields take rounded curveGain[0] entries; slot 17
                        // repeats entry 15.
                        Wrdc_small_left1 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][0]);
                        Wrdc_small_left2 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][1]);
                        Wrdc_small_left3 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][2]);
                        Wrdc_small_left4 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][3]);
                        Wrdc_small_left5 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][4]);
                        Wrdc_small_left6 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][5]);
                        Wrdc_small_left7 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][6]);
                        Wrdc_small_left8 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][7]);
                        Wrdc_small_left9 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][8]);
                        Wrdc_small_left10 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][9]);
                        Wrdc_small_left11 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][10]);
                        Wrdc_small_left12 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][11]);
                        Wrdc_small_left13 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][12]);
                        Wrdc_small_left14 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][13]);
                        Wrdc_small_left15 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][14]);
                        Wrdc_small_left16 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][15]);
                        Wrdc_small_left17 = Convert.ToInt32(curveDataInfoModel2.curveGain[0][15]);
                        // Left center-level fields take rounded curveGain[1] entries.
                        Wrdc_center_left1 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][0]);
                        Wrdc_center_left2 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][1]);
                        Wrdc_center_left3 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][2]);
                        Wrdc_center_left4 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][3]);
                        Wrdc_center_left5 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][4]);
                        Wrdc_center_left6 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][5]);
                        Wrdc_center_left7 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][6]);
                        Wrdc_center_left8 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][7]);
                        Wrdc_center_left9 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][8]);
                        Wrdc_center_left10 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][9]);
                        Wrdc_center_left11 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][10]);
                        Wrdc_center_left12 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][11]);
                        Wrdc_center_left13 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][12]);
                        Wrdc_center_left14 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][13]);
                        Wrdc_center_left15 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][14]);
                        Wrdc_center_left16 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][15]);
                        Wrdc_center_left17 = Convert.ToInt32(curveDataInfoModel2.curveGain[1][15]);
                        // Left big-level fields take rounded curveGain[2] entries; at least 16 are
                        // required.
                        Wrdc_big_left1 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][0]);
                        Wrdc_big_left2 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][1]);
                        Wrdc_big_left3 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][2]);
                        Wrdc_big_left4 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][3]);
                        Wrdc_big_left5 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][4]);
                        Wrdc_big_left6 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][5]);
                        Wrdc_big_left7 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][6]);
                        Wrdc_big_left8 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][7]);
                        Wrdc_big_left9 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][8]);
                        Wrdc_big_left10 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][9]);
                        Wrdc_big_left11 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][10]);
                        Wrdc_big_left12 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][11]);
                        Wrdc_big_left13 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][12]);
                        Wrdc_big_left14 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][13]);
                        Wrdc_big_left15 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][14]);
                        Wrdc_big_left16 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][15]);
                        Wrdc_big_left17 = Convert.ToInt32(curveDataInfoModel2.curveGain[2][15]);
                    }
                    // Replaces the stored left configuration with the returned one, so the next
                    // call starts from it.
                    MianViewModel.VM.ASPinfoModel_left = curveDataInfoModel2.cfg;
                    // The left reply's protocolIndexs and cfg go into the second fitting model for
                    // setMpoWrdc.
                    assistant_FittingModel2.protocolIndexs = curveDataInfoModel2.protocolIndexs;
                    assistant_FittingModel2.cfg = curveDataInfoModel2.cfg;
                }
                // Runs only when every selected ear finished without an exception. The right-ear
                // model comes first and the left second; a skipped ear's model arrives with its
                // defaults.
                mpoWrdcCalled = true;
                setMpoWrdc(assistant_FittingModel, assistant_FittingModel2);
            }
            catch (Exception ex)
            {
                // A right ear whose stored configuration was already replaced is still sent.
                if (!mpoWrdcCalled && assistant_FittingModel.cfg != null)
                {
                    setMpoWrdc(assistant_FittingModel, assistant_FittingModel2);
                }
                // The notice text comes from the third merged resource dictionary of the
                // application, which supplies the localized string.
                ResourceDictionary resourceDictionary = App.Current.Resources.MergedDictionaries[2];
                // The localized prefix is looked up by key and the exception message is appended
                // to it, so the user sees the translated lead-in followed by the raw reason.
                string msg = resourceDictionary["Failed to obtain gain curve, reason:"].ToString() + ex.Message.ToString();
                // The failure is shown as an information Growl notice and is not rethrown, so
                // callers cannot tell that the update failed.
                HandyControl.Controls.Growl.Info(msg);
            }
        }

    }
}
